/*
 * Backs a WPF page for application settings by exposing the shared Configuration.Config object and
 * fixed section-name strings for its markup to bind to. SelectConfigSection records which section
 * is chosen and raises PropertyChanged so bound views can react. The show and hide hooks do
 * nothing.
 */
namespace WelraNia.View.ContentPages
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows.Controls;
    using WelraNia.Common;

    /// <summary>
    /// Interaction logic for Config.xaml
    /// </summary>
    public partial class Config : Page, INotifyPropertyChanged, ITabContent
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads Configuration.Config on every access instead of keeping its own copy.
        /// </summary>
        public Configuration Configuration => Configuration.Config;

        /// <summary>
        /// Setting this directly raises no change notification, so use SelectConfigSection when
        /// bindings must update.
        /// </summary>
        public string CurrentSelectedConfigSection { get; set; }

        public string SectionName_General => "General";

        public string SectionName_PMDG => "PMDG";

        public string SectionName_IFLY => "IFLY";

        public string SectionName_P3D => "P3D";

        public string SectionName_FSX => "FSX";

        public string SectionName_XPlane => "XPlane";

        public string SectionName_MSFS2020 => "MSFS2020";

        public string SectionName_MSFS2024 => "MSFS2024";

        public bool RequiresAppData => true;

        public Config()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// With no awaits, this completes immediately and returns a finished task, as OnHidden
        /// does.
        /// </summary>
        public async Task OnShown()
        {
        }

        public async Task OnHidden()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SelectConfigSection(string section)
        {
            // The value is stored before the notification so that handlers reading the property
            // see the new section.
            this.CurrentSelectedConfigSection = section;
            this.OnPropertyChanged(nameof(CurrentSelectedConfigSection));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
