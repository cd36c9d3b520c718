/*
 * A WPF test page for a Boeing-style CDU device. It shows button presses reported over UDP in
 * ButtonPressed, and lets the user toggle five indicator lights by clicking or pressing keys on
 * labels. Brightness values and light flags are held in one SignedRecord, which is sent to the
 * device through RefreshLights after each brightness change or light toggle. Pages are built
 * through CreateAsync so that the first send happens once construction has finished.
 */
using WelraNia.Bridge;
using WelraNia.Bridge.Device;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.Common;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WelraNia.View.ContentPages.DeviceTestPages
{
    /// <summary>
    /// CDUv2_Boeing.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class CDUv2_Boeing : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public BitmapImage DeviceImage { get; private set; }

        /// <summary>
        /// Written by ApplyLightState, keyed by button index, only for buttons whose state changed
        /// in a UDP report.
        /// </summary>
        public DictionaryEx<int, bool> ButtonPressed { get; private set; }
            = new DictionaryEx<int, bool>(false);

        /// <summary>
        /// One brush per light, sharing indexes with lightNames and device.Flags. Entries stay null
        /// until ResetState or SetLight assigns them.
        /// </summary>
        public Brush[] LightState { get; private set; }
            = new Brush[5];

        /// <summary>
        /// The fifth name stays empty unless the subtype is one of the four 737 variants, which set
        /// it to OFFSET.
        /// </summary>
        private readonly string[] lightNames = new string[] {
            "FM", "MCDU", "FAIL", "FMGCSELECTEDPROG", string.Empty };

        public string[] LightName => lightNames;

        public double LightLabel_Row1_Top { get; } = 684;

        public double LightLabel_Row2_Top { get; } = 788;

        public double LightLabel_ClickArea_Row1_Top { get; } = 693.5;

        public double LightLabel_ClickArea_Row2_Top { get; } = 798.5;

        /// <summary>
        /// Recomputed by PageRoot_SizeChanged. The setter raises PropertyChanged so bound layout
        /// follows the new width.
        /// </summary>
        private double _RightMaxWidth = 598.0;
        public double RightMaxWidth
        {
            get => _RightMaxWidth;
            set {
                _RightMaxWidth = value;
                OnPropertyChanged(nameof(RightMaxWidth));
            }
        }

        private readonly SignedRecord device;

        /// <summary>
        /// 가변저항으로 0~100까지 표시 (In Percent)
        /// </summary>
        public double BrightnessBacklight
        {
            // The setter rounds and casts to byte, so 54.6 is stored as 55. It then starts a
            // resend without awaiting it. The getter does not raise PropertyChanged, so ResetState
            // notifies explicitly.
            get => device.SecondaryCode;
            set {
                device.SecondaryCode = (byte)Math.Round(value);
                RefreshLights();
            }
        }

        /// <summary>
        /// 가변저항으로 0~100까지 표시 (In Percent)
        /// </summary>
        public double BrightnessScreen
        {
            get => device.PrimaryCode;
            set {
                device.PrimaryCode = (byte)Math.Round(value);
                RefreshLights();
            }
        }

        /// <summary>
        /// 가변저항으로 0~100까지 표시 (In Percent)
        /// </summary>
        public double BrightnessAnnun
        {
            get => device.TertiaryCode;
            set {
                device.TertiaryCode = (byte)Math.Round(value);
                RefreshLights();
            }
        }

        private readonly DeviceIdentifier deviceIdentifier;

        private readonly Brush lightOnBrush;

        private readonly Brush lightOffBrush;

        private readonly Brush lightOnBrushAlternate;

        /// <summary>
        /// The subtype picks the device image and the fifth light name. Any other subtype falls
        /// back to a different image and keeps the fifth name empty.
        /// </summary>
        private CDUv2_Boeing(DeviceIdentifier deviceIdentifier)
        {
            lightOnBrush = new SolidColorBrush(Color.FromRgb(0xFA, 0xEB, 0xD7));
            lightOffBrush = new SolidColorBrush(Color.FromRgb(0x30, 0xE6, 0x37));
            lightOnBrushAlternate = new SolidColorBrush(Color.FromRgb(0xA9, 0xA9, 0xA9));

            string deviceImageName;
            switch ((CDUv2_SubType)deviceIdentifier.DevSubType) {
                case CDUv2_SubType.CDUv2_737NG_Left:
                case CDUv2_SubType.CDUv2_737MAX_Left:
                    deviceImageName = "cdu_boeing_left_port.png";
                    lightNames[4] = "OFFSET";
                    break;

                case CDUv2_SubType.CDUv2_737NG_Right:
                case CDUv2_SubType.CDUv2_737MAX_Right:
                    deviceImageName = "cdu_boeing_right_port.png";
                    lightNames[4] = "OFFSET";
                    break;
                default:
                    deviceImageName = "audio_indicator.png";
                    break;
            }

            DeviceImage = new BitmapImage(new Uri("pack://application:,,,/Resources/io_card/" + deviceImageName));

            this.deviceIdentifier = deviceIdentifier;
            device = new SignedRecord(deviceIdentifier.SerialNumberString);

            // DataContext is set before InitializeComponent so that XAML bindings resolve against
            // this page while it loads.
            DataContext = this;
            InitializeComponent();

            Focusable = true;
            // ApplyLightState receives every CDU report and filters by serial number itself.
            UdpCommunication.OnTestCduButtonChanged += ApplyLightState;
        }

        /// <summary>
        /// The constructor cannot await, so the first send of the record happens here before the
        /// page is returned.
        /// </summary>
        internal static async Task<CDUv2_Boeing> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            var page = new CDUv2_Boeing(deviceIdentifier);
            await page.RefreshLights();
            return page;
        }

        /// <summary>
        /// Outside the constructor, backlight and screen brightness go back to 100; annunciator
        /// brightness is left as it is. Lights are forced on with isOn true, which skips the
        /// per-light send, so the record is sent only once at the end.
        /// </summary>
        public async Task ResetState(bool inConstructor)
        {
            if (!inConstructor) {
                device.SecondaryCode = 100;
                device.PrimaryCode = 100;
                OnPropertyChanged(nameof(BrightnessBacklight));
                OnPropertyChanged(nameof(BrightnessScreen));
            }

            for (int i = 0; i < LightState.Length; i++) {
                await SetLight(i, true);
            }

            await RefreshLights();
            OnPropertyChanged(nameof(LightState));
        }

        private async Task RefreshLights()
        {
            await BridgeProcess.RunOnUdpCommunication(UpdateBrightness);
        }

        private async Task UpdateBrightness(UdpCommunication source)
        {
            await source.TestMode_Cdu2Boeing_OutputToCdu(device);
        }

        /// <summary>
        /// Only reports matching this device's serial number are used. For example, a button with
        /// previous state false and current state true gets ButtonPressed[i] = true, while
        /// unchanged buttons keep their stored value.
        /// </summary>
        private async Task ApplyLightState(Cdu_ButtonInput lights)
        {
            if (Equals(lights.SerialNumber, deviceIdentifier.SerialNumberString)) {
                await Task.Run(delegate {
                    for (int i = 0; i < lights.ButtonsCurrent.Length; i++) {
                        var state = lights.ButtonsCurrent[i];

                        if (state != lights.ButtonsPrevious[i]) {
                            ButtonPressed[i] = state;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Light 3 uses the alternate on-brush. With isOn false, the light toggles: it turns on
        /// only if it currently shows the off-brush, otherwise it turns off, so a null entry
        /// becomes off.
        /// </summary>
        private async Task SetLight(int lightIndex, bool isOn = false)
        {
            var onBrush = lightIndex == 3 ? lightOnBrushAlternate : lightOnBrush;
            var offBrush = lightOffBrush;

            var turnOn = isOn || LightState[lightIndex] == offBrush;

            LightState[lightIndex] = turnOn ? onBrush : offBrush;
            device.Flags[lightIndex] = turnOn;

            // Forced-on calls skip sending so that callers like ResetState can batch several
            // lights into one send.
            if (!isOn) {
                await RefreshLights();
                OnPropertyChanged(nameof(LightState));
            }
        }

        private async void LightLabel_MouseDown(object sender,
            MouseButtonEventArgs mouseArgs)
        {
            // Each label's Tag carries the light index. The event is marked handled only when a
            // toggle happened.
            if (sender is Label lbl && lbl.Tag is int lightIndex) {
                await SetLight(lightIndex);

                mouseArgs.Handled = true;
            }
        }

        private async void LightLabel_KeyUp(object sender, KeyEventArgs keyArgs)
        {
            // Return or Space toggles the focused label's light, the keyboard counterpart of a
            // click.
            if (sender is Label lbl
                        && lbl.Tag is int lightIndex
                        && (keyArgs.Key == Key.Return || keyArgs.Key == Key.Space)) {
                await SetLight(lightIndex);

                keyArgs.Handled = true;
            }
        }

        private void PageRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The width is skipped while ActualWidth is still 0. For example, a width of 2400 with
            // a canvas width of 500 gives (2400 - 1500 - 426 - 246) / 3 = 76.
            if (ActualWidth != 0) {
                RightMaxWidth = (ActualWidth -
                    (canvasRoot.ActualWidth * 3) -
                    (142 * 3) -
                    (123 * 2)) / 3;
            }
        }
    }
}
