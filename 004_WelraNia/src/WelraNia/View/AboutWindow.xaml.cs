/*
 * Builds and shows an About window whose details box lists the simulators detected as installed,
 * with their relevant directories, and the flag sets recorded for a fixed list of aircraft. The
 * constructor prepares the logo and version, then binds the window to itself. When the window
 * loads, one install-state snapshot drives every section. AppendItems writes path lists, and
 * AppendFlags uses FormatFlags to turn each aircraft's flags into one line.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Media.Imaging;
using static Codes;
using static Flags;
using static Reports;
using AircraftFlags = ConfigLoader.AircraftFlags;
using InstallState = ConfigLoader.InstallState;

namespace WelraNia.View
{
    /// <summary>
    /// About window displaying application information.
    /// </summary>
    public partial class AboutWindow : Window
    {
        /// <summary>
        /// Gets or sets the application logo image.
        /// </summary>
        public BitmapImage LogoImage { get; set; }
        /// <summary>
        /// Gets the product version string.
        /// </summary>
        public string VersionString { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AboutWindow"/> class.
        /// Fetches the version and sets up the UI.
        /// </summary>
        public AboutWindow()
        {
            // Logo and version are assigned before InitializeComponent and the DataContext
            // assignment below. Any bindings to LogoImage or VersionString therefore see the final
            // values when the window binds to itself. VersionString is get-only, so the
            // constructor is the only place it can be set.
            Holder11.SetLogoImage(this, Holder01.Logo());
            VersionString = Group78.ProgramVersion();

            // The DataContext is set only after InitializeComponent has built the XAML tree, so
            // its bindings resolve against this fully prepared instance.
            this.InitializeComponent();
            this.DataContext = this;
        }

        /// <summary>
        /// Builds the installation report shown in the details text box.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event arguments (not used).</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The state is read once and reused by every simulator check and every aircraft flag
            // lookup below, so the whole report comes from a single snapshot.
            InstallState state = Holder01.InstallState();
            StringBuilder about = new StringBuilder();

            about.Append("");

            // Each simulator block is guarded on its own, so any number of sections can appear,
            // always in this fixed order. Each section starts on a new line. If no simulator is
            // detected, the report goes straight from the header to the aircraft part.
            if (Group43.Msfs2020Installed(state))
            {
                about.AppendLine().Append("");
                // The first list is built from the install directory paths and the second from the
                // local state directory paths. A section can therefore show entries from both
                // sources.
                AppendItems(about, SectionLists.Msfs2020Community(Holder01.InstallDirectoryPaths()), "", "");
                AppendItems(about, SectionLists.Msfs2020LocalState(Holder01.LocalStateDirectoryPaths()), "", "");
            }
            if (Group43.Msfs2024Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.Msfs2024Community(Holder01.InstallDirectoryPaths()), "", "");
                AppendItems(about, SectionLists.Msfs2024LocalState(Holder01.LocalStateDirectoryPaths()), "", "");
            }
            if (Group43.FsxInstalled(state))
            {
                about.AppendLine().Append("");
                // This block and the other single-list blocks add only install-directory entries.
                // Only the MSFS and P3D v3–v5 blocks add a second list from the local state paths.
                AppendItems(about, SectionLists.FsxInstall(Holder01.InstallDirectoryPaths()), "", "");
            }
            if (Group43.FsxSteamInstalled(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.FsxSteamInstall(Holder01.InstallDirectoryPaths()), "", "");
            }
            if (Group43.P3Dv1Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.P3Dv1Install(Holder01.InstallDirectoryPaths()), "", "");
            }
            if (Group43.P3Dv2Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.P3Dv2Install(Holder01.InstallDirectoryPaths()), "", "");
            }
            if (Group43.P3Dv3Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.P3Dv3Install(Holder01.InstallDirectoryPaths()), "", "");
                AppendItems(about, SectionLists.P3Dv3Addon(Holder01.LocalStateDirectoryPaths()), "", "");
            }
            if (Group43.P3Dv4Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.P3Dv4Install(Holder01.InstallDirectoryPaths()), "", "");
                AppendItems(about, SectionLists.P3Dv4Addon(Holder01.LocalStateDirectoryPaths()), "", "");
            }
            if (Group43.P3Dv5Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.P3Dv5Install(Holder01.InstallDirectoryPaths()), "", "");
                AppendItems(about, SectionLists.P3Dv5Addon(Holder01.LocalStateDirectoryPaths()), "", "");
            }
            if (Group43.XPlane11Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.XPlane11Install(Holder01.InstallDirectoryPaths()), "", "");
            }
            if (Group43.XPlane12Installed(state))
            {
                about.AppendLine().Append("");
                AppendItems(about, SectionLists.XPlane12Install(Holder01.InstallDirectoryPaths()), "", "");
            }

            // The aircraft part is appended whether or not any simulator section was written.
            about.AppendLine().Append("");

            // Each call writes a line only when that aircraft's flags are non-zero. Aircraft with
            // nothing recorded leave no trace, and the order of these calls fixes the order of the
            // lines.
            AppendFlags(about, "", FlagValues.Pmdg737Ngx(state));
            AppendFlags(about, "", FlagValues.Pmdg737NgxU(state));
            AppendFlags(about, "", FlagValues.Pmdg747(state));
            AppendFlags(about, "", FlagValues.Pmdg777(state));
            AppendFlags(about, "", FlagValues.IFly737Ng(state));
            AppendFlags(about, "", FlagValues.IFly737Max(state));
            AppendFlags(about, "", FlagValues.Zibo737Ng(state));
            AppendFlags(about, "", FlagValues.Ixeg737Cl(state));
            AppendFlags(about, "", FlagValues.LevelUp737Ng(state));
            AppendFlags(about, "", FlagValues.MsfsPmdg737Ng(state));
            AppendFlags(about, "", FlagValues.MsfsPmdg777(state));
            AppendFlags(about, "", FlagValues.FbwA32nx(state));
            AppendFlags(about, "", FlagValues.HdwA339x(state));
            AppendFlags(about, "", FlagValues.FenixA320(state));
            AppendFlags(about, "", FlagValues.FenixA319A321(state));
            AppendFlags(about, "", FlagValues.ToLissA319(state));
            AppendFlags(about, "", FlagValues.ToLissA320(state));
            AppendFlags(about, "", FlagValues.ToLissA321(state));
            AppendFlags(about, "", FlagValues.ToLissA346(state));
            AppendFlags(about, "", FlagValues.FlightFactorA320U(state));
            AppendFlags(about, "", FlagValues.AerosoftA318(state));
            AppendFlags(about, "", FlagValues.AerosoftA319(state));
            AppendFlags(about, "", FlagValues.AerosoftA320(state));
            AppendFlags(about, "", FlagValues.AerosoftA321(state));

            // The text is filled once per load. detailsTextBox comes from the XAML created in the
            // constructor, so it already exists when Loaded fires.
            detailsTextBox.Text = about.ToString();
        }

        /// <summary>
        /// Appends every item of a list, each wrapped in the given prefix and suffix.
        /// </summary>
        /// <param name="sb">StringBuilder to modify.</param>
        /// <param name="items">Items to append.</param>
        /// <param name="prefix">Text written before each item.</param>
        /// <param name="suffix">Text written after each item.</param>
        private void AppendItems(StringBuilder sb, List<string> items, string prefix, string suffix)
        {
            // No separator is added between items beyond the given prefix and suffix. An empty
            // list appends nothing, and a null list makes the foreach throw a
            // NullReferenceException.
            foreach (string item in items)
                sb.Append(string.Concat(prefix, item, suffix));
        }

        /// <summary>
        /// Appends a labelled line listing the set flags, if any flag is set.
        /// </summary>
        /// <param name="sb">StringBuilder to modify.</param>
        /// <param name="label">Label written before the flag names.</param>
        /// <param name="flags">Flags to describe.</param>
        private void AppendFlags(StringBuilder sb, string label, AircraftFlags flags)
        {
            // The zero check covers the whole value, while FormatFlags tests only eleven named
            // members. A non-zero value still produces the label followed by the joined names of
            // those members that are set.
            if (flags != 0)
                sb.AppendLine().Append(label).Append(FormatFlags(flags));
        }

        /// <summary>
        /// Returns the names of the set flags joined into a single string.
        /// </summary>
        /// <param name="flags">Flags to describe.</param>
        private string FormatFlags(AircraftFlags flags)
        {
            // LinkedList keeps insertion order, so names come out in the order of the checks
            // below, from Flag1 up to Flag1024, whatever order the bits were combined in.
            LinkedList<string> names = new LinkedList<string>();
            // The test requires every bit of the member to be present in flags. Each member is
            // checked on its own, so for flags combining Flag2 and Flag16, two names are added,
            // Flag2's first and then Flag16's.
            if ((flags & AircraftFlags.Flag1) == AircraftFlags.Flag1)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag2) == AircraftFlags.Flag2)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag4) == AircraftFlags.Flag4)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag8) == AircraftFlags.Flag8)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag16) == AircraftFlags.Flag16)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag32) == AircraftFlags.Flag32)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag64) == AircraftFlags.Flag64)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag128) == AircraftFlags.Flag128)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag256) == AircraftFlags.Flag256)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag512) == AircraftFlags.Flag512)
                names.AddLast("");
            if ((flags & AircraftFlags.Flag1024) == AircraftFlags.Flag1024)
                names.AddLast("");
            // The collected names are joined with the separator between them. If no named member
            // matched, the list is empty and string.Join returns an empty string.
            return string.Join("", names);
        }
    }
}
