/*
 * Declares an input panel type whose state is a fixed set of NullableIntDataRef properties, each
 * tagged with a DataRef attribute holding a dotted path under system.analog, system.encoders or
 * system.switches, plus an int and false. The blocks run in this order: two analog values, then
 * the two EFIS sides with two encoders and 19 switches each in matching order, then six MCP
 * encoders, 22 MCP switches, and two CDU key sets of 73 switches each. Every property is get-only
 * and created by its own initializer, so all of them exist before the PanelBase2 constructor and
 * the constructor body run. The constructor then passes the instance to NodeTable.Item4 and then
 * to NodeTable.Item5. The System import is what lets the constructor's cast to Type resolve.
 */
using System;

/// <summary>
/// The class has no fields or methods besides these properties and the constructor, so its own
/// state is only the set of NullableIntDataRef objects created below. It is internal and not
/// sealed, and none of its members overrides anything from PanelBase2.
/// </summary>
internal class ProSimB738Input : PanelBase2
{
    /// <summary>
    /// The V_ prefix under system.analog makes this a separate path from the E_MCP_SPEED encoder
    /// and the S_MCP_SPEED switch further down. The three differ only in folder and one-letter
    /// prefix, so copying a path from one block to another means changing both parts. Analog
    /// entries share the -1 second argument with every encoder entry, while every switch entry uses
    /// 1.
    /// </summary>
    [DataRef("system.analog.V_MCP_SPEED", -1, false)]
    internal NullableIntDataRef AnalogVMcpSpeed { get; } = new NullableIntDataRef();
    /// <summary>
    /// VS follows the same pattern: V_MCP_VS here, E_MCP_VS in the system encoder block and
    /// S_MCP_VS among the MCP switches are three distinct paths with three separate properties.
    /// </summary>
    [DataRef("system.analog.V_MCP_VS", -1, false)]
    internal NullableIntDataRef AnalogVMcpVs { get; } = new NullableIntDataRef();
    /// <summary>
    /// These two encoders and the analog pair come before the EFIS 1 summary comment. The EFIS 2
    /// side puts its summary above its own encoder pair, so the two sides are not grouped the same
    /// way in the comments even though their entries match.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS1_BARO", -1, false)]
    internal NullableIntDataRef EncoderEfis1Baro { get; } = new NullableIntDataRef();
    /// <summary>
    /// MINIMUMS appears in three EFIS 1 paths: this encoder, the MINIMUMS_RESET switch and the
    /// MINIMUMS_MODE switch. Each is its own entry with its own property.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS1_MINIMUMS", -1, false)]
    internal NullableIntDataRef EncoderEfis1Minimums { get; } = new NullableIntDataRef();

    /// <summary>
    ///     EFIS 1
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataRef _MCP_EFIS1_MINIMUMS_RESET { get; } = new NullableIntDataRef();
    /// <summary>
    /// Together with the MINIMUMS_RESET entry just above, this starts the EFIS 1 switch block of 19
    /// entries, each with a system.switches.S_MCP_EFIS1_ path and second argument 1. The EFIS 2
    /// block repeats the same 19 suffixes in the same order, so the two sides can be compared line
    /// by line when one of them is edited.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_FPV", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Fpv { get; } = new NullableIntDataRef();
    /// <summary>
    /// Property names in this block mix two styles; for example, _MCP_EFIS1_MTRS here has
    /// SwitchMcpEfis2Mtrs as its counterpart for the same suffix on EFIS 2. Searching by the path
    /// text therefore finds both sides more reliably than searching by property name.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MTRS", 1, false)]
    internal NullableIntDataRef _MCP_EFIS1_MTRS { get; } = new NullableIntDataRef();
    /// <summary>
    /// BARO_STD, BARO_MODE and the E_MCP_EFIS1_BARO encoder are three separate paths that share the
    /// BARO part. Only the folder and the suffix tell them apart.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_BARO_STD", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1BaroStd { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_EFIS1_CTR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Ctr { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_EFIS1_TFC", 1, false)]
    internal NullableIntDataRef _MCP_EFIS1_TFC { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - WXR
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_WXR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Wxr { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - STA
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_STA", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Sta { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - WPT
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_WPT", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Wpt { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - ARPT
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_ARPT", 1, false)]
    internal NullableIntDataRef _MCP_EFIS1_ARPT { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - DATA
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_DATA", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Data { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - POS
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_POS", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Pos { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - TERR
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_TERR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Terr { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - MINS mode
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1MinimumsMode { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - BARO mode
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1BaroMode { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - MODE
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MODE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Mode { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - RANGE
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_RANGE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Range { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - SEL1
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_SEL1", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis1Sel1 { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 1 - SEL2
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_SEL2", 1, false)]
    internal NullableIntDataRef _MCP_EFIS1_SEL2 { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS2_BARO", -1, false)]
    internal NullableIntDataRef EncoderEfis2Baro { get; } = new NullableIntDataRef();
    /// <summary>
    /// The EFIS 2 encoders use the same BARO-then-MINIMUMS order as the EFIS 1 pair and take -1
    /// like every encoder path.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS2_MINIMUMS", -1, false)]
    internal NullableIntDataRef EncoderEfis2Minimums { get; } = new NullableIntDataRef();
    /// <summary>
    /// The EFIS 2 switches start here and follow the EFIS 1 suffix order exactly, from
    /// MINIMUMS_RESET through SEL2. Keeping that order when adding a switch to either side keeps
    /// the two lists aligned.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2MinimumsReset { get; } = new NullableIntDataRef();
    /// <summary>
    /// FPV, MTRS and BARO_STD follow MINIMUMS_RESET here just as they do on the EFIS 1 side, which
    /// keeps the two blocks in step.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_FPV", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Fpv { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_EFIS2_MTRS", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Mtrs { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_EFIS2_BARO_STD", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2BaroStd { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - CTR
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_CTR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Ctr { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_EFIS2_TFC", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Tfc { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - WXR
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_WXR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Wxr { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - STA
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_STA", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Sta { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - WPT
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_WPT", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Wpt { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - ARPT
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_ARPT", 1, false)]
    internal NullableIntDataRef _MCP_EFIS2_ARPT { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - DATA
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_DATA", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Data { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - POS
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_POS", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Pos { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - TERR
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_TERR", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Terr { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - MINS mode
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2MinimumsMode { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - BARO mode
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntDataRef _MCP_EFIS2_BARO_MODE { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - MODE
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_MODE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Mode { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - RANGE
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_RANGE", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Range { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - SEL1
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_SEL1", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Sel1 { get; } = new NullableIntDataRef();
    /// <summary>
    ///     EFIS 2 - SEL2
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_SEL2", 1, false)]
    internal NullableIntDataRef SwitchMcpEfis2Sel2 { get; } = new NullableIntDataRef();
    /// <summary>
    ///     System
    /// </summary>
    [DataRef("system.encoders.E_MCP_COURSE1", -1, false)]
    internal NullableIntDataRef EncoderMcpCourse1 { get; } = new NullableIntDataRef();
    /// <summary>
    /// The six MCP encoders run COURSE1, SPEED, HEADING, ALT, VS and COURSE2, with COURSE1 just
    /// above under the System summary. Like the other encoder paths, they all take -1 and false.
    /// </summary>
    [DataRef("system.encoders.E_MCP_SPEED", -1, false)]
    internal NullableIntDataRef EncoderMcpSpeed { get; } = new NullableIntDataRef();
    [DataRef("system.encoders.E_MCP_HEADING", -1, false)]
    internal NullableIntDataRef EncoderMcpHeading { get; } = new NullableIntDataRef();
    [DataRef("system.encoders.E_MCP_ALT", -1, false)]
    internal NullableIntDataRef EncoderMcpAlt { get; } = new NullableIntDataRef();
    [DataRef("system.encoders.E_MCP_VS", -1, false)]
    internal NullableIntDataRef EncoderMcpVs { get; } = new NullableIntDataRef();
    [DataRef("system.encoders.E_MCP_COURSE2", -1, false)]
    internal NullableIntDataRef EncoderMcpCourse2 { get; } = new NullableIntDataRef();
    /// <summary>
    ///     N1
    /// </summary>
    [DataRef("system.switches.S_MCP_N1", 1, false)]
    internal NullableIntDataRef SwitchMcpN1 { get; } = new NullableIntDataRef();
    /// <summary>
    /// The 22 MCP switches start with N1 above and end with FD2 at the bottom of the block. All of
    /// them use 1 and false, whatever style their property name follows.
    /// </summary>
    [DataRef("system.switches.S_MCP_SPEED", 1, false)]
    internal NullableIntDataRef _MCP_SPEED { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_VNAV", 1, false)]
    internal NullableIntDataRef SwitchMcpVnav { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_LEVEL_CHANGE", 1, false)]
    internal NullableIntDataRef SwitchMcpLevelChange { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_HDG_SEL", 1, false)]
    internal NullableIntDataRef SwitchMcpHdgSel { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_LNAV", 1, false)]
    internal NullableIntDataRef SwitchMcpLnav { get; } = new NullableIntDataRef();
    /// <summary>
    /// _MCP_VORLOC is one of the MCP switches named in the underscore style. Its attribute has the
    /// same 1 and false arguments as its Switch-prefixed neighbours, so the name style says nothing
    /// about how the entry is declared.
    /// </summary>
    [DataRef("system.switches.S_MCP_VORLOC", 1, false)]
    internal NullableIntDataRef _MCP_VORLOC { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_APP", 1, false)]
    internal NullableIntDataRef SwitchMcpApp { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_ALT_HOLD", 1, false)]
    internal NullableIntDataRef SwitchMcpAltHold { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_VS", 1, false)]
    internal NullableIntDataRef SwitchMcpVs { get; } = new NullableIntDataRef();
    /// <summary>
    /// CMD and CWS come as A/B pairs in the order CMD_A, CWS_A, CMD_B, CWS_B, giving four separate
    /// paths and properties.
    /// </summary>
    [DataRef("system.switches.S_MCP_CMD_A", 1, false)]
    internal NullableIntDataRef SwitchMcpCmdA { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_CWS_A", 1, false)]
    internal NullableIntDataRef SwitchMcpCwsA { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_CMD_B", 1, false)]
    internal NullableIntDataRef SwitchMcpCmdB { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_CWS_B", 1, false)]
    internal NullableIntDataRef SwitchMcpCwsB { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_CO", 1, false)]
    internal NullableIntDataRef SwitchMcpCo { get; } = new NullableIntDataRef();
    /// <summary>
    ///     Speed intervene
    /// </summary>
    [DataRef("system.switches.S_MCP_SPEED_INT", 1, false)]
    internal NullableIntDataRef SwitchMcpSpeedInt { get; } = new NullableIntDataRef();
    /// <summary>
    ///     Altitude intervene
    /// </summary>
    [DataRef("system.switches.S_MCP_ALT_INT", 1, false)]
    internal NullableIntDataRef SwitchMcpAltInt { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_BANK_LIMIT", 1, false)]
    internal NullableIntDataRef SwitchMcpBankLimit { get; } = new NullableIntDataRef();
    /// <summary>
    /// FD1 here and FD2 at the end of the block are not adjacent: AT and AP_DISENGAGE sit between
    /// them.
    /// </summary>
    [DataRef("system.switches.S_MCP_FD1", 1, false)]
    internal NullableIntDataRef SwitchMcpFd1 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_AT", 1, false)]
    internal NullableIntDataRef _MCP_AT { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_AP_DISENGAGE", 1, false)]
    internal NullableIntDataRef SwitchMcpApDisengage { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_MCP_FD2", 1, false)]
    internal NullableIntDataRef _MCP_FD2 { get; } = new NullableIntDataRef();

    /// <summary>
    ///     CDU A
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_0", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_0 { get; } = new NullableIntDataRef();
    /// <summary>
    /// The CDU 1 keys start with KEY_0 above and run to KEY_Z, 73 entries in ordinal order of the
    /// key suffix. Digits come first, then letters, and each multi-letter key sorts after the
    /// single letter it starts with, as in A then ATC or D then DEL. Inserting a new key at its
    /// sorted place keeps this list aligned with the CDU 2 list.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_1", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_1 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_2", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_2 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_3", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_3 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_4", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_4 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_5", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_5 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_6", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_6 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_7", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_7 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_8", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_8 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_9", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_9 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_A", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_A { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_ATC", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_ATC { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_B", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_B { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_C", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_C { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_CLB", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_CLB { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_CLEAR { get; } = new NullableIntDataRef();
    /// <summary>
    /// CLEAR and CLEARLINE are separate paths. CLEAR sorts first because it is a prefix of
    /// CLEARLINE.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_CLEARLINE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_CRZ", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_CRZ { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_D", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_D { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_DEL", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_DEL { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_DEP_ARR { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_DES", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_DES { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_DOT", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_DOT { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_E", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_E { get; } = new NullableIntDataRef();
    /// <summary>
    /// EXEC and the other CDU function keys share the same folder and arguments as the letter and
    /// digit keys. The attribute does not mark them apart.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_EXEC", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_EXEC { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_F", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_F { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_FIX", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_FIX { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_FMC_COMM { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_G", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_G { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_H", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_H { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_HOLD", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_HOLD { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_I", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_I { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_INIT_REF", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_INIT_REF { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_J", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_J { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_K", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_K { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LEGS", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LEGS { get; } = new NullableIntDataRef();
    /// <summary>
    /// The twelve LSK entries run from LSK1L, LSK1R up to LSK6L, LSK6R, with the L entry before the
    /// R entry for each number from 1 to 6.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK1L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK1R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK2L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK2R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK3L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK3R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK4L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK4R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK5L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK5R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK6L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_LSK6R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_M", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_M { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_MENU", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_MENU { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_MINUS", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_MINUS { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_N", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_N { get; } = new NullableIntDataRef();
    /// <summary>
    /// N1_LIMIT sorts after N and before NEXT_PAGE because the digit 1 orders before the letter E.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_N1_LIMIT { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_NEXT_PAGE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_O", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_O { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_P", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_P { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_PREV_PAGE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_PROG", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_PROG { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_Q", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_Q { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_R", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_RTE", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_RTE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_S", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_S { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_SLASH", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_SLASH { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_SPACE", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_SPACE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_T", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_T { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_U", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_U { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_V", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_V { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_VNAV", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_VNAV { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_W", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_W { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_X", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_X { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU1_KEY_Y", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_Y { get; } = new NullableIntDataRef();
    /// <summary>
    /// KEY_Z closes the CDU 1 block. Every CDU 1 property name is its path suffix without the
    /// leading S; for example, path S_CDU1_KEY_Z gives _CDU1_KEY_Z.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_Z", 1, false)]
    internal NullableIntDataRef _CDU1_KEY_Z { get; } = new NullableIntDataRef();
    /// <summary>
    ///     CDU B
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_0", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_0 { get; } = new NullableIntDataRef();
    /// <summary>
    /// CDU 2 repeats the CDU 1 list key for key in the same order, with CDU2 in both the path and
    /// the property name. The two 73-entry blocks differ only in that digit.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_1", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_1 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_2", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_2 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_3", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_3 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_4", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_4 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_5", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_5 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_6", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_6 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_7", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_7 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_8", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_8 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_9", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_9 { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_A", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_A { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_ATC", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_ATC { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_B", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_B { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_C", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_C { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_CLB", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_CLB { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_CLEAR { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_CLEARLINE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_CRZ", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_CRZ { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_D", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_D { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_DEL", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_DEL { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_DEP_ARR { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_DES", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_DES { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_DOT", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_DOT { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_E", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_E { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_EXEC", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_EXEC { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_F", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_F { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_FIX", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_FIX { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_FMC_COMM { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_G", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_G { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_H", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_H { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_HOLD", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_HOLD { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_I", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_I { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_INIT_REF", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_INIT_REF { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_J", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_J { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_K", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_K { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LEGS", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LEGS { get; } = new NullableIntDataRef();
    /// <summary>
    /// These are the same twelve LSK entries as on CDU 1, in the same left-then-right order for
    /// each number.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK1L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK1R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK2L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK2R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK3L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK3R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK4L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK4R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK5L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK5R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK6L { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_LSK6R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_M", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_M { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_MENU", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_MENU { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_MINUS", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_MINUS { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_N", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_N { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_N1_LIMIT { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_NEXT_PAGE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_O", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_O { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_P", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_P { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_PREV_PAGE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_PROG", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_PROG { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_Q", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_Q { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_R", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_R { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_RTE", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_RTE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_S", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_S { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_SLASH", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_SLASH { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_SPACE", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_SPACE { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_T", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_T { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_U", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_U { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_V", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_V { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_VNAV", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_VNAV { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_W", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_W { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_X", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_X { get; } = new NullableIntDataRef();
    [DataRef("system.switches.S_CDU2_KEY_Y", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_Y { get; } = new NullableIntDataRef();
    /// <summary>
    /// KEY_Z ends the CDU 2 block and is the last property. C# runs property initializers in
    /// declaration order, so every NullableIntDataRef from the top of the class down to here exists
    /// before the constructor below begins.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_Z", 1, false)]
    internal NullableIntDataRef _CDU2_KEY_Z { get; } = new NullableIntDataRef();

    /// <summary>
    /// The constructor is internal and takes no arguments. It runs after every property initializer
    /// and after the PanelBase2 constructor, so both calls in its body receive an instance whose
    /// properties are all populated.
    /// </summary>
    internal ProSimB738Input()
    {
        // NodeTable.Item4 receives the instance and the literal 1 before NodeTable.Item5 is
        // called. Swapping the two lines would change the order in which those calls see the
        // object.
        NodeTable.Item4(this, 1);
        // C# evaluates this argument left to right. KeyTable.Slot6(this) runs first and its result
        // is cast to Type; a value of any other runtime type throws InvalidCastException here.
        // Next comes TrieTable.Instance with that Type and the instance, then
        // PipeTable.Item11(this). When both calls return integers, the literals add 9 in total;
        // for example, 10 from Instance and 2 from Item11 gives 10 + 4 + 4 + 2 + 1 = 21, which is
        // passed to Item5 along with the instance. In the default unchecked context, a sum past
        // int.MaxValue wraps instead of throwing.
        NodeTable.Item5(this, TrieTable.Instance((Type)KeyTable.Slot6(this), this) + 4 + 4 + PipeTable.Item11(this) + 1);
    }
}
