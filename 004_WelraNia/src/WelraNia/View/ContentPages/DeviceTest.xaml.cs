/*
 * Hosts the device test screen, which shows one of three states: a no-connected-devices message, a
 * prompt to pick a device, or a frame holding a device's test page. When a device is selected,
 * OnDeviceSelectedAsync turns the bridge's test mode off for all device types and then on for the
 * chosen serial number. It then gets that device's page from LoadPageAsync and raises
 * PropertyChanged so bindings refresh. LoadPageAsync builds each page once and keeps it in a
 * dictionary keyed by device, so returning to a device reuses its page after a state reset.
 */
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.View.ContentPages.DeviceTestPages;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.ContentPages
{
    /// <summary>
    /// Logique d'interaction pour DeviceTest.xaml
    /// </summary>
    public partial class DeviceTest : Page, ITabContent, INotifyPropertyChanged
    {
        // --------------------------------------------------------------------------
        //
        //  Properties
        //
        // --------------------------------------------------------------------------

        #region Properties

        public Page CurrentPage
        {
            get
            {
                return _currentPage;
            }
            private set
            {
                _currentPage = value;
            }
        }
        /// <summary>
        /// Write-only switch where only true has an effect. It clears both message flags so
        /// FrameVisibility becomes Visible; false is ignored, and message states are set through
        /// the two setters below.
        /// </summary>
        public bool ShowFramePage
        {
            set
            {
                if (value == true)
                {
                    _noConnectedDevices = false;
                    _selectDeviceFromLeftMenu = false;

                    NotifyStateChanged();
                }
            }
        }
        public bool NoConnectedDevices
        {
            get
            {
                return _noConnectedDevices;
            }
            // Also sets SelectDeviceFromLeftMenu to the opposite value, so assigning false here
            // shows the select-device prompt rather than the frame.
            set
            {
                this._noConnectedDevices = value;
                this._selectDeviceFromLeftMenu = !value;
                NotifyStateChanged();
            }
        }
        public bool SelectDeviceFromLeftMenu
        {
            get
            {
                return _selectDeviceFromLeftMenu;
            }
            // Mirror of NoConnectedDevices: these two setters always write the flags as opposites,
            // so only ShowFramePage can make both false.
            set
            {
                this._noConnectedDevices = !value;
                this._selectDeviceFromLeftMenu = value;
                NotifyStateChanged();
            }
        }
        public Visibility FrameVisibility
        {
            get
            {
                // The frame shows only when neither message state is active. With the initial
                // values (true, false) it is Collapsed until ShowFramePage is set to true.
                if (NoConnectedDevices || SelectDeviceFromLeftMenu)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }
        public Visibility NoConnectedDevicesVisibility
        {
            get
            {
                return NoConnectedDevices ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public Visibility SelectDeviceFromLeftMenuVisibility
        {
            get
            {
                return SelectDeviceFromLeftMenu ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Start state: the no-connected-devices message is shown and the frame is hidden.
        /// </summary>
        private Boolean _noConnectedDevices = true;
        private Boolean _selectDeviceFromLeftMenu = false;
        private DeviceIdentifier _currentDeviceId = null;
        /// <summary>
        /// Cache of built test pages keyed by device. Entries are never removed, so a device's page
        /// lives as long as this DeviceTest.
        /// </summary>
        private Dictionary<DeviceIdentifier, Page> _deviceIdentifierList = new Dictionary<DeviceIdentifier, Page>();
        private Page _currentPage = null;


        // --------------------------------------------------------------------------
        //
        //  Constructor
        //
        // --------------------------------------------------------------------------

        #region Constructor

        public DeviceTest()
        {
            InitializeComponent();
        }

        #endregion

        // --------------------------------------------------------------------------
        //
        //  Event Handlers
        //
        // --------------------------------------------------------------------------

        #region EventHandlers

        public async Task OnShown()
        {
        }
        public async Task OnHidden()
        {
        }

        #endregion

        // --------------------------------------------------------------------------
        //
        //  Internal Methods
        //
        // --------------------------------------------------------------------------

        #region Internal Methods

        internal async Task OnDeviceSelectedAsync(DeviceIdentifier device)
        {
            // Null means deselection: the page is cleared and test mode is switched off for all
            // device types.
            if (device == null)
            {
                this.CurrentPage = null;
                // Forgotten, so choosing the same device again sets its page up anew.
                this._currentDeviceId = null;

                // Clear
                await BridgeProcess.RunOnUdpCommunication(async workflow =>
                {
                    await workflow.TestMode(false, DeviceType.All, uint.MaxValue, null);
                });

                OnPropertyChanged(nameof(CurrentPage));
                return;
            }

            // Reselecting the current device returns here, so its test mode and page state are
            // left as they are.
            if (device == this._currentDeviceId)
            {
                return;
            }

            // Stored before the awaits, so a repeated call for the same device while the bridge
            // calls run returns early at the check above.
            this._currentDeviceId = device;

            // Clear
            await BridgeProcess.RunOnUdpCommunication(async workflow =>
            {
                // Test mode is turned off across all device types first, so no previously selected
                // device stays in test mode once the new one is enabled.
                await workflow.TestMode(false, DeviceType.All, uint.MaxValue, null);
            });

            // Set
            await BridgeProcess.RunOnUdpCommunication(async workflow =>
            {
                // Test mode is then enabled for the chosen device only, identified by its serial
                // number string.
                await workflow.TestMode(true, DeviceType.All, uint.MaxValue, device.SerialNumberString);
            });

            // Data Context
            this.CurrentPage = await LoadPageAsync(device);

            // Pages implementing IDeviceTestPage get their state reset on each new selection;
            // other pages are shown as created.
            IDeviceTestPage testPage = this.CurrentPage as IDeviceTestPage;
            if (testPage != null)
            {
                await testPage.ResetState(false);
            }

            // The CurrentPage setter raises no notification, so the binding is told here. The
            // frame and message flags are left unchanged.
            OnPropertyChanged(nameof(CurrentPage));
        }

        #endregion

        // --------------------------------------------------------------------------
        //
        //  Private Methods
        //
        // --------------------------------------------------------------------------

        #region Private Methods

        private async Task<Page> LoadPageAsync(DeviceIdentifier id)
        {
            Page page;
            // A cache hit resets and returns the stored page; a new page is built only on a miss.
            if (this._deviceIdentifierList.TryGetValue(id, out page))
            {
                IDeviceTestPage testPage = page as IDeviceTestPage;
                if (testPage != null)
                {
                    await testPage.ResetState(false);
                }

                return page;
            }

            // Each device type maps to its own page class, and a CDUv2 is split further by its sub
            // type.
            switch (id.DevType)
            {
                case DeviceType.CDUv1: page = await DeviceTestPages.CDUv1.CreateAsync(id); break;
                case DeviceType.CDUv2:
                    {
                        CDUv2_SubType subType = (CDUv2_SubType)id.DevSubType;
                        // A320 and A321 sub types get the Airbus page; any other CDUv2 sub type,
                        // including values outside these two, gets the Boeing page.
                        if (subType == CDUv2_SubType.Airbus_A320 || subType == CDUv2_SubType.Airbus_A321)
                        {
                            page = await DeviceTestPages.CDUv2_Airbus.CreateAsync(id);
                        }
                        else
                        {
                            page = await DeviceTestPages.CDUv2_Boeing.CreateAsync(id);
                        }
                        break;
                    }
                case DeviceType.EFIS_737NG: page = await DeviceTestPages.Efis_737NG.CreateAsync(id); break;
                case DeviceType.MCP_737NG: page = await DeviceTestPages.MCP_737NG.CreateAsync(id); break;
                case DeviceType.EFIS_A320_L: page = await DeviceTestPages.EFIS_A320_L.CreateAsync(id); break;
                case DeviceType.EFIS_A320_R: page = await DeviceTestPages.EFIS_A320_R.CreateAsync(id); break;
                case DeviceType.FCU_A320: page = await DeviceTestPages.FCU_A320.CreateAsync(id); break;

                // Unsupported types return null without caching, so CurrentPage becomes null and
                // the build is tried again on the next selection of that device.
                default: return null;
            }

            // Add
            this._deviceIdentifierList.Add(id, page);

            return page;
        }

        /// <summary>
        /// Raises a change for every state-dependent property, because the three visibilities are
        /// computed from the two flags and have no setters of their own.
        /// </summary>
        private void NotifyStateChanged()
        {
            OnPropertyChanged(nameof(NoConnectedDevices));
            OnPropertyChanged(nameof(SelectDeviceFromLeftMenu));
            OnPropertyChanged(nameof(FrameVisibility));
            OnPropertyChanged(nameof(NoConnectedDevicesVisibility));
            OnPropertyChanged(nameof(SelectDeviceFromLeftMenuVisibility));
            OnPropertyChanged(nameof(CurrentPage));
        }

        #endregion

        // --------------------------------------------------------------------------
        //
        //  Protected Methods
        //
        // --------------------------------------------------------------------------

        #region Protected Methods

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // With CallerMemberName, a call made from inside a property passes that property's
            // name; every call in this class passes a name explicitly.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
