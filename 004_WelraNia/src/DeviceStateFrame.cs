/// <summary>
/// Reads the byte at offset 4, after the header, as a payload kind passed to FlagWriter.
/// </summary>
internal class DeviceStateFrame
{
	private PayloadKind _device;

	internal PayloadKind Device
	{
		get
		{
			return _device;
		}
		private set
		{
			_device = value;
		}
	}

	internal DeviceStateFrame ApplyStatusByte(byte[] b)
	{
		int d = 4;
		FlagWriter.cwh(this, (PayloadKind)b[d++]);
		return this;
	}
}
