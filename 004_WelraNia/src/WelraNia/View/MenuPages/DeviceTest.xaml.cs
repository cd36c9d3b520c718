/*
 * Lists devices in a WPF menu page and passes the chosen device to a paired DeviceTest content
 * page. Double-clicks select a device, hiding the page clears the selection, and LoadDevices,
 * registered on DeviceList.StartupFunc, clears it when the device list empties or loses the
 * selected device. SetContentPage has to run before double-clicks or OnHidden, because those
 * dereference _contentPage without a null check.
 */
using System.ComponentModel;
using WelraNia.Bridge.Device;
using WelraNia.Common;
using WelraNia.View.ContentPages;
using WelraNia.View.Controls;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.MenuPages
{
    /// <summary>
    /// DeviceTest.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DeviceTest : Page, ITabContent, IMenuPage, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Last identifier passed to the content page by a double-click; null means nothing is
        /// selected.
        /// </summary>
        private DeviceIdentifier _selectedDevice;
        private ContentPages.DeviceTest _contentPage;
        public DictionaryEx<DeviceIdentifier, bool> IsSelectedCollection { get; set; }
        public DeviceTest()
        {
            IsSelectedCollection = new DictionaryEx<DeviceIdentifier, bool>(false);
            DeviceList.StartupFunc += LoadDevices;

            InitializeComponent();
        }

        public IMenuPage SetContentPage(ITabContent content)
        {
            // The as-cast leaves _contentPage null for any other ITabContent, and returning this
            // lets the call be chained.
            _contentPage = content as ContentPages.DeviceTest;
            return this;
        }
        public ITabContent GetContentPage() => _contentPage;
        public bool NoMenu() => false;
        
        public async Task OnShown()
        {
        }
        public async Task OnHidden()
        {
            // With nothing selected, hiding leaves the content page as it is.
            if (_selectedDevice == null)
                return;

            foreach (var key in IsSelectedCollection.Keys)
                IsSelectedCollection[key] = false;

            await _contentPage.OnDeviceSelectedAsync(null);
            _contentPage.ShowFramePage = true;
        }

        private async void On_MouseDoubleClick(object sender, RoutedEventArgs args)
        {
            DeviceIdentifier device_identifier = null;
            // A click on a DeviceTab only sets the left-menu flag, and like any other source it
            // still passes null, so the selection is cleared.
            if (args.OriginalSource is DeviceTab)
                _contentPage.SelectDeviceFromLeftMenu = true;
            else if (args.OriginalSource is DeviceIdentifier identifier)
            {
                device_identifier = identifier;
                _contentPage.ShowFramePage = true;
            }

            _selectedDevice = device_identifier;
            await _contentPage.OnDeviceSelectedAsync(device_identifier);
        }
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        private async Task LoadDevices()
        {
            var devices = DeviceList.List;
            // With no devices, all flags are cleared, and without a content page only the stored
            // selection is dropped.
            if (devices.Count == 0)
            {
                foreach (var key in IsSelectedCollection.Keys)
                    IsSelectedCollection[key] = false;

                if (_contentPage is null)
                {
                    _selectedDevice = null;
                    return;
                }

                await _contentPage.OnDeviceSelectedAsync(null);
                _contentPage.NoConnectedDevices = true;
            }
            else if (!devices.Any(_IsTargetDevice) && _contentPage != null)
            {
                await _contentPage.OnDeviceSelectedAsync(null);
                _contentPage.ShowFramePage = true;
            }
        }
        /// <summary>
        /// Matches by the == operator on DeviceIdentifier.
        /// </summary>
        private bool _IsTargetDevice(DeviceItem item) => item.Identifier == _selectedDevice;
    }
}
