namespace WelraNia.View
{
    /// <summary>
    /// The four tabs of the main window, carried by MainTab's TabChanged event.
    /// </summary>
    public enum PageKind
    {
        Status2,
        DeviceTest2,
        FirmwareUpdate2,
        Config2,
    }
}
