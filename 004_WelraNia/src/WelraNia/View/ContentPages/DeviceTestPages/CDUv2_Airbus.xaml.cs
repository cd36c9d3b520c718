/*
 * Test page for a CDU device: it shows the device's key states and lets the user switch nine key
 * lights and set three brightness levels, sending all of it to the device. Every change goes into
 * the shared `_settings` message, which `LoadData` sends through the UDP bridge via `UpdatePage`.
 * Key reports arrive on a static UDP event and are filtered by serial number into `ButtonPressed`.
 * Bindings see in-place array changes only after `OnPropertyChanged(nameof(LightState))` is
 * raised. Instances must come from `CreateAsync`, which sends the initial state once before
 * returning.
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
    public partial class CDUv2_Airbus : Page, INotifyPropertyChanged, IDeviceTestPage
    {
        #region Public Static Methods

        /// <summary>
        ///     Erstellt eine Insance dieser Page.
        /// </summary>
        /// <param name="deviceIdentifier">DeviceIdentifier</param>
        internal static async Task<CDUv2_Airbus> CreateAsync(DeviceIdentifier deviceIdentifier)
        {
            // The constructor already starts `ResetState` without awaiting it, so this explicit
            // send guarantees the caller gets the page only after one full transfer of `_settings`
            // has finished.
            var res = new CDUv2_Airbus(deviceIdentifier);

            await res.LoadData();

            return res;
        }

        #endregion

        #region Public PropertyChangedEventHandler Events

        /// <summary>
        ///     PropertyChanged-Event
        ///     OnPropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Private Fields

        /// <summary>
        /// Light brushes used by `SetButtonState`: `_brushOn` is the "off" look for every key, and
        /// the other three are the "on" look for different key groups.
        /// </summary>
        private readonly Brush _brushLight;
        private readonly Brush _brushOff;
        private readonly Brush _brushOn;
        private readonly Brush _brushWhite;

        private BitmapImage _devicImage;
        private DictionaryEx<int, bool> _pressedState;
        /// <summary>
        /// Nine entries, one per key light; their index is also the index into `_settings.Flags`.
        /// </summary>
        private Brush[] _stateLight;
        private double _rightMaxWidth;

        /// <summary>
        /// The one outgoing message, built from the serial number and changed in place by the
        /// brightness setters and `SetButtonState` before each send.
        /// </summary>
        private readonly Cdu2_OutputToCdu _settings;
        private readonly DeviceIdentifier _deviceIdentifier;

        #endregion

        #region Public Properties

        /// <summary>
        ///     ButtonImage
        /// </summary>
        public BitmapImage DeviceImage
        {
            get => _devicImage;
            private set => _devicImage = value;
        }

        /// <summary>
        /// ButtonPressed
        /// </summary>
        public DictionaryEx<int, bool> ButtonPressed
        {
            get => _pressedState;
            private set => _pressedState = value;
        }

        /// <summary>
        /// ButtonImageLight
        /// </summary>
        public Brush[] LightState
        {
            get => _stateLight;
            private set => _stateLight = value;
        }

        /// <summary>
        /// Wert für die maximale Breite des rechten Stackpanels.
        /// </summary>
        public double RightMaxWidth
        {
            get => _rightMaxWidth;
            set
            {
                _rightMaxWidth = value;
                OnPropertyChanged(nameof(RightMaxWidth));
            }
        }

        /// <summary>
        /// Helligkeit der Hintergrundbeleuchtung.
        /// </summary>
        public double BrightnessBacklight
        {
            get => _settings.TrailByte;
            set
            {
                // Rounds the slider value to a whole byte, for example 127.6 becomes 128. The send
                // that follows is not awaited, so fast slider moves can overlap.
                _settings.TrailByte = (byte) Math.Round(value);
                _ = LoadData();
            }
        }

        /// <summary>
        /// Helligkeit des Bildschirms.
        /// </summary>
        public double BrightnessScreen
        {
            get => _settings.LeadByte;
            set
            {
                _settings.LeadByte = (byte) Math.Round(value);
                _ = LoadData();
            }
        }

        /// <summary>
        /// Helligkeit der Anzeigeleuchten.
        /// </summary>
        public double BrightnessAnnun
        {
            get => _settings.ModeByte;
            set
            {
                _settings.ModeByte = (byte) Math.Round(value);
                _ = LoadData();
            }
        }

        #endregion

        #region Konstruktor

        /// <summary>
        ///     Konstruktor
        /// </summary>
        /// <param name="deviceIdentifier">DeviceIdentifier</param>
        private CDUv2_Airbus(DeviceIdentifier deviceIdentifier)
        {
            _brushOff = new SolidColorBrush(Colors.Transparent);
            _brushOn = new SolidColorBrush(Color.FromRgb(59, 59, 0));
            _brushWhite = new SolidColorBrush(Color.FromRgb(141, 141, 140));
            _brushLight = new SolidColorBrush(Colors.White);
            _pressedState = new DictionaryEx<int, bool>(false);
            // Nine entries, so `SetButtonState` only accepts key numbers 0 to 8.
            _stateLight = new Brush[9];
            _rightMaxWidth = 995;
            _deviceIdentifier = deviceIdentifier;
            _settings = new Cdu2_OutputToCdu(deviceIdentifier.SerialNumberString);

            // Runs before `InitializeComponent`. With `true`, it skips the brightness
            // notifications, but the lights are still switched on and the state is sent.
            _ = ResetState(true);

            // Subscribes to a static event shared by all pages, so `ProcessRequest` has to filter
            // out reports from other devices.
            UdpCommunication.OnTestCduButtonChanged += ProcessRequest;

            DataContext = this;
            InitializeComponent();
        }

        #endregion

        /// <summary>
        ///     Setzt den ursprünglichen Zustand wieder her.
        /// </summary>
        public async Task ResetState(bool inConstructor)
        {
            // Only backlight and screen brightness are set to full here; the annunciator
            // brightness (`ModeByte`) keeps its current value.
            _settings.TrailByte = 255;
            _settings.LeadByte = 255;

            if (!inConstructor)
            {
                OnPropertyChanged(nameof(BrightnessBacklight));
                OnPropertyChanged(nameof(BrightnessScreen));
            }

            // `pressed = true` forces each light on and stops the per-key send, so the whole state
            // goes out once, in the single `LoadData` below.
            for (var i = 0; i < LightState.Length; i++) await SetButtonState(i, true);

            await LoadData();
            OnPropertyChanged(nameof(LightState));
        }

        /// <summary>
        ///     Überträgt den aktuellen Zustand an das Gerät.
        /// </summary>
        private async Task LoadData()
        {
            await BridgeProcess.RunOnUdpCommunication(UpdatePage);
        }

        /// <summary>
        ///     Übernimmt die vom Gerät gemeldeten Tastenzustände.
        /// </summary>
        /// <param name="request">Cdu_ButtonInput</param>
        private async Task ProcessRequest(Cdu_ButtonInput request)
        {
            // Reports from other devices on the same static event are ignored.
            if (!string.Equals(request.SerialNumber, _deviceIdentifier.SerialNumberString))
                return;

            // Only keys whose current state differs from the previous one are written. For
            // example, current [true, false] and previous [false, false] sets only
            // `ButtonPressed[0]` to true.
            await Task.Run(() =>
            {
                for (var i = 0; i < request.ButtonsCurrent.Length; i++)
                {
                    var value = request.ButtonsCurrent[i];
                    if (value != request.ButtonsPrevious[i])
                        ButtonPressed[i] = value;
                }
            });
        }

        /// <summary>
        ///     Schreibt die Einstellungen in die Aktualisierung.
        /// </summary>
        /// <param name="args">UdpCommunication</param>
        private async Task UpdatePage(UdpCommunication args)
        {
            await args.TestMode_Cdu2_OutputToCdu(_settings);
        }

        #region Eventhandler

        /// <summary>
        ///     Reaktion auf Tastendruck auf "mcdu_OnClick..."
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="keyEventArgs">KeyEventArgs</param>
        private async void Mcdu_OnClick_Command(object sender, KeyEventArgs keyEventArgs)
        {
            // Only keyboard activation of a key label that has a `ToolTip` is handled here; mouse
            // clicks go through `Mcdu_OnRightClick_PreviewMouseLeftButtonUp`.
            if (!(sender is Label label))
                return;

            if (!(label.ToolTip is ToolTip))
                return;

            if (keyEventArgs.Key != Key.Space && keyEventArgs.Key != Key.Return)
                return;

            // The key is marked handled before the `Tag` check, so Space or Return is consumed
            // even when the label has no key number.
            keyEventArgs.Handled = true;

            // `Tag` must hold a boxed `int` key number from 0 to 8.
            if (!(label.Tag is int from))
                return;

            await SetButtonState(from);
        }

        /// <summary>
        ///     Reaktion auf linksklick Maustaste nach oben auf "mcdu_OnRightClick..."
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="mouseButtonEventArgs">MouseButtonEventArgs</param>
        private async void Mcdu_OnRightClick_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            if (!(sender is Label label))
                return;

            if (!(label.Tag is int from))
                return;

            await SetButtonState(from);
            mouseButtonEventArgs.Handled = true;
        }

        /// <summary>
        ///     Passt die Breite des rechten Stackpanels an die Größe der Page an.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="sizeChangedEventArgs">SizeChangedEventArgs</param>
        private void Page_SizeChanged(object sender, SizeChangedEventArgs sizeChangedEventArgs)
        {
            // Before layout, `ActualWidth` is 0 and the stored width is kept.
            if (ActualWidth == 0d)
                return;

            // The DPI factor cancels out, so this equals `ActualWidth` minus 390 (360 + 20 + 10).
            // For example, a width of 1385 gives 995, the starting value.
            RightMaxWidth = (ActualWidth * VisualTreeHelper.GetDpi(this).DpiScaleX
                             - 360 * VisualTreeHelper.GetDpi(this).DpiScaleX
                             - 20 * VisualTreeHelper.GetDpi(this).DpiScaleX
                             - 10 * VisualTreeHelper.GetDpi(this).DpiScaleX) / VisualTreeHelper.GetDpi(this).DpiScaleX;
        }

        #endregion

        #region Helperfunctions

        /// <summary>
        ///     Schaltet die Beleuchtung je nach übergebener Nummer um.
        /// </summary>
        /// <param name="num">Nummer des Buttons</param>
        /// <param name="pressed">true = eingeschaltet</param>
        private async Task SetButtonState(int num, bool pressed = false)
        {
            // The dim `_brushOn` is the "off" appearance for every key. A key counts as off
            // exactly when its brush is this one.
            var offBrush = _brushOn;
            Brush onBrush = null;

            // Every number from 0 to 8 gets an "on" brush: key 2 bright white, key 5 transparent,
            // all others grey-white.
            switch (num)
            {
                case 0:
                case 1:
                case 3:
                case 4:
                case 6:
                case 7:
                case 8:
                    onBrush = _brushWhite;
                    break;
                case 2:
                    onBrush = _brushLight;
                    break;
                case 5:
                    onBrush = _brushOff;
                    break;
            }

            // Toggle rule: `pressed` forces on; otherwise an off key turns on and anything else
            // turns off, including a null entry that was never set. For example, key 2 showing
            // `_brushOn` becomes `_brushLight` with its flag set true, and the next call reverses
            // both.
            var isOn = pressed || LightState[num] == offBrush;
            LightState[num] = isOn ? onBrush : offBrush;
            _settings.Flags[num] = isOn;

            // Key 7 also switches key 8. With `pressed = false`, key 8 toggles from its own
            // current state, so the two lights can stay opposite.
            if (num == 7)
                await SetButtonState(8, pressed);

            // In forced mode the caller sends once at the end. A toggle sends the message and
            // refreshes the binding right away.
            if (!pressed)
            {
                await LoadData();
                OnPropertyChanged(nameof(LightState));
            }
        }

        #endregion

        #region PropertyChanged

        /// <summary>
        ///     OnPropertyChanged
        /// </summary>
        /// <param name="propertyName">string</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Callers pass explicit names with `nameof`; the caller-name default covers calls made
            // from inside a property.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
