/*
 * Forwards a firmware image to device flashing routines. UpdateHandlers hands an image to the slot
 * table or to a device probe step, while FirmwareContext holds a page, device identifier and image
 * path that its methods pass on.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Controls;
using WelraNia.Bridge;
using WelraNia.Bridge.DfuDevice;

namespace WelraNia.View.ContentPages
{
	public partial class FirmwareUpdate : Page, ITabContent, INotifyPropertyChanged
	{
		private sealed partial class UpdateHandlers
		{
			internal async Task HandleImageAsync(UdpCommunication image)
			{
				await Registry.SlotTable.StartFirmwareUpdate(image);
			}

			internal async Task ReadStatusAsync(UdpCommunication image)
			{
				await PageSteps.SetUpdateDeviceProbe(image, true);
			}
		}

		private sealed class FirmwareContext
		{
			internal async Task RunProgressAsync(float progress)
			{
				// Rounds progress, appends it to a group text and shows the result on Owner.
				await FlashProgress.ShowStep(Owner, Codes.Group11.Concat("", Rounding.Round(progress)), true, 0f);
			}

			internal async Task FlashAsync(UdpCommunication file)
			{
				// Targets the device by raw serial number and USB path.
				await BridgeFirmwareUpdate.Init(file, Flags.Group77.SerialNumberRaw(DeviceId), Flags.Group77.UsbPath(DeviceId), ImagePath);
			}

			internal async Task VerifyAsync(UdpCommunication file)
			{
				// Targets the device by serial-port VID, PID and port number instead of a USB
				// path.
				await SerialPortFlash.FlashFirmware(file, Flags.Group77.SerialNumberRaw(DeviceId), Flags.Holder12.SerialPortVid(DeviceId), Flags.Holder12.SerialPortPid(DeviceId), Flags.Holder12.SerialPortNumber(DeviceId), ImagePath);
			}

			public FirmwareUpdate Owner;

			/// <summary>
			/// Set DeviceId and ImagePath before calling FlashAsync or VerifyAsync, since both read
			/// them.
			/// </summary>
			public DfuDeviceIdentifier DeviceId;

			public string ImagePath;
		}
	}
}
