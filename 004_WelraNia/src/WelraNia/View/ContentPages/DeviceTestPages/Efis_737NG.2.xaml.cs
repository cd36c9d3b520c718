/*
 * Drives a device test page for the 737NG EFIS panel: it mirrors the panel's buttons, rotaries,
 * toggles and encoders on screen and sends the backlight brightness to the device. Instances come
 * from CreateAsync, which runs the constructor and then pushes the settings. The constructor
 * subscribes HandlePacketAsync to UdpCommunication.OnTestDeviceInput and starts a loop that
 * updates all eight components every 100 ms. Incoming packets for this device's serial number are
 * routed by field tag to ButtonPressed, the encoders or the multi-position components. Brightness
 * changes from the binding and from ResetState both reach the device through SendSettingsAsync,
 * and Viewbox_SizeChanged picks an image resolution from the scaled width.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.View.ContentPages.DeviceTestPages.Components;
using WelraNia.Common;
using System.Threading.Tasks;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    public partial class Efis_737NG : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        /// <summary>
        /// Raised through OnPropertyChanged for BrightnessBacklight, DeviceImage and
        /// DeviceImageWidth, because their setters do not notify on their own.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public BitmapImage DeviceImage { get; private set; }

        public double DeviceImageWidth { get; private set; }
        
        public double BrightnessBacklight
        {
            get { return _deviceSettings.BrightnessBacklight; }
            set
            {
                // The bound value is rounded to a byte, so 127.6 becomes 128. Each set sends the
                // whole settings object at once rather than batching changes.
                _deviceSettings.BrightnessBacklight = (byte)Math.Round(value);
                SendSettingsAsync();
            }
        }

        public MultiPositionComponent MINS_Rotary { get; }
        public MultiPositionComponent BARO_Rotary { get; }
        public MultiPositionComponent MODE_Rotary { get; }
        public MultiPositionComponent RANGE_Rotary { get; }
        public MultiPositionComponent VORADF1_Toggle { get; }
        public MultiPositionComponent VORADF2_Toggle { get; }

        public EncoderComponent MINS_Encoder { get; }
        public EncoderComponent BARO_Encoder { get; }

        /// <summary>
        /// Maps a button index from Flag packets to Visible while the device reports that flag
        /// enabled and to Hidden otherwise.
        /// </summary>
        public DictionaryEx<int, Visibility> ButtonPressed { get; }
        /// <summary>
        /// Holds the last image bucket loaded by Viewbox_SizeChanged. It starts at 0 and every
        /// bucket is at least 1000, so the first real size always loads an image.
        /// </summary>
        private int _lastImageSize;

        /// <summary>
        /// Holds the outgoing state for the device, keyed by the device's serial number string.
        /// </summary>
        private readonly Efis_OutputToEfis _deviceSettings;
        private readonly DeviceIdentifier _deviceIdentifier;

        /// <summary>
        /// Private constructor for the asynchronous factory method.
        /// </summary>
        /// <param name="deviceIdentifier">The device identifier this page should use.</param>
        private Efis_737NG(DeviceIdentifier deviceIdentifier)
        {
            // Position counts are 2 for MINS and BARO, 4 for MODE, 8 for RANGE and 3 for each
            // VOR/ADF toggle. All of them start at position 0.
            MINS_Rotary = new MultiPositionComponent(2, 0);
            BARO_Rotary = new MultiPositionComponent(2, 0);
            MODE_Rotary = new MultiPositionComponent(4, 0);
            RANGE_Rotary = new MultiPositionComponent(8, 0);
            VORADF1_Toggle = new MultiPositionComponent(3, 0);
            VORADF2_Toggle = new MultiPositionComponent(3, 0);

            MINS_Encoder = new EncoderComponent(0, false);
            BARO_Encoder = new EncoderComponent(0, false);

            ButtonPressed = new DictionaryEx<int, Visibility>(Visibility.Hidden);

            // Only the four 737NG sub-types (v1 or v2, left or right) get the identifier,
            // settings, packet subscription and lamp loop. Any other sub-type returns before
            // InitializeComponent.
            var deviceSubType = (EfisSubType)deviceIdentifier.DevSubType;
            if (deviceSubType != EfisSubType.Efis_737NG_v1_Left &&
                deviceSubType != EfisSubType.Efis_737NG_v1_Right &&
                deviceSubType != EfisSubType.Efis_737NG_v2_Left &&
                deviceSubType != EfisSubType.Efis_737NG_v2_Right)
            {
                return;
            }

            _deviceIdentifier = deviceIdentifier;
            _deviceSettings = new Efis_OutputToEfis(deviceIdentifier.SerialNumberString);

            // With true, ResetState sets the brightness and resets the encoders but sends nothing
            // and raises no change. This makes the send in CreateAsync the first one to reach the
            // device.
            ResetState(true);
            UdpCommunication.OnTestDeviceInput += HandlePacketAsync;
            // The lamp loop stops once the application shuts down.
            Task.Run(RunLampUpdatesAsync);
            InitializeComponent();
        }

        /// <summary>
        /// Asynchronous factory method to safely create an instance and complete initialization.
        /// </summary>
        internal static async Task<Efis_737NG> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            // The caller gets the page only after its settings have been sent.
            var instance = new Efis_737NG(deviceIdentifier);
            await instance.SendSettingsAsync();
            return instance;
        }

        /// <summary>
        /// Resets the brightness and the encoders. This is safe to call from the constructor.
        /// </summary>
        /// <returns>A task representing the asynchronous operation.</returns>
        public async Task ResetState(bool inConstructor)
        {
            // 255 is the largest byte value, so the backlight goes back to full brightness.
            _deviceSettings.BrightnessBacklight = 255;
            MINS_Encoder.Reset();
            BARO_Encoder.Reset();

            if (inConstructor)
                return;

            // Outside construction, the reset is sent to the device first, and then the binding is
            // told to reread the brightness.
            await SendSettingsAsync();
            OnPropertyChanged(nameof(BrightnessBacklight));
        }

        private async Task SendSettingsAsync()
        {
            // The bridge supplies its UDP client to SendSettingsToClientAsync, which sends the
            // current settings object.
            await BridgeProcess.RunOnUdpCommunication(SendSettingsToClientAsync);
        }

        private async Task SendSettingsToClientAsync(UdpCommunication client)
        {
            await client.TestMode_Cdu_OutputToEfis(_deviceSettings);
        }

        private async Task HandlePacketAsync(DeviceInput packet)
        {
            // The event is static and carries packets for every test device, so packets whose name
            // is not this device's serial number are dropped.
            if (packet.Name != _deviceIdentifier.SerialNumberString)
                return;

            switch (packet.Tag)
            {
                case DeviceInput.FieldTag.Flag:
                    await Task.Run(() =>
                    {
                        ButtonPressed[packet.Index] = packet.Flag.Presence == DeviceInput.FlagSection.FlagValue.Enabled
                            ? Visibility.Visible
                            : Visibility.Hidden;
                    });
                    break;
                case DeviceInput.FieldTag.Short:
                    // A rotation of zero carries no movement and is skipped. Index 0 turns MINS,
                    // index 1 turns BARO and other indices change nothing.
                    if (packet.Short.Value == 0)
                        return;
                    await Task.Run(() =>
                    {
                        switch (packet.Index)
                        {
                            case 0:
                                MINS_Encoder.Rotate(packet.Short.Value);
                                break;
                            case 1:
                                BARO_Encoder.Rotate(packet.Short.Value);
                                break;
                        }
                    });
                    break;
                case DeviceInput.FieldTag.ByteCodes:
                    // Only Active switch records count. Indices 0/1 and 2/3 pick the two
                    // positions of MINS and BARO, and other indices are ignored.
                    if (packet.ByteCodes.Code != DeviceInput.ByteCodeSection.ByteCode.Active)
                        return;
                    await Task.Run(() =>
                    {
                        switch (packet.Index)
                        {
                            case 0:
                                MINS_Rotary.SetPosition(0);
                                break;
                            case 1:
                                MINS_Rotary.SetPosition(1);
                                break;
                            case 2:
                                BARO_Rotary.SetPosition(0);
                                break;
                            case 3:
                                BARO_Rotary.SetPosition(1);
                                break;
                        }
                    });
                    break;
                case DeviceInput.FieldTag.IntValue:
                    await Task.Run(() =>
                    {
                        var position = packet.IntValue.Value;
                        // Rotary positions 0–3 select MODE and 4–11 select RANGE, offset down by 4;
                        // for example, position 6 sets RANGE to 2. Any other position is ignored.
                        if (position >= 0 && position < 4)
                            MODE_Rotary.SetPosition(position);
                        else if (position >= 4 && position < 12)
                            RANGE_Rotary.SetPosition(position - 4);
                    });
                    break;
                case DeviceInput.FieldTag.Marker:
                    await Task.Run(() =>
                    {
                        var position = packet.Marker.Value;
                        // Toggle positions 0–2 go to VORADF1 and 3–5 go to VORADF2, offset down by
                        // 3; for example, position 4 sets VORADF2 to 1. Any other position is
                        // ignored.
                        if (position >= 0 && position < 3)
                            VORADF1_Toggle.SetPosition(position);
                        else if (position >= 3 && position < 6)
                            VORADF2_Toggle.SetPosition(position - 3);
                    });
                    break;
            }
        }

        private async Task RunLampUpdatesAsync()
        {
            while (!App.IsShuttingDown)
            {
                // One timestamp is taken per pass so that all eight components update against the
                // same moment.
                var timestamp = DateTime.Now;
                await Task.Run(() =>
                {
                    BARO_Encoder.Update(timestamp);
                    MINS_Encoder.Update(timestamp);
                    MINS_Rotary.Update(timestamp);
                    BARO_Rotary.Update(timestamp);
                    MODE_Rotary.Update(timestamp);
                    RANGE_Rotary.Update(timestamp);
                    VORADF1_Toggle.Update(timestamp);
                    VORADF2_Toggle.Update(timestamp);
                });
                // The 100 ms pause gives roughly ten update passes per second.
                await Task.Delay(100);
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void Viewbox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Layout passes that arrive before the page has a width are skipped.
            if (ActualWidth == 0d)
                return;

            var element = sender as FrameworkElement;
            if (element == null)
                return;

            var size = element.RenderSize;
            // Render width times the DPI scale gives physical pixels. For example, 800 wide at
            // 150% is 1200, which is above 1000 but not above 1500, so the 1500 image is picked.
            var scaledWidth = size.Width * VisualTreeHelper.GetDpi(this).DpiScaleX;
            int imageSize;
            if (scaledWidth > 3000)
                imageSize = 4000;
            else if (scaledWidth > 2000)
                imageSize = 3000;
            else if (scaledWidth > 1500)
                imageSize = 2000;
            else if (scaledWidth > 1000)
                imageSize = 1500;
            else
                imageSize = 1000;

            DeviceImageWidth = scaledWidth;
            // When the bucket is unchanged, the current image stays. The new width is stored but
            // not announced.
            if (imageSize == _lastImageSize)
                return;

            OnPropertyChanged(nameof(DeviceImageWidth));
            // The bucket number is appended to the resource name, giving for example
            // Images/Efis_737NG_2000, which is then turned into a URI by Helpers.ResourceImageUri.
            DeviceImage = new BitmapImage(Helpers.ResourceImageUri(string.Format("Images/Efis_737NG_{0}", imageSize), false));
            OnPropertyChanged(nameof(DeviceImage));
            // The bucket is recorded only after the new image has been announced, so the next
            // resize inside the same bucket returns early.
            _lastImageSize = imageSize;
        }

        private void RootPage_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
    }
}
