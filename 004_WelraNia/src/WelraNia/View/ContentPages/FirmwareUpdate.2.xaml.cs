/*
 * Clears the firmware page's selection and runs a firmware update when the update button is
 * clicked. The click handler needs a selected device and a Yes confirmation, reads the device's
 * interface type, puts the page into a busy state, and resolves an image path by downloading the
 * selected firmware or by reading a path from it. If no file exists at that path it stops;
 * otherwise it runs prepare, flash-or-verify and finish steps in order. The two methods share
 * deviceIdentifier, currentFirmware and currentVersion.
 */
using WelraNia.Bridge;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace WelraNia.View.ContentPages
{
    /// <summary>
    /// Interaction logic for FirmwareUpdate.xaml
    /// </summary>
    public partial class FirmwareUpdate
    {
        /// <summary>
        /// After this runs, the click handler's device check stops any update until a new device is
        /// chosen.
        /// </summary>
        private async Task ClearSelectionAsync()
        {
            Flags.Group66.ResetLabels.Invoke(this);
            deviceIdentifier = null;
            currentFirmware = null;
            currentVersion = string.Empty;
        }

        private async void UpdateButton_Click(object sender, RoutedEventArgs e)
        {
            FirmwareContext context = new FirmwareContext();
            context.Owner = this;

            // Without a selected device, the handler shows a message and returns before any page
            // state changes.
            if (deviceIdentifier == null)
            {
                await MessageBoxes.ShowTitledMessage.Invoke(Module1.rp<string>(8525705), Module1.rt<string>(-793391035), MessageBoxButton.OK);

                return;
            }

            // Any answer other than Yes cancels; the prompt includes the firmware's display name.
            if (await MessageBoxes.ShowTitledMessage.Invoke(Module1.rp<string>(8525739), Flags.Holder06.Concat.Invoke(Module1.rr<string>(-530583770), Flags.Group77.FirmwareDisplayName.Invoke(this), Module1.rz<string>(-480333970)), MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            Bridge.DFUDevice.DFUInterfaceType interfaceType = DfuInterface.TypeOf.Invoke(deviceIdentifier);

            Flags.Group69.SetProgressIndeterminate.Invoke(this, true);

            Flags.Group69.SetStartFlashEnabled.Invoke(this, false);
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.sd<string>(1566504808));
            Tags.Holder22.RaiseFirmwareUpdatePropertyChanged.Invoke(this, Module1.rn<string>(-1999701688));

            context.DeviceId = deviceIdentifier;

            // With no firmware selected, ImagePath keeps its default, and the file check below
            // decides whether to continue.
            if (currentFirmware != null)
            {
                if (Codes.Group43.IsDownload.Invoke(currentFirmware))
                {
                    // Download progress is reported through the context's RunProgressAsync
                    // callback.
                    context.ImagePath = await FirmwareImage.Download.Invoke(currentFirmware,
                        new Func<float, Task>(context.RunProgressAsync));
                }
                else
                {
                    context.ImagePath = Flags.Group77.FirmwareUrl.Invoke(currentFirmware);
                }
            }

            if (!Flags.Holder04.FileExists.Invoke(context.ImagePath))
            {
                return;
            }

            // currentVersion holds the image path here, not a version string.
            currentVersion = context.ImagePath;

            // HID devices run FlashAsync and Serial devices run VerifyAsync, each awaited between
            // the prepare and finish steps; other interface types do nothing further.
            if (interfaceType == Bridge.DFUDevice.DFUInterfaceType.HID)
            {
                await TaskRunner.Run.Invoke(PageSteps.PrepareFlash.Invoke(this, true));
                await TaskRunner.Run.Invoke(Sensor.RunOnUdpCommunication.Invoke(new Func<UdpCommunication, Task>(context.FlashAsync)));
                await TaskRunner.Run.Invoke(PageSteps.FinishFlash.Invoke(this, true));
            }
            else if (interfaceType == Bridge.DFUDevice.DFUInterfaceType.Serial)
            {
                await TaskRunner.Run.Invoke(PageSteps.PrepareFlash.Invoke(this, true));
                await TaskRunner.Run.Invoke(Sensor.RunOnUdpCommunication.Invoke(new Func<UdpCommunication, Task>(context.VerifyAsync)));
                await TaskRunner.Run.Invoke(PageSteps.FinishFlash.Invoke(this, true));
            }
        }
    }
}
