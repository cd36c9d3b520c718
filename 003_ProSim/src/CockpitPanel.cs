/// <summary>
/// Exposes a fixed set of simulator data references for cockpit power, lighting, mode control panel
/// and CDU state, each published under the dotted name in its DataRef attribute. The constructor
/// fills every reference field once. It does this by invoking a factory delegate chosen by the
/// field's type and casting the result, then makes two further calls that receive the panel itself.
/// After construction the fields are read-only, and each getter hands out the same object every
/// time, so all callers of a property share one instance. Nine bool toggle properties sit beside
/// these and hold their own state, which nothing in this class reads or sets.
/// </summary>
internal class CockpitPanel : PanelBase { private bool _toggleOne; private bool _toggleTwo; private bool _toggleThree; private bool _toggleFour; private bool _toggleFive; private bool _toggleSix; private bool _toggleSeven; private bool _toggleEight; private bool _toggleNine; private readonly IntDataRef _aircraftSystems; private readonly BoolDataRef _bBatteryBus; private readonly BoolDataRef _bAcPower; private readonly BoolDataRef _bDcPower; private readonly BoolDataRef _bStandbyPower; private readonly NullableIntDataRef _aMipPanel; private readonly NullableIntDataRef _aMipCaptLightPanel; private readonly NullableIntDataRef _aMipFoLightPanel; private readonly NullableIntDataRef _aPedLightPanel; private readonly BoolDataRef _bLightMasterDim; private readonly BoolDataRef _bLightTest; private readonly NullableIntDataRef _vMcpSpeed; private readonly NullableIntDataRef _vMcpVs; private readonly BoolDataRef _bMcpAtHoldSolenoid; private readonly ByteDataRefBinding _iMcpFcca; private readonly ByteDataRefBinding _iMcpAt; private readonly ByteDataRefBinding _iMcpN1; private readonly ByteDataRefBinding _iMcpSpeed; private readonly ByteDataRefBinding _iMcpVnav; private readonly ByteDataRefBinding _iMcpLvlchange; private readonly ByteDataRefBinding _iMcpHdgSel; private readonly ByteDataRefBinding _iMcpLnav; private readonly ByteDataRefBinding _iMcpVorloc; private readonly ByteDataRefBinding _iMcpApp; private readonly ByteDataRefBinding _iMcpAltHold; private readonly ByteDataRefBinding _iMcpVs; private readonly ByteDataRefBinding _iMcpCmdA; private readonly ByteDataRefBinding _iMcpCwsA; private readonly ByteDataRefBinding _iMcpCmdB; private readonly ByteDataRefBinding _iMcpCwsB; private readonly ByteDataRefBinding _iMcpFccb; private readonly IntDataRef _nMcpCourse1; private readonly IntDataRef _nMcpSpeed; private readonly BoolDataRef _bMcpSpeedClosed; private readonly BoolDataRef _bMcpSpeedFlashingA; private readonly BoolDataRef _bMcpSpeedFlashingB; private readonly IntDataRef _nMcpHeading; private readonly IntDataRef _nMcpAlt; private readonly IntDataRef _nMcpVs; private readonly BoolDataRef _bMcpVsClosed; private readonly IntDataRef _nMcpCourse2; private readonly ByteDataRefBinding _iCdu1Call; private readonly ByteDataRefBinding _iCdu1Exec; private readonly ByteDataRefBinding _iCdu1Fail; private readonly ByteDataRefBinding _iCdu1Msg; private readonly ByteDataRefBinding _iCdu1Offset; private readonly ByteDataRefBinding _iCdu2Call; private readonly ByteDataRefBinding _iCdu2Exec; private readonly ByteDataRefBinding _iCdu2Fail; private readonly ByteDataRefBinding _iCdu2Msg; private readonly ByteDataRefBinding _iCdu2Offset; private readonly StringDataRef _cdu1Display; private readonly StringDataRef _cdu2Display;
/// <summary>
/// The nine toggles are plain backing-field properties with no checks or side effects; each starts
/// false and changes only when a caller assigns it.
/// </summary>
internal bool ToggleOne
{ get { return _toggleOne; } set { _toggleOne = value; } }
internal bool ToggleTwo { get { return _toggleTwo; } set { _toggleTwo = value; } }
internal bool ToggleThree { get { return _toggleThree; } set { _toggleThree = value; } }
internal bool ToggleFour { get { return _toggleFour; } set { _toggleFour = value; } }
internal bool ToggleFive { get { return _toggleFive; } set { _toggleFive = value; } }
internal bool ToggleSix { get { return _toggleSix; } set { _toggleSix = value; } }
internal bool ToggleSeven { get { return _toggleSeven; } set { _toggleSeven = value; } }
internal bool ToggleEight { get { return _toggleEight; } set { _toggleEight = value; } }
internal bool ToggleNine { get { return _toggleNine; } set { _toggleNine = value; } }
/// <summary>
/// The factory delegate for each field follows its type: Item6 for IntDataRef, Item7 for
/// BoolDataRef, Item8 for NullableIntDataRef, Item9 for ByteDataRefBinding and Item10 for
/// StringDataRef. The explicit casts throw InvalidCastException if a delegate returns anything
/// else, so a new field must be given the delegate matching its type. The two NodeTable calls come
/// last, after every field is assigned, so anything they reach through this already sees the
/// references in place. The second call's argument is the sum of two values derived from this, plus
/// one; results of 3 and 4 give 8.
/// </summary>
internal CockpitPanel() { _aircraftSystems = (IntDataRef)BlockTable.Item6.Invoke(); _bBatteryBus = (BoolDataRef)BlockTable.Item7.Invoke(); _bAcPower = (BoolDataRef)BlockTable.Item7.Invoke(); _bDcPower = (BoolDataRef)BlockTable.Item7.Invoke(); _bStandbyPower = (BoolDataRef)BlockTable.Item7.Invoke(); _aMipPanel = (NullableIntDataRef)BlockTable.Item8.Invoke(); _aMipCaptLightPanel = (NullableIntDataRef)BlockTable.Item8.Invoke(); _aMipFoLightPanel = (NullableIntDataRef)BlockTable.Item8.Invoke(); _aPedLightPanel = (NullableIntDataRef)BlockTable.Item8.Invoke(); _bLightMasterDim = (BoolDataRef)BlockTable.Item7.Invoke(); _bLightTest = (BoolDataRef)BlockTable.Item7.Invoke(); _vMcpSpeed = (NullableIntDataRef)BlockTable.Item8.Invoke(); _vMcpVs = (NullableIntDataRef)BlockTable.Item8.Invoke(); _bMcpAtHoldSolenoid = (BoolDataRef)BlockTable.Item7.Invoke(); _iMcpFcca = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpAt = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpN1 = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpSpeed = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpVnav = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpLvlchange = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpHdgSel = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpLnav = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpVorloc = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpApp = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpAltHold = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpVs = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpCmdA = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpCwsA = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpCmdB = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpCwsB = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iMcpFccb = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _nMcpCourse1 = (IntDataRef)BlockTable.Item6.Invoke(); _nMcpSpeed = (IntDataRef)BlockTable.Item6.Invoke(); _bMcpSpeedClosed = (BoolDataRef)BlockTable.Item7.Invoke(); _bMcpSpeedFlashingA = (BoolDataRef)BlockTable.Item7.Invoke(); _bMcpSpeedFlashingB = (BoolDataRef)BlockTable.Item7.Invoke(); _nMcpHeading = (IntDataRef)BlockTable.Item6.Invoke(); _nMcpAlt = (IntDataRef)BlockTable.Item6.Invoke(); _nMcpVs = (IntDataRef)BlockTable.Item6.Invoke(); _bMcpVsClosed = (BoolDataRef)BlockTable.Item7.Invoke(); _nMcpCourse2 = (IntDataRef)BlockTable.Item6.Invoke(); _iCdu1Call = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu1Exec = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu1Fail = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu1Msg = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu1Offset = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu2Call = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu2Exec = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu2Fail = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu2Msg = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _iCdu2Offset = (ByteDataRefBinding)BlockTable.Item9.Invoke(); _cdu1Display = (StringDataRef)BlockTable.Item10.Invoke(); _cdu2Display = (StringDataRef)BlockTable.Item10.Invoke(); NodeTable.Item2.Invoke(this, 5); NodeTable.Item3.Invoke(this, TrieTable.Instance.Invoke((System.Type)KeyTable.Slot6.Invoke(this), this) + PipeTable.Item9.Invoke(this) + 1); }
/// <summary>
/// Every attribute below passes -1 and false after the name, except A_MIP_PANEL, whose last
/// argument is true. This is the only entry under system.timers, and it is an IntDataRef like the
/// numerical ones.
/// </summary>
[DataRef("system.timers.internal.aircraftSystems", -1, false)]
internal IntDataRef AircraftSystems { get { return _aircraftSystems; } }
/// <summary>
/// All system.gates names in this class map to BoolDataRef fields built by Item7. Each getter
/// returns the constructor's object and has no setter, so the reference cannot be replaced after
/// construction.
/// </summary>
[DataRef("system.gates.B_BATTERY_BUS", -1, false)]
internal BoolDataRef BBatteryBus { get { return _bBatteryBus; } }
[DataRef("system.gates.B_AC_POWER", -1, false)]
internal BoolDataRef BAcPower { get { return _bAcPower; } }
[DataRef("system.gates.B_DC_POWER", -1, false)]
internal BoolDataRef BDcPower { get { return _bDcPower; } }
[DataRef("system.gates.B_STANDBY_POWER", -1, false)]
internal BoolDataRef BStandbyPower { get { return _bStandbyPower; } }
/// <summary>
/// The only attribute in the class whose third argument is true; every other DataRef here passes
/// false.
/// </summary>
[DataRef("system.analog.A_MIP_PANEL", -1, true)]
internal NullableIntDataRef AMipPanel { get { return _aMipPanel; } }
/// <summary>
/// The captain, first officer and pedestal light panels each get their own NullableIntDataRef field
/// from Item8, in the same way as the main panel entry.
/// </summary>
[DataRef("system.analog.A_MIP_CAPT_LIGHT_PANEL", -1, false)]
internal NullableIntDataRef AMipCaptLightPanel { get { return _aMipCaptLightPanel; } }
[DataRef("system.analog.A_MIP_FO_LIGHT_PANEL", -1, false)]
internal NullableIntDataRef AMipFoLightPanel { get { return _aMipFoLightPanel; } }
[DataRef("system.analog.A_PED_LIGHT_PANEL", -1, false)]
internal NullableIntDataRef APedLightPanel { get { return _aPedLightPanel; } }
/// <summary>
/// The master dim and light test gates are separate BoolDataRef fields, built by Item7 like the
/// power gates.
/// </summary>
[DataRef("system.gates.B_LIGHT_MASTER_DIM", -1, false)]
internal BoolDataRef BLightMasterDim { get { return _bLightMasterDim; } }
[DataRef("system.gates.B_LIGHT_TEST", -1, false)]
internal BoolDataRef BLightTest { get { return _bLightTest; } }
/// <summary>
/// Every analog name, with an A_ or V_ prefix, is typed NullableIntDataRef, while the N_ numerical
/// names further down use IntDataRef. Keep that pairing when adding entries, because the
/// constructor picks the factory delegate by field type.
/// </summary>
[DataRef("system.analog.V_MCP_SPEED", -1, false)]
internal NullableIntDataRef VMcpSpeed { get { return _vMcpSpeed; } }
[DataRef("system.analog.V_MCP_VS", -1, false)]
internal NullableIntDataRef VMcpVs { get { return _vMcpVs; } }
/// <summary>
/// This solenoid gate is the only MCP gate declared ahead of the indicator block; the speed and VS
/// gates come after the numerical speed entry.
/// </summary>
[DataRef("system.gates.B_MCP_AT_HOLD_SOLENOID", -1, false)]
internal BoolDataRef BMcpAtHoldSolenoid { get { return _bMcpAtHoldSolenoid; } }
/// <summary>
/// Every system.indicators entry, MCP and CDU alike, is a ByteDataRefBinding from Item9. Adding
/// another takes three matching pieces: a field, its Item9 assignment in the constructor and a
/// property like these.
/// </summary>
[DataRef("system.indicators.I_MCP_FCCA", -1, false)]
internal ByteDataRefBinding IMcpFcca { get { return _iMcpFcca; } }
[DataRef("system.indicators.I_MCP_AT", -1, false)]
internal ByteDataRefBinding IMcpAt { get { return _iMcpAt; } }
[DataRef("system.indicators.I_MCP_N1", -1, false)]
internal ByteDataRefBinding IMcpN1 { get { return _iMcpN1; } }
[DataRef("system.indicators.I_MCP_SPEED", -1, false)]
internal ByteDataRefBinding IMcpSpeed { get { return _iMcpSpeed; } }
[DataRef("system.indicators.I_MCP_VNAV", -1, false)]
internal ByteDataRefBinding IMcpVnav { get { return _iMcpVnav; } }
[DataRef("system.indicators.I_MCP_LVLCHANGE", -1, false)]
internal ByteDataRefBinding IMcpLvlchange { get { return _iMcpLvlchange; } }
[DataRef("system.indicators.I_MCP_HDG_SEL", -1, false)]
internal ByteDataRefBinding IMcpHdgSel { get { return _iMcpHdgSel; } }
[DataRef("system.indicators.I_MCP_LNAV", -1, false)]
internal ByteDataRefBinding IMcpLnav { get { return _iMcpLnav; } }
[DataRef("system.indicators.I_MCP_VORLOC", -1, false)]
internal ByteDataRefBinding IMcpVorloc { get { return _iMcpVorloc; } }
[DataRef("system.indicators.I_MCP_APP", -1, false)]
internal ByteDataRefBinding IMcpApp { get { return _iMcpApp; } }
[DataRef("system.indicators.I_MCP_ALT_HOLD", -1, false)]
internal ByteDataRefBinding IMcpAltHold { get { return _iMcpAltHold; } }
[DataRef("system.indicators.I_MCP_VS", -1, false)]
internal ByteDataRefBinding IMcpVs { get { return _iMcpVs; } }
/// <summary>
/// Command and CWS indicators come in A and B pairs, each with its own field, so code that updates
/// one channel must address the other channel's property separately.
/// </summary>
[DataRef("system.indicators.I_MCP_CMD_A", -1, false)]
internal ByteDataRefBinding IMcpCmdA { get { return _iMcpCmdA; } }
[DataRef("system.indicators.I_MCP_CWS_A", -1, false)]
internal ByteDataRefBinding IMcpCwsA { get { return _iMcpCwsA; } }
[DataRef("system.indicators.I_MCP_CMD_B", -1, false)]
internal ByteDataRefBinding IMcpCmdB { get { return _iMcpCmdB; } }
[DataRef("system.indicators.I_MCP_CWS_B", -1, false)]
internal ByteDataRefBinding IMcpCwsB { get { return _iMcpCwsB; } }
[DataRef("system.indicators.I_MCP_FCCB", -1, false)]
internal ByteDataRefBinding IMcpFccb { get { return _iMcpFccb; } }
/// <summary>
/// Course, speed, heading, altitude and vertical speed values are IntDataRef objects from Item6.
/// The two course entries have separate fields and names, with no link between them in this class.
/// </summary>
[DataRef("system.numerical.N_MCP_COURSE1", -1, false)]
internal IntDataRef NMcpCourse1 { get { return _nMcpCourse1; } }
[DataRef("system.numerical.N_MCP_SPEED", -1, false)]
internal IntDataRef NMcpSpeed { get { return _nMcpSpeed; } }
/// <summary>
/// The speed closed gate and the two flashing gates are separate BoolDataRef fields, so each state
/// is read through its own property.
/// </summary>
[DataRef("system.gates.B_MCP_SPEED_CLOSED", -1, false)]
internal BoolDataRef BMcpSpeedClosed { get { return _bMcpSpeedClosed; } }
[DataRef("system.gates.B_MCP_SPEED_FLASHING_A", -1, false)]
internal BoolDataRef BMcpSpeedFlashingA { get { return _bMcpSpeedFlashingA; } }
[DataRef("system.gates.B_MCP_SPEED_FLASHING_B", -1, false)]
internal BoolDataRef BMcpSpeedFlashingB { get { return _bMcpSpeedFlashingB; } }
[DataRef("system.numerical.N_MCP_HEADING", -1, false)]
internal IntDataRef NMcpHeading { get { return _nMcpHeading; } }
[DataRef("system.numerical.N_MCP_ALT", -1, false)]
internal IntDataRef NMcpAlt { get { return _nMcpAlt; } }
[DataRef("system.numerical.N_MCP_VS", -1, false)]
internal IntDataRef NMcpVs { get { return _nMcpVs; } }
/// <summary>
/// Mirrors the speed closed gate for the vertical speed value, again as an independent BoolDataRef.
/// </summary>
[DataRef("system.gates.B_MCP_VS_CLOSED", -1, false)]
internal BoolDataRef BMcpVsClosed { get { return _bMcpVsClosed; } }
[DataRef("system.numerical.N_MCP_COURSE2", -1, false)]
internal IntDataRef NMcpCourse2 { get { return _nMcpCourse2; } }
/// <summary>
/// The CDU1 and CDU2 indicator sets match member for member: call, exec, fail, msg and offset. A
/// change to one CDU's set has to be repeated for its twin in the field list, the constructor and
/// the properties.
/// </summary>
[DataRef("system.indicators.I_CDU1_CALL", -1, false)]
internal ByteDataRefBinding ICdu1Call { get { return _iCdu1Call; } }
[DataRef("system.indicators.I_CDU1_EXEC", -1, false)]
internal ByteDataRefBinding ICdu1Exec { get { return _iCdu1Exec; } }
[DataRef("system.indicators.I_CDU1_FAIL", -1, false)]
internal ByteDataRefBinding ICdu1Fail { get { return _iCdu1Fail; } }
[DataRef("system.indicators.I_CDU1_MSG", -1, false)]
internal ByteDataRefBinding ICdu1Msg { get { return _iCdu1Msg; } }
[DataRef("system.indicators.I_CDU1_OFFSET", -1, false)]
internal ByteDataRefBinding ICdu1Offset { get { return _iCdu1Offset; } }
/// <summary>
/// First of the five CDU2 indicators, assigned in the constructor right after the matching CDU1
/// ones and in the same order.
/// </summary>
[DataRef("system.indicators.I_CDU2_CALL", -1, false)]
internal ByteDataRefBinding ICdu2Call { get { return _iCdu2Call; } }
[DataRef("system.indicators.I_CDU2_EXEC", -1, false)]
internal ByteDataRefBinding ICdu2Exec { get { return _iCdu2Exec; } }
[DataRef("system.indicators.I_CDU2_FAIL", -1, false)]
internal ByteDataRefBinding ICdu2Fail { get { return _iCdu2Fail; } }
[DataRef("system.indicators.I_CDU2_MSG", -1, false)]
internal ByteDataRefBinding ICdu2Msg { get { return _iCdu2Msg; } }
[DataRef("system.indicators.I_CDU2_OFFSET", -1, false)]
internal ByteDataRefBinding ICdu2Offset { get { return _iCdu2Offset; } }
/// <summary>
/// The two display references are the only StringDataRef members, built by Item10, and the only
/// names under the aircraft prefix instead of system.
/// </summary>
[DataRef("aircraft.cdu1.display", -1, false)]
internal StringDataRef Cdu1Display { get { return _cdu1Display; } }
/// <summary>
/// Second CDU display, assigned just before the closing NodeTable calls; it shares no state with
/// the first display inside this class.
/// </summary>
[DataRef("aircraft.cdu2.display", -1, false)]
internal StringDataRef Cdu2Display { get { return _cdu2Display; } }
}
