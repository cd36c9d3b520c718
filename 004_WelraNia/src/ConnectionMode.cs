/// <summary>
/// Byte-sized link state: no connection, a serial link or a USB link.
/// </summary>
internal enum ConnectionMode : byte
{
	Disconnected,
	Serial,
	Usb
}
