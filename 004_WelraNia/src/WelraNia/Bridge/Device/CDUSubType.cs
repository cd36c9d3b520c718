namespace WelraNia.Bridge.Device
{
    public enum CDUSubType : uint
    {
        /// <summary>
        /// Each model is a single bit, so values can be combined. All sets every bit.
        /// </summary>
        Undefined = 0u,
        CDU_737NG_STM_Left = 1u,
        Cdu_737NG_STM_Right = 2u,
        Cdu_737NG_AW_Left = 4u,
        Cdu_737NG_AW_Right = 8u,
        Cdu_737MAX_Left = 16u,
        Cdu_737MAX_Right = 32u,
        Cdu_747_Left = 64u,
        Cdu_747_Right = 128u,
        Cdu_777_Left = 256u,
        Cdu_777_Right = 512u,
        All = 4294967295u,
    }
}
