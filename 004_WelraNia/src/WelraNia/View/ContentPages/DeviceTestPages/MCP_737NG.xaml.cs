/*
 * Runs the device test page for an MCP panel. It mirrors the panel's inputs into bindable
 * components and sends brightness, indicator and display settings back to the device. Each setting
 * change writes into the shared _brightnessSettings buffer and then pushes the whole buffer
 * through BridgeProcess.RunOnUdpCommunication. Panel input arrives through
 * UdpCommunication.OnTestDeviceInput, is filtered by serial number and dispatched by field tag to
 * the encoders, selectors or button map. A background loop ticks every component on the UI thread,
 * and size changes choose between two panel images.
 */
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Common;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    public partial class MCP_737NG : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        /// <summary>
        /// Width threshold in device pixels. Widths up to and including it load the 1024 image, and
        /// wider ones load the 2048 image.
        /// </summary>
        private const double CompactImageWidth = 1024;
        private const int CompactImageSize = 1024;
        private const int FullImageSize = 2048;
        /// <summary>
        /// Delay in milliseconds between two passes of the component tick loop.
        /// </summary>
        private const int RefreshInterval = 20;

        private readonly Components.EncoderComponent _clickableEncoderComponentLeftCourse = new Components.EncoderComponent(ButtonIds.BUTTON_COURSE_TOGGLE, false);
        private readonly Components.EncoderComponent _clickableEncoderComponentIasMach = new Components.EncoderComponent(ButtonIds.BUTTON_IAS_MACH_TOGGLE, false);
        private readonly Components.EncoderComponent _clickableEncoderComponentHeading = new Components.EncoderComponent(ButtonIds.BUTTON_HEADING_TOGGLE, false);
        private readonly Components.EncoderComponent _clickableEncoderComponentAlt = new Components.EncoderComponent(ButtonIds.BUTTON_ALT_TOGGLE, false);
        /// <summary>
        /// The vertical speed encoder is built with 0 and true, where every other encoder gets a
        /// named button id and false.
        /// </summary>
        private readonly Components.EncoderComponent _clickableEncoderComponentVs = new Components.EncoderComponent(0, true);
        /// <summary>
        /// Built with the same BUTTON_COURSE_TOGGLE id as the left course encoder, so both course
        /// encoders share one button id.
        /// </summary>
        private readonly Components.EncoderComponent _clickableEncoderComponentRightCourse = new Components.EncoderComponent(ButtonIds.BUTTON_COURSE_TOGGLE, false);
        /// <summary>
        /// The bank selector is built with 5 where the others get 2, matching the positions 0 to 4
        /// that ProcessEventAsync sets on it. Disengage alone gets 1 as its second argument.
        /// </summary>
        private readonly Components.MultiPositionComponent _clickableMultiPositionSelectorFdLeft = new Components.MultiPositionComponent(2, 0);
        private readonly Components.MultiPositionComponent _clickableMultiPositionSelectorFdRight = new Components.MultiPositionComponent(2, 0);
        private readonly Components.MultiPositionComponent _clickableMultiPositionSelectorAt = new Components.MultiPositionComponent(2, 0);
        private readonly Components.MultiPositionComponent _clickableMultiPositionSelectorDisengage = new Components.MultiPositionComponent(2, 1);
        private readonly Components.MultiPositionComponent _clickableMultiPositionSelectorBankAngle = new Components.MultiPositionComponent(5, 0);
        /// <summary>
        /// Button, indicator and display state, keyed by index. The bulk toggles below only rewrite
        /// keys that are already present.
        /// </summary>
        private readonly DictionaryEx<int, bool> _buttonPressed = new DictionaryEx<int, bool>(false);
        private readonly DictionaryEx<int, bool> _indicatorState = new DictionaryEx<int, bool>(false);
        private readonly DictionaryEx<int, bool> _displayState = new DictionaryEx<int, bool>(false);
        /// <summary>
        /// Holds the size of the device image that is currently loaded. It is 0 until the first
        /// layout, so the first layout always loads an image.
        /// </summary>
        private int _lcdFontSize = 0;
        /// <summary>
        /// Output buffer for this device, created from its serial number. Every setter mutates it
        /// and then resends it whole.
        /// </summary>
        private readonly Mcp_OutputToMcp _brightnessSettings;
        private readonly DeviceIdentifier _uniqueDeviceId;
        private BitmapImage _deviceImage;
        private double _deviceImageWidth;
        private bool _toggleIndicators;
        private bool _toggleDisplays;
        private bool _isArmed;
        
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setter raises nothing. HeightMeasureViewbox_SizeChanged raises the change itself
        /// after assigning.
        /// </summary>
        public BitmapImage DeviceImage
        {
            get => _deviceImage;
            private set => _deviceImage = value;
        }

        public double DeviceImageWidth
        {
            get => _deviceImageWidth;
            private set => _deviceImageWidth = value;
        }

        public double BrightnessIndicator
        {
            get => _brightnessSettings.Major;
            set
            {
                // Clamped into 0..255 before the cast, so 300 becomes 255 and -5 becomes 0. The
                // cast truncates fractions, so 12.7 is sent as 12. The send is not awaited.
                _brightnessSettings.Major = (byte)Math.Max(0d, Math.Min(255d, value));
                _ = UpdateDeviceAsync();
            }
        }

        public double BrightnessBacklight
        {
            get => _brightnessSettings.Minor;
            set
            {
                // Same clamp, truncation and unawaited send as BrightnessIndicator, applied to
                // Minor.
                _brightnessSettings.Minor = (byte)Math.Max(0d, Math.Min(255d, value));
                _ = UpdateDeviceAsync();
            }
        }

        public bool ToggleIndicators
        {
            get => _toggleIndicators;
            set
            {
                // FillFlags sets every device flag at once. The loop below only updates indicator
                // keys that already exist in the dictionary.
                _brightnessSettings.FillFlags(value);
                foreach (var key in _indicatorState.Keys)
                    _indicatorState[key] = value;
                _toggleIndicators = value;
                _ = UpdateDeviceAsync();
                OnPropertyChanged();
                // This shared name refreshes any binding keyed on the indicator state as a whole.
                OnPropertyChanged("MCP_737NG_Indicator_State");
            }
        }

        public bool ToggleDisplays
        {
            get => _toggleDisplays;
            // Delegates to SetDisplays with the undimmed code. SetDisplays also stores the backing
            // field and raises the change.
            set => SetDisplays(value);
        }

        public bool ATArm
        {
            get => _isArmed;
            set
            {
                // Carries the arm state to the device through IsEnabled before the resend.
                _brightnessSettings.IsEnabled = value;
                _isArmed = value;
                _ = UpdateDeviceAsync();
                OnPropertyChanged();
            }
        }

        public Components.EncoderComponent COURSE_L_Encoder => _clickableEncoderComponentLeftCourse;
        public Components.EncoderComponent IAS_MACH_Encoder => _clickableEncoderComponentIasMach;
        public Components.EncoderComponent HEADING_Encoder => _clickableEncoderComponentHeading;
        public Components.EncoderComponent ALTITUDE_Encoder => _clickableEncoderComponentAlt;
        public Components.EncoderComponent VERT_SPEED_Encoder => _clickableEncoderComponentVs;
        public Components.EncoderComponent COURSE_R_Encoder => _clickableEncoderComponentRightCourse;
        public Components.MultiPositionComponent FD_L_Toggle => _clickableMultiPositionSelectorFdLeft;
        public Components.MultiPositionComponent FD_R_Toggle => _clickableMultiPositionSelectorFdRight;
        public Components.MultiPositionComponent AT_Toggle => _clickableMultiPositionSelectorAt;
        public Components.MultiPositionComponent DISENGAGE_Toggle => _clickableMultiPositionSelectorDisengage;
        public Components.MultiPositionComponent BANK_Rotary => _clickableMultiPositionSelectorBankAngle;
        public DictionaryEx<int, bool> ButtonPressed => _buttonPressed;
        public DictionaryEx<int, bool> IndicatorState => _indicatorState;
        public DictionaryEx<int, bool> DisplayState => _displayState;

        public MCP_737NG(DeviceIdentifier deviceIdentifier)
        {
            // ResetState runs before InitializeComponent with inConstructor true, so its own
            // closing send is skipped. The property setters it calls still send as they go.
            _uniqueDeviceId = deviceIdentifier;
            _brightnessSettings = new Mcp_OutputToMcp(deviceIdentifier.SerialNumberString);
            _ = ResetState(true);
            InitializeComponent();

            var subType = (MCP_737NG_SubType)deviceIdentifier.DevSubType;
            // Only the CA, B and CM sub types subscribe to panel input and start the tick loop.
            // Pages for other sub types receive no panel events.
            if (subType == MCP_737NG_SubType.MCP_737NG_CA || subType == MCP_737NG_SubType.MCP_737NG_B || subType == MCP_737NG_SubType.MCP_737NG_CM)
            {
                UdpCommunication.OnTestDeviceInput += ProcessEventAsync;
                // The tick loop runs on a pool thread until the application shuts down. Component ticks are marshalled to the UI thread.
                _ = Task.Run(() => InitializeDevicesAsync());
            }
        }

        /// <summary>
        /// Awaits one full send after construction, which covers the send ResetState skips when it
        /// is called from the constructor.
        /// </summary>
        internal static async Task<MCP_737NG> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            var page = new MCP_737NG(deviceIdentifier);
            await page.UpdateDeviceAsync();
            return page;
        }

        /// <summary>
        /// Restores full brightness, turns all displays and indicators on, arms the panel and
        /// resets the six encoders. The selectors keep their positions.
        /// </summary>
        public async Task ResetState(bool inConstructor)
        {
            BrightnessIndicator = byte.MaxValue;
            BrightnessBacklight = byte.MaxValue;
            ToggleDisplays = true;
            ToggleIndicators = true;
            ATArm = true;

            COURSE_L_Encoder.Reset();
            IAS_MACH_Encoder.Reset();
            HEADING_Encoder.Reset();
            ALTITUDE_Encoder.Reset();
            VERT_SPEED_Encoder.Reset();
            COURSE_R_Encoder.Reset();

            if (!inConstructor)
                await UpdateDeviceAsync();
        }

        /// <summary>
        /// RunOnUdpCommunication supplies the UdpCommunication that HandleRefreshAsync writes the
        /// buffer to.
        /// </summary>
        private async Task UpdateDeviceAsync()
        {
            await BridgeProcess.RunOnUdpCommunication(HandleRefreshAsync);
        }

        private async Task HandleRefreshAsync(UdpCommunication request)
        {
            await request.TestMode_Mcp_OutputToMcp(_brightnessSettings);
        }

        private async Task InitializeDevicesAsync()
        {
            // The loop runs until App.IsShuttingDown. Each pass takes one timestamp, so all eleven
            // components tick against the same time, then it waits RefreshInterval, which gives at
            // most about 50 passes a second.
            while (!App.IsShuttingDown)
            {
                var timestamp = DateTime.Now;
                await Helpers.DispatcherInvoke(() =>
                {
                    COURSE_L_Encoder.Update(timestamp);
                    IAS_MACH_Encoder.Update(timestamp);
                    HEADING_Encoder.Update(timestamp);
                    ALTITUDE_Encoder.Update(timestamp);
                    VERT_SPEED_Encoder.Update(timestamp);
                    COURSE_R_Encoder.Update(timestamp);
                    FD_L_Toggle.Update(timestamp);
                    FD_R_Toggle.Update(timestamp);
                    AT_Toggle.Update(timestamp);
                    DISENGAGE_Toggle.Update(timestamp);
                    BANK_Rotary.Update(timestamp);
                });
                await Task.Delay(RefreshInterval);
            }
        }

        private async Task ProcessEventAsync(DeviceInput panelEvent)
        {
            // All devices raise the same event, so any event whose Name differs from this panel's
            // serial number is ignored.
            if (!Equals(panelEvent.Name, _uniqueDeviceId.SerialNumberString))
                return;

            switch (panelEvent.Tag)
            {
                case DeviceInput.FieldTag.Flag:
                    // The button is keyed by panelEvent.Index, so each physical button has one
                    // entry.
                    await Task.Run(() =>
                    {
                        // The button is recorded as pressed only when the flag is Enabled. Any
                        // other kind records it as released.
                        ButtonPressed[panelEvent.Index] = panelEvent.Flag.Presence == DeviceInput.FlagSection.FlagValue.Enabled;
                    });
                    break;

                case DeviceInput.FieldTag.Short:
                    // A zero delta is dropped. Indices 0 to 5 each rotate one encoder as mapped
                    // below, and any other index is ignored.
                    if (panelEvent.Short.Value != 0)
                    {
                        await Task.Run(() =>
                        {
                            switch (panelEvent.Index)
                            {
                                case 0:
                                    HEADING_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                                case 1:
                                    VERT_SPEED_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                                case 2:
                                    ALTITUDE_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                                case 3:
                                    COURSE_R_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                                case 4:
                                    COURSE_L_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                                case 5:
                                    IAS_MACH_Encoder.Rotate(panelEvent.Short.Value);
                                    break;
                            }
                        });
                    }
                    break;

                case DeviceInput.FieldTag.IntValue:
                    await Task.Run(() =>
                    {
                        // Values 0 to 4 move the bank selector to that position. Any other value
                        // leaves it unchanged.
                        switch (panelEvent.IntValue.Value)
                        {
                            case 0:
                                BANK_Rotary.SetPosition(0);
                                break;
                            case 1:
                                BANK_Rotary.SetPosition(1);
                                break;
                            case 2:
                                BANK_Rotary.SetPosition(2);
                                break;
                            case 3:
                                BANK_Rotary.SetPosition(3);
                                break;
                            case 4:
                                BANK_Rotary.SetPosition(4);
                                break;
                        }
                    });
                    break;

                case DeviceInput.FieldTag.Payload:
                    await Task.Run(() =>
                    {
                        // Each value sets one selector: 0 and 1 set FD_L, 2 and 3 set AT, and 6
                        // and 7 set FD_R. Disengage is inverted, so 4 selects position 1 and 5
                        // selects position 0. Values outside 0 to 7 are ignored.
                        switch (panelEvent.Payload.Value)
                        {
                            case 0:
                                FD_L_Toggle.SetPosition(0);
                                break;
                            case 1:
                                FD_L_Toggle.SetPosition(1);
                                break;
                            case 2:
                                AT_Toggle.SetPosition(0);
                                break;
                            case 3:
                                AT_Toggle.SetPosition(1);
                                break;
                            case 4:
                                DISENGAGE_Toggle.SetPosition(1);
                                break;
                            case 5:
                                DISENGAGE_Toggle.SetPosition(0);
                                break;
                            case 6:
                                FD_R_Toggle.SetPosition(0);
                                break;
                            case 7:
                                FD_R_Toggle.SetPosition(1);
                                break;
                        }
                    });
                    break;
            }
        }

        private void WelraNia_View_Page_MCP_737NG_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The returned width is discarded, so no layout work happens here.
            UpdateButtonsAndEncoders();
        }

        /// <summary>
        /// The overlay lives in the Viewbox and scales with it, so only the page width is left to
        /// report; 0 means the page is not laid out yet.
        /// </summary>
        private double UpdateButtonsAndEncoders()
        {
            return ActualWidth;
        }

        private void HeightMeasureViewbox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Returns early until the page has a width, so the image choice is never made from an
            // empty layout.
            if (UpdateButtonsAndEncoders() == 0d)
                return;

            if (sender is FrameworkElement element)
            {
                var relativeMasureBitMapSize = element.DesiredSize;
                // DesiredSize is in device-independent units, and multiplying by the DPI scale
                // gives device pixels. For example, 800 at 125% gives 1000 and picks the 1024
                // image, while 900 gives 1125 and picks 2048.
                var currentTotalWidth = relativeMasureBitMapSize.Width * VisualTreeHelper.GetDpi(this).DpiScaleX;
                DeviceImageWidth = currentTotalWidth;
                OnPropertyChanged(nameof(DeviceImageWidth));

                int imageSize;
                if (currentTotalWidth <= CompactImageWidth)
                    imageSize = CompactImageSize;
                else
                    imageSize = FullImageSize;

                // The image is reloaded only when the size class changes, so resizes within one
                // class keep the current bitmap.
                if (_lcdFontSize != imageSize)
                {
                    _lcdFontSize = imageSize;
                    DeviceImage = new BitmapImage(new Uri(string.Format("pack://application:,,,/Resources/Devices/Mcp_737NG_{0}.png", (object)_lcdFontSize), UriKind.RelativeOrAbsolute));
                    OnPropertyChanged(nameof(DeviceImage));
                }
            }
        }

        private async Task ToggleIndicatorAsync(int index, bool enable = false)
        {
            // With enable false the indicator flips, and with enable true it is forced on.
            var state = enable || !IndicatorState[index];
            IndicatorState[index] = state;
            // The dictionary and the device flag are set in step before the send, so the UI and
            // the device agree.
            _brightnessSettings.Flags[index] = state;
            await UpdateDeviceAsync();
            OnPropertyChanged("MCP_737NG_Indicator_State");
        }

        private async Task ToggleDisplayAsync(int index, bool enable = false, bool dimmed = false)
        {
            var state = enable || !DisplayState[index];
            DisplayState[index] = state;
            // Payload code: 0 means off, 1 means on and 2 means on and dimmed. The dimmed flag
            // only matters when the result is on, so a right click that turns a display off still
            // writes 0.
            _brightnessSettings.Payload[index] = state ? dimmed ? (byte)2 : (byte)1 : (byte)0;
            await UpdateDeviceAsync();
            OnPropertyChanged(nameof(DisplayState));
        }

        private void SetDisplays(bool value, bool dimmed = false)
        {
            // Writes one byte into every payload slot, using the same 0/1/2 code as
            // ToggleDisplayAsync, and mirrors the value into the display keys that already exist.
            _brightnessSettings.FillPayload(value ? dimmed ? (byte)2 : (byte)1 : (byte)0);
            foreach (var key in DisplayState.Keys)
                DisplayState[key] = value;

            _toggleDisplays = value;
            _ = UpdateDeviceAsync();
            OnPropertyChanged(nameof(ToggleDisplays));
            OnPropertyChanged("MCP_737NG_Indicator_State");
        }

        private void DisplaysToggleButton_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // If the displays are on, a right click turns them all off. Otherwise it turns them
            // all on dimmed, and ToggleDisplays then reads true.
            if (ToggleDisplays)
                ToggleDisplays = false;
            else
                SetDisplays(true, true);
        }

        private async void IndicatorLabel_Click(object sender, MouseButtonEventArgs e)
        {
            // Tag must be a boxed int holding the indicator index. Otherwise nothing toggles, but
            // the event is still marked handled.
            if (sender is Label lbl && lbl.Tag is int id)
                await ToggleIndicatorAsync(id, false);
            e.Handled = true;
        }

        private async void IndicatorLabel_KeyUp(object sender, KeyEventArgs e)
        {
            // Return and Space act like a click, and any other key passes through unhandled.
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                if (sender is Label lbl && lbl.Tag is int id)
                    await ToggleIndicatorAsync(id, false);
                e.Handled = true;
            }
        }

        private async void DisplayLabel_LeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A left click toggles the display and uses the undimmed code when it turns on.
            if (sender is Label lbl && lbl.Tag is int id)
                await ToggleDisplayAsync(id, false, false);
            e.Handled = true;
        }

        private async void DisplayLabel_RightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A right click toggles the display and uses the dimmed code when it turns on.
            if (sender is Label lbl && lbl.Tag is int id)
                await ToggleDisplayAsync(id, false, true);
            e.Handled = true;
        }

        private async void DisplayLabel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Space)
            {
                if (sender is Label lbl && lbl.Tag is int id)
                    await ToggleDisplayAsync(id, false, false);
                e.Handled = true;
            }
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name. Explicit names are passed for the
        /// shared indicator-state key and for members raised from helper methods.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
