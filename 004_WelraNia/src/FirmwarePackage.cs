/// <summary>
/// Holds one firmware package for a DFU device type. The constructor sets only the device type and
/// name and marks the package available, so the other fields keep their defaults.
/// </summary>
internal class FirmwarePackage {
	private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;

	private readonly string _name = string.Empty;

	private readonly WelraNia.Bridge.FirmwareVersionInfo _firmwareInfo;

	private readonly string _description = string.Empty;

	private readonly string _details = string.Empty;

	/// <summary>
	/// Minus one stands for no revision, and the constructor never changes it.
	/// </summary>
	private readonly int _revision = -1;

	private readonly bool _isAvailable;

	internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType => _deviceType;

	internal string Name => _name;

	internal WelraNia.Bridge.FirmwareVersionInfo FirmwareInfo => _firmwareInfo;

	internal string Description => _description;

	internal string Details => _details;

	internal int Revision => _revision;

	internal bool IsAvailable => _isAvailable;

	internal FirmwarePackage(WelraNia.Bridge.DfuDevice.DfuDeviceType deviceType, string name)
	{
		_deviceType = deviceType;
		// The name is stored as given, so a null argument replaces the empty default.
		_name = name;
		_isAvailable = true;
	}
}
