using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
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
		private Visibility _noConnectedDevicesVisibility;
		private Visibility _connectedDevicesVisibility;
		private string _csAddonSectionTitle;
		private Visibility _csAddonVisibility;
		private string _csAddonVersion;
		private Brush _csAddonVersionForeground;
		private string _csAddonAircraft;
		private Visibility _csAddonNotFoundVisibility;
		private readonly SolidColorBrush _supportedBrush;
		private readonly SolidColorBrush _unsupportedBrush;
		private string _lastDeviceName;
		private bool _addonWarningShown;
		private readonly string _oldestSupportedVersion;

		/// <summary>
		/// The private setters raise no PropertyChanged. Every assignment must be followed by an
		/// explicit OnPropertyChanged call, or the binding keeps showing the old value.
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
			SimulationPlatform = R.Status_SimulationPlatform_LookingForSimulator;
			SimulationAircraft = R.Status_SimulationPlatform_LookingForAircraft;
			SimulationPlatformForeground = GetForeground(SimulationPlatform);
			SimulationAircraftForeground = GetForeground(SimulationAircraft);
			// Both handlers attach to static events, so those events keep a reference to this
			// page.
			DeviceList.StartupFunc += RefreshDevicesAsync;
			UdpCommunication.OnStatusUpdate += OnSimulatorStatusChangedAsync;
			FirmwareFetcher.OnFetched += DeviceList.LoadFirmwareInfo;
			// The device list changes on the link's thread; the cards' view follows on this one.
			BindingOperations.EnableCollectionSynchronization(DeviceList.List, DeviceList.List);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public async Task OnShown()
		{
		}

		public async Task OnHidden()
		{
		}

		private async Task RefreshDevicesAsync()
		{
			ObservableCollectionEx<DeviceItem> items = DeviceList.List;
			if (items.Count == 0)
			{
				// Notifications are raised only when the visibility actually flips. Visible is the
				// enum default, so an empty first refresh raises nothing.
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
		}

		private async Task OnSimulatorStatusChangedAsync(StatusUpdate status)
		{
			// ApplyDeviceDetails runs on a thread-pool thread, so its PropertyChanged events start
			// off the UI thread.
			await Task.Run(delegate
			{
				ApplyDeviceDetails(status);
			});
		}

		private void ApplyDeviceDetails(StatusUpdate status)
		{
			SimulationPlatform = status.SimulationPlatform;
			SimulationPlatformForeground = GetForeground(SimulationPlatform);
			OnPropertyChanged("SimulationPlatform");
			OnPropertyChanged("SimulationPlatformForeground");
			SimulationAircraft = status.AircraftName;
			// This exact aircraft name turns on the help cue. Clicking it then shows the
			// missing-aircraft-pack message.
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
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private SolidColorBrush GetForeground(string text)
		{
			// Text is red when it contains "updates/tag" or the no-simulator text. Null or empty
			// text is green.
			if (!string.IsNullOrEmpty(text) && (text.Contains("updates/tag") || text.Contains(R.Status_SimulationPlatform_None)))
			{
				return this._unsupportedBrush;
			}
			return this._supportedBrush;
		}

		/// <summary>
		/// CallerMemberName only fills the name when this is called from inside a property. The
		/// callers here run outside the properties and pass names explicitly.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SimulationAircraft_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// The click is consumed only while the help cue is visible. Otherwise it passes
			// through.
			if (this.SimulationAircraftHelp == Visibility.Visible)
			{
				e.Handled = true;
				_ = Helpers.ShowMessage(R.Status_MissingAircraftPack_MessageBox, R.Status_MissingAircraftPack_Message, MessageBoxButton.OK);
			}
		}
	}
}
