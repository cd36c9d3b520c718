namespace WelraNia.View
{
    /// <summary>
    /// The four tabs of the main window, carried by MainTab's TabChanged event.
    /// Numbered from 1, so that the default (MainWindow._previousTab before the first tab is shown) is none of them.
    /// </summary>
    public enum PageKind
    {
        Status2 = 1,
        DeviceTest2,
        FirmwareUpdate2,
        Config2,
    }
}
