/*
 * Runs a WPF test page for a left-hand EFIS panel device. It shows the device's physical inputs on
 * screen (buttons, a push-pull encoder, rotary and toggle switches) and lets the user drive its
 * indicator, display and brightness outputs. Every output value lives in one packet writer object:
 * each setter changes a table or value there and then calls
 * DependencyBridge.SlotTable.InitializeDevices with this page. Inputs reach OnMessageReceived,
 * which is filtered by serial number and dispatched by field tag to the Apply methods on the UI
 * thread. Pages should be built through CreateAsync so the UDP send callback is registered once
 * construction is done.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.Common;
using WelraNia.View.ContentPages.DeviceTestPages.Components;
using static PanelPageCalls;

namespace WelraNia.View.ContentPages.DeviceTestPages {

    #region  Class

    public partial class EFIS_A320_L : Page, INotifyPropertyChanged, IDeviceTestPage {

        #region  Event

        /// <summary>
        /// Raised by OnPropertyChanged; most output changes pass an empty name, which tells WPF
        /// bindings that every property of the page may have changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region  Constructor

        /// <summary>
        /// The components and state dictionaries are created before InitializeComponent so they
        /// already exist when the XAML loads and binds to them.
        /// </summary>
        public EFIS_A320_L(DeviceIdentifier id) {
            this.BARO_PushPullEncoder = new AirbusPushPullEncoderComponent(0, false);
            this.INHG_HPA_Rotary = new MultiPositionComponent(2, 0);
            this.MODE_Rotary = new MultiPositionComponent(5, 0);
            this.RANGE_Rotary = new MultiPositionComponent(8, 0);
            this.BARO_Rotary = new MultiPositionComponent(2, 0);
            this.VORADF1_Toggle = new MultiPositionComponent(3, 0);
            this.VORADF2_Toggle = new MultiPositionComponent(3, 0);
            this.ButtonPressed = new DictionaryEx<int, bool>(false);
            this.IndicatorState = new DictionaryEx<int, bool>(false);
            this.DisplayState = new DictionaryEx<int, bool>(false);
            this.DisplayIndicatorState = new DictionaryEx<int, bool>(false);
            this.InitializeComponent();
            this.deviceIdentifier = id;
            // The writer is created from this device's serial string and is the single buffer that
            // all output setters change and SendPageUpdateAsync sends.
            this.packetWriter = (EfisA320_OutputToEfis)ConfigStore.Group09.NewEfisOutput(CommandRouter.Group77.SerialNumberString(id));
            EFIS_A320_L_SubType subType = (EFIS_A320_L_SubType)id.DevSubType;
            // Only the BandC1 and BandC2 subtypes get input handling and the timestamp loop; for
            // any other subtype the page drives outputs only.
            if (subType == EFIS_A320_L_SubType.EFIS_BandC1 || subType == EFIS_A320_L_SubType.EFIS_BandC2) {
                // Delegate.Combine appends OnMessageReceived to the handler already registered, so
                // handlers added earlier still receive every message.
                GradientToken.SetTestInputHandler((Func<DeviceInput, Task>)Delegate.Combine(StrokeToken.GetTestInputHandler(), new Func<DeviceInput, Task>(this.OnMessageReceived)));
                TextToken.RunLoop(new Func<Task>(this.RunTimestampLoopAsync));
            }
            // Passing true skips the explicit device refresh inside ResetState, though the
            // property setters it runs still call InitializeDevices; the returned task is not
            // awaited here.
            this.ResetState(true);
        }

        #endregion

        #region  Static constructor / destructor.

        /// <summary>
        /// Construction and UDP registration are separate steps because the constructor cannot
        /// await, so callers should use this factory rather than the constructor alone.
        /// </summary>
        internal static async Task<EFIS_A320_L> CreateAsync(DeviceIdentifier identifier) {
            EFIS_A320_L page = new EFIS_A320_L(identifier);
            await page.InitializeDevicesAsync();
            return page;
        }

        #endregion

        #region  Interface method

        /// <summary>
        /// Restores defaults: all three brightness values go to 255 (the top of the byte range they
        /// are cast to), the encoder is reset, and the three toggles are set to true, which
        /// switches every indicator, display and display indicator on.
        /// </summary>
        public async Task ResetState(bool inConstructor) {
            this.IndicatorBrightness = 255d;
            this.DisplayBrightness = 255d;
            CommandRouter.Group66.ResetEncoder(this.BARO_PushPullEncoder);
            // Outside the constructor the device is refreshed once before the toggles are
            // reapplied; each toggle setter then refreshes it again.
            if (!inConstructor) {
                await DependencyBridge.SlotTable.InitializeDevices(this);
            }
            this.ToggleDisplayIndicators = true;
            this.IntegralBrightness = 255d;
            this.ToggleDisplays = true;
            this.ToggleIndicators = true;
        }

        #endregion

        #region  Device communication

        internal async Task InitializeDevicesAsync() {
            // Registers SendPageUpdateAsync as the UDP callback; each call sends the current
            // contents of packetWriter.
            await Sensor.RunOnUdpCommunication(new Func<UdpCommunication, Task>(this.SendPageUpdateAsync));
        }

        private async Task SendPageUpdateAsync(UdpCommunication args) {
            await CommandRouter.Holder13.SendEfisOutput(args, this.packetWriter);
        }

        /// <summary>
        /// While Group10.IsRunning holds, takes one timestamp about every 100 ms and applies it to
        /// all seven input components on the UI thread, so they share the same reference time.
        /// </summary>
        private async Task RunTimestampLoopAsync() {
            while (ConfigStore.Group10.IsRunning()) {
                DateTime timestamp = CommandRouter.Holder15.Now();
                await UiThread.DispatchEfis(new Action(() => this.UpdateTimestamps(timestamp)));
                await PageLoop.Pause(100);
            }
        }

        private void UpdateTimestamps(DateTime timestamp) {
            InputMarks.UpdateEncoder(this.BARO_PushPullEncoder, timestamp);
            InputMarks.UpdateSwitch(this.INHG_HPA_Rotary, timestamp);
            InputMarks.UpdateSwitch(this.BARO_Rotary, timestamp);
            InputMarks.UpdateSwitch(this.MODE_Rotary, timestamp);
            InputMarks.UpdateSwitch(this.RANGE_Rotary, timestamp);
            InputMarks.UpdateSwitch(this.VORADF1_Toggle, timestamp);
            InputMarks.UpdateSwitch(this.VORADF2_Toggle, timestamp);
        }

        /// <summary>
        /// Messages whose input name does not match this page's serial are dropped, so a shared
        /// handler can serve several devices. Tags 1, 2, 3 and 6 are handled; every other tag is
        /// ignored.
        /// </summary>
        private async Task OnMessageReceived(DeviceInput message) {
            if (!CommandRouter.Group64.SerialsEqual(CommandRouter.Group77.InputName(message), CommandRouter.Group77.SerialNumberString(this.deviceIdentifier))) {
                return;
            }
            DeviceInput.FieldTag tag = InputKind.Tag(message);
            switch ((byte)tag) {
                case 1:
                    // The pressed state is read before dispatching and captured by the lambda, so
                    // the UI thread does not need to parse the flag section.
                    bool pressed = FlagReader.Presence(DependencyBridge.SlotTable.FlagSlot(message)) == DeviceInput.FlagSection.FlagValue.Enabled;
                    await UiThread.DispatchEfis(new Action(() => this.ApplyButton(message, pressed)));
                    break;
                case 2:
                    // A zero encoder value is dropped, so no UI work is queued for it.
                    if (ValueReader.Value(DependencyBridge.SlotTable.Int16Section(message)) != 0) {
                        await UiThread.Dispatch(new Action(() => this.ApplyEncoder(message)));
                    }
                    break;
                case 3:
                    // Only an Active byte code is applied, so a switch that leaves a position
                    // changes nothing until the position it enters reports.
                    if (SwitchInput.Status(DependencyBridge.SlotTable.ByteCodeSection(message)) == DeviceInput.ByteCodeSection.ByteCode.Active) {
                        await UiThread.Dispatch(new Action(() => this.ApplyRotaries(message)));
                    }
                    break;
                case 6:
                    await UiThread.Dispatch(new Action(() => this.ApplyToggles(message)));
                    break;
            }
        }

        private void ApplyButton(DeviceInput message, bool pressed) {
            int button = CommandRouter.Holder12.InputIndex(message);
            // Indices 0 and 1 show the encoder's clockwise and counter-clockwise arrows while
            // held, and 2 to 8 are stored in ButtonPressed. Anything else, including negative
            // indices, is ignored; for example -1 passes the first test but matches neither
            // branch.
            if (button < 2) {
                if (button == 0) {
                    CommandRouter.Group69.SetCwArrowVisible(this.BARO_PushPullEncoder, pressed);
                } else if (button == 1) {
                    CommandRouter.Group69.SetCcwArrowVisible(this.BARO_PushPullEncoder, pressed);
                }
            } else if (button <= 8) {
                this.ButtonPressed[button] = pressed;
            }
        }

        private void ApplyEncoder(DeviceInput message) {
            // Only encoder index 0 exists on this panel; its Int16 value is passed to
            // Encoders.Turn.
            if (CommandRouter.Holder12.InputIndex(message) == 0) {
                Encoders.Turn(this.BARO_PushPullEncoder, ValueReader.Value(DependencyBridge.SlotTable.Int16Section(message)));
            }
        }

        private void ApplyRotaries(DeviceInput message) {
            // Inputs 0 and 1 set BARO_Rotary and INHG_HPA_Rotary to the same position, 2 to 6 map
            // to MODE positions 0 to 4, and 8 to 13 map to RANGE positions 0 to 5. For example,
            // input 11 selects RANGE position 3. Input 7 and any other value fall through
            // unchanged.
            switch (CommandRouter.Holder12.InputIndex(message)) {
                case 0:
                    SwitchPositions.SetPosition(this.BARO_Rotary, 0);
                    SwitchPositions.SetPosition(this.INHG_HPA_Rotary, 0);
                    break;
                case 1:
                    SwitchPositions.SetPosition(this.BARO_Rotary, 1);
                    SwitchPositions.SetPosition(this.INHG_HPA_Rotary, 1);
                    break;
                case 2:
                    SwitchPositions.SetPosition(this.MODE_Rotary, 0);
                    break;
                case 3:
                    SwitchPositions.SetPosition(this.MODE_Rotary, 1);
                    break;
                case 4:
                    SwitchPositions.SetPosition(this.MODE_Rotary, 2);
                    break;
                case 5:
                    SwitchPositions.SetPosition(this.MODE_Rotary, 3);
                    break;
                case 6:
                    SwitchPositions.SetPosition(this.MODE_Rotary, 4);
                    break;
                case 8:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 0);
                    break;
                case 9:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 1);
                    break;
                case 10:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 2);
                    break;
                case 11:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 3);
                    break;
                case 12:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 4);
                    break;
                case 13:
                    SwitchPositions.SetPosition(this.RANGE_Rotary, 5);
                    break;
            }
        }

        private void ApplyToggles(DeviceInput message) {
            // The value selects the toggle and the position in reverse order: 0, 1 and 2 give
            // VORADF1 positions 2, 1 and 0, and 3, 4 and 5 do the same for VORADF2. For example, 4
            // puts VORADF2 in position 1; any other value is ignored.
            switch (CommandRouter.Holder12.ValueOf(DependencyBridge.SlotTable.Int32Value(message))) {
                case 0:
                    SwitchPositions.SetPosition(this.VORADF1_Toggle, 2);
                    break;
                case 1:
                    SwitchPositions.SetPosition(this.VORADF1_Toggle, 1);
                    break;
                case 2:
                    SwitchPositions.SetPosition(this.VORADF1_Toggle, 0);
                    break;
                case 3:
                    SwitchPositions.SetPosition(this.VORADF2_Toggle, 2);
                    break;
                case 4:
                    SwitchPositions.SetPosition(this.VORADF2_Toggle, 1);
                    break;
                case 5:
                    SwitchPositions.SetPosition(this.VORADF2_Toggle, 0);
                    break;
            }
        }

        #endregion

        #region  Event handler

        /// <summary>
        /// While the page has a width, stores the rendered width of the sender in physical pixels.
        /// The device image is loaded only on the first such call; with zero width the handler only
        /// raises a refresh.
        /// </summary>
        private void DeviceViewbox_SizeChanged(object sender, SizeChangedEventArgs e) {
            if (this.ActualWidth != 0d) {
                FrameworkElement element = sender as FrameworkElement;
                if (element != null) {
                    // For example, a rendered width of 400 at a DPI scale of 1.25 gives 500.
                    this.DeviceImageWidth = element.RenderSize.Width * global::Dispatcher.DisplayScale.DpiScaleX();
                }
                if (this.layoutState == 0) {
                    this.layoutState = 1;
                    CommandRouter.Holder11.SetDeviceImage(this, DependencyBridge.SlotTable.NewBitmapImage(TooltipToken.NewUri("Resources/EFIS_A320_L.png", false)));
                    this.OnPropertyChanged("");
                }
            } else {
                this.OnPropertyChanged("");
            }
        }

        /// <summary>
        /// Flips the indicator unless forceOn is set, then writes the same value to IndicatorState
        /// and the packet flag table so the two stay in step. For example, an off indicator becomes
        /// true in both before the device refresh.
        /// </summary>
        private async Task SetIndicatorAsync(int button, bool forceOn = false) {
            bool isOn = forceOn || !this.IndicatorState[button];
            this.IndicatorState[button] = isOn;
            IndicatorFlags.EfisFlagTable(this.packetWriter)[button] = isOn;
            await DependencyBridge.SlotTable.InitializeDevices(this);
            this.OnPropertyChanged("");
        }

        /// <summary>
        /// A cell that turns on writes byte 1, or 2 when extended; a cell that turns off writes 0.
        /// For example, a right click on an off cell writes 2, while a right click on a lit cell
        /// turns it off and writes 0. Only ToggleDisplays is announced afterwards.
        /// </summary>
        private async Task SetDisplayAsync(int cell, bool forceOn = false, bool extended = false) {
            bool isOn = forceOn || !this.DisplayState[cell];
            this.DisplayState[cell] = isOn;
            OutputBytes.EfisByteTable(this.packetWriter)[cell] = isOn ? (extended ? (byte)2 : (byte)1) : (byte)0;
            await DependencyBridge.SlotTable.InitializeDevices(this);
            this.OnPropertyChanged("ToggleDisplays");
        }

        /// <summary>
        /// Works like SetIndicatorAsync but keeps DisplayIndicatorState in step with the extra flag
        /// table.
        /// </summary>
        private async Task SetDisplayIndicatorAsync(int button, bool forceOn = false) {
            bool isOn = forceOn || !this.DisplayIndicatorState[button];
            this.DisplayIndicatorState[button] = isOn;
            IndicatorFlags.EfisExtraFlagTable(this.packetWriter)[button] = isOn;
            await DependencyBridge.SlotTable.InitializeDevices(this);
            this.OnPropertyChanged("");
        }

        /// <summary>
        /// The label's Tag must be a boxed int holding the entry's key; otherwise nothing changes,
        /// but the event is still marked handled.
        /// </summary>
        private async void DisplayIndicator_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetDisplayIndicatorAsync((int)label.Tag, false);
            }
            e.Handled = true;
        }

        private async void DisplayIndicator_KeyUp(object sender, KeyEventArgs e) {
            // Only Enter and Space act, so keyboard users can toggle a focused label the same way
            // a click does.
            if (e.Key != Key.Return && e.Key != Key.Space) {
                return;
            }
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetDisplayIndicatorAsync((int)label.Tag, false);
            }
            e.Handled = true;
        }

        private async void DisplayCell_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetDisplayAsync((int)label.Tag, false, false);
            }
            e.Handled = true;
        }

        /// <summary>
        /// The right button is the only path that sets extended, so it is the only way a cell gets
        /// byte 2.
        /// </summary>
        private async void DisplayCell_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e) {
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetDisplayAsync((int)label.Tag, false, true);
            }
            e.Handled = true;
        }

        private async void DisplayCell_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key != Key.Return && e.Key != Key.Space) {
                return;
            }
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetDisplayAsync((int)label.Tag, false, false);
            }
            e.Handled = true;
        }

        private async void Indicator_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetIndicatorAsync((int)label.Tag, false);
            }
            e.Handled = true;
        }

        private async void Indicator_KeyUp(object sender, KeyEventArgs e) {
            if (e.Key != Key.Return && e.Key != Key.Space) {
                return;
            }
            Label label = sender as Label;
            if (label != null && label.Tag is int) {
                await this.SetIndicatorAsync((int)label.Tag, false);
            }
            e.Handled = true;
        }

        /// <summary>
        /// When the displays are off, this switches them on with the pressed flag, which writes
        /// byte 2. When they are on, it clears them through the property, which writes 0.
        /// </summary>
        private void DisplaysToggle_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (!this.ToggleDisplays) {
                this.SetDisplaysSwitch(true, true);
                return;
            }
            this.ToggleDisplays = false;
        }

        /// <summary>
        /// Writes 0 for off, 1 for on and 2 for on while pressed, then sets every DisplayState
        /// entry to match. The backing field is written directly because the ToggleDisplays setter
        /// calls back into this method; the device refresh is not awaited.
        /// </summary>
        private void SetDisplaysSwitch(bool isOn, bool isPressed = false) {
            WriteOutput.DisplaysSwitch(this.packetWriter, isOn ? (isPressed ? (byte)2 : (byte)1) : (byte)0);
            // Only keys already present in DisplayState are changed; no entries are added here.
            foreach (int cell in this.DisplayState.Keys) {
                this.DisplayState[cell] = isOn;
            }
            this.toggleDisplays = isOn;
            DependencyBridge.SlotTable.InitializeDevices(this);
            this.OnPropertyChanged("ToggleDisplays");
            this.OnPropertyChanged("ToggleIntegralPot");
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter raises no change notification; DeviceViewbox_SizeChanged raises a refresh of
        /// all bindings once the image has been assigned.
        /// </summary>
        public BitmapImage DeviceImage {
            get { return this.deviceImage; }
            internal set { this.deviceImage = value; }
        }
        private BitmapImage deviceImage;

        /// <summary>
        /// Set only by DeviceViewbox_SizeChanged, in physical pixels.
        /// </summary>
        public double DeviceImageWidth {
            get { return this.deviceImageWidth; }
            private set { this.deviceImageWidth = value; }
        }
        private double deviceImageWidth;

        /// <summary>
        /// The value is kept in packetWriter rather than in a field, so the getter reads back what
        /// will be sent. The rounded value is cast to byte, so it only makes sense within 0 to 255.
        /// </summary>
        public double IntegralBrightness {
            get {
                return ReadBrightness.EfisIntegral(this.packetWriter);
            }

            set {
                WriteOutput.EfisIntegral(this.packetWriter, (byte)Rounding.Round(value));
                // These brightness setters raise no PropertyChanged; they only refresh the device.
                DependencyBridge.SlotTable.InitializeDevices(this);
            }
        }

        public double IndicatorBrightness {
            get {
                return ReadBrightness.EfisIndicator(this.packetWriter);
            }

            set {
                WriteOutput.EfisIndicator(this.packetWriter, (byte)Rounding.Round(value));
                DependencyBridge.SlotTable.InitializeDevices(this);
            }
        }

        public double DisplayBrightness {
            get {
                return ReadBrightness.EfisDisplay(this.packetWriter);
            }

            set {
                WriteOutput.EfisDisplay(this.packetWriter, (byte)Rounding.Round(value));
                DependencyBridge.SlotTable.InitializeDevices(this);
            }
        }

        /// <summary>
        /// Fills the whole indicator flag table, sets every existing IndicatorState entry to the
        /// same value, refreshes the device and announces both this property and
        /// ToggleIndicatorButton.
        /// </summary>
        public bool ToggleIndicators {
            get { return this.toggleIndicators; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                CommandRouter.Group69.FillFlagTable(this.packetWriter, value);
                foreach (int buttonNumber in this.IndicatorState.Keys) {
                    this.IndicatorState[buttonNumber] = value;
                }
                this.toggleIndicators = value;
                DependencyBridge.SlotTable.InitializeDevices(this);
                this.OnPropertyChanged("ToggleIndicators");
                this.OnPropertyChanged("ToggleIndicatorButton");
            }
        }
        private bool toggleIndicators;

        /// <summary>
        /// Goes through SetDisplaysSwitch with isPressed false, so a binding can only write byte 0
        /// or 1.
        /// </summary>
        public bool ToggleDisplays {
            get {
                return this.toggleDisplays;
            }

            set {
                this.SetDisplaysSwitch(value, false);
            }
        }
        private bool toggleDisplays;

        /// <summary>
        /// Mirrors ToggleIndicators for the extra flag table and DisplayIndicatorState, and
        /// announces ToggleDisplayButton as well.
        /// </summary>
        public bool ToggleDisplayIndicators {
            get {
                return this.toggleDisplayIndicators;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                CommandRouter.Group69.FillExtraFlagTable(this.packetWriter, value);
                foreach (int buttonNumber in this.DisplayIndicatorState.Keys) {
                    this.DisplayIndicatorState[buttonNumber] = value;
                }
                this.toggleDisplayIndicators = value;
                DependencyBridge.SlotTable.InitializeDevices(this);
                this.OnPropertyChanged("ToggleDisplayIndicators");
                this.OnPropertyChanged("ToggleDisplayButton");
            }
        }
        private bool toggleDisplayIndicators;

        /// <summary>
        /// Created once in the constructor; UpdateTimestamps and the Apply methods update them in
        /// place.
        /// </summary>
        public AirbusPushPullEncoderComponent BARO_PushPullEncoder { get; }

        public MultiPositionComponent INHG_HPA_Rotary { get; }
        public MultiPositionComponent MODE_Rotary { get; }
        public MultiPositionComponent RANGE_Rotary { get; }
        public MultiPositionComponent BARO_Rotary { get; }
        public MultiPositionComponent VORADF1_Toggle { get; }
        public MultiPositionComponent VORADF2_Toggle { get; }

        /// <summary>
        /// Keyed by input index; ApplyButton writes only keys 2 to 8.
        /// </summary>
        public DictionaryEx<int, bool> ButtonPressed { get; }
        /// <summary>
        /// Keyed by indicator label Tag values, and kept equal to the packet flag table by
        /// SetIndicatorAsync and ToggleIndicators.
        /// </summary>
        public DictionaryEx<int, bool> IndicatorState { get; }
        /// <summary>
        /// Keyed by display cell Tag values; SetDisplayAsync and SetDisplaysSwitch keep it in step
        /// with the display byte table.
        /// </summary>
        public DictionaryEx<int, bool> DisplayState { get; }
        public DictionaryEx<int, bool> DisplayIndicatorState { get; }

        /// <summary>
        /// Stays 0 until the first size change with a non-zero width, which loads the device image
        /// and sets it to 1.
        /// </summary>
        private int layoutState;

        #endregion

        #region Private members

        private readonly EfisA320_OutputToEfis packetWriter;

        /// <summary>
        /// Supplies the serial number that OnMessageReceived uses to filter incoming messages.
        /// </summary>
        private readonly DeviceIdentifier deviceIdentifier;

        #endregion
    }

    #endregion
}
