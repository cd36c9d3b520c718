/*
 * Drives a WPF test page for a CDU flight-control device. It shows a device picture sized to the
 * layout, lets the user toggle five indicator lights and set backlight and screen brightness, and
 * mirrors button presses reported over UDP. The page is built through CreateAsync, which runs the
 * private constructor and then awaits the image setup. Each change is first written into the
 * shared device object, and then RefreshState sends that whole object through UdpTransport.
 * Bindings learn of changes through PropertyChanged, which is raised after the send.
 */
namespace WelraNia.View.ContentPages.DeviceTestPages
{
	/// <summary>
	/// CDU.xaml 的交互逻辑
	/// </summary>
	public partial class CDU : global::System.Windows.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged, IDeviceTestPage
	{
		#region INotifyPropertyChanged

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([global::System.Runtime.CompilerServices.CallerMemberName] global::System.String propertyName = null) =>
				this.PropertyChanged?.Invoke(sender: this, e: new global::System.ComponentModel.PropertyChangedEventArgs(propertyName: propertyName));

		#endregion

		#region 设备与皮肤信息

		public global::System.Windows.Media.Imaging.BitmapImage DeviceImage { get; private set; }
		public double DeviceImageWidth { get; private set; }
		private readonly global::WelraNia.Bridge.Device.DeviceIdentifier _DeviceIdentifier;
		/// <summary>
		/// Holds the light flags and brightness bytes; every setter on this page writes here, and
		/// RunLightUpdate sends the whole object.
		/// </summary>
		private readonly global::CduDevice _FlightControlDevice;
		private readonly string _DeviceImageFolderName;
		/// <summary>
		/// Starts at 0, while DeviceImageSizeChanged only picks 1 to 3, so the first valid size
		/// change always loads an image.
		/// </summary>
		private int _DeviceImageIndex;

		#endregion

		#region 亮度调节

		/// <summary>
		/// The setter rounds to a byte, so 127.6 becomes 128, and starts the send without awaiting
		/// it; no PropertyChanged is raised here.
		/// </summary>
		public double BrightnessBacklight
		{
			get => this._FlightControlDevice.Backlight;
			set
			{
				this._FlightControlDevice.Backlight = (byte)global::System.Math.Round(value);
				_ = this.RefreshState();
			}
		}
		public double BrightnessScreen
		{
			get => this._FlightControlDevice.ScreenBrightness;
			set
			{
				this._FlightControlDevice.ScreenBrightness = (byte)global::System.Math.Round(value);
				_ = this.RefreshState();
			}
		}

		#endregion

		#region 图片

		/// <summary>
		/// Keyed by the bit index of UDP input and built with a default of false.
		/// </summary>
		public global::WelraNia.Common.DictionaryEx<int, bool> ButtonPressed { get; private set; } = new global::WelraNia.Common.DictionaryEx<int, bool>(defaultValue: false);
		/// <summary>
		/// Indices 0 to 4 match LightName and the device's Lights; entries stay null until
		/// ResetState fills them.
		/// </summary>
		public global::System.Windows.Media.Brush[] LightState { get; private set; } = new global::System.Windows.Media.Brush[5];
		/// <summary>
		/// The fifth name stays empty unless the constructor recognises the subtype.
		/// </summary>
		public global::System.String[] LightName { get; } = new global::System.String[] { "Dspy", "Fail", "Mcdu", "Memo", string.Empty };
		private readonly global::System.Windows.Media.Brush _White = new global::System.Windows.Media.SolidColorBrush(color: System.Windows.Media.Color.FromRgb(r: 255, g: 255, b: 255));
		/// <summary>
		/// Dark grey brush used as the "off" colour; SetLightState tells on from off by comparing
		/// against this exact instance.
		/// </summary>
		private readonly global::System.Windows.Media.Brush _WhiteLight = new global::System.Windows.Media.SolidColorBrush(color: System.Windows.Media.Color.FromRgb(r: 50, g: 50, b: 50));
		private readonly global::System.Windows.Media.Brush _Amber = new global::System.Windows.Media.SolidColorBrush(color: System.Windows.Media.Color.FromRgb(r: 255, g: 145, b: 0));

		#endregion

		#region 尺寸

		public double RightMaxWidth
		{
			get => this._RightMaxWidth;
			set
			{
				this._RightMaxWidth = value;
				this.OnPropertyChanged(propertyName: "RightMaxWidth");
			}
		}
		/// <summary>
		/// Used until the canvas reports a nonzero item height.
		/// </summary>
		private global::System.Double _RightMaxWidth = 200;

		#endregion

		#region 构造与重置

		/// <summary>
		/// Turns all lights on and sets both brightness values to 255. With inConstructor true, it
		/// skips the send and notifications. That path runs synchronously, because SetLightState
		/// with reset returns before any await.
		/// </summary>
		public async global::System.Threading.Tasks.Task ResetState(global::System.Boolean inConstructor)
		{
			for (global::System.Int32 i = 0; i < this.LightState.Length; i++)
				await this.SetLightState(index: i, reset: true);
			this._FlightControlDevice.Backlight = 255;
			this._FlightControlDevice.ScreenBrightness = 255;
			if (inConstructor) return;
			await this.RefreshState();
			this.OnPropertyChanged(propertyName: nameof(this.LightState));
			this.OnPropertyChanged(propertyName: nameof(this.BrightnessBacklight));
			this.OnPropertyChanged(propertyName: nameof(this.BrightnessScreen));
		}
		[global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions: global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private CDU(global::WelraNia.Bridge.Device.DeviceIdentifier deviceIdentifier)
		{
			this._DeviceIdentifier = deviceIdentifier;
			// Fetches the device by serial number and casts it to CduDevice.
			this._FlightControlDevice = (global::CduDevice)global::WelraNia.Bridge.FlightControl.FlightControlFactory.GetFlightControlDevice(deviceIdentifier.SerialNumber);
			// Runs before InitializeComponent, so the light brushes are set before bindings first
			// read them.
			_ = this.ResetState(inConstructor: true);
			// Static event: every page receives input for all devices, and UpdateButtonsState
			// filters by serial number.
			global::UdpTransport.ButtonInputReceived += this.UpdateButtonsState;
			this.InitializeComponent();
			// The subtype picks the image folder and names the fifth light. Unknown subtypes leave
			// the folder name null and the fifth name empty.
			switch (global::WelraNia.Bridge.FlightControl.FlightControlFactory.GetSubType(deviceIdentifier: deviceIdentifier))
			{
				case WelraNia.Bridge.Device.CDUSubType.Cdu_737NG_AW_Left: this._DeviceImageFolderName = "Cdu_737NG_AW_Left"; this.LightName[4] = "Light5"; break;
				case WelraNia.Bridge.Device.CDUSubType.Cdu_737NG_AW_Right: this._DeviceImageFolderName = "Cdu_737NG_AW_Right"; this.LightName[4] = "Light5"; break;
				case WelraNia.Bridge.Device.CDUSubType.CDU_737NG_STM_Left: this._DeviceImageFolderName = "Cdu_737NG_STM_Left"; this.LightName[4] = "Light5"; break;
				case WelraNia.Bridge.Device.CDUSubType.Cdu_737NG_STM_Right: this._DeviceImageFolderName = "Cdu_737NG_STM_Right"; this.LightName[4] = "Light5"; break;
				default: return;
			}
		}

		#endregion

		#region 异步加载

		/// <summary>
		/// 构造
		/// </summary>
		internal static async global::System.Threading.Tasks.Task<CDU> CreateAsync(global::WelraNia.Bridge.Device.DeviceIdentifier deviceIdentifier)
		{
			// The constructor is private, so pages are only obtained here, with the image set
			// before return.
			CDU device = new CDU(deviceIdentifier: deviceIdentifier);
			await device.SetDeviceImageFromIdentifierAsync();
			return device;
		}

		#endregion

		#region 设备通信

		/// <summary>
		/// 将当前灯光与亮度状态发送到设备.
		/// </summary>
		private async global::System.Threading.Tasks.Task RefreshState()
		{
			// ExecuteAsync is handed RunLightUpdate as the callback that performs the send.
			await global::UdpTransport.ExecuteAsync(this.RunLightUpdate);
		}
		private async global::System.Threading.Tasks.Task RunLightUpdate(global::UdpTransport transport)
		{
			await transport.SendAsync(this._FlightControlDevice);
		}
		/// <summary>
		/// 根据设备上报的输入更新按键状态.
		/// </summary>
		private async global::System.Threading.Tasks.Task UpdateButtonsState(global::BitUnpacker input)
		{
			// Ignores input reported for other devices.
			if (!global::System.String.Equals(input.SerialNumber, this._DeviceIdentifier.SerialNumber)) return;
			await global::System.Threading.Tasks.Task.Run(() =>
			{
				for (global::System.Int32 i = 0; i < input.unpackedBits.Length; i++)
				{
					global::System.Boolean pressed = input.unpackedBits[i];
					// Only bits that differ from the mask are written; for example, pressed true
					// with mask true leaves the entry unchanged. This runs on a thread-pool
					// thread.
					if (pressed != input.maskBits[i]) this.ButtonPressed[i] = pressed;
				}
			});
		}
		/// <summary>
		/// 切换指定指示灯的状态, 重置时点亮.
		/// </summary>
		private async global::System.Threading.Tasks.Task SetLightState(global::System.Int32 index, global::System.Boolean reset = false)
		{
			global::System.Windows.Media.Brush offBrush = this._WhiteLight;
			global::System.Windows.Media.Brush onBrush;
			// Index 3 glows amber and indices 0, 1, 2 and 4 glow white; any other index is
			// ignored.
			switch (index)
			{
				case 3: onBrush = this._Amber; break;
				case 0:
				case 1:
				case 2:
				case 4: onBrush = this._White; break;
				default: return;
			}
			// Toggles the light: if it currently shows the off brush it turns on, otherwise (on,
			// or still null) it turns off. Reset forces it on. Example: a light showing _White
			// becomes _WhiteLight.
			global::System.Boolean isOn = reset || this.LightState[index] == offBrush;
			this._FlightControlDevice.Lights[index] = isOn;
			this.LightState[index] = isOn ? onBrush : offBrush;
			// On reset, sending is skipped so ResetState can send once for all lights.
			if (reset) return;
			await this.RefreshState();
			this.OnPropertyChanged(propertyName: nameof(this.LightState));
		}

		#endregion

		#region 窗口与按钮操作

		/// <summary>
		/// 窗口尺寸变更时修正所有UI参数.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions: global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CanvasSizeChanged(global::System.Object sender, global::System.Windows.SizeChangedEventArgs e)
		{
			// A height of 0 means layout has not happened yet.
			if (global::WelraNia.View.UserControls.HoneycombCanvas.GetItemHeight(obj: this) == 0) return;
			// Multiplying and then dividing by the multiplier cancels out, giving height minus top
			// offset, tile margin and bottom offset. For example, 600 - 40 - 20 - 40 = 500.
			this.RightMaxWidth = (global::WelraNia.View.UserControls.HoneycombCanvas.GetItemHeight(obj: this) * global::WelraNia.Configuration.SizeData.UiSizeMultiplier
				- global::WelraNia.Configuration.SizeData.DevicePageRightMaxWidthTopOffset * global::WelraNia.Configuration.SizeData.UiSizeMultiplier
				- global::WelraNia.Configuration.SizeData.DevicePageRightMaxWidthTileMargin * global::WelraNia.Configuration.SizeData.UiSizeMultiplier
				- global::WelraNia.Configuration.SizeData.DevicePageRightMaxWidthBottomOffset * global::WelraNia.Configuration.SizeData.UiSizeMultiplier) / global::WelraNia.Configuration.SizeData.UiSizeMultiplier;
		}
		/// <summary>
		/// 设备图片大小变更事件
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(methodImplOptions: global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DeviceImageSizeChanged(global::System.Object sender, global::System.Windows.SizeChangedEventArgs e)
		{
			if (global::WelraNia.View.UserControls.HoneycombCanvas.GetItemHeight(obj: this) == 0) return;
			if (!(sender is global::System.Windows.FrameworkElement element)) return;
			// Scaled widths up to 400 use image 1, those above 800 use image 3, and the rest use
			// image 2. For example, 300 × 1.5 = 450 selects image 2.
			double imageWidth = element.RenderSize.Width * WelraNia.Configuration.SizeData.UiSizeMultiplier;
			int imageIndex;
			if (imageWidth <= 400)
				imageIndex = 1;
			else if (imageWidth > 800)
				imageIndex = 3;
			else
				imageIndex = 2;
			// The image and DeviceImageWidth are only updated when the size bucket changes.
			if (imageIndex == this._DeviceImageIndex) return;
			this._DeviceImageIndex = imageIndex;
			// Loads the image from the application's resources, in the folder chosen by the
			// subtype.
			this.DeviceImage = new global::System.Windows.Media.Imaging.BitmapImage(uriSource: new global::System.Uri(global::System.String.Format("pack://application:,,,/Images/Device/CDU/{0}/{1}.png", this._DeviceImageFolderName, imageIndex), false));
			this.OnPropertyChanged(propertyName: nameof(this.DeviceImage));
			this.DeviceImageWidth = imageWidth;
			this.OnPropertyChanged(propertyName: nameof(this.DeviceImageWidth));
		}
		/// <summary>
		/// 切换被点击指示灯的状态.
		/// </summary>
		private async void ButtonPreviewMouseLeftButtonUp(object sender, global::System.Windows.Input.MouseButtonEventArgs e)
		{
			// Each light's Label carries its light index as integer Content.
			if (sender is System.Windows.Controls.Label label && label.Content is int i)
				await this.SetLightState(index: i);
			e.Handled = true;
		}
		/// <summary>
		/// 通过键盘切换指示灯的状态.
		/// </summary>
		private async void ButtonKeyUp(object sender, global::System.Windows.Input.KeyEventArgs e)
		{
			if (sender is System.Windows.Controls.Label label && label.ToolTip is System.Windows.Controls.ToolTip && label.Content is int i)
			{
				// Tab returns before setting Handled, so focus navigation still works; every other
				// key is marked handled.
				if (e.Key == global::System.Windows.Input.Key.Tab) return;
				if (e.Key == global::System.Windows.Input.Key.Return || e.Key == global::System.Windows.Input.Key.Space)
					await this.SetLightState(index: i);
			}
			e.Handled = true;
		}

		#endregion
	}
}
