/// <summary>
/// Declares one binding object per named simulator value: timers, power gates, circuit-breaker and
/// panel switches, brightness analogs, baro numerics, FCU and CDU indicator lamps, and the two MCDU
/// display strings. Each binding carries a DataRef attribute with a dotted key, a number and a
/// flag. The constructor first creates every binding, then passes the finished instance to
/// SwitchBank twice: once with 0, and once with a value summed from SizeCalculator, Layout.Padding
/// and one. The properties are get-only, so a new binding must be declared with its attribute and
/// also created in the constructor before those calls. The seven StatusFlag booleans have no
/// attribute and can be set freely.
/// </summary>
internal class A322SimVars : PayloadEncoderBase
{
    /// <summary>
    /// These seven flags are plain settable booleans with no DataRef attribute, so they stand apart
    /// from the keyed bindings below. Each one starts as false, the default for bool, until
    /// something assigns it.
    /// </summary>
    internal bool StatusFlagOne { get; set; }
    internal bool StatusFlagTwo { get; set; }
    internal bool StatusFlagThree { get; set; }
    internal bool StatusFlagFour { get; set; }
    internal bool StatusFlagFive { get; set; }
    internal bool StatusFlagSix { get; set; }
    internal bool StatusFlagSeven { get; set; }

    /// <summary>
    /// Every binding property is a get-only auto-property, which C# only lets the constructor
    /// assign. Any property that is not created here stays null for the life of the object, and
    /// anything reading it would then hit a null reference.
    /// </summary>
    internal A322SimVars()
    {
        // The object created for each property must be assignable to that property's declared
        // type. Gates get GateDataField, switches and analogs get NullableIntDataField, numerics
        // and the timer get DoubleDataField, and lamps get ByteDataRefBinding; a mismatch fails to
        // compile.
        AircraftSystemsTimer = new DoubleDataField();
        FcuPowerGate = new GateDataField();
        ElecBusPowerDc2Gate = new GateDataField();
        ElecBusPowerDcEssGate = new GateDataField();
        ElecBusPowerAc1Gate = new GateDataField();
        ElecBusPowerAc2Gate = new GateDataField();
        ElecBusPowerAcEssShedGate = new GateDataField();
        CbY05GlareShieldSwitch = new NullableIntDataField();
        CbH03XfmrEssBusSwitch = new NullableIntDataField();
        CbX06TestBoardSplySwitch = new NullableIntDataField();
        CbB05Fcu1Switch = new NullableIntDataField();
        CbM21Fcu2Switch = new NullableIntDataField();
        CbB01McduOneSwitch = new NullableIntDataField();
        CbY04InstLightPedSwitch = new NullableIntDataField();
        CbN20McduTwoSwitch = new NullableIntDataField();
        OhInLtAnnLtSwitch = new NullableIntDataField();
        FcuLightingTextAnalog = new NullableIntDataField();
        FcuLightingAnalog = new NullableIntDataField();
        FcuEfis1QnhIndicator = new ByteDataRefBinding();
        FcuEfis1BaroStdGate = new GateDataField();
        FcuEfis1BaroModeSwitch = new NullableIntDataField();
        FcuEfis1BaroInchNumeric = new DoubleDataField();
        FcuEfis1BaroHpaNumeric = new DoubleDataField();
        FcuEfis1FdIndicator = new ByteDataRefBinding();
        FcuEfis1LsIndicator = new ByteDataRefBinding();
        FcuEfis1CstrIndicator = new ByteDataRefBinding();
        FcuEfis1WptIndicator = new ByteDataRefBinding();
        FcuEfis1VordIndicator = new ByteDataRefBinding();
        FcuEfis1NdbIndicator = new ByteDataRefBinding();
        FcuEfis1ArptIndicator = new ByteDataRefBinding();
        FcuEfis2QnhIndicator = new ByteDataRefBinding();
        FcuEfis2BaroStdGate = new GateDataField();
        FcuEfis2BaroModeSwitch = new NullableIntDataField();
        FcuEfis2BaroInchNumeric = new DoubleDataField();
        FcuEfis2BaroHpaNumeric = new DoubleDataField();
        FcuEfis2FdIndicator = new ByteDataRefBinding();
        FcuEfis2LsIndicator = new ByteDataRefBinding();
        FcuEfis2CstrIndicator = new ByteDataRefBinding();
        FcuEfis2WptIndicator = new ByteDataRefBinding();
        FcuEfis2VordIndicator = new ByteDataRefBinding();
        FcuEfis2NdbIndicator = new ByteDataRefBinding();
        FcuEfis2ArptIndicator = new ByteDataRefBinding();
        FcuHeadingVsModeIndicator = new ByteDataRefBinding();
        FcuTrackFpaModeIndicator = new ByteDataRefBinding();
        FcuSpeedManagedIndicator = new ByteDataRefBinding();
        FcuSpeedDashedGate = new GateDataField();
        FcuSpeedModeIndicator = new ByteDataRefBinding();
        FcuMachModeIndicator = new ByteDataRefBinding();
        FcuSpeedNumeric = new DoubleDataField();
        FcuSpeedAnalog = new NullableIntDataField();
        FcuHeadingManagedIndicator = new ByteDataRefBinding();
        FcuHeadingDashedGate = new GateDataField();
        FcuHeadingNumeric = new DoubleDataField();
        FcuAltitudeManagedIndicator = new ByteDataRefBinding();
        FcuAltitudeNumeric = new DoubleDataField();
        FcuVerticalSpeedDashedGate = new GateDataField();
        FcuVerticalSpeedNumeric = new DoubleDataField();
        FcuVerticalSpeedAnalog = new NullableIntDataField();
        FcuLocIndicator = new ByteDataRefBinding();
        FcuAp1Indicator = new ByteDataRefBinding();
        FcuAp2Indicator = new ByteDataRefBinding();
        FcuAthrIndicator = new ByteDataRefBinding();
        FcuExpedIndicator = new ByteDataRefBinding();
        FcuApprIndicator = new ByteDataRefBinding();
        PedLightingPedestalNumeric = new DoubleDataField();
        Cdu1DashIndicator = new ByteDataRefBinding();
        Cdu1FailIndicator = new ByteDataRefBinding();
        Cdu1FmIndicator = new ByteDataRefBinding();
        Cdu1Fm1Indicator = new ByteDataRefBinding();
        Cdu1Fm2Indicator = new ByteDataRefBinding();
        Cdu1IndIndicator = new ByteDataRefBinding();
        Cdu1McduMenuIndicator = new ByteDataRefBinding();
        Cdu1RdyIndicator = new ByteDataRefBinding();
        Cdu2DashIndicator = new ByteDataRefBinding();
        Cdu2FailIndicator = new ByteDataRefBinding();
        Cdu2FmIndicator = new ByteDataRefBinding();
        Cdu2Fm1Indicator = new ByteDataRefBinding();
        Cdu2Fm2Indicator = new ByteDataRefBinding();
        Cdu2IndIndicator = new ByteDataRefBinding();
        Cdu2McduMenuIndicator = new ByteDataRefBinding();
        Cdu2RdyIndicator = new ByteDataRefBinding();
        // The two display strings are created last, so every binding already exists when
        // SwitchBank is called on the next lines.
        Mcdu1Display = new StringDataField();
        Mcdu2Display = new StringDataField();
        // This call runs only after every binding above has been assigned, so it never receives
        // this instance with a binding still null.
        SwitchBank.SecondSwitch(this, 0);
        // The offset passed here is SizeCalculator.Calculate(GetType(), this) plus
        // Layout.Padding(this) plus one. For example, a size of 400 and a padding of 4 would pass
        // 405. GetType() returns the runtime type, so an instance of a subclass would be measured
        // as that subclass, not as A322SimVars.
        SwitchBank.ThirdSwitch(this, SizeCalculator.Calculate(GetType(), this) + Layout.Padding(this) + 1);
    }

    /// <summary>
    /// Like every DoubleDataField in this class, the timer is declared with 8 as its DataRef
    /// number, and like every binding here it passes false as the flag.
    /// </summary>
    [DataRef("system.timers.internal.aircraftSystems", 8, false)]
    internal DoubleDataField AircraftSystemsTimer { get; }

    #region BASIC SYSTEMS
    #region OVERHEAD
    #region AIRCRAFT SYSTEMS
    #region ELEC
    /// <summary>
    /// Every gate in this class is declared with 1 as its DataRef number. The FCU power gate sits
    /// with the electrical bus gates under the ELEC region.
    /// </summary>
    [DataRef("system.gates.B_FCU_POWER", 1, false)]
    internal GateDataField FcuPowerGate { get; }
    [DataRef("system.gates.B_ELEC_BUS_POWER_DC_2", 1, false)]
    internal GateDataField ElecBusPowerDc2Gate { get; }
    [DataRef("system.gates.B_ELEC_BUS_POWER_DC_ESS", 1, false)]
    internal GateDataField ElecBusPowerDcEssGate { get; }
    [DataRef("system.gates.B_ELEC_BUS_POWER_AC_1", 1, false)]
    internal GateDataField ElecBusPowerAc1Gate { get; }
    [DataRef("system.gates.B_ELEC_BUS_POWER_AC_2", 1, false)]
    internal GateDataField ElecBusPowerAc2Gate { get; }
    [DataRef("system.gates.B_ELEC_BUS_POWER_AC_ESS_SHED", 1, false)]
    internal GateDataField ElecBusPowerAcEssShedGate { get; }
    #endregion
    #endregion

    #region ELECTRICAL
    /// <summary>
    /// Circuit-breaker switches use NullableIntDataField with a DataRef number of 1. The CB keys
    /// follow the pattern CB_, then a panel position, then a name, all under "system.switches.".
    /// </summary>
    [DataRef("system.switches.CB_Y05_GLARE_SHIELD", 1, false)]
    internal NullableIntDataField CbY05GlareShieldSwitch { get; }
    [DataRef("system.switches.CB_H03_XFMR_ESS_BUS", 1, false)]
    internal NullableIntDataField CbH03XfmrEssBusSwitch { get; }
    [DataRef("system.switches.CB_X06_TEST_BOARD_SPLY", 1, false)]
    internal NullableIntDataField CbX06TestBoardSplySwitch { get; }
    #endregion

    #region FLIGHT CONTROLS
    /// <summary>
    /// The FCU1 and FCU2 breaker switches are grouped under FLIGHT CONTROLS, separate from the FCU
    /// lamp and numeric bindings declared later.
    /// </summary>
    [DataRef("system.switches.CB_B05_FCU1", 1, false)]
    internal NullableIntDataField CbB05Fcu1Switch { get; }
    [DataRef("system.switches.CB_M21_FCU2", 1, false)]
    internal NullableIntDataField CbM21Fcu2Switch { get; }
    #endregion

    #region MCDU CBs
    [DataRef("system.switches.CB_B01_MCDU_1", 1, false)]
    internal NullableIntDataField CbB01McduOneSwitch { get; }
    [DataRef("system.switches.CB_N20_MCDU_2", 1, false)]
    internal NullableIntDataField CbN20McduTwoSwitch { get; }
    #endregion

    #region INSTRUMENT LIGHTING
    [DataRef("system.switches.CB_Y04_INST_LIGHT_PED", 1, false)]
    internal NullableIntDataField CbY04InstLightPedSwitch { get; }
    #endregion

    /// <summary>
    /// This switch is declared inside OVERHEAD but outside the ELECTRICAL subregions, and its key
    /// uses the S_ prefix rather than CB_.
    /// </summary>
    [DataRef("system.switches.S_OH_IN_LT_ANN_LT", 1, false)]
    internal NullableIntDataField OhInLtAnnLtSwitch { get; }
    #endregion
    #endregion

    #region ANARLOG BRIGHTNESS
    /// <summary>
    /// Both lighting analogs use 2 as their DataRef number, while the speed and vertical-speed
    /// analogs further down use 4 with the same field type. The number therefore follows the key,
    /// not the C# type.
    /// </summary>
    [DataRef("system.analog.A_FCU_LIGHTING_TEXT", 2, false)]
    internal NullableIntDataField FcuLightingTextAnalog { get; }
    [DataRef("system.analog.A_FCU_LIGHTING", 2, false)]
    internal NullableIntDataField FcuLightingAnalog { get; }
    #endregion

    #region EFIS
    #region EFIS1
    /// <summary>
    /// EFIS1 and EFIS2 are mirror images: the EFIS2 block repeats these keys one for one, with
    /// EFIS2 in place of EFIS1. Adding or removing a binding on one side without the other breaks
    /// that symmetry, both here and in the constructor.
    /// </summary>
    [DataRef("system.indicators.I_FCU_EFIS1_QNH", 1, false)]
    internal ByteDataRefBinding FcuEfis1QnhIndicator { get; }

    #region BARO
    [DataRef("system.gates.B_FCU_EFIS1_BARO_STD", 1, false)]
    internal GateDataField FcuEfis1BaroStdGate { get; }
    [DataRef("system.switches.S_FCU_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntDataField FcuEfis1BaroModeSwitch { get; }
    /// <summary>
    /// The inch and hPa values are bound to separate keys, each with its own 8-sized
    /// DoubleDataField. Neither value is derived from the other in this class.
    /// </summary>
    [DataRef("system.numerical.N_FCU_EFIS1_BARO_INCH", 8, false)]
    internal DoubleDataField FcuEfis1BaroInchNumeric { get; }
    [DataRef("system.numerical.N_FCU_EFIS1_BARO_HPA", 8, false)]
    internal DoubleDataField FcuEfis1BaroHpaNumeric { get; }
    #endregion

    #region FD/LS
    /// <summary>
    /// The seven EFIS1 lamps are all ByteDataRefBinding with a DataRef number of 1, as are all
    /// other I_ keys in the class.
    /// </summary>
    [DataRef("system.indicators.I_FCU_EFIS1_FD", 1, false)]
    internal ByteDataRefBinding FcuEfis1FdIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_LS", 1, false)]
    internal ByteDataRefBinding FcuEfis1LsIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_CSTR", 1, false)]
    internal ByteDataRefBinding FcuEfis1CstrIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_WPT", 1, false)]
    internal ByteDataRefBinding FcuEfis1WptIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_VORD", 1, false)]
    internal ByteDataRefBinding FcuEfis1VordIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_NDB", 1, false)]
    internal ByteDataRefBinding FcuEfis1NdbIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS1_ARPT", 1, false)]
    internal ByteDataRefBinding FcuEfis1ArptIndicator { get; }
    #endregion
    #endregion
    #region EFIS2
    [DataRef("system.indicators.I_FCU_EFIS2_QNH", 1, false)]
    internal ByteDataRefBinding FcuEfis2QnhIndicator { get; }

    #region BARO
    [DataRef("system.gates.B_FCU_EFIS2_BARO_STD", 1, false)]
    internal GateDataField FcuEfis2BaroStdGate { get; }
    [DataRef("system.switches.S_FCU_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntDataField FcuEfis2BaroModeSwitch { get; }
    [DataRef("system.numerical.N_FCU_EFIS2_BARO_INCH", 8, false)]
    internal DoubleDataField FcuEfis2BaroInchNumeric { get; }
    [DataRef("system.numerical.N_FCU_EFIS2_BARO_HPA", 8, false)]
    internal DoubleDataField FcuEfis2BaroHpaNumeric { get; }
    #endregion

    #region FD/LS
    [DataRef("system.indicators.I_FCU_EFIS2_FD", 1, false)]
    internal ByteDataRefBinding FcuEfis2FdIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_LS", 1, false)]
    internal ByteDataRefBinding FcuEfis2LsIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_CSTR", 1, false)]
    internal ByteDataRefBinding FcuEfis2CstrIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_WPT", 1, false)]
    internal ByteDataRefBinding FcuEfis2WptIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_VORD", 1, false)]
    internal ByteDataRefBinding FcuEfis2VordIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_NDB", 1, false)]
    internal ByteDataRefBinding FcuEfis2NdbIndicator { get; }
    [DataRef("system.indicators.I_FCU_EFIS2_ARPT", 1, false)]
    internal ByteDataRefBinding FcuEfis2ArptIndicator { get; }
    #endregion
    #endregion
    #endregion

    #region FCU
    /// <summary>
    /// The heading/VS and track/FPA mode lamps are separate bindings, each with its own key, rather
    /// than a single field.
    /// </summary>
    [DataRef("system.indicators.I_FCU_HEADING_VS_MODE", 1, false)]
    internal ByteDataRefBinding FcuHeadingVsModeIndicator { get; }
    [DataRef("system.indicators.I_FCU_TRACK_FPA_MODE", 1, false)]
    internal ByteDataRefBinding FcuTrackFpaModeIndicator { get; }

    #region AUTOPILOT
    [DataRef("system.indicators.I_FCU_SPEED_MANAGED", 1, false)]
    internal ByteDataRefBinding FcuSpeedManagedIndicator { get; }
    [DataRef("system.gates.B_FCU_SPEED_DASHED", 1, false)]
    internal GateDataField FcuSpeedDashedGate { get; }
    [DataRef("system.indicators.I_FCU_SPEED_MODE", 1, false)]
    internal ByteDataRefBinding FcuSpeedModeIndicator { get; }
    [DataRef("system.indicators.I_FCU_MACH_MODE", 1, false)]
    internal ByteDataRefBinding FcuMachModeIndicator { get; }

    /// <summary>
    /// Speed is bound twice: once as an 8-sized numeric and once as a 4-sized analog under
    /// "system.analog.A_FCU_SPEED". Vertical speed below follows the same numeric-plus-analog
    /// pairing.
    /// </summary>
    [DataRef("system.numerical.N_FCU_SPEED", 8, false)]
    internal DoubleDataField FcuSpeedNumeric { get; }

    [DataRef("system.analog.A_FCU_SPEED", 4, false)]
    internal NullableIntDataField FcuSpeedAnalog { get; }
    #endregion

    #region AUTOLAND
    [DataRef("system.indicators.I_FCU_HEADING_MANAGED", 1, false)]
    internal ByteDataRefBinding FcuHeadingManagedIndicator { get; }
    [DataRef("system.gates.B_FCU_HEADING_DASHED", 1, false)]
    internal GateDataField FcuHeadingDashedGate { get; }

    /// <summary>
    /// Heading and altitude have numerics and managed lamps but no analog binding. Only speed and
    /// vertical speed carry an A_ key.
    /// </summary>
    [DataRef("system.numerical.N_FCU_HEADING", 8, false)]
    internal DoubleDataField FcuHeadingNumeric { get; }
    #endregion

    #region TAKEOFF LAND
    [DataRef("system.indicators.I_FCU_ALTITUDE_MANAGED", 1, false)]
    internal ByteDataRefBinding FcuAltitudeManagedIndicator { get; }

    [DataRef("system.numerical.N_FCU_ALTITUDE", 8, false)]
    internal DoubleDataField FcuAltitudeNumeric { get; }
    #endregion

    #region CRUISE
    [DataRef("system.gates.B_FCU_VERTICALSPEED_DASHED", 1, false)]
    internal GateDataField FcuVerticalSpeedDashedGate { get; }

    [DataRef("system.numerical.N_FCU_VS", 8, false)]
    internal DoubleDataField FcuVerticalSpeedNumeric { get; }

    [DataRef("system.analog.A_FCU_VS", 4, false)]
    internal NullableIntDataField FcuVerticalSpeedAnalog { get; }
    #endregion

    #region MODES
    /// <summary>
    /// The six mode lamps, and the pedestal lighting numeric after them, are declared under MODES.
    /// Their keys use the I_ and N_ prefixes respectively.
    /// </summary>
    [DataRef("system.indicators.I_FCU_LOC", 1, false)]
    internal ByteDataRefBinding FcuLocIndicator { get; }
    [DataRef("system.indicators.I_FCU_AP1", 1, false)]
    internal ByteDataRefBinding FcuAp1Indicator { get; }
    [DataRef("system.indicators.I_FCU_AP2", 1, false)]
    internal ByteDataRefBinding FcuAp2Indicator { get; }
    [DataRef("system.indicators.I_FCU_ATHR", 1, false)]
    internal ByteDataRefBinding FcuAthrIndicator { get; }
    [DataRef("system.indicators.I_FCU_EXPED", 1, false)]
    internal ByteDataRefBinding FcuExpedIndicator { get; }
    [DataRef("system.indicators.I_FCU_APPR", 1, false)]
    internal ByteDataRefBinding FcuApprIndicator { get; }

    [DataRef("system.numerical.N_PED_LIGHTING_PEDESTAL", 8, false)]
    internal DoubleDataField PedLightingPedestalNumeric { get; }
    #endregion
    #endregion

    #region CDUS
    #region CDU_L
    /// <summary>
    /// The CDU1 block holds eight lamps, and CDU2 repeats them one for one with CDU2 in its keys.
    /// Both blocks are created in the same order in the constructor.
    /// </summary>
    [DataRef("system.indicators.I_CDU1_DASH", 1, false)]
    internal ByteDataRefBinding Cdu1DashIndicator { get; }
    [DataRef("system.indicators.I_CDU1_FAIL", 1, false)]
    internal ByteDataRefBinding Cdu1FailIndicator { get; }
    [DataRef("system.indicators.I_CDU1_FM", 1, false)]
    internal ByteDataRefBinding Cdu1FmIndicator { get; }
    [DataRef("system.indicators.I_CDU1_FM1", 1, false)]
    internal ByteDataRefBinding Cdu1Fm1Indicator { get; }
    [DataRef("system.indicators.I_CDU1_FM2", 1, false)]
    internal ByteDataRefBinding Cdu1Fm2Indicator { get; }
    [DataRef("system.indicators.I_CDU1_IND", 1, false)]
    internal ByteDataRefBinding Cdu1IndIndicator { get; }
    [DataRef("system.indicators.I_CDU1_MCDU_MENU", 1, false)]
    internal ByteDataRefBinding Cdu1McduMenuIndicator { get; }
    [DataRef("system.indicators.I_CDU1_RDY", 1, false)]
    internal ByteDataRefBinding Cdu1RdyIndicator { get; }
    #endregion
    #region CDU_R
    [DataRef("system.indicators.I_CDU2_DASH", 1, false)]
    internal ByteDataRefBinding Cdu2DashIndicator { get; }
    [DataRef("system.indicators.I_CDU2_FAIL", 1, false)]
    internal ByteDataRefBinding Cdu2FailIndicator { get; }
    [DataRef("system.indicators.I_CDU2_FM", 1, false)]
    internal ByteDataRefBinding Cdu2FmIndicator { get; }
    [DataRef("system.indicators.I_CDU2_FM1", 1, false)]
    internal ByteDataRefBinding Cdu2Fm1Indicator { get; }
    [DataRef("system.indicators.I_CDU2_FM2", 1, false)]
    internal ByteDataRefBinding Cdu2Fm2Indicator { get; }
    [DataRef("system.indicators.I_CDU2_IND", 1, false)]
    internal ByteDataRefBinding Cdu2IndIndicator { get; }
    [DataRef("system.indicators.I_CDU2_MCDU_MENU", 1, false)]
    internal ByteDataRefBinding Cdu2McduMenuIndicator { get; }
    [DataRef("system.indicators.I_CDU2_RDY", 1, false)]
    internal ByteDataRefBinding Cdu2RdyIndicator { get; }
    #endregion

    /// <summary>
    /// The two display strings are the only bindings with -1 as their DataRef number. They are also
    /// the only keys rooted at "aircraft." rather than "system.".
    /// </summary>
    [DataRef("aircraft.mcdu1.display", -1, false)]
    internal StringDataField Mcdu1Display { get; }
    [DataRef("aircraft.mcdu2.display", -1, false)]
    internal StringDataField Mcdu2Display { get; }
    #endregion

}
