internal partial class AircraftCockpitState
    : ValueWriterBase
{
    #region fields
    /// <summary>
    /// Each field holds one binding object for the life of the instance. All fields are readonly
    /// and assigned once in the constructor, and the getters below hand out these same objects, so
    /// code that changes state sets Value on them instead of replacing them. Declaration order here
    /// does not decide the byte layout, because ReadFirstInt writes values in its own order.
    /// </summary>
    private readonly DoubleValueBinding _aircraftSystemsTimer;
    /// <summary>
    /// Gate bindings are written by ReadFirstInt with BoolWriter straight from Value, with no
    /// conversion, in the bool section near the end of the body.
    /// </summary>
    private readonly BoolValueBinding _fcuPowerGate;
    private readonly BoolValueBinding _elecBusPowerDc2Gate;
    private readonly BoolValueBinding _elecBusPowerDcEssGate;
    private readonly BoolValueBinding _elecBusPowerAc1Gate;
    private readonly BoolValueBinding _elecBusPowerAc2Gate;
    private readonly BoolValueBinding _elecBusPowerAcEssShedGate;
    /// <summary>
    /// These breaker bindings hold integers, but ReadFirstInt emits each one as the bool Value ==
    /// 1, so 1 becomes true and 0 or 2 become false. The glare shield, FCU 2, MCDU 1, instrument
    /// light pedestal and MCDU 2 breakers go through BoolFieldWriter with a StateFlag property. The
    /// other three use plain BoolWriter.
    /// </summary>
    private readonly NullableIntValueBinding _glareShieldCircuitBreaker;
    private readonly NullableIntValueBinding _xfmrEssBusCircuitBreaker;
    private readonly NullableIntValueBinding _testBoardSupplyCircuitBreaker;
    private readonly NullableIntValueBinding _fcuOneCircuitBreaker;
    private readonly NullableIntValueBinding _fcuTwoCircuitBreaker;
    private readonly NullableIntValueBinding _mcduOneCircuitBreaker;
    private readonly NullableIntValueBinding _instLightPedCircuitBreaker;
    private readonly NullableIntValueBinding _mcduTwoCircuitBreaker;
    /// <summary>
    /// Written by ReadFirstInt as a single byte after a Byte cast, as the first value of the byte
    /// section and ahead of every indicator byte.
    /// </summary>
    private readonly NullableIntValueBinding _overheadAnnLightSwitch;
    /// <summary>
    /// Both FCU lighting analog values are narrowed to Int16 in ReadFirstInt, the only Int16 writes
    /// in the layout, text lighting first. A value above 32767 would not come through that cast
    /// unchanged.
    /// </summary>
    private readonly NullableIntValueBinding _fcuLightingTextAnalog;
    private readonly NullableIntValueBinding _fcuLightingAnalog;
    /// <summary>
    /// Indicator bindings already hold bytes, so ReadFirstInt writes their Value without a cast.
    /// The EFIS 1 indicators go out in the order declared here, QNH first and ARPT last.
    /// </summary>
    private readonly ByteValueBinding _efis1QnhIndicator;
    /// <summary>
    /// The BARO STD gate of each EFIS side is written in the bool section, far from that side's
    /// indicator bytes, EFIS 1 before EFIS 2.
    /// </summary>
    private readonly BoolValueBinding _efis1BaroStdGate;
    private readonly NullableIntValueBinding _efis1BaroModeSwitch;
    /// <summary>
    /// The inch and hPa readings are the first four doubles after the timer: EFIS 1 inch, EFIS 1
    /// hPa, EFIS 2 inch, EFIS 2 hPa.
    /// </summary>
    private readonly DoubleValueBinding _efis1BaroInchNumeric;
    private readonly DoubleValueBinding _efis1BaroHpaNumeric;
    private readonly ByteValueBinding _efis1FdIndicator;
    private readonly ByteValueBinding _efis1LsIndicator;
    private readonly ByteValueBinding _efis1CstrIndicator;
    private readonly ByteValueBinding _efis1WptIndicator;
    private readonly ByteValueBinding _efis1VordIndicator;
    private readonly ByteValueBinding _efis1NdbIndicator;
    private readonly ByteValueBinding _efis1ArptIndicator;
    /// <summary>
    /// The EFIS 2 indicators follow the EFIS 1 ones directly in the byte section, QNH to ARPT in
    /// declared order. Only position separates the two sides, so swapping the groups swaps which
    /// side each byte reports.
    /// </summary>
    private readonly ByteValueBinding _efis2QnhIndicator;
    private readonly BoolValueBinding _efis2BaroStdGate;
    private readonly NullableIntValueBinding _efis2BaroModeSwitch;
    private readonly DoubleValueBinding _efis2BaroInchNumeric;
    private readonly DoubleValueBinding _efis2BaroHpaNumeric;
    private readonly ByteValueBinding _efis2FdIndicator;
    private readonly ByteValueBinding _efis2LsIndicator;
    private readonly ByteValueBinding _efis2CstrIndicator;
    private readonly ByteValueBinding _efis2WptIndicator;
    private readonly ByteValueBinding _efis2VordIndicator;
    private readonly ByteValueBinding _efis2NdbIndicator;
    private readonly ByteValueBinding _efis2ArptIndicator;
    /// <summary>
    /// From here to the APPR indicator, the byte indicators appear in ReadFirstInt in this declared
    /// order, while the gates, numerics and analogs in between go to their own sections.
    /// </summary>
    private readonly ByteValueBinding _headingVsModeIndicator;
    private readonly ByteValueBinding _trackFpaModeIndicator;
    private readonly ByteValueBinding _speedManagedIndicator;
    /// <summary>
    /// The speed, heading and vertical speed dashed gates are written one after another, right
    /// after the two BARO STD gates.
    /// </summary>
    private readonly BoolValueBinding _speedDashedGate;
    private readonly ByteValueBinding _speedModeIndicator;
    private readonly ByteValueBinding _machModeIndicator;
    /// <summary>
    /// Speed has two bindings. This numeric one goes out as a double, and the analog one below goes
    /// out as an Int32, so they sit in different sections of the buffer.
    /// </summary>
    private readonly DoubleValueBinding _speedNumeric;
    /// <summary>
    /// SpeedAnalog and VerticalSpeedAnalog are the only Int32 values ReadFirstInt writes, speed
    /// first, between the doubles and the Int16 lighting values.
    /// </summary>
    private readonly NullableIntValueBinding _speedAnalog;
    private readonly ByteValueBinding _headingManagedIndicator;
    private readonly BoolValueBinding _headingDashedGate;
    private readonly DoubleValueBinding _headingNumeric;
    private readonly ByteValueBinding _altitudeManagedIndicator;
    /// <summary>
    /// Altitude has no dashed gate and no analog binding, only the managed indicator and this
    /// double.
    /// </summary>
    private readonly DoubleValueBinding _altitudeNumeric;
    private readonly BoolValueBinding _verticalSpeedDashedGate;
    private readonly DoubleValueBinding _verticalSpeedNumeric;
    private readonly NullableIntValueBinding _verticalSpeedAnalog;
    private readonly ByteValueBinding _locIndicator;
    private readonly ByteValueBinding _ap1Indicator;
    private readonly ByteValueBinding _ap2Indicator;
    private readonly ByteValueBinding _athrIndicator;
    private readonly ByteValueBinding _expedIndicator;
    private readonly ByteValueBinding _apprIndicator;
    /// <summary>
    /// Pedestal lighting is the last double written, just before the two Int32 analog values.
    /// </summary>
    private readonly DoubleValueBinding _pedestalLightingNumeric;
    /// <summary>
    /// The CDU indicators close the byte section: all eight for CDU 1 in this order, then the same
    /// eight for CDU 2.
    /// </summary>
    private readonly ByteValueBinding _cdu1DashIndicator;
    private readonly ByteValueBinding _cdu1FailIndicator;
    private readonly ByteValueBinding _cdu1FmIndicator;
    private readonly ByteValueBinding _cdu1Fm1Indicator;
    private readonly ByteValueBinding _cdu1Fm2Indicator;
    private readonly ByteValueBinding _cdu1IndIndicator;
    private readonly ByteValueBinding _cdu1McduMenuIndicator;
    private readonly ByteValueBinding _cdu1RdyIndicator;
    private readonly ByteValueBinding _cdu2DashIndicator;
    private readonly ByteValueBinding _cdu2FailIndicator;
    private readonly ByteValueBinding _cdu2FmIndicator;
    private readonly ByteValueBinding _cdu2Fm1Indicator;
    private readonly ByteValueBinding _cdu2Fm2Indicator;
    private readonly ByteValueBinding _cdu2IndIndicator;
    private readonly ByteValueBinding _cdu2McduMenuIndicator;
    private readonly ByteValueBinding _cdu2RdyIndicator;
    /// <summary>
    /// The two display strings are not part of the ReadFirstInt layout. ReadSecondInt and
    /// ReadThirdInt each encode one of them into the buffer they are given, starting at offset 0.
    /// </summary>
    private readonly StringValueBinding _mcdu1Display;
    private readonly StringValueBinding _mcdu2Display;
    #endregion

    #region field encoder
    /// <summary>
    /// The timer is the first value ReadFirstInt writes after the header. It is cast from double to
    /// ulong, which drops the fraction, so 1234.9 is written as 1234.
    /// </summary>
    [ValueBinding("system.timers.internal.aircraftSystems", 8, false)]
    internal DoubleValueBinding AircraftSystemsTimer
    { get { return _aircraftSystemsTimer; } }
    /// <summary>
    /// FCU power is the first bool written, followed by the DC 2 and DC ESS gates. The AC gates
    /// come after the glare shield breaker rather than next to the DC gates.
    /// </summary>
    [ValueBinding("system.gates.B_FCU_POWER", 1, false)]
    internal BoolValueBinding FcuPowerGate
    { get { return _fcuPowerGate; } }
    [ValueBinding("system.gates.B_ELEC_BUS_POWER_DC_2", 1, false)]
    internal BoolValueBinding ElecBusPowerDc2Gate
    { get { return _elecBusPowerDc2Gate; } }
    [ValueBinding("system.gates.B_ELEC_BUS_POWER_DC_ESS", 1, false)]
    internal BoolValueBinding ElecBusPowerDcEssGate
    { get { return _elecBusPowerDcEssGate; } }
    [ValueBinding("system.gates.B_ELEC_BUS_POWER_AC_1", 1, false)]
    internal BoolValueBinding ElecBusPowerAc1Gate
    { get { return _elecBusPowerAc1Gate; } }
    [ValueBinding("system.gates.B_ELEC_BUS_POWER_AC_2", 1, false)]
    internal BoolValueBinding ElecBusPowerAc2Gate
    { get { return _elecBusPowerAc2Gate; } }
    [ValueBinding("system.gates.B_ELEC_BUS_POWER_AC_ESS_SHED", 1, false)]
    internal BoolValueBinding ElecBusPowerAcEssShedGate
    { get { return _elecBusPowerAcEssShedGate; } }
    /// <summary>
    /// Written as the fourth bool, between the DC ESS and AC 1 gates, through BoolFieldWriter
    /// together with StateFlagOne.
    /// </summary>
    [ValueBinding("system.switches.CB_Y05_GLARE_SHIELD", 1, false)]
    internal NullableIntValueBinding GlareShieldCircuitBreaker
    { get { return _glareShieldCircuitBreaker; } }
    /// <summary>
    /// The XFMR ESS bus, test board supply and FCU 1 breakers are the three written with plain
    /// BoolWriter, right after the vertical speed dashed gate.
    /// </summary>
    [ValueBinding("system.switches.CB_H03_XFMR_ESS_BUS", 1, false)]
    internal NullableIntValueBinding XfmrEssBusCircuitBreaker
    { get { return _xfmrEssBusCircuitBreaker; } }
    [ValueBinding("system.switches.CB_X06_TEST_BOARD_SPLY", 1, false)]
    internal NullableIntValueBinding TestBoardSupplyCircuitBreaker
    { get { return _testBoardSupplyCircuitBreaker; } }
    [ValueBinding("system.switches.CB_B05_FCU1", 1, false)]
    internal NullableIntValueBinding FcuOneCircuitBreaker
    { get { return _fcuOneCircuitBreaker; } }
    /// <summary>
    /// FCU 2 is the first breaker after FCU 1 to go through BoolFieldWriter, paired with
    /// StateFlagTwo. MCDU 1, instrument light pedestal and MCDU 2 follow, paired with
    /// StateFlagThree to StateFlagFive.
    /// </summary>
    [ValueBinding("system.switches.CB_M21_FCU2", 1, false)]
    internal NullableIntValueBinding FcuTwoCircuitBreaker
    { get { return _fcuTwoCircuitBreaker; } }
    [ValueBinding("system.switches.CB_B01_MCDU_1", 1, false)]
    internal NullableIntValueBinding McduOneCircuitBreaker
    { get { return _mcduOneCircuitBreaker; } }
    [ValueBinding(
        "system.switches.CB_Y04_INST_LIGHT_PED",
        1,
        false)]
    internal NullableIntValueBinding InstLightPedCircuitBreaker
    { get { return _instLightPedCircuitBreaker; } }
    [ValueBinding("system.switches.CB_N20_MCDU_2", 1, false)]
    internal NullableIntValueBinding McduTwoCircuitBreaker
    { get { return _mcduTwoCircuitBreaker; } }
    /// <summary>
    /// Cast to Byte before writing. In the default unchecked context an int of 257 would keep only
    /// its low eight bits and be written as 1.
    /// </summary>
    [ValueBinding("system.switches.S_OH_IN_LT_ANN_LT", 1, false)]
    internal NullableIntValueBinding OverheadAnnLightSwitch
    { get { return _overheadAnnLightSwitch; } }
    [ValueBinding(
        "system.analog.A_FCU_LIGHTING_TEXT",
        2,
        false)]
    internal NullableIntValueBinding FcuLightingTextAnalog
    { get { return _fcuLightingTextAnalog; } }
    [ValueBinding(
        "system.analog.A_FCU_LIGHTING",
        2,
        false)]
    internal NullableIntValueBinding FcuLightingAnalog
    { get { return _fcuLightingAnalog; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_QNH",
        1,
        false)]
    internal ByteValueBinding Efis1QnhIndicator
    { get { return _efis1QnhIndicator; } }
    [ValueBinding(
        "system.gates.B_FCU_EFIS1_BARO_STD",
        1,
        false)]
    internal BoolValueBinding Efis1BaroStdGate
    { get { return _efis1BaroStdGate; } }
    /// <summary>
    /// The baro mode switches also take a Byte cast and follow the annunciator light switch, EFIS 1
    /// then EFIS 2, before any indicator byte.
    /// </summary>
    [ValueBinding(
        "system.switches.S_FCU_EFIS1_BARO_MODE",
        1,
        false)]
    internal NullableIntValueBinding Efis1BaroModeSwitch
    { get { return _efis1BaroModeSwitch; } }
    [ValueBinding(
        "system.numerical.N_FCU_EFIS1_BARO_INCH",
        8,
        false)]
    internal DoubleValueBinding Efis1BaroInchNumeric
    { get { return _efis1BaroInchNumeric; } }
    [ValueBinding(
        "system.numerical.N_FCU_EFIS1_BARO_HPA",
        8,
        false)]
    internal DoubleValueBinding Efis1BaroHpaNumeric
    { get { return _efis1BaroHpaNumeric; } }
    [ValueBinding("system.indicators.I_FCU_EFIS1_FD", 1, false)]
    internal ByteValueBinding Efis1FdIndicator
    { get { return _efis1FdIndicator; } }
    [ValueBinding("system.indicators.I_FCU_EFIS1_LS", 1, false)]
    internal ByteValueBinding Efis1LsIndicator
    { get { return _efis1LsIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_CSTR",
        1,
        false)]
    internal ByteValueBinding Efis1CstrIndicator
    { get { return _efis1CstrIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_WPT",
        1,
        false)]
    internal ByteValueBinding Efis1WptIndicator
    { get { return _efis1WptIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_VORD",
        1,
        false)]
    internal ByteValueBinding Efis1VordIndicator
    { get { return _efis1VordIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_NDB",
        1,
        false)]
    internal ByteValueBinding Efis1NdbIndicator
    { get { return _efis1NdbIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS1_ARPT",
        1,
        false)]
    internal ByteValueBinding Efis1ArptIndicator
    { get { return _efis1ArptIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_QNH",
        1,
        false)]
    internal ByteValueBinding Efis2QnhIndicator
    { get { return _efis2QnhIndicator; } }
    [ValueBinding(
        "system.gates.B_FCU_EFIS2_BARO_STD",
        1,
        false)]
    internal BoolValueBinding Efis2BaroStdGate
    { get { return _efis2BaroStdGate; } }
    [ValueBinding(
        "system.switches.S_FCU_EFIS2_BARO_MODE",
        1,
        false)]
    internal NullableIntValueBinding Efis2BaroModeSwitch
    { get { return _efis2BaroModeSwitch; } }
    [ValueBinding(
        "system.numerical.N_FCU_EFIS2_BARO_INCH",
        8,
        false)]
    internal DoubleValueBinding Efis2BaroInchNumeric
    { get { return _efis2BaroInchNumeric; } }
    [ValueBinding(
        "system.numerical.N_FCU_EFIS2_BARO_HPA",
        8,
        false)]
    internal DoubleValueBinding Efis2BaroHpaNumeric
    { get { return _efis2BaroHpaNumeric; } }
    [ValueBinding("system.indicators.I_FCU_EFIS2_FD", 1, false)]
    internal ByteValueBinding Efis2FdIndicator
    { get { return _efis2FdIndicator; } }
    [ValueBinding("system.indicators.I_FCU_EFIS2_LS", 1, false)]
    internal ByteValueBinding Efis2LsIndicator
    { get { return _efis2LsIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_CSTR",
        1,
        false)]
    internal ByteValueBinding Efis2CstrIndicator
    { get { return _efis2CstrIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_WPT",
        1,
        false)]
    internal ByteValueBinding Efis2WptIndicator
    { get { return _efis2WptIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_VORD",
        1,
        false)]
    internal ByteValueBinding Efis2VordIndicator
    { get { return _efis2VordIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_NDB",
        1,
        false)]
    internal ByteValueBinding Efis2NdbIndicator
    { get { return _efis2NdbIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_EFIS2_ARPT",
        1,
        false)]
    internal ByteValueBinding Efis2ArptIndicator
    { get { return _efis2ArptIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_HEADING_VS_MODE",
        1,
        false)]
    internal ByteValueBinding HeadingVsModeIndicator
    { get { return _headingVsModeIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_TRACK_FPA_MODE",
        1,
        false)]
    internal ByteValueBinding TrackFpaModeIndicator
    { get { return _trackFpaModeIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_SPEED_MANAGED",
        1,
        false)]
    internal ByteValueBinding SpeedManagedIndicator
    { get { return _speedManagedIndicator; } }
    [ValueBinding(
        "system.gates.B_FCU_SPEED_DASHED",
        1,
        false)]
    internal BoolValueBinding SpeedDashedGate
    { get { return _speedDashedGate; } }
    [ValueBinding(
        "system.indicators.I_FCU_SPEED_MODE",
        1,
        false)]
    internal ByteValueBinding SpeedModeIndicator
    { get { return _speedModeIndicator; } }
    [ValueBinding(
        "system.indicators.I_FCU_MACH_MODE",
        1,
        false)]
    internal ByteValueBinding MachModeIndicator
    { get { return _machModeIndicator; } }
    [ValueBinding(
        "system.numerical.N_FCU_SPEED",
        8,
        false)]
    internal DoubleValueBinding SpeedNumeric
    { get { return _speedNumeric; } }
    /// <summary>
    /// The analog speed value is cast to int and written with Int32Writer after all the doubles.
    /// </summary>
    [ValueBinding("system.analog.A_FCU_SPEED", 4, false)]
    internal NullableIntValueBinding SpeedAnalog
    { get { return _speedAnalog; } }
    [ValueBinding(
        "system.indicators.I_FCU_HEADING_MANAGED",
        1,
        false)]
    internal ByteValueBinding HeadingManagedIndicator
    { get { return _headingManagedIndicator; } }
    [ValueBinding(
        "system.gates.B_FCU_HEADING_DASHED",
        1,
        false)]
    internal BoolValueBinding HeadingDashedGate
    { get { return _headingDashedGate; } }
    [ValueBinding(
        "system.numerical.N_FCU_HEADING",
        8,
        false)]
    internal DoubleValueBinding HeadingNumeric
    { get { return _headingNumeric; } }
    [ValueBinding(
        "system.indicators.I_FCU_ALTITUDE_MANAGED",
        1,
        false)]
    internal ByteValueBinding AltitudeManagedIndicator
    { get { return _altitudeManagedIndicator; } }
    [ValueBinding(
        "system.numerical.N_FCU_ALTITUDE",
        8,
        false)]
    internal DoubleValueBinding AltitudeNumeric
    { get { return _altitudeNumeric; } }
    [ValueBinding(
        "system.gates.B_FCU_VERTICALSPEED_DASHED",
        1,
        false)]
    internal BoolValueBinding VerticalSpeedDashedGate
    { get { return _verticalSpeedDashedGate; } }
    [ValueBinding("system.numerical.N_FCU_VS", 8, false)]
    internal DoubleValueBinding VerticalSpeedNumeric
    { get { return _verticalSpeedNumeric; } }
    /// <summary>
    /// Vertical speed analog is the last Int32 and is directly followed by the two Int16 lighting
    /// values.
    /// </summary>
    [ValueBinding("system.analog.A_FCU_VS", 4, false)]
    internal NullableIntValueBinding VerticalSpeedAnalog
    { get { return _verticalSpeedAnalog; } }
    [ValueBinding("system.indicators.I_FCU_LOC", 1, false)]
    internal ByteValueBinding LocIndicator
    { get { return _locIndicator; } }
    [ValueBinding("system.indicators.I_FCU_AP1", 1, false)]
    internal ByteValueBinding Ap1Indicator
    { get { return _ap1Indicator; } }
    [ValueBinding("system.indicators.I_FCU_AP2", 1, false)]
    internal ByteValueBinding Ap2Indicator
    { get { return _ap2Indicator; } }
    [ValueBinding("system.indicators.I_FCU_ATHR", 1, false)]
    internal ByteValueBinding AthrIndicator
    { get { return _athrIndicator; } }
    [ValueBinding("system.indicators.I_FCU_EXPED", 1, false)]
    internal ByteValueBinding ExpedIndicator
    { get { return _expedIndicator; } }
    [ValueBinding("system.indicators.I_FCU_APPR", 1, false)]
    internal ByteValueBinding ApprIndicator
    { get { return _apprIndicator; } }
    /// <summary>
    /// Declared after the FCU bindings but written with the doubles, as the ninth and last one.
    /// </summary>
    [ValueBinding(
        "system.numerical.N_PED_LIGHTING_PEDESTAL",
        8,
        false)]
    internal DoubleValueBinding PedestalLightingNumeric
    { get { return _pedestalLightingNumeric; } }
    [ValueBinding("system.indicators.I_CDU1_DASH", 1, false)]
    internal ByteValueBinding Cdu1DashIndicator
    { get { return _cdu1DashIndicator; } }
    [ValueBinding("system.indicators.I_CDU1_FAIL", 1, false)]
    internal ByteValueBinding Cdu1FailIndicator
    { get { return _cdu1FailIndicator; } }
    [ValueBinding("system.indicators.I_CDU1_FM", 1, false)]
    internal ByteValueBinding Cdu1FmIndicator
    { get { return _cdu1FmIndicator; } }
    [ValueBinding("system.indicators.I_CDU1_FM1", 1, false)]
    internal ByteValueBinding Cdu1Fm1Indicator
    { get { return _cdu1Fm1Indicator; } }
    [ValueBinding("system.indicators.I_CDU1_FM2", 1, false)]
    internal ByteValueBinding Cdu1Fm2Indicator
    { get { return _cdu1Fm2Indicator; } }
    [ValueBinding("system.indicators.I_CDU1_IND", 1, false)]
    internal ByteValueBinding Cdu1IndIndicator
    { get { return _cdu1IndIndicator; } }
    [ValueBinding(
        "system.indicators.I_CDU1_MCDU_MENU",
        1,
        false)]
    internal ByteValueBinding Cdu1McduMenuIndicator
    { get { return _cdu1McduMenuIndicator; } }
    [ValueBinding("system.indicators.I_CDU1_RDY", 1, false)]
    internal ByteValueBinding Cdu1RdyIndicator
    { get { return _cdu1RdyIndicator; } }
    [ValueBinding("system.indicators.I_CDU2_DASH", 1, false)]
    internal ByteValueBinding Cdu2DashIndicator
    { get { return _cdu2DashIndicator; } }
    [ValueBinding("system.indicators.I_CDU2_FAIL", 1, false)]
    internal ByteValueBinding Cdu2FailIndicator
    { get { return _cdu2FailIndicator; } }
    [ValueBinding("system.indicators.I_CDU2_FM", 1, false)]
    internal ByteValueBinding Cdu2FmIndicator
    { get { return _cdu2FmIndicator; } }
    [ValueBinding("system.indicators.I_CDU2_FM1", 1, false)]
    internal ByteValueBinding Cdu2Fm1Indicator
    { get { return _cdu2Fm1Indicator; } }
    [ValueBinding("system.indicators.I_CDU2_FM2", 1, false)]
    internal ByteValueBinding Cdu2Fm2Indicator
    { get { return _cdu2Fm2Indicator; } }
    [ValueBinding("system.indicators.I_CDU2_IND", 1, false)]
    internal ByteValueBinding Cdu2IndIndicator
    { get { return _cdu2IndIndicator; } }
    [ValueBinding(
        "system.indicators.I_CDU2_MCDU_MENU",
        1,
        false)]
    internal ByteValueBinding Cdu2McduMenuIndicator
    { get { return _cdu2McduMenuIndicator; } }
    [ValueBinding("system.indicators.I_CDU2_RDY", 1, false)]
    internal ByteValueBinding Cdu2RdyIndicator
    { get { return _cdu2RdyIndicator; } }
    /// <summary>
    /// Read by ReadSecondInt, which writes nothing and returns 0 when Value is null. An empty
    /// string still yields a full message with a length field of 0.
    /// </summary>
    [ValueBinding(
        "aircraft.mcdu1.display",
        -1,
        false)]
    internal StringValueBinding Mcdu1Display
    { get { return _mcdu1Display; } }
    /// <summary>
    /// Read by ReadThirdInt in the same way, which differs only in the leading value 2 and the end
    /// byte 5.
    /// </summary>
    [ValueBinding(
        "aircraft.mcdu2.display",
        -1,
        false)]
    internal StringValueBinding Mcdu2Display
    { get { return _mcdu2Display; } }
    #endregion

    #region construction

    /// <summary>
    /// Every binding field has to be assigned here because all of them are readonly. They are all
    /// created before Hydrate and Allocate run, so those calls receive an instance whose binding
    /// fields are all non-null.
    /// </summary>
    internal AircraftCockpitState()
    {
        // Adding a binding takes a field, a getter with its attribute and a line here. To appear
        // in the state buffer it also needs an explicit write in ReadFirstInt at a chosen
        // position, because that method names each binding itself.
        _aircraftSystemsTimer = new DoubleValueBinding();
        _fcuPowerGate = new BoolValueBinding();
        _elecBusPowerDc2Gate = new BoolValueBinding();
        _elecBusPowerDcEssGate = new BoolValueBinding();
        _elecBusPowerAc1Gate = new BoolValueBinding();
        _elecBusPowerAc2Gate = new BoolValueBinding();
        _elecBusPowerAcEssShedGate = new BoolValueBinding();
        _glareShieldCircuitBreaker = new NullableIntValueBinding();
        _xfmrEssBusCircuitBreaker = new NullableIntValueBinding();
        _testBoardSupplyCircuitBreaker = new NullableIntValueBinding();
        _fcuOneCircuitBreaker = new NullableIntValueBinding();
        _fcuTwoCircuitBreaker = new NullableIntValueBinding();
        _mcduOneCircuitBreaker = new NullableIntValueBinding();
        _instLightPedCircuitBreaker = new NullableIntValueBinding();
        _mcduTwoCircuitBreaker = new NullableIntValueBinding();
        _overheadAnnLightSwitch = new NullableIntValueBinding();
        _fcuLightingTextAnalog = new NullableIntValueBinding();
        _fcuLightingAnalog = new NullableIntValueBinding();
        _efis1QnhIndicator = new ByteValueBinding();
        _efis1BaroStdGate = new BoolValueBinding();
        _efis1BaroModeSwitch = new NullableIntValueBinding();
        _efis1BaroInchNumeric = new DoubleValueBinding();
        _efis1BaroHpaNumeric = new DoubleValueBinding();
        _efis1FdIndicator = new ByteValueBinding();
        _efis1LsIndicator = new ByteValueBinding();
        _efis1CstrIndicator = new ByteValueBinding();
        _efis1WptIndicator = new ByteValueBinding();
        _efis1VordIndicator = new ByteValueBinding();
        _efis1NdbIndicator = new ByteValueBinding();
        _efis1ArptIndicator = new ByteValueBinding();
        _efis2QnhIndicator = new ByteValueBinding();
        _efis2BaroStdGate = new BoolValueBinding();
        _efis2BaroModeSwitch = new NullableIntValueBinding();
        _efis2BaroInchNumeric = new DoubleValueBinding();
        _efis2BaroHpaNumeric = new DoubleValueBinding();
        _efis2FdIndicator = new ByteValueBinding();
        _efis2LsIndicator = new ByteValueBinding();
        _efis2CstrIndicator = new ByteValueBinding();
        _efis2WptIndicator = new ByteValueBinding();
        _efis2VordIndicator = new ByteValueBinding();
        _efis2NdbIndicator = new ByteValueBinding();
        _efis2ArptIndicator = new ByteValueBinding();
        _headingVsModeIndicator = new ByteValueBinding();
        _trackFpaModeIndicator = new ByteValueBinding();
        _speedManagedIndicator = new ByteValueBinding();
        _speedDashedGate = new BoolValueBinding();
        _speedModeIndicator = new ByteValueBinding();
        _machModeIndicator = new ByteValueBinding();
        _speedNumeric = new DoubleValueBinding();
        _speedAnalog = new NullableIntValueBinding();
        _headingManagedIndicator = new ByteValueBinding();
        _headingDashedGate = new BoolValueBinding();
        _headingNumeric = new DoubleValueBinding();
        _altitudeManagedIndicator = new ByteValueBinding();
        _altitudeNumeric = new DoubleValueBinding();
        _verticalSpeedDashedGate = new BoolValueBinding();
        _verticalSpeedNumeric = new DoubleValueBinding();
        _verticalSpeedAnalog = new NullableIntValueBinding();
        _locIndicator = new ByteValueBinding();
        _ap1Indicator = new ByteValueBinding();
        _ap2Indicator = new ByteValueBinding();
        _athrIndicator = new ByteValueBinding();
        _expedIndicator = new ByteValueBinding();
        _apprIndicator = new ByteValueBinding();
        _pedestalLightingNumeric = new DoubleValueBinding();
        _cdu1DashIndicator = new ByteValueBinding();
        _cdu1FailIndicator = new ByteValueBinding();
        _cdu1FmIndicator = new ByteValueBinding();
        _cdu1Fm1Indicator = new ByteValueBinding();
        _cdu1Fm2Indicator = new ByteValueBinding();
        _cdu1IndIndicator = new ByteValueBinding();
        _cdu1McduMenuIndicator = new ByteValueBinding();
        _cdu1RdyIndicator = new ByteValueBinding();
        _cdu2DashIndicator = new ByteValueBinding();
        _cdu2FailIndicator = new ByteValueBinding();
        _cdu2FmIndicator = new ByteValueBinding();
        _cdu2Fm1Indicator = new ByteValueBinding();
        _cdu2Fm2Indicator = new ByteValueBinding();
        _cdu2IndIndicator = new ByteValueBinding();
        _cdu2McduMenuIndicator = new ByteValueBinding();
        _cdu2RdyIndicator = new ByteValueBinding();
        _mcdu1Display = new StringValueBinding();
        _mcdu2Display = new StringValueBinding();
        // Hydrate runs with 0 once every binding exists and before the buffer size is computed.
        this.Hydrate(0);
        // The size is computed from the fully built instance, so this call has to stay after all
        // the field assignments and Hydrate.
        this.Allocate(
            ObjectIndexer.Measure(GetType(), this)
            + GetHeaderSize()
            + 1);
    }
    #endregion
}
