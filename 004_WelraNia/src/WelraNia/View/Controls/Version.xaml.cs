/*
 * Shows the running assembly's version as "Version Major.Minor.Build", along with a fixed link
 * text and address, as read-only properties. All three values are set before InitializeComponent,
 * so they exist when the markup loads. Clicking a Hyperlink opens the string held in that link's
 * Tag.
 */
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace WelraNia.View.Controls
{
	public partial class Version : UserControl
	{
		private readonly string _versionString;

		private readonly string _hyperlinkUrl;

		private readonly string _hyperlinkText;

		public string VersionString
		{
			get
			{
				return _versionString;
			}
		}

		public string HyperlinkUrl
		{
			get
			{
				return _hyperlinkUrl;
			}
		}

		public string HyperlinkText
		{
			get
			{
				return _hyperlinkText;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Version()
		{
			_versionString = BuildVersionInfo();
			_hyperlinkUrl = "https://www.welrania.example/";
			_hyperlinkText = "www.welrania.example";
			InitializeComponent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static string BuildVersionInfo()
		{
			string text = "";
			text = "Version ";
			System.Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			text = string.Concat(text, string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build));
			return text;
		}

		private void OnHyperlinkClick(object sender, RoutedEventArgs e)
		{
			Hyperlink hyperlink = sender as Hyperlink;
			if (hyperlink != null)
			{
				// The address comes from the link's Tag, not from HyperlinkUrl. A sender that is
				// not a Hyperlink, or a Tag that is not a string, does nothing.
				string url = hyperlink.Tag as string;
				if (url != null)
				{
					Process.Start(new ProcessStartInfo(url));
				}
			}
		}
	}
}
