/*
 * Drives a page that steps a user through updating a DFU device's firmware, holding the page's
 * texts, progress values, flags and visibilities as fields behind bindable properties. The
 * constructor sets the starting state and passes on a delegate built around RunUpdateAsync.
 * SetSelectedDevice resets the labels first and then, depending on a check and on whether firmware
 * is found for the device, either reveals one panel or hands the descriptor on.
 * ShowFirmwareDetails fills the labels from a descriptor. The async methods each start a state
 * machine with this page as owner and return its task.
 */
using WelraNia.Bridge.DFUDevice;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.ContentPages
{
    public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Backing store for PropertyChanged, replaced as a whole by the lock-free loops in the
        /// event accessors.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// The constructor sets this to true. The two device-state setters below always leave it
        /// opposite to selectFromLeftMenuFlag, while ShowMainGrid clears both.
        /// </summary>
        private bool noDeviceDetectedFlag;

        private bool selectFromLeftMenuFlag;

        private DFUDeviceIdentifier deviceIdentifier;

        private FirmwareDescriptor currentFirmware;

        private string currentVersion;

        private string latestInfoText;

        private string displayNameText;

        private string stepText;

        private bool progressIndeterminateFlag;

        private double progressPercentValue;

        private bool startFlashAllowed;

        private Visibility manualUpdateVisibilityValue;

        private Visibility firmwareInfoVisibilityValue;

        internal FirmwareUpdate rootPage;

        private bool contentLoaded;

        /// <summary>
        /// Both accessors read the handler, compute a new one from it, and install it with
        /// CompareExchange only if the field still holds what was read. If another thread changed
        /// it in between, the loop retries with the fresh value, so concurrent subscriptions are
        /// not lost.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler previous;
                PropertyChangedEventHandler current = propertyChangedHandler;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler combined = (PropertyChangedEventHandler)Tags.Holder37.þÑÆO3.Invoke(previous, value);
                    current = Interlocked.CompareExchange(ref propertyChangedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                PropertyChangedEventHandler previous;
                PropertyChangedEventHandler current = propertyChangedHandler;
                do
                {
                    previous = current;
                    PropertyChangedEventHandler reduced = (PropertyChangedEventHandler)Tags.Holder37.Member02.Invoke(previous, value);
                    current = Interlocked.CompareExchange(ref propertyChangedHandler, reduced, previous);
                }
                while (current != previous);
            }
        }

        /// <summary>
        /// Write-only. A false value does nothing, so the main grid can only be requested here, not
        /// hidden. A true value clears both device-state flags before the follow-up call on this
        /// page.
        /// </summary>
        public bool ShowMainGrid
        {
            set
            {
                if (value)
                {
                    noDeviceDetectedFlag = false;
                    selectFromLeftMenuFlag = false;
                    Flags.Group66.Item54.Invoke(this);
                }
            }
        }

        /// <summary>
        /// Setting true also clears the left-menu flag, and setting false sets it, so the two
        /// states stay mutually exclusive.
        /// </summary>
        public bool NoDFUDeviceDetected
        {
            get
            {
                return noDeviceDetectedFlag;
            }
            set
            {
                noDeviceDetectedFlag = value;
                selectFromLeftMenuFlag = !value;
                Flags.Group66.Item54.Invoke(this);
            }
        }

        /// <summary>
        /// Mirror of NoDFUDeviceDetected: this flag takes the value and the other flag takes its
        /// negation, then the same follow-up call runs.
        /// </summary>
        public bool SelectDFUDeviceFromLeftMenu
        {
            get
            {
                return selectFromLeftMenuFlag;
            }
            set
            {
                noDeviceDetectedFlag = !value;
                selectFromLeftMenuFlag = value;
                Flags.Group66.Item54.Invoke(this);
            }
        }

        /// <summary>
        /// This setter and the similar ones below only store the field and raise no change
        /// notification, so callers must raise one separately for bindings to refresh.
        /// </summary>
        public string LatestFirmwareInfo
        {
            get
            {
                return latestInfoText;
            }
            set
            {
                latestInfoText = value;
            }
        }

        public string FirmwareDisplayName
        {
            get
            {
                return displayNameText;
            }
            set
            {
                displayNameText = value;
            }
        }

        public string FirmwareUpdateStep
        {
            get
            {
                return stepText;
            }
            set
            {
                stepText = value;
            }
        }

        public bool ProgressIndeterminate
        {
            get
            {
                return progressIndeterminateFlag;
            }
            set
            {
                progressIndeterminateFlag = value;
            }
        }

        public double ProgressPercent
        {
            get
            {
                return progressPercentValue;
            }
            set
            {
                progressPercentValue = value;
            }
        }

        public bool StartFlashEnabled
        {
            get
            {
                return startFlashAllowed;
            }
            set
            {
                startFlashAllowed = value;
            }
        }

        /// <summary>
        /// Visible only when both checks on this page return false. If either returns true, the
        /// main grid collapses, so it never shows together with a state panel whose check passes.
        /// </summary>
        public Visibility MainGridVisibility
        {
            get
            {
                if (Codes.Group43.Item35.Invoke(this) || Codes.Group43.Item36.Invoke(this))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility NoDFUDeviceDetectedVisibility
        {
            get
            {
                if (!Codes.Group43.Item35.Invoke(this))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        public Visibility SelectDFUDeviceFromLeftMenuVisibility
        {
            get
            {
                if (!Codes.Group43.Item36.Invoke(this))
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The private setter only stores the value. The constructor starts it Collapsed, and it is
        /// switched through other calls.
        /// </summary>
        public Visibility ManualUpdateVisibility
        {
            get
            {
                return manualUpdateVisibilityValue;
            }
            private set
            {
                manualUpdateVisibilityValue = value;
            }
        }

        /// <summary>
        /// Never set in the constructor, so it starts at the default enum value,
        /// Visibility.Visible.
        /// </summary>
        public Visibility FirmwareInfoVisibility
        {
            get
            {
                return firmwareInfoVisibilityValue;
            }
            private set
            {
                firmwareInfoVisibilityValue = value;
            }
        }

        /// <summary>
        /// Starting state: no device detected, all texts empty, flashing allowed and the
        /// manual-update section collapsed. Setting the fields directly avoids the notifying
        /// setters.
        /// </summary>
        public FirmwareUpdate()
        {
            noDeviceDetectedFlag = true;
            currentVersion = string.Empty;
            latestInfoText = string.Empty;
            displayNameText = string.Empty;
            stepText = string.Empty;
            startFlashAllowed = true;
            manualUpdateVisibilityValue = Visibility.Collapsed;
            Flags.Group66.Item55.Invoke(this);
            Flags.Group66.Item56.Invoke(this);
            // RunUpdateAsync is wrapped as a Func<Task>, joined with the value from
            // Tiller.Sprocket through the same call the event accessor uses, and passed on. The
            // constructor discards the returned value and does not wait for any task.
            hv.cog.Invoke((Func<Task>)Tags.Holder37.þÑÆO3.Invoke(Tiller.Sprocket.Invoke(), new Func<Task>(RunUpdateAsync)));
        }

        /// <summary>
        /// Returns the page to a blank state: sets three texts, then raises notifications for three
        /// names. It turns off the indeterminate progress, sets progress to 0 and disables
        /// flashing, then raises three more notifications. Flashing stays disabled until
        /// ShowFirmwareDetails enables it again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetLabels()
        {
            Tags.Holder22.Member16.Invoke(this, Module1.rx<string>(1201521649));
            Tags.Holder22.Member17.Invoke(this, Module1.rz<string>(-480334390));
            Tags.Holder22.SetStepText.Invoke(this, Module1.rv<string>(2125));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rx<string>(1201521661));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rn<string>(-1999701684));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rr<string>(-530583209));
            Flags.Group69.SetProgressIndeterminate.Invoke(this, false);
            Codes.Group07.SetProgressPercent.Invoke(this, 0.0);
            Flags.Group69.SetStartFlashEnabled.Invoke(this, false);
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rr<string>(-530583184));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.sd<string>(1566504820));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rv<string>(2136));
        }

        /// <summary>
        /// Each async method below follows one pattern: fill a state machine, set state -1 (not yet
        /// started), and Start it. The body runs synchronously up to its first incomplete await,
        /// and the builder's task is returned to the caller.
        /// </summary>
        [AsyncStateMachine(typeof(RefreshDeviceListStateMachine))]
        private Task RefreshDeviceListAsync(bool showProgress = false)
        {
            RefreshDeviceListStateMachine stateMachine = default(RefreshDeviceListStateMachine);
            stateMachine.builder = BuilderFactory.cgz.Invoke();
            stateMachine.owner = this;
            stateMachine.showProgress = showProgress;
            stateMachine.state = -1;
            stateMachine.builder.Start(ref stateMachine);
            return stateMachine.builder.Task;
        }

        /// <summary>
        /// The forceScan argument is copied into the state machine, which carries the rest of the
        /// logic.
        /// </summary>
        [AsyncStateMachine(typeof(FinishUpdateStateMachine))]
        private Task StartFirmwareScanAsync(bool forceScan = false)
        {
            FinishUpdateStateMachine stateMachine = default(FinishUpdateStateMachine);
            stateMachine.builder = BuilderFactory.cgz.Invoke();
            stateMachine.owner = this;
            stateMachine.forceScan = forceScan;
            stateMachine.state = -1;
            stateMachine.builder.Start(ref stateMachine);
            return stateMachine.builder.Task;
        }

        /// <summary>
        /// All three arguments are copied into the state machine before it starts, so later changes
        /// by the caller do not reach it.
        /// </summary>
        [AsyncStateMachine(typeof(FirmwareUpdateStateMachine))]
        private Task UpdateProgressAsync(string payload, bool isEnabled, float level)
        {
            FirmwareUpdateStateMachine stateMachine = default(FirmwareUpdateStateMachine);
            stateMachine.Builder = BuilderFactory.cgz.Invoke();
            stateMachine.Owner = this;
            stateMachine.Payload = payload;
            stateMachine.IsEnabled = isEnabled;
            stateMachine.Level = level;
            stateMachine.State = -1;
            stateMachine.Builder.Start(ref stateMachine);
            return stateMachine.Builder.Task;
        }

        /// <summary>
        /// Each of the four handlers is wrapped in a Func typed to its message type, joined with a
        /// value read from a Markers group, and passed to a matching Markers call.
        /// </summary>
        private void RegisterMessageHandlers()
        {
            Markers.Group60.Item01.Invoke((Func<AxisState, Task>)Tags.Holder37.þÑÆO3.Invoke(Markers.Group55.Item01.Invoke(), new Func<AxisState, Task>(ProcessUpdateAsync)));
            Markers.Group56.Item01.Invoke((Func<ButtonState, Task>)Tags.Holder37.þÑÆO3.Invoke(Markers.Group49.Item01.Invoke(), new Func<ButtonState, Task>(ReportProgressAsync)));
            Markers.Group57.Item01.Invoke((Func<StatusPacket, Task>)Tags.Holder37.þÑÆO3.Invoke(Markers.Group53.Item01.Invoke(), new Func<StatusPacket, Task>(StartUpdateTransferAsync)));
            Markers.Group50.Item01.Invoke((Func<ConfigPacket, Task>)Tags.Holder37.þÑÆO3.Invoke(Markers.Group59.Item01.Invoke(), new Func<ConfigPacket, Task>(ApplyOptionsAsync)));
        }

        /// <summary>
        /// Unlike the other async starters, no owner is assigned to this state machine.
        /// </summary>
        [AsyncStateMachine(typeof(ShownStateMachine))]
        public Task OnShown()
        {
            ShownStateMachine stateMachine;
            stateMachine.builder = BuilderFactory.cgz.Invoke();
            stateMachine.state = -1;
            stateMachine.builder.Start(ref stateMachine);
            return stateMachine.builder.Task;
        }

        /// <summary>
        /// The owner is set so the state machine can act on this page once started.
        /// </summary>
        [AsyncStateMachine(typeof(HiddenStateMachine))]
        public Task OnHidden()
        {
            HiddenStateMachine stateMachine;
            stateMachine.Builder = BuilderFactory.cgz.Invoke();
            stateMachine.Owner = this;
            stateMachine.State = -1;
            stateMachine.Builder.Start(ref stateMachine);
            return stateMachine.Builder.Task;
        }

        /// <summary>
        /// Keeps the descriptor in currentFirmware, fills one label from a value derived from the
        /// descriptor's firmware URL and enables flashing. The second label is a formatted text of
        /// version, release date and notes when the IsDownload check passes, and a fixed text
        /// otherwise. It then switches the first visibility setter to Collapsed and the second to
        /// Visible. This is the reverse of the early-return branch in SetSelectedDevice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowFirmwareDetails(FirmwareDescriptor descriptor)
        {
            currentFirmware = descriptor;
            Tags.Holder22.Member17.Invoke(this, Flags.Group80.Item02.Invoke(Flags.Group77.FirmwareUrl.Invoke(descriptor)));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.sd<string>(1566504828));
            Flags.Group69.SetStartFlashEnabled.Invoke(this, true);
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rp<string>(8526288));
            // Only this branch reads the version, release date and notes from the descriptor.
            if (Codes.Group43.IsDownload.Invoke(descriptor))
            {
                Tags.Holder22.Member16.Invoke(this, Codes2.Holder54.Member01.Invoke(Module1.sd<string>(1566504806), Registry.SlotTable.FirmwareInfoVersion.Invoke(descriptor), Flags.Group77.ReleaseDate.Invoke(descriptor), Flags.Group77.ReleaseNotes.Invoke(descriptor)));
            }
            else
            {
                Tags.Holder22.Member16.Invoke(this, Module1.rn<string>(-1999701694));
            }
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rl<string>(-486686248));
            VisibilitySetter.cma.Invoke(this, Visibility.Collapsed);
            VisibilitySetter.cmb.Invoke(this, Visibility.Visible);
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rr<string>(-530583233));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rz<string>(-480334413));
        }

        /// <summary>
        /// Always resets the labels before anything else, so a null device or a failed lookup
        /// leaves the page blank with flashing disabled. The identifier is stored even when null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSelectedDevice(DFUDeviceIdentifier device)
        {
            Flags.Group66.ResetLabels.Invoke(this);
            deviceIdentifier = device;
            if (device == null)
            {
                return;
            }
            // The descriptor is looked up before the check below, even though it is used only
            // after the check passes.
            FirmwareDescriptor descriptor = (FirmwareDescriptor)Markers.Group47.FirmwareForDfuType.Invoke(Sequencer.Cycle.Invoke(device));
            // When this check fails, the first visibility setter is turned Visible and the second
            // Collapsed, two notifications are raised, and the method stops without using the
            // descriptor.
            if (!Codes.Group10.Item02.Invoke())
            {
                VisibilitySetter.cma.Invoke(this, Visibility.Visible);
                VisibilitySetter.cmb.Invoke(this, Visibility.Collapsed);
                Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rv<string>(2186));
                Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rn<string>(-1999701907));
                return;
            }
            // No firmware found for the device: return with the reset labels left in place.
            if (descriptor == null)
            {
                return;
            }
            // The descriptor is handed on only after the device is non-null, the check has passed
            // and a descriptor has been found.
            Flags.Holder11.Member47.Invoke(this, descriptor);
        }
    }
}
