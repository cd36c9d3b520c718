/*
 * Holds a component's state as a flat set of typed data fields. Each field is bound through
 * DataRefBindingAttribute to a dotted path string such as system.gates.B_FCU_POWER. The
 * constructor creates every field once, and only then sets the component's state to 0 and its
 * length from a measurement of this instance. Each field is exposed by a get-only property that
 * returns the same readonly instance, so all users of a property share one field object for the
 * life of the model. Two plain bool flags sit beside the bound fields and carry no binding.
 */
using System;

/// <summary>
/// Derives from PanelComponentBase, whose state and length are set in the constructor through the
/// PropertyAccessors delegates. Every bound property in the class passes the same attribute
/// arguments, -1 and false, and differs only in its path and its field type.
/// </summary>
internal class FcuPanelModel : PanelComponentBase
{
    /// <summary>
    /// Backing store for ElectricalPowered; it starts false as a bool default and changes only
    /// through the property setter.
    /// </summary>
    bool _electricalPowered;
    /// <summary>
    /// Backing store for LightTestActive; it starts false and changes only through its property
    /// setter.
    /// </summary>
    bool _lightTestActive;

    /// <summary>
    /// The bindings use one field type per path category. Timers and numerical paths use
    /// DoubleDataField, gates use BoolDataField, switches and analog paths use
    /// NullableIntDataField, and indicators use ByteDataField. Keep a new field matched to its path
    /// category in the same way.
    /// </summary>
    readonly DoubleDataField _aircraftSystemsTimer;
    readonly BoolDataField _fcuPowerGate;
    readonly BoolDataField _elecBusPowerDc2Gate;
    readonly BoolDataField _elecBusPowerDcEssGate;
    readonly BoolDataField _elecBusPowerAc1Gate;
    readonly BoolDataField _elecBusPowerAcEssShedGate;
    readonly NullableIntDataField _glareShieldBreaker;
    readonly NullableIntDataField _essBusTransformerBreaker;
    readonly NullableIntDataField _testBoardSupplyBreaker;
    readonly NullableIntDataField _fcuOneBreaker;
    readonly NullableIntDataField _fcuTwoBreaker;
    readonly NullableIntDataField _overheadAnnunciatorSwitch;
    readonly NullableIntDataField _fcuLightingTextAnalog;
    readonly NullableIntDataField _fcuLightingAnalog;
    /// <summary>
    /// The EFIS1 fields from here and the EFIS2 fields starting at _fcuEfis2QnhIndicator form two
    /// parallel sets of twelve, declared in the same order with the same types.
    /// </summary>
    readonly ByteDataField _fcuEfis1QnhIndicator;
    readonly BoolDataField _fcuEfis1BaroStdGate;
    readonly NullableIntDataField _fcuEfis1BaroModeSwitch;
    readonly DoubleDataField _fcuEfis1BaroInchValue;
    readonly DoubleDataField _fcuEfis1BaroHpaValue;
    readonly ByteDataField _fcuEfis1FlightDirectorIndicator;
    readonly ByteDataField _fcuEfis1LocalizerIndicator;
    readonly ByteDataField _fcuEfis1ConstraintIndicator;
    readonly ByteDataField _fcuEfis1WaypointIndicator;
    readonly ByteDataField _fcuEfis1VordIndicator;
    readonly ByteDataField _fcuEfis1NdbIndicator;
    readonly ByteDataField _fcuEfis1AirportIndicator;
    readonly ByteDataField _fcuEfis2QnhIndicator;
    readonly BoolDataField _fcuEfis2BaroStdGate;
    readonly NullableIntDataField _fcuEfis2BaroModeSwitch;
    readonly DoubleDataField _fcuEfis2BaroInchValue;
    readonly DoubleDataField _fcuEfis2BaroHpaValue;
    readonly ByteDataField _fcuEfis2FlightDirectorIndicator;
    readonly ByteDataField _fcuEfis2LocalizerIndicator;
    readonly ByteDataField _fcuEfis2ConstraintIndicator;
    readonly ByteDataField _fcuEfis2WaypointIndicator;
    readonly ByteDataField _fcuEfis2VordIndicator;
    readonly ByteDataField _fcuEfis2NdbIndicator;
    readonly ByteDataField _fcuEfis2AirportIndicator;
    /// <summary>
    /// The groups that follow are uneven. Speed has managed, dashed, two mode indicators, a numeric
    /// value and an analog value. Heading has managed, dashed and numeric, altitude has managed and
    /// numeric, and vertical speed has dashed, numeric and analog.
    /// </summary>
    readonly ByteDataField _fcuHeadingVsModeIndicator;
    readonly ByteDataField _fcuTrackFpaModeIndicator;
    readonly ByteDataField _fcuSpeedManagedIndicator;
    readonly BoolDataField _fcuSpeedDashedGate;
    readonly ByteDataField _fcuSpeedModeIndicator;
    readonly ByteDataField _fcuMachModeIndicator;
    readonly DoubleDataField _fcuSpeedValue;
    readonly NullableIntDataField _fcuSpeedAnalog;
    readonly ByteDataField _fcuHeadingManagedIndicator;
    readonly BoolDataField _fcuHeadingDashedGate;
    readonly DoubleDataField _fcuHeadingValue;
    readonly ByteDataField _fcuAltitudeManagedIndicator;
    readonly DoubleDataField _fcuAltitudeValue;
    readonly BoolDataField _fcuVerticalSpeedDashedGate;
    readonly DoubleDataField _fcuVerticalSpeedValue;
    readonly NullableIntDataField _fcuVerticalSpeedAnalog;
    /// <summary>
    /// Single indicators with no numeric, gate or switch partner, bound to the LOC, AP1, AP2, ATHR,
    /// EXPED and APPR indicator paths.
    /// </summary>
    readonly ByteDataField _fcuLocIndicator;
    readonly ByteDataField _fcuAp1Indicator;
    readonly ByteDataField _fcuAp2Indicator;
    readonly ByteDataField _fcuAthrIndicator;
    readonly ByteDataField _fcuExpedIndicator;
    readonly ByteDataField _fcuApprIndicator;

    /// <summary>
    /// Unbound flag: unlike the data field properties below, it has a setter and no
    /// DataRefBindingAttribute. Its value is whatever the last caller assigned, and false until
    /// then.
    /// </summary>
    internal bool ElectricalPowered
    {
        get
        {
            return _electricalPowered;
        }
        set
        {
            _electricalPowered = value;
        }
    }

    /// <summary>
    /// Same plain get-and-set shape as ElectricalPowered, with no binding. Nothing in this class
    /// reads or writes it apart from this property.
    /// </summary>
    internal bool LightTestActive
    {
        get
        {
            return _lightTestActive;
        }
        set
        {
            _lightTestActive = value;
        }
    }

    /// <summary>
    /// Creates each field before touching the base class, so the measurement at the end is handed
    /// an instance whose fields are all assigned. A field added to the class needs its constructor
    /// line above the two calls at the bottom.
    /// </summary>
    internal FcuPanelModel()
    {
        _aircraftSystemsTimer = new DoubleDataField();
        _fcuPowerGate = new BoolDataField();
        _elecBusPowerDc2Gate = new BoolDataField();
        _elecBusPowerDcEssGate = new BoolDataField();
        _elecBusPowerAc1Gate = new BoolDataField();
        _elecBusPowerAcEssShedGate = new BoolDataField();
        _glareShieldBreaker = new NullableIntDataField();
        _essBusTransformerBreaker = new NullableIntDataField();
        _testBoardSupplyBreaker = new NullableIntDataField();
        _fcuOneBreaker = new NullableIntDataField();
        _fcuTwoBreaker = new NullableIntDataField();
        _overheadAnnunciatorSwitch = new NullableIntDataField();
        _fcuLightingTextAnalog = new NullableIntDataField();
        _fcuLightingAnalog = new NullableIntDataField();
        _fcuEfis1QnhIndicator = new ByteDataField();
        _fcuEfis1BaroStdGate = new BoolDataField();
        _fcuEfis1BaroModeSwitch = new NullableIntDataField();
        _fcuEfis1BaroInchValue = new DoubleDataField();
        _fcuEfis1BaroHpaValue = new DoubleDataField();
        _fcuEfis1FlightDirectorIndicator = new ByteDataField();
        _fcuEfis1LocalizerIndicator = new ByteDataField();
        _fcuEfis1ConstraintIndicator = new ByteDataField();
        _fcuEfis1WaypointIndicator = new ByteDataField();
        _fcuEfis1VordIndicator = new ByteDataField();
        _fcuEfis1NdbIndicator = new ByteDataField();
        _fcuEfis1AirportIndicator = new ByteDataField();
        _fcuEfis2QnhIndicator = new ByteDataField();
        _fcuEfis2BaroStdGate = new BoolDataField();
        _fcuEfis2BaroModeSwitch = new NullableIntDataField();
        _fcuEfis2BaroInchValue = new DoubleDataField();
        _fcuEfis2BaroHpaValue = new DoubleDataField();
        _fcuEfis2FlightDirectorIndicator = new ByteDataField();
        _fcuEfis2LocalizerIndicator = new ByteDataField();
        _fcuEfis2ConstraintIndicator = new ByteDataField();
        _fcuEfis2WaypointIndicator = new ByteDataField();
        _fcuEfis2VordIndicator = new ByteDataField();
        _fcuEfis2NdbIndicator = new ByteDataField();
        _fcuEfis2AirportIndicator = new ByteDataField();
        _fcuHeadingVsModeIndicator = new ByteDataField();
        _fcuTrackFpaModeIndicator = new ByteDataField();
        _fcuSpeedManagedIndicator = new ByteDataField();
        _fcuSpeedDashedGate = new BoolDataField();
        _fcuSpeedModeIndicator = new ByteDataField();
        _fcuMachModeIndicator = new ByteDataField();
        _fcuSpeedValue = new DoubleDataField();
        _fcuSpeedAnalog = new NullableIntDataField();
        _fcuHeadingManagedIndicator = new ByteDataField();
        _fcuHeadingDashedGate = new BoolDataField();
        _fcuHeadingValue = new DoubleDataField();
        _fcuAltitudeManagedIndicator = new ByteDataField();
        _fcuAltitudeValue = new DoubleDataField();
        _fcuVerticalSpeedDashedGate = new BoolDataField();
        _fcuVerticalSpeedValue = new DoubleDataField();
        _fcuVerticalSpeedAnalog = new NullableIntDataField();
        _fcuLocIndicator = new ByteDataField();
        _fcuAp1Indicator = new ByteDataField();
        _fcuAp2Indicator = new ByteDataField();
        _fcuAthrIndicator = new ByteDataField();
        _fcuExpedIndicator = new ByteDataField();
        _fcuApprIndicator = new ByteDataField();

        // Sets the starting state to 0 through a delegate rather than a direct member call, before
        // the length is worked out.
        PropertyAccessors.SetState.Invoke(this, 0);
        // The length is the measured size of this instance's fields, found from its runtime type,
        // plus the count of extra bytes, plus one. For example, a measurement of 40 and 4 extra
        // bytes give a length of 45.
        PropertyAccessors.SetLength.Invoke(this, SizeCalculators.MeasureFields.Invoke((Type)DataAccessors.GetRuntimeType.Invoke(this), this) + ByteCounter.CountExtraBytes.Invoke(this) + 1);
    }

    /// <summary>
    /// Bound to a timers path rather than a panel item, and the only DoubleDataField outside the
    /// numerical group. The getter returns the single readonly instance made in the constructor.
    /// </summary>
    [DataRefBindingAttribute("system.timers.internal.aircraftSystems", -1, false)]
    internal DoubleDataField AircraftSystemsTimer
    {
        get
        {
            return _aircraftSystemsTimer;
        }
    }

    /// <summary>
    /// The five gate properties from here through ElecBusPowerAcEssShedGate are BoolDataFields
    /// bound to system.gates paths. Like every property in the class, each getter hands back the
    /// same object on every call, so all callers share it.
    /// </summary>
    [DataRefBindingAttribute("system.gates.B_FCU_POWER", -1, false)]
    internal BoolDataField FcuPowerGate
    {
        get
        {
            return _fcuPowerGate;
        }
    }

    [DataRefBindingAttribute("system.gates.B_ELEC_BUS_POWER_DC_2", -1, false)]
    internal BoolDataField ElecBusPowerDc2Gate
    {
        get
        {
            return _elecBusPowerDc2Gate;
        }
    }

    [DataRefBindingAttribute("system.gates.B_ELEC_BUS_POWER_DC_ESS", -1, false)]
    internal BoolDataField ElecBusPowerDcEssGate
    {
        get
        {
            return _elecBusPowerDcEssGate;
        }
    }

    [DataRefBindingAttribute("system.gates.B_ELEC_BUS_POWER_AC_1", -1, false)]
    internal BoolDataField ElecBusPowerAc1Gate
    {
        get
        {
            return _elecBusPowerAc1Gate;
        }
    }

    [DataRefBindingAttribute("system.gates.B_ELEC_BUS_POWER_AC_ESS_SHED", -1, false)]
    internal BoolDataField ElecBusPowerAcEssShedGate
    {
        get
        {
            return _elecBusPowerAcEssShedGate;
        }
    }

    /// <summary>
    /// Five breaker bindings follow, all under system.switches with CB_ names and stored as
    /// NullableIntDataField. One more switch comes after them, for the overhead annunciator path.
    /// </summary>
    [DataRefBindingAttribute("system.switches.CB_Y05_GLARE_SHIELD", -1, false)]
    internal NullableIntDataField GlareShieldBreaker
    {
        get
        {
            return _glareShieldBreaker;
        }
    }

    [DataRefBindingAttribute("system.switches.CB_H03_XFMR_ESS_BUS", -1, false)]
    internal NullableIntDataField EssBusTransformerBreaker
    {
        get
        {
            return _essBusTransformerBreaker;
        }
    }

    [DataRefBindingAttribute("system.switches.CB_X06_TEST_BOARD_SPLY", -1, false)]
    internal NullableIntDataField TestBoardSupplyBreaker
    {
        get
        {
            return _testBoardSupplyBreaker;
        }
    }

    [DataRefBindingAttribute("system.switches.CB_B05_FCU1", -1, false)]
    internal NullableIntDataField FcuOneBreaker
    {
        get
        {
            return _fcuOneBreaker;
        }
    }

    [DataRefBindingAttribute("system.switches.CB_M21_FCU2", -1, false)]
    internal NullableIntDataField FcuTwoBreaker
    {
        get
        {
            return _fcuTwoBreaker;
        }
    }

    [DataRefBindingAttribute("system.switches.S_OH_IN_LT_ANN_LT", -1, false)]
    internal NullableIntDataField OverheadAnnunciatorSwitch
    {
        get
        {
            return _overheadAnnunciatorSwitch;
        }
    }

    /// <summary>
    /// Two analog lighting bindings, the text one first and then the general one. Both are
    /// NullableIntDataField, like the speed and vertical speed analog values further down.
    /// </summary>
    [DataRefBindingAttribute("system.analog.A_FCU_LIGHTING_TEXT", -1, false)]
    internal NullableIntDataField FcuLightingTextAnalog
    {
        get
        {
            return _fcuLightingTextAnalog;
        }
    }

    [DataRefBindingAttribute("system.analog.A_FCU_LIGHTING", -1, false)]
    internal NullableIntDataField FcuLightingAnalog
    {
        get
        {
            return _fcuLightingAnalog;
        }
    }

    /// <summary>
    /// First of the twelve EFIS1 bindings. The EFIS2 block starting at FcuEfis2QnhIndicator repeats
    /// the same paths with EFIS1 replaced by EFIS2, in the same order and with the same types.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_QNH", -1, false)]
    internal ByteDataField FcuEfis1QnhIndicator
    {
        get
        {
            return _fcuEfis1QnhIndicator;
        }
    }

    [DataRefBindingAttribute("system.gates.B_FCU_EFIS1_BARO_STD", -1, false)]
    internal BoolDataField FcuEfis1BaroStdGate
    {
        get
        {
            return _fcuEfis1BaroStdGate;
        }
    }

    /// <summary>
    /// Baro mode is bound to a switch path, so it is a NullableIntDataField. The STD state above is
    /// a gate and so a bool, while the two baro values below are doubles.
    /// </summary>
    [DataRefBindingAttribute("system.switches.S_FCU_EFIS1_BARO_MODE", -1, false)]
    internal NullableIntDataField FcuEfis1BaroModeSwitch
    {
        get
        {
            return _fcuEfis1BaroModeSwitch;
        }
    }

    /// <summary>
    /// The inch and hPa baro values are separate bound fields. This class does not convert one to
    /// the other or keep them in step.
    /// </summary>
    [DataRefBindingAttribute("system.numerical.N_FCU_EFIS1_BARO_INCH", -1, false)]
    internal DoubleDataField FcuEfis1BaroInchValue
    {
        get
        {
            return _fcuEfis1BaroInchValue;
        }
    }

    [DataRefBindingAttribute("system.numerical.N_FCU_EFIS1_BARO_HPA", -1, false)]
    internal DoubleDataField FcuEfis1BaroHpaValue
    {
        get
        {
            return _fcuEfis1BaroHpaValue;
        }
    }

    /// <summary>
    /// Seven indicator bindings for EFIS1 follow, each a ByteDataField on an I_FCU_EFIS1_ path.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_FD", -1, false)]
    internal ByteDataField FcuEfis1FlightDirectorIndicator
    {
        get
        {
            return _fcuEfis1FlightDirectorIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_LS", -1, false)]
    internal ByteDataField FcuEfis1LocalizerIndicator
    {
        get
        {
            return _fcuEfis1LocalizerIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_CSTR", -1, false)]
    internal ByteDataField FcuEfis1ConstraintIndicator
    {
        get
        {
            return _fcuEfis1ConstraintIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_WPT", -1, false)]
    internal ByteDataField FcuEfis1WaypointIndicator
    {
        get
        {
            return _fcuEfis1WaypointIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_VORD", -1, false)]
    internal ByteDataField FcuEfis1VordIndicator
    {
        get
        {
            return _fcuEfis1VordIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_NDB", -1, false)]
    internal ByteDataField FcuEfis1NdbIndicator
    {
        get
        {
            return _fcuEfis1NdbIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS1_ARPT", -1, false)]
    internal ByteDataField FcuEfis1AirportIndicator
    {
        get
        {
            return _fcuEfis1AirportIndicator;
        }
    }

    /// <summary>
    /// EFIS2 counterpart block, mirroring the EFIS1 properties above one for one. Changing the
    /// paths or types on one side without the other would leave the two sets out of line.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_QNH", -1, false)]
    internal ByteDataField FcuEfis2QnhIndicator
    {
        get
        {
            return _fcuEfis2QnhIndicator;
        }
    }

    [DataRefBindingAttribute("system.gates.B_FCU_EFIS2_BARO_STD", -1, false)]
    internal BoolDataField FcuEfis2BaroStdGate
    {
        get
        {
            return _fcuEfis2BaroStdGate;
        }
    }

    [DataRefBindingAttribute("system.switches.S_FCU_EFIS2_BARO_MODE", -1, false)]
    internal NullableIntDataField FcuEfis2BaroModeSwitch
    {
        get
        {
            return _fcuEfis2BaroModeSwitch;
        }
    }

    [DataRefBindingAttribute("system.numerical.N_FCU_EFIS2_BARO_INCH", -1, false)]
    internal DoubleDataField FcuEfis2BaroInchValue
    {
        get
        {
            return _fcuEfis2BaroInchValue;
        }
    }

    /// <summary>
    /// As with the EFIS1 pair, the hPa value follows the inch value, and the class keeps no link
    /// between them.
    /// </summary>
    [DataRefBindingAttribute("system.numerical.N_FCU_EFIS2_BARO_HPA", -1, false)]
    internal DoubleDataField FcuEfis2BaroHpaValue
    {
        get
        {
            return _fcuEfis2BaroHpaValue;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_FD", -1, false)]
    internal ByteDataField FcuEfis2FlightDirectorIndicator
    {
        get
        {
            return _fcuEfis2FlightDirectorIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_LS", -1, false)]
    internal ByteDataField FcuEfis2LocalizerIndicator
    {
        get
        {
            return _fcuEfis2LocalizerIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_CSTR", -1, false)]
    internal ByteDataField FcuEfis2ConstraintIndicator
    {
        get
        {
            return _fcuEfis2ConstraintIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_WPT", -1, false)]
    internal ByteDataField FcuEfis2WaypointIndicator
    {
        get
        {
            return _fcuEfis2WaypointIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_VORD", -1, false)]
    internal ByteDataField FcuEfis2VordIndicator
    {
        get
        {
            return _fcuEfis2VordIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_NDB", -1, false)]
    internal ByteDataField FcuEfis2NdbIndicator
    {
        get
        {
            return _fcuEfis2NdbIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EFIS2_ARPT", -1, false)]
    internal ByteDataField FcuEfis2AirportIndicator
    {
        get
        {
            return _fcuEfis2AirportIndicator;
        }
    }

    /// <summary>
    /// Two mode indicators bound to separate paths, HEADING_VS_MODE and TRACK_FPA_MODE. The class
    /// holds both and leaves any relation between them to their readers.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_HEADING_VS_MODE", -1, false)]
    internal ByteDataField FcuHeadingVsModeIndicator
    {
        get
        {
            return _fcuHeadingVsModeIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_TRACK_FPA_MODE", -1, false)]
    internal ByteDataField FcuTrackFpaModeIndicator
    {
        get
        {
            return _fcuTrackFpaModeIndicator;
        }
    }

    /// <summary>
    /// The speed group runs from here to FcuSpeedAnalog and is the fullest of the groups. It has a
    /// managed indicator, a dashed gate, speed and mach mode indicators, a numeric value and an
    /// analog value.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_SPEED_MANAGED", -1, false)]
    internal ByteDataField FcuSpeedManagedIndicator
    {
        get
        {
            return _fcuSpeedManagedIndicator;
        }
    }

    [DataRefBindingAttribute("system.gates.B_FCU_SPEED_DASHED", -1, false)]
    internal BoolDataField FcuSpeedDashedGate
    {
        get
        {
            return _fcuSpeedDashedGate;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_SPEED_MODE", -1, false)]
    internal ByteDataField FcuSpeedModeIndicator
    {
        get
        {
            return _fcuSpeedModeIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_MACH_MODE", -1, false)]
    internal ByteDataField FcuMachModeIndicator
    {
        get
        {
            return _fcuMachModeIndicator;
        }
    }

    /// <summary>
    /// Speed is held twice: as a double under system.numerical and as a nullable int under
    /// system.analog. The two are separate fields with no link in this class.
    /// </summary>
    [DataRefBindingAttribute("system.numerical.N_FCU_SPEED", -1, false)]
    internal DoubleDataField FcuSpeedValue
    {
        get
        {
            return _fcuSpeedValue;
        }
    }

    [DataRefBindingAttribute("system.analog.A_FCU_SPEED", -1, false)]
    internal NullableIntDataField FcuSpeedAnalog
    {
        get
        {
            return _fcuSpeedAnalog;
        }
    }

    /// <summary>
    /// The heading group has a managed indicator, a dashed gate and a numeric value. Unlike speed
    /// and vertical speed, it has no analog binding.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_HEADING_MANAGED", -1, false)]
    internal ByteDataField FcuHeadingManagedIndicator
    {
        get
        {
            return _fcuHeadingManagedIndicator;
        }
    }

    [DataRefBindingAttribute("system.gates.B_FCU_HEADING_DASHED", -1, false)]
    internal BoolDataField FcuHeadingDashedGate
    {
        get
        {
            return _fcuHeadingDashedGate;
        }
    }

    [DataRefBindingAttribute("system.numerical.N_FCU_HEADING", -1, false)]
    internal DoubleDataField FcuHeadingValue
    {
        get
        {
            return _fcuHeadingValue;
        }
    }

    /// <summary>
    /// Altitude has only a managed indicator and a numeric value, with no dashed gate or analog
    /// binding.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_ALTITUDE_MANAGED", -1, false)]
    internal ByteDataField FcuAltitudeManagedIndicator
    {
        get
        {
            return _fcuAltitudeManagedIndicator;
        }
    }

    [DataRefBindingAttribute("system.numerical.N_FCU_ALTITUDE", -1, false)]
    internal DoubleDataField FcuAltitudeValue
    {
        get
        {
            return _fcuAltitudeValue;
        }
    }

    /// <summary>
    /// Vertical speed has a dashed gate, a numeric value and an analog value, but no managed
    /// indicator.
    /// </summary>
    [DataRefBindingAttribute("system.gates.B_FCU_VERTICALSPEED_DASHED", -1, false)]
    internal BoolDataField FcuVerticalSpeedDashedGate
    {
        get
        {
            return _fcuVerticalSpeedDashedGate;
        }
    }

    [DataRefBindingAttribute("system.numerical.N_FCU_VS", -1, false)]
    internal DoubleDataField FcuVerticalSpeedValue
    {
        get
        {
            return _fcuVerticalSpeedValue;
        }
    }

    [DataRefBindingAttribute("system.analog.A_FCU_VS", -1, false)]
    internal NullableIntDataField FcuVerticalSpeedAnalog
    {
        get
        {
            return _fcuVerticalSpeedAnalog;
        }
    }

    /// <summary>
    /// The last six properties are stand-alone ByteDataField indicators with no matching value,
    /// gate or switch. FcuApprIndicator closes the list, which the constructor builds in the same
    /// order as the declarations.
    /// </summary>
    [DataRefBindingAttribute("system.indicators.I_FCU_LOC", -1, false)]
    internal ByteDataField FcuLocIndicator
    {
        get
        {
            return _fcuLocIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_AP1", -1, false)]
    internal ByteDataField FcuAp1Indicator
    {
        get
        {
            return _fcuAp1Indicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_AP2", -1, false)]
    internal ByteDataField FcuAp2Indicator
    {
        get
        {
            return _fcuAp2Indicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_ATHR", -1, false)]
    internal ByteDataField FcuAthrIndicator
    {
        get
        {
            return _fcuAthrIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_EXPED", -1, false)]
    internal ByteDataField FcuExpedIndicator
    {
        get
        {
            return _fcuExpedIndicator;
        }
    }

    [DataRefBindingAttribute("system.indicators.I_FCU_APPR", -1, false)]
    internal ByteDataField FcuApprIndicator
    {
        get
        {
            return _fcuApprIndicator;
        }
    }
}
