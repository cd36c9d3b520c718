/*
 * Drives a hardware test page for the 737NG MCP panel by mirroring one device's inputs on screen
 * and sending output changes back to it. Incoming packets for this device are routed by kind to
 * button, encoder, bank-rotary and toggle components, while a background loop refreshes every
 * component every 100 ms. User actions on labels, the brightness properties and the bulk toggles
 * change a shared McpDeviceState, mirror the result in the bound dictionaries and call
 * UpdateDeviceAsync. CreateAsync must be used to also push the initial state through
 * UdpBridgeClient after construction.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Input;
using WelraNia.View.ContentPages.DeviceTestPages.Components;
using WelraNia.Utility;
using WelraNia.Bridge.Device;
using WelraNia.Common;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    public partial class Mcp_737NG : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        /// <summary>
        /// Formatted with the image scale chosen in OnDeviceViewboxSizeChanged, so scale 2 yields a
        /// path ending in Mcp_737NG_2.png.
        /// </summary>
        private const string DeviceImagePathFormat = "pack://application:,,,/Resources/Devices/Mcp_737NG_{0}.png";

        private bool _toggleIndicators;
        private bool _toggleDisplays;
        private bool _atArm;

        private readonly EncoderComponent _course_L;
        private readonly EncoderComponent _ias_Mach;
        private readonly EncoderComponent _heading;
        private readonly EncoderComponent _altitude;
        private readonly EncoderComponent _vertSpeed;
        private readonly EncoderComponent _course_R;
        private readonly MultiPositionComponent _fdLeft;
        private readonly MultiPositionComponent _fdRight;
        private readonly MultiPositionComponent _at;
        private readonly MultiPositionComponent _disengage;
        private readonly MultiPositionComponent _bank;

        private readonly DictionaryEx<int, bool> _buttonPressed;
        private readonly DictionaryEx<int, bool> _indicatorState;
        private readonly DictionaryEx<int, bool> _displayState;

        /// <summary>
        /// Starts at 0, while the computed scale is only ever 1 or 2, so the first viewbox size
        /// change that gets past its guards always loads an image.
        /// </summary>
        private int _imageScale;
        private readonly McpDeviceState _deviceState;
        private readonly DeviceIdentifier _device;

        public event PropertyChangedEventHandler PropertyChanged;

        public BitmapImage DeviceImage { get; private set; }

        public double DeviceImageWidth { get; private set; }

        public double BrightnessIndicator
        {
            get => _deviceState.BrightnessIndicator;
            set
            {
                // Rounds before casting to byte, so a slider value of 127.6 is stored as 128.
                _deviceState.BrightnessIndicator = (byte)Math.Round(value);
                UpdateDeviceAsync();
            }
        }

        public double BrightnessBacklight
        {
            get => _deviceState.BrightnessBacklight;
            set
            {
                _deviceState.BrightnessBacklight = (byte)Math.Round(value);
                UpdateDeviceAsync();
            }
        }

        public bool ToggleIndicators
        {
            get => _toggleIndicators;
            set
            {
                // The device state gets one bulk flag, while the loop below mirrors the value into
                // every key IndicatorState already holds, so the bound labels match what the
                // device shows.
                _deviceState.AllIndicators = value;

                foreach (int indicatorIndex in IndicatorState.Keys)
                    IndicatorState[indicatorIndex] = value;

                _toggleIndicators = value;

                UpdateDeviceAsync();

                OnPropertyChanged();

                // Also raised because a separate text property exists alongside the toggle and
                // needs its own notification.
                OnPropertyChanged("ToggleIndicatorsText");
            }
        }

        public bool ToggleDisplays
        {
            get => _toggleDisplays;
            // Goes through SetAllDisplays without its flash flag, so setting true stores display
            // mode 1 rather than 2.
            set => SetAllDisplays(value);
        }

        public bool ATArm
        {
            get => _atArm;
            set
            {
                _deviceState.ATArm = value;

                _atArm = value;

                UpdateDeviceAsync();

                OnPropertyChanged();
            }
        }

        public EncoderComponent COURSE_L_Encoder => _course_L;
        public EncoderComponent IAS_MACH_Encoder => _ias_Mach;
        public EncoderComponent HEADING_Encoder => _heading;
        public EncoderComponent ALTITUDE_Encoder => _altitude;
        public EncoderComponent VERT_SPEED_Encoder => _vertSpeed;
        public EncoderComponent COURSE_R_Encoder => _course_R;
        public MultiPositionComponent FD_L_Toggle => _fdLeft;
        public MultiPositionComponent FD_R_Toggle => _fdRight;
        public MultiPositionComponent AT_Toggle => _at;
        public MultiPositionComponent DISENGAGE_Toggle => _disengage;
        public MultiPositionComponent BANK_Rotary => _bank;

        public DictionaryEx<int, bool> ButtonPressed => _buttonPressed;
        public DictionaryEx<int, bool> IndicatorState => _indicatorState;
        public DictionaryEx<int, bool> DisplayState => _displayState;

        /// <summary>
        /// If the device is not one of the two 737 MCP subtypes, construction stops after building
        /// the components: the device state stays unset, no packet subscription or refresh loop
        /// starts and InitializeComponent is not run.
        /// </summary>
        public Mcp_737NG(DeviceIdentifier device)
        {
            _course_L = new EncoderComponent(EncoderSubType.COURSE_L_ENCODER, false);
            _ias_Mach = new EncoderComponent(EncoderSubType.IAS_MACH_ENCODER, false);
            _heading = new EncoderComponent(EncoderSubType.HEADING_ENCODER, false);
            _altitude = new EncoderComponent(EncoderSubType.ALTITUDE_ENCODER, false);
            // Unlike the other five encoders, this one is built from subtype value 0 with the
            // second argument true.
            _vertSpeed = new EncoderComponent(0, true);
            _course_R = new EncoderComponent(EncoderSubType.COURSE_L_ENCODER, false);
            _fdLeft = (MultiPositionComponent)ComponentDirector.QuickCreate(ComponentType.TOGGLE_TWO_POSITION, 0);
            _fdRight = (MultiPositionComponent)ComponentDirector.QuickCreate(ComponentType.TOGGLE_TWO_POSITION, 0);
            _at = (MultiPositionComponent)ComponentDirector.QuickCreate(ComponentType.TOGGLE_TWO_POSITION, 0);
            _disengage = (MultiPositionComponent)ComponentDirector.QuickCreate(ComponentType.TOGGLE_TWO_POSITION, 1);
            _bank = (MultiPositionComponent)ComponentDirector.QuickCreate(ComponentType.ROTARY_FIVE_POSITION, 0);
            _buttonPressed = new DictionaryEx<int, bool>(false);
            _indicatorState = new DictionaryEx<int, bool>(false);
            _displayState = new DictionaryEx<int, bool>(false);

            McpSubType deviceMcp = device.GetDeviceMcpSubType();

            if (deviceMcp != McpSubType.N737_MCP_1 && deviceMcp != McpSubType.N737_MCP_2)
                return;

            _device = device;
            _deviceState = new McpDeviceState(device.RawId);

            // Passing true skips resetting brightness, then turns on all indicators, all displays
            // and AT arm before the page is shown.
            ResetState(true);

            // Subscribed before InitializeComponent, so packets for this device can update
            // components before the view exists.
            PacketParser.Received += OnPacketReceivedAsync;

            // Started on a thread-pool thread and runs until process shutdown, independent of the
            // page's lifetime.
            Task.Run(RefreshLoopAsync);

            InitializeComponent();
        }

        /// <summary>
        /// Preferred entry point: runs the constructor, then sends the already built _deviceState
        /// once over UdpBridgeClient.
        /// </summary>
        internal static async Task<Mcp_737NG> CreateAsync(DeviceIdentifier device)
        {
            Mcp_737NG page = new Mcp_737NG(device);
            await page.InitializeAsync();
            return page;
        }

        public async Task ResetState(bool inConstructor)
        {
            COURSE_L_Encoder.Reset();
            IAS_MACH_Encoder.Reset();
            HEADING_Encoder.Reset();
            ALTITUDE_Encoder.Reset();
            VERT_SPEED_Encoder.Reset();
            COURSE_R_Encoder.Reset();

            // Brightness is only reset on later calls, so construction keeps whatever brightness
            // the new McpDeviceState holds.
            if (!inConstructor)
            {
                BrightnessIndicator = 255;
                BrightnessBacklight = 255;
            }

            ToggleIndicators = true;
            ToggleDisplays = true;
            ATArm = true;

            await UpdateDeviceAsync();
        }

        private async Task InitializeAsync()
        {
            await UdpBridgeClient.ExecuteAsync(SendStateAsync);
        }

        private async Task SendStateAsync(UdpBridgeClient client)
        {
            await client.SendAsync(_deviceState);
        }

        private async Task OnPacketReceivedAsync(PacketParser packet)
        {
            // Drops packets from other devices, since every page instance subscribes to the same
            // PacketParser.Received event.
            if (!Equals(packet.DeviceId, _device.RawId))
                return;

            switch (packet.Kind)
            {
                case PacketParser.RecordKind.Alpha:
                    // Stores true only when the packet's toggle flag is Enabled, so any other
                    // state counts as released.
                    await Task.Run(() =>
                        ButtonPressed[packet.Index] = packet.Flags.State == PacketParser.FlagsField.ToggleState.Enabled);
                    break;
                case PacketParser.RecordKind.Beta:
                    // Zero-delta encoder packets are ignored rather than rotating by nothing.
                    if (packet.Encoder.Delta != 0)
                        await Task.Run(() => ApplyEncoderPacket(packet));
                    break;
                case PacketParser.RecordKind.Delta:
                    await Task.Run(() => ApplyBankPacket(packet));
                    break;
                case PacketParser.RecordKind.Epsilon:
                    await Task.Run(() => ApplyTogglePacket(packet));
                    break;
            }
        }

        private void ApplyEncoderPacket(PacketParser packet)
        {
            // Hardware encoder indexes 0 to 5 do not follow the order the fields are declared in,
            // and any other index is ignored.
            switch (packet.Index)
            {
                case 0:
                    HEADING_Encoder.Rotate(packet.Encoder.Delta);
                    break;
                case 1:
                    VERT_SPEED_Encoder.Rotate(packet.Encoder.Delta);
                    break;
                case 2:
                    ALTITUDE_Encoder.Rotate(packet.Encoder.Delta);
                    break;
                case 3:
                    COURSE_R_Encoder.Rotate(packet.Encoder.Delta);
                    break;
                case 4:
                    COURSE_L_Encoder.Rotate(packet.Encoder.Delta);
                    break;
                case 5:
                    IAS_MACH_Encoder.Rotate(packet.Encoder.Delta);
                    break;
            }
        }

        private void ApplyBankPacket(PacketParser packet)
        {
            int position = packet.Rotary.Position;

            // Accepts only 0 to 4, the five positions of the bank rotary, and leaves the position
            // unchanged for anything else.
            if (position >= 0 && position <= 4)
                BANK_Rotary.Position = position;
        }

        private void ApplyTogglePacket(PacketParser packet)
        {
            // Each switch packet reports a single event code: pairs of codes set one toggle to 0
            // or 1, with the disengage pair reversed (4 sets 1, 5 sets 0), and codes above 7 are
            // ignored.
            switch (packet.Switch.Position)
            {
                case 0:
                    FD_L_Toggle.Position = 0;
                    break;
                case 1:
                    FD_L_Toggle.Position = 1;
                    break;
                case 2:
                    AT_Toggle.Position = 0;
                    break;
                case 3:
                    AT_Toggle.Position = 1;
                    break;
                case 4:
                    DISENGAGE_Toggle.Position = 1;
                    break;
                case 5:
                    DISENGAGE_Toggle.Position = 0;
                    break;
                case 6:
                    FD_R_Toggle.Position = 0;
                    break;
                case 7:
                    FD_R_Toggle.Position = 1;
                    break;
            }
        }

        private async Task RefreshLoopAsync()
        {
            while (!Environment.HasShutdownStarted)
            {
                // One timestamp is taken per pass so all eleven components refresh against the
                // same time.
                DateTime now = DateTime.Now;

                await Task.Run(() =>
                {
                    COURSE_L_Encoder.Refresh(now);
                    IAS_MACH_Encoder.Refresh(now);
                    HEADING_Encoder.Refresh(now);
                    ALTITUDE_Encoder.Refresh(now);
                    VERT_SPEED_Encoder.Refresh(now);
                    COURSE_R_Encoder.Refresh(now);
                    FD_L_Toggle.Refresh(now);
                    FD_R_Toggle.Refresh(now);
                    AT_Toggle.Refresh(now);
                    DISENGAGE_Toggle.Refresh(now);
                    BANK_Rotary.Refresh(now);
                });

                await Task.Delay(100);
            }
        }

        private void OnPageSizeChanged(object sender, SizeChangedEventArgs e) => this.GetViewRatio();

        private void OnDeviceViewboxSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Skips resizing while the view ratio is 0.
            if (this.GetViewRatio() == 0d) return;

            if (!(sender is FrameworkElement item)) return;

            Size itemSize = item.RenderSize;
            // Converted to physical pixels, so a 600-wide viewbox at scale factor 1.5 gives 900
            // and image scale 1, while 800 at 1.5 gives 1200 and scale 2.
            double itemWidth = itemSize.Width * DpiHelper.GetScaleFactor();
            int imageScale = itemWidth > 1000d ? 2 : 1;

            DeviceImageWidth = itemWidth;
            OnPropertyChanged("DeviceImageWidth");

            // The bitmap is only reloaded when the scale bucket changes, while the width is
            // published on every size change.
            if (imageScale != _imageScale)
            {
                DeviceImage = new BitmapImage(new Uri(string.Format(DeviceImagePathFormat, imageScale), UriKind.RelativeOrAbsolute));
                OnPropertyChanged("DeviceImage");
                _imageScale = imageScale;
            }
        }

        private async Task ToggleIndicatorAsync(int dataRefPos, bool forceOn = false)
        {
            // With forceOn false this inverts the current label state, so an indicator shown off
            // is switched on.
            bool on = forceOn || !IndicatorState[dataRefPos];

            _deviceState.Indicators[dataRefPos] = on;
            IndicatorState[dataRefPos] = on;
            // Notifies on the whole dictionary property so bindings that index into it re-read
            // their values.
            OnPropertyChanged("IndicatorState");

            await UpdateDeviceAsync();
        }

        private async Task ToggleDisplayAsync(int dataRefPos, bool forceOn = false, bool flash = false)
        {
            bool on = forceOn || !DisplayState[dataRefPos];

            // Maps the result to 0 for off, 1 for on and 2 for on and flashing; for example,
            // right-clicking a display shown off gives on true with flash true and stores 2, while
            // right-clicking one shown on stores 0.
            _deviceState.Displays[dataRefPos] = on ? flash ? (byte)2 : (byte)1 : (byte)0;
            DisplayState[dataRefPos] = on;
            OnPropertyChanged("DisplayState");

            await UpdateDeviceAsync();
        }

        private async void OnIndicatorLabelMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is Label labelSender && labelSender.Tag is int dataRefPos)
                await ToggleIndicatorAsync(dataRefPos);

            // Marked handled even when the sender is not a label with an int tag.
            e.Handled = true;
        }

        private async void OnDisplayLabelMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is Label labelSender && labelSender.Tag is int dataRefPos)
                await ToggleDisplayAsync(dataRefPos, false, false);

            e.Handled = true;
        }

        private async void OnDisplayLabelMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is Label labelSender && labelSender.Tag is int dataRefPos)
                await ToggleDisplayAsync(dataRefPos, false, true);

            e.Handled = true;
        }

        private async void OnIndicatorLabelKeyUp(object sender, KeyEventArgs e)
        {
            // Only Space and Return act; other keys return without marking the event handled, so
            // they keep routing.
            if (e.Key != Key.Space && e.Key != Key.Return)
                return;

            if (sender is Label labelSender && labelSender.Tag is int dataRefPos)
                await ToggleIndicatorAsync(dataRefPos);

            e.Handled = true;
        }

        private async void OnDisplayLabelKeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Space && e.Key != Key.Return)
                return;

            if (sender is Label labelSender && labelSender.Tag is int dataRefPos)
                await ToggleDisplayAsync(dataRefPos, false, false);

            e.Handled = true;
        }

        private void SetAllDisplays(bool set, bool toggle = false)
        {
            // Uses the same 0, 1, 2 encoding as single displays, applied to all displays in one
            // bulk field.
            _deviceState.AllDisplays = set ? toggle ? (byte)2 : (byte)1 : (byte)0;

            foreach (int displayIndex in DisplayState.Keys)
                DisplayState[displayIndex] = set;

            _toggleDisplays = set;
            // Called without awaiting, so notifications below are raised before the device update
            // finishes.
            UpdateDeviceAsync();

            OnPropertyChanged("DisplayState");
            OnPropertyChanged("ToggleDisplays");
        }

        private void OnDisplaysButtonPreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            // From all displays off, a click turns them all on in flash mode 2; from on, it turns
            // them all off through the property setter, storing 0.
            if (!ToggleDisplays)
                SetAllDisplays(true, true);
            else
                ToggleDisplays = false;
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name when no name is passed, as in the
        /// ToggleIndicators and ATArm setters.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
