/*
 * A page for updating the firmware of a device: the update button flashes it directly, while
 * clicking the file label lets the user pick a firmware file first. Both paths pass the page and
 * the shared deviceIdentifier field to DFUDevice. Hyperlinks in the page open outside the app, and
 * the page returns itself as its own tab content.
 */
namespace WelraNia.View.ContentPages;
using WelraNia.Bridge.DFUDevice;
using WelraNia.View.DataModel;
using Microsoft.Win32;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using System;
using System.Threading.Tasks;

/// <summary>
/// Interaction logic for FirmwareUpdate.xaml
/// </summary>
public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged
{
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        // The null-conditional call skips raising the event when no handler is attached, and
        // CallerMemberName fills in the calling property's name.
        propertyChangedHandler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void OnHyperlinkRequestNavigate(object sender, RequestNavigateEventArgs e)
    {
        if (sender is Hyperlink link)
        {
            // UseShellExecute lets the system open the URI with its associated program, and
            // setting Handled stops the Hyperlink from navigating on its own.
            Process.Start(new ProcessStartInfo(link.NavigateUri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }
    }

    private async void OnUpdateClicked(object sender, RoutedEventArgs e)
    {
        await DFUDevice.FlashDevice(this, deviceIdentifier);
    }

    private void OnFileLabelMouseDown(object sender, MouseButtonEventArgs e)
    {
        e.Handled = true;

        var dlg = new OpenFileDialog
        {
            DefaultExt = ".uf2",
            Filter = "UF2 Files|*.uf2|Firmware|*.bit;*.bix;*.rpd;*.rbf;*.rpu",
            Title = "Select firmware file",
            InitialDirectory = Environment.CurrentDirectory,
            CheckFileExists = true,
            CheckPathExists = true,
            Multiselect = false
        };

        // The file dialog opens only when gEnableDFU is true.
        if (userDefaults.gEnableDFU == true)
        {
            // GetValueOrDefault turns a cancelled dialog's false or null result into false, so
            // nothing is flashed.
            if (dlg.ShowDialog(Application.Current.MainWindow).GetValueOrDefault())
            {
                if (DFUDevice.IsFirmwareImage(dlg.FileName))
                {
                    DFUDevice.FlashDevice(this, deviceIdentifier);
                }
                else
                {
                    // A file that is not recognised as a firmware image is wrapped together with
                    // the device in a DFUFirmwareImage and flashed as a file.
                    DFUDevice.FlashFile(this, new DFUFirmwareImage(deviceIdentifier.Device, dlg.FileName));
                }
            }
        }
    }

    private async Task RunUpdateAsync()
    {
        // Without a device identifier there is nothing to flash.
        if (deviceIdentifier != null)
        {
            DFUDevice.FlashDevice(this, deviceIdentifier);
        }
    }

    public Page? GetContent()
    {
        return this;
    }

    /// <summary>
    /// Left empty, so switching tabs saves no state for this page.
    /// </summary>
    public void SaveState() 
    {
    } 
}
