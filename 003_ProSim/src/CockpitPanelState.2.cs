/// <summary>
/// Keeps one data point per simulator value, each bound to a path through its DataRef attribute,
/// and turns those values into outgoing byte records. The constructor builds every data point
/// through SignalFactories, then sets the kind number 5 and a sample count derived from the widths
/// the instance declares. ParseHeader packs the timer, numeric, analog, lamp and gate values into
/// one fixed-length frame. ParsePayload and ParseTrailer each produce a separate variable-length
/// record holding one CDU screen text, both through the shared WriteScreenRecord helper. The nine
/// status flags are plain stored booleans that none of these writers read.
/// </summary>
internal class CockpitPanelState : PacketDecoder
{
    /// <summary>
    /// Backing field for StatusFlagA; like the other eight flag fields it starts false and has no
    /// link to any data point or to the serialized frames.
    /// </summary>
    private bool _statusFlagA;

    private bool _statusFlagB;

    private bool _statusFlagC;

    private bool _statusFlagD;

    private bool _statusFlagE;

    private bool _statusFlagF;

    private bool _statusFlagG;

    private bool _statusFlagH;

    private bool _statusFlagI;

    /// <summary>
    /// Holds a double but goes out as a UInt64 in the main frame, so any fractional part of this
    /// timer is lost on the wire.
    /// </summary>
    private readonly DoubleDataPoint _aircraftSystems;

    private readonly BoolDataPoint _batteryBus;

    private readonly BoolDataPoint _acPower;

    private readonly BoolDataPoint _dcPower;

    private readonly BoolDataPoint _standbyPower;

    /// <summary>
    /// Nullable-int points are serialized through their IntValue, so the frame always carries a
    /// 4-byte integer here.
    /// </summary>
    private readonly NullableIntDataPoint _mipPanel;

    private readonly NullableIntDataPoint _captLightPanel;

    private readonly NullableIntDataPoint _foLightPanel;

    private readonly NullableIntDataPoint _pedLightPanel;

    private readonly BoolDataPoint _lightMasterDim;

    private readonly BoolDataPoint _lightTest;

    /// <summary>
    /// Exposed as McpSpeedVoltageAnalog; this is the analog speed input, separate from the
    /// _mcpSpeed lamp and the _mcpSpeedValue number.
    /// </summary>
    private readonly NullableIntDataPoint _mcpSpeedVoltage;

    /// <summary>
    /// Exposed as McpVsAnalog rather than under a Voltage name; the numeric vertical speed value is
    /// _mcpVsValue.
    /// </summary>
    private readonly NullableIntDataPoint _mcpVsVoltage;

    private readonly BoolDataPoint _mcpAtHoldSolenoid;

    /// <summary>
    /// First of the MCP lamp points; each is serialized as a single byte in the same order they are
    /// declared.
    /// </summary>
    private readonly ByteDataPoint _mcpFcca;

    private readonly ByteDataPoint _mcpAt;

    private readonly ByteDataPoint _mcpN1;

    private readonly ByteDataPoint _mcpSpeed;

    private readonly ByteDataPoint _mcpVnav;

    private readonly ByteDataPoint _mcpLvlChange;

    private readonly ByteDataPoint _mcpHdgSel;

    private readonly ByteDataPoint _mcpLnav;

    private readonly ByteDataPoint _mcpVorLoc;

    private readonly ByteDataPoint _mcpApp;

    private readonly ByteDataPoint _mcpAltHold;

    private readonly ByteDataPoint _mcpVs;

    private readonly ByteDataPoint _mcpCmdA;

    private readonly ByteDataPoint _mcpCwsA;

    private readonly ByteDataPoint _mcpCmdB;

    private readonly ByteDataPoint _mcpCwsB;

    private readonly ByteDataPoint _mcpFccb;

    private readonly DoubleDataPoint _mcpCourse1;

    /// <summary>
    /// Exposed as McpSpeedNumeric; do not confuse it with the _mcpSpeed lamp byte or the
    /// _mcpSpeedVoltage analog.
    /// </summary>
    private readonly DoubleDataPoint _mcpSpeedValue;

    private readonly BoolDataPoint _mcpSpeedClosed;

    private readonly BoolDataPoint _mcpSpeedFlashingA;

    private readonly BoolDataPoint _mcpSpeedFlashingB;

    private readonly DoubleDataPoint _mcpHeading;

    private readonly DoubleDataPoint _mcpAlt;

    private readonly DoubleDataPoint _mcpVsValue;

    private readonly BoolDataPoint _mcpVsClosed;

    private readonly DoubleDataPoint _mcpCourse2;

    /// <summary>
    /// The CDU lamp points follow the MCP lamps in the main frame, five for CDU1 and then five for
    /// CDU2.
    /// </summary>
    private readonly ByteDataPoint _cdu1Call;

    private readonly ByteDataPoint _cdu1Exec;

    private readonly ByteDataPoint _cdu1Fail;

    private readonly ByteDataPoint _cdu1Msg;

    private readonly ByteDataPoint _cdu1Offset;

    private readonly ByteDataPoint _cdu2Call;

    private readonly ByteDataPoint _cdu2Exec;

    private readonly ByteDataPoint _cdu2Fail;

    private readonly ByteDataPoint _cdu2Msg;

    private readonly ByteDataPoint _cdu2Offset;

    /// <summary>
    /// The two screen texts have no fixed width and are never written into the main frame; each
    /// gets its own record.
    /// </summary>
    private readonly StringDataPoint _cdu1Display;

    private readonly StringDataPoint _cdu2Display;

    /// <summary>
    /// Plain read/write flag with no side effects; setting it changes nothing in any serialized
    /// output.
    /// </summary>
    internal bool StatusFlagA
    {
        get
        {
            return _statusFlagA;
        }
        set
        {
            _statusFlagA = value;
        }
    }

    internal bool StatusFlagB
    {
        get
        {
            return _statusFlagB;
        }
        set
        {
            _statusFlagB = value;
        }
    }

    internal bool StatusFlagC
    {
        get
        {
            return _statusFlagC;
        }
        set
        {
            _statusFlagC = value;
        }
    }

    internal bool StatusFlagD
    {
        get
        {
            return _statusFlagD;
        }
        set
        {
            _statusFlagD = value;
        }
    }

    internal bool StatusFlagE
    {
        get
        {
            return _statusFlagE;
        }
        set
        {
            _statusFlagE = value;
        }
    }

    internal bool StatusFlagF
    {
        get
        {
            return _statusFlagF;
        }
        set
        {
            _statusFlagF = value;
        }
    }

    internal bool StatusFlagG
    {
        get
        {
            return _statusFlagG;
        }
        set
        {
            _statusFlagG = value;
        }
    }

    internal bool StatusFlagH
    {
        get
        {
            return _statusFlagH;
        }
        set
        {
            _statusFlagH = value;
        }
    }

    internal bool StatusFlagI
    {
        get
        {
            return _statusFlagI;
        }
        set
        {
            _statusFlagI = value;
        }
    }

    /// <summary>
    /// Every data point must exist before the sample-count line at the end runs, so new fields have
    /// to be created above it.
    /// </summary>
    internal CockpitPanelState()
    {
        // Each factory result is cast to the field's concrete type; if a factory returned some
        // other type, the cast would throw InvalidCastException and construction would fail.
        _aircraftSystems = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _batteryBus = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _acPower = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _dcPower = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _standbyPower = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mipPanel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _captLightPanel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _foLightPanel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _pedLightPanel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _lightMasterDim = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _lightTest = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpSpeedVoltage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _mcpVsVoltage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint();
        _mcpAtHoldSolenoid = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpFcca = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpAt = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpN1 = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpSpeed = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpVnav = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpLvlChange = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpHdgSel = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpLnav = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpVorLoc = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpApp = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpAltHold = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpVs = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpCmdA = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpCwsA = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpCmdB = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpCwsB = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpFccb = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _mcpCourse1 = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _mcpSpeedValue = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _mcpSpeedClosed = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpSpeedFlashingA = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpSpeedFlashingB = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpHeading = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _mcpAlt = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _mcpVsValue = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _mcpVsClosed = (BoolDataPoint)SignalFactories.CreateBoolDataPoint();
        _mcpCourse2 = (DoubleDataPoint)SignalFactories.CreateDoubleDataPoint();
        _cdu1Call = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu1Exec = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu1Fail = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu1Msg = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu1Offset = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu2Call = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu2Exec = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu2Fail = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu2Msg = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu2Offset = (ByteDataPoint)SignalFactories.CreateByteDataPoint();
        _cdu1Display = (StringDataPoint)SignalFactories.CreateStringDataPoint();
        _cdu2Display = (StringDataPoint)SignalFactories.CreateStringDataPoint();
        // Sets the kind number that ParseHeader writes as the very first byte of the main frame.
        EventRaiser.SetSequenceNumber.Invoke(this, 5);
        // Runs last so that the size lookup sees every data point already assigned. If a data
        // point is added, its width feeds into this total, and ParseHeader must write it as well,
        // or its returned length will no longer match.
        EventRaiser.SetSampleCount.Invoke(this, TypeLookup.GetTotalSize.Invoke((System.Type)DataRefValues.GetObjectType.Invoke(this), this) + SizeCalculator.GetSampleCount.Invoke(this) + 1);
    }

    /// <summary>
    /// Writes the main frame into b from offset 0: the kind byte (SequenceNumber, 5), then every
    /// value at the width its data point declares (GetTotalSize): the timer as a UInt64 (its
    /// fraction dropped), the six numeric doubles, the six analog Int32s, the 27 lamp bytes and
    /// the 11 gate bools. The screen texts have no width here and go in their own records. The
    /// return value, 119, equals SampleCount, which the caller checks before sending.
    /// </summary>
    internal override int ParseHeader(byte[] b)
    {
        // Each write advances offset by its own width through the ref argument, so the final value
        // is the number of bytes written. The order of the calls below is the wire layout, and
        // reordering them changes what a reader decodes.
        int offset = 0;
        // The cast keeps only the low 8 bits in the default unchecked context, so kind 5 goes out
        // as the single byte 0x05.
        PrimitiveSerializer.WriteByte((byte)SequenceNumber, b, ref offset);
        // Bytes 1 to 8. Converting a negative, NaN or too-large double to ulong in the default
        // unchecked context gives an unspecified value rather than throwing.
        PrimitiveSerializer.WriteUInt64((ulong)InternalAircraftSystems.DoubleValue, b, ref offset);
        // The numeric values, the analogs, the lamps and the gates follow, each group in the order
        // of its properties below.
        PrimitiveSerializer.WriteDouble(McpCourse1Numeric.DoubleValue, b, ref offset);
        // The numeric speed target, written as 8 bytes; the speed lamp and the speed voltage come
        // later in their own groups.
        PrimitiveSerializer.WriteDouble(McpSpeedNumeric.DoubleValue, b, ref offset);
        PrimitiveSerializer.WriteDouble(McpHeadingNumeric.DoubleValue, b, ref offset);
        PrimitiveSerializer.WriteDouble(McpAltNumeric.DoubleValue, b, ref offset);
        PrimitiveSerializer.WriteDouble(McpVsNumeric.DoubleValue, b, ref offset);
        PrimitiveSerializer.WriteDouble(McpCourse2Numeric.DoubleValue, b, ref offset);
        // The analogs begin at byte 57 (1 kind + 8 timer + 6 × 8 doubles), take 4 bytes each, and
        // end just before byte 81.
        PrimitiveSerializer.WriteInt32(MipPanelAnalog.IntValue, b, ref offset);
        PrimitiveSerializer.WriteInt32(CaptLightPanelAnalog.IntValue, b, ref offset);
        PrimitiveSerializer.WriteInt32(FoLightPanelAnalog.IntValue, b, ref offset);
        PrimitiveSerializer.WriteInt32(PedLightPanelAnalog.IntValue, b, ref offset);
        // Reads the V_MCP_SPEED analog, not the N_MCP_SPEED number written above.
        PrimitiveSerializer.WriteInt32(McpSpeedVoltageAnalog.IntValue, b, ref offset);
        // This property wraps the _mcpVsVoltage field even though its name has no Voltage part.
        PrimitiveSerializer.WriteInt32(McpVsAnalog.IntValue, b, ref offset);
        // The lamps start at byte 81, one byte each. The 17 MCP lamps fill bytes 81 to 97.
        PrimitiveSerializer.WriteByte(McpFccaIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpAtIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpN1Indicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpSpeedIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpVnavIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpLvlChangeIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpHdgSelIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpLnavIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpVorLocIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpAppIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpAltHoldIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpVsIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpCmdAIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpCwsAIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpCmdBIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpCwsBIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(McpFccbIndicator.ByteValue, b, ref offset);
        // The CDU1 lamps fill bytes 98 to 102 and the CDU2 lamps fill bytes 103 to 107.
        PrimitiveSerializer.WriteByte(Cdu1CallIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu1ExecIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu1FailIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu1MsgIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu1OffsetIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu2CallIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu2ExecIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu2FailIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu2MsgIndicator.ByteValue, b, ref offset);
        PrimitiveSerializer.WriteByte(Cdu2OffsetIndicator.ByteValue, b, ref offset);
        // The gates start at byte 108, one byte per bool, and McpVsClosedGate lands on byte 118.
        PrimitiveSerializer.WriteBoolean(BatteryBusGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(AcPowerGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(DcPowerGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(StandbyPowerGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(LightMasterDimGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(LightTestGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(McpAtHoldSolenoidGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(McpSpeedClosedGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(McpSpeedFlashingAGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(McpSpeedFlashingBGate.BoolValue, b, ref offset);
        PrimitiveSerializer.WriteBoolean(McpVsClosedGate.BoolValue, b, ref offset);
        // Frame length, which the caller compares against SampleCount; adding or removing a write
        // changes it.
        return offset;
    }

    /// <summary>
    /// Writes the CDU1 screen record: a byte 6, a ushort 1, a ushort length, then the text. A null
    /// text writes nothing and returns 0.
    /// </summary>
    internal override int ParsePayload(byte[] b)
    {
        // The record starts at b[0] of whatever buffer is passed, not after the main frame. A null
        // CDU1 text yields 0, which tells the caller that no record was produced.
        return WriteScreenRecord(6, 1, Cdu1Display.StringValue, b);
    }

    /// <summary>
    /// Same layout as ParsePayload with marker byte 7, ushort tag 2 and the CDU2 screen text.
    /// </summary>
    internal override int ParseTrailer(byte[] b)
    {
        // Differs from ParsePayload only in its marker, its tag and which display it reads, so
        // both records share one layout.
        return WriteScreenRecord(7, 2, Cdu2Display.StringValue, b);
    }

    /// <summary>
    /// Lays out marker, tag, length and text from offset 0 and returns the total byte count, or 0
    /// when there is no text.
    /// </summary>
    private static int WriteScreenRecord(byte marker, ushort tag, string text, byte[] b)
    {
        // Only null skips the record; an empty string still writes the 5-byte prefix with a length
        // of 0.
        if (text == null)
        {
            return 0;
        }
        int offset = 0;
        // For the text "ABC", the marker, the 2-byte tag and the 2-byte length (3) take up 5 bytes
        // before the text itself begins.
        PrimitiveSerializer.WriteByte(marker, b, ref offset);
        PrimitiveSerializer.WriteUInt16(tag, b, ref offset);
        // The length counts UTF-16 chars, not encoded bytes. The ushort cast wraps in the default
        // unchecked context, so a 65,536-char text would record 0.
        PrimitiveSerializer.WriteUInt16((ushort)text.Length, b, ref offset);
        // The returned offset includes however many bytes WriteString emits for the text, so the
        // caller gets the full record size.
        PrimitiveSerializer.WriteString(text, b, ref offset);
        return offset;
    }

    /// <summary>
    /// The one timer path in the class; its double value is truncated to an integer when
    /// serialized.
    /// </summary>
    [DataRef("system.timers.internal.aircraftSystems", -1, false)]
    internal DoubleDataPoint InternalAircraftSystems
    {
        get
        {
            return _aircraftSystems;
        }
    }

    /// <summary>
    /// The gate properties wrap BoolDataPoints, each written as one byte in the last group of the
    /// main frame.
    /// </summary>
    [DataRef("system.gates.B_BATTERY_BUS", -1, false)]
    internal BoolDataPoint BatteryBusGate
    {
        get
        {
            return _batteryBus;
        }
    }

    [DataRef("system.gates.B_AC_POWER", -1, false)]
    internal BoolDataPoint AcPowerGate
    {
        get
        {
            return _acPower;
        }
    }

    [DataRef("system.gates.B_DC_POWER", -1, false)]
    internal BoolDataPoint DcPowerGate
    {
        get
        {
            return _dcPower;
        }
    }

    [DataRef("system.gates.B_STANDBY_POWER", -1, false)]
    internal BoolDataPoint StandbyPowerGate
    {
        get
        {
            return _standbyPower;
        }
    }

    /// <summary>
    /// This is the only DataRef in the class whose third argument is true; every other binding
    /// passes false.
    /// </summary>
    [DataRef("system.analog.A_MIP_PANEL", -1, true)]
    internal NullableIntDataPoint MipPanelAnalog
    {
        get
        {
            return _mipPanel;
        }
    }

    /// <summary>
    /// The captain, first-officer and pedestal light-panel analogs follow MipPanelAnalog in the
    /// main frame, in that order.
    /// </summary>
    [DataRef("system.analog.A_MIP_CAPT_LIGHT_PANEL", -1, false)]
    internal NullableIntDataPoint CaptLightPanelAnalog
    {
        get
        {
            return _captLightPanel;
        }
    }

    [DataRef("system.analog.A_MIP_FO_LIGHT_PANEL", -1, false)]
    internal NullableIntDataPoint FoLightPanelAnalog
    {
        get
        {
            return _foLightPanel;
        }
    }

    [DataRef("system.analog.A_PED_LIGHT_PANEL", -1, false)]
    internal NullableIntDataPoint PedLightPanelAnalog
    {
        get
        {
            return _pedLightPanel;
        }
    }

    /// <summary>
    /// Written fifth among the gates, right after the four power gates.
    /// </summary>
    [DataRef("system.gates.B_LIGHT_MASTER_DIM", -1, false)]
    internal BoolDataPoint LightMasterDimGate
    {
        get
        {
            return _lightMasterDim;
        }
    }

    [DataRef("system.gates.B_LIGHT_TEST", -1, false)]
    internal BoolDataPoint LightTestGate
    {
        get
        {
            return _lightTest;
        }
    }

    /// <summary>
    /// The analog speed input, serialized as the fifth Int32 in the analog group.
    /// </summary>
    [DataRef("system.analog.V_MCP_SPEED", -1, false)]
    internal NullableIntDataPoint McpSpeedVoltageAnalog
    {
        get
        {
            return _mcpSpeedVoltage;
        }
    }

    [DataRef("system.analog.V_MCP_VS", -1, false)]
    internal NullableIntDataPoint McpVsAnalog
    {
        get
        {
            return _mcpVsVoltage;
        }
    }

    /// <summary>
    /// Written seventh among the gates, after the two lighting gates.
    /// </summary>
    [DataRef("system.gates.B_MCP_AT_HOLD_SOLENOID", -1, false)]
    internal BoolDataPoint McpAtHoldSolenoidGate
    {
        get
        {
            return _mcpAtHoldSolenoid;
        }
    }

    /// <summary>
    /// MCP lamp properties wrap ByteDataPoints whose raw byte goes straight into the frame without
    /// conversion.
    /// </summary>
    [DataRef("system.indicators.I_MCP_FCCA", -1, false)]
    internal ByteDataPoint McpFccaIndicator
    {
        get
        {
            return _mcpFcca;
        }
    }

    [DataRef("system.indicators.I_MCP_AT", -1, false)]
    internal ByteDataPoint McpAtIndicator
    {
        get
        {
            return _mcpAt;
        }
    }

    [DataRef("system.indicators.I_MCP_N1", -1, false)]
    internal ByteDataPoint McpN1Indicator
    {
        get
        {
            return _mcpN1;
        }
    }

    [DataRef("system.indicators.I_MCP_SPEED", -1, false)]
    internal ByteDataPoint McpSpeedIndicator
    {
        get
        {
            return _mcpSpeed;
        }
    }

    [DataRef("system.indicators.I_MCP_VNAV", -1, false)]
    internal ByteDataPoint McpVnavIndicator
    {
        get
        {
            return _mcpVnav;
        }
    }

    [DataRef("system.indicators.I_MCP_LVLCHANGE", -1, false)]
    internal ByteDataPoint McpLvlChangeIndicator
    {
        get
        {
            return _mcpLvlChange;
        }
    }

    [DataRef("system.indicators.I_MCP_HDG_SEL", -1, false)]
    internal ByteDataPoint McpHdgSelIndicator
    {
        get
        {
            return _mcpHdgSel;
        }
    }

    [DataRef("system.indicators.I_MCP_LNAV", -1, false)]
    internal ByteDataPoint McpLnavIndicator
    {
        get
        {
            return _mcpLnav;
        }
    }

    [DataRef("system.indicators.I_MCP_VORLOC", -1, false)]
    internal ByteDataPoint McpVorLocIndicator
    {
        get
        {
            return _mcpVorLoc;
        }
    }

    [DataRef("system.indicators.I_MCP_APP", -1, false)]
    internal ByteDataPoint McpAppIndicator
    {
        get
        {
            return _mcpApp;
        }
    }

    [DataRef("system.indicators.I_MCP_ALT_HOLD", -1, false)]
    internal ByteDataPoint McpAltHoldIndicator
    {
        get
        {
            return _mcpAltHold;
        }
    }

    [DataRef("system.indicators.I_MCP_VS", -1, false)]
    internal ByteDataPoint McpVsIndicator
    {
        get
        {
            return _mcpVs;
        }
    }

    [DataRef("system.indicators.I_MCP_CMD_A", -1, false)]
    internal ByteDataPoint McpCmdAIndicator
    {
        get
        {
            return _mcpCmdA;
        }
    }

    [DataRef("system.indicators.I_MCP_CWS_A", -1, false)]
    internal ByteDataPoint McpCwsAIndicator
    {
        get
        {
            return _mcpCwsA;
        }
    }

    [DataRef("system.indicators.I_MCP_CMD_B", -1, false)]
    internal ByteDataPoint McpCmdBIndicator
    {
        get
        {
            return _mcpCmdB;
        }
    }

    [DataRef("system.indicators.I_MCP_CWS_B", -1, false)]
    internal ByteDataPoint McpCwsBIndicator
    {
        get
        {
            return _mcpCwsB;
        }
    }

    [DataRef("system.indicators.I_MCP_FCCB", -1, false)]
    internal ByteDataPoint McpFccbIndicator
    {
        get
        {
            return _mcpFccb;
        }
    }

    /// <summary>
    /// The numeric properties wrap DoubleDataPoints written at full 8-byte width; this one is first
    /// in that group.
    /// </summary>
    [DataRef("system.numerical.N_MCP_COURSE1", -1, false)]
    internal DoubleDataPoint McpCourse1Numeric
    {
        get
        {
            return _mcpCourse1;
        }
    }

    [DataRef("system.numerical.N_MCP_SPEED", -1, false)]
    internal DoubleDataPoint McpSpeedNumeric
    {
        get
        {
            return _mcpSpeedValue;
        }
    }

    /// <summary>
    /// These speed gates, and McpVsClosedGate, are declared among the numeric properties, yet they
    /// are written in the gate group at the end of the frame.
    /// </summary>
    [DataRef("system.gates.B_MCP_SPEED_CLOSED", -1, false)]
    internal BoolDataPoint McpSpeedClosedGate
    {
        get
        {
            return _mcpSpeedClosed;
        }
    }

    [DataRef("system.gates.B_MCP_SPEED_FLASHING_A", -1, false)]
    internal BoolDataPoint McpSpeedFlashingAGate
    {
        get
        {
            return _mcpSpeedFlashingA;
        }
    }

    [DataRef("system.gates.B_MCP_SPEED_FLASHING_B", -1, false)]
    internal BoolDataPoint McpSpeedFlashingBGate
    {
        get
        {
            return _mcpSpeedFlashingB;
        }
    }

    [DataRef("system.numerical.N_MCP_HEADING", -1, false)]
    internal DoubleDataPoint McpHeadingNumeric
    {
        get
        {
            return _mcpHeading;
        }
    }

    [DataRef("system.numerical.N_MCP_ALT", -1, false)]
    internal DoubleDataPoint McpAltNumeric
    {
        get
        {
            return _mcpAlt;
        }
    }

    [DataRef("system.numerical.N_MCP_VS", -1, false)]
    internal DoubleDataPoint McpVsNumeric
    {
        get
        {
            return _mcpVsValue;
        }
    }

    [DataRef("system.gates.B_MCP_VS_CLOSED", -1, false)]
    internal BoolDataPoint McpVsClosedGate
    {
        get
        {
            return _mcpVsClosed;
        }
    }

    /// <summary>
    /// Last of the six doubles in the main frame, ending just before the analogs at byte 57.
    /// </summary>
    [DataRef("system.numerical.N_MCP_COURSE2", -1, false)]
    internal DoubleDataPoint McpCourse2Numeric
    {
        get
        {
            return _mcpCourse2;
        }
    }

    /// <summary>
    /// CDU lamp properties come after the MCP lamps in the frame, and CDU1's five precede CDU2's.
    /// </summary>
    [DataRef("system.indicators.I_CDU1_CALL", -1, false)]
    internal ByteDataPoint Cdu1CallIndicator
    {
        get
        {
            return _cdu1Call;
        }
    }

    [DataRef("system.indicators.I_CDU1_EXEC", -1, false)]
    internal ByteDataPoint Cdu1ExecIndicator
    {
        get
        {
            return _cdu1Exec;
        }
    }

    [DataRef("system.indicators.I_CDU1_FAIL", -1, false)]
    internal ByteDataPoint Cdu1FailIndicator
    {
        get
        {
            return _cdu1Fail;
        }
    }

    [DataRef("system.indicators.I_CDU1_MSG", -1, false)]
    internal ByteDataPoint Cdu1MsgIndicator
    {
        get
        {
            return _cdu1Msg;
        }
    }

    [DataRef("system.indicators.I_CDU1_OFFSET", -1, false)]
    internal ByteDataPoint Cdu1OffsetIndicator
    {
        get
        {
            return _cdu1Offset;
        }
    }

    [DataRef("system.indicators.I_CDU2_CALL", -1, false)]
    internal ByteDataPoint Cdu2CallIndicator
    {
        get
        {
            return _cdu2Call;
        }
    }

    [DataRef("system.indicators.I_CDU2_EXEC", -1, false)]
    internal ByteDataPoint Cdu2ExecIndicator
    {
        get
        {
            return _cdu2Exec;
        }
    }

    [DataRef("system.indicators.I_CDU2_FAIL", -1, false)]
    internal ByteDataPoint Cdu2FailIndicator
    {
        get
        {
            return _cdu2Fail;
        }
    }

    [DataRef("system.indicators.I_CDU2_MSG", -1, false)]
    internal ByteDataPoint Cdu2MsgIndicator
    {
        get
        {
            return _cdu2Msg;
        }
    }

    [DataRef("system.indicators.I_CDU2_OFFSET", -1, false)]
    internal ByteDataPoint Cdu2OffsetIndicator
    {
        get
        {
            return _cdu2Offset;
        }
    }

    /// <summary>
    /// One of only two bindings outside the system tree. It feeds ParsePayload and never appears in
    /// the main frame.
    /// </summary>
    [DataRef("aircraft.cdu1.display", -1, false)]
    internal StringDataPoint Cdu1Display
    {
        get
        {
            return _cdu1Display;
        }
    }

    /// <summary>
    /// Feeds ParseTrailer. A null value here means no second screen record is written.
    /// </summary>
    [DataRef("aircraft.cdu2.display", -1, false)]
    internal StringDataPoint Cdu2Display
    {
        get
        {
            return _cdu2Display;
        }
    }
}
