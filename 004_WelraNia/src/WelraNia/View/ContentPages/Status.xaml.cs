/*
 * Shows the simulator connection, the loaded aircraft, an add-on section and the connected
 * devices, all through properties that the page's bindings read. The constructor sets defaults and
 * subscribes to three events: a device-list refresh, bridge status updates and fetched firmware
 * info. Each status update runs ApplyDeviceDetails on a thread-pool thread. It sets the simulator,
 * aircraft and add-on properties, then raises PropertyChanged for each by name. The device refresh
 * switches between the "no devices" and "devices" panels, and warns once per new cockpit device
 * name. The private setters raise no notifications, so each change is followed by an explicit
 * OnPropertyChanged call.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using WelraNia.Bridge.Device;
using WelraNia.Bridge;
using WelraNia.Bridge.Messages;
using WelraNia.Common;
using WelraNia.Network;

namespace WelraNia.View.ContentPages
{
	public partial class Status : Page, INotifyPropertyChanged, ITabContent
	{
		private string _simulationPlatform;
		private Brush _simulationPlatformForeground;
		private string _simulationAircraft;
		private Cursor _simulationAircraftCursor;
		private Visibility _simulationAircraftHelp;
		private Brush _simulationAircraftForeground;
		/// <summary>
		/// Not set in the constructor, so it starts at default(Visibility), which is Visible, so
		/// the "no devices" panel shows until the first refresh finds a device.
		/// </summary>
		private Visibility _noConnectedDevicesVisibility;
		private Visibility _connectedDevicesVisibility;
		private string _csAddonSectionTitle;
		private Visibility _csAddonVisibility;
		private string _csAddonVersion;
		private Brush _csAddonVersionForeground;
		private string _csAddonAircraft;
		private Visibility _csAddonNotFoundVisibility;
		/// <summary>
		/// GetForeground returns one of these two brushes; they are built once here and reused for
		/// every text.
		/// </summary>
		private readonly SolidColorBrush _supportedBrush;
		private readonly SolidColorBrush _unsupportedBrush;
		/// <summary>
		/// Set before the warning dialog awaits and cleared after it closes. A second refresh with
		/// the same name during the dialog returns without a second dialog, while a later one warns
		/// again.
		/// </summary>
		private string _lastDeviceName;
		/// <summary>
		/// Makes the add-on-not-found message appear at most once for the life of this page.
		/// </summary>
		private bool _addonWarningShown;
		/// <summary>
		/// The resource text filled with the oldest version. ApplyDeviceDetails compares it with
		/// the add-on version string to mark it outdated.
		/// </summary>
		private readonly string _oldestSupportedVersion;

		// This program's bridge status (StatusUpdate) carries no add-on version or aircraft, no
		// reload request and one MSFS flag (read as MSFS 2020); there is no provider of an oldest
		// supported add-on version and no setup window. These stay empty/false/null.
		private static readonly string AddonVersion = string.Empty, AddonAircraft = string.Empty;
		private static readonly bool IsMsfs2024 = false, ReloadRequired = false;
		private static readonly Version OldestSupportedVersion = new Version(0, 0, 0);
		private static readonly Uri SetupPageSource = null;

		/// <summary>
		/// Like every property below, the setter only stores the value; the caller must call
		/// OnPropertyChanged with the property name afterwards.
		/// </summary>
		public string SimulationPlatform
		{
			get
			{
				return this._simulationPlatform;
			}
			private set
			{
				this._simulationPlatform = value;
			}
		}

		public Brush SimulationPlatformForeground
		{
			get
			{
				return this._simulationPlatformForeground;
			}
			private set
			{
				this._simulationPlatformForeground = value;
			}
		}

		public string SimulationAircraft
		{
			get
			{
				return this._simulationAircraft;
			}
			private set
			{
				this._simulationAircraft = value;
			}
		}

		public Cursor SimulationAircraftCursor
		{
			get
			{
				return this._simulationAircraftCursor;
			}
			private set
			{
				this._simulationAircraftCursor = value;
			}
		}

		public Visibility SimulationAircraftHelp
		{
			get
			{
				return this._simulationAircraftHelp;
			}
			private set
			{
				this._simulationAircraftHelp = value;
			}
		}

		public Brush SimulationAircraftForeground
		{
			get
			{
				return this._simulationAircraftForeground;
			}
			private set
			{
				this._simulationAircraftForeground = value;
			}
		}

		public Visibility NoConnectedDevicesVisibility
		{
			get
			{
				return this._noConnectedDevicesVisibility;
			}
			private set
			{
				this._noConnectedDevicesVisibility = value;
			}
		}

		public Visibility ConnectedDevicesVisibility
		{
			get
			{
				return this._connectedDevicesVisibility;
			}
			private set
			{
				this._connectedDevicesVisibility = value;
			}
		}

		public string CSAddonSectionTitle
		{
			get
			{
				return this._csAddonSectionTitle;
			}
			private set
			{
				this._csAddonSectionTitle = value;
			}
		}

		public Visibility CSAddonVisibility
		{
			get
			{
				return this._csAddonVisibility;
			}
			private set
			{
				this._csAddonVisibility = value;
			}
		}

		public string CSAddonVersion
		{
			get
			{
				return this._csAddonVersion;
			}
			private set
			{
				this._csAddonVersion = value;
			}
		}

		public Brush CSAddonVersionForeground
		{
			get
			{
				return this._csAddonVersionForeground;
			}
			private set
			{
				this._csAddonVersionForeground = value;
			}
		}

		public string CSAddonAircraft
		{
			get
			{
				return this._csAddonAircraft;
			}
			private set
			{
				this._csAddonAircraft = value;
			}
		}

		public Visibility CSAddonNotFoundVisibility
		{
			get
			{
				return this._csAddonNotFoundVisibility;
			}
			private set
			{
				this._csAddonNotFoundVisibility = value;
			}
		}

		/// <summary>
		/// Field defaults are assigned before InitializeComponent so the first binding pass reads
		/// them. The subscriptions come last, after every field and property has a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Status()
		{
			this._simulationAircraftHelp = Visibility.Collapsed;
			this._connectedDevicesVisibility = Visibility.Collapsed;
			this._csAddonSectionTitle = string.Empty;
			this._csAddonVisibility = Visibility.Collapsed;
			this._csAddonVersion = string.Empty;
			this._csAddonVersionForeground = (Brush)global::System.Windows.Media.Brushes.Black;
			this._csAddonAircraft = R.Status_AircraftMatching_Message;
			this._csAddonNotFoundVisibility = Visibility.Collapsed;
			this._supportedBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#4BAF4F");
			this._unsupportedBrush = (SolidColorBrush)new BrushConverter().ConvertFrom("#F32121");
			this._lastDeviceName = string.Empty;
			this.InitializeComponent();
			Version oldestSupportedVersion = OldestSupportedVersion;
			// With version 0.0.0 the resource's placeholders receive 0, 0 and 0 (Major, Minor,
			// Build).
			this._oldestSupportedVersion = string.Format(R.Status_CSAddonVersion_Unsupported, oldestSupportedVersion.Major, oldestSupportedVersion.Minor, oldestSupportedVersion.Build);
			SimulationPlatform = R.Status_SimulationPlatform_LookingForSimulator;
			SimulationAircraft = R.Status_SimulationPlatform_LookingForAircraft;
			// The "looking for" texts get the supported brush unless they contain "updates/tag" or
			// the None text.
			SimulationPlatformForeground = GetForeground(SimulationPlatform);
			SimulationAircraftForeground = GetForeground(SimulationAircraft);
			DeviceList.StartupFunc += RefreshDevicesAsync;
			UdpCommunication.OnStatusUpdate += OnSimulatorStatusChangedAsync;
			// Fetched firmware information goes straight to the device list; this page only reads
			// the result through DeviceList.List.
			FirmwareFetcher.OnFetched += DeviceList.LoadFirmwareInfo;
			// The device list changes on the link's thread; the cards' view follows on this one.
			BindingOperations.EnableCollectionSynchronization(DeviceList.List, DeviceList.List);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// No work on show or hide: all updates arrive through the events subscribed in the
		/// constructor.
		/// </summary>
		public async Task OnShown()
		{
		}

		public async Task OnHidden()
		{
		}

		/// <summary>
		/// Called through DeviceList.StartupFunc. It first updates the panel visibility, then looks
		/// for a qualifying cockpit device and warns when its name differs from the one being
		/// warned about.
		/// </summary>
		private async Task RefreshDevicesAsync()
		{
			string deviceName = string.Empty;
			string addonAircraft = string.Empty;
			ObservableCollectionEx<DeviceItem> items = DeviceList.List;
			if (items.Count == 0)
			{
				// Both properties change and notify only when the state flips, so repeated
				// refreshes with the same count raise nothing.
				if (NoConnectedDevicesVisibility != Visibility.Visible)
				{
					NoConnectedDevicesVisibility = Visibility.Visible;
					ConnectedDevicesVisibility = Visibility.Collapsed;
					OnPropertyChanged("ConnectedDevicesVisibility");
					OnPropertyChanged("NoConnectedDevicesVisibility");
				}
			}
			else if (ConnectedDevicesVisibility != Visibility.Visible)
			{
				NoConnectedDevicesVisibility = Visibility.Collapsed;
				ConnectedDevicesVisibility = Visibility.Visible;
				OnPropertyChanged("NoConnectedDevicesVisibility");
				OnPropertyChanged("ConnectedDevicesVisibility");
			}
			// An empty list leaves deviceName empty, so the method returns after the visibility
			// update.
			foreach (DeviceItem item in items)
			{
				if (item.Identifier.DevType != DeviceType.Cockpit)
				{
					continue;
				}
				// Only the first cockpit device with firmware newer than 5.0.3 is used: 5.0.4 and
				// 5.1.0 pass, 5.0.3 and 4.1.0 do not.
				if (new FirmwareVersionInfo("5.0.3").IsNewVersion(item.FirmwareVersion))
				{
					deviceName = item.Name.SingleLine;
					addonAircraft = AddonAircraft;
					break;
				}
			}
			if (string.IsNullOrEmpty(deviceName))
			{
				return;
			}
			// On a name change this shows the dialog, attempts navigation and then clears the
			// name.
			if (deviceName != this._lastDeviceName)
			{
				this._lastDeviceName = deviceName;
				// No call of this program waits for a device: StartupFunc runs once DeviceList holds it.
				await Task.CompletedTask;
				// addonAircraft is AddonAircraft, so the sentence's first blank is empty here.
				await Helpers.ShowMessage("WelraNia: Warning", string.Concat(new string[5] { "The following aircraft was found in the CS addon configuration:\r\n\r\n", addonAircraft, ".\r\n\r\nThe aircraft loaded in the simulator is ", deviceName, "." }), MessageBoxButton.OK);
				// The main window hosts its pages in bound frames and has no navigation service, so
				// nothing happens (with a setup page it would navigate there).
				NavigationService.GetNavigationService(App.MainWindowInstance)?.Navigate(SetupPageSource);
				this._lastDeviceName = string.Empty;
			}
		}

		/// <summary>
		/// The handler's task completes only when ApplyDeviceDetails has finished on the
		/// thread-pool thread.
		/// </summary>
		private async Task OnSimulatorStatusChangedAsync(StatusUpdate status)
		{
			await Task.Run(delegate
			{
				ApplyDeviceDetails(status);
			});
		}

		/// <summary>
		/// Works in blocks: platform, aircraft, add-on version, add-on section, then the reload
		/// check. Each block sets its properties and then notifies them.
		/// </summary>
		private void ApplyDeviceDetails(StatusUpdate status)
		{
			SimulationPlatform = status.SimulationPlatform;
			SimulationPlatformForeground = GetForeground(SimulationPlatform);
			OnPropertyChanged("SimulationPlatform");
			OnPropertyChanged("SimulationPlatformForeground");
			SimulationAircraft = status.AircraftName;
			// Exact, case-sensitive match. Only this name shows the help marker, the help cursor
			// and orange text, and any other name resets all three.
			if (status.AircraftName == "Airbus A320-251N V20")
			{
				SimulationAircraftHelp = Visibility.Visible;
				SimulationAircraftCursor = Cursors.Help;
				SimulationAircraftForeground = Brushes.Orange;
			}
			else
			{
				SimulationAircraftHelp = Visibility.Collapsed;
				SimulationAircraftCursor = Cursors.Arrow;
				SimulationAircraftForeground = GetForeground(SimulationAircraft);
			}
			OnPropertyChanged("SimulationAircraft");
			OnPropertyChanged("SimulationAircraftHelp");
			OnPropertyChanged("SimulationAircraftCursor");
			OnPropertyChanged("SimulationAircraftForeground");
			CSAddonVersion = AddonVersion;
			CSAddonAircraft = AddonAircraft;
			// When equal, the version turns orange and gets the outdated suffix. Otherwise the
			// foreground keeps its previous value, Black from the constructor.
			if (AddonVersion == this._oldestSupportedVersion)
			{
				CSAddonVersionForeground = Brushes.Orange;
				CSAddonVersion = CSAddonVersion + R.Status_CSAddonVersion_Outdated;
			}
			OnPropertyChanged("CSAddonVersion");
			OnPropertyChanged("CSAddonVersionForeground");
			OnPropertyChanged("CSAddonAircraft");
			// The section title names the connected simulator interface: MSFS, Prepar3D/FSX
			// (the SimConnect and P3Dv4 interfaces) or X-Plane.
			bool isPrepar3D = status.SimConnectConnected || status.P3Dv4Connected;
			// An empty add-on version shows the not-found panel. The first connected platform in
			// the order MSFS, 2024 flag, Prepar3D/FSX, X-Plane names it. If none is connected, the
			// title and name stay empty.
			if (string.IsNullOrEmpty(AddonVersion))
			{
				CSAddonVisibility = Visibility.Collapsed;
				CSAddonNotFoundVisibility = Visibility.Visible;
				string platformName = string.Empty;
				if (status.MsfsConnected)
				{
					platformName = R.Status_CSAddonNotFound_Msfs2020;
				}
				else if (IsMsfs2024)
				{
					platformName = R.Status_CSAddonNotFound_Msfs2024;
				}
				else if (isPrepar3D)
				{
					platformName = R.Status_CSAddonNotFound_Prepar3D;
				}
				else if (status.XPlaneConnected)
				{
					platformName = R.Status_CSAddonNotFound_XPlane;
				}
				CSAddonSectionTitle = platformName.ToUpper();
				// The dialog's task is discarded, so this thread does not wait for the user. The
				// flag is set right after the call.
				if (!this._addonWarningShown)
				{
					string message = string.Concat(R.Status_CSAddonNotFound_MessageStart, platformName, R.Status_CSAddonNotFound_MessageEnd);
					_ = Helpers.ShowMessage(R.Status_CSAddonNotFound_Title, message, MessageBoxButton.OK);
					this._addonWarningShown = true;
				}
			}
			else
			{
				// Same platform order as the not-found branch, but using the add-on names for the
				// title.
				CSAddonVisibility = Visibility.Visible;
				CSAddonNotFoundVisibility = Visibility.Collapsed;
				string addonName = string.Empty;
				if (status.MsfsConnected)
				{
					addonName = R.Status_CSAddon_Msfs2020;
				}
				else if (IsMsfs2024)
				{
					addonName = R.Status_CSAddon_Msfs2024;
				}
				else if (isPrepar3D)
				{
					addonName = R.Status_CSAddon_Prepar3D;
				}
				else if (status.XPlaneConnected)
				{
					addonName = R.Status_CSAddon_XPlane;
				}
				CSAddonSectionTitle = addonName.ToUpper();
			}
			OnPropertyChanged("CSAddonVisibility");
			OnPropertyChanged("CSAddonNotFoundVisibility");
			OnPropertyChanged("CSAddonSectionTitle");
			// The reload is requested last, after every property has been updated and notified.
			// The main window has no reload; this program's reload is the bridge restart.
			if (ReloadRequired)
			{
				UdpCommunication.OnRestartRequired?.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SolidColorBrush GetForeground(string text)
		{
			if (!string.IsNullOrEmpty(text) && (text.Contains("updates/tag") || text.Contains(R.Status_SimulationPlatform_None)))
			{
				return this._unsupportedBrush;
			}
			return this._supportedBrush;
		}

		/// <summary>
		/// Callers in this class pass the name explicitly, because the setters do not call it and
		/// CallerMemberName would supply the caller's own name instead.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Acts only while the help marker is visible, that is, after the exact A320 match. Handled
		/// stops the click from routing further.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SimulationAircraft_MouseDown(object sender, MouseButtonEventArgs e)
		{
			if (this.SimulationAircraftHelp == Visibility.Visible)
			{
				e.Handled = true;
				_ = Helpers.ShowMessage(R.Status_MissingAircraftPack_MessageBox, R.Status_MissingAircraftPack_Message, MessageBoxButton.OK);
			}
		}
	}
}
