/*
 * Drives the menu side of the firmware update screen and keeps the chosen DFU device in step with
 * a paired content page. Showing the page clears the shared DFU device list and runs a device
 * probe over UDP. Hiding it resets any choice and runs the probe again with false. Clicking a
 * device tab records the chosen identifier both here and on the content page. Each refresh of the
 * device list then either fixes the content page's combo box or drops the choice when the device
 * has left the list. SetContentPage must run before OnShown, which uses the content page without a
 * null check.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using WelraNia.Common;
using WelraNia.View.ContentPages;
using WelraNia.View.Controls;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

namespace WelraNia.View.MenuPages
{
    /// <summary>
    /// Interaction logic for FirmwareUpdate.xaml
    /// </summary>
    public partial class FirmwareUpdate : Page, ITabContent, IMenuPage, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DictionaryEx<DfuDeviceIdentifier, bool> IsSelectedCollection
        {
            get => this._IsSelectedCollection;
            set => this._IsSelectedCollection = value;
        }

        private ContentPages.FirmwareUpdate _ContentPage = null;
        private DictionaryEx<DfuDeviceIdentifier, bool> _IsSelectedCollection = new DictionaryEx<DfuDeviceIdentifier, bool>(false);
        private DfuDeviceIdentifier _ChosenDFUDeviceIdentifier = null;

        public FirmwareUpdate()
        {
            // Registers for each refresh of the shared device list, which then runs
            // OnDeviceListChangedAsync.
            DfuDeviceList.RefreshDelegate += this.OnDeviceListChangedAsync;

            InitializeComponent();
        }

        /// <summary>
        /// 設定されたMenuPageがContentPageへのプロパティを持っている場合に呼び出し
        /// // ContentPageは上書きしなければならないので処理は必要
        /// </summary>
        /// <param name="content"></param>
        public IMenuPage SetContentPage(ITabContent content)
        {
            // The as cast leaves the field null when content is not a ContentPages.FirmwareUpdate,
            // and returning this lets calls be chained.
            this._ContentPage = content as ContentPages.FirmwareUpdate;
            return this;
        }

        public ITabContent GetContentPage()
        {
            return this._ContentPage;
        }

        public bool NoMenu()
        {
            return false;
        }

        /// <summary>
        /// ページがここに移った場合の処理
        /// </summary>
        /// <returns></returns>
        public async Task OnShown()
        {
            DfuDeviceList.List.Clear();
            this._ContentPage.IsEnableGrid = true;

            // OnHidden makes the matching DfuDeviceProbe call with false.
            await BridgeProcess.RunOnUdpCommunication(async workflow => await workflow.DfuDeviceProbe(true));
        }


        /// <summary>
        /// ページが他のページに移った場合の処理
        /// </summary>
        /// <returns></returns>
        public async Task OnHidden()
        {
            // The reset runs only when a tab click has stored a device, but the probe call below
            // runs in either case.
            if (this._ChosenDFUDeviceIdentifier != null)
            {
                foreach (DfuDeviceIdentifier identifier in this.IsSelectedCollection.Keys)
                {
                    this.IsSelectedCollection[identifier] = false;
                }

                // 初期化
                this._ContentPage.ChosenDFUDeviceIdentifier = null;
                DfuDeviceList.List.Clear();
                this._ContentPage.IsEnableGrid = true;

                // The content page's own hide handling is awaited after its choice is cleared and
                // before the probe call.
                await this._ContentPage.OnHidden();
            }

            await BridgeProcess.RunOnUdpCommunication(async workflow => await workflow.DfuDeviceProbe(false));
        }

        private async void OnDeviceTabClick(object sender, RoutedEventArgs e)
        {
            DfuDeviceIdentifier identifier = null;

            // Clicks from anything other than a DFUDeviceTab leave identifier null, so the choice
            // is cleared below.
            if (e.Source is DFUDeviceTab)
            {
                DfuDeviceIdentifier source = e.OriginalSource as DfuDeviceIdentifier;
                if (source != null)
                {
                    identifier = source;

                    // コンボボックスの操作を有効
                    this._ContentPage.IsEnabledDFUDeviceComboBox = true;
                }
                else
                {
                    // A tab click with no identifier fixes the combo box instead of enabling it,
                    // and the choice is still cleared.
                    this._ContentPage.IsFixedDFUDeviceComboBox = true;
                }
            }

            // Kept here as well so OnDeviceListChangedAsync can check later lists against it.
            this._ChosenDFUDeviceIdentifier = identifier;
            this._ContentPage.ChosenDFUDeviceIdentifier = identifier;
        }

        private async Task OnDeviceListChangedAsync()
        {
            var items = DfuDeviceList.List;

            // DFUDeviceListViewの選択状態を解除
            foreach (DfuDeviceIdentifier identifier in this.IsSelectedCollection.Keys)
            {
                this.IsSelectedCollection[identifier] = false;
            }

            // Example: with A chosen and a list of A and B, A is still present, so the content
            // page's choice is cleared and its combo box fixed, while this page keeps A. If A has
            // gone or the list is empty, both choices are cleared and the grid is enabled.
            if (items.Count != 0 && items.Any(this.IsChosenDevice))
            {
                if (this._ContentPage != null)
                {
                    this._ContentPage.ChosenDFUDeviceIdentifier = null;
                    this._ContentPage.IsFixedDFUDeviceComboBox = true;
                }
            }
            else
            {
                if (this._ContentPage != null)
                {
                    this._ContentPage.ChosenDFUDeviceIdentifier = null;
                    this._ContentPage.IsEnableGrid = true;
                }
                this._ChosenDFUDeviceIdentifier = null;
            }
        }

        /// <summary>
        /// Static object.Equals treats two null identifiers as equal; otherwise the identifier's
        /// own Equals decides.
        /// </summary>
        private bool IsChosenDevice(DfuDeviceItem item)
            => Equals(item.DfuIdentifier, this._ChosenDFUDeviceIdentifier);
    }
}
