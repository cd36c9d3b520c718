namespace WelraNia.Bridge.Device
{
    /// <summary>
    /// Panel kind, sent as a 4-byte value in device lists and test-mode requests. The app and the
    /// bridge only have to agree on the numbers. All addresses every device.
    /// </summary>
    public enum DeviceType : uint
    {
        Undefined = 0u,
        CDUv1 = 1u,
        CDUv2 = 2u,
        EFIS_737NG = 3u,
        MCP_737NG = 4u,
        EFIS_A320_L = 5u,
        EFIS_A320_R = 6u,
        FCU_A320 = 7u,
        Cockpit = 8u,
        DEVICE_SW_B744 = 9u,
        DEVICE_SW_B744_OVERHEADAFT = 10u,
        DEVICE_SW_B744_OVERHEADTOP = 11u,
        DEVICE_SW_B744_OVERHEADFWD = 12u,
        DEVICE_SW_B744_GLARESHIELD = 13u,
        DEVICE_SW_B744_PEDESTAL = 14u,
        DEVICE_SW_B744_PANELS = 15u,
        DEVICE_SW_B744_SIDEWALL = 16u,
        All = 4294967295u,
    }
}
