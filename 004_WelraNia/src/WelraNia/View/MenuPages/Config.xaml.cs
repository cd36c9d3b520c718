namespace WelraNia.View.MenuPages
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;

    using WelraNia.Common;

    /// <summary>
    /// Configuration view GUI.
    /// </summary>
    public partial class Config : Page, ITabContent, IMenuPage
    {
        public event PropertyChangedEventHandler PropertyChanged;
        private View.ContentPages.Config contentPage;
        private string name = "Config";

        /// <summary>
        /// Initializes a new instance of the <see cref="Config"/> class.
        /// </summary>
        public Config()
        {
            // The collection is created before InitializeComponent so it already exists when the
            // markup loads.
            this.IsSelectedCollection = new DictionaryEx<string, bool>(false);
            this.InitializeComponent();
            // This page's own entry starts out selected.
            this.IsSelectedCollection[this.name] = true;
        }

        /// <summary>
        /// Gets or sets what has been selected within this group.
        /// </summary>
        public DictionaryEx<string, bool> IsSelectedCollection { get; set; }

        /// <summary>
        /// Sets the content page.
        /// </summary>
        /// <param name="content">Content page.</param>
        /// <returns>Self to chain methods.</returns>
        public IMenuPage SetContentPage(ITabContent content)
        {
            // Any other content type leaves contentPage null, and the later SetSelectedName calls
            // are then skipped.
            this.contentPage = content as View.ContentPages.Config;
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
            // False means this page gets a tick in the menu.
            return false;
        }

        /// <inheritdoc/>>
        public async Task OnShown()
        {
            if (!string.IsNullOrEmpty(this.name))
            {
                this.IsSelectedCollection[this.name] = true;
                // The message is shown every time the page is shown, whether or not a content page
                // is set.
                this.QuickMsg("Please connect to a sim first");
                if (this.contentPage != null)
                {
                    this.contentPage.SelectConfigSection(this.name);
                }
            }
        }

        /// <inheritdoc/>>
        public async Task OnHidden()
        {
        }

        private async void Page_Click(object sender, RoutedEventArgs e)
        {
            // Only a string original source (the section name that ConfigSectionTab passes; RaiseEvent
            // sets Source to the tab itself) replaces the name. Any other source keeps the previous one.
            string? tag = e.OriginalSource as string;
            if (tag != null)
            {
                // The clicked name is kept, so later calls to OnShown select and forward this name
                // rather than the starting one.
                this.name = tag;
            }

            // An empty name is never passed to the content page.
            if (!string.IsNullOrEmpty(this.name))
            {
                if (this.contentPage != null)
                {
                    this.contentPage.SelectConfigSection(this.name);
                }
            }
        }

        /// <summary>
        /// Shows a short note under the section list.
        /// </summary>
        private void QuickMsg(string message)
        {
            this.quickMessage.Text = message;
        }

        /// <summary>
        /// On propert changed event triggering.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
