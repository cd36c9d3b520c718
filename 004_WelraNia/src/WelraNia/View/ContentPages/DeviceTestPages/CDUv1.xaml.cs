/*
 * Test page for one CDU panel. The device subtype picks the surface image and the fifth light's
 * label. Five light states and two brightness values are kept in a Cdu_OutputToCdu object, and the
 * whole object is sent over UDP after each change. Button changes arrive through the static
 * UdpCommunication.OnTestCduButtonChanged event, are filtered by serial number and stored in
 * ButtonPressed. Pages are built through CreateAsync, which runs the constructor and then sends
 * the state once more.
 */
using System;
using System.ComponentModel;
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

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    public partial class CDUv1 : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        #region --- Constructor ------------------------------------------------

        /// <summary>
        /// For Undefined or an unlisted subtype the constructor returns before _identifier,
        /// _device, the event subscription and InitializeComponent are set up.
        /// </summary>
        private CDUv1(DeviceIdentifier identifier)
        {
            _brush_STM = new SolidColorBrush(Color.FromRgb(255, 176, 0));
            _brush_BKLT = new SolidColorBrush(Color.FromRgb(64, 64, 64));
            _brush_NVG_D = new SolidColorBrush(Color.FromRgb(0, 255, 0));
            ButtonPressed = new DictionaryEx<int, bool>(false);
            LightState = new Brush[5];
            // LightName returns this same array, so the switch below fills the empty fifth slot
            // per aircraft type.
            _lightNamesDetail = new string[] { "IDS", "NVG", "BRT", "DIM", "" };

            // Starting width for the right panel until the first SizeChanged recomputes it.
            _maxWidth = 1568.0;

            switch ((CDUv1_SubType)identifier.DevSubType)
            {
                case CDUv1_SubType.Undefined:
                    return;

                case CDUv1_SubType.CDUv1_737NG_AW_Left:
                case CDUv1_SubType.CDUv1_737NG_AW_Right:
                case CDUv1_SubType.CDUv1_737NG_STM_Left:
                case CDUv1_SubType.CDUv1_737NG_STM_Right:
                    // B737-800 CDU
                    _imageName = "737-NG_CDU";
                    LightName[4] = "RDY";
                    break;

                case CDUv1_SubType.CDUv1_A320_L:
                case CDUv1_SubType.CDUv1_A320_R:
                    // A320 CDU
                    _imageName = "A320_CDU";
                    LightName[4] = "DIM";
                    break;

                case CDUv1_SubType.CDUv1_777_Left:
                case CDUv1_SubType.CDUv1_777_Right:
                    _imageName = "777_CDU";
                    LightName[4] = "FAIL";
                    break;

                case CDUv1_SubType.CDUv1_787_Left:
                case CDUv1_SubType.CDUv1_787_Right:
                    _imageName = "787_CDU";
                    LightName[4] = "FAIL";
                    break;

                default:
                    return;
            }

            _identifier = identifier;
            _device = new Cdu_OutputToCdu(identifier.SerialNumberString);

            // Not awaited: sets both brightness values to 255 and forces all five lights on. Each
            // SetLightState call inside it sends an update even though inConstructor skips the
            // extra send.
            _ = ResetState(true);

            // Device Update
            UdpCommunication.OnTestCduButtonChanged += OnLightUpdate;

            InitializeComponent();
        }

        internal static async Task<CDUv1> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            CDUv1 page = new CDUv1(deviceIdentifier);
            // Sends the state once more after construction, so the caller gets a page whose device
            // has received the current output.
            await page.ProcessDeviceAsync();
            return page;
        }

        #endregion

        #region --- Event Handler ----------------------------------------------

        // Resize
        private void CDUv1_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ActualWidth == 0) return;

            // The DPI factor multiplies and divides out, so this equals ActualWidth minus 600
            // units, e.g. 1200 wide gives 600.
            RightMaxWidth = (ActualWidth * VisualTreeHelper.GetDpi(this).DpiScaleX
                - 560.0 * VisualTreeHelper.GetDpi(this).DpiScaleX
                - 20.0 * VisualTreeHelper.GetDpi(this).DpiScaleX
                - 20.0 * VisualTreeHelper.GetDpi(this).DpiScaleX) / VisualTreeHelper.GetDpi(this).DpiScaleX;
        }

        // Device Image Resize
        private void DeviceViewbox_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (ActualWidth == 0) return;

            FrameworkElement element = sender as FrameworkElement;
            if (element == null) return;

            Size size = element.RenderSize;
            // Converts the rendered width to physical pixels so the image choice follows real
            // pixel density, e.g. 700 units at scale 1.5 gives 1050.
            double width = size.Width * VisualTreeHelper.GetDpi(this).DpiScaleX;

            int sizeIndex;
            // Buckets: above 1200 picks size 3, up to 600 picks 1, anything between picks 2; the
            // 1050 example lands in 2.
            if (width > 1200.0)
            {
                sizeIndex = 3;
            }
            else if (width <= 600.0)
            {
                sizeIndex = 1;
            }
            else
            {
                sizeIndex = 2;
            }

            // Only a bucket change reloads the image and updates DeviceImageWidth. _sizeIndex
            // starts at 0, so the first resize always loads one.
            if (sizeIndex == _sizeIndex) return;
            _sizeIndex = sizeIndex;

            DeviceImageWidth = width;
            OnPropertyChanged(nameof(DeviceImageWidth));
            // Builds a resource path such as 737-NG_CDU_2.png from the subtype's image name and
            // the bucket.
            DeviceImage = new BitmapImage(new Uri(string.Format(
                "pack://application:,,,/WelraNia;component/Image/View/CDUv1/{0}_{1}.png",
                _imageName, (object)sizeIndex), false));
            OnPropertyChanged(nameof(DeviceImage));
        }

        // MouseUp
        private async void KeyPush_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Label label = sender as Label;
            if (label == null) return;

            // The label's Content carries the light index. Labels whose content is not an int are
            // ignored.
            object key = label.Content;
            if (!(key is int)) return;

            e.Handled = true;
            // turnOn false means the click toggles the light.
            await SetLightState((int)key, false);
        }

        // KeyUp
        private async void KeyPush_KeyUp(object sender, KeyEventArgs e)
        {
            Label label = sender as Label;
            if (label == null) return;

            // If Tab Key
            if (e.Key == Key.Tab) return;

            // Only Return and Space act as a press, matching the mouse handler.
            if (e.Key != Key.Return && e.Key != Key.Space) return;

            // Labels whose ToolTip holds a ToolTip object are not toggled from the keyboard.
            if (label.ToolTip is ToolTip) return;

            object key = label.Content;
            if (!(key is int)) return;

            e.Handled = true;
            await SetLightState((int)key, false);
        }

        // Key States from Device
        private async Task OnLightUpdate(Cdu_ButtonInput lightUpdate)
        {
            if (!Equals(lightUpdate.SerialNumber, _identifier.SerialNumberString)) return;

            await Task.Run(() =>
            {
                // ButtonsPrevious is read at the same index, so it is expected to be at least as
                // long as ButtonsCurrent. Only buttons whose state changed are written, on a pool
                // thread.
                for (int i = 0; i < lightUpdate.ButtonsCurrent.Length; i++)
                {
                    bool current = lightUpdate.ButtonsCurrent[i];
                    bool previous = lightUpdate.ButtonsPrevious[i];

                    // If ButtonStatus changed
                    if (current != previous)
                    {
                        ButtonPressed[i] = current;
                    }
                }
            });
        }

        #endregion

        #region --- Method -----------------------------------------------------

        // Status Reset
        public async Task ResetState(bool inConstructor)
        {
            // Written straight to the device object rather than through the properties, so no send
            // happens per value.
            _device.BrightnessBacklight = 255;
            _device.BrightnessScreen = 255;

            // Outside the constructor, brightness is sent first and the bound properties are
            // re-raised so the controls show the reset values.
            if (!inConstructor)
            {
                await ProcessDeviceAsync();
                OnPropertyChanged(nameof(BrightnessBacklight));
                OnPropertyChanged(nameof(BrightnessScreen));
                OnPropertyChanged(nameof(LightState));
            }

            // Forcing each light on sends one update per light, five in total.
            for (int index = 0; index < LightState.Length; index++)
            {
                await SetLightState(index, true);
            }
        }

        // Send State to Device
        private async Task ProcessDeviceAsync()
        {
            // BridgeProcess supplies the UDP channel, and HandleDeviceUpdate sends the full
            // _device state, not just the last change.
            await BridgeProcess.RunOnUdpCommunication(HandleDeviceUpdate);
        }

        private async Task HandleDeviceUpdate(UdpCommunication deviceUpdate)
        {
            await deviceUpdate.TestMode_Cdu_OutputToCdu(_device);
        }

        // Light Toggle
        private async Task SetLightState(int index, bool turnOn = false)
        {
            Brush offBrush = _brush_BKLT;
            Brush onBrush;
            // Lights 0, 1, 2 and 4 use _brush_STM when on; light 3 uses _brush_NVG_D.
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                case 4:
                    onBrush = _brush_STM;
                    break;

                default:
                    onBrush = _brush_NVG_D;
                    break;
            }

            // Reference comparison against the off brush. A slot still null from the new array
            // counts as not off, so without turnOn it would stay off; the constructor's reset with
            // turnOn true fills every slot first.
            bool state = turnOn || LightState[index] == offBrush;
            // Device flag and on-screen brush are set together, then the whole array is
            // re-announced and the state sent.
            _device.Lights[index] = state;
            LightState[index] = state ? onBrush : offBrush;
            OnPropertyChanged(nameof(LightState));

            await ProcessDeviceAsync();
        }

        #endregion

        #region --- Field ------------------------------------------------------

        private readonly DeviceIdentifier _identifier;

        private readonly Cdu_OutputToCdu _device;

        private readonly string _imageName;

        private int _sizeIndex;

        private readonly Brush _brush_STM;
        private readonly Brush _brush_BKLT;
        private readonly Brush _brush_NVG_D;

        #endregion

        #region --- INotifyPropertyChanged -------------------------------------

        public event PropertyChangedEventHandler PropertyChanged;

        // Notify
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region --- Property ---------------------------------------------------

        // Surface Image
        public BitmapImage DeviceImage { get; private set; }

        // Surface Image Width
        public double DeviceImageWidth { get; private set; }

        // Button Pressed
        public DictionaryEx<int, bool> ButtonPressed { get; private set; }

        // Light State
        public Brush[] LightState { get; private set; }

        // Light Name
        public string[] LightName
        {
            get { return _lightNamesDetail; }
        }

        private readonly string[] _lightNamesDetail;

        // Right Max Width
        public double RightMaxWidth
        {
            get { return _maxWidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _maxWidth = value;
                OnPropertyChanged("RightMaxWidth");
            }
        }

        private double _maxWidth;

        // Light Brightness
        public double BrightnessBacklight
        {
            // Returns the byte stored on the device object, so the bound control sees whole
            // numbers after rounding.
            get { return _device.BrightnessBacklight; }
            set
            {
                // Slider value is rounded before the byte cast, e.g. 127.6 becomes 128. The send
                // starts without being awaited, so rapid slider moves start several sends.
                _device.BrightnessBacklight = (byte)Math.Round(value);
                _ = ProcessDeviceAsync();
            }
        }

        public double BrightnessScreen
        {
            get { return _device.BrightnessScreen; }
            set
            {
                _device.BrightnessScreen = (byte)Math.Round(value);
                _ = ProcessDeviceAsync();
            }
        }

        #endregion
    }
}
