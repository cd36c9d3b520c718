using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;
using WelraNia.Bridge.Messages.FirmwareUpdate;
using WelraNia.Network;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.ContentPages
{
    /// <summary>
    /// State and bridge handlers of the Firmware Update page whose update flow is
    /// UpdateButton_Click (FirmwareUpdate.2.xaml.cs). The bound properties follow
    /// FirmwareUpdate.Static.cs; the flash runs FirmwareUpdate_Init -> Init_Result -> Start ->
    /// ProgressUpdate ... -> Finalize over the bridge link.
    /// </summary>
    public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private DfuDeviceIdentifier deviceIdentifier;

        private FirmwareInfo currentFirmware;

        /// <summary>
        /// Path of the image being flashed (set by UpdateButton_Click).
        /// </summary>
        private string currentVersion = string.Empty;

        /// <summary>
        /// Completed with the result when the bridge reports the end of the flash.
        /// </summary>
        private TaskCompletionSource<bool> flashEnd;

        public string LatestFirmwareInfo { get; private set; } = string.Empty;

        public string FirmwareDisplayName { get; private set; } = string.Empty;

        public string StepText { get; internal set; } = string.Empty;

        public bool ProgressIndeterminate { get; internal set; }

        public double ProgressPercent { get; internal set; }

        public bool StartFlashEnabled { get; internal set; }

        public Visibility ManualUpdateVisibility { get; private set; } = Visibility.Collapsed;

        public Visibility FirmwareInfoVisibility { get; private set; } = Visibility.Collapsed;

        public bool IsEnableGrid { get; set; } = true;

        public bool IsEnabledDFUDeviceComboBox { get; set; }

        public bool IsFixedDFUDeviceComboBox { get; set; }

        /// <summary>
        /// The device picked in the menu page's list (null: none).
        /// </summary>
        internal DfuDeviceIdentifier ChosenDFUDeviceIdentifier
        {
            get => deviceIdentifier;
            set => SetSelectedDevice(value);
        }

        public FirmwareUpdate()
        {
            InitializeComponent();
            DataContext = this;
            UdpCommunication.OnFirmwareUpdateInitResult += OnInitResultAsync;
            UdpCommunication.OnFirmwareUpdateProgressUpdate += OnProgressUpdateAsync;
            FirmwareFetcher.OnFetched += OnFirmwareListFetchedAsync;
        }

        internal void OnPropertyChanged(string propertyName)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        internal void ResetLabels()
        {
            LatestFirmwareInfo = string.Empty;
            FirmwareDisplayName = string.Empty;
            StepText = string.Empty;
            ProgressIndeterminate = false;
            ProgressPercent = 0;
            StartFlashEnabled = false;
            ManualUpdateVisibility = Visibility.Collapsed;
            FirmwareInfoVisibility = Visibility.Collapsed;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Shows the latest firmware of the device's kind from the fetched list, or the local-file
        /// choice when the list could not be fetched.
        /// </summary>
        internal void SetSelectedDevice(DfuDeviceIdentifier device)
        {
            ResetLabels();
            currentFirmware = null;
            deviceIdentifier = device;
            if (device == null)
            {
                return;
            }
            FirmwareInfo descriptor = FirmwareFetcher.GetFirmwareByDfuType(device.DfuType);
            if (!FirmwareFetcher.FetchSuccess)
            {
                ManualUpdateVisibility = Visibility.Visible;
                FirmwareInfoVisibility = Visibility.Collapsed;
                OnPropertyChanged(string.Empty);
                return;
            }
            if (descriptor == null)
            {
                return;
            }
            ShowFirmwareDetails(descriptor);
        }

        private void ShowFirmwareDetails(FirmwareInfo descriptor)
        {
            currentFirmware = descriptor;
            FirmwareDisplayName = Path.GetFileName(descriptor.Url);
            StartFlashEnabled = true;
            LatestFirmwareInfo = descriptor.IsLocal
                ? descriptor.Url
                : string.Join(Environment.NewLine, descriptor.Version, descriptor.ReleaseDate, descriptor.Notes);
            ManualUpdateVisibility = Visibility.Collapsed;
            FirmwareInfoVisibility = Visibility.Visible;
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Takes a firmware image from disk for the chosen device instead of the list's download.
        /// </summary>
        private void LocalFileButton_Click(object sender, RoutedEventArgs e)
        {
            if (deviceIdentifier == null)
            {
                return;
            }
            OpenFileDialog dlg = new OpenFileDialog { CheckFileExists = true, CheckPathExists = true, Multiselect = false };
            if (dlg.ShowDialog(Window.GetWindow(this)) == true)
            {
                FirmwareInfo local = new FirmwareInfo(deviceIdentifier.DfuType, dlg.FileName);
                if (local.Valid())
                {
                    ShowFirmwareDetails(local);
                }
            }
        }

        /// <summary>
        /// Notifies the step text and progress set by ApplySettingsAsync.
        /// </summary>
        private void RegisterProgressBindings() => OnPropertyChanged(string.Empty);

        /// <summary>
        /// Before the init request goes out: a new wait for the end of this flash.
        /// </summary>
        internal Task PrepareFlashAsync(bool showProgress)
        {
            flashEnd = new TaskCompletionSource<bool>();
            return ApplySettingsAsync(StepText, showProgress, 0f);
        }

        /// <summary>
        /// Waits for the end of the flash, removes a downloaded image, and probes for devices
        /// again. The last step reported stays shown as the result.
        /// </summary>
        internal async Task FinishFlashAsync(bool showProgress)
        {
            bool success = await flashEnd.Task;
            if (!string.IsNullOrEmpty(currentVersion) && currentFirmware != null && !currentFirmware.IsLocal)
            {
                try
                {
                    File.Delete(currentVersion);
                }
                catch
                {
                }
            }
            currentVersion = string.Empty;
            ProgressIndeterminate = false;
            ProgressPercent = success ? 100 : ProgressPercent;
            StartFlashEnabled = true;
            OnPropertyChanged(string.Empty);
            await BridgeProcess.RunOnUdpCommunication(new UpdateHandlers().ReadStatusAsync);
        }

        /// <summary>
        /// Idle: the bridge has opened the device and the image, so the flash is started; any
        /// other step ends the update.
        /// </summary>
        private async Task OnInitResultAsync(global::FirmwareUpdateStep step)
        {
            await ApplySettingsAsync(step.ToString(), true, 0f);
            if (step == global::FirmwareUpdateStep.Idle)
            {
                await BridgeProcess.RunOnUdpCommunication(new UpdateHandlers().HandleImageAsync);
            }
            else
            {
                await EndFlashAsync(false);
            }
        }

        private async Task OnProgressUpdateAsync(ProgressUpdate progress)
        {
            if (flashEnd == null || flashEnd.Task.IsCompleted)
            {
                return;
            }
            // The bridge reports the progress of a step as a fraction (0 to 1); the bar shows percent.
            await ApplySettingsAsync(progress.Status.ToString(), false, progress.Version * 100f);
            switch (progress.Status)
            {
                case global::FirmwareUpdateStep.Done:
                    await EndFlashAsync(true);
                    break;
                case global::FirmwareUpdateStep.Unknown:
                case global::FirmwareUpdateStep.Timeout:
                case global::FirmwareUpdateStep.Failed:
                case global::FirmwareUpdateStep.Fault:
                case global::FirmwareUpdateStep.Abort:
                case global::FirmwareUpdateStep.Cancel:
                case global::FirmwareUpdateStep.Stop:
                    await EndFlashAsync(false);
                    break;
            }
        }

        private async Task EndFlashAsync(bool success)
        {
            await BridgeProcess.RunOnUdpCommunication(udp => udp.FirmwareUpdateFinalize());
            flashEnd?.TrySetResult(success);
        }

        /// <summary>
        /// A list that arrives after a device was chosen is shown for it.
        /// </summary>
        private Task OnFirmwareListFetchedAsync()
        {
            if (deviceIdentifier != null && !UdpCommunication.FirmwareUpdating)
            {
                return Application.Current.Dispatcher.InvokeAsync(() => SetSelectedDevice(deviceIdentifier)).Task;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Fetches the firmware list if that has not succeeded yet.
        /// </summary>
        public async Task OnShown()
        {
            await FirmwareFetcher.Fetch();
        }

        public async Task OnHidden()
        {
            await ClearSelectionAsync();
        }
    }
}
