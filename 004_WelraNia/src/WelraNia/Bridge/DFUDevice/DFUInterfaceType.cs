namespace WelraNia.Bridge.DFUDevice
{
    /// <summary>
    /// How an update device is reached: by its USB (HID) path or by a serial port. The firmware
    /// page's update flow branches on it.
    /// </summary>
    public enum DFUInterfaceType
    {
        HID,
        Serial,
    }
}
