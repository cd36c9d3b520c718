/*
 * Runs a WPF test page for an A320 FCU panel: it keeps one output-state object for the physical
 * device and, alongside it, dictionaries of button, indicator, display and display-indicator state
 * that the view binds to. Brightness and toggle properties, per-label click and key handlers, and
 * SetDisplays all write the output state and the matching dictionary, then call
 * SendPanelOutputAsync and raise property-change notifications. Incoming device messages are
 * filtered by serial number and sorted by kind, and the resulting lamp, encoder-turn or
 * rotary-position updates run on the UI thread. For the two CL subtypes, the constructor also
 * hooks into the shared test input handler and starts a loop that stamps the current time onto the
 * encoders and the rotary. CreateAsync obtains a page and awaits the InitialiseDevicesAsync
 * delegate on it, which passes the output state to SendFcuOutput together with a UdpCommunication.
 */
namespace WelraNia.View.ContentPages.DeviceTestPages
{
    /// <summary>
    /// FCU_A320.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FCU_A320 : System.Windows.Controls.Page, System.ComponentModel.INotifyPropertyChanged, IDeviceTestPage
    {
        /// <summary>
        /// Backing fields for the three master toggles. The two setters below assign
        /// _toggleIndicators and _toggleDisplayIndicators, and only SetDisplays assigns
        /// _toggleDisplays.
        /// </summary>
        private bool _toggleIndicators;
        private bool _toggleDisplays;
        private bool _toggleDisplayIndicators;
        /// <summary>
        /// Last width value recorded by OnViewboxSizeChanged, which uses it to skip reloading the
        /// image when the value has not changed.
        /// </summary>
        private int _lastImageWidth;
        /// <summary>
        /// Output state built from the device serial in the constructor. Every property setter and
        /// toggle writes here before SendPanelOutputAsync is called, and RunDeviceTaskAsync hands
        /// this same object to SendFcuOutput.
        /// </summary>
        private readonly Fcu_OutputToFcu _deviceState;
        private readonly WelraNia.Bridge.Device.DeviceIdentifier _deviceIdentifier;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public System.Windows.Media.Imaging.BitmapImage DeviceImage { get; internal set; }

        public double DeviceImageWidth { get; internal set; }

        /// <summary>
        /// The getter reads back from the output state rather than from a field. The setter passes
        /// the value through Rounding.Round, casts it to byte, stores it and starts a send without
        /// awaiting it. The setter raises no change notification.
        /// </summary>
        public double IntegralBrightness
        {
            get { return PanelPageCalls.ReadBrightness.FcuIntegral.Invoke(_deviceState); }
            set
            {
                PanelPageCalls.WriteOutput.FcuIntegral.Invoke(_deviceState, (byte)Rounding.Round.Invoke(value));
                Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            }
        }

        /// <summary>
        /// Works like IntegralBrightness, but reads and writes the indicator brightness slot of the
        /// output state.
        /// </summary>
        public double IndicatorBrightness
        {
            get { return PanelPageCalls.ReadBrightness.FcuIndicator.Invoke(_deviceState); }
            set
            {
                PanelPageCalls.WriteOutput.FcuIndicator.Invoke(_deviceState, (byte)Rounding.Round.Invoke(value));
                Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            }
        }

        /// <summary>
        /// Works like IntegralBrightness, but reads and writes the display brightness slot of the
        /// output state.
        /// </summary>
        public double DisplayBrightness
        {
            get { return PanelPageCalls.ReadBrightness.FcuDisplay.Invoke(_deviceState); }
            set
            {
                PanelPageCalls.WriteOutput.FcuDisplay.Invoke(_deviceState, (byte)Rounding.Round.Invoke(value));
                Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            }
        }

        /// <summary>
        /// The getter returns the cached flag. The setter writes the value for all indicators into
        /// the output state first, so the send below carries it.
        /// </summary>
        public bool ToggleIndicators
        {
            get { return _toggleIndicators; }
            set
            {
                Flags.Group69.WriteFcuFlags.Invoke(_deviceState, value);
                // Only keys already present in IndicatorState are set, so indicators never toggled
                // individually keep no entry.
                foreach (int key in FcuA320States.IndicatorState.Invoke(this).Keys)
                {
                    FcuA320States.IndicatorState.Invoke(this)[key] = value;
                }

                _toggleIndicators = value;
                // This send is not awaited, so both notifications are raised while it may still be
                // running.
                Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.sb<string>(-411507314));
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.sd<string>(1566505619));
            }
        }

        public bool ToggleDisplays
        {
            get { return _toggleDisplays; }
            // Forwards to SetDisplays with blink off. The backing field is assigned there, not
            // here.
            set { PanelPageCalls.LayerToken.SetDisplays.Invoke(this, value, false); }
        }

        public bool ToggleDisplayIndicators
        {
            get { return _toggleDisplayIndicators; }
            set
            {
                // Same order as ToggleIndicators: output mask, existing dictionary keys, backing
                // field, unawaited send, then two notifications.
                Flags.Group69.WriteFcuMask.Invoke(_deviceState, value);
                foreach (int key in FcuA320States.DisplayIndicatorState.Invoke(this).Keys)
                {
                    FcuA320States.DisplayIndicatorState.Invoke(this)[key] = value;
                }

                _toggleDisplayIndicators = value;
                Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rn<string>(-1999700459));
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rz<string>(-480335179));
            }
        }

        /// <summary>
        /// The four push-pull encoders and the altitude increment rotary are created once in the
        /// constructor. Device messages, lamp updates, resets and the time loop all reach them
        /// through SlotTable accessors.
        /// </summary>
        public WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent SPEED_PushPullEncoder { get; }

        public WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent HEADING_PushPull_Encoder { get; }

        public WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent ALTITUDE_PushPull_Encoder { get; }

        public WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent VERTICALSPEED_PushPull_Encoder { get; }

        public WelraNia.View.ContentPages.DeviceTestPages.Components.MultiPositionComponent A100_1000_Rotary { get; }

        /// <summary>
        /// State maps keyed by the int index carried in a label's Tag or in a device message. The
        /// view binds to them, and the toggle methods keep them in step with the output state.
        /// </summary>
        public WelraNia.Common.DictionaryEx<int, bool> ButtonPressed { get; }

        public WelraNia.Common.DictionaryEx<int, bool> IndicatorState { get; }

        public WelraNia.Common.DictionaryEx<int, bool> DisplayState { get; }

        public WelraNia.Common.DictionaryEx<int, bool> DisplayIndicatorState { get; }

        /// <summary>
        /// Order matters: the components and dictionaries must exist before any subtype branch
        /// runs, because InitializeAndReset and the handlers use them.
        /// </summary>
        public FCU_A320(WelraNia.Bridge.Device.DeviceIdentifier deviceIdentifier)
        {
            SPEED_PushPullEncoder = (WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent)PanelPageCalls.FillToken.NewPushPullEncoder.Invoke(Module1.rn<int>(-925962001), false);
            HEADING_PushPull_Encoder = (WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent)PanelPageCalls.FillToken.NewPushPullEncoder.Invoke(Module1.rp<int>(-1065213377), false);
            ALTITUDE_PushPull_Encoder = (WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent)PanelPageCalls.FillToken.NewPushPullEncoder.Invoke(Module1.rx<int>(1445542814), false);
            VERTICALSPEED_PushPull_Encoder = (WelraNia.View.ContentPages.DeviceTestPages.Components.AirbusPushPullEncoderComponent)PanelPageCalls.FillToken.NewPushPullEncoder.Invoke(Module1.sb<int>(1073741823), false);
            A100_1000_Rotary = (WelraNia.View.ContentPages.DeviceTestPages.Components.MultiPositionComponent)PanelPageCalls.MenuToken.NewMultiPositionSwitch.Invoke(2, 0);
            ButtonPressed = new WelraNia.Common.DictionaryEx<int, bool>(false);
            IndicatorState = new WelraNia.Common.DictionaryEx<int, bool>(false);
            DisplayState = new WelraNia.Common.DictionaryEx<int, bool>(false);
            DisplayIndicatorState = new WelraNia.Common.DictionaryEx<int, bool>(false);

            _deviceIdentifier = deviceIdentifier;
            // The output state is tied to this device's serial number string, which
            // OnDeviceMessageAsync also compares against.
            this._deviceState = (Fcu_OutputToFcu)Codes.Group09.NewFcuOutput.Invoke(Flags.Group77.SerialNumberString.Invoke(deviceIdentifier));

            switch ((WelraNia.Bridge.Device.FCU_A320_SubType)IdentifierSubType.Of.Invoke(deviceIdentifier))
            {
                // Subtypes other than the two CL variants only get their view built. No reset
                // runs, no input handler is attached and no time loop starts.
                default:
                    Flags.Group66.BuildView.Invoke(this);
                    return;

                case WelraNia.Bridge.Device.FCU_A320_SubType.Integrated_A320CL:
                case WelraNia.Bridge.Device.FCU_A320_SubType.Standard_A320CL:
                    // Passes true so that ResetState, if it is what runs here, skips its final
                    // awaited send while the object is still being constructed.
                    PageSteps.InitializeAndReset.Invoke(this, true);

                    // Delegate.Combine appends OnDeviceMessageAsync to whatever handler is already
                    // registered, or returns it alone if none was. Invoking the combined Func
                    // calls every handler, but the caller receives only the Task of the last one.
                    PanelPageCalls.GradientToken.SetTestInputHandler.Invoke((System.Func<DeviceInput, System.Threading.Tasks.Task>)System.Delegate.Combine(PanelPageCalls.StrokeToken.GetTestInputHandler.Invoke(), new System.Func<DeviceInput, System.Threading.Tasks.Task>(OnDeviceMessageAsync)));
                    // Starts SyncTimeAsync as a background loop that runs until
                    // Codes.Group10.Halted reports true.
                    PanelPageCalls.TextToken.RunLoop.Invoke(new System.Func<System.Threading.Tasks.Task>(SyncTimeAsync));
                    return;
            }
        }

        /// <summary>
        /// The page comes from the NewFcuA320Page delegate, and the returned task completes only
        /// after that page's device initialisation has been awaited.
        /// </summary>
        internal static async System.Threading.Tasks.Task<FCU_A320> CreateAsync(WelraNia.Bridge.Device.DeviceIdentifier deviceIdentifier)
        {
            var page = (FCU_A320)Registry.SlotTable.NewFcuA320Page.Invoke(deviceIdentifier);
            await Registry.SlotTable.InitialiseDevicesAsync.Invoke(page);
            return page;
        }

        /// <summary>
        /// Turns on all three master toggles, sets the three brightness levels to fixed values and
        /// resets every encoder. When inConstructor is true, the last explicit send is skipped so
        /// that construction does not await device output.
        /// </summary>
        public async System.Threading.Tasks.Task ResetState(bool inConstructor)
        {
            Flags.Group69.SetToggleIndicators.Invoke(this, true);
            Flags.Group69.SetToggleDisplays.Invoke(this, true);
            Flags.Group69.SetToggleDisplayIndicators.Invoke(this, true);

            Codes.Group07.SetIntegralBrightness.Invoke(this, Module1.sd<double>(-1654720049));
            Codes.Group07.SetIndicatorBrightness.Invoke(this, Module1.rp<double>(-1065216843));
            Codes.Group07.SetDisplayBrightness.Invoke(this, Module1.sb<double>(-537133211));

            Flags.Group66.ResetEncoder.Invoke(Registry.SlotTable.SpeedEncoder.Invoke(this));
            Flags.Group66.ResetEncoder.Invoke(Registry.SlotTable.HeadingEncoder.Invoke(this));
            Flags.Group66.ResetEncoder.Invoke(Registry.SlotTable.AltitudeEncoder.Invoke(this));
            Flags.Group66.ResetEncoder.Invoke(Registry.SlotTable.VerticalSpeedEncoder.Invoke(this));

            if (!inConstructor)
            {
                await Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            }
        }

        /// <summary>
        /// Hands RunDeviceTaskAsync to Sensor.RunOnUdpCommunication, which supplies the workflow argument.
        /// </summary>
        internal async System.Threading.Tasks.Task InitialiseDevicesAsync()
        {
            await Sensor.RunOnUdpCommunication.Invoke(new System.Func<WelraNia.Bridge.UdpCommunication, System.Threading.Tasks.Task>(RunDeviceTaskAsync));
        }

        /// <summary>
        /// Every device feeds the combined test handler, so messages whose input name does not
        /// match this page's serial are dropped first.
        /// </summary>
        private async System.Threading.Tasks.Task OnDeviceMessageAsync(DeviceInput message)
        {
            if (!Flags.Group64.SerialsEqual.Invoke(Flags.Group77.InputName.Invoke(message), Flags.Group77.SerialNumberString.Invoke(_deviceIdentifier)))
                return;

            switch ((byte)InputKind.Tag.Invoke(message))
            {
                // Kind 1 is a press or release. lampOn is computed here, on the receiving thread,
                // and captured by the UI-thread action.
                case 1:
                    bool lampOn = PressedFlag.Presence(Registry.SlotTable.FlagSection(message)) == DeviceInput.FlagSection.FlagValue.Enabled;
                    await UiThread.DispatchFcu(new System.Action(() => UpdateLamp(message, lampOn)));
                    break;

                // Kind 2 is an encoder turn. A step count of zero is not dispatched, so the UI
                // thread sees only real movement. RefreshEncoderValue reads the steps from the
                // message again.
                case 2:
                    if (Rudder.EncoderSteps.Invoke(Registry.SlotTable.ShortSection.Invoke(message)) != 0)
                    {
                        await UiThread.Dispatch.Invoke(new System.Action(() => RefreshEncoderValue(message)));
                    }
                    break;

                // Kind 3 is a rotary switch change, dispatched only when the byte code is Active.
                // Any other message kind falls through and nothing happens.
                case 3:
                    if (SwitchInput.Code.Invoke(Registry.SlotTable.ByteCodeSection.Invoke(message)) == DeviceInput.ByteCodeSection.ByteCode.Active)
                    {
                        await UiThread.Dispatch.Invoke(new System.Action(() => RefreshRotaryPosition(message)));
                    }
                    break;
            }
        }

        /// <summary>
        /// The mapping is not in encoder order: 0 goes to AltitudeEncoder, 1 to HeadingEncoder, 2 to
        /// SpeedEncoder and 3 to VerticalSpeedEncoder. Any other index is ignored.
        /// </summary>
        private void RefreshEncoderValue(DeviceInput message)
        {
            switch (Flags.Holder12.InputIndex.Invoke(message))
            {
                case 0:
                    Encoders.Turn.Invoke(Registry.SlotTable.AltitudeEncoder.Invoke(this), Rudder.EncoderSteps.Invoke(Registry.SlotTable.ShortSection.Invoke(message)));
                    break;
                case 1:
                    Encoders.Turn.Invoke(Registry.SlotTable.HeadingEncoder.Invoke(this), Rudder.EncoderSteps.Invoke(Registry.SlotTable.ShortSection.Invoke(message)));
                    break;
                case 2:
                    Encoders.Turn.Invoke(Registry.SlotTable.SpeedEncoder.Invoke(this), Rudder.EncoderSteps.Invoke(Registry.SlotTable.ShortSection.Invoke(message)));
                    break;
                case 3:
                    Encoders.Turn.Invoke(Registry.SlotTable.VerticalSpeedEncoder.Invoke(this), Rudder.EncoderSteps.Invoke(Registry.SlotTable.ShortSection.Invoke(message)));
                    break;
            }
        }

        /// <summary>
        /// Input index 0 selects rotary position 0 and index 1 selects position 1. Any other index
        /// leaves the rotary unchanged.
        /// </summary>
        private void RefreshRotaryPosition(DeviceInput message)
        {
            int position = Flags.Holder12.InputIndex.Invoke(message);
            if (position == 0)
            {
                SwitchPositions.SetPosition.Invoke(Registry.SlotTable.AltitudeIncrementRotary.Invoke(this), 0);
            }
            else if (position == 1)
            {
                SwitchPositions.SetPosition.Invoke(Registry.SlotTable.AltitudeIncrementRotary.Invoke(this), 1);
            }
        }

        /// <summary>
        /// Indices 0 to 8 address the ButtonPressed lamp dictionary directly. Higher indices are rebased
        /// by an offset and give two lamp actions per encoder, Item37 then Item38, for SpeedEncoder,
        /// HeadingEncoder, AltitudeEncoder and VerticalSpeedEncoder in order. For example, offset + 5
        /// sets Item38 on AltitudeEncoder. Indices that match neither range are ignored.
        /// </summary>
        private void UpdateLamp(DeviceInput message, bool lampOn)
        {
            int index = Flags.Holder12.InputIndex.Invoke(message);
            if (index >= 0 && index <= 8)
            {
                // Within 0 to 8 only the ButtonPressed map changes; nothing is written to the
                // output state or sent.
                FcuA320States.ButtonPressed.Invoke(this)[index] = lampOn;
                return;
            }

            // Rebasing means any result outside 0 to 7, including the negative results for indices
            // between 9 and the offset, matches no case. Even results call SetCwArrowVisible and
            // odd results call SetCcwArrowVisible on the same encoder.
            switch (index - Module1.sb<int>(1575295297))
            {
                case 0:
                    Flags.Group69.SetCwArrowVisible.Invoke(Registry.SlotTable.SpeedEncoder.Invoke(this), lampOn);
                    break;
                case 1:
                    Flags.Group69.SetCcwArrowVisible.Invoke(Registry.SlotTable.SpeedEncoder.Invoke(this), lampOn);
                    break;
                case 2:
                    Flags.Group69.SetCwArrowVisible.Invoke(Registry.SlotTable.HeadingEncoder.Invoke(this), lampOn);
                    break;
                case 3:
                    Flags.Group69.SetCcwArrowVisible.Invoke(Registry.SlotTable.HeadingEncoder.Invoke(this), lampOn);
                    break;
                case 4:
                    Flags.Group69.SetCwArrowVisible.Invoke(Registry.SlotTable.AltitudeEncoder.Invoke(this), lampOn);
                    break;
                case 5:
                    Flags.Group69.SetCcwArrowVisible.Invoke(Registry.SlotTable.AltitudeEncoder.Invoke(this), lampOn);
                    break;
                case 6:
                    Flags.Group69.SetCwArrowVisible.Invoke(Registry.SlotTable.VerticalSpeedEncoder.Invoke(this), lampOn);
                    break;
                case 7:
                    Flags.Group69.SetCcwArrowVisible.Invoke(Registry.SlotTable.VerticalSpeedEncoder.Invoke(this), lampOn);
                    break;
            }
        }

        /// <summary>
        /// Only evaluates the ActualWidth delegate and discards its result.
        /// </summary>
        private void OnPageSizeChanged(object sender, System.Windows.SizeChangedEventArgs e) => PageLayout.FcuA320.ActualWidth.Invoke(this);

        /// <summary>
        /// 페이지 넓이에 맞춰서 이미지 크기를 조정합니다.
        /// </summary>
        private void OnViewboxSizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // A zero width, as before the first layout pass, leaves the image untouched.
            if (PageLayout.FcuA320.ActualWidth.Invoke(this) == 0d)
                return;

            var frameworkElement = sender as System.Windows.FrameworkElement;
            if (frameworkElement != null)
            {
                var size = PanelPageCalls.OpacityToken.DesiredSize.Invoke(frameworkElement);
                // The desired width is multiplied by the display's horizontal DPI scale. For
                // example, a width of 400 at scale 1.5 gives 600.
                var imageWidth = size.Width * Tags.Display.DpiScaleX.Invoke();

                // The width stored and compared comes from Module1.rz, not from imageWidth. When
                // it equals the stored value, the image width and bitmap are not reapplied.
                var currentWidth = Module1.rz<int>(1667148397);
                if (currentWidth == _lastImageWidth)
                    return;

                _lastImageWidth = currentWidth;

                // The width is set and announced before the bitmap is replaced and announced, so
                // bindings see the new width first.
                Codes.Group07.SetDeviceImageWidth.Invoke(this, imageWidth);
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.sd<string>(1566505511));

                Flags.Holder11.SetDeviceImage.Invoke(this, Registry.SlotTable.NewBitmapImage.Invoke(PanelPageCalls.TooltipToken.NewUri.Invoke(Module1.rv<string>(3501), false)));
                Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rr<string>(-530584427));
            }
        }

        /// <summary>
        /// forceOn wins, and otherwise the current value is inverted. With forceOn false and the
        /// entry true, the new value is false; with forceOn true, it is always true. The UI map and
        /// the output flags change together, and the notification is raised only after the awaited
        /// send completes.
        /// </summary>
        internal async System.Threading.Tasks.Task ToggleIndicatorAsync(int index, bool forceOn = false)
        {
            bool value = forceOn || !FcuA320States.IndicatorState.Invoke(this)[index];
            FcuA320States.IndicatorState.Invoke(this)[index] = value;
            IndicatorFlags.FcuFlags.Invoke(_deviceState)[index] = value;

            await Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rt<string>(-793391787));
        }

        internal async System.Threading.Tasks.Task ToggleDisplayAsync(int index, bool forceOn = false, bool blink = false)
        {
            bool value = forceOn || !FcuA320States.DisplayState.Invoke(this)[index];
            FcuA320States.DisplayState.Invoke(this)[index] = value;
            // The byte encodes off as 0, on as 1 and blinking as 2. For example, an entry that was
            // off with blink true becomes on and stores 2, while the dictionary records only true.
            OutputBytes.FcuPayload.Invoke(_deviceState)[index] = value ? blink ? (byte)2 : (byte)1 : (byte)0;

            await Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rt<string>(-793391752));
        }

        /// <summary>
        /// Same pattern as ToggleIndicatorAsync, applied to the display-indicator map and the
        /// output mask.
        /// </summary>
        internal async System.Threading.Tasks.Task ToggleDisplayIndicatorAsync(int index, bool forceOn = false)
        {
            bool value = forceOn || !FcuA320States.DisplayIndicatorState.Invoke(this)[index];
            FcuA320States.DisplayIndicatorState.Invoke(this)[index] = value;
            IndicatorFlags.FcuMask.Invoke(_deviceState)[index] = value;

            await Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rz<string>(-480335179));
        }

        /// <summary>
        /// Acts only on a Label whose Tag is an int, and toggles the display indicator with that
        /// index. Handled is set after the awaited toggle.
        /// </summary>
        private async void OnDisplayIndicatorLabelMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                await FcuIndicators.ToggleDisplayIndicatorAsync.Invoke(this, index, false);
                Flags.Group69.SetHandled.Invoke(e, true);
            }
        }

        /// <summary>
        /// Keyboard route to the same toggle: the Return key, or the second key code from Module1,
        /// triggers it. Any other key is ignored.
        /// </summary>
        private async void OnDisplayIndicatorLabelKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                if (Codes2.Holder58.KeyOf.Invoke(e) == System.Windows.Input.Key.Return
                    || (int)Codes2.Holder58.KeyOf.Invoke(e) == Module1.rt<int>(280348905))
                {
                    await FcuIndicators.ToggleDisplayIndicatorAsync.Invoke(this, index, false);
                    Flags.Group69.SetHandled.Invoke(e, true);
                }
            }
        }

        /// <summary>
        /// A left click toggles the display at the label's Tag index without blinking.
        /// </summary>
        private async void OnDisplayLabelMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                await FcuDisplays.ToggleDisplayAsync.Invoke(this, index, false, false);
                Flags.Group69.SetHandled.Invoke(e, true);
            }
        }

        /// <summary>
        /// A right click toggles the same display but passes blink true, so a display that turns on
        /// is stored as 2.
        /// </summary>
        private async void OnDisplayLabelRightMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                await FcuDisplays.ToggleDisplayAsync.Invoke(this, index, false, true);
                Flags.Group69.SetHandled.Invoke(e, true);
            }
        }

        /// <summary>
        /// Keyboard equivalent of a left click on a display label, using Return or the key code
        /// from Module1.
        /// </summary>
        private async void OnDisplayLabelKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                if (Codes2.Holder58.KeyOf.Invoke(e) == System.Windows.Input.Key.Return
                    || (int)Codes2.Holder58.KeyOf.Invoke(e) == Module1.rl<int>(335449668))
                {
                    await FcuDisplays.ToggleDisplayAsync.Invoke(this, index, false, false);
                    Flags.Group69.SetHandled.Invoke(e, true);
                }
            }
        }

        /// <summary>
        /// A click toggles the indicator at the label's Tag index.
        /// </summary>
        private async void OnIndicatorLabelMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                await FcuIndicators.ToggleIndicatorAsync.Invoke(this, index, false);
                Flags.Group69.SetHandled.Invoke(e, true);
            }
        }

        /// <summary>
        /// Keyboard equivalent of an indicator click, using Return or the key code from Module1.
        /// </summary>
        private async void OnIndicatorLabelKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            var element = sender as System.Windows.Controls.Label;
            if (element == null)
                return;

            if (Registry.SlotTable.Tag.Invoke(element) is int index)
            {
                if (Codes2.Holder58.KeyOf.Invoke(e) == System.Windows.Input.Key.Return
                    || (int)Codes2.Holder58.KeyOf.Invoke(e) == Module1.rn<int>(-925961822))
                {
                    await FcuIndicators.ToggleIndicatorAsync.Invoke(this, index, false);
                    Flags.Group69.SetHandled.Invoke(e, true);
                }
            }
        }

        /// <summary>
        /// Writes one switch byte for all displays (0 off, 1 on, 2 blinking), then marks every
        /// existing DisplayState key on or off. Blink is not kept in the dictionary. The send is
        /// not awaited before the two notifications.
        /// </summary>
        internal void SetDisplays(bool on, bool blink = false)
        {
            PanelPageCalls.WriteOutput.FcuDisplaysSwitch(_deviceState, on ? blink ? (byte)2 : (byte)1 : (byte)0);
            foreach (int key in FcuA320States.DisplayState.Invoke(this).Keys)
            {
                FcuA320States.DisplayState.Invoke(this)[key] = on;
            }

            _toggleDisplays = on;
            Registry.SlotTable.SendPanelOutputAsync.Invoke(this);
            Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.rp<string>(8525015));
            Tags.Holder22.RaiseFcuA320PropertyChanged.Invoke(this, Module1.sd<string>(1566505589));
        }

        /// <summary>
        /// If the displays are toggled on, a click turns them off. Otherwise it turns them on with
        /// blinking, which differs from the plain on set by the ToggleDisplays property.
        /// </summary>
        private void OnDisplayToggleButtonMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (Codes.Group43.DisplaysToggled.Invoke(this))
            {
                Flags.Group69.SetToggleDisplays.Invoke(this, false);
                return;
            }

            PanelPageCalls.LayerToken.SetDisplays.Invoke(this, true, true);
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name when no name is given, and the
        /// null-conditional call skips raising when nothing is subscribed.
        /// </summary>
        protected internal virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, (System.ComponentModel.PropertyChangedEventArgs)Codes.Group09.NewPropertyChangedArgs.Invoke(propertyName));
        }

        /// <summary>
        /// now is read once per iteration, before dispatch, so all five components receive the same
        /// timestamp. The loop pauses between iterations for the interval given by Module1.
        /// </summary>
        private async System.Threading.Tasks.Task SyncTimeAsync()
        {
            while (!Codes.Group10.Halted())
            {
                System.DateTime now = Flags.Holder15.Now.Invoke();
                await UiThread.DispatchFcu(new System.Action(() => ApplyTime(now)));
                await PageLoop.Pause.Invoke(Module1.rl<int>(-1279503904));
            }
        }

        /// <summary>
        /// Pushes one timestamp to the four encoders and the altitude increment rotary.
        /// </summary>
        private void ApplyTime(System.DateTime time)
        {
            InputMarks.UpdateEncoder.Invoke(Registry.SlotTable.SpeedEncoder.Invoke(this), time);
            InputMarks.UpdateEncoder.Invoke(Registry.SlotTable.HeadingEncoder.Invoke(this), time);
            InputMarks.UpdateEncoder.Invoke(Registry.SlotTable.AltitudeEncoder.Invoke(this), time);
            InputMarks.UpdateEncoder.Invoke(Registry.SlotTable.VerticalSpeedEncoder.Invoke(this), time);
            InputMarks.UpdateSwitch.Invoke(Registry.SlotTable.AltitudeIncrementRotary.Invoke(this), time);
        }

        /// <summary>
        /// This is the callback given to RunOnUdpCommunication. It passes the supplied
        /// UdpCommunication and this page's output state to SendFcuOutput.
        /// </summary>
        private async System.Threading.Tasks.Task RunDeviceTaskAsync(WelraNia.Bridge.UdpCommunication workflow)
        {
            await Flags.Holder13.SendFcuOutput.Invoke(workflow, _deviceState);
        }
    }
}
