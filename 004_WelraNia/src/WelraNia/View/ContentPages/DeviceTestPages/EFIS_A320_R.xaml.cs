/*
 * Runs a test page for one hardware panel, identified by its serial number. It shows the panel's
 * inputs on screen and sends output states back to the panel. Brightness setters, bulk toggles and
 * label clicks all write into one packet builder, and a change normally sends the builder's whole
 * current state through the UDP bridge. Inputs arrive through the static UdpCommunication event,
 * are filtered by serial number and dispatched by tag to button, encoder, switch and selector
 * handlers on the thread pool. A background loop refreshes the components with a shared timestamp
 * until the application shuts down.
 */
namespace WelraNia.View.ContentPages.DeviceTestPages
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    using WelraNia.Bridge;
    using WelraNia.Bridge.Device;
    using WelraNia.Bridge.Messages.TestMode;
    using WelraNia.Common;
    using WelraNia.View.ContentPages.DeviceTestPages.Components;

    /// <summary>
    /// Interaction logic for EFIS_A320_R.xaml
    /// </summary>
    public partial class EFIS_A320_R : IDeviceTestPage, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        ///     Backing for the <see cref="DeviceImage" /> property.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _DeviceImage;


        /// <summary>
        /// Assigned only in DeviceViewbox_SizeChanged, which raises PropertyChanged itself because
        /// this setter raises nothing.
        /// </summary>
        public System.Windows.Media.Imaging.BitmapImage DeviceImage { get => this._DeviceImage; private set => this._DeviceImage = value; }

        private double _DeviceImageWidth;

        /// <summary>
        /// Stays 0 until DeviceViewbox_SizeChanged stores a measured width; that handler does
        /// nothing once this holds a nonzero value.
        /// </summary>
        public double DeviceImageWidth { get => this._DeviceImageWidth; private set => this._DeviceImageWidth = value; }

        /// <summary>
        /// Starts at 0 and is assigned only at the end of DeviceViewbox_SizeChanged, which checks
        /// it before loading the image.
        /// </summary>
        private int _deviceRatio;

        /// <summary>
        /// Holds the complete output state: brightness codes and the flag, extra flag and byte
        /// tables. Each send transmits this object as a whole, so every toggle must write here
        /// before sending.
        /// </summary>
        private readonly EfisA320_OutputToEfis packetBuilder_;

        /// <summary>
        /// Its serial number is used to drop inputs from other devices in OnMessageReceivedAsync.
        /// </summary>
        private readonly DeviceIdentifier deviceIdentifier_;

        /// <summary>
        /// The setter rounds and casts to byte, so values are expected in 0–255; Math.Round rounds
        /// halves to even, so 127.5 gives 128 and 126.5 gives 126. Each set starts a send without
        /// awaiting it.
        /// </summary>
        public double IntegralBrightness
        {
            get => this.packetBuilder_.PrimaryCode;
            set
            {
                this.packetBuilder_.PrimaryCode = (byte)Math.Round(value);
                _ = this.SendUpdateAsync();
            }
        }

        public double IndicatorBrightness
        {
            get => this.packetBuilder_.SecondaryCode;
            set
            {
                this.packetBuilder_.SecondaryCode = (byte)Math.Round(value);
                _ = this.SendUpdateAsync();
            }
        }

        public double DisplayBrightness
        {
            get => this.packetBuilder_.TertiaryCode;
            set
            {
                this.packetBuilder_.TertiaryCode = (byte)Math.Round(value);
                _ = this.SendUpdateAsync();
            }
        }


        private bool _ToggleIndicators;

        /// <summary>
        /// Sets the whole flag table and every key of IndicatorState to one value, then sends and
        /// raises two change notifications so bound views refresh.
        /// </summary>
        public bool ToggleIndicators
        {
            get => this._ToggleIndicators;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.packetBuilder_.FillFlagTable(value);
                foreach (int key in this.IndicatorState.Keys)
                {
                    this.IndicatorState[key] = value;
                }

                this._ToggleIndicators = value;
                _ = this.SendUpdateAsync();
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rv<string>(3402)));
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.sd<string>(1566505619)));
            }
        }

        private bool _toggleDisplays;

        /// <summary>
        /// The setter passes allToggles false, so switching on writes 1 to every byte table entry,
        /// never 2; only ToggleDisplaysButton_PreviewMouseLeftButtonUp requests 2.
        /// </summary>
        public bool ToggleDisplays
        {
            get => this._toggleDisplays;
            set => this.SetDisplays(value, false);
        }


        private bool _toggleDisplayIndicators;

        /// <summary>
        /// Same pattern as ToggleIndicators, applied to the extra flag table and
        /// DisplayIndicatorState.
        /// </summary>
        public bool ToggleDisplayIndicators
        {
            get => this._toggleDisplayIndicators;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.packetBuilder_.FillExtraFlagTable(value);
                foreach (int key in this.DisplayIndicatorState.Keys)
                {
                    this.DisplayIndicatorState[key] = value;
                }

                this._toggleDisplayIndicators = value;
                _ = this.SendUpdateAsync();

                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rx<string>(1201522947)));

                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rn<string>(-1999700459)));
            }
        }

        public AirbusPushPullEncoderComponent BARO_PushPullEncoder { get; } = new AirbusPushPullEncoderComponent(Module1.rp<int>(-1065213377), false);

        public MultiPositionComponent INHG_HPA_Rotary { get; } = new MultiPositionComponent(2, 0);

        public MultiPositionComponent MODE_Rotary { get; } = new MultiPositionComponent(5, 0);

        public MultiPositionComponent RANGE_Rotary { get; } = new MultiPositionComponent(8, 0);

        public MultiPositionComponent BARO_Rotary { get; } = new MultiPositionComponent(2, 0);

        public MultiPositionComponent VORADF1_Toggle { get; } = new MultiPositionComponent(3, 0);

        public MultiPositionComponent VORADF2_Toggle { get; } = new MultiPositionComponent(3, 0);

        /// <summary>
        /// Written only for button indices 2 to 8 by UpdateButton.
        /// </summary>
        public DictionaryEx<int, bool> ButtonPressed { get; } = new DictionaryEx<int, bool>(false);
        public DictionaryEx<int, bool> IndicatorState { get; } = new DictionaryEx<int, bool>(false);
        public DictionaryEx<int, bool> DisplayState { get; } = new DictionaryEx<int, bool>(false);
        public DictionaryEx<int, bool> DisplayIndicatorState { get; } = new DictionaryEx<int, bool>(false);

        #region Constructors and Destructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EFIS_A320_R(DeviceIdentifier deviceIdentifier)
        {
            // For any other subtype the constructor returns at once, so the fields, the reset, the
            // input subscription, the polling loop and InitializeComponent are all skipped.
            var mode = (EFIS_A320_R_SubType)deviceIdentifier.DevSubType;
            switch (mode)
            {
                case EFIS_A320_R_SubType.EFIS_A320_R_Left:
                case EFIS_A320_R_SubType.EFIS_A320_R_Right:
                    break;
                default:
                    return;
            }

            this.deviceIdentifier_ = deviceIdentifier;
            this.packetBuilder_ = new EfisA320_OutputToEfis(deviceIdentifier.SerialNumberString);
            // Called with true so no final send is awaited here, but the setters it calls still
            // start their own sends.
            _ = this.ResetState(true);
            // Subscribed after the reset, so incoming inputs find the state tables already filled.
            UdpCommunication.OnTestDeviceInput += this.OnMessageReceivedAsync;
            // Runs the refresh loop on the thread pool without awaiting it.
            _ = Task.Run(() => this.UpdateComponentsAsync());

            this.InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches all indicators and displays on and restores the default brightness values.
        /// </summary>
        public async Task ResetState(bool inConstructor)
        {
            // Each of these setters writes into the packet builder and starts its own send; the
            // awaited send at the end only runs outside the constructor. Before that await nothing
            // is awaited, so with inConstructor true the method completes synchronously.
            this.ToggleDisplays = true;
            this.ToggleIndicators = true;
            this.ToggleDisplayIndicators = true;
            this.IntegralBrightness = Module1.rl<double>(232377841);
            this.IndicatorBrightness = Module1.rp<double>(-1065216843);
            this.DisplayBrightness = Module1.rl<double>(232377841);
            this.BARO_PushPullEncoder.Reset();

            if (inConstructor)
            {
                return;
            }

            await this.SendUpdateAsync();
        }

        /// <summary>
        /// Builds the page and then awaits one send, since the constructor's reset does not await
        /// one.
        /// </summary>
        internal static async Task<EFIS_A320_R> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            var page = new EFIS_A320_R(deviceIdentifier);
            await page.SendUpdateAsync();
            return page;
        }

        /// <summary>
        /// The caller's member name is used when no name is passed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private async Task SendUpdateAsync()
        {
            // The link calls WritePacketAsync, which sends the whole current packet builder state.
            await BridgeProcess.RunOnUdpCommunication(this.WritePacketAsync);
        }

        /// <summary>
        /// Hands the builder itself to the link, so the packet reflects whatever state the builder
        /// holds when the write runs.
        /// </summary>
        private async Task WritePacketAsync(UdpCommunication args)
        {
            await args.TestMode_EfisA320_OutputToEfis(this.packetBuilder_);
        }

        /// <summary>
        /// Waits a fixed delay, takes one timestamp and refreshes all components with it on the
        /// thread pool, repeating until App.IsShuttingDown is true.
        /// </summary>
        private async Task UpdateComponentsAsync()
        {
            while (!App.IsShuttingDown)
            {
                await Task.Delay(Module1.rt<int>(280348909));
                var now = DateTime.Now;
                await Task.Run(() => this.UpdateComponents(now));
            }
        }

        /// <summary>
        /// All components receive the same timestamp, so time-based updates stay consistent within
        /// one tick.
        /// </summary>
        private void UpdateComponents(DateTime now)
        {
            this.BARO_PushPullEncoder.UpdateArrowVisibility(now);
            this.INHG_HPA_Rotary.Update(now);
            this.BARO_Rotary.Update(now);
            this.MODE_Rotary.Update(now);
            this.RANGE_Rotary.Update(now);
            this.VORADF1_Toggle.Update(now);
            this.VORADF2_Toggle.Update(now);
        }

        /// <summary>
        /// With value false the entry is inverted, for example off becomes on, then the packet is
        /// sent and a change is raised. With value true the entry is forced on and the method
        /// returns without sending or notifying.
        /// </summary>
        private async Task ToggleIndicatorAsync(int indicator_index, bool value = false)
        {
            bool b = value || !this.IndicatorState[indicator_index];
            this.IndicatorState[indicator_index] = b;
            this.packetBuilder_.FlagTable[indicator_index] = b;
            if (value)
            {
                return;
            }

            await this.SendUpdateAsync();
            this.OnPropertyChanged(Module1.rp<string>(8525046));
        }

        private async Task ToggleDisplayAsync(int display_index, bool value = false, bool doubleClick = false)
        {
            bool b = value || !this.DisplayState[display_index];
            this.DisplayState[display_index] = b;
            // Encodes on as 1, or 2 when doubleClick is true, and off as 0; for example a
            // right-click on an off display stores true and writes 2, and a second right-click
            // stores false and writes 0.
            this.packetBuilder_.ByteTable[display_index] = b ? (doubleClick ? (byte)2 : (byte)1) : (byte)0;
            if (value)
            {
                return;
            }

            await this.SendUpdateAsync();
            this.OnPropertyChanged(Module1.rv<string>(3433));
        }

        /// <summary>
        /// Works like ToggleIndicatorAsync but on DisplayIndicatorState and the extra flag table.
        /// </summary>
        private async Task ToggleDisplayIndicatorAsync(int indicator_index, bool value = false)
        {
            bool b = value || !this.DisplayIndicatorState[indicator_index];
            this.DisplayIndicatorState[indicator_index] = b;
            this.packetBuilder_.ExtraFlagTable[indicator_index] = b;
            if (value)
            {
                return;
            }

            await this.SendUpdateAsync();
            this.OnPropertyChanged(Module1.rt<string>(-793391765));
        }

        private async Task OnMessageReceivedAsync(DeviceInput message)
        {
            // Inputs of other devices are ignored.
            if (message.Name != this.deviceIdentifier_.SerialNumberString)
            {
                return;
            }

            // Each input type goes to its own handler, run on the thread pool; tags not listed
            // here are ignored.
            switch (message.Tag)
            {
                case DeviceInput.FieldTag.Flag:
                    bool pressed = message.Flag.Presence == DeviceInput.FlagSection.FlagValue.Enabled;
                    await Task.Run(() => this.UpdateButton(message, pressed));
                    break;
                case DeviceInput.FieldTag.Short:
                    // A zero value carries no rotation and is skipped.
                    if (message.Short.Value != 0)
                    {
                        await Task.Run(() => this.UpdateEncoder(message));
                    }

                    break;
                case DeviceInput.FieldTag.ByteCodes:
                    // Only active codes move switches, so a position is taken from the switch
                    // contact that reports active.
                    if (message.ByteCodes.Code == DeviceInput.ByteCodeSection.ByteCode.Active)
                    {
                        await Task.Run(() => this.UpdateSwitches(message));
                    }

                    break;
                case DeviceInput.FieldTag.Marker:
                    await Task.Run(() => this.UpdateSelectors(message));
                    break;
            }
        }

        /// <summary>
        /// Indices 0 and 1 show the encoder's clockwise and counterclockwise arrows; other values
        /// below 2, such as -1, do nothing. Indices 2 to 8 are stored in ButtonPressed, and higher
        /// indices are ignored.
        /// </summary>
        private void UpdateButton(DeviceInput message, bool pressed)
        {
            int index = message.Index;
            if (index < 2)
            {
                if (index == 0)
                {
                    this.BARO_PushPullEncoder.SetCwArrowVisible(pressed);
                }
                else if (index == 1)
                {
                    this.BARO_PushPullEncoder.SetCcwArrowVisible(pressed);
                }

                return;
            }

            if (index <= 8)
            {
                this.ButtonPressed[index] = pressed;
            }
        }

        /// <summary>
        /// Only encoder index 0 is handled; the signed value is passed on as the turn amount.
        /// </summary>
        private void UpdateEncoder(DeviceInput message)
        {
            if (message.Index == 0)
            {
                this.BARO_PushPullEncoder.OnEncoderTurn(message.Short.Value);
            }
        }

        /// <summary>
        /// Indices 0 and 1 set both two-position rotaries together; 2 to 6 map to mode positions 0
        /// to 4 and 8 to 13 map to range positions 0 to 5. Index 7, index 14 and above change
        /// nothing here, and this mapping sets range positions 0 to 5 only.
        /// </summary>
        private void UpdateSwitches(DeviceInput message)
        {
            switch (message.Index)
            {
                case 0:
                    this.BARO_Rotary.SetPosition(0);
                    this.INHG_HPA_Rotary.SetPosition(0);
                    return;
                case 1:
                    this.BARO_Rotary.SetPosition(1);
                    this.INHG_HPA_Rotary.SetPosition(1);
                    return;
                case 2:
                    this.MODE_Rotary.SetPosition(0);
                    return;
                case 3:
                    this.MODE_Rotary.SetPosition(1);
                    return;
                case 4:
                    this.MODE_Rotary.SetPosition(2);
                    return;
                case 5:
                    this.MODE_Rotary.SetPosition(3);
                    return;
                case 6:
                    this.MODE_Rotary.SetPosition(4);
                    return;
                case 8:
                    this.RANGE_Rotary.SetPosition(0);
                    return;
                case 9:
                    this.RANGE_Rotary.SetPosition(1);
                    return;
                case 10:
                    this.RANGE_Rotary.SetPosition(2);
                    return;
                case 11:
                    this.RANGE_Rotary.SetPosition(3);
                    return;
                case 12:
                    this.RANGE_Rotary.SetPosition(4);
                    return;
                case 13:
                    this.RANGE_Rotary.SetPosition(5);
                    return;
            }
        }

        /// <summary>
        /// The mapping is reversed within each group: marker 0 sets position 2 and marker 2 sets
        /// position 0 on the first toggle, and markers 3 to 5 do the same on the second. Other
        /// markers are ignored.
        /// </summary>
        private void UpdateSelectors(DeviceInput message)
        {
            switch (message.Marker.Value)
            {
                case 0:
                    this.VORADF1_Toggle.SetPosition(2);
                    return;
                case 1:
                    this.VORADF1_Toggle.SetPosition(1);
                    return;
                case 2:
                    this.VORADF1_Toggle.SetPosition(0);
                    return;
                case 3:
                    this.VORADF2_Toggle.SetPosition(2);
                    return;
                case 4:
                    this.VORADF2_Toggle.SetPosition(1);
                    return;
                case 5:
                    this.VORADF2_Toggle.SetPosition(0);
                    return;
            }
        }

        private void RootPage_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            _ = this.DeviceImageWidth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeviceViewbox_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Once a nonzero width has been stored, later size changes are ignored.
            if (this.DeviceImageWidth != 0)
            {
                return;
            }

            // Only a FrameworkElement sender provides a desired size to measure.
            var parent = sender as FrameworkElement;
            if (parent == null)
            {
                return;
            }

            var size = parent.DesiredSize;
            // For example, a desired width of 400 with an DPI scale of 1.5 gives 600.
            var width = size.Width * VisualTreeHelper.GetDpi(this).DpiScaleX;
            // Skips the update when the ratio field already equals this value.
            if (Module1.rr<int>(543157344) == this._deviceRatio)
            {
                return;
            }

            // Width and image are stored first and each raises its own change notification, then
            // the ratio field is set.
            this.DeviceImageWidth = width;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rz<string>(-480335132)));
            this.DeviceImage = new BitmapImage(new Uri(Module1.rz<string>(-480335218), false));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rr<string>(-530584427)));
            this._deviceRatio = Module1.rv<int>(1073745250);
        }

        /// <summary>
        /// Writes one code to every byte table entry: 0 for off, 1 for on, or 2 for on when
        /// allToggles is true. DisplayState and the toggle field are then updated, a send is
        /// started and two notifications are raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDisplays(bool value, bool allToggles = false)
        {
            this.packetBuilder_.FillByteTable(value ? (allToggles ? (byte)2 : (byte)1) : (byte)0);
            foreach (int key in this.DisplayState.Keys)
            {
                this.DisplayState[key] = value;
            }

            this._toggleDisplays = value;
            _ = this.SendUpdateAsync();

            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.rl<string>(-609825633)));
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Module1.sd<string>(1566505589)));
        }

        private async void DisplayIndicatorLabel_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The label's Content must be an int, used as the table index; other labels are left
            // unhandled so the event continues.
            Label send = sender as Label;
            if (send?.Content is int btns)
            {
                e.Handled = true;
                await this.ToggleDisplayIndicatorAsync(btns);
            }
        }

        private async void DisplayIndicatorLabel_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Reacts to Return or one other key code, toggling the same entry as a mouse click.
            Label send = sender as Label;
            if (send?.Content is int btns
                && (e.Key == Key.Return || (int)e.Key == Module1.rx<int>(-945959547)))
            {
                e.Handled = true;
                await this.ToggleDisplayIndicatorAsync(btns);
            }
        }

        private async void DisplayLabel_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Label send = sender as Label;
            if (send?.Content is int btns)
            {
                e.Handled = true;
                await this.ToggleDisplayAsync(btns, false, false);
            }
        }

        /// <summary>
        /// A right-click sets the doubleClick flag, so turning a display on writes 2 instead of 1.
        /// </summary>
        private async void DisplayLabel_PreviewMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Label send = sender as Label;
            if (send?.Content is int btns)
            {
                e.Handled = true;
                await this.ToggleDisplayAsync(btns, false, true);
            }
        }

        private async void DisplayLabel_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Label send = sender as Label;
            if (send?.Content is int btns
                && (e.Key == Key.Return || (int)e.Key == Module1.rl<int>(335449668)))
            {
                e.Handled = true;
                await this.ToggleDisplayAsync(btns, false, false);
            }
        }

        private async void IndicatorLabel_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Label send = sender as Label;
            if (send?.Content is int btns)
            {
                e.Handled = true;
                await this.ToggleIndicatorAsync(btns);
            }
        }

        private async void IndicatorLabel_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            Label send = sender as Label;
            if (send?.Content is int btns
                && (e.Key == Key.Return || (int)e.Key == Module1.sd<int>(-1654718978)))
            {
                e.Handled = true;
                await this.ToggleIndicatorAsync(btns);
            }
        }

        #endregion

        /// <summary>
        /// Turning off goes through the property and writes 0 everywhere; turning on calls
        /// SetDisplays with allToggles true, so every entry becomes 2 rather than the 1 the
        /// property setter would write.
        /// </summary>
        private void ToggleDisplaysButton_PreviewMouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.ToggleDisplays)
            {
                this.ToggleDisplays = false;
            }
            else
            {
                this.SetDisplays(true, true);
            }
        }
    }
}
