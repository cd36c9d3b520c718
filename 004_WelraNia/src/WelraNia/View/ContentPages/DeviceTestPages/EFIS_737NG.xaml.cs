/*
 * A WPF test page for an EFIS panel. It mirrors the panel's controls as component models and
 * pushes the panel's backlight state back to the hardware. Incoming device messages for this
 * panel's serial number are routed by tag to the Apply methods, each of which updates one group of
 * rotaries, toggles, encoders or button highlights. Outgoing state lives in the shared device
 * object and is sent through DeviceCommunication.UpdateAsync with UpdateDeviceAsync as the
 * callback. Pages are built through CreateAsync, so one timestamp synchronization has run before
 * the page is returned.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using WelraNia.Bridge.Device;
using WelraNia.Common;
using WelraNia.MobiFlight;
using WelraNia.View.ContentPages.DeviceTestPages.Components;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    public partial class EFIS_737NG : INotifyPropertyChanged, IDeviceTestPage
    {
        #region Constructors

        /// <summary>
        /// Private so that callers go through CreateAsync. The first component argument matches the
        /// position ranges the Apply methods write: MODE takes 0..3, RANGE takes 0..7 and the
        /// toggles take 0..2.
        /// </summary>
        private EFIS_737NG(DeviceIdentifier deviceId)
        {
            _MINS_Rotary = new MultiPositionComponent(2, 0);
            _BARO_Rotary = new MultiPositionComponent(2, 0);
            _MODE_Rotary = new MultiPositionComponent(4, 0);
            _RANGE_Rotary = new MultiPositionComponent(8, 0);
            _VORADF1_Toggle = new MultiPositionComponent(3, 0);
            _VORADF2_Toggle = new MultiPositionComponent(3, 0);
            _Mins_Encoder = new EncoderComponent(0, false);
            _Baro_Encoder = new EncoderComponent(0, false);
            // Hidden is the same value ApplyButtonState writes for a released button.
            _buttonPressed = new DictionaryEx<int, Visibility>(Visibility.Hidden);

            _deviceId = deviceId;
            // This must be assigned before ResetState, which reads it. If GetDevice returns an
            // object of another type, the cast throws.
            _efb_stateful = (EfisPanelDevice)MobiFlightEfisPanel.GetDevice(deviceId.SerialNumber);
            // Passing true skips the brightness notification. The encoders already exist, so their
            // Reset calls are valid here.
            _ = ResetState(true);

            EFIS_737NG_SubType subType = (EFIS_737NG_SubType)MobiFlightEfisPanel.GetSubType(deviceId);

            InitializeComponent();

            // Only the v2 Left and v2 Right subtypes subscribe to messages and register for
            // synchronization. Other subtypes get a page that never reacts to the device.
            if (subType != EFIS_737NG_SubType.EFIS_737NG_v2_Left && subType != EFIS_737NG_SubType.EFIS_737NG_v2_Right)
            {
                return;
            }

            DeviceCommunication.MessageReceived += OnMessageReceived;
            DeviceCommunication.RegisterSynchronization(SynchronizeComponentsAsync);
        }

        #endregion

        #region Construction

        /// <summary>
        /// The awaited synchronization runs once even for subtypes that skipped registration in the
        /// constructor.
        /// </summary>
        internal static async Task<EFIS_737NG> CreateAsync(DeviceIdentifier deviceId)
        {
            EFIS_737NG page = new EFIS_737NG(deviceId);
            await page.SynchronizeComponentsAsync();
            return page;
        }

        /// <summary>
        /// Sets the brightness to 255, the top of the byte range, and zeroes both encoders. It then
        /// sends the resulting state to the hardware.
        /// </summary>
        public async Task ResetState(bool inConstructor)
        {
            _efb_stateful.SetBrightness(255);
            BARO_Encoder.Reset();
            MINS_Encoder.Reset();

            // Bindings are notified only after construction, when a PropertyChanged subscriber can
            // exist.
            if (!inConstructor)
            {
                OnPropertyChanged(nameof(BrightnessBacklight));
            }

            await UpdateHardwareAsync();
        }

        #endregion

        #region Default Callbacks

        /// <summary>
        /// Delegates to UpdateDeviceImageWidth and ignores its result.
        /// </summary>
        private void RootView_SizeChanged(object sender, SizeChangedEventArgs e) => this.UpdateDeviceImageWidth();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeviceViewbox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Nothing changes when UpdateDeviceImageWidth returns 0 or when the sender is not a
            // FrameworkElement.
            if (this.UpdateDeviceImageWidth() == 0 || !(sender is FrameworkElement senderAsFrameworkElement))
            {
                return;
            }

            // The scroll bar width is reserved. For example, a render width of 900 with a 17-pixel
            // scroll bar gives 883.
            DeviceImageWidth = senderAsFrameworkElement.RenderSize.Width - SystemParameters.VerticalScrollBarWidth;
            OnPropertyChanged(nameof(DeviceImageWidth));

            // _deviceImageVariant starts at 0, so the first qualifying resize loads the bitmap.
            // Later resizes reuse it.
            if (_deviceImageVariant == 800)
            {
                return;
            }

            DeviceImage = new BitmapImage(new Uri(string.Format("pack://application:,,,/WelraNia;Channel/View/ContentPages/DeviceTestPages/Images/EFIS {0} .png", 800), UriKind.RelativeOrAbsolute));
            OnPropertyChanged(nameof(DeviceImage));
            _deviceImageVariant = 800;
        }

        /// <summary>
        /// DeviceCommunication supplies the PageUpdateArgs, and UpdateDeviceAsync sends the shared
        /// device state through them.
        /// </summary>
        private async Task UpdateHardwareAsync() => await DeviceCommunication.UpdateAsync(UpdateDeviceAsync);

        private async Task UpdateDeviceAsync(PageUpdateArgs args) => await args.SendAsync(_efb_stateful);

        private async Task OnMessageReceived(MessageReader message)
        {
            // The static Equals compares the two serial numbers without throwing on null. Messages
            // from other panels are dropped.
            if (!Equals(message.SerialNumber, _deviceId.SerialNumber))
            {
                return;
            }

            // Each handler runs through Task.Run, so component updates happen off the calling
            // thread. Tags that are not listed, and DataTag, are ignored.
            switch (message.Tag)
            {
                case MessageReader.Tag2.NameTag:
                    await Task.Run(() => ApplyButtonState(message));
                    break;

                case MessageReader.Tag2.ValueTag:
                    // A zero value is skipped, so the encoders see only nonzero deltas.
                    if (message.Value != 0)
                    {
                        await Task.Run(() => ApplyLampState(message));
                    }
                    break;

                case MessageReader.Tag2.CountTag:
                    // Only messages whose status is Active move the rotaries.
                    if (message.Status.Kind == MessageReader.StatusField.StatusKind.Active)
                    {
                        await Task.Run(() => ApplyEncoderState(message));
                    }
                    break;

                case MessageReader.Tag2.FlagsTag:
                    await Task.Run(() => ApplySwitchPosition(message));
                    break;

                case MessageReader.Tag2.ChecksumTag:
                    await Task.Run(() => ApplyDimmerState(message));
                    break;

                case MessageReader.Tag2.DataTag:
                    break;
            }
        }

        private void ApplyButtonState(MessageReader message)
        {
            // The message index is the dictionary key. A Set flag shows the highlight, and any
            // other flag hides it.
            ButtonPressed[message.Index] = message.Flag.Kind == MessageReader.ByteFlag.FlagKind.Set ? Visibility.Visible : Visibility.Hidden;
        }

        private void ApplyLampState(MessageReader message)
        {
            // Index 0 drives MINS and index 1 drives BARO, each by the message value. Other
            // indices are ignored.
            switch (message.Index)
            {
                case 0:
                    MINS_Encoder.Rotate(message.Value);
                    break;

                case 1:
                    BARO_Encoder.Rotate(message.Value);
                    break;
            }
        }

        private void ApplyEncoderState(MessageReader message)
        {
            // Four indices encode two two-position rotaries. Indices 0 and 1 select MINS positions
            // 0 and 1, and indices 2 and 3 select BARO positions 0 and 1.
            switch (message.Index)
            {
                case 0:
                    MINS_Rotary.Index = 0;
                    break;

                case 1:
                    MINS_Rotary.Index = 1;
                    break;

                case 2:
                    BARO_Rotary.Index = 0;
                    break;

                case 3:
                    BARO_Rotary.Index = 1;
                    break;
            }
        }

        private void ApplySwitchPosition(MessageReader message)
        {
            // One position number covers two rotaries. Values 0..3 go to MODE directly, and 4..11
            // go to RANGE shifted down by 4, so 9 becomes RANGE index 5. Values outside 0..11 are
            // ignored.
            int position = message.SwitchPosition;
            if (position >= 0 && position <= 3)
            {
                MODE_Rotary.Index = position;
            }
            else if (position >= 4 && position <= 11)
            {
                RANGE_Rotary.Index = position - 4;
            }
        }

        private void ApplyDimmerState(MessageReader message)
        {
            // Values 0..2 set the first toggle, and 3..5 set the second toggle shifted down by 3,
            // so 4 becomes index 1. Anything else is ignored.
            int position = message.TogglePosition;
            if (position >= 0 && position <= 2)
            {
                VORADF1_Toggle.Index = position;
            }
            else if (position >= 3 && position <= 5)
            {
                VORADF2_Toggle.Index = position - 3;
            }
        }

        private async Task SynchronizeComponentsAsync()
        {
            // Synchronization is skipped when no device is connected.
            if (!DeviceCommunication.IsConnected)
            {
                return;
            }

            await Task.Delay(100);

            // The timestamp is taken once, so all eight components receive the identical reference
            // time.
            DateTime timestamp = DateTime.Now;
            await Task.Run(() => SyncTimeInternal(timestamp));
        }

        private void SyncTimeInternal(DateTime timestamp)
        {
            MINS_Encoder.SetReferenceTime(timestamp);
            BARO_Encoder.SetReferenceTime(timestamp);
            MINS_Rotary.SetReferenceTime(timestamp);
            BARO_Rotary.SetReferenceTime(timestamp);
            MODE_Rotary.SetReferenceTime(timestamp);
            RANGE_Rotary.SetReferenceTime(timestamp);
            VORADF1_Toggle.SetReferenceTime(timestamp);
            VORADF2_Toggle.SetReferenceTime(timestamp);
        }

        #endregion

        #region Members Properties

        public BitmapImage DeviceImage
        {
            get => _deviceImage;
            private set => _deviceImage = value;
        }
        /// <summary>
        /// The private setter raises no notification, so callers such as DeviceViewbox_SizeChanged
        /// must call OnPropertyChanged themselves.
        /// </summary>
        private BitmapImage _deviceImage;

        public double DeviceImageWidth
        {
            get => _deviceImageWidth;
            private set => _deviceImageWidth = value;
        }
        /// <summary>
        /// Like the image, this value is changed only in DeviceViewbox_SizeChanged, which raises
        /// the notification itself.
        /// </summary>
        private double _deviceImageWidth;

        /// <summary>
        /// The getter reads the device object, so the binding reflects whatever ResetState or the
        /// setter last stored.
        /// </summary>
        public double BrightnessBacklight
        {
            get => _efb_stateful.GetBrightness();
            set
            {
                // Math.Round uses banker's rounding by default, so 127.5 becomes 128 and 128.5
                // also becomes 128.
                _efb_stateful.SetBrightness((byte)Math.Round(value));
                // The hardware update is started without being awaited, so the setter returns
                // before the send finishes.
                _ = UpdateHardwareAsync();
            }
        }

        /// <summary>
        /// Represents the MINS multiposition rotary.
        /// </summary>
        public MultiPositionComponent MINS_Rotary => _MINS_Rotary;

        /// <summary>
        /// Represents the BARO multiposition rotary.
        /// </summary>
        public MultiPositionComponent BARO_Rotary => _BARO_Rotary;

        /// <summary>
        /// Represents the four-position MODE rotary.
        /// </summary>
        public MultiPositionComponent MODE_Rotary => _MODE_Rotary;

        /// <summary>
        /// Represents the eight-position RANGE rotary.
        /// </summary>
        public MultiPositionComponent RANGE_Rotary => _RANGE_Rotary;

        /// <summary>
        /// Represent the first VOR/ADF switch.
        /// </summary>
        public MultiPositionComponent VORADF1_Toggle => _VORADF1_Toggle;

        /// <summary>
        /// Represent the second VOR/ADF switch.
        /// </summary>
        public MultiPositionComponent VORADF2_Toggle => _VORADF2_Toggle;

        /// <summary>
        /// Represent the mins encoder.
        /// </summary>
        public EncoderComponent MINS_Encoder => _Mins_Encoder;

        /// <summary>
        /// Represent the baro encoder.
        /// </summary>
        public EncoderComponent BARO_Encoder => _Baro_Encoder;

        /// <summary>
        /// Described whether a specific element has been pressed.
        /// </summary>
        public DictionaryEx<int, Visibility> ButtonPressed => _buttonPressed;

        #endregion

        #region Events

        /// <summary>
        /// Represents the <see cref="INotifyPropertyChanged.PropertyChanged"/> event handler.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Methods

        /// <summary>
        /// CallerMemberName fills in the calling member's name when none is passed. The explicit
        /// nameof calls above name other properties.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        #region Readonly Fields

        private readonly MultiPositionComponent _MINS_Rotary;
        private readonly MultiPositionComponent _BARO_Rotary;
        private readonly MultiPositionComponent _MODE_Rotary;
        private readonly MultiPositionComponent _RANGE_Rotary;
        private readonly MultiPositionComponent _VORADF1_Toggle;
        private readonly MultiPositionComponent _VORADF2_Toggle;
        private readonly EncoderComponent _Mins_Encoder;
        private readonly EncoderComponent _Baro_Encoder;
        private readonly DictionaryEx<int, Visibility> _buttonPressed;
        /// <summary>
        /// Holds 0 until DeviceViewbox_SizeChanged loads the bitmap, after which it holds 800.
        /// </summary>
        private int _deviceImageVariant;
        /// <summary>
        /// Shared by BrightnessBacklight, ResetState and UpdateDeviceAsync, so a brightness change
        /// is sent on the next hardware update.
        /// </summary>
        private readonly EfisPanelDevice _efb_stateful;
        private readonly DeviceIdentifier _deviceId;

        #endregion
    }
}
