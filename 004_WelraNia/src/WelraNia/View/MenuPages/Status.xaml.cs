namespace WelraNia.View.MenuPages
{
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;

    using WelraNia.Common;

    /// <summary>
    /// Status GUI.
    /// </summary>
    public partial class Status : Page, ITabContent, IMenuPage
    {
        private View.ContentPages.Status contentPage;

        /// <summary>
        /// Initializes a new instance of the <see cref="Status"/> class.
        /// </summary>
        public Status()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the content page.
        /// </summary>
        /// <param name="content">Content page.</param>
        /// <returns>Self to chain methods.</returns>
        public IMenuPage SetContentPage(ITabContent content)
        {
            // A content page of any other type becomes null here.
            this.contentPage = content as View.ContentPages.Status;
            return this;
        }

        /// <summary>
        /// Gets the content page.Gets the content.
        /// </summary>
        /// <returns>Teh content of the menu page.</returns>
        public ITabContent GetContentPage()
        {
            return this.contentPage;
        }

        /// <summary>
        /// Should show menu content.
        /// </summary>
        /// <returns>False if a tick should be shown, otherwise true.</returns>
        public bool NoMenu()
        {
            // True means no tick is shown for this page.
            return true;
        }

        /// <inheritdoc/>>
        public async Task OnShown()
        {
        }

        /// <inheritdoc/>>
        public async Task OnHidden()
        {
        }

        private void LaunchExternal(object sender, RoutedEventArgs e)
        {
            // Only Hyperlink senders with a string Tag open anything. Anything else is ignored.
            if (sender is Hyperlink uri)
            {
                string? s = uri.Tag as string;
                if (s != null)
                {
                    // With UseShellExecute left at its .NET Framework default of true, the tag
                    // opens in the system's default handler rather than running as an executable
                    // path.
                    Process.Start(new ProcessStartInfo(s));
                }
            }
        }
    }
}
