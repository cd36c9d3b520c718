/*
 * Holds one typed binding for each named cockpit signal: power and lighting gates, lighting analog
 * inputs, autopilot panel indicators and numeric values, and the two CDU indicator sets and
 * displays. The constructor creates every binding once through ObjectFactory, then registers
 * message id 5 and a message length. That length is measured from this instance after all the
 * bindings exist. Each binding is exposed through a get-only property tagged with a PropertyMeta
 * key, so callers change signal values through the binding objects and never replace them. Nine
 * independent boolean flags sit alongside with plain get/set access.
 */
using System;

/// <summary>
/// Derives from SimMessageBase, which is why the constructor can pass this instance to EventHub to
/// register a message id and length for it.
/// </summary>
class CockpitPanel : SimMessageBase
{
  /// <summary>
  /// The nine _stateFlag fields back StateFlag1 to StateFlag9 and start as false. Unlike the
  /// bindings, they carry no PropertyMeta key and are not readonly.
  /// </summary>
  private bool _stateFlag1;

  private bool _stateFlag2;

  private bool _stateFlag3;

  private bool _stateFlag4;

  private bool _stateFlag5;

  private bool _stateFlag6;

  private bool _stateFlag7;

  private bool _stateFlag8;

  private bool _stateFlag9;

  /// <summary>
  /// Every binding field below is readonly and is assigned exactly once in the constructor, so a
  /// property returns the same instance for the whole life of this object.
  /// </summary>
  private readonly DoubleBinding _timerAircraftSystems;

  /// <summary>
  /// Power gate bindings; their properties map to keys under system.gates.
  /// </summary>
  private readonly BoolBinding _batteryBusGate;

  private readonly BoolBinding _acPowerGate;

  private readonly BoolBinding _dcPowerGate;

  private readonly BoolBinding _standbyPowerGate;

  /// <summary>
  /// Lighting analog bindings use NullableIntBinding, so unlike the bool and byte bindings they can
  /// presumably hold "no value".
  /// </summary>
  private readonly NullableIntBinding _mipPanelAnalog;

  private readonly NullableIntBinding _captLightPanelAnalog;

  private readonly NullableIntBinding _foLightPanelAnalog;

  private readonly NullableIntBinding _pedLightPanelAnalog;

  /// <summary>
  /// Master-dim and light-test gates, keyed under system.gates like the power gates above.
  /// </summary>
  private readonly BoolBinding _lightMasterDimGate;

  private readonly BoolBinding _lightTestGate;

  /// <summary>
  /// Autopilot panel speed and vertical-speed inputs. These are NullableIntBinding and keyed under
  /// system.analog, unlike the DoubleBinding numerics _mcpSpeedNumeric and _mcpVsNumeric further
  /// down.
  /// </summary>
  private readonly NullableIntBinding _mcpSpeedAnalog;

  private readonly NullableIntBinding _mcpVsAnalog;

  /// <summary>
  /// Single bool gate keyed B_MCP_AT_HOLD_SOLENOID.
  /// </summary>
  private readonly BoolBinding _mcpAtHoldSolenoidGate;

  /// <summary>
  /// Autopilot panel indicators are ByteBinding rather than BoolBinding, so each can carry a byte
  /// value instead of just on or off.
  /// </summary>
  private readonly ByteBinding _mcpFccaIndicator;

  private readonly ByteBinding _mcpAtIndicator;

  private readonly ByteBinding _mcpN1Indicator;

  private readonly ByteBinding _mcpSpeedIndicator;

  private readonly ByteBinding _mcpVnavIndicator;

  private readonly ByteBinding _mcpLvlChangeIndicator;

  private readonly ByteBinding _mcpHdgSelIndicator;

  private readonly ByteBinding _mcpLnavIndicator;

  private readonly ByteBinding _mcpVorLocIndicator;

  private readonly ByteBinding _mcpAppIndicator;

  private readonly ByteBinding _mcpAltHoldIndicator;

  private readonly ByteBinding _mcpVsIndicator;

  private readonly ByteBinding _mcpCmdAIndicator;

  private readonly ByteBinding _mcpCwsAIndicator;

  private readonly ByteBinding _mcpCmdBIndicator;

  private readonly ByteBinding _mcpCwsBIndicator;

  private readonly ByteBinding _mcpFccbIndicator;

  /// <summary>
  /// Autopilot panel numeric values are DoubleBinding and keyed under system.numerical. They are
  /// interleaved with the speed and vertical-speed gates in the order the properties declare them.
  /// </summary>
  private readonly DoubleBinding _mcpCourse1Numeric;

  private readonly DoubleBinding _mcpSpeedNumeric;

  private readonly BoolBinding _mcpSpeedClosedGate;

  private readonly BoolBinding _mcpSpeedFlashingAGate;

  private readonly BoolBinding _mcpSpeedFlashingBGate;

  private readonly DoubleBinding _mcpHeadingNumeric;

  private readonly DoubleBinding _mcpAltNumeric;

  private readonly DoubleBinding _mcpVsNumeric;

  private readonly BoolBinding _mcpVsClosedGate;

  private readonly DoubleBinding _mcpCourse2Numeric;

  /// <summary>
  /// CDU1 and CDU2 each get the same five byte indicators, CALL, EXEC, FAIL, MSG and OFFSET. They
  /// are declared in the same order for both units.
  /// </summary>
  private readonly ByteBinding _cdu1CallIndicator;

  private readonly ByteBinding _cdu1ExecIndicator;

  private readonly ByteBinding _cdu1FailIndicator;

  private readonly ByteBinding _cdu1MsgIndicator;

  private readonly ByteBinding _cdu1OffsetIndicator;

  private readonly ByteBinding _cdu2CallIndicator;

  private readonly ByteBinding _cdu2ExecIndicator;

  private readonly ByteBinding _cdu2FailIndicator;

  private readonly ByteBinding _cdu2MsgIndicator;

  private readonly ByteBinding _cdu2OffsetIndicator;

  /// <summary>
  /// The two CDU display bindings are the only StringBinding fields. Their keys fall under
  /// aircraft.cdu1 and aircraft.cdu2 rather than system.
  /// </summary>
  private readonly StringBinding _cdu1Display;

  private readonly StringBinding _cdu2Display;

  /// <summary>
  /// Plain pass-through to _stateFlag1, with no validation and no notification, so setting it does
  /// nothing but store the value.
  /// </summary>
  internal bool StateFlag1
  {
    get
    {
      return this._stateFlag1;
    }

    set
    {
      this._stateFlag1 = value;
    }
  }

  /// <summary>
  /// Same pass-through pattern as StateFlag1. It touches only its own field, so the flags never
  /// affect each other or any binding.
  /// </summary>
  internal bool StateFlag2
  {
    get
    {
      return this._stateFlag2;
    }

    set
    {
      this._stateFlag2 = value;
    }
  }

  internal bool StateFlag3
  {
    get
    {
      return this._stateFlag3;
    }

    set
    {
      this._stateFlag3 = value;
    }
  }

  internal bool StateFlag4
  {
    get
    {
      return this._stateFlag4;
    }

    set
    {
      this._stateFlag4 = value;
    }
  }

  internal bool StateFlag5
  {
    get
    {
      return this._stateFlag5;
    }

    set
    {
      this._stateFlag5 = value;
    }
  }

  internal bool StateFlag6
  {
    get
    {
      return this._stateFlag6;
    }

    set
    {
      this._stateFlag6 = value;
    }
  }

  internal bool StateFlag7
  {
    get
    {
      return this._stateFlag7;
    }

    set
    {
      this._stateFlag7 = value;
    }
  }

  internal bool StateFlag8
  {
    get
    {
      return this._stateFlag8;
    }

    set
    {
      this._stateFlag8 = value;
    }
  }

  /// <summary>
  /// Last of the nine flags. Like the others, it is internal and read or written only through this
  /// accessor pair.
  /// </summary>
  internal bool StateFlag9
  {
    get
    {
      return this._stateFlag9;
    }

    set
    {
      this._stateFlag9 = value;
    }
  }

  /// <summary>
  /// The order matters here: all bindings are created first, and only then are the message id and
  /// length registered. Any new binding field must be created above the EventHub calls so it
  /// already exists when this instance is measured.
  /// </summary>
  internal CockpitPanel()
  {
    // Each factory result is cast explicitly. If ObjectFactory returned an object of another type,
    // the cast would throw InvalidCastException here and construction would fail.
    this._timerAircraftSystems = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._batteryBusGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._acPowerGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._dcPowerGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._standbyPowerGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    // The four lighting analogs come from CreateNullableIntBinding. If one of these, or a field's
    // declared type, is changed, the matching factory call and cast must change with it.
    this._mipPanelAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._captLightPanelAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._foLightPanelAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._pedLightPanelAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._lightMasterDimGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._lightTestGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._mcpSpeedAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._mcpVsAnalog = (NullableIntBinding)ObjectFactory.CreateNullableIntBinding();
    this._mcpAtHoldSolenoidGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    // The indicator run from here to _mcpFccbIndicator creates ByteBindings in field-declaration
    // order. Keeping the same order makes missing assignments easier to spot, since a readonly
    // field left unassigned stays null.
    this._mcpFccaIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpAtIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpN1Indicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpSpeedIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpVnavIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpLvlChangeIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpHdgSelIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpLnavIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpVorLocIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpAppIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpAltHoldIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpVsIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpCmdAIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpCwsAIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpCmdBIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpCwsBIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpFccbIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._mcpCourse1Numeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._mcpSpeedNumeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._mcpSpeedClosedGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._mcpSpeedFlashingAGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._mcpSpeedFlashingBGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._mcpHeadingNumeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._mcpAltNumeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._mcpVsNumeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    this._mcpVsClosedGate = (BoolBinding)ObjectFactory.CreateBoolBinding();
    this._mcpCourse2Numeric = (DoubleBinding)ObjectFactory.CreateDoubleBinding();
    // The CDU1 indicators are created here and the CDU2 set follows immediately, mirroring each
    // other one for one.
    this._cdu1CallIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu1ExecIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu1FailIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu1MsgIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu1OffsetIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu2CallIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu2ExecIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu2FailIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu2MsgIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    this._cdu2OffsetIndicator = (ByteBinding)ObjectFactory.CreateByteBinding();
    // The display StringBindings are the last bindings created, just before the message is
    // registered.
    this._cdu1Display = (StringBinding)ObjectFactory.CreateStringBinding();
    this._cdu2Display = (StringBinding)ObjectFactory.CreateStringBinding();
    // Registers 5 as this message's id. Any other message type registered with the same id could
    // presumably not be told apart from this one.
    EventHub.SetMessageId(this, 5);
    // The registered length is the measured size of this instance's message type, plus the header
    // size, plus one more unit. For example, a measured size of 200 and a header of 8 give a
    // length of 209. Because Measure receives this, it runs after every binding has been assigned.
    EventHub.SetMessageLength(this, SizeCalculator.Measure((Type)SignalAccessors.GetMessageType(this), this) + NumberHelper.GetHeaderSize(this) + 1);
  }

  /// <summary>
  /// Every binding property has a PropertyMeta whose first argument is a dotted key naming the
  /// signal, with -1 as the second argument. This property is keyed under system.timers.
  /// </summary>
  [PropertyMeta("system.timers.internal.aircraftSystems", -1, false)]
  internal DoubleBinding TimerAircraftSystems
  {
    get
    {
      return this._timerAircraftSystems;
    }
  }

  /// <summary>
  /// Power gate keys all follow the pattern system.gates.B_&lt;name&gt;. The getter hands back the
  /// shared binding instance, not a copy of its value.
  /// </summary>
  [PropertyMeta("system.gates.B_BATTERY_BUS", -1, false)]
  internal BoolBinding BatteryBusGate
  {
    get
    {
      return this._batteryBusGate;
    }
  }

  [PropertyMeta("system.gates.B_AC_POWER", -1, false)]
  internal BoolBinding AcPowerGate
  {
    get
    {
      return this._acPowerGate;
    }
  }

  [PropertyMeta("system.gates.B_DC_POWER", -1, false)]
  internal BoolBinding DcPowerGate
  {
    get
    {
      return this._dcPowerGate;
    }
  }

  [PropertyMeta("system.gates.B_STANDBY_POWER", -1, false)]
  internal BoolBinding StandbyPowerGate
  {
    get
    {
      return this._standbyPowerGate;
    }
  }

  /// <summary>
  /// The only PropertyMeta in this class whose third argument is true. Every other property,
  /// including the three lighting analogs below, passes false.
  /// </summary>
  [PropertyMeta("system.analog.A_MIP_PANEL", -1, true)]
  internal NullableIntBinding MipPanelAnalog
  {
    get
    {
      return this._mipPanelAnalog;
    }
  }

  /// <summary>
  /// Captain-side lighting analog. It has the same key family and binding type as the first officer
  /// and pedestal entries that follow.
  /// </summary>
  [PropertyMeta("system.analog.A_MIP_CAPT_LIGHT_PANEL", -1, false)]
  internal NullableIntBinding CaptLightPanelAnalog
  {
    get
    {
      return this._captLightPanelAnalog;
    }
  }

  [PropertyMeta("system.analog.A_MIP_FO_LIGHT_PANEL", -1, false)]
  internal NullableIntBinding FoLightPanelAnalog
  {
    get
    {
      return this._foLightPanelAnalog;
    }
  }

  [PropertyMeta("system.analog.A_PED_LIGHT_PANEL", -1, false)]
  internal NullableIntBinding PedLightPanelAnalog
  {
    get
    {
      return this._pedLightPanelAnalog;
    }
  }

  /// <summary>
  /// Both lighting gates share the system.gates prefix with the power gates, although they are
  /// declared next to the lighting analogs.
  /// </summary>
  [PropertyMeta("system.gates.B_LIGHT_MASTER_DIM", -1, false)]
  internal BoolBinding LightMasterDimGate
  {
    get
    {
      return this._lightMasterDimGate;
    }
  }

  [PropertyMeta("system.gates.B_LIGHT_TEST", -1, false)]
  internal BoolBinding LightTestGate
  {
    get
    {
      return this._lightTestGate;
    }
  }

  /// <summary>
  /// Key prefix V_ under system.analog, unlike the A_ prefix used by the lighting analogs.
  /// </summary>
  [PropertyMeta("system.analog.V_MCP_SPEED", -1, false)]
  internal NullableIntBinding McpSpeedAnalog
  {
    get
    {
      return this._mcpSpeedAnalog;
    }
  }

  [PropertyMeta("system.analog.V_MCP_VS", -1, false)]
  internal NullableIntBinding McpVsAnalog
  {
    get
    {
      return this._mcpVsAnalog;
    }
  }

  /// <summary>
  /// Exposed as a bool gate, in contrast to the byte indicators that follow.
  /// </summary>
  [PropertyMeta("system.gates.B_MCP_AT_HOLD_SOLENOID", -1, false)]
  internal BoolBinding McpAtHoldSolenoidGate
  {
    get
    {
      return this._mcpAtHoldSolenoidGate;
    }
  }

  /// <summary>
  /// Indicator keys follow system.indicators.I_MCP_&lt;name&gt;. These getters return ByteBinding
  /// instances created once in the constructor.
  /// </summary>
  [PropertyMeta("system.indicators.I_MCP_FCCA", -1, false)]
  internal ByteBinding McpFccaIndicator
  {
    get
    {
      return this._mcpFccaIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_AT", -1, false)]
  internal ByteBinding McpAtIndicator
  {
    get
    {
      return this._mcpAtIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_N1", -1, false)]
  internal ByteBinding McpN1Indicator
  {
    get
    {
      return this._mcpN1Indicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_SPEED", -1, false)]
  internal ByteBinding McpSpeedIndicator
  {
    get
    {
      return this._mcpSpeedIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_VNAV", -1, false)]
  internal ByteBinding McpVnavIndicator
  {
    get
    {
      return this._mcpVnavIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_LVLCHANGE", -1, false)]
  internal ByteBinding McpLvlChangeIndicator
  {
    get
    {
      return this._mcpLvlChangeIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_HDG_SEL", -1, false)]
  internal ByteBinding McpHdgSelIndicator
  {
    get
    {
      return this._mcpHdgSelIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_LNAV", -1, false)]
  internal ByteBinding McpLnavIndicator
  {
    get
    {
      return this._mcpLnavIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_VORLOC", -1, false)]
  internal ByteBinding McpVorLocIndicator
  {
    get
    {
      return this._mcpVorLocIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_APP", -1, false)]
  internal ByteBinding McpAppIndicator
  {
    get
    {
      return this._mcpAppIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_ALT_HOLD", -1, false)]
  internal ByteBinding McpAltHoldIndicator
  {
    get
    {
      return this._mcpAltHoldIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_VS", -1, false)]
  internal ByteBinding McpVsIndicator
  {
    get
    {
      return this._mcpVsIndicator;
    }
  }

  /// <summary>
  /// CMD and CWS indicators come in A and B pairs, each with its own binding, so the two sides are
  /// set independently.
  /// </summary>
  [PropertyMeta("system.indicators.I_MCP_CMD_A", -1, false)]
  internal ByteBinding McpCmdAIndicator
  {
    get
    {
      return this._mcpCmdAIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_CWS_A", -1, false)]
  internal ByteBinding McpCwsAIndicator
  {
    get
    {
      return this._mcpCwsAIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_CMD_B", -1, false)]
  internal ByteBinding McpCmdBIndicator
  {
    get
    {
      return this._mcpCmdBIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_MCP_CWS_B", -1, false)]
  internal ByteBinding McpCwsBIndicator
  {
    get
    {
      return this._mcpCwsBIndicator;
    }
  }

  /// <summary>
  /// FCCB closes the autopilot indicator group and pairs with FCCA at the start of it.
  /// </summary>
  [PropertyMeta("system.indicators.I_MCP_FCCB", -1, false)]
  internal ByteBinding McpFccbIndicator
  {
    get
    {
      return this._mcpFccbIndicator;
    }
  }

  /// <summary>
  /// Course 1 and course 2 are separate DoubleBindings keyed N_MCP_COURSE1 and N_MCP_COURSE2.
  /// </summary>
  [PropertyMeta("system.numerical.N_MCP_COURSE1", -1, false)]
  internal DoubleBinding McpCourse1Numeric
  {
    get
    {
      return this._mcpCourse1Numeric;
    }
  }

  /// <summary>
  /// Numeric speed as a double, separate from the nullable-int McpSpeedAnalog with key V_MCP_SPEED.
  /// The two hold values under different keys.
  /// </summary>
  [PropertyMeta("system.numerical.N_MCP_SPEED", -1, false)]
  internal DoubleBinding McpSpeedNumeric
  {
    get
    {
      return this._mcpSpeedNumeric;
    }
  }

  /// <summary>
  /// The closed gate and the two flashing gates A and B are three independent bools. Nothing in
  /// this class ties their values to each other or to McpSpeedNumeric.
  /// </summary>
  [PropertyMeta("system.gates.B_MCP_SPEED_CLOSED", -1, false)]
  internal BoolBinding McpSpeedClosedGate
  {
    get
    {
      return this._mcpSpeedClosedGate;
    }
  }

  [PropertyMeta("system.gates.B_MCP_SPEED_FLASHING_A", -1, false)]
  internal BoolBinding McpSpeedFlashingAGate
  {
    get
    {
      return this._mcpSpeedFlashingAGate;
    }
  }

  [PropertyMeta("system.gates.B_MCP_SPEED_FLASHING_B", -1, false)]
  internal BoolBinding McpSpeedFlashingBGate
  {
    get
    {
      return this._mcpSpeedFlashingBGate;
    }
  }

  [PropertyMeta("system.numerical.N_MCP_HEADING", -1, false)]
  internal DoubleBinding McpHeadingNumeric
  {
    get
    {
      return this._mcpHeadingNumeric;
    }
  }

  [PropertyMeta("system.numerical.N_MCP_ALT", -1, false)]
  internal DoubleBinding McpAltNumeric
  {
    get
    {
      return this._mcpAltNumeric;
    }
  }

  /// <summary>
  /// Numeric vertical speed, with a matching closed gate below. It mirrors the speed numeric and
  /// closed-gate pair.
  /// </summary>
  [PropertyMeta("system.numerical.N_MCP_VS", -1, false)]
  internal DoubleBinding McpVsNumeric
  {
    get
    {
      return this._mcpVsNumeric;
    }
  }

  [PropertyMeta("system.gates.B_MCP_VS_CLOSED", -1, false)]
  internal BoolBinding McpVsClosedGate
  {
    get
    {
      return this._mcpVsClosedGate;
    }
  }

  /// <summary>
  /// Last autopilot numeric property, declared after the vertical-speed gate rather than next to
  /// course 1.
  /// </summary>
  [PropertyMeta("system.numerical.N_MCP_COURSE2", -1, false)]
  internal DoubleBinding McpCourse2Numeric
  {
    get
    {
      return this._mcpCourse2Numeric;
    }
  }

  /// <summary>
  /// CDU1 indicator keys use system.indicators.I_CDU1_&lt;name&gt;. The CDU2 group below uses
  /// I_CDU2_&lt;name&gt; with the same suffixes.
  /// </summary>
  [PropertyMeta("system.indicators.I_CDU1_CALL", -1, false)]
  internal ByteBinding Cdu1CallIndicator
  {
    get
    {
      return this._cdu1CallIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU1_EXEC", -1, false)]
  internal ByteBinding Cdu1ExecIndicator
  {
    get
    {
      return this._cdu1ExecIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU1_FAIL", -1, false)]
  internal ByteBinding Cdu1FailIndicator
  {
    get
    {
      return this._cdu1FailIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU1_MSG", -1, false)]
  internal ByteBinding Cdu1MsgIndicator
  {
    get
    {
      return this._cdu1MsgIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU1_OFFSET", -1, false)]
  internal ByteBinding Cdu1OffsetIndicator
  {
    get
    {
      return this._cdu1OffsetIndicator;
    }
  }

  /// <summary>
  /// First of the CDU2 indicators. Each is a separate binding, so setting a CDU1 indicator never
  /// changes its CDU2 counterpart.
  /// </summary>
  [PropertyMeta("system.indicators.I_CDU2_CALL", -1, false)]
  internal ByteBinding Cdu2CallIndicator
  {
    get
    {
      return this._cdu2CallIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU2_EXEC", -1, false)]
  internal ByteBinding Cdu2ExecIndicator
  {
    get
    {
      return this._cdu2ExecIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU2_FAIL", -1, false)]
  internal ByteBinding Cdu2FailIndicator
  {
    get
    {
      return this._cdu2FailIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU2_MSG", -1, false)]
  internal ByteBinding Cdu2MsgIndicator
  {
    get
    {
      return this._cdu2MsgIndicator;
    }
  }

  [PropertyMeta("system.indicators.I_CDU2_OFFSET", -1, false)]
  internal ByteBinding Cdu2OffsetIndicator
  {
    get
    {
      return this._cdu2OffsetIndicator;
    }
  }

  /// <summary>
  /// String binding for the first CDU's display, keyed aircraft.cdu1.display.
  /// </summary>
  [PropertyMeta("aircraft.cdu1.display", -1, false)]
  internal StringBinding Cdu1Display
  {
    get
    {
      return this._cdu1Display;
    }
  }

  /// <summary>
  /// Second CDU display under aircraft.cdu2.display. Like every binding property here it is
  /// get-only, so the binding itself cannot be swapped after construction.
  /// </summary>
  [PropertyMeta("aircraft.cdu2.display", -1, false)]
  internal StringBinding Cdu2Display
  {
    get
    {
      return this._cdu2Display;
    }
  }
}
