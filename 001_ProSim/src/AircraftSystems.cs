/*
 * Defines a message type made of a fixed set of typed bindings, each tied by a Binding attribute
 * to a dotted path such as system.gates.* or system.indicators.*. The constructor creates every
 * binding object, then sets the message id to 0 and the message length to the computed size of
 * this type's bindings, plus the header length, plus one. Four binding types are used:
 * DoubleBinding for the timer and numerical readouts, GateBinding for gates, NullableIntBinding
 * for switches and analog inputs, and ByteBinding for indicators. Two flags start false and are
 * exposed for other code to set and test. The two size overrides each pass a constant and the
 * buffer to IntWriters.Write and return the index the writer leaves.
 */
using System.Timers;
using ProSimSDK;

/// <summary>
/// Every bound property is get-only and can be assigned only in the constructor. Adding a binding
/// means adding both its attributed property and its allocation there, before the length is
/// computed.
/// </summary>
class AircraftSystems : MessageBase
{
	/// <summary>
	/// Order matters. Every binding is allocated before the id and length are set, because
	/// SizeCalculator.Compute is handed this instance and its type. Moving an allocation below the
	/// length call would leave that property null while the size is computed.
	/// </summary>
	internal AircraftSystems()
	{
		AircraftSystemsTimer = new DoubleBinding();
		FcuPowerGate = new GateBinding();
		ElecBusPowerDc2Gate = new GateBinding();
		ElecBusPowerDcEssGate = new GateBinding();
		ElecBusPowerAc1Gate = new GateBinding();
		ElecBusPowerAcEssShedGate = new GateBinding();
		// Switch and analog inputs share NullableIntBinding, matching how each is declared in the
		// switches region.
		CbY05GlareShieldSwitch = new NullableIntBinding();
		CbH03XfmrEssBusSwitch = new NullableIntBinding();
		CbX06TestBoardSplySwitch = new NullableIntBinding();
		CbB05Fcu1Switch = new NullableIntBinding();
		CbM21Fcu2Switch = new NullableIntBinding();
		OhInLtAnnLtSwitch = new NullableIntBinding();
		FcuLightingTextAnalog = new NullableIntBinding();
		FcuLightingAnalog = new NullableIntBinding();
		// The EFIS1 group is twelve bindings: QNH, baro std gate, baro mode switch, inch and hPa
		// values, then seven indicators. The EFIS2 group repeats the same twelve in the same
		// order.
		Efis1QnhIndicator = new ByteBinding();
		Efis1BaroStdGate = new GateBinding();
		Efis1BaroModeSwitch = new NullableIntBinding();
		Efis1BaroInchValue = new DoubleBinding();
		Efis1BaroHpaValue = new DoubleBinding();
		Efis1FdIndicator = new ByteBinding();
		Efis1LsIndicator = new ByteBinding();
		Efis1CstrIndicator = new ByteBinding();
		Efis1WptIndicator = new ByteBinding();
		Efis1VordIndicator = new ByteBinding();
		Efis1NdbIndicator = new ByteBinding();
		Efis1ArptIndicator = new ByteBinding();
		Efis2QnhIndicator = new ByteBinding();
		Efis2BaroStdGate = new GateBinding();
		Efis2BaroModeSwitch = new NullableIntBinding();
		Efis2BaroInchValue = new DoubleBinding();
		Efis2BaroHpaValue = new DoubleBinding();
		Efis2FdIndicator = new ByteBinding();
		Efis2LsIndicator = new ByteBinding();
		Efis2CstrIndicator = new ByteBinding();
		Efis2WptIndicator = new ByteBinding();
		Efis2VordIndicator = new ByteBinding();
		Efis2NdbIndicator = new ByteBinding();
		Efis2ArptIndicator = new ByteBinding();
		HeadingVsModeIndicator = new ByteBinding();
		TrackFpaModeIndicator = new ByteBinding();
		SpeedManagedIndicator = new ByteBinding();
		SpeedDashedGate = new GateBinding();
		SpeedModeIndicator = new ByteBinding();
		MachModeIndicator = new ByteBinding();
		SpeedValue = new DoubleBinding();
		FcuSpeedAnalog = new NullableIntBinding();
		HeadingManagedIndicator = new ByteBinding();
		HeadingDashedGate = new GateBinding();
		HeadingValue = new DoubleBinding();
		AltitudeManagedIndicator = new ByteBinding();
		AltitudeValue = new DoubleBinding();
		VerticalSpeedDashedGate = new GateBinding();
		VerticalSpeedValue = new DoubleBinding();
		FcuVerticalSpeedAnalog = new NullableIntBinding();
		LocIndicator = new ByteBinding();
		Ap1Indicator = new ByteBinding();
		Ap2Indicator = new ByteBinding();
		AthrIndicator = new ByteBinding();
		ExpedIndicator = new ByteBinding();
		ApprIndicator = new ByteBinding();

		// The id is set through the delegate held on EventHandlers, not through a member of this
		// class.
		EventHandlers.SetMessageId.Invoke(this, 0);
		// The length is the body size from SizeCalculator, plus the header length, plus a constant
		// 1. For example, a body of 200 and a header of 4 give 205.
		EventHandlers.SetMessageLength.Invoke(this, SizeCalculator.Compute.Invoke(GetType(), this) + OffsetCalculator.HeaderLength.Invoke(this) + 1);
	}

	#region aircraftSystems -> from ProSim

	/// <summary>
	/// This timer is the only binding in the from-ProSim region. All the others sit in the
	/// back-and-forth region below.
	/// </summary>
	[Binding("system.timers.internal.aircraftSystems", -1, false)]
	internal DoubleBinding AircraftSystemsTimer { get; }

	#endregion aircraftSystems -> from ProSim

	#region Transfers back and forth with ProSim
	#region gates
	/// <summary>
	/// Every Binding in this class passes the same -1 and false after its path, so the path string
	/// alone tells them apart.
	/// </summary>
	[Binding("system.gates.B_FCU_POWER", -1, false)]
	internal GateBinding FcuPowerGate { get; }
	[Binding("system.gates.B_ELEC_BUS_POWER_DC_2", -1, false)]
	internal GateBinding ElecBusPowerDc2Gate { get; }
	[Binding("system.gates.B_ELEC_BUS_POWER_DC_ESS", -1, false)]
	internal GateBinding ElecBusPowerDcEssGate { get; }
	[Binding("system.gates.B_ELEC_BUS_POWER_AC_1", -1, false)]
	internal GateBinding ElecBusPowerAc1Gate { get; }
	[Binding("system.gates.B_ELEC_BUS_POWER_AC_ESS_SHED", -1, false)]
	internal GateBinding ElecBusPowerAcEssShedGate { get; }
	#endregion gates
	#region switches
	[Binding("system.switches.CB_Y05_GLARE_SHIELD", -1, false)]
	internal NullableIntBinding CbY05GlareShieldSwitch { get; }
	[Binding("system.switches.CB_H03_XFMR_ESS_BUS", -1, false)]
	internal NullableIntBinding CbH03XfmrEssBusSwitch { get; }
	[Binding("system.switches.CB_X06_TEST_BOARD_SPLY", -1, false)]
	internal NullableIntBinding CbX06TestBoardSplySwitch { get; }
	[Binding("system.switches.CB_B05_FCU1", -1, false)]
	internal NullableIntBinding CbB05Fcu1Switch { get; }
	[Binding("system.switches.CB_M21_FCU2", -1, false)]
	internal NullableIntBinding CbM21Fcu2Switch { get; }
	[Binding("system.switches.S_OH_IN_LT_ANN_LT", -1, false)]
	internal NullableIntBinding OhInLtAnnLtSwitch { get; }
	/// <summary>
	/// Although grouped under switches, these two map to system.analog paths.
	/// </summary>
	[Binding("system.analog.A_FCU_LIGHTING_TEXT", -1, false)]
	internal NullableIntBinding FcuLightingTextAnalog { get; }
	[Binding("system.analog.A_FCU_LIGHTING", -1, false)]
	internal NullableIntBinding FcuLightingAnalog { get; }
	#endregion switches
	#region numerical
	/// <summary>
	/// Despite the region name, this region mixes indicators, gates, switches and analog inputs
	/// with the numerical values.
	/// </summary>
	[Binding("system.indicators.I_FCU_EFIS1_QNH", -1, false)]
	internal ByteBinding Efis1QnhIndicator { get; }
	[Binding("system.gates.B_FCU_EFIS1_BARO_STD", -1, false)]
	internal GateBinding Efis1BaroStdGate { get; }
	[Binding("system.switches.S_FCU_EFIS1_BARO_MODE", -1, false)]
	internal NullableIntBinding Efis1BaroModeSwitch { get; }
	/// <summary>
	/// Inch and hPa are separate DoubleBindings on their own paths. Nothing in this class converts
	/// one into the other or picks between them from the baro mode switch.
	/// </summary>
	[Binding("system.numerical.N_FCU_EFIS1_BARO_INCH", -1, false)]
	internal DoubleBinding Efis1BaroInchValue { get; }
	[Binding("system.numerical.N_FCU_EFIS1_BARO_HPA", -1, false)]
	internal DoubleBinding Efis1BaroHpaValue { get; }
	[Binding("system.indicators.I_FCU_EFIS1_FD", -1, false)]
	internal ByteBinding Efis1FdIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_LS", -1, false)]
	internal ByteBinding Efis1LsIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_CSTR", -1, false)]
	internal ByteBinding Efis1CstrIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_WPT", -1, false)]
	internal ByteBinding Efis1WptIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_VORD", -1, false)]
	internal ByteBinding Efis1VordIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_NDB", -1, false)]
	internal ByteBinding Efis1NdbIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS1_ARPT", -1, false)]
	internal ByteBinding Efis1ArptIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_QNH", -1, false)]
	internal ByteBinding Efis2QnhIndicator { get; }
	[Binding("system.gates.B_FCU_EFIS2_BARO_STD", -1, false)]
	internal GateBinding Efis2BaroStdGate { get; }
	[Binding("system.switches.S_FCU_EFIS2_BARO_MODE", -1, false)]
	internal NullableIntBinding Efis2BaroModeSwitch { get; }
	[Binding("system.numerical.N_FCU_EFIS2_BARO_INCH", -1, false)]
	internal DoubleBinding Efis2BaroInchValue { get; }
	[Binding("system.numerical.N_FCU_EFIS2_BARO_HPA", -1, false)]
	internal DoubleBinding Efis2BaroHpaValue { get; }
	[Binding("system.indicators.I_FCU_EFIS2_FD", -1, false)]
	internal ByteBinding Efis2FdIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_LS", -1, false)]
	internal ByteBinding Efis2LsIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_CSTR", -1, false)]
	internal ByteBinding Efis2CstrIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_WPT", -1, false)]
	internal ByteBinding Efis2WptIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_VORD", -1, false)]
	internal ByteBinding Efis2VordIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_NDB", -1, false)]
	internal ByteBinding Efis2NdbIndicator { get; }
	[Binding("system.indicators.I_FCU_EFIS2_ARPT", -1, false)]
	internal ByteBinding Efis2ArptIndicator { get; }
	[Binding("system.indicators.I_FCU_HEADING_VS_MODE", -1, false)]
	internal ByteBinding HeadingVsModeIndicator { get; }
	[Binding("system.indicators.I_FCU_TRACK_FPA_MODE", -1, false)]
	internal ByteBinding TrackFpaModeIndicator { get; }
	[Binding("system.indicators.I_FCU_SPEED_MANAGED", -1, false)]
	internal ByteBinding SpeedManagedIndicator { get; }
	[Binding("system.gates.B_FCU_SPEED_DASHED", -1, false)]
	internal GateBinding SpeedDashedGate { get; }
	[Binding("system.indicators.I_FCU_SPEED_MODE", -1, false)]
	internal ByteBinding SpeedModeIndicator { get; }
	[Binding("system.indicators.I_FCU_MACH_MODE", -1, false)]
	internal ByteBinding MachModeIndicator { get; }
	/// <summary>
	/// Speed has both a numerical value and an analog input, and vertical speed follows the same
	/// pattern. Heading and altitude have only a numerical value.
	/// </summary>
	[Binding("system.numerical.N_FCU_SPEED", -1, false)]
	internal DoubleBinding SpeedValue { get; }
	[Binding("system.analog.A_FCU_SPEED", -1, false)]
	internal NullableIntBinding FcuSpeedAnalog { get; }
	[Binding("system.indicators.I_FCU_HEADING_MANAGED", -1, false)]
	internal ByteBinding HeadingManagedIndicator { get; }
	[Binding("system.gates.B_FCU_HEADING_DASHED", -1, false)]
	internal GateBinding HeadingDashedGate { get; }
	[Binding("system.numerical.N_FCU_HEADING", -1, false)]
	internal DoubleBinding HeadingValue { get; }
	[Binding("system.indicators.I_FCU_ALTITUDE_MANAGED", -1, false)]
	internal ByteBinding AltitudeManagedIndicator { get; }
	[Binding("system.numerical.N_FCU_ALTITUDE", -1, false)]
	internal DoubleBinding AltitudeValue { get; }
	[Binding("system.gates.B_FCU_VERTICALSPEED_DASHED", -1, false)]
	internal GateBinding VerticalSpeedDashedGate { get; }
	[Binding("system.numerical.N_FCU_VS", -1, false)]
	internal DoubleBinding VerticalSpeedValue { get; }
	[Binding("system.analog.A_FCU_VS", -1, false)]
	internal NullableIntBinding FcuVerticalSpeedAnalog { get; }
	[Binding("system.indicators.I_FCU_LOC", -1, false)]
	internal ByteBinding LocIndicator { get; }
	[Binding("system.indicators.I_FCU_AP1", -1, false)]
	internal ByteBinding Ap1Indicator { get; }
	[Binding("system.indicators.I_FCU_AP2", -1, false)]
	internal ByteBinding Ap2Indicator { get; }
	[Binding("system.indicators.I_FCU_ATHR", -1, false)]
	internal ByteBinding AthrIndicator { get; }
	[Binding("system.indicators.I_FCU_EXPED", -1, false)]
	internal ByteBinding ExpedIndicator { get; }
	[Binding("system.indicators.I_FCU_APPR", -1, false)]
	internal ByteBinding ApprIndicator { get; }
	#endregion numerical
	#endregion Transfers back and forth with ProSim

	/// <summary>
	/// Both flags start false. Nothing in this class changes them afterwards, so their state is set
	/// entirely by callers.
	/// </summary>
	private bool _InitialDataSent = false;
	private bool _DataReceived = false;

	internal bool InitialDataSent
	{
		get { return _InitialDataSent; }
		set { _InitialDataSent = value; }
	}

	/// <summary>
	/// ActiveFlag reads and writes _DataReceived. The property name and its backing field differ,
	/// so search for both when tracing its use.
	/// </summary>
	internal bool ActiveFlag
	{
		get { return _DataReceived; }
		set { _DataReceived = value; }
	}

	/// <summary>
	/// Starts at index 0, passes the constant 4 and the buffer to IntWriters.Write by reference
	/// index, and returns wherever the writer left that index. The result is the writer's advance,
	/// not a value parsed from b.
	/// </summary>
	internal override int ReadBodySize(byte[] b)
	{
		int outDataIndex = 0;
		IntWriters.Write.Invoke(4, b, ref outDataIndex);
		return outDataIndex;
	}

	/// <summary>
	/// Works the same way as ReadBodySize but with the constant 5, so the two overrides differ only
	/// in the value written at the start of b.
	/// </summary>
	internal override int ReadPayloadSize(byte[] b)
	{
		int outDataIndex = 0;
		IntWriters.Write.Invoke(5, b, ref outDataIndex);
		return outDataIndex;
	}
}
