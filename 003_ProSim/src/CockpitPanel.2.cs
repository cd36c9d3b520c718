/*
 * Declares a panel object that holds one data binding per cockpit signal and exposes each through
 * a get-only property tagged with a DataRef path. Power gates, lighting analogs, MCP indicators,
 * numerical readouts and two CDUs each have their own binding. The constructor fills every binding
 * from ConnectionProvider, then hands the object to SignalWriter with the constant 5 and a
 * computed size. ReadChecksum and ReadTrailer each serialize one string, fetched through
 * DataRefAccessor and DataRefInfo, into a caller-supplied buffer. Each uses its own leading byte
 * and 16-bit code. Nine independent boolean flags are also kept.
 */
using System;

/// <summary>
/// Extends ConditionalWriterBase and overrides ReadChecksum and ReadTrailer. Everything else here
/// is storage and accessors.
/// </summary>
internal class CockpitPanel : ConditionalWriterBase
{
	/// <summary>
	/// Nine plain flags, each read and written only through its matching property. Nothing in this
	/// class reads them, and each starts false.
	/// </summary>
	private bool flagOne;
	private bool flagTwo;
	private bool flagThree;
	private bool flagFour;
	private bool flagFive;
	private bool flagSix;
	private bool flagSeven;
	private bool flagEight;
	private bool flagNine;
	/// <summary>
	/// Each binding field is readonly and assigned exactly once in the constructor, so the object a
	/// property returns never changes for the life of the panel.
	/// </summary>
	private readonly DoubleDataBinding aircraftSystems;
	private readonly BoolDataBinding batteryBusGate;
	private readonly BoolDataBinding acPowerGate;
	private readonly BoolDataBinding dcPowerGate;
	private readonly BoolDataBinding standbyPowerGate;
	private readonly NullableIntDataBinding mipPanelAnalog;
	private readonly NullableIntDataBinding mipCaptLightAnalog;
	private readonly NullableIntDataBinding mipFoLightAnalog;
	private readonly NullableIntDataBinding pedLightAnalog;
	private readonly BoolDataBinding lightMasterDimGate;
	private readonly BoolDataBinding lightTestGate;
	private readonly NullableIntDataBinding mcpSpeedAnalog;
	private readonly NullableIntDataBinding mcpVsAnalog;
	private readonly BoolDataBinding mcpAtHoldSolenoidGate;
	/// <summary>
	/// Every MCP and CDU indicator is held as a ByteBinding, while the gates use BoolDataBinding
	/// and the analogs use NullableIntDataBinding.
	/// </summary>
	private readonly ByteBinding mcpFccaIndicator;
	private readonly ByteBinding mcpAtIndicator;
	private readonly ByteBinding mcpN1Indicator;
	private readonly ByteBinding mcpSpeedIndicator;
	private readonly ByteBinding mcpVnavIndicator;
	private readonly ByteBinding mcpLvlChangeIndicator;
	private readonly ByteBinding mcpHdgSelIndicator;
	private readonly ByteBinding mcpLnavIndicator;
	private readonly ByteBinding mcpVorLocIndicator;
	private readonly ByteBinding mcpAppIndicator;
	private readonly ByteBinding mcpAltHoldIndicator;
	private readonly ByteBinding mcpVsIndicator;
	private readonly ByteBinding mcpCmdAIndicator;
	private readonly ByteBinding mcpCwsAIndicator;
	private readonly ByteBinding mcpCmdBIndicator;
	private readonly ByteBinding mcpCwsBIndicator;
	private readonly ByteBinding mcpFccbIndicator;
	private readonly DoubleDataBinding mcpCourse1Numerical;
	private readonly DoubleDataBinding mcpSpeedNumerical;
	private readonly BoolDataBinding mcpSpeedClosedGate;
	private readonly BoolDataBinding mcpSpeedFlashingAGate;
	private readonly BoolDataBinding mcpSpeedFlashingBGate;
	private readonly DoubleDataBinding mcpHeadingNumerical;
	private readonly DoubleDataBinding mcpAltNumerical;
	private readonly DoubleDataBinding mcpVsNumerical;
	private readonly BoolDataBinding mcpVsClosedGate;
	private readonly DoubleDataBinding mcpCourse2Numerical;
	private readonly ByteBinding cdu1CallIndicator;
	private readonly ByteBinding cdu1ExecIndicator;
	private readonly ByteBinding cdu1FailIndicator;
	private readonly ByteBinding cdu1MsgIndicator;
	private readonly ByteBinding cdu1OffsetIndicator;
	private readonly ByteBinding cdu2CallIndicator;
	private readonly ByteBinding cdu2ExecIndicator;
	private readonly ByteBinding cdu2FailIndicator;
	private readonly ByteBinding cdu2MsgIndicator;
	private readonly ByteBinding cdu2OffsetIndicator;
	/// <summary>
	/// The only string-typed bindings, one per CDU display.
	/// </summary>
	private readonly StringDataBinding cdu1Display;
	private readonly StringDataBinding cdu2Display;

		/// <summary>
		/// Plain get/set over the backing field, with no validation or notification; FlagTwo
		/// through FlagNine follow the same pattern.
		/// </summary>
		internal bool FlagOne
		{
			get
			{
				return flagOne;
			}
			set
			{
				flagOne = value;
			}
		}

		internal bool FlagTwo
		{
			get
			{
				return flagTwo;
			}
			set
			{
				flagTwo = value;
			}
		}

		internal bool FlagThree
		{
			get
			{
				return flagThree;
			}
			set
			{
				flagThree = value;
			}
		}

		internal bool FlagFour
		{
			get
			{
				return flagFour;
			}
			set
			{
				flagFour = value;
			}
		}

		internal bool FlagFive
		{
			get
			{
				return flagFive;
			}
			set
			{
				flagFive = value;
			}
		}

		internal bool FlagSix
		{
			get
			{
				return flagSix;
			}
			set
			{
				flagSix = value;
			}
		}

		internal bool FlagSeven
		{
			get
			{
				return flagSeven;
			}
			set
			{
				flagSeven = value;
			}
		}

		internal bool FlagEight
		{
			get
			{
				return flagEight;
			}
			set
			{
				flagEight = value;
			}
		}

		/// <summary>
		/// The last of the nine flag accessors; setting it affects no binding.
		/// </summary>
		internal bool FlagNine
		{
			get
			{
				return flagNine;
			}
			set
			{
				flagNine = value;
			}
		}

		/// <summary>
		/// Builds every binding before the SignalWriter calls, so by the time this object is passed
		/// on, no property returns null through an unassigned field.
		/// </summary>
		internal CockpitPanel()
		{
			// Each result is cast to the field's declared type. If ConnectionProvider returns an
			// object of another type, the cast throws InvalidCastException and construction stops.
			aircraftSystems = (DoubleDataBinding)ConnectionProvider.zh();
			batteryBusGate = (BoolDataBinding)ConnectionProvider.zi();
			acPowerGate = (BoolDataBinding)ConnectionProvider.zi();
			dcPowerGate = (BoolDataBinding)ConnectionProvider.zi();
			standbyPowerGate = (BoolDataBinding)ConnectionProvider.zi();
			mipPanelAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			mipCaptLightAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			mipFoLightAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			pedLightAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			// The two lighting gates are assigned after the four lighting analogs, following the
			// field declaration order.
			lightMasterDimGate = (BoolDataBinding)ConnectionProvider.zi();
			lightTestGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpSpeedAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			mcpVsAnalog = (NullableIntDataBinding)ConnectionProvider.zj();
			mcpAtHoldSolenoidGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpFccaIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpAtIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpN1Indicator = (ByteBinding)ConnectionProvider.zk();
			mcpSpeedIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpVnavIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpLvlChangeIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpHdgSelIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpLnavIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpVorLocIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpAppIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpAltHoldIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpVsIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpCmdAIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpCwsAIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpCmdBIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpCwsBIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpFccbIndicator = (ByteBinding)ConnectionProvider.zk();
			mcpCourse1Numerical = (DoubleDataBinding)ConnectionProvider.zh();
			mcpSpeedNumerical = (DoubleDataBinding)ConnectionProvider.zh();
			// The speed closed and flashing gates sit between the speed and heading numericals,
			// matching their property order further down.
			mcpSpeedClosedGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpSpeedFlashingAGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpSpeedFlashingBGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpHeadingNumerical = (DoubleDataBinding)ConnectionProvider.zh();
			mcpAltNumerical = (DoubleDataBinding)ConnectionProvider.zh();
			mcpVsNumerical = (DoubleDataBinding)ConnectionProvider.zh();
			mcpVsClosedGate = (BoolDataBinding)ConnectionProvider.zi();
			mcpCourse2Numerical = (DoubleDataBinding)ConnectionProvider.zh();
			cdu1CallIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu1ExecIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu1FailIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu1MsgIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu1OffsetIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu2CallIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu2ExecIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu2FailIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu2MsgIndicator = (ByteBinding)ConnectionProvider.zk();
			cdu2OffsetIndicator = (ByteBinding)ConnectionProvider.zk();
			// The CDU displays are the last bindings assigned, and the only ones obtained through
			// ConnectionProvider.zl.
			cdu1Display = (StringDataBinding)ConnectionProvider.zl();
			cdu2Display = (StringDataBinding)ConnectionProvider.zl();
			// Runs only after every field above is set, so anything it reads from this object
			// already sees complete bindings.
			SignalWriter.nn(this, 5);
			// The value passed is the sum of the SizeCalculator.aav and ObjectSizer.lk results
			// plus 1. For example, results of 40 and 12 give 53.
			SignalWriter.no(this, SizeCalculator.aav((Type)DataRefAccessor.oc(this), this) + ObjectSizer.lk(this) + 1);
		}

		/// <summary>
		/// Writes one record into b, starting at index 0: a byte 6, a 16-bit value 1, a 16-bit
		/// length, then the string itself. It returns the final offset as the record's byte count,
		/// or 0 when there is no string.
		/// </summary>
		internal override int ReadChecksum(byte[] b)
		{
			// The string comes from DataRefInfo.aaa applied to DataRefAccessor.qf of this panel,
			// and a null result is the only case that produces no output.
			string text = DataRefInfo.aaa(DataRefAccessor.qf(this));
			if (text == null)
			{
				// Returning 0 leaves b untouched, because no writer has been called yet.
				return 0;
			}
			// The offset starts at 0, so any earlier contents of b from index 0 onward are
			// overwritten. The caller must supply a buffer large enough for the whole record.
			int num2 = 0;
			ByteWriter2.mb(6, b, ref num2);
			// ObjectSizer.lb's result is cast to ushort, which keeps only the low 16 bits. A value
			// of 70000 would be stored as 4464.
			ushort num = (ushort)ObjectSizer.lb(text);
			// The length is computed first but written only after this fixed 1, so the field order
			// in b is byte, 1, length, string.
			UInt16Writer.lz((ushort)1, b, ref num2);
			UInt16Writer.lz(num, b, ref num2);
			StringWriter.mh(text, b, ref num2);
			// Whatever position the shared ref offset holds after the four writes is returned as
			// the record's size.
			return num2;
		}

		/// <summary>
		/// Same layout as ReadChecksum, but with leading byte 7, fixed value 2, and the string
		/// taken from DataRefAccessor.qg.
		/// </summary>
		internal override int ReadTrailer(byte[] b)
		{
			string text = DataRefInfo.aaa(DataRefAccessor.qg(this));
			if (text == null)
			{
				// As in ReadChecksum, a null string means nothing is written and the returned size
				// is 0.
				return 0;
			}
			// Starts at index 0 of b, so calling this after ReadChecksum on the same buffer
			// overwrites that record.
			int num = 0;
			ByteWriter2.mb(7, b, ref num);
			// The same ushort truncation applies: values above 65535 wrap.
			ushort length = (ushort)ObjectSizer.lb(text);
			UInt16Writer.lz((ushort)2, b, ref num);
			UInt16Writer.lz(length, b, ref num);
			StringWriter.mh(text, b, ref num);
			// The returned offset counts every byte written for this record.
			return num;
		}

		/// <summary>
		/// Each DataRef attribute pairs a path string with -1 and a boolean. Properties under the
		/// system prefix use subgroups such as timers, gates, analog, indicators and numerical.
		/// </summary>
		[DataRef("system.timers.internal.aircraftSystems", -1, false)]
		internal DoubleDataBinding AircraftSystems
		{
			get
			{
				return aircraftSystems;
			}
		}

		[DataRef("system.gates.B_BATTERY_BUS", -1, false)]
		internal BoolDataBinding BatteryBusGate
		{
			get
			{
				return batteryBusGate;
			}
		}

		[DataRef("system.gates.B_AC_POWER", -1, false)]
		internal BoolDataBinding AcPowerGate
		{
			get
			{
				return acPowerGate;
			}
		}

		[DataRef("system.gates.B_DC_POWER", -1, false)]
		internal BoolDataBinding DcPowerGate
		{
			get
			{
				return dcPowerGate;
			}
		}

		[DataRef("system.gates.B_STANDBY_POWER", -1, false)]
		internal BoolDataBinding StandbyPowerGate
		{
			get
			{
				return standbyPowerGate;
			}
		}

		/// <summary>
		/// The only DataRef in this class whose final argument is true; every other property passes
		/// false.
		/// </summary>
		[DataRef("system.analog.A_MIP_PANEL", -1, true)]
		internal NullableIntDataBinding MipPanelAnalog
		{
			get
			{
				return mipPanelAnalog;
			}
		}

		/// <summary>
		/// The three lighting analogs share MipPanelAnalog's nullable integer binding type but pass
		/// false in their attribute.
		/// </summary>
		[DataRef("system.analog.A_MIP_CAPT_LIGHT_PANEL", -1, false)]
		internal NullableIntDataBinding MipCaptLightAnalog
		{
			get
			{
				return mipCaptLightAnalog;
			}
		}

		[DataRef("system.analog.A_MIP_FO_LIGHT_PANEL", -1, false)]
		internal NullableIntDataBinding MipFoLightAnalog
		{
			get
			{
				return mipFoLightAnalog;
			}
		}

		[DataRef("system.analog.A_PED_LIGHT_PANEL", -1, false)]
		internal NullableIntDataBinding PedLightAnalog
		{
			get
			{
				return pedLightAnalog;
			}
		}

		[DataRef("system.gates.B_LIGHT_MASTER_DIM", -1, false)]
		internal BoolDataBinding LightMasterDimGate
		{
			get
			{
				return lightMasterDimGate;
			}
		}

		[DataRef("system.gates.B_LIGHT_TEST", -1, false)]
		internal BoolDataBinding LightTestGate
		{
			get
			{
				return lightTestGate;
			}
		}

		/// <summary>
		/// Both MCP analogs use paths starting with V_ rather than the A_ used by the lighting
		/// analogs.
		/// </summary>
		[DataRef("system.analog.V_MCP_SPEED", -1, false)]
		internal NullableIntDataBinding McpSpeedAnalog
		{
			get
			{
				return mcpSpeedAnalog;
			}
		}

		[DataRef("system.analog.V_MCP_VS", -1, false)]
		internal NullableIntDataBinding McpVsAnalog
		{
			get
			{
				return mcpVsAnalog;
			}
		}

		/// <summary>
		/// A single gate placed between the MCP analogs and the indicator group.
		/// </summary>
		[DataRef("system.gates.B_MCP_AT_HOLD_SOLENOID", -1, false)]
		internal BoolDataBinding McpAtHoldSolenoidGate
		{
			get
			{
				return mcpAtHoldSolenoidGate;
			}
		}

		/// <summary>
		/// The MCP indicator properties run from FCCA through FCCB. Each returns its own
		/// ByteBinding and uses an I_MCP path.
		/// </summary>
		[DataRef("system.indicators.I_MCP_FCCA", -1, false)]
		internal ByteBinding McpFccaIndicator
		{
			get
			{
				return mcpFccaIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_AT", -1, false)]
		internal ByteBinding McpAtIndicator
		{
			get
			{
				return mcpAtIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_N1", -1, false)]
		internal ByteBinding McpN1Indicator
		{
			get
			{
				return mcpN1Indicator;
			}
		}

		[DataRef("system.indicators.I_MCP_SPEED", -1, false)]
		internal ByteBinding McpSpeedIndicator
		{
			get
			{
				return mcpSpeedIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_VNAV", -1, false)]
		internal ByteBinding McpVnavIndicator
		{
			get
			{
				return mcpVnavIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_LVLCHANGE", -1, false)]
		internal ByteBinding McpLvlChangeIndicator
		{
			get
			{
				return mcpLvlChangeIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_HDG_SEL", -1, false)]
		internal ByteBinding McpHdgSelIndicator
		{
			get
			{
				return mcpHdgSelIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_LNAV", -1, false)]
		internal ByteBinding McpLnavIndicator
		{
			get
			{
				return mcpLnavIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_VORLOC", -1, false)]
		internal ByteBinding McpVorLocIndicator
		{
			get
			{
				return mcpVorLocIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_APP", -1, false)]
		internal ByteBinding McpAppIndicator
		{
			get
			{
				return mcpAppIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_ALT_HOLD", -1, false)]
		internal ByteBinding McpAltHoldIndicator
		{
			get
			{
				return mcpAltHoldIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_VS", -1, false)]
		internal ByteBinding McpVsIndicator
		{
			get
			{
				return mcpVsIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_CMD_A", -1, false)]
		internal ByteBinding McpCmdAIndicator
		{
			get
			{
				return mcpCmdAIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_CWS_A", -1, false)]
		internal ByteBinding McpCwsAIndicator
		{
			get
			{
				return mcpCwsAIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_CMD_B", -1, false)]
		internal ByteBinding McpCmdBIndicator
		{
			get
			{
				return mcpCmdBIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_CWS_B", -1, false)]
		internal ByteBinding McpCwsBIndicator
		{
			get
			{
				return mcpCwsBIndicator;
			}
		}

		[DataRef("system.indicators.I_MCP_FCCB", -1, false)]
		internal ByteBinding McpFccbIndicator
		{
			get
			{
				return mcpFccbIndicator;
			}
		}

		/// <summary>
		/// The MCP numerical readouts are DoubleDataBinding, like AircraftSystems, and use paths
		/// under system.numerical.
		/// </summary>
		[DataRef("system.numerical.N_MCP_COURSE1", -1, false)]
		internal DoubleDataBinding McpCourse1Numerical
		{
			get
			{
				return mcpCourse1Numerical;
			}
		}

		[DataRef("system.numerical.N_MCP_SPEED", -1, false)]
		internal DoubleDataBinding McpSpeedNumerical
		{
			get
			{
				return mcpSpeedNumerical;
			}
		}

		/// <summary>
		/// Speed window state is split across three gates: closed, plus two flashing gates labelled
		/// A and B.
		/// </summary>
		[DataRef("system.gates.B_MCP_SPEED_CLOSED", -1, false)]
		internal BoolDataBinding McpSpeedClosedGate
		{
			get
			{
				return mcpSpeedClosedGate;
			}
		}

		[DataRef("system.gates.B_MCP_SPEED_FLASHING_A", -1, false)]
		internal BoolDataBinding McpSpeedFlashingAGate
		{
			get
			{
				return mcpSpeedFlashingAGate;
			}
		}

		[DataRef("system.gates.B_MCP_SPEED_FLASHING_B", -1, false)]
		internal BoolDataBinding McpSpeedFlashingBGate
		{
			get
			{
				return mcpSpeedFlashingBGate;
			}
		}

		[DataRef("system.numerical.N_MCP_HEADING", -1, false)]
		internal DoubleDataBinding McpHeadingNumerical
		{
			get
			{
				return mcpHeadingNumerical;
			}
		}

		[DataRef("system.numerical.N_MCP_ALT", -1, false)]
		internal DoubleDataBinding McpAltNumerical
		{
			get
			{
				return mcpAltNumerical;
			}
		}

		[DataRef("system.numerical.N_MCP_VS", -1, false)]
		internal DoubleDataBinding McpVsNumerical
		{
			get
			{
				return mcpVsNumerical;
			}
		}

		/// <summary>
		/// The vertical speed readout has a closed gate but, unlike speed, no flashing gates.
		/// </summary>
		[DataRef("system.gates.B_MCP_VS_CLOSED", -1, false)]
		internal BoolDataBinding McpVsClosedGate
		{
			get
			{
				return mcpVsClosedGate;
			}
		}

		[DataRef("system.numerical.N_MCP_COURSE2", -1, false)]
		internal DoubleDataBinding McpCourse2Numerical
		{
			get
			{
				return mcpCourse2Numerical;
			}
		}

		/// <summary>
		/// The first CDU's five indicators: call, exec, fail, msg and offset.
		/// </summary>
		[DataRef("system.indicators.I_CDU1_CALL", -1, false)]
		internal ByteBinding Cdu1CallIndicator
		{
			get
			{
				return cdu1CallIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU1_EXEC", -1, false)]
		internal ByteBinding Cdu1ExecIndicator
		{
			get
			{
				return cdu1ExecIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU1_FAIL", -1, false)]
		internal ByteBinding Cdu1FailIndicator
		{
			get
			{
				return cdu1FailIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU1_MSG", -1, false)]
		internal ByteBinding Cdu1MsgIndicator
		{
			get
			{
				return cdu1MsgIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU1_OFFSET", -1, false)]
		internal ByteBinding Cdu1OffsetIndicator
		{
			get
			{
				return cdu1OffsetIndicator;
			}
		}

		/// <summary>
		/// The second CDU's five indicators, mirroring the first with CDU2 paths.
		/// </summary>
		[DataRef("system.indicators.I_CDU2_CALL", -1, false)]
		internal ByteBinding Cdu2CallIndicator
		{
			get
			{
				return cdu2CallIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU2_EXEC", -1, false)]
		internal ByteBinding Cdu2ExecIndicator
		{
			get
			{
				return cdu2ExecIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU2_FAIL", -1, false)]
		internal ByteBinding Cdu2FailIndicator
		{
			get
			{
				return cdu2FailIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU2_MSG", -1, false)]
		internal ByteBinding Cdu2MsgIndicator
		{
			get
			{
				return cdu2MsgIndicator;
			}
		}

		[DataRef("system.indicators.I_CDU2_OFFSET", -1, false)]
		internal ByteBinding Cdu2OffsetIndicator
		{
			get
			{
				return cdu2OffsetIndicator;
			}
		}

		/// <summary>
		/// The display paths use the aircraft prefix instead of system, unlike every other DataRef
		/// in this class.
		/// </summary>
		[DataRef("aircraft.cdu1.display", -1, false)]
		internal StringDataBinding Cdu1Display
		{
			get
			{
				return cdu1Display;
			}
		}

		/// <summary>
		/// The last property, returning the second CDU display binding set in the constructor.
		/// </summary>
		[DataRef("aircraft.cdu2.display", -1, false)]
		internal StringDataBinding Cdu2Display
		{
			get
			{
				return cdu2Display;
			}
		}
	}
