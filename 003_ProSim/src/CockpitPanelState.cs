/*
 * Declares 218 NullableIntBinding slots, one per cockpit input path, and exposes each through a
 * get-only property. Each property carries a PropertyMeta attribute holding a dotted
 * "system.analog", "system.encoders" or "system.switches" path, an integer and a flag. The
 * constructor fills every backing field through CreateBinding, which casts whatever
 * ObjectFactory.yn returns. Only after all 218 fields are assigned does it make two EventHub calls
 * that receive this instance. Because the fields are readonly and the properties only return them,
 * the binding each property points at is fixed for the life of the object. Each input appears as a
 * field, a constructor assignment and an attributed property, in the same group order.
 */
using System;

/// <summary>
/// CockpitPanelState derives from Variables. Its only members besides the constructor and the
/// private CreateBinding helper are fields and attributed properties. Every property is internal
/// and get-only. Code outside the assembly cannot reach these bindings directly, and code inside
/// can read a binding but cannot swap it for another instance.
/// </summary>
internal class CockpitPanelState : Variables
{
    /// <summary>
    /// The two analog bindings come first in every section of the class: the fields, the
    /// constructor and the properties. Their attribute paths use the "system.analog." segment with
    /// a V_ name, unlike the E_ and S_ names used for encoders and switches.
    /// </summary>
    private readonly NullableIntBinding _analogMcpSpeed;
    private readonly NullableIntBinding _analogMcpVs;
    /// <summary>
    /// The first EFIS group is two encoder bindings followed by nineteen switch bindings, 21 in
    /// all. The second EFIS group below repeats exactly the same 21 names with Efis2 in place of
    /// Efis1. An input added to one side therefore needs its twin on the other to keep the two
    /// groups parallel.
    /// </summary>
    private readonly NullableIntBinding _encoderMcpEfis1Baro;
    private readonly NullableIntBinding _encoderMcpEfis1Minimums;
    private readonly NullableIntBinding _switchMcpEfis1MinimumsReset;
    private readonly NullableIntBinding _switchMcpEfis1Fpv;
    private readonly NullableIntBinding _switchMcpEfis1Mtrs;
    private readonly NullableIntBinding _switchMcpEfis1BaroStd;
    private readonly NullableIntBinding _switchMcpEfis1Ctr;
    private readonly NullableIntBinding _switchMcpEfis1Tfc;
    private readonly NullableIntBinding _switchMcpEfis1Wxr;
    private readonly NullableIntBinding _switchMcpEfis1Sta;
    private readonly NullableIntBinding _switchMcpEfis1Wpt;
    private readonly NullableIntBinding _switchMcpEfis1Arpt;
    private readonly NullableIntBinding _switchMcpEfis1Data;
    private readonly NullableIntBinding _switchMcpEfis1Pos;
    private readonly NullableIntBinding _switchMcpEfis1Terr;
    /// <summary>
    /// MinimumsMode, BaroMode, Mode and Range share the NullableIntBinding type with every other
    /// entry. The class records no value range for any of them, so which integers a binding may
    /// hold is left to the code that writes into it.
    /// </summary>
    private readonly NullableIntBinding _switchMcpEfis1MinimumsMode;
    private readonly NullableIntBinding _switchMcpEfis1BaroMode;
    private readonly NullableIntBinding _switchMcpEfis1Mode;
    private readonly NullableIntBinding _switchMcpEfis1Range;
    private readonly NullableIntBinding _switchMcpEfis1Sel1;
    private readonly NullableIntBinding _switchMcpEfis1Sel2;
    /// <summary>
    /// The second EFIS group matches the first field for field, with Efis2 in the name. The
    /// constructor and property sections keep the same one-to-one pairing, 21 bindings per side.
    /// </summary>
    private readonly NullableIntBinding _encoderMcpEfis2Baro;
    private readonly NullableIntBinding _encoderMcpEfis2Minimums;
    private readonly NullableIntBinding _switchMcpEfis2MinimumsReset;
    private readonly NullableIntBinding _switchMcpEfis2Fpv;
    private readonly NullableIntBinding _switchMcpEfis2Mtrs;
    private readonly NullableIntBinding _switchMcpEfis2BaroStd;
    private readonly NullableIntBinding _switchMcpEfis2Ctr;
    private readonly NullableIntBinding _switchMcpEfis2Tfc;
    private readonly NullableIntBinding _switchMcpEfis2Wxr;
    private readonly NullableIntBinding _switchMcpEfis2Sta;
    private readonly NullableIntBinding _switchMcpEfis2Wpt;
    private readonly NullableIntBinding _switchMcpEfis2Arpt;
    private readonly NullableIntBinding _switchMcpEfis2Data;
    private readonly NullableIntBinding _switchMcpEfis2Pos;
    private readonly NullableIntBinding _switchMcpEfis2Terr;
    private readonly NullableIntBinding _switchMcpEfis2MinimumsMode;
    private readonly NullableIntBinding _switchMcpEfis2BaroMode;
    private readonly NullableIntBinding _switchMcpEfis2Mode;
    private readonly NullableIntBinding _switchMcpEfis2Range;
    private readonly NullableIntBinding _switchMcpEfis2Sel1;
    private readonly NullableIntBinding _switchMcpEfis2Sel2;
    /// <summary>
    /// Six MCP encoder bindings. Course1 and Course2 bracket the speed, heading, altitude and
    /// vertical-speed encoders rather than sitting together. That order is repeated in the
    /// constructor and in the properties.
    /// </summary>
    private readonly NullableIntBinding _encoderMcpCourse1;
    private readonly NullableIntBinding _encoderMcpSpeed;
    private readonly NullableIntBinding _encoderMcpHeading;
    private readonly NullableIntBinding _encoderMcpAlt;
    private readonly NullableIntBinding _encoderMcpVs;
    private readonly NullableIntBinding _encoderMcpCourse2;
    /// <summary>
    /// Twenty-two MCP switch bindings. Several share a stem with other bindings: Speed and Vs each
    /// also exist as an encoder and as an analog input. For those, the field prefix (_analog,
    /// _encoder, _switch) is the only part of the name that tells them apart.
    /// </summary>
    private readonly NullableIntBinding _switchMcpN1;
    private readonly NullableIntBinding _switchMcpSpeed;
    private readonly NullableIntBinding _switchMcpVnav;
    private readonly NullableIntBinding _switchMcpLevelChange;
    private readonly NullableIntBinding _switchMcpHdgSel;
    private readonly NullableIntBinding _switchMcpLnav;
    private readonly NullableIntBinding _switchMcpVorloc;
    private readonly NullableIntBinding _switchMcpApp;
    private readonly NullableIntBinding _switchMcpAltHold;
    private readonly NullableIntBinding _switchMcpVs;
    private readonly NullableIntBinding _switchMcpCmdA;
    private readonly NullableIntBinding _switchMcpCwsA;
    private readonly NullableIntBinding _switchMcpCmdB;
    private readonly NullableIntBinding _switchMcpCwsB;
    private readonly NullableIntBinding _switchMcpCo;
    private readonly NullableIntBinding _switchMcpSpeedInt;
    private readonly NullableIntBinding _switchMcpAltInt;
    private readonly NullableIntBinding _switchMcpBankLimit;
    private readonly NullableIntBinding _switchMcpFd1;
    private readonly NullableIntBinding _switchMcpAt;
    private readonly NullableIntBinding _switchMcpApDisengage;
    private readonly NullableIntBinding _switchMcpFd2;
    /// <summary>
    /// Seventy-three bindings for the first CDU's keys, sorted by suffix. Digits 0 to 9 come first,
    /// then letters and named keys sorted together. So KeyA is followed by KeyAtc and then KeyB,
    /// and KeyClb, KeyClear and KeyClearline fall between KeyC and KeyCrz.
    /// </summary>
    private readonly NullableIntBinding _switchCdu1Key0;
    private readonly NullableIntBinding _switchCdu1Key1;
    private readonly NullableIntBinding _switchCdu1Key2;
    private readonly NullableIntBinding _switchCdu1Key3;
    private readonly NullableIntBinding _switchCdu1Key4;
    private readonly NullableIntBinding _switchCdu1Key5;
    private readonly NullableIntBinding _switchCdu1Key6;
    private readonly NullableIntBinding _switchCdu1Key7;
    private readonly NullableIntBinding _switchCdu1Key8;
    private readonly NullableIntBinding _switchCdu1Key9;
    private readonly NullableIntBinding _switchCdu1KeyA;
    private readonly NullableIntBinding _switchCdu1KeyAtc;
    private readonly NullableIntBinding _switchCdu1KeyB;
    private readonly NullableIntBinding _switchCdu1KeyC;
    private readonly NullableIntBinding _switchCdu1KeyClb;
    private readonly NullableIntBinding _switchCdu1KeyClear;
    private readonly NullableIntBinding _switchCdu1KeyClearline;
    private readonly NullableIntBinding _switchCdu1KeyCrz;
    private readonly NullableIntBinding _switchCdu1KeyD;
    private readonly NullableIntBinding _switchCdu1KeyDel;
    private readonly NullableIntBinding _switchCdu1KeyDepArr;
    private readonly NullableIntBinding _switchCdu1KeyDes;
    private readonly NullableIntBinding _switchCdu1KeyDot;
    private readonly NullableIntBinding _switchCdu1KeyE;
    private readonly NullableIntBinding _switchCdu1KeyExec;
    private readonly NullableIntBinding _switchCdu1KeyF;
    private readonly NullableIntBinding _switchCdu1KeyFix;
    private readonly NullableIntBinding _switchCdu1KeyFmcComm;
    private readonly NullableIntBinding _switchCdu1KeyG;
    private readonly NullableIntBinding _switchCdu1KeyH;
    private readonly NullableIntBinding _switchCdu1KeyHold;
    private readonly NullableIntBinding _switchCdu1KeyI;
    private readonly NullableIntBinding _switchCdu1KeyInitRef;
    private readonly NullableIntBinding _switchCdu1KeyJ;
    private readonly NullableIntBinding _switchCdu1KeyK;
    private readonly NullableIntBinding _switchCdu1KeyL;
    private readonly NullableIntBinding _switchCdu1KeyLegs;
    /// <summary>
    /// The twelve line-select key bindings run Lsk1L, Lsk1R, Lsk2L and so on to Lsk6R. They
    /// alternate left and right for each of six rows rather than listing one side and then the
    /// other.
    /// </summary>
    private readonly NullableIntBinding _switchCdu1KeyLsk1L;
    private readonly NullableIntBinding _switchCdu1KeyLsk1R;
    private readonly NullableIntBinding _switchCdu1KeyLsk2L;
    private readonly NullableIntBinding _switchCdu1KeyLsk2R;
    private readonly NullableIntBinding _switchCdu1KeyLsk3L;
    private readonly NullableIntBinding _switchCdu1KeyLsk3R;
    private readonly NullableIntBinding _switchCdu1KeyLsk4L;
    private readonly NullableIntBinding _switchCdu1KeyLsk4R;
    private readonly NullableIntBinding _switchCdu1KeyLsk5L;
    private readonly NullableIntBinding _switchCdu1KeyLsk5R;
    private readonly NullableIntBinding _switchCdu1KeyLsk6L;
    private readonly NullableIntBinding _switchCdu1KeyLsk6R;
    private readonly NullableIntBinding _switchCdu1KeyM;
    private readonly NullableIntBinding _switchCdu1KeyMenu;
    private readonly NullableIntBinding _switchCdu1KeyMinus;
    private readonly NullableIntBinding _switchCdu1KeyN;
    private readonly NullableIntBinding _switchCdu1KeyN1Limit;
    private readonly NullableIntBinding _switchCdu1KeyNextPage;
    private readonly NullableIntBinding _switchCdu1KeyO;
    private readonly NullableIntBinding _switchCdu1KeyP;
    private readonly NullableIntBinding _switchCdu1KeyPrevPage;
    private readonly NullableIntBinding _switchCdu1KeyProg;
    private readonly NullableIntBinding _switchCdu1KeyQ;
    private readonly NullableIntBinding _switchCdu1KeyR;
    private readonly NullableIntBinding _switchCdu1KeyRte;
    private readonly NullableIntBinding _switchCdu1KeyS;
    private readonly NullableIntBinding _switchCdu1KeySlash;
    private readonly NullableIntBinding _switchCdu1KeySpace;
    private readonly NullableIntBinding _switchCdu1KeyT;
    private readonly NullableIntBinding _switchCdu1KeyU;
    private readonly NullableIntBinding _switchCdu1KeyV;
    private readonly NullableIntBinding _switchCdu1KeyVnav;
    private readonly NullableIntBinding _switchCdu1KeyW;
    private readonly NullableIntBinding _switchCdu1KeyX;
    private readonly NullableIntBinding _switchCdu1KeyY;
    private readonly NullableIntBinding _switchCdu1KeyZ;
    /// <summary>
    /// The second CDU's 73 bindings repeat the first CDU's list name for name, with Cdu2 in place
    /// of Cdu1 and in the same alphabetical order. Together the two CDUs account for 146 of the
    /// class's 218 bindings.
    /// </summary>
    private readonly NullableIntBinding _switchCdu2Key0;
    private readonly NullableIntBinding _switchCdu2Key1;
    private readonly NullableIntBinding _switchCdu2Key2;
    private readonly NullableIntBinding _switchCdu2Key3;
    private readonly NullableIntBinding _switchCdu2Key4;
    private readonly NullableIntBinding _switchCdu2Key5;
    private readonly NullableIntBinding _switchCdu2Key6;
    private readonly NullableIntBinding _switchCdu2Key7;
    private readonly NullableIntBinding _switchCdu2Key8;
    private readonly NullableIntBinding _switchCdu2Key9;
    private readonly NullableIntBinding _switchCdu2KeyA;
    private readonly NullableIntBinding _switchCdu2KeyAtc;
    private readonly NullableIntBinding _switchCdu2KeyB;
    private readonly NullableIntBinding _switchCdu2KeyC;
    private readonly NullableIntBinding _switchCdu2KeyClb;
    private readonly NullableIntBinding _switchCdu2KeyClear;
    private readonly NullableIntBinding _switchCdu2KeyClearline;
    private readonly NullableIntBinding _switchCdu2KeyCrz;
    private readonly NullableIntBinding _switchCdu2KeyD;
    private readonly NullableIntBinding _switchCdu2KeyDel;
    private readonly NullableIntBinding _switchCdu2KeyDepArr;
    private readonly NullableIntBinding _switchCdu2KeyDes;
    private readonly NullableIntBinding _switchCdu2KeyDot;
    private readonly NullableIntBinding _switchCdu2KeyE;
    private readonly NullableIntBinding _switchCdu2KeyExec;
    private readonly NullableIntBinding _switchCdu2KeyF;
    private readonly NullableIntBinding _switchCdu2KeyFix;
    private readonly NullableIntBinding _switchCdu2KeyFmcComm;
    private readonly NullableIntBinding _switchCdu2KeyG;
    private readonly NullableIntBinding _switchCdu2KeyH;
    private readonly NullableIntBinding _switchCdu2KeyHold;
    private readonly NullableIntBinding _switchCdu2KeyI;
    private readonly NullableIntBinding _switchCdu2KeyInitRef;
    private readonly NullableIntBinding _switchCdu2KeyJ;
    private readonly NullableIntBinding _switchCdu2KeyK;
    private readonly NullableIntBinding _switchCdu2KeyL;
    private readonly NullableIntBinding _switchCdu2KeyLegs;
    /// <summary>
    /// Same alternating left/right layout as the first CDU's line-select keys: six rows of two.
    /// </summary>
    private readonly NullableIntBinding _switchCdu2KeyLsk1L;
    private readonly NullableIntBinding _switchCdu2KeyLsk1R;
    private readonly NullableIntBinding _switchCdu2KeyLsk2L;
    private readonly NullableIntBinding _switchCdu2KeyLsk2R;
    private readonly NullableIntBinding _switchCdu2KeyLsk3L;
    private readonly NullableIntBinding _switchCdu2KeyLsk3R;
    private readonly NullableIntBinding _switchCdu2KeyLsk4L;
    private readonly NullableIntBinding _switchCdu2KeyLsk4R;
    private readonly NullableIntBinding _switchCdu2KeyLsk5L;
    private readonly NullableIntBinding _switchCdu2KeyLsk5R;
    private readonly NullableIntBinding _switchCdu2KeyLsk6L;
    private readonly NullableIntBinding _switchCdu2KeyLsk6R;
    private readonly NullableIntBinding _switchCdu2KeyM;
    private readonly NullableIntBinding _switchCdu2KeyMenu;
    private readonly NullableIntBinding _switchCdu2KeyMinus;
    private readonly NullableIntBinding _switchCdu2KeyN;
    private readonly NullableIntBinding _switchCdu2KeyN1Limit;
    private readonly NullableIntBinding _switchCdu2KeyNextPage;
    private readonly NullableIntBinding _switchCdu2KeyO;
    private readonly NullableIntBinding _switchCdu2KeyP;
    private readonly NullableIntBinding _switchCdu2KeyPrevPage;
    private readonly NullableIntBinding _switchCdu2KeyProg;
    private readonly NullableIntBinding _switchCdu2KeyQ;
    private readonly NullableIntBinding _switchCdu2KeyR;
    private readonly NullableIntBinding _switchCdu2KeyRte;
    private readonly NullableIntBinding _switchCdu2KeyS;
    private readonly NullableIntBinding _switchCdu2KeySlash;
    private readonly NullableIntBinding _switchCdu2KeySpace;
    private readonly NullableIntBinding _switchCdu2KeyT;
    private readonly NullableIntBinding _switchCdu2KeyU;
    private readonly NullableIntBinding _switchCdu2KeyV;
    private readonly NullableIntBinding _switchCdu2KeyVnav;
    private readonly NullableIntBinding _switchCdu2KeyW;
    private readonly NullableIntBinding _switchCdu2KeyX;
    private readonly NullableIntBinding _switchCdu2KeyY;
    private readonly NullableIntBinding _switchCdu2KeyZ;

    /// <summary>
    /// Readonly fields can only be assigned in a constructor, so every binding has to be created
    /// here; a field not assigned here would stay at its default and its property would return
    /// that. The 218 assignments run in declaration order, and the two EventHub calls come strictly
    /// after the last one. Anything those calls reach through this therefore finds every field
    /// already set.
    /// </summary>
    internal CockpitPanelState()
    {
        // Each assignment makes its own call to CreateBinding; no single result is shared between
        // fields. Whether two properties could ever return the same object depends only on what
        // ObjectFactory.yn returns on successive calls.
        _analogMcpSpeed = CreateBinding();
        _analogMcpVs = CreateBinding();
        _encoderMcpEfis1Baro = CreateBinding();
        _encoderMcpEfis1Minimums = CreateBinding();
        _switchMcpEfis1MinimumsReset = CreateBinding();
        _switchMcpEfis1Fpv = CreateBinding();
        _switchMcpEfis1Mtrs = CreateBinding();
        _switchMcpEfis1BaroStd = CreateBinding();
        _switchMcpEfis1Ctr = CreateBinding();
        _switchMcpEfis1Tfc = CreateBinding();
        _switchMcpEfis1Wxr = CreateBinding();
        _switchMcpEfis1Sta = CreateBinding();
        _switchMcpEfis1Wpt = CreateBinding();
        _switchMcpEfis1Arpt = CreateBinding();
        _switchMcpEfis1Data = CreateBinding();
        _switchMcpEfis1Pos = CreateBinding();
        _switchMcpEfis1Terr = CreateBinding();
        _switchMcpEfis1MinimumsMode = CreateBinding();
        _switchMcpEfis1BaroMode = CreateBinding();
        _switchMcpEfis1Mode = CreateBinding();
        _switchMcpEfis1Range = CreateBinding();
        _switchMcpEfis1Sel1 = CreateBinding();
        _switchMcpEfis1Sel2 = CreateBinding();
        _encoderMcpEfis2Baro = CreateBinding();
        _encoderMcpEfis2Minimums = CreateBinding();
        _switchMcpEfis2MinimumsReset = CreateBinding();
        _switchMcpEfis2Fpv = CreateBinding();
        _switchMcpEfis2Mtrs = CreateBinding();
        _switchMcpEfis2BaroStd = CreateBinding();
        _switchMcpEfis2Ctr = CreateBinding();
        _switchMcpEfis2Tfc = CreateBinding();
        _switchMcpEfis2Wxr = CreateBinding();
        _switchMcpEfis2Sta = CreateBinding();
        _switchMcpEfis2Wpt = CreateBinding();
        _switchMcpEfis2Arpt = CreateBinding();
        _switchMcpEfis2Data = CreateBinding();
        _switchMcpEfis2Pos = CreateBinding();
        _switchMcpEfis2Terr = CreateBinding();
        _switchMcpEfis2MinimumsMode = CreateBinding();
        _switchMcpEfis2BaroMode = CreateBinding();
        _switchMcpEfis2Mode = CreateBinding();
        _switchMcpEfis2Range = CreateBinding();
        _switchMcpEfis2Sel1 = CreateBinding();
        _switchMcpEfis2Sel2 = CreateBinding();
        // The six encoder assignments form a contiguous block, like their fields. Keeping each
        // block contiguous makes a line-by-line comparison with the field list simple when an
        // input is added or removed.
        _encoderMcpCourse1 = CreateBinding();
        _encoderMcpSpeed = CreateBinding();
        _encoderMcpHeading = CreateBinding();
        _encoderMcpAlt = CreateBinding();
        _encoderMcpVs = CreateBinding();
        _encoderMcpCourse2 = CreateBinding();
        _switchMcpN1 = CreateBinding();
        _switchMcpSpeed = CreateBinding();
        _switchMcpVnav = CreateBinding();
        _switchMcpLevelChange = CreateBinding();
        _switchMcpHdgSel = CreateBinding();
        _switchMcpLnav = CreateBinding();
        _switchMcpVorloc = CreateBinding();
        _switchMcpApp = CreateBinding();
        _switchMcpAltHold = CreateBinding();
        _switchMcpVs = CreateBinding();
        _switchMcpCmdA = CreateBinding();
        _switchMcpCwsA = CreateBinding();
        _switchMcpCmdB = CreateBinding();
        _switchMcpCwsB = CreateBinding();
        _switchMcpCo = CreateBinding();
        _switchMcpSpeedInt = CreateBinding();
        _switchMcpAltInt = CreateBinding();
        _switchMcpBankLimit = CreateBinding();
        _switchMcpFd1 = CreateBinding();
        _switchMcpAt = CreateBinding();
        _switchMcpApDisengage = CreateBinding();
        _switchMcpFd2 = CreateBinding();
        // The first CDU's 73 key assignments follow in the same alphabetical order as their
        // fields. An exception from any single CreateBinding call, such as a failed cast, leaves
        // the constructor before the EventHub calls run, and no instance is produced.
        _switchCdu1Key0 = CreateBinding();
        _switchCdu1Key1 = CreateBinding();
        _switchCdu1Key2 = CreateBinding();
        _switchCdu1Key3 = CreateBinding();
        _switchCdu1Key4 = CreateBinding();
        _switchCdu1Key5 = CreateBinding();
        _switchCdu1Key6 = CreateBinding();
        _switchCdu1Key7 = CreateBinding();
        _switchCdu1Key8 = CreateBinding();
        _switchCdu1Key9 = CreateBinding();
        _switchCdu1KeyA = CreateBinding();
        _switchCdu1KeyAtc = CreateBinding();
        _switchCdu1KeyB = CreateBinding();
        _switchCdu1KeyC = CreateBinding();
        _switchCdu1KeyClb = CreateBinding();
        _switchCdu1KeyClear = CreateBinding();
        _switchCdu1KeyClearline = CreateBinding();
        _switchCdu1KeyCrz = CreateBinding();
        _switchCdu1KeyD = CreateBinding();
        _switchCdu1KeyDel = CreateBinding();
        _switchCdu1KeyDepArr = CreateBinding();
        _switchCdu1KeyDes = CreateBinding();
        _switchCdu1KeyDot = CreateBinding();
        _switchCdu1KeyE = CreateBinding();
        _switchCdu1KeyExec = CreateBinding();
        _switchCdu1KeyF = CreateBinding();
        _switchCdu1KeyFix = CreateBinding();
        _switchCdu1KeyFmcComm = CreateBinding();
        _switchCdu1KeyG = CreateBinding();
        _switchCdu1KeyH = CreateBinding();
        _switchCdu1KeyHold = CreateBinding();
        _switchCdu1KeyI = CreateBinding();
        _switchCdu1KeyInitRef = CreateBinding();
        _switchCdu1KeyJ = CreateBinding();
        _switchCdu1KeyK = CreateBinding();
        _switchCdu1KeyL = CreateBinding();
        _switchCdu1KeyLegs = CreateBinding();
        _switchCdu1KeyLsk1L = CreateBinding();
        _switchCdu1KeyLsk1R = CreateBinding();
        _switchCdu1KeyLsk2L = CreateBinding();
        _switchCdu1KeyLsk2R = CreateBinding();
        _switchCdu1KeyLsk3L = CreateBinding();
        _switchCdu1KeyLsk3R = CreateBinding();
        _switchCdu1KeyLsk4L = CreateBinding();
        _switchCdu1KeyLsk4R = CreateBinding();
        _switchCdu1KeyLsk5L = CreateBinding();
        _switchCdu1KeyLsk5R = CreateBinding();
        _switchCdu1KeyLsk6L = CreateBinding();
        _switchCdu1KeyLsk6R = CreateBinding();
        _switchCdu1KeyM = CreateBinding();
        _switchCdu1KeyMenu = CreateBinding();
        _switchCdu1KeyMinus = CreateBinding();
        _switchCdu1KeyN = CreateBinding();
        _switchCdu1KeyN1Limit = CreateBinding();
        _switchCdu1KeyNextPage = CreateBinding();
        _switchCdu1KeyO = CreateBinding();
        _switchCdu1KeyP = CreateBinding();
        _switchCdu1KeyPrevPage = CreateBinding();
        _switchCdu1KeyProg = CreateBinding();
        _switchCdu1KeyQ = CreateBinding();
        _switchCdu1KeyR = CreateBinding();
        _switchCdu1KeyRte = CreateBinding();
        _switchCdu1KeyS = CreateBinding();
        _switchCdu1KeySlash = CreateBinding();
        _switchCdu1KeySpace = CreateBinding();
        _switchCdu1KeyT = CreateBinding();
        _switchCdu1KeyU = CreateBinding();
        _switchCdu1KeyV = CreateBinding();
        _switchCdu1KeyVnav = CreateBinding();
        _switchCdu1KeyW = CreateBinding();
        _switchCdu1KeyX = CreateBinding();
        _switchCdu1KeyY = CreateBinding();
        _switchCdu1KeyZ = CreateBinding();
        // The second CDU's 73 assignments are the last of the 218. Control reaches the EventHub
        // calls only after the final one.
        _switchCdu2Key0 = CreateBinding();
        _switchCdu2Key1 = CreateBinding();
        _switchCdu2Key2 = CreateBinding();
        _switchCdu2Key3 = CreateBinding();
        _switchCdu2Key4 = CreateBinding();
        _switchCdu2Key5 = CreateBinding();
        _switchCdu2Key6 = CreateBinding();
        _switchCdu2Key7 = CreateBinding();
        _switchCdu2Key8 = CreateBinding();
        _switchCdu2Key9 = CreateBinding();
        _switchCdu2KeyA = CreateBinding();
        _switchCdu2KeyAtc = CreateBinding();
        _switchCdu2KeyB = CreateBinding();
        _switchCdu2KeyC = CreateBinding();
        _switchCdu2KeyClb = CreateBinding();
        _switchCdu2KeyClear = CreateBinding();
        _switchCdu2KeyClearline = CreateBinding();
        _switchCdu2KeyCrz = CreateBinding();
        _switchCdu2KeyD = CreateBinding();
        _switchCdu2KeyDel = CreateBinding();
        _switchCdu2KeyDepArr = CreateBinding();
        _switchCdu2KeyDes = CreateBinding();
        _switchCdu2KeyDot = CreateBinding();
        _switchCdu2KeyE = CreateBinding();
        _switchCdu2KeyExec = CreateBinding();
        _switchCdu2KeyF = CreateBinding();
        _switchCdu2KeyFix = CreateBinding();
        _switchCdu2KeyFmcComm = CreateBinding();
        _switchCdu2KeyG = CreateBinding();
        _switchCdu2KeyH = CreateBinding();
        _switchCdu2KeyHold = CreateBinding();
        _switchCdu2KeyI = CreateBinding();
        _switchCdu2KeyInitRef = CreateBinding();
        _switchCdu2KeyJ = CreateBinding();
        _switchCdu2KeyK = CreateBinding();
        _switchCdu2KeyL = CreateBinding();
        _switchCdu2KeyLegs = CreateBinding();
        _switchCdu2KeyLsk1L = CreateBinding();
        _switchCdu2KeyLsk1R = CreateBinding();
        _switchCdu2KeyLsk2L = CreateBinding();
        _switchCdu2KeyLsk2R = CreateBinding();
        _switchCdu2KeyLsk3L = CreateBinding();
        _switchCdu2KeyLsk3R = CreateBinding();
        _switchCdu2KeyLsk4L = CreateBinding();
        _switchCdu2KeyLsk4R = CreateBinding();
        _switchCdu2KeyLsk5L = CreateBinding();
        _switchCdu2KeyLsk5R = CreateBinding();
        _switchCdu2KeyLsk6L = CreateBinding();
        _switchCdu2KeyLsk6R = CreateBinding();
        _switchCdu2KeyM = CreateBinding();
        _switchCdu2KeyMenu = CreateBinding();
        _switchCdu2KeyMinus = CreateBinding();
        _switchCdu2KeyN = CreateBinding();
        _switchCdu2KeyN1Limit = CreateBinding();
        _switchCdu2KeyNextPage = CreateBinding();
        _switchCdu2KeyO = CreateBinding();
        _switchCdu2KeyP = CreateBinding();
        _switchCdu2KeyPrevPage = CreateBinding();
        _switchCdu2KeyProg = CreateBinding();
        _switchCdu2KeyQ = CreateBinding();
        _switchCdu2KeyR = CreateBinding();
        _switchCdu2KeyRte = CreateBinding();
        _switchCdu2KeyS = CreateBinding();
        _switchCdu2KeySlash = CreateBinding();
        _switchCdu2KeySpace = CreateBinding();
        _switchCdu2KeyT = CreateBinding();
        _switchCdu2KeyU = CreateBinding();
        _switchCdu2KeyV = CreateBinding();
        _switchCdu2KeyVnav = CreateBinding();
        _switchCdu2KeyW = CreateBinding();
        _switchCdu2KeyX = CreateBinding();
        _switchCdu2KeyY = CreateBinding();
        _switchCdu2KeyZ = CreateBinding();
        // EventHub.mo receives this instance and the constant 1. It runs after every binding
        // exists and before the EventHub.mp call below, in that fixed order.
        EventHub.mo.Invoke(this, 1);
        // EventHub.mp receives this instance and an int built from three parts. The first is
        // SizeCalculator.aab, given the Type that SignalAccessors.nb returns for this instance
        // plus the instance itself. Then come the constants 4, 4 and 1, and whatever
        // NumberHelper.kz returns for this instance. Example: if aab returned 100 and kz returned
        // 7, the argument would be 100 + 4 + 4 + 7 + 1 = 116. The (Type) cast, resolved through
        // using System, throws InvalidCastException for a non-Type result. The int sum wraps
        // rather than throws in C#'s default unchecked context.
        EventHub.mp.Invoke(this, SizeCalculator.aab.Invoke((Type)SignalAccessors.nb.Invoke(this), this) + 4 + 4 + NumberHelper.kz.Invoke(this) + 1);
    }

    /// <summary>
    /// The single factory for every binding in the class. It calls ObjectFactory.yn with no
    /// arguments and casts the result, so that call alone decides what object each field holds. It
    /// is private and static, and is called 218 times, all from the constructor.
    /// </summary>
    private static NullableIntBinding CreateBinding()
    {
        // The explicit cast throws InvalidCastException if yn returns an object of a type that is
        // not a NullableIntBinding. That would abort the whole constructor partway through the
        // field list.
        return (NullableIntBinding)ObjectFactory.yn.Invoke();
    }

    /// <summary>
    /// Every property in this class has the same shape: a PropertyMeta attribute with a path
    /// string, an integer and false, over a get-only property that returns its backing field. For
    /// the analog inputs, the path is "system.analog." plus a V_ name spelled in upper snake case,
    /// so AnalogMcpSpeed becomes V_MCP_SPEED. The integer is -1.
    /// </summary>
    [PropertyMeta("system.analog.V_MCP_SPEED", -1, false)]
    internal NullableIntBinding AnalogMcpSpeed { get { return _analogMcpSpeed; } }

    /// <summary>
    /// AnalogMcpVs, EncoderMcpVs and SwitchMcpVs all end in Vs. Their paths differ only in the
    /// middle segment and the leading letter: V_MCP_VS, E_MCP_VS and S_MCP_VS. When copying an
    /// attribute from one to another, both parts have to change together.
    /// </summary>
    [PropertyMeta("system.analog.V_MCP_VS", -1, false)]
    internal NullableIntBinding AnalogMcpVs { get { return _analogMcpVs; } }

    /// <summary>
    /// Encoder paths use the "system.encoders." segment with an E_ name and, like the analog
    /// entries, carry -1. Across the class exactly twelve attributes carry -1: the two analog
    /// entries and the ten encoder entries. All other attributes carry 1.
    /// </summary>
    [PropertyMeta("system.encoders.E_MCP_EFIS1_BARO", -1, false)]
    internal NullableIntBinding EncoderMcpEfis1Baro { get { return _encoderMcpEfis1Baro; } }

    [PropertyMeta("system.encoders.E_MCP_EFIS1_MINIMUMS", -1, false)]
    internal NullableIntBinding EncoderMcpEfis1Minimums { get { return _encoderMcpEfis1Minimums; } }

    /// <summary>
    /// Switch paths use "system.switches." with an S_ name and carry 1. Multi-word parts become
    /// underscore-separated, so SwitchMcpEfis1MinimumsReset maps to S_MCP_EFIS1_MINIMUMS_RESET. The
    /// digit stays attached to EFIS.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_EFIS1_MINIMUMS_RESET", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1MinimumsReset { get { return _switchMcpEfis1MinimumsReset; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_FPV", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Fpv { get { return _switchMcpEfis1Fpv; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_MTRS", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Mtrs { get { return _switchMcpEfis1Mtrs; } }

    /// <summary>
    /// BaroStd maps to BARO_STD. Attribute arguments must be compile-time constants, so each path
    /// is a hand-typed literal. Renaming a property leaves its path untouched unless the attribute
    /// is edited too.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_EFIS1_BARO_STD", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1BaroStd { get { return _switchMcpEfis1BaroStd; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_CTR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Ctr { get { return _switchMcpEfis1Ctr; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_TFC", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Tfc { get { return _switchMcpEfis1Tfc; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_WXR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Wxr { get { return _switchMcpEfis1Wxr; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_STA", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Sta { get { return _switchMcpEfis1Sta; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_WPT", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Wpt { get { return _switchMcpEfis1Wpt; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_ARPT", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Arpt { get { return _switchMcpEfis1Arpt; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_DATA", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Data { get { return _switchMcpEfis1Data; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_POS", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Pos { get { return _switchMcpEfis1Pos; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_TERR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Terr { get { return _switchMcpEfis1Terr; } }

    /// <summary>
    /// The mode-style switches use the same 1 and false attribute values as the other switches. The
    /// attribute carries no value range, so nothing in this class limits which integers these
    /// bindings may take.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_EFIS1_MINIMUMS_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1MinimumsMode { get { return _switchMcpEfis1MinimumsMode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1BaroMode { get { return _switchMcpEfis1BaroMode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Mode { get { return _switchMcpEfis1Mode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_RANGE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Range { get { return _switchMcpEfis1Range; } }

    /// <summary>
    /// Sel1 and Sel2 are the last two EFIS1 entries. The EFIS2 block that follows restarts with its
    /// two encoders, matching the field and constructor order exactly.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_EFIS1_SEL1", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Sel1 { get { return _switchMcpEfis1Sel1; } }

    [PropertyMeta("system.switches.S_MCP_EFIS1_SEL2", 1, false)]
    internal NullableIntBinding SwitchMcpEfis1Sel2 { get { return _switchMcpEfis1Sel2; } }

    /// <summary>
    /// The EFIS2 properties repeat the EFIS1 set with EFIS2 in both the property name and the path.
    /// The compiler cannot check that a string matches a name, so that digit has to agree in both
    /// places to tie each property to its path.
    /// </summary>
    [PropertyMeta("system.encoders.E_MCP_EFIS2_BARO", -1, false)]
    internal NullableIntBinding EncoderMcpEfis2Baro { get { return _encoderMcpEfis2Baro; } }

    [PropertyMeta("system.encoders.E_MCP_EFIS2_MINIMUMS", -1, false)]
    internal NullableIntBinding EncoderMcpEfis2Minimums { get { return _encoderMcpEfis2Minimums; } }

    /// <summary>
    /// Twenty-one EFIS2 entries in all, two encoders then nineteen switches, mirroring the EFIS1
    /// counts entry for entry.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_EFIS2_MINIMUMS_RESET", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2MinimumsReset { get { return _switchMcpEfis2MinimumsReset; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_FPV", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Fpv { get { return _switchMcpEfis2Fpv; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_MTRS", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Mtrs { get { return _switchMcpEfis2Mtrs; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_BARO_STD", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2BaroStd { get { return _switchMcpEfis2BaroStd; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_CTR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Ctr { get { return _switchMcpEfis2Ctr; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_TFC", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Tfc { get { return _switchMcpEfis2Tfc; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_WXR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Wxr { get { return _switchMcpEfis2Wxr; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_STA", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Sta { get { return _switchMcpEfis2Sta; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_WPT", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Wpt { get { return _switchMcpEfis2Wpt; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_ARPT", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Arpt { get { return _switchMcpEfis2Arpt; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_DATA", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Data { get { return _switchMcpEfis2Data; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_POS", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Pos { get { return _switchMcpEfis2Pos; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_TERR", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Terr { get { return _switchMcpEfis2Terr; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_MINIMUMS_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2MinimumsMode { get { return _switchMcpEfis2MinimumsMode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2BaroMode { get { return _switchMcpEfis2BaroMode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_MODE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Mode { get { return _switchMcpEfis2Mode; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_RANGE", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Range { get { return _switchMcpEfis2Range; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_SEL1", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Sel1 { get { return _switchMcpEfis2Sel1; } }

    [PropertyMeta("system.switches.S_MCP_EFIS2_SEL2", 1, false)]
    internal NullableIntBinding SwitchMcpEfis2Sel2 { get { return _switchMcpEfis2Sel2; } }

    /// <summary>
    /// Six MCP encoders, each carrying -1: COURSE1, SPEED, HEADING, ALT, VS and COURSE2. Alt stays
    /// ALT rather than being spelled out, because each path repeats exactly the parts of its
    /// property name.
    /// </summary>
    [PropertyMeta("system.encoders.E_MCP_COURSE1", -1, false)]
    internal NullableIntBinding EncoderMcpCourse1 { get { return _encoderMcpCourse1; } }

    /// <summary>
    /// EncoderMcpSpeed shares its stem with AnalogMcpSpeed and SwitchMcpSpeed. The three are
    /// separate fields with separate bindings and paths: E_MCP_SPEED, V_MCP_SPEED and S_MCP_SPEED.
    /// Nothing in this class carries a value written to one into the others.
    /// </summary>
    [PropertyMeta("system.encoders.E_MCP_SPEED", -1, false)]
    internal NullableIntBinding EncoderMcpSpeed { get { return _encoderMcpSpeed; } }

    [PropertyMeta("system.encoders.E_MCP_HEADING", -1, false)]
    internal NullableIntBinding EncoderMcpHeading { get { return _encoderMcpHeading; } }

    [PropertyMeta("system.encoders.E_MCP_ALT", -1, false)]
    internal NullableIntBinding EncoderMcpAlt { get { return _encoderMcpAlt; } }

    [PropertyMeta("system.encoders.E_MCP_VS", -1, false)]
    internal NullableIntBinding EncoderMcpVs { get { return _encoderMcpVs; } }

    [PropertyMeta("system.encoders.E_MCP_COURSE2", -1, false)]
    internal NullableIntBinding EncoderMcpCourse2 { get { return _encoderMcpCourse2; } }

    /// <summary>
    /// The 22 MCP switches start here. N1 through Vs come first, followed by the CMD, CWS and
    /// remaining switches, in the same order used for the fields and the constructor.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_N1", 1, false)]
    internal NullableIntBinding SwitchMcpN1 { get { return _switchMcpN1; } }

    [PropertyMeta("system.switches.S_MCP_SPEED", 1, false)]
    internal NullableIntBinding SwitchMcpSpeed { get { return _switchMcpSpeed; } }

    [PropertyMeta("system.switches.S_MCP_VNAV", 1, false)]
    internal NullableIntBinding SwitchMcpVnav { get { return _switchMcpVnav; } }

    /// <summary>
    /// LevelChange and HdgSel become LEVEL_CHANGE and HDG_SEL. Vorloc, with a single capital, stays
    /// one part as VORLOC, and AltHold becomes ALT_HOLD.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_LEVEL_CHANGE", 1, false)]
    internal NullableIntBinding SwitchMcpLevelChange { get { return _switchMcpLevelChange; } }

    [PropertyMeta("system.switches.S_MCP_HDG_SEL", 1, false)]
    internal NullableIntBinding SwitchMcpHdgSel { get { return _switchMcpHdgSel; } }

    [PropertyMeta("system.switches.S_MCP_LNAV", 1, false)]
    internal NullableIntBinding SwitchMcpLnav { get { return _switchMcpLnav; } }

    [PropertyMeta("system.switches.S_MCP_VORLOC", 1, false)]
    internal NullableIntBinding SwitchMcpVorloc { get { return _switchMcpVorloc; } }

    [PropertyMeta("system.switches.S_MCP_APP", 1, false)]
    internal NullableIntBinding SwitchMcpApp { get { return _switchMcpApp; } }

    [PropertyMeta("system.switches.S_MCP_ALT_HOLD", 1, false)]
    internal NullableIntBinding SwitchMcpAltHold { get { return _switchMcpAltHold; } }

    [PropertyMeta("system.switches.S_MCP_VS", 1, false)]
    internal NullableIntBinding SwitchMcpVs { get { return _switchMcpVs; } }

    /// <summary>
    /// CmdA, CwsA, CmdB and CwsB map to CMD_A, CWS_A, CMD_B and CWS_B, with the A and B suffixes as
    /// their own path parts. The four are listed as the A pair, then the B pair, in every section.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_CMD_A", 1, false)]
    internal NullableIntBinding SwitchMcpCmdA { get { return _switchMcpCmdA; } }

    [PropertyMeta("system.switches.S_MCP_CWS_A", 1, false)]
    internal NullableIntBinding SwitchMcpCwsA { get { return _switchMcpCwsA; } }

    [PropertyMeta("system.switches.S_MCP_CMD_B", 1, false)]
    internal NullableIntBinding SwitchMcpCmdB { get { return _switchMcpCmdB; } }

    [PropertyMeta("system.switches.S_MCP_CWS_B", 1, false)]
    internal NullableIntBinding SwitchMcpCwsB { get { return _switchMcpCwsB; } }

    /// <summary>
    /// Co stays CO. SpeedInt becomes SPEED_INT, distinct from S_MCP_SPEED only by its trailing
    /// part, and AltInt becomes ALT_INT beside ALT_HOLD.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_CO", 1, false)]
    internal NullableIntBinding SwitchMcpCo { get { return _switchMcpCo; } }

    [PropertyMeta("system.switches.S_MCP_SPEED_INT", 1, false)]
    internal NullableIntBinding SwitchMcpSpeedInt { get { return _switchMcpSpeedInt; } }

    [PropertyMeta("system.switches.S_MCP_ALT_INT", 1, false)]
    internal NullableIntBinding SwitchMcpAltInt { get { return _switchMcpAltInt; } }

    [PropertyMeta("system.switches.S_MCP_BANK_LIMIT", 1, false)]
    internal NullableIntBinding SwitchMcpBankLimit { get { return _switchMcpBankLimit; } }

    /// <summary>
    /// Fd1 and Fd2 are not adjacent: At and ApDisengage sit between them here, as in the fields and
    /// constructor. SwitchMcpFd2 is the last MCP entry before the CDU keys begin.
    /// </summary>
    [PropertyMeta("system.switches.S_MCP_FD1", 1, false)]
    internal NullableIntBinding SwitchMcpFd1 { get { return _switchMcpFd1; } }

    [PropertyMeta("system.switches.S_MCP_AT", 1, false)]
    internal NullableIntBinding SwitchMcpAt { get { return _switchMcpAt; } }

    [PropertyMeta("system.switches.S_MCP_AP_DISENGAGE", 1, false)]
    internal NullableIntBinding SwitchMcpApDisengage { get { return _switchMcpApDisengage; } }

    [PropertyMeta("system.switches.S_MCP_FD2", 1, false)]
    internal NullableIntBinding SwitchMcpFd2 { get { return _switchMcpFd2; } }

    /// <summary>
    /// The first CDU's 73 keys, every one a switch path carrying 1. Digits get their own path part
    /// here, so Key0 becomes S_CDU1_KEY_0. Elsewhere a digit stays attached, as in EFIS1 or LSK1L,
    /// so each path string has to be checked as written.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_0", 1, false)]
    internal NullableIntBinding SwitchCdu1Key0 { get { return _switchCdu1Key0; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_1", 1, false)]
    internal NullableIntBinding SwitchCdu1Key1 { get { return _switchCdu1Key1; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_2", 1, false)]
    internal NullableIntBinding SwitchCdu1Key2 { get { return _switchCdu1Key2; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_3", 1, false)]
    internal NullableIntBinding SwitchCdu1Key3 { get { return _switchCdu1Key3; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_4", 1, false)]
    internal NullableIntBinding SwitchCdu1Key4 { get { return _switchCdu1Key4; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_5", 1, false)]
    internal NullableIntBinding SwitchCdu1Key5 { get { return _switchCdu1Key5; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_6", 1, false)]
    internal NullableIntBinding SwitchCdu1Key6 { get { return _switchCdu1Key6; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_7", 1, false)]
    internal NullableIntBinding SwitchCdu1Key7 { get { return _switchCdu1Key7; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_8", 1, false)]
    internal NullableIntBinding SwitchCdu1Key8 { get { return _switchCdu1Key8; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_9", 1, false)]
    internal NullableIntBinding SwitchCdu1Key9 { get { return _switchCdu1Key9; } }

    /// <summary>
    /// From KeyA onward, single letters and named keys are interleaved alphabetically, so KeyAtc
    /// sits between KeyA and KeyB. Placing a new key at its alphabetical position in all three
    /// sections keeps them aligned.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_A", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyA { get { return _switchCdu1KeyA; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_ATC", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyAtc { get { return _switchCdu1KeyAtc; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_B", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyB { get { return _switchCdu1KeyB; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_C", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyC { get { return _switchCdu1KeyC; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_CLB", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyClb { get { return _switchCdu1KeyClb; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyClear { get { return _switchCdu1KeyClear; } }

    /// <summary>
    /// Clearline maps to a single CLEARLINE part, giving S_CDU1_KEY_CLEARLINE. It differs from
    /// KeyClear's S_CDU1_KEY_CLEAR only by the extra letters.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_CLEARLINE", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyClearline { get { return _switchCdu1KeyClearline; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_CRZ", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyCrz { get { return _switchCdu1KeyCrz; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_D", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyD { get { return _switchCdu1KeyD; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_DEL", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyDel { get { return _switchCdu1KeyDel; } }

    /// <summary>
    /// DepArr becomes DEP_ARR, in two parts. FmcComm and InitRef, further down, become FMC_COMM and
    /// INIT_REF the same way.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_DEP_ARR", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyDepArr { get { return _switchCdu1KeyDepArr; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_DES", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyDes { get { return _switchCdu1KeyDes; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_DOT", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyDot { get { return _switchCdu1KeyDot; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_E", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyE { get { return _switchCdu1KeyE; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_EXEC", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyExec { get { return _switchCdu1KeyExec; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_F", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyF { get { return _switchCdu1KeyF; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_FIX", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyFix { get { return _switchCdu1KeyFix; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_FMC_COMM", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyFmcComm { get { return _switchCdu1KeyFmcComm; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_G", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyG { get { return _switchCdu1KeyG; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_H", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyH { get { return _switchCdu1KeyH; } }

    /// <summary>
    /// S_CDU1_KEY_HOLD and S_MCP_ALT_HOLD both contain HOLD but sit under different stems, CDU1_KEY
    /// and MCP, so a text search on HOLD finds both.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_HOLD", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyHold { get { return _switchCdu1KeyHold; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_I", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyI { get { return _switchCdu1KeyI; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_INIT_REF", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyInitRef { get { return _switchCdu1KeyInitRef; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_J", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyJ { get { return _switchCdu1KeyJ; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_K", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyK { get { return _switchCdu1KeyK; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyL { get { return _switchCdu1KeyL; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LEGS", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLegs { get { return _switchCdu1KeyLegs; } }

    /// <summary>
    /// The twelve line-select keys map LskNL and LskNR to LSKNL and LSKNR, with no underscore
    /// inside, for rows 1 to 6. Like their fields, the properties alternate left and right per row.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk1L { get { return _switchCdu1KeyLsk1L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk1R { get { return _switchCdu1KeyLsk1R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk2L { get { return _switchCdu1KeyLsk2L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk2R { get { return _switchCdu1KeyLsk2R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk3L { get { return _switchCdu1KeyLsk3L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk3R { get { return _switchCdu1KeyLsk3R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk4L { get { return _switchCdu1KeyLsk4L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk4R { get { return _switchCdu1KeyLsk4R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk5L { get { return _switchCdu1KeyLsk5L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk5R { get { return _switchCdu1KeyLsk5R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk6L { get { return _switchCdu1KeyLsk6L; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyLsk6R { get { return _switchCdu1KeyLsk6R; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_M", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyM { get { return _switchCdu1KeyM; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_MENU", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyMenu { get { return _switchCdu1KeyMenu; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_MINUS", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyMinus { get { return _switchCdu1KeyMinus; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_N", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyN { get { return _switchCdu1KeyN; } }

    /// <summary>
    /// N1Limit becomes N1_LIMIT, splitting after the digit, while SwitchMcpN1 maps to S_MCP_N1. The
    /// two share N1 but sit under the CDU1_KEY and MCP stems.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_N1_LIMIT", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyN1Limit { get { return _switchCdu1KeyN1Limit; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyNextPage { get { return _switchCdu1KeyNextPage; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_O", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyO { get { return _switchCdu1KeyO; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_P", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyP { get { return _switchCdu1KeyP; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_PREV_PAGE", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyPrevPage { get { return _switchCdu1KeyPrevPage; } }

    /// <summary>
    /// NextPage and PrevPage split into NEXT_PAGE and PREV_PAGE, while Prog stays PROG. The page
    /// keys are ordered alphabetically rather than paired.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_PROG", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyProg { get { return _switchCdu1KeyProg; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_Q", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyQ { get { return _switchCdu1KeyQ; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_R", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyR { get { return _switchCdu1KeyR; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_RTE", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyRte { get { return _switchCdu1KeyRte; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_S", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyS { get { return _switchCdu1KeyS; } }

    /// <summary>
    /// Slash and Space, like Minus and Dot, are spelled-out key names in both the property and the
    /// path, not symbol characters.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_SLASH", 1, false)]
    internal NullableIntBinding SwitchCdu1KeySlash { get { return _switchCdu1KeySlash; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_SPACE", 1, false)]
    internal NullableIntBinding SwitchCdu1KeySpace { get { return _switchCdu1KeySpace; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_T", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyT { get { return _switchCdu1KeyT; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_U", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyU { get { return _switchCdu1KeyU; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_V", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyV { get { return _switchCdu1KeyV; } }

    /// <summary>
    /// SwitchCdu1KeyVnav maps to S_CDU1_KEY_VNAV. It is a separate field and binding from
    /// SwitchMcpVnav at S_MCP_VNAV.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_VNAV", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyVnav { get { return _switchCdu1KeyVnav; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_W", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyW { get { return _switchCdu1KeyW; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_X", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyX { get { return _switchCdu1KeyX; } }

    [PropertyMeta("system.switches.S_CDU1_KEY_Y", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyY { get { return _switchCdu1KeyY; } }

    /// <summary>
    /// KeyZ is the last CDU1 entry. The CDU2 block begins immediately with Key0, restarting the
    /// alphabetical order.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU1_KEY_Z", 1, false)]
    internal NullableIntBinding SwitchCdu1KeyZ { get { return _switchCdu1KeyZ; } }

    /// <summary>
    /// The second CDU's 73 properties repeat the first's names and paths with CDU2 in place of
    /// CDU1. The paths are literals, so a Cdu2 property whose string still read CDU1 would compile
    /// without complaint. The digit in the name and the path must be kept in step.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_0", 1, false)]
    internal NullableIntBinding SwitchCdu2Key0 { get { return _switchCdu2Key0; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_1", 1, false)]
    internal NullableIntBinding SwitchCdu2Key1 { get { return _switchCdu2Key1; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_2", 1, false)]
    internal NullableIntBinding SwitchCdu2Key2 { get { return _switchCdu2Key2; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_3", 1, false)]
    internal NullableIntBinding SwitchCdu2Key3 { get { return _switchCdu2Key3; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_4", 1, false)]
    internal NullableIntBinding SwitchCdu2Key4 { get { return _switchCdu2Key4; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_5", 1, false)]
    internal NullableIntBinding SwitchCdu2Key5 { get { return _switchCdu2Key5; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_6", 1, false)]
    internal NullableIntBinding SwitchCdu2Key6 { get { return _switchCdu2Key6; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_7", 1, false)]
    internal NullableIntBinding SwitchCdu2Key7 { get { return _switchCdu2Key7; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_8", 1, false)]
    internal NullableIntBinding SwitchCdu2Key8 { get { return _switchCdu2Key8; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_9", 1, false)]
    internal NullableIntBinding SwitchCdu2Key9 { get { return _switchCdu2Key9; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_A", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyA { get { return _switchCdu2KeyA; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_ATC", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyAtc { get { return _switchCdu2KeyAtc; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_B", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyB { get { return _switchCdu2KeyB; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_C", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyC { get { return _switchCdu2KeyC; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_CLB", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyClb { get { return _switchCdu2KeyClb; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyClear { get { return _switchCdu2KeyClear; } }

    /// <summary>
    /// As on the first CDU, Clearline is a single CLEARLINE part next to KeyClear's CLEAR.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_CLEARLINE", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyClearline { get { return _switchCdu2KeyClearline; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_CRZ", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyCrz { get { return _switchCdu2KeyCrz; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_D", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyD { get { return _switchCdu2KeyD; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_DEL", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyDel { get { return _switchCdu2KeyDel; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_DEP_ARR", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyDepArr { get { return _switchCdu2KeyDepArr; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_DES", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyDes { get { return _switchCdu2KeyDes; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_DOT", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyDot { get { return _switchCdu2KeyDot; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_E", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyE { get { return _switchCdu2KeyE; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_EXEC", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyExec { get { return _switchCdu2KeyExec; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_F", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyF { get { return _switchCdu2KeyF; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_FIX", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyFix { get { return _switchCdu2KeyFix; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_FMC_COMM", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyFmcComm { get { return _switchCdu2KeyFmcComm; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_G", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyG { get { return _switchCdu2KeyG; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_H", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyH { get { return _switchCdu2KeyH; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_HOLD", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyHold { get { return _switchCdu2KeyHold; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_I", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyI { get { return _switchCdu2KeyI; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_INIT_REF", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyInitRef { get { return _switchCdu2KeyInitRef; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_J", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyJ { get { return _switchCdu2KeyJ; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_K", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyK { get { return _switchCdu2KeyK; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyL { get { return _switchCdu2KeyL; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LEGS", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLegs { get { return _switchCdu2KeyLegs; } }

    /// <summary>
    /// The second CDU's line-select keys, LSK1L through LSK6R: twelve entries alternating sides per
    /// row.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk1L { get { return _switchCdu2KeyLsk1L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk1R { get { return _switchCdu2KeyLsk1R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk2L { get { return _switchCdu2KeyLsk2L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk2R { get { return _switchCdu2KeyLsk2R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk3L { get { return _switchCdu2KeyLsk3L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk3R { get { return _switchCdu2KeyLsk3R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk4L { get { return _switchCdu2KeyLsk4L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk4R { get { return _switchCdu2KeyLsk4R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk5L { get { return _switchCdu2KeyLsk5L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk5R { get { return _switchCdu2KeyLsk5R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk6L { get { return _switchCdu2KeyLsk6L; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyLsk6R { get { return _switchCdu2KeyLsk6R; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_M", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyM { get { return _switchCdu2KeyM; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_MENU", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyMenu { get { return _switchCdu2KeyMenu; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_MINUS", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyMinus { get { return _switchCdu2KeyMinus; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_N", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyN { get { return _switchCdu2KeyN; } }

    /// <summary>
    /// N1_LIMIT for the second CDU sits under the CDU2_KEY stem. The class holds three N1 paths in
    /// all: S_MCP_N1, S_CDU1_KEY_N1_LIMIT and S_CDU2_KEY_N1_LIMIT.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_N1_LIMIT", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyN1Limit { get { return _switchCdu2KeyN1Limit; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyNextPage { get { return _switchCdu2KeyNextPage; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_O", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyO { get { return _switchCdu2KeyO; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_P", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyP { get { return _switchCdu2KeyP; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_PREV_PAGE", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyPrevPage { get { return _switchCdu2KeyPrevPage; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_PROG", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyProg { get { return _switchCdu2KeyProg; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_Q", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyQ { get { return _switchCdu2KeyQ; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_R", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyR { get { return _switchCdu2KeyR; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_RTE", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyRte { get { return _switchCdu2KeyRte; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_S", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyS { get { return _switchCdu2KeyS; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_SLASH", 1, false)]
    internal NullableIntBinding SwitchCdu2KeySlash { get { return _switchCdu2KeySlash; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_SPACE", 1, false)]
    internal NullableIntBinding SwitchCdu2KeySpace { get { return _switchCdu2KeySpace; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_T", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyT { get { return _switchCdu2KeyT; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_U", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyU { get { return _switchCdu2KeyU; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_V", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyV { get { return _switchCdu2KeyV; } }

    /// <summary>
    /// The second CDU's VNAV key is a third binding with Vnav in its name, alongside
    /// SwitchCdu1KeyVnav and SwitchMcpVnav. Each has its own field and path.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_VNAV", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyVnav { get { return _switchCdu2KeyVnav; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_W", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyW { get { return _switchCdu2KeyW; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_X", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyX { get { return _switchCdu2KeyX; } }

    [PropertyMeta("system.switches.S_CDU2_KEY_Y", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyY { get { return _switchCdu2KeyY; } }

    /// <summary>
    /// SwitchCdu2KeyZ is the 218th and last property. Its field and constructor assignment are
    /// likewise last in their sections, so all three sections end on the same entry.
    /// </summary>
    [PropertyMeta("system.switches.S_CDU2_KEY_Z", 1, false)]
    internal NullableIntBinding SwitchCdu2KeyZ { get { return _switchCdu2KeyZ; } }
}
