namespace WelraNia.Bridge.DfuDevice
{
    /// <summary>
    /// Kind of a device in firmware-update (DFU) mode, 2 bytes on the wire. Firmware lists name it
    /// as text; UNDEFINED is the value of an unknown kind.
    /// </summary>
    public enum DfuDeviceType : ushort
    {
        UNDEFINED = 0,
    }
}
