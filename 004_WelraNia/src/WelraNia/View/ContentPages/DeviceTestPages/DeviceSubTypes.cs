namespace WelraNia.Bridge.Device
{
    // Sub-types of the test-page panels, as DeviceUpdate reports them in its sub-type field. Like
    // CDUSubType each model is a single bit.

    public enum CDUv1_SubType : uint
    {
        Undefined = 0u,
        CDUv1_737NG_STM_Left = 1u,
        CDUv1_737NG_STM_Right = 2u,
        CDUv1_737NG_AW_Left = 4u,
        CDUv1_737NG_AW_Right = 8u,
        CDUv1_A320_L = 16u,
        CDUv1_A320_R = 32u,
        CDUv1_777_Left = 64u,
        CDUv1_777_Right = 128u,
        CDUv1_787_Left = 256u,
        CDUv1_787_Right = 512u,
    }

    public enum CDUv2_SubType : uint
    {
        Undefined = 0u,
        CDUv2_737NG_Left = 1u,
        CDUv2_737NG_Right = 2u,
        CDUv2_737MAX_Left = 4u,
        CDUv2_737MAX_Right = 8u,
        Airbus_A320 = 16u,
        Airbus_A321 = 32u,
    }

    public enum EfisSubType : uint
    {
        Undefined = 0u,
        Efis_737NG_v1_Left = 1u,
        Efis_737NG_v1_Right = 2u,
        Efis_737NG_v2_Left = 4u,
        Efis_737NG_v2_Right = 8u,
    }

    public enum MCP_737NG_SubType : uint
    {
        Undefined = 0u,
        MCP_737NG_CA = 1u,
        MCP_737NG_B = 2u,
        MCP_737NG_CM = 4u,
    }

    public enum EFIS_A320_L_SubType : uint
    {
        Undefined = 0u,
        EFIS_BandC1 = 1u,
        EFIS_BandC2 = 2u,
    }

    public enum EFIS_A320_R_SubType : uint
    {
        Undefined = 0u,
        EFIS_A320_R_Left = 1u,
        EFIS_A320_R_Right = 2u,
    }

    public enum FCU_A320_SubType : uint
    {
        Undefined = 0u,
        Integrated_A320CL = 1u,
        Standard_A320CL = 2u,
    }
}
