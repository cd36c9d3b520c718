/*
 * Turns one fixed-layout binary input frame into values on 218 NullableIntDataPoint objects: two
 * analogs, the EFIS1 and EFIS2 encoders and switches, the MCP encoders and switches, and the CDU1
 * and CDU2 keys. The constructor creates each data point once through SignalFactories, then
 * reports a record count of 1 and a computed record size to EventRaiser. ParseRecord walks the
 * frame front to back with one running offset, so its read order is the frame layout. Each data
 * point is held in a readonly field, so the instance a property hands out stays the same for the
 * life of the object.
 */
#pragma warning disable
using System;

/// <summary>
/// Derives from ReceiveStateBase and overrides ParseRecord. Apart from its constructor, it exposes
/// only get-only properties, each tagged with a DataRef attribute. The attribute's string names the
/// input. Its second argument is -1 on the two analogs and on every encoder, and 1 on every switch
/// and key. Its third argument is false on all of them. Adding an input takes four matching edits:
/// a field, a factory call in the constructor, a read in ParseRecord at its exact frame position,
/// and an attributed property.
/// </summary>
internal class DataRefHandle : ReceiveStateBase
{
    /// <summary>
    /// The two analog fields are the only data points written with SetIntValue, and the only ones
    /// paired with a flag Int32 in the frame. Every other field below is written through IntValue.
    /// </summary>
    private readonly NullableIntDataPoint _mcpSpeedValue;
    /// <summary>
    /// Second analog; together with the first it fills the frame's first 16 bytes, as two
    /// value-and-flag pairs of 8 bytes each.
    /// </summary>
    private readonly NullableIntDataPoint _mcpVerticalSpeedValue;
    /// <summary>
    /// EFIS1 block of 21 data points: two encoders, then 19 switches. In the frame it occupies
    /// bytes 16 to 99, directly after the two analog pairs.
    /// </summary>
    private readonly NullableIntDataPoint _efis1BaroEncoder;
    private readonly NullableIntDataPoint _efis1MinimumsEncoder;
    /// <summary>
    /// Of the EFIS1 entries, only the baro and minimums encoders carry -1 in their attribute. This
    /// reset switch and the 18 fields after it carry 1.
    /// </summary>
    private readonly NullableIntDataPoint _efis1MinimumsResetSwitch;
    private readonly NullableIntDataPoint _efis1FpvSwitch;
    private readonly NullableIntDataPoint _efis1MtrsSwitch;
    private readonly NullableIntDataPoint _efis1BaroStdSwitch;
    private readonly NullableIntDataPoint _efis1CtrSwitch;
    private readonly NullableIntDataPoint _efis1TfcSwitch;
    private readonly NullableIntDataPoint _efis1WxrSwitch;
    private readonly NullableIntDataPoint _efis1StaSwitch;
    private readonly NullableIntDataPoint _efis1WptSwitch;
    private readonly NullableIntDataPoint _efis1ArptSwitch;
    private readonly NullableIntDataPoint _efis1DataSwitch;
    private readonly NullableIntDataPoint _efis1PosSwitch;
    private readonly NullableIntDataPoint _efis1TerrSwitch;
    private readonly NullableIntDataPoint _efis1MinimumsModeSwitch;
    private readonly NullableIntDataPoint _efis1BaroModeSwitch;
    private readonly NullableIntDataPoint _efis1ModeSwitch;
    private readonly NullableIntDataPoint _efis1RangeSwitch;
    private readonly NullableIntDataPoint _efis1Sel1Switch;
    private readonly NullableIntDataPoint _efis1Sel2Switch;
    /// <summary>
    /// EFIS2 block: the same 21 inputs in the same order as EFIS1, occupying bytes 100 to 183 of
    /// the frame.
    /// </summary>
    private readonly NullableIntDataPoint _efis2BaroEncoder;
    private readonly NullableIntDataPoint _efis2MinimumsEncoder;
    private readonly NullableIntDataPoint _efis2MinimumsResetSwitch;
    private readonly NullableIntDataPoint _efis2FpvSwitch;
    private readonly NullableIntDataPoint _efis2MtrsSwitch;
    private readonly NullableIntDataPoint _efis2BaroStdSwitch;
    private readonly NullableIntDataPoint _efis2CtrSwitch;
    private readonly NullableIntDataPoint _efis2TfcSwitch;
    private readonly NullableIntDataPoint _efis2WxrSwitch;
    private readonly NullableIntDataPoint _efis2StaSwitch;
    private readonly NullableIntDataPoint _efis2WptSwitch;
    private readonly NullableIntDataPoint _efis2ArptSwitch;
    private readonly NullableIntDataPoint _efis2DataSwitch;
    private readonly NullableIntDataPoint _efis2PosSwitch;
    private readonly NullableIntDataPoint _efis2TerrSwitch;
    private readonly NullableIntDataPoint _efis2MinimumsModeSwitch;
    private readonly NullableIntDataPoint _efis2BaroModeSwitch;
    private readonly NullableIntDataPoint _efis2ModeSwitch;
    private readonly NullableIntDataPoint _efis2RangeSwitch;
    private readonly NullableIntDataPoint _efis2Sel1Switch;
    private readonly NullableIntDataPoint _efis2Sel2Switch;
    /// <summary>
    /// Six MCP encoders at bytes 184 to 207. McpSpeedEncoder and McpVerticalSpeedEncoder are
    /// separate inputs from the McpSpeedValue and McpVerticalSpeedValue analogs above, each with
    /// its own DataRef string.
    /// </summary>
    private readonly NullableIntDataPoint _mcpCourse1Encoder;
    private readonly NullableIntDataPoint _mcpSpeedEncoder;
    private readonly NullableIntDataPoint _mcpHeadingEncoder;
    private readonly NullableIntDataPoint _mcpAltitudeEncoder;
    private readonly NullableIntDataPoint _mcpVerticalSpeedEncoder;
    private readonly NullableIntDataPoint _mcpCourse2Encoder;
    /// <summary>
    /// 22 MCP switches at bytes 208 to 295, one Int32 each with no flag.
    /// </summary>
    private readonly NullableIntDataPoint _mcpN1Switch;
    private readonly NullableIntDataPoint _mcpSpeedSwitch;
    private readonly NullableIntDataPoint _mcpVnavSwitch;
    private readonly NullableIntDataPoint _mcpLevelChangeSwitch;
    private readonly NullableIntDataPoint _mcpHeadingSelectSwitch;
    private readonly NullableIntDataPoint _mcpLnavSwitch;
    private readonly NullableIntDataPoint _mcpVorLocSwitch;
    private readonly NullableIntDataPoint _mcpApproachSwitch;
    private readonly NullableIntDataPoint _mcpAltitudeHoldSwitch;
    private readonly NullableIntDataPoint _mcpVerticalSpeedSwitch;
    private readonly NullableIntDataPoint _mcpCmdASwitch;
    private readonly NullableIntDataPoint _mcpCwsASwitch;
    private readonly NullableIntDataPoint _mcpCmdBSwitch;
    private readonly NullableIntDataPoint _mcpCwsBSwitch;
    private readonly NullableIntDataPoint _mcpChangeoverSwitch;
    private readonly NullableIntDataPoint _mcpSpeedInterventionSwitch;
    private readonly NullableIntDataPoint _mcpAltitudeInterventionSwitch;
    private readonly NullableIntDataPoint _mcpBankLimitSwitch;
    private readonly NullableIntDataPoint _mcpFlightDirector1Switch;
    private readonly NullableIntDataPoint _mcpAutothrottleSwitch;
    private readonly NullableIntDataPoint _mcpAutopilotDisengageSwitch;
    private readonly NullableIntDataPoint _mcpFlightDirector2Switch;
    /// <summary>
    /// 73 CDU1 keys at bytes 296 to 587: ten digits, 26 letters, twelve line-select keys and 25
    /// other keys. They are declared, created, read and exposed in one name-sorted order, where
    /// digits come before letters and, for example, Clb, Clear, ClearLine and Crz fall between C
    /// and D.
    /// </summary>
    private readonly NullableIntDataPoint _cdu1Key0;
    private readonly NullableIntDataPoint _cdu1Key1;
    private readonly NullableIntDataPoint _cdu1Key2;
    private readonly NullableIntDataPoint _cdu1Key3;
    private readonly NullableIntDataPoint _cdu1Key4;
    private readonly NullableIntDataPoint _cdu1Key5;
    private readonly NullableIntDataPoint _cdu1Key6;
    private readonly NullableIntDataPoint _cdu1Key7;
    private readonly NullableIntDataPoint _cdu1Key8;
    private readonly NullableIntDataPoint _cdu1Key9;
    private readonly NullableIntDataPoint _cdu1KeyA;
    private readonly NullableIntDataPoint _cdu1KeyAtc;
    private readonly NullableIntDataPoint _cdu1KeyB;
    private readonly NullableIntDataPoint _cdu1KeyC;
    private readonly NullableIntDataPoint _cdu1KeyClb;
    private readonly NullableIntDataPoint _cdu1KeyClear;
    private readonly NullableIntDataPoint _cdu1KeyClearLine;
    private readonly NullableIntDataPoint _cdu1KeyCrz;
    private readonly NullableIntDataPoint _cdu1KeyD;
    private readonly NullableIntDataPoint _cdu1KeyDel;
    private readonly NullableIntDataPoint _cdu1KeyDepArr;
    private readonly NullableIntDataPoint _cdu1KeyDes;
    private readonly NullableIntDataPoint _cdu1KeyDot;
    private readonly NullableIntDataPoint _cdu1KeyE;
    private readonly NullableIntDataPoint _cdu1KeyExec;
    private readonly NullableIntDataPoint _cdu1KeyF;
    private readonly NullableIntDataPoint _cdu1KeyFix;
    private readonly NullableIntDataPoint _cdu1KeyFmcComm;
    private readonly NullableIntDataPoint _cdu1KeyG;
    private readonly NullableIntDataPoint _cdu1KeyH;
    private readonly NullableIntDataPoint _cdu1KeyHold;
    private readonly NullableIntDataPoint _cdu1KeyI;
    private readonly NullableIntDataPoint _cdu1KeyInitRef;
    private readonly NullableIntDataPoint _cdu1KeyJ;
    private readonly NullableIntDataPoint _cdu1KeyK;
    private readonly NullableIntDataPoint _cdu1KeyL;
    private readonly NullableIntDataPoint _cdu1KeyLegs;
    /// <summary>
    /// Line-select keys come in six left/right pairs, from 1L and 1R up to 6L and 6R. They sit
    /// between Legs and M in every list here.
    /// </summary>
    private readonly NullableIntDataPoint _cdu1KeyLsk1L;
    private readonly NullableIntDataPoint _cdu1KeyLsk1R;
    private readonly NullableIntDataPoint _cdu1KeyLsk2L;
    private readonly NullableIntDataPoint _cdu1KeyLsk2R;
    private readonly NullableIntDataPoint _cdu1KeyLsk3L;
    private readonly NullableIntDataPoint _cdu1KeyLsk3R;
    private readonly NullableIntDataPoint _cdu1KeyLsk4L;
    private readonly NullableIntDataPoint _cdu1KeyLsk4R;
    private readonly NullableIntDataPoint _cdu1KeyLsk5L;
    private readonly NullableIntDataPoint _cdu1KeyLsk5R;
    private readonly NullableIntDataPoint _cdu1KeyLsk6L;
    private readonly NullableIntDataPoint _cdu1KeyLsk6R;
    private readonly NullableIntDataPoint _cdu1KeyM;
    private readonly NullableIntDataPoint _cdu1KeyMenu;
    private readonly NullableIntDataPoint _cdu1KeyMinus;
    private readonly NullableIntDataPoint _cdu1KeyN;
    private readonly NullableIntDataPoint _cdu1KeyN1Limit;
    private readonly NullableIntDataPoint _cdu1KeyNextPage;
    private readonly NullableIntDataPoint _cdu1KeyO;
    private readonly NullableIntDataPoint _cdu1KeyP;
    private readonly NullableIntDataPoint _cdu1KeyPrevPage;
    private readonly NullableIntDataPoint _cdu1KeyProg;
    private readonly NullableIntDataPoint _cdu1KeyQ;
    private readonly NullableIntDataPoint _cdu1KeyR;
    private readonly NullableIntDataPoint _cdu1KeyRte;
    private readonly NullableIntDataPoint _cdu1KeyS;
    private readonly NullableIntDataPoint _cdu1KeySlash;
    private readonly NullableIntDataPoint _cdu1KeySpace;
    private readonly NullableIntDataPoint _cdu1KeyT;
    private readonly NullableIntDataPoint _cdu1KeyU;
    private readonly NullableIntDataPoint _cdu1KeyV;
    private readonly NullableIntDataPoint _cdu1KeyVnav;
    private readonly NullableIntDataPoint _cdu1KeyW;
    private readonly NullableIntDataPoint _cdu1KeyX;
    private readonly NullableIntDataPoint _cdu1KeyY;
    private readonly NullableIntDataPoint _cdu1KeyZ;
    /// <summary>
    /// 73 CDU2 keys in exactly the CDU1 order, at bytes 588 to 879.
    /// </summary>
    private readonly NullableIntDataPoint _cdu2Key0;
    private readonly NullableIntDataPoint _cdu2Key1;
    private readonly NullableIntDataPoint _cdu2Key2;
    private readonly NullableIntDataPoint _cdu2Key3;
    private readonly NullableIntDataPoint _cdu2Key4;
    private readonly NullableIntDataPoint _cdu2Key5;
    private readonly NullableIntDataPoint _cdu2Key6;
    private readonly NullableIntDataPoint _cdu2Key7;
    private readonly NullableIntDataPoint _cdu2Key8;
    private readonly NullableIntDataPoint _cdu2Key9;
    private readonly NullableIntDataPoint _cdu2KeyA;
    private readonly NullableIntDataPoint _cdu2KeyAtc;
    private readonly NullableIntDataPoint _cdu2KeyB;
    private readonly NullableIntDataPoint _cdu2KeyC;
    private readonly NullableIntDataPoint _cdu2KeyClb;
    private readonly NullableIntDataPoint _cdu2KeyClear;
    private readonly NullableIntDataPoint _cdu2KeyClearLine;
    private readonly NullableIntDataPoint _cdu2KeyCrz;
    private readonly NullableIntDataPoint _cdu2KeyD;
    private readonly NullableIntDataPoint _cdu2KeyDel;
    private readonly NullableIntDataPoint _cdu2KeyDepArr;
    private readonly NullableIntDataPoint _cdu2KeyDes;
    private readonly NullableIntDataPoint _cdu2KeyDot;
    private readonly NullableIntDataPoint _cdu2KeyE;
    private readonly NullableIntDataPoint _cdu2KeyExec;
    private readonly NullableIntDataPoint _cdu2KeyF;
    private readonly NullableIntDataPoint _cdu2KeyFix;
    private readonly NullableIntDataPoint _cdu2KeyFmcComm;
    private readonly NullableIntDataPoint _cdu2KeyG;
    private readonly NullableIntDataPoint _cdu2KeyH;
    private readonly NullableIntDataPoint _cdu2KeyHold;
    private readonly NullableIntDataPoint _cdu2KeyI;
    private readonly NullableIntDataPoint _cdu2KeyInitRef;
    private readonly NullableIntDataPoint _cdu2KeyJ;
    private readonly NullableIntDataPoint _cdu2KeyK;
    private readonly NullableIntDataPoint _cdu2KeyL;
    private readonly NullableIntDataPoint _cdu2KeyLegs;
    private readonly NullableIntDataPoint _cdu2KeyLsk1L;
    private readonly NullableIntDataPoint _cdu2KeyLsk1R;
    private readonly NullableIntDataPoint _cdu2KeyLsk2L;
    private readonly NullableIntDataPoint _cdu2KeyLsk2R;
    private readonly NullableIntDataPoint _cdu2KeyLsk3L;
    private readonly NullableIntDataPoint _cdu2KeyLsk3R;
    private readonly NullableIntDataPoint _cdu2KeyLsk4L;
    private readonly NullableIntDataPoint _cdu2KeyLsk4R;
    private readonly NullableIntDataPoint _cdu2KeyLsk5L;
    private readonly NullableIntDataPoint _cdu2KeyLsk5R;
    private readonly NullableIntDataPoint _cdu2KeyLsk6L;
    private readonly NullableIntDataPoint _cdu2KeyLsk6R;
    private readonly NullableIntDataPoint _cdu2KeyM;
    private readonly NullableIntDataPoint _cdu2KeyMenu;
    private readonly NullableIntDataPoint _cdu2KeyMinus;
    private readonly NullableIntDataPoint _cdu2KeyN;
    private readonly NullableIntDataPoint _cdu2KeyN1Limit;
    private readonly NullableIntDataPoint _cdu2KeyNextPage;
    private readonly NullableIntDataPoint _cdu2KeyO;
    private readonly NullableIntDataPoint _cdu2KeyP;
    private readonly NullableIntDataPoint _cdu2KeyPrevPage;
    private readonly NullableIntDataPoint _cdu2KeyProg;
    private readonly NullableIntDataPoint _cdu2KeyQ;
    private readonly NullableIntDataPoint _cdu2KeyR;
    private readonly NullableIntDataPoint _cdu2KeyRte;
    private readonly NullableIntDataPoint _cdu2KeyS;
    private readonly NullableIntDataPoint _cdu2KeySlash;
    private readonly NullableIntDataPoint _cdu2KeySpace;
    private readonly NullableIntDataPoint _cdu2KeyT;
    private readonly NullableIntDataPoint _cdu2KeyU;
    private readonly NullableIntDataPoint _cdu2KeyV;
    private readonly NullableIntDataPoint _cdu2KeyVnav;
    private readonly NullableIntDataPoint _cdu2KeyW;
    private readonly NullableIntDataPoint _cdu2KeyX;
    private readonly NullableIntDataPoint _cdu2KeyY;
    /// <summary>
    /// Last field; Cdu2KeyZ is also the last Int32 ParseRecord reads.
    /// </summary>
    private readonly NullableIntDataPoint _cdu2KeyZ;

    /// <summary>
    /// Builds every data point before any size is reported, so both size calls receive a fully
    /// populated instance. No frame is read here, so each data point holds only what the factory
    /// gave it until the first ParseRecord call.
    /// </summary>
    internal DataRefHandle()
    {
        // Each factory result is cast to NullableIntDataPoint. If the factory returned some other
        // reference type, the cast would throw InvalidCastException and construction would fail.
        _mcpSpeedValue = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpVerticalSpeedValue = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // EFIS1 creations follow the field order. Creation order has no bearing on the frame
        // layout, which ParseRecord's read order alone sets.
        _efis1BaroEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1MinimumsEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1MinimumsResetSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1FpvSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1MtrsSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1BaroStdSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1CtrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1TfcSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1WxrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1StaSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1WptSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1ArptSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1DataSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1PosSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1TerrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1MinimumsModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1BaroModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1ModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1RangeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1Sel1Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis1Sel2Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2BaroEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2MinimumsEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2MinimumsResetSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2FpvSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2MtrsSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2BaroStdSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2CtrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2TfcSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2WxrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2StaSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2WptSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2ArptSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2DataSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2PosSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2TerrSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2MinimumsModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2BaroModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2ModeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2RangeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2Sel1Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _efis2Sel2Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // The list must reach all 218 readonly fields. A readonly field can only be assigned here
        // or in an initializer, and one left unassigned stays null. Its property would then return
        // null, and ParseRecord would throw NullReferenceException at that read.
        _mcpCourse1Encoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpSpeedEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpHeadingEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpAltitudeEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpVerticalSpeedEncoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpCourse2Encoder = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpN1Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpSpeedSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpVnavSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpLevelChangeSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpHeadingSelectSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpLnavSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpVorLocSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpApproachSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpAltitudeHoldSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpVerticalSpeedSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpCmdASwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpCwsASwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpCmdBSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpCwsBSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpChangeoverSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpSpeedInterventionSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpAltitudeInterventionSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpBankLimitSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpFlightDirector1Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpAutothrottleSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpAutopilotDisengageSwitch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _mcpFlightDirector2Switch = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // CDU1 keys: 73 creations in the same sorted order as their fields.
        _cdu1Key0 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key1 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key2 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key3 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key4 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key5 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key6 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key7 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key8 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1Key9 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyA = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyAtc = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyB = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyC = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyClb = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyClear = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyClearLine = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyCrz = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyD = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyDel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyDepArr = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyDes = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyDot = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyE = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyExec = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyF = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyFix = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyFmcComm = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyG = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyH = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyHold = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyI = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyInitRef = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyJ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyK = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyL = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLegs = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk1L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk1R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk2L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk2R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk3L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk3R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk4L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk4R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk5L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk5R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk6L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyLsk6R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyM = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyMenu = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyMinus = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyN = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyN1Limit = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyNextPage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyO = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyP = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyPrevPage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyProg = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyQ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyR = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyRte = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyS = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeySlash = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeySpace = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyT = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyU = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyV = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyVnav = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyW = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyX = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyY = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu1KeyZ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // CDU2 keys, mirroring CDU1 one for one.
        _cdu2Key0 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key1 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key2 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key3 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key4 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key5 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key6 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key7 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key8 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2Key9 = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyA = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyAtc = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyB = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyC = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyClb = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyClear = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyClearLine = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyCrz = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyD = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyDel = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyDepArr = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyDes = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyDot = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyE = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyExec = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyF = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyFix = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyFmcComm = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyG = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyH = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyHold = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyI = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyInitRef = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyJ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyK = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyL = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLegs = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk1L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk1R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk2L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk2R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk3L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk3R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk4L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk4R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk5L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk5R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk6L = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyLsk6R = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyM = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyMenu = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyMinus = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyN = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyN1Limit = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyNextPage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyO = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyP = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyPrevPage = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyProg = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyQ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyR = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyRte = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyS = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeySlash = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeySpace = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyT = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyU = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyV = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyVnav = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyW = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyX = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        _cdu2KeyY = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // Last creation; from here on every field holds a data point.
        _cdu2KeyZ = (NullableIntDataPoint)SignalFactories.CreateNullableIntDataPoint.Invoke();
        // One record per frame; the count is passed to EventRaiser along with this instance.
        EventRaiser.SetRecordCount.Invoke(this, 1);
        // The record size is a sum of five terms. The first comes from TypeLookup, for the type
        // that DataRefValues reports for this instance. The fourth comes from SizeCalculator for
        // this instance. Only the literals 4, 4 and 1 are fixed on this line. The 880 bytes that
        // ParseRecord consumes appear nowhere as a literal, so changing the reads changes
        // ParseRecord's return value without touching this line.
        EventRaiser.SetRecordSize.Invoke(this, TypeLookup.GetTotalSize.Invoke((Type)DataRefValues.GetObjectType.Invoke(this), this) + 4 + 4 + SizeCalculator.GetRecordSize.Invoke(this) + 1);
    }

    /// <summary>
    /// Reads an input frame from b[0] and writes each value to its data point; returns the bytes
    /// read, 880: the 218 values as Int32s in the order of the properties below, each of the two
    /// analogs followed by a flag Int32 (the two 4s of RecordSize). An analog is written only when
    /// its flag is 1, and then even if unchanged; encoders and switches go through IntValue, which
    /// writes only a changed value. The frame's last byte (the 1 of RecordSize) is not read; the
    /// caller adds RecordCount (1) for it.
    /// </summary>
    internal override int ParseRecord(byte[] b)
    {
        // The offset is local and starts at 0 on every call, so no position carries over between
        // frames. Each read advances it by the four bytes of one Int32, and its final value is the
        // method's result.
        int offset = 0;
        // Holds an analog value while its flag is read, because the flag comes after the value in
        // the frame. The same variable serves both analogs.
        int value;
        // Offset 0: McpSpeedValue's Int32. It is read unconditionally, so the offset moves past it
        // even when the flag says to ignore it.
        value = PrimitiveSerializer.ReadInt32(b, ref offset);
        // The flag at offset 4 is read inside the condition, so it is consumed whatever it holds.
        // Only exactly 1 passes; 0, 2 or -1 leave McpSpeedValue as it was. Example: value 250 with
        // flag 1 sets 250; value 250 with flag 0 keeps the old value. Either way the offset ends
        // at 8.
        if (PrimitiveSerializer.ReadInt32(b, ref offset) == 1)
        {
            // Uses the value captured before the flag read. Calling ReadInt32 again here would
            // consume the next field and shift every later read by 4 bytes.
            McpSpeedValue.SetIntValue(value);
        }
        // Offset 8: McpVerticalSpeedValue's Int32. It overwrites the speed value in value, which
        // has already been used or dropped by this point.
        value = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Flag at offset 12, same rule: only 1 causes a write. The offset reaches 16 either way,
        // where the EFIS1 block begins.
        if (PrimitiveSerializer.ReadInt32(b, ref offset) == 1)
        {
            // Last SetIntValue call; every input after this is a single Int32 with no flag.
            McpVerticalSpeedValue.SetIntValue(value);
        }
        // Offset 16. From here each line reads one Int32 straight into a data point. An input's
        // byte position is therefore 16 plus 4 times its index, counting this line as 0:
        // Efis1MinimumsEncoder is at 20 and Efis1MinimumsResetSwitch at 24.
        Efis1BaroEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1MinimumsEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1MinimumsResetSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1FpvSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1MtrsSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1BaroStdSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1CtrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1TfcSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1WxrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1StaSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1WptSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1ArptSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1DataSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1PosSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1TerrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1MinimumsModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1BaroModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 84, index 17 from the start of EFIS1, followed by the range switch at 88 and the
        // two Sel switches at 92 and 96.
        Efis1ModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1RangeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis1Sel1Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 96, the last EFIS1 value; the next read, at 100, starts EFIS2.
        Efis1Sel2Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 100: EFIS2 repeats the EFIS1 sequence exactly 84 bytes later. Each EFIS2 input
        // therefore sits at its EFIS1 twin's offset plus 84; for example, Efis2ModeSwitch is at 84
        // + 84 = 168.
        Efis2BaroEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2MinimumsEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2MinimumsResetSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2FpvSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2MtrsSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2BaroStdSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2CtrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2TfcSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2WxrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2StaSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2WptSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2ArptSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2DataSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2PosSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2TerrSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2MinimumsModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2BaroModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2ModeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2RangeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Efis2Sel1Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 180, the end of EFIS2 (96 + 84).
        Efis2Sel2Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 184: the six MCP encoders run from here through offset 204, one Int32 each.
        McpCourse1Encoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpSpeedEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpHeadingEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpAltitudeEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpVerticalSpeedEncoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpCourse2Encoder.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 208: McpN1Switch opens the 22 MCP switches, which end with
        // McpFlightDirector2Switch at 292.
        McpN1Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpSpeedSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpVnavSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpLevelChangeSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpHeadingSelectSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpLnavSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpVorLocSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpApproachSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpAltitudeHoldSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpVerticalSpeedSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 248: the CMD and CWS switches for A and B follow at 248, 252, 256 and 260.
        McpCmdASwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpCwsASwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpCmdBSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpCwsBSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpChangeoverSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpSpeedInterventionSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpAltitudeInterventionSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpBankLimitSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpFlightDirector1Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpAutothrottleSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        McpAutopilotDisengageSwitch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 292, the last MCP read; CDU1 starts at 296.
        McpFlightDirector2Switch.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 296: Cdu1Key0, the first of 73 CDU1 keys. A key's offset is 296 plus 4 times its
        // position in the sorted list; for example, Cdu1KeyA at position 10 is at 336.
        Cdu1Key0.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key1.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key2.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key3.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key4.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key5.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key6.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key7.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key8.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1Key9.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyA.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyAtc.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyB.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyC.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyClb.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyClear.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyClearLine.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyCrz.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyD.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyDel.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyDepArr.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyDes.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyDot.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyE.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyExec.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyF.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyFix.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyFmcComm.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyG.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyH.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyHold.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyI.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyInitRef.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyJ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyK.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyL.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLegs.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Cdu1KeyLsk1L is at 296 + 4 × 37 = 444; the twelve line-select reads run to Cdu1KeyLsk6R
        // at 488.
        Cdu1KeyLsk1L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk1R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk2L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk2R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk3L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk3R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk4L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk4R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk5L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk5R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk6L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyLsk6R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyM.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyMenu.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyMinus.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyN.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyN1Limit.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyNextPage.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyO.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyP.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyPrevPage.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyProg.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyQ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyR.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyRte.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyS.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeySlash.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeySpace.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyT.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyU.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyV.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyVnav.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyW.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyX.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu1KeyY.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 584: Cdu1KeyZ closes CDU1.
        Cdu1KeyZ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 588: CDU2 keys follow in CDU1's order, each 292 bytes after its CDU1 twin; for
        // example, Cdu2KeyA is at 336 + 292 = 628.
        Cdu2Key0.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key1.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key2.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key3.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key4.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key5.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key6.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key7.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key8.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2Key9.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyA.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyAtc.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyB.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyC.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyClb.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyClear.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyClearLine.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyCrz.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyD.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyDel.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyDepArr.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyDes.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyDot.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyE.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyExec.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyF.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyFix.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyFmcComm.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyG.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyH.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyHold.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyI.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyInitRef.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyJ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyK.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyL.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLegs.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Cdu2KeyLsk1L is at 736, which is 444 + 292.
        Cdu2KeyLsk1L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk1R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk2L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk2R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk3L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk3R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk4L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk4R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk5L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk5R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk6L.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyLsk6R.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyM.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyMenu.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyMinus.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyN.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyN1Limit.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyNextPage.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyO.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyP.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyPrevPage.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyProg.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyQ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyR.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyRte.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyS.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeySlash.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeySpace.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyT.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyU.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyV.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyVnav.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyW.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyX.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        Cdu2KeyY.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Offset 876, the last read. The offset then stands at 880: two analog pairs of 8 bytes,
        // plus 216 single Int32s, gives 16 + 864.
        Cdu2KeyZ.IntValue = PrimitiveSerializer.ReadInt32(b, ref offset);
        // Returns the consumed length, not a constant. Adding or removing any read changes the
        // result by 4 and shifts every input after it.
        return offset;
    }

    /// <summary>
    /// Each property returns its readonly field, so every call yields the same instance. The two
    /// analog attributes use system.analog names; their flags have no property of their own.
    /// </summary>
    [DataRef("system.analog.V_MCP_SPEED", -1, false)]
    internal NullableIntDataPoint McpSpeedValue => _mcpSpeedValue;
    /// <summary>
    /// Second and last analog property; both analogs use -1 as the attribute's second argument, the
    /// same as the encoders.
    /// </summary>
    [DataRef("system.analog.V_MCP_VS", -1, false)]
    internal NullableIntDataPoint McpVerticalSpeedValue => _mcpVerticalSpeedValue;
    /// <summary>
    /// Encoder attributes use system.encoders names with -1, unlike switches and keys, which use
    /// system.switches names with 1.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS1_BARO", -1, false)]
    internal NullableIntDataPoint Efis1BaroEncoder => _efis1BaroEncoder;
    [DataRef("system.encoders.E_MCP_EFIS1_MINIMUMS", -1, false)]
    internal NullableIntDataPoint Efis1MinimumsEncoder => _efis1MinimumsEncoder;
    /// <summary>
    /// First switch attribute: the system.switches prefix with 1, a pattern that every later switch
    /// and key repeats.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataPoint Efis1MinimumsResetSwitch => _efis1MinimumsResetSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_FPV", 1, false)]
    internal NullableIntDataPoint Efis1FpvSwitch => _efis1FpvSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_MTRS", 1, false)]
    internal NullableIntDataPoint Efis1MtrsSwitch => _efis1MtrsSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_BARO_STD", 1, false)]
    internal NullableIntDataPoint Efis1BaroStdSwitch => _efis1BaroStdSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_CTR", 1, false)]
    internal NullableIntDataPoint Efis1CtrSwitch => _efis1CtrSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_TFC", 1, false)]
    internal NullableIntDataPoint Efis1TfcSwitch => _efis1TfcSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_WXR", 1, false)]
    internal NullableIntDataPoint Efis1WxrSwitch => _efis1WxrSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_STA", 1, false)]
    internal NullableIntDataPoint Efis1StaSwitch => _efis1StaSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_WPT", 1, false)]
    internal NullableIntDataPoint Efis1WptSwitch => _efis1WptSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_ARPT", 1, false)]
    internal NullableIntDataPoint Efis1ArptSwitch => _efis1ArptSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_DATA", 1, false)]
    internal NullableIntDataPoint Efis1DataSwitch => _efis1DataSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_POS", 1, false)]
    internal NullableIntDataPoint Efis1PosSwitch => _efis1PosSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_TERR", 1, false)]
    internal NullableIntDataPoint Efis1TerrSwitch => _efis1TerrSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataPoint Efis1MinimumsModeSwitch => _efis1MinimumsModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntDataPoint Efis1BaroModeSwitch => _efis1BaroModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_MODE", 1, false)]
    internal NullableIntDataPoint Efis1ModeSwitch => _efis1ModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_RANGE", 1, false)]
    internal NullableIntDataPoint Efis1RangeSwitch => _efis1RangeSwitch;
    [DataRef("system.switches.S_MCP_EFIS1_SEL1", 1, false)]
    internal NullableIntDataPoint Efis1Sel1Switch => _efis1Sel1Switch;
    [DataRef("system.switches.S_MCP_EFIS1_SEL2", 1, false)]
    internal NullableIntDataPoint Efis1Sel2Switch => _efis1Sel2Switch;
    /// <summary>
    /// EFIS2 attributes mirror EFIS1, with EFIS2 in place of EFIS1 in each name.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS2_BARO", -1, false)]
    internal NullableIntDataPoint Efis2BaroEncoder => _efis2BaroEncoder;
    [DataRef("system.encoders.E_MCP_EFIS2_MINIMUMS", -1, false)]
    internal NullableIntDataPoint Efis2MinimumsEncoder => _efis2MinimumsEncoder;
    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataPoint Efis2MinimumsResetSwitch => _efis2MinimumsResetSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_FPV", 1, false)]
    internal NullableIntDataPoint Efis2FpvSwitch => _efis2FpvSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_MTRS", 1, false)]
    internal NullableIntDataPoint Efis2MtrsSwitch => _efis2MtrsSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_BARO_STD", 1, false)]
    internal NullableIntDataPoint Efis2BaroStdSwitch => _efis2BaroStdSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_CTR", 1, false)]
    internal NullableIntDataPoint Efis2CtrSwitch => _efis2CtrSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_TFC", 1, false)]
    internal NullableIntDataPoint Efis2TfcSwitch => _efis2TfcSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_WXR", 1, false)]
    internal NullableIntDataPoint Efis2WxrSwitch => _efis2WxrSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_STA", 1, false)]
    internal NullableIntDataPoint Efis2StaSwitch => _efis2StaSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_WPT", 1, false)]
    internal NullableIntDataPoint Efis2WptSwitch => _efis2WptSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_ARPT", 1, false)]
    internal NullableIntDataPoint Efis2ArptSwitch => _efis2ArptSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_DATA", 1, false)]
    internal NullableIntDataPoint Efis2DataSwitch => _efis2DataSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_POS", 1, false)]
    internal NullableIntDataPoint Efis2PosSwitch => _efis2PosSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_TERR", 1, false)]
    internal NullableIntDataPoint Efis2TerrSwitch => _efis2TerrSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataPoint Efis2MinimumsModeSwitch => _efis2MinimumsModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntDataPoint Efis2BaroModeSwitch => _efis2BaroModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_MODE", 1, false)]
    internal NullableIntDataPoint Efis2ModeSwitch => _efis2ModeSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_RANGE", 1, false)]
    internal NullableIntDataPoint Efis2RangeSwitch => _efis2RangeSwitch;
    [DataRef("system.switches.S_MCP_EFIS2_SEL1", 1, false)]
    internal NullableIntDataPoint Efis2Sel1Switch => _efis2Sel1Switch;
    [DataRef("system.switches.S_MCP_EFIS2_SEL2", 1, false)]
    internal NullableIntDataPoint Efis2Sel2Switch => _efis2Sel2Switch;
    /// <summary>
    /// MCP encoders: the E_MCP_SPEED and E_MCP_VS names differ from the V_MCP_SPEED and V_MCP_VS
    /// analogs, so speed and vertical speed each have two distinct inputs.
    /// </summary>
    [DataRef("system.encoders.E_MCP_COURSE1", -1, false)]
    internal NullableIntDataPoint McpCourse1Encoder => _mcpCourse1Encoder;
    [DataRef("system.encoders.E_MCP_SPEED", -1, false)]
    internal NullableIntDataPoint McpSpeedEncoder => _mcpSpeedEncoder;
    [DataRef("system.encoders.E_MCP_HEADING", -1, false)]
    internal NullableIntDataPoint McpHeadingEncoder => _mcpHeadingEncoder;
    [DataRef("system.encoders.E_MCP_ALT", -1, false)]
    internal NullableIntDataPoint McpAltitudeEncoder => _mcpAltitudeEncoder;
    [DataRef("system.encoders.E_MCP_VS", -1, false)]
    internal NullableIntDataPoint McpVerticalSpeedEncoder => _mcpVerticalSpeedEncoder;
    [DataRef("system.encoders.E_MCP_COURSE2", -1, false)]
    internal NullableIntDataPoint McpCourse2Encoder => _mcpCourse2Encoder;
    /// <summary>
    /// MCP switch properties, declared in ParseRecord's read order from N1 through FD2.
    /// </summary>
    [DataRef("system.switches.S_MCP_N1", 1, false)]
    internal NullableIntDataPoint McpN1Switch => _mcpN1Switch;
    [DataRef("system.switches.S_MCP_SPEED", 1, false)]
    internal NullableIntDataPoint McpSpeedSwitch => _mcpSpeedSwitch;
    [DataRef("system.switches.S_MCP_VNAV", 1, false)]
    internal NullableIntDataPoint McpVnavSwitch => _mcpVnavSwitch;
    [DataRef("system.switches.S_MCP_LEVEL_CHANGE", 1, false)]
    internal NullableIntDataPoint McpLevelChangeSwitch => _mcpLevelChangeSwitch;
    [DataRef("system.switches.S_MCP_HDG_SEL", 1, false)]
    internal NullableIntDataPoint McpHeadingSelectSwitch => _mcpHeadingSelectSwitch;
    [DataRef("system.switches.S_MCP_LNAV", 1, false)]
    internal NullableIntDataPoint McpLnavSwitch => _mcpLnavSwitch;
    [DataRef("system.switches.S_MCP_VORLOC", 1, false)]
    internal NullableIntDataPoint McpVorLocSwitch => _mcpVorLocSwitch;
    [DataRef("system.switches.S_MCP_APP", 1, false)]
    internal NullableIntDataPoint McpApproachSwitch => _mcpApproachSwitch;
    [DataRef("system.switches.S_MCP_ALT_HOLD", 1, false)]
    internal NullableIntDataPoint McpAltitudeHoldSwitch => _mcpAltitudeHoldSwitch;
    [DataRef("system.switches.S_MCP_VS", 1, false)]
    internal NullableIntDataPoint McpVerticalSpeedSwitch => _mcpVerticalSpeedSwitch;
    [DataRef("system.switches.S_MCP_CMD_A", 1, false)]
    internal NullableIntDataPoint McpCmdASwitch => _mcpCmdASwitch;
    [DataRef("system.switches.S_MCP_CWS_A", 1, false)]
    internal NullableIntDataPoint McpCwsASwitch => _mcpCwsASwitch;
    [DataRef("system.switches.S_MCP_CMD_B", 1, false)]
    internal NullableIntDataPoint McpCmdBSwitch => _mcpCmdBSwitch;
    [DataRef("system.switches.S_MCP_CWS_B", 1, false)]
    internal NullableIntDataPoint McpCwsBSwitch => _mcpCwsBSwitch;
    [DataRef("system.switches.S_MCP_CO", 1, false)]
    internal NullableIntDataPoint McpChangeoverSwitch => _mcpChangeoverSwitch;
    [DataRef("system.switches.S_MCP_SPEED_INT", 1, false)]
    internal NullableIntDataPoint McpSpeedInterventionSwitch => _mcpSpeedInterventionSwitch;
    [DataRef("system.switches.S_MCP_ALT_INT", 1, false)]
    internal NullableIntDataPoint McpAltitudeInterventionSwitch => _mcpAltitudeInterventionSwitch;
    [DataRef("system.switches.S_MCP_BANK_LIMIT", 1, false)]
    internal NullableIntDataPoint McpBankLimitSwitch => _mcpBankLimitSwitch;
    [DataRef("system.switches.S_MCP_FD1", 1, false)]
    internal NullableIntDataPoint McpFlightDirector1Switch => _mcpFlightDirector1Switch;
    [DataRef("system.switches.S_MCP_AT", 1, false)]
    internal NullableIntDataPoint McpAutothrottleSwitch => _mcpAutothrottleSwitch;
    [DataRef("system.switches.S_MCP_AP_DISENGAGE", 1, false)]
    internal NullableIntDataPoint McpAutopilotDisengageSwitch => _mcpAutopilotDisengageSwitch;
    [DataRef("system.switches.S_MCP_FD2", 1, false)]
    internal NullableIntDataPoint McpFlightDirector2Switch => _mcpFlightDirector2Switch;
    /// <summary>
    /// CDU1 key properties, named S_CDU1_KEY_ followed by the key, in the same sorted order as the
    /// reads at offsets 296 to 584.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_0", 1, false)]
    internal NullableIntDataPoint Cdu1Key0 => _cdu1Key0;
    [DataRef("system.switches.S_CDU1_KEY_1", 1, false)]
    internal NullableIntDataPoint Cdu1Key1 => _cdu1Key1;
    [DataRef("system.switches.S_CDU1_KEY_2", 1, false)]
    internal NullableIntDataPoint Cdu1Key2 => _cdu1Key2;
    [DataRef("system.switches.S_CDU1_KEY_3", 1, false)]
    internal NullableIntDataPoint Cdu1Key3 => _cdu1Key3;
    [DataRef("system.switches.S_CDU1_KEY_4", 1, false)]
    internal NullableIntDataPoint Cdu1Key4 => _cdu1Key4;
    [DataRef("system.switches.S_CDU1_KEY_5", 1, false)]
    internal NullableIntDataPoint Cdu1Key5 => _cdu1Key5;
    [DataRef("system.switches.S_CDU1_KEY_6", 1, false)]
    internal NullableIntDataPoint Cdu1Key6 => _cdu1Key6;
    [DataRef("system.switches.S_CDU1_KEY_7", 1, false)]
    internal NullableIntDataPoint Cdu1Key7 => _cdu1Key7;
    [DataRef("system.switches.S_CDU1_KEY_8", 1, false)]
    internal NullableIntDataPoint Cdu1Key8 => _cdu1Key8;
    [DataRef("system.switches.S_CDU1_KEY_9", 1, false)]
    internal NullableIntDataPoint Cdu1Key9 => _cdu1Key9;
    [DataRef("system.switches.S_CDU1_KEY_A", 1, false)]
    internal NullableIntDataPoint Cdu1KeyA => _cdu1KeyA;
    [DataRef("system.switches.S_CDU1_KEY_ATC", 1, false)]
    internal NullableIntDataPoint Cdu1KeyAtc => _cdu1KeyAtc;
    [DataRef("system.switches.S_CDU1_KEY_B", 1, false)]
    internal NullableIntDataPoint Cdu1KeyB => _cdu1KeyB;
    [DataRef("system.switches.S_CDU1_KEY_C", 1, false)]
    internal NullableIntDataPoint Cdu1KeyC => _cdu1KeyC;
    [DataRef("system.switches.S_CDU1_KEY_CLB", 1, false)]
    internal NullableIntDataPoint Cdu1KeyClb => _cdu1KeyClb;
    [DataRef("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
    internal NullableIntDataPoint Cdu1KeyClear => _cdu1KeyClear;
    [DataRef("system.switches.S_CDU1_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataPoint Cdu1KeyClearLine => _cdu1KeyClearLine;
    [DataRef("system.switches.S_CDU1_KEY_CRZ", 1, false)]
    internal NullableIntDataPoint Cdu1KeyCrz => _cdu1KeyCrz;
    [DataRef("system.switches.S_CDU1_KEY_D", 1, false)]
    internal NullableIntDataPoint Cdu1KeyD => _cdu1KeyD;
    [DataRef("system.switches.S_CDU1_KEY_DEL", 1, false)]
    internal NullableIntDataPoint Cdu1KeyDel => _cdu1KeyDel;
    [DataRef("system.switches.S_CDU1_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataPoint Cdu1KeyDepArr => _cdu1KeyDepArr;
    [DataRef("system.switches.S_CDU1_KEY_DES", 1, false)]
    internal NullableIntDataPoint Cdu1KeyDes => _cdu1KeyDes;
    [DataRef("system.switches.S_CDU1_KEY_DOT", 1, false)]
    internal NullableIntDataPoint Cdu1KeyDot => _cdu1KeyDot;
    [DataRef("system.switches.S_CDU1_KEY_E", 1, false)]
    internal NullableIntDataPoint Cdu1KeyE => _cdu1KeyE;
    [DataRef("system.switches.S_CDU1_KEY_EXEC", 1, false)]
    internal NullableIntDataPoint Cdu1KeyExec => _cdu1KeyExec;
    [DataRef("system.switches.S_CDU1_KEY_F", 1, false)]
    internal NullableIntDataPoint Cdu1KeyF => _cdu1KeyF;
    [DataRef("system.switches.S_CDU1_KEY_FIX", 1, false)]
    internal NullableIntDataPoint Cdu1KeyFix => _cdu1KeyFix;
    [DataRef("system.switches.S_CDU1_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataPoint Cdu1KeyFmcComm => _cdu1KeyFmcComm;
    [DataRef("system.switches.S_CDU1_KEY_G", 1, false)]
    internal NullableIntDataPoint Cdu1KeyG => _cdu1KeyG;
    [DataRef("system.switches.S_CDU1_KEY_H", 1, false)]
    internal NullableIntDataPoint Cdu1KeyH => _cdu1KeyH;
    [DataRef("system.switches.S_CDU1_KEY_HOLD", 1, false)]
    internal NullableIntDataPoint Cdu1KeyHold => _cdu1KeyHold;
    [DataRef("system.switches.S_CDU1_KEY_I", 1, false)]
    internal NullableIntDataPoint Cdu1KeyI => _cdu1KeyI;
    [DataRef("system.switches.S_CDU1_KEY_INIT_REF", 1, false)]
    internal NullableIntDataPoint Cdu1KeyInitRef => _cdu1KeyInitRef;
    [DataRef("system.switches.S_CDU1_KEY_J", 1, false)]
    internal NullableIntDataPoint Cdu1KeyJ => _cdu1KeyJ;
    [DataRef("system.switches.S_CDU1_KEY_K", 1, false)]
    internal NullableIntDataPoint Cdu1KeyK => _cdu1KeyK;
    [DataRef("system.switches.S_CDU1_KEY_L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyL => _cdu1KeyL;
    [DataRef("system.switches.S_CDU1_KEY_LEGS", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLegs => _cdu1KeyLegs;
    /// <summary>
    /// Line-select names such as LSK1L have no separator, unlike DEP_ARR or NEXT_PAGE, so each
    /// string must be matched exactly as written.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk1L => _cdu1KeyLsk1L;
    [DataRef("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk1R => _cdu1KeyLsk1R;
    [DataRef("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk2L => _cdu1KeyLsk2L;
    [DataRef("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk2R => _cdu1KeyLsk2R;
    [DataRef("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk3L => _cdu1KeyLsk3L;
    [DataRef("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk3R => _cdu1KeyLsk3R;
    [DataRef("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk4L => _cdu1KeyLsk4L;
    [DataRef("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk4R => _cdu1KeyLsk4R;
    [DataRef("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk5L => _cdu1KeyLsk5L;
    [DataRef("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk5R => _cdu1KeyLsk5R;
    [DataRef("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk6L => _cdu1KeyLsk6L;
    [DataRef("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyLsk6R => _cdu1KeyLsk6R;
    [DataRef("system.switches.S_CDU1_KEY_M", 1, false)]
    internal NullableIntDataPoint Cdu1KeyM => _cdu1KeyM;
    [DataRef("system.switches.S_CDU1_KEY_MENU", 1, false)]
    internal NullableIntDataPoint Cdu1KeyMenu => _cdu1KeyMenu;
    [DataRef("system.switches.S_CDU1_KEY_MINUS", 1, false)]
    internal NullableIntDataPoint Cdu1KeyMinus => _cdu1KeyMinus;
    [DataRef("system.switches.S_CDU1_KEY_N", 1, false)]
    internal NullableIntDataPoint Cdu1KeyN => _cdu1KeyN;
    [DataRef("system.switches.S_CDU1_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataPoint Cdu1KeyN1Limit => _cdu1KeyN1Limit;
    [DataRef("system.switches.S_CDU1_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataPoint Cdu1KeyNextPage => _cdu1KeyNextPage;
    [DataRef("system.switches.S_CDU1_KEY_O", 1, false)]
    internal NullableIntDataPoint Cdu1KeyO => _cdu1KeyO;
    [DataRef("system.switches.S_CDU1_KEY_P", 1, false)]
    internal NullableIntDataPoint Cdu1KeyP => _cdu1KeyP;
    [DataRef("system.switches.S_CDU1_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataPoint Cdu1KeyPrevPage => _cdu1KeyPrevPage;
    [DataRef("system.switches.S_CDU1_KEY_PROG", 1, false)]
    internal NullableIntDataPoint Cdu1KeyProg => _cdu1KeyProg;
    [DataRef("system.switches.S_CDU1_KEY_Q", 1, false)]
    internal NullableIntDataPoint Cdu1KeyQ => _cdu1KeyQ;
    [DataRef("system.switches.S_CDU1_KEY_R", 1, false)]
    internal NullableIntDataPoint Cdu1KeyR => _cdu1KeyR;
    [DataRef("system.switches.S_CDU1_KEY_RTE", 1, false)]
    internal NullableIntDataPoint Cdu1KeyRte => _cdu1KeyRte;
    [DataRef("system.switches.S_CDU1_KEY_S", 1, false)]
    internal NullableIntDataPoint Cdu1KeyS => _cdu1KeyS;
    [DataRef("system.switches.S_CDU1_KEY_SLASH", 1, false)]
    internal NullableIntDataPoint Cdu1KeySlash => _cdu1KeySlash;
    [DataRef("system.switches.S_CDU1_KEY_SPACE", 1, false)]
    internal NullableIntDataPoint Cdu1KeySpace => _cdu1KeySpace;
    [DataRef("system.switches.S_CDU1_KEY_T", 1, false)]
    internal NullableIntDataPoint Cdu1KeyT => _cdu1KeyT;
    [DataRef("system.switches.S_CDU1_KEY_U", 1, false)]
    internal NullableIntDataPoint Cdu1KeyU => _cdu1KeyU;
    [DataRef("system.switches.S_CDU1_KEY_V", 1, false)]
    internal NullableIntDataPoint Cdu1KeyV => _cdu1KeyV;
    [DataRef("system.switches.S_CDU1_KEY_VNAV", 1, false)]
    internal NullableIntDataPoint Cdu1KeyVnav => _cdu1KeyVnav;
    [DataRef("system.switches.S_CDU1_KEY_W", 1, false)]
    internal NullableIntDataPoint Cdu1KeyW => _cdu1KeyW;
    [DataRef("system.switches.S_CDU1_KEY_X", 1, false)]
    internal NullableIntDataPoint Cdu1KeyX => _cdu1KeyX;
    [DataRef("system.switches.S_CDU1_KEY_Y", 1, false)]
    internal NullableIntDataPoint Cdu1KeyY => _cdu1KeyY;
    [DataRef("system.switches.S_CDU1_KEY_Z", 1, false)]
    internal NullableIntDataPoint Cdu1KeyZ => _cdu1KeyZ;
    /// <summary>
    /// CDU2 key properties: the same suffixes as CDU1, with CDU2 in the prefix.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_0", 1, false)]
    internal NullableIntDataPoint Cdu2Key0 => _cdu2Key0;
    [DataRef("system.switches.S_CDU2_KEY_1", 1, false)]
    internal NullableIntDataPoint Cdu2Key1 => _cdu2Key1;
    [DataRef("system.switches.S_CDU2_KEY_2", 1, false)]
    internal NullableIntDataPoint Cdu2Key2 => _cdu2Key2;
    [DataRef("system.switches.S_CDU2_KEY_3", 1, false)]
    internal NullableIntDataPoint Cdu2Key3 => _cdu2Key3;
    [DataRef("system.switches.S_CDU2_KEY_4", 1, false)]
    internal NullableIntDataPoint Cdu2Key4 => _cdu2Key4;
    [DataRef("system.switches.S_CDU2_KEY_5", 1, false)]
    internal NullableIntDataPoint Cdu2Key5 => _cdu2Key5;
    [DataRef("system.switches.S_CDU2_KEY_6", 1, false)]
    internal NullableIntDataPoint Cdu2Key6 => _cdu2Key6;
    [DataRef("system.switches.S_CDU2_KEY_7", 1, false)]
    internal NullableIntDataPoint Cdu2Key7 => _cdu2Key7;
    [DataRef("system.switches.S_CDU2_KEY_8", 1, false)]
    internal NullableIntDataPoint Cdu2Key8 => _cdu2Key8;
    [DataRef("system.switches.S_CDU2_KEY_9", 1, false)]
    internal NullableIntDataPoint Cdu2Key9 => _cdu2Key9;
    [DataRef("system.switches.S_CDU2_KEY_A", 1, false)]
    internal NullableIntDataPoint Cdu2KeyA => _cdu2KeyA;
    [DataRef("system.switches.S_CDU2_KEY_ATC", 1, false)]
    internal NullableIntDataPoint Cdu2KeyAtc => _cdu2KeyAtc;
    [DataRef("system.switches.S_CDU2_KEY_B", 1, false)]
    internal NullableIntDataPoint Cdu2KeyB => _cdu2KeyB;
    [DataRef("system.switches.S_CDU2_KEY_C", 1, false)]
    internal NullableIntDataPoint Cdu2KeyC => _cdu2KeyC;
    [DataRef("system.switches.S_CDU2_KEY_CLB", 1, false)]
    internal NullableIntDataPoint Cdu2KeyClb => _cdu2KeyClb;
    [DataRef("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
    internal NullableIntDataPoint Cdu2KeyClear => _cdu2KeyClear;
    [DataRef("system.switches.S_CDU2_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataPoint Cdu2KeyClearLine => _cdu2KeyClearLine;
    [DataRef("system.switches.S_CDU2_KEY_CRZ", 1, false)]
    internal NullableIntDataPoint Cdu2KeyCrz => _cdu2KeyCrz;
    [DataRef("system.switches.S_CDU2_KEY_D", 1, false)]
    internal NullableIntDataPoint Cdu2KeyD => _cdu2KeyD;
    [DataRef("system.switches.S_CDU2_KEY_DEL", 1, false)]
    internal NullableIntDataPoint Cdu2KeyDel => _cdu2KeyDel;
    [DataRef("system.switches.S_CDU2_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataPoint Cdu2KeyDepArr => _cdu2KeyDepArr;
    [DataRef("system.switches.S_CDU2_KEY_DES", 1, false)]
    internal NullableIntDataPoint Cdu2KeyDes => _cdu2KeyDes;
    [DataRef("system.switches.S_CDU2_KEY_DOT", 1, false)]
    internal NullableIntDataPoint Cdu2KeyDot => _cdu2KeyDot;
    [DataRef("system.switches.S_CDU2_KEY_E", 1, false)]
    internal NullableIntDataPoint Cdu2KeyE => _cdu2KeyE;
    [DataRef("system.switches.S_CDU2_KEY_EXEC", 1, false)]
    internal NullableIntDataPoint Cdu2KeyExec => _cdu2KeyExec;
    [DataRef("system.switches.S_CDU2_KEY_F", 1, false)]
    internal NullableIntDataPoint Cdu2KeyF => _cdu2KeyF;
    [DataRef("system.switches.S_CDU2_KEY_FIX", 1, false)]
    internal NullableIntDataPoint Cdu2KeyFix => _cdu2KeyFix;
    [DataRef("system.switches.S_CDU2_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataPoint Cdu2KeyFmcComm => _cdu2KeyFmcComm;
    [DataRef("system.switches.S_CDU2_KEY_G", 1, false)]
    internal NullableIntDataPoint Cdu2KeyG => _cdu2KeyG;
    [DataRef("system.switches.S_CDU2_KEY_H", 1, false)]
    internal NullableIntDataPoint Cdu2KeyH => _cdu2KeyH;
    [DataRef("system.switches.S_CDU2_KEY_HOLD", 1, false)]
    internal NullableIntDataPoint Cdu2KeyHold => _cdu2KeyHold;
    [DataRef("system.switches.S_CDU2_KEY_I", 1, false)]
    internal NullableIntDataPoint Cdu2KeyI => _cdu2KeyI;
    [DataRef("system.switches.S_CDU2_KEY_INIT_REF", 1, false)]
    internal NullableIntDataPoint Cdu2KeyInitRef => _cdu2KeyInitRef;
    [DataRef("system.switches.S_CDU2_KEY_J", 1, false)]
    internal NullableIntDataPoint Cdu2KeyJ => _cdu2KeyJ;
    [DataRef("system.switches.S_CDU2_KEY_K", 1, false)]
    internal NullableIntDataPoint Cdu2KeyK => _cdu2KeyK;
    [DataRef("system.switches.S_CDU2_KEY_L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyL => _cdu2KeyL;
    [DataRef("system.switches.S_CDU2_KEY_LEGS", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLegs => _cdu2KeyLegs;
    [DataRef("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk1L => _cdu2KeyLsk1L;
    [DataRef("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk1R => _cdu2KeyLsk1R;
    [DataRef("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk2L => _cdu2KeyLsk2L;
    [DataRef("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk2R => _cdu2KeyLsk2R;
    [DataRef("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk3L => _cdu2KeyLsk3L;
    [DataRef("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk3R => _cdu2KeyLsk3R;
    [DataRef("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk4L => _cdu2KeyLsk4L;
    [DataRef("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk4R => _cdu2KeyLsk4R;
    [DataRef("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk5L => _cdu2KeyLsk5L;
    [DataRef("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk5R => _cdu2KeyLsk5R;
    [DataRef("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk6L => _cdu2KeyLsk6L;
    [DataRef("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyLsk6R => _cdu2KeyLsk6R;
    [DataRef("system.switches.S_CDU2_KEY_M", 1, false)]
    internal NullableIntDataPoint Cdu2KeyM => _cdu2KeyM;
    [DataRef("system.switches.S_CDU2_KEY_MENU", 1, false)]
    internal NullableIntDataPoint Cdu2KeyMenu => _cdu2KeyMenu;
    [DataRef("system.switches.S_CDU2_KEY_MINUS", 1, false)]
    internal NullableIntDataPoint Cdu2KeyMinus => _cdu2KeyMinus;
    [DataRef("system.switches.S_CDU2_KEY_N", 1, false)]
    internal NullableIntDataPoint Cdu2KeyN => _cdu2KeyN;
    [DataRef("system.switches.S_CDU2_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataPoint Cdu2KeyN1Limit => _cdu2KeyN1Limit;
    [DataRef("system.switches.S_CDU2_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataPoint Cdu2KeyNextPage => _cdu2KeyNextPage;
    [DataRef("system.switches.S_CDU2_KEY_O", 1, false)]
    internal NullableIntDataPoint Cdu2KeyO => _cdu2KeyO;
    [DataRef("system.switches.S_CDU2_KEY_P", 1, false)]
    internal NullableIntDataPoint Cdu2KeyP => _cdu2KeyP;
    [DataRef("system.switches.S_CDU2_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataPoint Cdu2KeyPrevPage => _cdu2KeyPrevPage;
    [DataRef("system.switches.S_CDU2_KEY_PROG", 1, false)]
    internal NullableIntDataPoint Cdu2KeyProg => _cdu2KeyProg;
    [DataRef("system.switches.S_CDU2_KEY_Q", 1, false)]
    internal NullableIntDataPoint Cdu2KeyQ => _cdu2KeyQ;
    [DataRef("system.switches.S_CDU2_KEY_R", 1, false)]
    internal NullableIntDataPoint Cdu2KeyR => _cdu2KeyR;
    [DataRef("system.switches.S_CDU2_KEY_RTE", 1, false)]
    internal NullableIntDataPoint Cdu2KeyRte => _cdu2KeyRte;
    [DataRef("system.switches.S_CDU2_KEY_S", 1, false)]
    internal NullableIntDataPoint Cdu2KeyS => _cdu2KeyS;
    [DataRef("system.switches.S_CDU2_KEY_SLASH", 1, false)]
    internal NullableIntDataPoint Cdu2KeySlash => _cdu2KeySlash;
    [DataRef("system.switches.S_CDU2_KEY_SPACE", 1, false)]
    internal NullableIntDataPoint Cdu2KeySpace => _cdu2KeySpace;
    [DataRef("system.switches.S_CDU2_KEY_T", 1, false)]
    internal NullableIntDataPoint Cdu2KeyT => _cdu2KeyT;
    [DataRef("system.switches.S_CDU2_KEY_U", 1, false)]
    internal NullableIntDataPoint Cdu2KeyU => _cdu2KeyU;
    [DataRef("system.switches.S_CDU2_KEY_V", 1, false)]
    internal NullableIntDataPoint Cdu2KeyV => _cdu2KeyV;
    [DataRef("system.switches.S_CDU2_KEY_VNAV", 1, false)]
    internal NullableIntDataPoint Cdu2KeyVnav => _cdu2KeyVnav;
    [DataRef("system.switches.S_CDU2_KEY_W", 1, false)]
    internal NullableIntDataPoint Cdu2KeyW => _cdu2KeyW;
    [DataRef("system.switches.S_CDU2_KEY_X", 1, false)]
    internal NullableIntDataPoint Cdu2KeyX => _cdu2KeyX;
    [DataRef("system.switches.S_CDU2_KEY_Y", 1, false)]
    internal NullableIntDataPoint Cdu2KeyY => _cdu2KeyY;
    /// <summary>
    /// Last property, paired with the final read at offset 876.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_Z", 1, false)]
    internal NullableIntDataPoint Cdu2KeyZ => _cdu2KeyZ;
}
#pragma warning restore
