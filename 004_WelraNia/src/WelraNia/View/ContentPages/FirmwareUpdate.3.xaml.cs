/*
 * Shows file and status messages in a toast box and returns the firmware update page to an idle
 * state after a device operation. The two cleanup methods share one shape: if a device identifier
 * is set, they run two sensor operations in order, delete the file whose path is held in
 * currentVersion, reset the status, busy and progress properties, and then run a binding
 * registration method on a background thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace WelraNia.View.ContentPages
{
    public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged
    {
        private static async Task ShowFileMessageAsync(string filePath)
        {
            filePath = "" + filePath;
            await ToastBox.ShowAsync("", filePath, MessageBoxButton.OK);
        }

        private static async Task AppendStatusAsync(string status, bool isSilent)
        {
            status = status + "" + "";
            // isSilent only chooses which text is appended; the toast is shown in both cases.
            if (!isSilent)
            {
                status = status + "" + "";
            }
            else
            {
                status = status + "";
            }
            status = status + "";
            await ToastBox.ShowAsync("", status, MessageBoxButton.OK);
        }

        private async Task RefreshDeviceAsync(bool showProgress)
        {
            if (deviceIdentifier != null)
            {
                // Disconnect is awaited before connect, so the connect call starts only after the
                // disconnect has completed.
                await Sensor.RunAsync(DisconnectAsync);
                await Sensor.RunAsync(ConnectAsync);
            }

            if (!string.IsNullOrEmpty(currentVersion))
            {
                try
                {
                    // currentVersion holds a file path here. A failed delete is ignored so the
                    // reset below still runs, and the path is cleared either way.
                    File.Delete(currentVersion);
                }
                catch
                {
                }
                currentVersion = string.Empty;
            }

            StatusText = "";
            IsBusy = false;
            ProgressValue = 0d;
            // showProgress only sets visibility; busy state and progress value are reset
            // regardless.
            IsProgressVisible = showProgress;
            // The registration runs on a thread-pool thread and is awaited, so this method
            // completes only after it returns.
            await Task.Run(new Action(RegisterDeviceBindings));
        }

        private async Task FinishUpdateAsync(bool showProgress)
        {
            if (deviceIdentifier != null)
            {
                // The device is reset and then its status is read, in that order, instead of
                // reconnecting as RefreshDeviceAsync does.
                await Sensor.RunAsync(ResetDeviceAsync);
                await Sensor.RunAsync(ReadStatusAsync);
            }

            if (!string.IsNullOrEmpty(currentVersion))
            {
                try
                {
                    File.Delete(currentVersion);
                }
                catch
                {
                }
                currentVersion = string.Empty;
            }

            StatusText = "";
            IsBusy = false;
            ProgressValue = 0d;
            IsProgressVisible = showProgress;
            await Task.Run(new Action(RegisterStatusBindings));
        }
    }
}
