/// <summary>
/// Collects one NullableIntDataBinding for each analog input, encoder and switch listed under the
/// system.analog, system.encoders and system.switches paths, and exposes each one through a
/// read-only property carrying a DataRef attribute with that path. The constructor asks
/// ConnectionProvider for every binding in a fixed order and casts each result. Only after all
/// fields are filled does it set the record kind and a byte length computed from the finished
/// instance through SignalWriter. Fields, constructor assignments and properties are laid out as
/// parallel lists in the same order: two analog entries, two EFIS blocks, MCP encoders, MCP
/// switches, then two CDU key blocks.
/// </summary>
internal class McpPanelRecord : RecordBase
{
    /// <summary>
    /// Readonly, so the language allows assigning it only during construction. The same holds for
    /// every binding field below: each is set once in the constructor and afterwards only its
    /// property reads it.
    /// </summary>
    private readonly NullableIntDataBinding _mcpSpeedAnalog;

    /// <summary>
    /// Matches the system.analog.V_MCP_VS path. An encoder path and a switch path further down also
    /// end in VS, so when a value is traced back to a field, the prefix group and the letter before
    /// the underscore are what tell the three apart.
    /// </summary>
    private readonly NullableIntDataBinding _mcpVerticalSpeedAnalog;

    /// <summary>
    /// Opens the first EFIS block. Its two encoder fields come first and its switch fields follow.
    /// The property list keeps the same encoder-then-switch order, with -1 as the second attribute
    /// argument for the encoders and 1 for the switches.
    /// </summary>
    private readonly NullableIntDataBinding _efis1BaroEncoder;

    private readonly NullableIntDataBinding _efis1MinimumsEncoder;

    /// <summary>
    /// First switch-backed field of the first EFIS block. From here to the end of the block, every
    /// field maps to a system.switches.S_MCP_EFIS1_ path, so a new EFIS1 button belongs in this run
    /// rather than beside the two encoders.
    /// </summary>
    private readonly NullableIntDataBinding _efis1MinimumsResetSwitch;

    private readonly NullableIntDataBinding _efis1FpvSwitch;

    private readonly NullableIntDataBinding _efis1MtrsSwitch;

    private readonly NullableIntDataBinding _efis1BaroStdSwitch;

    private readonly NullableIntDataBinding _efis1CtrSwitch;

    private readonly NullableIntDataBinding _efis1TfcSwitch;

    private readonly NullableIntDataBinding _efis1WxrSwitch;

    private readonly NullableIntDataBinding _efis1StaSwitch;

    private readonly NullableIntDataBinding _efis1WptSwitch;

    private readonly NullableIntDataBinding _efis1ArptSwitch;

    private readonly NullableIntDataBinding _efis1DataSwitch;

    private readonly NullableIntDataBinding _efis1PosSwitch;

    private readonly NullableIntDataBinding _efis1TerrSwitch;

    private readonly NullableIntDataBinding _efis1MinimumsModeSwitch;

    private readonly NullableIntDataBinding _efis1BaroModeSwitch;

    /// <summary>
    /// The mode, range and selector fields at the end of the block use the same binding type and
    /// the same attribute arguments as the buttons above them. This record holds no range check or
    /// position table, so any limit on their values is applied outside this class.
    /// </summary>
    private readonly NullableIntDataBinding _efis1ModeSwitch;

    private readonly NullableIntDataBinding _efis1RangeSwitch;

    private readonly NullableIntDataBinding _efis1Sel1Switch;

    private readonly NullableIntDataBinding _efis1Sel2Switch;

    /// <summary>
    /// Second EFIS block, declared in the same order as the first. Its paths differ only in EFIS2
    /// replacing EFIS1, so lining the two blocks up field for field shows at once whether an entry
    /// was added to one side and not the other.
    /// </summary>
    private readonly NullableIntDataBinding _efis2BaroEncoder;

    private readonly NullableIntDataBinding _efis2MinimumsEncoder;

    private readonly NullableIntDataBinding _efis2MinimumsResetSwitch;

    private readonly NullableIntDataBinding _efis2FpvSwitch;

    private readonly NullableIntDataBinding _efis2MtrsSwitch;

    private readonly NullableIntDataBinding _efis2BaroStdSwitch;

    private readonly NullableIntDataBinding _efis2CtrSwitch;

    private readonly NullableIntDataBinding _efis2TfcSwitch;

    private readonly NullableIntDataBinding _efis2WxrSwitch;

    private readonly NullableIntDataBinding _efis2StaSwitch;

    private readonly NullableIntDataBinding _efis2WptSwitch;

    private readonly NullableIntDataBinding _efis2ArptSwitch;

    private readonly NullableIntDataBinding _efis2DataSwitch;

    private readonly NullableIntDataBinding _efis2PosSwitch;

    private readonly NullableIntDataBinding _efis2TerrSwitch;

    /// <summary>
    /// Like its EFIS1 counterpart, this minimums-mode field is separate from the minimums encoder
    /// and the minimums reset switch above it. Three distinct bindings and three distinct paths
    /// share the MINIMUMS name, and nothing here links their values.
    /// </summary>
    private readonly NullableIntDataBinding _efis2MinimumsModeSwitch;

    private readonly NullableIntDataBinding _efis2BaroModeSwitch;

    private readonly NullableIntDataBinding _efis2ModeSwitch;

    private readonly NullableIntDataBinding _efis2RangeSwitch;

    private readonly NullableIntDataBinding _efis2Sel1Switch;

    private readonly NullableIntDataBinding _efis2Sel2Switch;

    /// <summary>
    /// Six MCP encoder fields follow the EFIS blocks, with paths under system.encoders. The two
    /// analog fields at the top use the SPEED and VS names as well, but their paths sit under
    /// system.analog, so both groups have to be checked when renaming.
    /// </summary>
    private readonly NullableIntDataBinding _mcpCourse1Encoder;

    private readonly NullableIntDataBinding _mcpSpeedEncoder;

    private readonly NullableIntDataBinding _mcpHeadingEncoder;

    private readonly NullableIntDataBinding _mcpAltitudeEncoder;

    private readonly NullableIntDataBinding _mcpVerticalSpeedEncoder;

    private readonly NullableIntDataBinding _mcpCourse2Encoder;

    /// <summary>
    /// Start of the MCP switch run, which lasts through the FD2 field. Each field maps to a
    /// system.switches.S_MCP_ path and has 1 as its second attribute argument, like all other
    /// switch entries in this record.
    /// </summary>
    private readonly NullableIntDataBinding _mcpN1Switch;

    private readonly NullableIntDataBinding _mcpSpeedSwitch;

    private readonly NullableIntDataBinding _mcpVnavSwitch;

    private readonly NullableIntDataBinding _mcpLevelChangeSwitch;

    private readonly NullableIntDataBinding _mcpHdgSelSwitch;

    private readonly NullableIntDataBinding _mcpLnavSwitch;

    private readonly NullableIntDataBinding _mcpVorLocSwitch;

    private readonly NullableIntDataBinding _mcpAppSwitch;

    private readonly NullableIntDataBinding _mcpAltHoldSwitch;

    private readonly NullableIntDataBinding _mcpVsSwitch;

    /// <summary>
    /// The A and B command and CWS fields are four independent bindings with four independent
    /// paths. The record does not relate them, so any rule that one excludes another is not
    /// enforced here.
    /// </summary>
    private readonly NullableIntDataBinding _mcpCmdASwitch;

    private readonly NullableIntDataBinding _mcpCwsASwitch;

    private readonly NullableIntDataBinding _mcpCmdBSwitch;

    private readonly NullableIntDataBinding _mcpCwsBSwitch;

    private readonly NullableIntDataBinding _mcpCoSwitch;

    private readonly NullableIntDataBinding _mcpSpeedIntSwitch;

    private readonly NullableIntDataBinding _mcpAltIntSwitch;

    private readonly NullableIntDataBinding _mcpBankLimitSwitch;

    private readonly NullableIntDataBinding _mcpFd1Switch;

    private readonly NullableIntDataBinding _mcpAtSwitch;

    /// <summary>
    /// Sits between the AT and FD2 fields. The constructor and the property list put it in the same
    /// place, so an insertion near here must be repeated at the matching position in both to keep
    /// the three lists parallel.
    /// </summary>
    private readonly NullableIntDataBinding _mcpApDisengageSwitch;

    private readonly NullableIntDataBinding _mcpFd2Switch;

    /// <summary>
    /// First of the CDU1 key fields: digits 0 to 9, then the letter and function keys in
    /// alphabetical order by name, 73 fields in all. Each is backed by a
    /// system.switches.S_CDU1_KEY_ path.
    /// </summary>
    private readonly NullableIntDataBinding _cdu1Key0;

    private readonly NullableIntDataBinding _cdu1Key1;

    private readonly NullableIntDataBinding _cdu1Key2;

    private readonly NullableIntDataBinding _cdu1Key3;

    private readonly NullableIntDataBinding _cdu1Key4;

    private readonly NullableIntDataBinding _cdu1Key5;

    private readonly NullableIntDataBinding _cdu1Key6;

    private readonly NullableIntDataBinding _cdu1Key7;

    private readonly NullableIntDataBinding _cdu1Key8;

    private readonly NullableIntDataBinding _cdu1Key9;

    private readonly NullableIntDataBinding _cdu1KeyA;

    private readonly NullableIntDataBinding _cdu1KeyAtc;

    private readonly NullableIntDataBinding _cdu1KeyB;

    private readonly NullableIntDataBinding _cdu1KeyC;

    private readonly NullableIntDataBinding _cdu1KeyClb;

    /// <summary>
    /// Clear and ClearLine are separate fields with separate paths. The ClearLine path is written
    /// CLEARLINE without an underscore, unlike other two-word keys such as DEP_ARR, so path strings
    /// must be copied exactly rather than derived from field names.
    /// </summary>
    private readonly NullableIntDataBinding _cdu1KeyClear;

    private readonly NullableIntDataBinding _cdu1KeyClearLine;

    private readonly NullableIntDataBinding _cdu1KeyCrz;

    private readonly NullableIntDataBinding _cdu1KeyD;

    private readonly NullableIntDataBinding _cdu1KeyDel;

    private readonly NullableIntDataBinding _cdu1KeyDepArr;

    private readonly NullableIntDataBinding _cdu1KeyDes;

    private readonly NullableIntDataBinding _cdu1KeyDot;

    private readonly NullableIntDataBinding _cdu1KeyE;

    private readonly NullableIntDataBinding _cdu1KeyExec;

    private readonly NullableIntDataBinding _cdu1KeyF;

    private readonly NullableIntDataBinding _cdu1KeyFix;

    private readonly NullableIntDataBinding _cdu1KeyFmcComm;

    private readonly NullableIntDataBinding _cdu1KeyG;

    private readonly NullableIntDataBinding _cdu1KeyH;

    private readonly NullableIntDataBinding _cdu1KeyHold;

    private readonly NullableIntDataBinding _cdu1KeyI;

    private readonly NullableIntDataBinding _cdu1KeyInitRef;

    private readonly NullableIntDataBinding _cdu1KeyJ;

    private readonly NullableIntDataBinding _cdu1KeyK;

    private readonly NullableIntDataBinding _cdu1KeyL;

    private readonly NullableIntDataBinding _cdu1KeyLegs;

    /// <summary>
    /// Twelve line-select fields follow, numbered 1 to 6 with an L and an R variant each. They are
    /// declared in pairs (1L, 1R, 2L, and so on) rather than all left keys first. The alphabetical
    /// ordering puts them after Legs and before M.
    /// </summary>
    private readonly NullableIntDataBinding _cdu1KeyLsk1L;

    private readonly NullableIntDataBinding _cdu1KeyLsk1R;

    private readonly NullableIntDataBinding _cdu1KeyLsk2L;

    private readonly NullableIntDataBinding _cdu1KeyLsk2R;

    private readonly NullableIntDataBinding _cdu1KeyLsk3L;

    private readonly NullableIntDataBinding _cdu1KeyLsk3R;

    private readonly NullableIntDataBinding _cdu1KeyLsk4L;

    private readonly NullableIntDataBinding _cdu1KeyLsk4R;

    private readonly NullableIntDataBinding _cdu1KeyLsk5L;

    private readonly NullableIntDataBinding _cdu1KeyLsk5R;

    private readonly NullableIntDataBinding _cdu1KeyLsk6L;

    private readonly NullableIntDataBinding _cdu1KeyLsk6R;

    private readonly NullableIntDataBinding _cdu1KeyM;

    private readonly NullableIntDataBinding _cdu1KeyMenu;

    private readonly NullableIntDataBinding _cdu1KeyMinus;

    private readonly NullableIntDataBinding _cdu1KeyN;

    /// <summary>
    /// N1Limit sorts between N and NextPage because the digit comes before the lowercase e in
    /// ordinal order. A new key should be placed by that same character order to keep the block
    /// alphabetical.
    /// </summary>
    private readonly NullableIntDataBinding _cdu1KeyN1Limit;

    private readonly NullableIntDataBinding _cdu1KeyNextPage;

    private readonly NullableIntDataBinding _cdu1KeyO;

    private readonly NullableIntDataBinding _cdu1KeyP;

    private readonly NullableIntDataBinding _cdu1KeyPrevPage;

    private readonly NullableIntDataBinding _cdu1KeyProg;

    private readonly NullableIntDataBinding _cdu1KeyQ;

    private readonly NullableIntDataBinding _cdu1KeyR;

    private readonly NullableIntDataBinding _cdu1KeyRte;

    private readonly NullableIntDataBinding _cdu1KeyS;

    private readonly NullableIntDataBinding _cdu1KeySlash;

    private readonly NullableIntDataBinding _cdu1KeySpace;

    private readonly NullableIntDataBinding _cdu1KeyT;

    private readonly NullableIntDataBinding _cdu1KeyU;

    private readonly NullableIntDataBinding _cdu1KeyV;

    private readonly NullableIntDataBinding _cdu1KeyVnav;

    private readonly NullableIntDataBinding _cdu1KeyW;

    private readonly NullableIntDataBinding _cdu1KeyX;

    private readonly NullableIntDataBinding _cdu1KeyY;

    /// <summary>
    /// Last CDU1 field. The CDU2 block that follows repeats all 73 names in the same order, with
    /// CDU2 in place of CDU1 in both the field names and the paths.
    /// </summary>
    private readonly NullableIntDataBinding _cdu1KeyZ;

    /// <summary>
    /// First CDU2 key field. This block mirrors the CDU1 block one to one, so a key added to one
    /// keypad has to be added at the same alphabetical position in the other, in all three parallel
    /// lists.
    /// </summary>
    private readonly NullableIntDataBinding _cdu2Key0;

    private readonly NullableIntDataBinding _cdu2Key1;

    private readonly NullableIntDataBinding _cdu2Key2;

    private readonly NullableIntDataBinding _cdu2Key3;

    private readonly NullableIntDataBinding _cdu2Key4;

    private readonly NullableIntDataBinding _cdu2Key5;

    private readonly NullableIntDataBinding _cdu2Key6;

    private readonly NullableIntDataBinding _cdu2Key7;

    private readonly NullableIntDataBinding _cdu2Key8;

    private readonly NullableIntDataBinding _cdu2Key9;

    private readonly NullableIntDataBinding _cdu2KeyA;

    private readonly NullableIntDataBinding _cdu2KeyAtc;

    private readonly NullableIntDataBinding _cdu2KeyB;

    private readonly NullableIntDataBinding _cdu2KeyC;

    private readonly NullableIntDataBinding _cdu2KeyClb;

    private readonly NullableIntDataBinding _cdu2KeyClear;

    private readonly NullableIntDataBinding _cdu2KeyClearLine;

    private readonly NullableIntDataBinding _cdu2KeyCrz;

    private readonly NullableIntDataBinding _cdu2KeyD;

    private readonly NullableIntDataBinding _cdu2KeyDel;

    private readonly NullableIntDataBinding _cdu2KeyDepArr;

    private readonly NullableIntDataBinding _cdu2KeyDes;

    private readonly NullableIntDataBinding _cdu2KeyDot;

    private readonly NullableIntDataBinding _cdu2KeyE;

    private readonly NullableIntDataBinding _cdu2KeyExec;

    private readonly NullableIntDataBinding _cdu2KeyF;

    private readonly NullableIntDataBinding _cdu2KeyFix;

    private readonly NullableIntDataBinding _cdu2KeyFmcComm;

    private readonly NullableIntDataBinding _cdu2KeyG;

    private readonly NullableIntDataBinding _cdu2KeyH;

    private readonly NullableIntDataBinding _cdu2KeyHold;

    private readonly NullableIntDataBinding _cdu2KeyI;

    private readonly NullableIntDataBinding _cdu2KeyInitRef;

    private readonly NullableIntDataBinding _cdu2KeyJ;

    private readonly NullableIntDataBinding _cdu2KeyK;

    private readonly NullableIntDataBinding _cdu2KeyL;

    private readonly NullableIntDataBinding _cdu2KeyLegs;

    /// <summary>
    /// Line-select fields for the second keypad, in the same left-right pairing as CDU1. Their
    /// paths use the same LSK-number-side spelling with no inner underscore.
    /// </summary>
    private readonly NullableIntDataBinding _cdu2KeyLsk1L;

    private readonly NullableIntDataBinding _cdu2KeyLsk1R;

    private readonly NullableIntDataBinding _cdu2KeyLsk2L;

    private readonly NullableIntDataBinding _cdu2KeyLsk2R;

    private readonly NullableIntDataBinding _cdu2KeyLsk3L;

    private readonly NullableIntDataBinding _cdu2KeyLsk3R;

    private readonly NullableIntDataBinding _cdu2KeyLsk4L;

    private readonly NullableIntDataBinding _cdu2KeyLsk4R;

    private readonly NullableIntDataBinding _cdu2KeyLsk5L;

    private readonly NullableIntDataBinding _cdu2KeyLsk5R;

    private readonly NullableIntDataBinding _cdu2KeyLsk6L;

    private readonly NullableIntDataBinding _cdu2KeyLsk6R;

    private readonly NullableIntDataBinding _cdu2KeyM;

    private readonly NullableIntDataBinding _cdu2KeyMenu;

    private readonly NullableIntDataBinding _cdu2KeyMinus;

    private readonly NullableIntDataBinding _cdu2KeyN;

    private readonly NullableIntDataBinding _cdu2KeyN1Limit;

    private readonly NullableIntDataBinding _cdu2KeyNextPage;

    private readonly NullableIntDataBinding _cdu2KeyO;

    private readonly NullableIntDataBinding _cdu2KeyP;

    private readonly NullableIntDataBinding _cdu2KeyPrevPage;

    private readonly NullableIntDataBinding _cdu2KeyProg;

    private readonly NullableIntDataBinding _cdu2KeyQ;

    private readonly NullableIntDataBinding _cdu2KeyR;

    private readonly NullableIntDataBinding _cdu2KeyRte;

    private readonly NullableIntDataBinding _cdu2KeyS;

    private readonly NullableIntDataBinding _cdu2KeySlash;

    private readonly NullableIntDataBinding _cdu2KeySpace;

    private readonly NullableIntDataBinding _cdu2KeyT;

    private readonly NullableIntDataBinding _cdu2KeyU;

    private readonly NullableIntDataBinding _cdu2KeyV;

    private readonly NullableIntDataBinding _cdu2KeyVnav;

    private readonly NullableIntDataBinding _cdu2KeyW;

    private readonly NullableIntDataBinding _cdu2KeyX;

    private readonly NullableIntDataBinding _cdu2KeyY;

    /// <summary>
    /// Final binding field. The last constructor assignment and the last property both refer to it,
    /// so the three parallel lists end together.
    /// </summary>
    private readonly NullableIntDataBinding _cdu2KeyZ;

    /// <summary>
    /// Internal, so only code in the same assembly can create this record. Every binding field is
    /// assigned first, then the kind and length are written. A new readonly field must get an
    /// assignment here, because one left unassigned keeps its default value and the sizing calls at
    /// the end would see it that way.
    /// </summary>
    internal McpPanelRecord()
    {
        // The NewBinding result is cast to NullableIntDataBinding. If the provider returns any
        // other type, the cast throws InvalidCastException and the constructor stops at that
        // field, so no record is produced and the kind and length are never set.
        _mcpSpeedAnalog = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // A separate NewBinding call is made for each field. This constructor does not compare the
        // results, so whether two fields end up with distinct bindings depends only on what the
        // provider returns.
        _mcpVerticalSpeedAnalog = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // EFIS1 assignments begin here. They follow the field declaration order exactly: both
        // encoders, then the nineteen switches from minimums reset through SEL2.
        _efis1BaroEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1MinimumsEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1MinimumsResetSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1FpvSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1MtrsSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1BaroStdSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1CtrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1TfcSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1WxrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1StaSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1WptSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1ArptSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1DataSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1PosSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1TerrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1MinimumsModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1BaroModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1ModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1RangeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1Sel1Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis1Sel2Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // EFIS2 assignments, in the same sequence as the EFIS1 run above. Comparing the two runs
        // line for line is the quickest way to spot a missing entry.
        _efis2BaroEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2MinimumsEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2MinimumsResetSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2FpvSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2MtrsSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2BaroStdSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2CtrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2TfcSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2WxrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2StaSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2WptSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2ArptSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2DataSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2PosSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2TerrSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2MinimumsModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2BaroModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2ModeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2RangeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2Sel1Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _efis2Sel2Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // The six MCP encoder assignments, course 1 through course 2. These fields are distinct
        // from the two analog fields assigned at the top, even where the names overlap.
        _mcpCourse1Encoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpSpeedEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpHeadingEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpAltitudeEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpVerticalSpeedEncoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCourse2Encoder = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // MCP switch assignments begin. There are twenty-two of them, ending with FD2, which
        // matches the field declarations.
        _mcpN1Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpSpeedSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpVnavSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpLevelChangeSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpHdgSelSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpLnavSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpVorLocSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpAppSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpAltHoldSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpVsSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCmdASwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCwsASwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCmdBSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCwsBSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpCoSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpSpeedIntSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpAltIntSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpBankLimitSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpFd1Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpAtSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpApDisengageSwitch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _mcpFd2Switch = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // CDU1 key assignments begin with the digits and continue alphabetically through Z,
        // mirroring the 73 CDU1 field declarations.
        _cdu1Key0 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key1 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key2 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key3 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key4 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key5 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key6 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key7 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key8 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1Key9 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyA = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyAtc = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyB = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyC = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyClb = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyClear = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyClearLine = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyCrz = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyD = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyDel = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyDepArr = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyDes = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyDot = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyE = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyExec = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyF = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyFix = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyFmcComm = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyG = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyH = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyHold = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyI = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyInitRef = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyJ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyK = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyL = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLegs = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // Line-select assignments for CDU1, in 1L, 1R through 6L, 6R order, matching how the
        // fields are declared.
        _cdu1KeyLsk1L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk1R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk2L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk2R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk3L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk3R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk4L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk4R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk5L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk5R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk6L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyLsk6R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyM = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyMenu = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyMinus = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyN = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyN1Limit = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyNextPage = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyO = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyP = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyPrevPage = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyProg = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyQ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyR = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyRte = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyS = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeySlash = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeySpace = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyT = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyU = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyV = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyVnav = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyW = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyX = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyY = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu1KeyZ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // CDU2 key assignments, repeating the CDU1 sequence with the second keypad's fields.
        _cdu2Key0 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key1 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key2 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key3 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key4 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key5 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key6 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key7 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key8 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2Key9 = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyA = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyAtc = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyB = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyC = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyClb = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyClear = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyClearLine = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyCrz = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyD = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyDel = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyDepArr = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyDes = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyDot = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyE = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyExec = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyF = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyFix = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyFmcComm = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyG = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyH = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyHold = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyI = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyInitRef = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyJ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyK = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyL = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLegs = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // Line-select assignments for CDU2, in the same left-right pairing as CDU1.
        _cdu2KeyLsk1L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk1R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk2L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk2R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk3L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk3R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk4L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk4R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk5L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk5R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk6L = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyLsk6R = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyM = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyMenu = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyMinus = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyN = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyN1Limit = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyNextPage = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyO = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyP = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyPrevPage = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyProg = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyQ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyR = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyRte = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyS = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeySlash = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeySpace = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyT = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyU = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyV = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyVnav = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyW = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyX = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        _cdu2KeyY = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // Last binding assignment. The two SignalWriter calls below come after it, so by code
        // order they never receive a partly filled instance.
        _cdu2KeyZ = (NullableIntDataBinding)ConnectionProvider.NewBinding();
        // Sets the kind to 1, the same for every instance of this record. It runs after all
        // bindings are assigned and before the length is computed.
        SignalWriter.SetKind(this, 1);
        // Length is the size SizeCalculator reports for the record type, plus 4, plus 4, plus the
        // instance size from ObjectSizer, plus 1. For example, if Calculate returns 100 and
        // GetSize returns 20, the stored length is 100 + 4 + 4 + 20 + 1 = 129. If GetRecordType
        // returns something that is not a System.Type, the cast throws before SetLength is
        // reached.
        SignalWriter.SetLength(this, SizeCalculator.Calculate((System.Type)DataRefAccessor.GetRecordType(this), this) + 4 + 4 + ObjectSizer.GetSize(this) + 1);
    }

    /// <summary>
    /// Each property is a read-only, expression-bodied getter over its backing field, with the
    /// DataRef path on the property itself. The analog and encoder entries pass -1 as the second
    /// argument, and every entry in the record passes false as the third.
    /// </summary>
    [DataRef("system.analog.V_MCP_SPEED", -1, false)]
    internal NullableIntDataBinding McpSpeedAnalog => _mcpSpeedAnalog;

    /// <summary>
    /// Analog vertical-speed path. The encoder entry uses E_MCP_VS and the switch entry uses
    /// S_MCP_VS, so the three properties differ by the path's group and first letter.
    /// </summary>
    [DataRef("system.analog.V_MCP_VS", -1, false)]
    internal NullableIntDataBinding McpVerticalSpeedAnalog => _mcpVerticalSpeedAnalog;

    /// <summary>
    /// First encoder attribute. Like the other encoder entries, it has -1 as its second argument,
    /// matching the analog entries above and not the switch entries that follow.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS1_BARO", -1, false)]
    internal NullableIntDataBinding Efis1BaroEncoder => _efis1BaroEncoder;

    [DataRef("system.encoders.E_MCP_EFIS1_MINIMUMS", -1, false)]
    internal NullableIntDataBinding Efis1MinimumsEncoder => _efis1MinimumsEncoder;

    /// <summary>
    /// From here through the end of the EFIS1 block, attributes use 1 as the second argument. A
    /// switch added to this block should carry the same value to match its neighbours.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataBinding Efis1MinimumsResetSwitch => _efis1MinimumsResetSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_FPV", 1, false)]
    internal NullableIntDataBinding Efis1FpvSwitch => _efis1FpvSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_MTRS", 1, false)]
    internal NullableIntDataBinding Efis1MtrsSwitch => _efis1MtrsSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_BARO_STD", 1, false)]
    internal NullableIntDataBinding Efis1BaroStdSwitch => _efis1BaroStdSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_CTR", 1, false)]
    internal NullableIntDataBinding Efis1CtrSwitch => _efis1CtrSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_TFC", 1, false)]
    internal NullableIntDataBinding Efis1TfcSwitch => _efis1TfcSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_WXR", 1, false)]
    internal NullableIntDataBinding Efis1WxrSwitch => _efis1WxrSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_STA", 1, false)]
    internal NullableIntDataBinding Efis1StaSwitch => _efis1StaSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_WPT", 1, false)]
    internal NullableIntDataBinding Efis1WptSwitch => _efis1WptSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_ARPT", 1, false)]
    internal NullableIntDataBinding Efis1ArptSwitch => _efis1ArptSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_DATA", 1, false)]
    internal NullableIntDataBinding Efis1DataSwitch => _efis1DataSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_POS", 1, false)]
    internal NullableIntDataBinding Efis1PosSwitch => _efis1PosSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_TERR", 1, false)]
    internal NullableIntDataBinding Efis1TerrSwitch => _efis1TerrSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataBinding Efis1MinimumsModeSwitch => _efis1MinimumsModeSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntDataBinding Efis1BaroModeSwitch => _efis1BaroModeSwitch;

    /// <summary>
    /// Mode, range and the two selector properties carry exactly the same attribute arguments as
    /// the momentary buttons above them. Only the path string separates them.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS1_MODE", 1, false)]
    internal NullableIntDataBinding Efis1ModeSwitch => _efis1ModeSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_RANGE", 1, false)]
    internal NullableIntDataBinding Efis1RangeSwitch => _efis1RangeSwitch;

    [DataRef("system.switches.S_MCP_EFIS1_SEL1", 1, false)]
    internal NullableIntDataBinding Efis1Sel1Switch => _efis1Sel1Switch;

    [DataRef("system.switches.S_MCP_EFIS1_SEL2", 1, false)]
    internal NullableIntDataBinding Efis1Sel2Switch => _efis1Sel2Switch;

    /// <summary>
    /// The EFIS2 encoder attributes repeat the EFIS1 pattern with -1, and the paths change only in
    /// the EFIS number.
    /// </summary>
    [DataRef("system.encoders.E_MCP_EFIS2_BARO", -1, false)]
    internal NullableIntDataBinding Efis2BaroEncoder => _efis2BaroEncoder;

    [DataRef("system.encoders.E_MCP_EFIS2_MINIMUMS", -1, false)]
    internal NullableIntDataBinding Efis2MinimumsEncoder => _efis2MinimumsEncoder;

    /// <summary>
    /// Start of the EFIS2 switch properties. They mirror the EFIS1 list from minimums reset to
    /// SEL2, all with 1 as the second argument.
    /// </summary>
    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_RESET", 1, false)]
    internal NullableIntDataBinding Efis2MinimumsResetSwitch => _efis2MinimumsResetSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_FPV", 1, false)]
    internal NullableIntDataBinding Efis2FpvSwitch => _efis2FpvSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_MTRS", 1, false)]
    internal NullableIntDataBinding Efis2MtrsSwitch => _efis2MtrsSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_BARO_STD", 1, false)]
    internal NullableIntDataBinding Efis2BaroStdSwitch => _efis2BaroStdSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_CTR", 1, false)]
    internal NullableIntDataBinding Efis2CtrSwitch => _efis2CtrSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_TFC", 1, false)]
    internal NullableIntDataBinding Efis2TfcSwitch => _efis2TfcSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_WXR", 1, false)]
    internal NullableIntDataBinding Efis2WxrSwitch => _efis2WxrSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_STA", 1, false)]
    internal NullableIntDataBinding Efis2StaSwitch => _efis2StaSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_WPT", 1, false)]
    internal NullableIntDataBinding Efis2WptSwitch => _efis2WptSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_ARPT", 1, false)]
    internal NullableIntDataBinding Efis2ArptSwitch => _efis2ArptSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_DATA", 1, false)]
    internal NullableIntDataBinding Efis2DataSwitch => _efis2DataSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_POS", 1, false)]
    internal NullableIntDataBinding Efis2PosSwitch => _efis2PosSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_TERR", 1, false)]
    internal NullableIntDataBinding Efis2TerrSwitch => _efis2TerrSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_MINIMUMS_MODE", 1, false)]
    internal NullableIntDataBinding Efis2MinimumsModeSwitch => _efis2MinimumsModeSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntDataBinding Efis2BaroModeSwitch => _efis2BaroModeSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_MODE", 1, false)]
    internal NullableIntDataBinding Efis2ModeSwitch => _efis2ModeSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_RANGE", 1, false)]
    internal NullableIntDataBinding Efis2RangeSwitch => _efis2RangeSwitch;

    [DataRef("system.switches.S_MCP_EFIS2_SEL1", 1, false)]
    internal NullableIntDataBinding Efis2Sel1Switch => _efis2Sel1Switch;

    [DataRef("system.switches.S_MCP_EFIS2_SEL2", 1, false)]
    internal NullableIntDataBinding Efis2Sel2Switch => _efis2Sel2Switch;

    /// <summary>
    /// The six MCP encoder properties use E_MCP_ paths under system.encoders. They sit between the
    /// EFIS2 properties and the MCP switch properties, the same place their fields hold.
    /// </summary>
    [DataRef("system.encoders.E_MCP_COURSE1", -1, false)]
    internal NullableIntDataBinding McpCourse1Encoder => _mcpCourse1Encoder;

    /// <summary>
    /// The speed encoder path E_MCP_SPEED shares its suffix with the analog V_MCP_SPEED entry and
    /// the switch S_MCP_SPEED entry. The three are bound to three different fields.
    /// </summary>
    [DataRef("system.encoders.E_MCP_SPEED", -1, false)]
    internal NullableIntDataBinding McpSpeedEncoder => _mcpSpeedEncoder;

    [DataRef("system.encoders.E_MCP_HEADING", -1, false)]
    internal NullableIntDataBinding McpHeadingEncoder => _mcpHeadingEncoder;

    [DataRef("system.encoders.E_MCP_ALT", -1, false)]
    internal NullableIntDataBinding McpAltitudeEncoder => _mcpAltitudeEncoder;

    [DataRef("system.encoders.E_MCP_VS", -1, false)]
    internal NullableIntDataBinding McpVerticalSpeedEncoder => _mcpVerticalSpeedEncoder;

    [DataRef("system.encoders.E_MCP_COURSE2", -1, false)]
    internal NullableIntDataBinding McpCourse2Encoder => _mcpCourse2Encoder;

    /// <summary>
    /// MCP switch properties begin. Their paths all start with S_MCP_, and each has 1 as its second
    /// argument.
    /// </summary>
    [DataRef("system.switches.S_MCP_N1", 1, false)]
    internal NullableIntDataBinding McpN1Switch => _mcpN1Switch;

    [DataRef("system.switches.S_MCP_SPEED", 1, false)]
    internal NullableIntDataBinding McpSpeedSwitch => _mcpSpeedSwitch;

    [DataRef("system.switches.S_MCP_VNAV", 1, false)]
    internal NullableIntDataBinding McpVnavSwitch => _mcpVnavSwitch;

    [DataRef("system.switches.S_MCP_LEVEL_CHANGE", 1, false)]
    internal NullableIntDataBinding McpLevelChangeSwitch => _mcpLevelChangeSwitch;

    [DataRef("system.switches.S_MCP_HDG_SEL", 1, false)]
    internal NullableIntDataBinding McpHdgSelSwitch => _mcpHdgSelSwitch;

    [DataRef("system.switches.S_MCP_LNAV", 1, false)]
    internal NullableIntDataBinding McpLnavSwitch => _mcpLnavSwitch;

    /// <summary>
    /// The path is written VORLOC with no separator, while the property name splits it as VorLoc.
    /// The string is the value that counts, so copy it as shown.
    /// </summary>
    [DataRef("system.switches.S_MCP_VORLOC", 1, false)]
    internal NullableIntDataBinding McpVorLocSwitch => _mcpVorLocSwitch;

    [DataRef("system.switches.S_MCP_APP", 1, false)]
    internal NullableIntDataBinding McpAppSwitch => _mcpAppSwitch;

    [DataRef("system.switches.S_MCP_ALT_HOLD", 1, false)]
    internal NullableIntDataBinding McpAltHoldSwitch => _mcpAltHoldSwitch;

    /// <summary>
    /// Switch-side VS path. Together with V_MCP_VS and E_MCP_VS it forms the third binding named
    /// after vertical speed in this record.
    /// </summary>
    [DataRef("system.switches.S_MCP_VS", 1, false)]
    internal NullableIntDataBinding McpVsSwitch => _mcpVsSwitch;

    [DataRef("system.switches.S_MCP_CMD_A", 1, false)]
    internal NullableIntDataBinding McpCmdASwitch => _mcpCmdASwitch;

    [DataRef("system.switches.S_MCP_CWS_A", 1, false)]
    internal NullableIntDataBinding McpCwsASwitch => _mcpCwsASwitch;

    [DataRef("system.switches.S_MCP_CMD_B", 1, false)]
    internal NullableIntDataBinding McpCmdBSwitch => _mcpCmdBSwitch;

    [DataRef("system.switches.S_MCP_CWS_B", 1, false)]
    internal NullableIntDataBinding McpCwsBSwitch => _mcpCwsBSwitch;

    [DataRef("system.switches.S_MCP_CO", 1, false)]
    internal NullableIntDataBinding McpCoSwitch => _mcpCoSwitch;

    [DataRef("system.switches.S_MCP_SPEED_INT", 1, false)]
    internal NullableIntDataBinding McpSpeedIntSwitch => _mcpSpeedIntSwitch;

    [DataRef("system.switches.S_MCP_ALT_INT", 1, false)]
    internal NullableIntDataBinding McpAltIntSwitch => _mcpAltIntSwitch;

    [DataRef("system.switches.S_MCP_BANK_LIMIT", 1, false)]
    internal NullableIntDataBinding McpBankLimitSwitch => _mcpBankLimitSwitch;

    [DataRef("system.switches.S_MCP_FD1", 1, false)]
    internal NullableIntDataBinding McpFd1Switch => _mcpFd1Switch;

    [DataRef("system.switches.S_MCP_AT", 1, false)]
    internal NullableIntDataBinding McpAtSwitch => _mcpAtSwitch;

    /// <summary>
    /// AP disengage keeps its position between AT and FD2 here as well, so the property list stays
    /// parallel to the fields and constructor assignments.
    /// </summary>
    [DataRef("system.switches.S_MCP_AP_DISENGAGE", 1, false)]
    internal NullableIntDataBinding McpApDisengageSwitch => _mcpApDisengageSwitch;

    [DataRef("system.switches.S_MCP_FD2", 1, false)]
    internal NullableIntDataBinding McpFd2Switch => _mcpFd2Switch;

    /// <summary>
    /// CDU1 key properties begin. Every path has the form system.switches.S_CDU1_KEY_ followed by
    /// the key name, and each uses 1 as its second argument.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_0", 1, false)]
    internal NullableIntDataBinding Cdu1Key0 => _cdu1Key0;

    [DataRef("system.switches.S_CDU1_KEY_1", 1, false)]
    internal NullableIntDataBinding Cdu1Key1 => _cdu1Key1;

    [DataRef("system.switches.S_CDU1_KEY_2", 1, false)]
    internal NullableIntDataBinding Cdu1Key2 => _cdu1Key2;

    [DataRef("system.switches.S_CDU1_KEY_3", 1, false)]
    internal NullableIntDataBinding Cdu1Key3 => _cdu1Key3;

    [DataRef("system.switches.S_CDU1_KEY_4", 1, false)]
    internal NullableIntDataBinding Cdu1Key4 => _cdu1Key4;

    [DataRef("system.switches.S_CDU1_KEY_5", 1, false)]
    internal NullableIntDataBinding Cdu1Key5 => _cdu1Key5;

    [DataRef("system.switches.S_CDU1_KEY_6", 1, false)]
    internal NullableIntDataBinding Cdu1Key6 => _cdu1Key6;

    [DataRef("system.switches.S_CDU1_KEY_7", 1, false)]
    internal NullableIntDataBinding Cdu1Key7 => _cdu1Key7;

    [DataRef("system.switches.S_CDU1_KEY_8", 1, false)]
    internal NullableIntDataBinding Cdu1Key8 => _cdu1Key8;

    [DataRef("system.switches.S_CDU1_KEY_9", 1, false)]
    internal NullableIntDataBinding Cdu1Key9 => _cdu1Key9;

    [DataRef("system.switches.S_CDU1_KEY_A", 1, false)]
    internal NullableIntDataBinding Cdu1KeyA => _cdu1KeyA;

    [DataRef("system.switches.S_CDU1_KEY_ATC", 1, false)]
    internal NullableIntDataBinding Cdu1KeyAtc => _cdu1KeyAtc;

    [DataRef("system.switches.S_CDU1_KEY_B", 1, false)]
    internal NullableIntDataBinding Cdu1KeyB => _cdu1KeyB;

    [DataRef("system.switches.S_CDU1_KEY_C", 1, false)]
    internal NullableIntDataBinding Cdu1KeyC => _cdu1KeyC;

    [DataRef("system.switches.S_CDU1_KEY_CLB", 1, false)]
    internal NullableIntDataBinding Cdu1KeyClb => _cdu1KeyClb;

    [DataRef("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
    internal NullableIntDataBinding Cdu1KeyClear => _cdu1KeyClear;

    /// <summary>
    /// Clear-line path spelled CLEARLINE in one word, while DEP_ARR, FMC_COMM, INIT_REF, N1_LIMIT,
    /// NEXT_PAGE and PREV_PAGE keep their underscore. Path spelling cannot be derived from the
    /// property name by a single rule.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataBinding Cdu1KeyClearLine => _cdu1KeyClearLine;

    [DataRef("system.switches.S_CDU1_KEY_CRZ", 1, false)]
    internal NullableIntDataBinding Cdu1KeyCrz => _cdu1KeyCrz;

    [DataRef("system.switches.S_CDU1_KEY_D", 1, false)]
    internal NullableIntDataBinding Cdu1KeyD => _cdu1KeyD;

    [DataRef("system.switches.S_CDU1_KEY_DEL", 1, false)]
    internal NullableIntDataBinding Cdu1KeyDel => _cdu1KeyDel;

    /// <summary>
    /// Departure-arrival path with an underscore between the two parts, unlike CLEARLINE above.
    /// Lookups by string must match exactly.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataBinding Cdu1KeyDepArr => _cdu1KeyDepArr;

    [DataRef("system.switches.S_CDU1_KEY_DES", 1, false)]
    internal NullableIntDataBinding Cdu1KeyDes => _cdu1KeyDes;

    [DataRef("system.switches.S_CDU1_KEY_DOT", 1, false)]
    internal NullableIntDataBinding Cdu1KeyDot => _cdu1KeyDot;

    [DataRef("system.switches.S_CDU1_KEY_E", 1, false)]
    internal NullableIntDataBinding Cdu1KeyE => _cdu1KeyE;

    [DataRef("system.switches.S_CDU1_KEY_EXEC", 1, false)]
    internal NullableIntDataBinding Cdu1KeyExec => _cdu1KeyExec;

    [DataRef("system.switches.S_CDU1_KEY_F", 1, false)]
    internal NullableIntDataBinding Cdu1KeyF => _cdu1KeyF;

    [DataRef("system.switches.S_CDU1_KEY_FIX", 1, false)]
    internal NullableIntDataBinding Cdu1KeyFix => _cdu1KeyFix;

    [DataRef("system.switches.S_CDU1_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataBinding Cdu1KeyFmcComm => _cdu1KeyFmcComm;

    [DataRef("system.switches.S_CDU1_KEY_G", 1, false)]
    internal NullableIntDataBinding Cdu1KeyG => _cdu1KeyG;

    [DataRef("system.switches.S_CDU1_KEY_H", 1, false)]
    internal NullableIntDataBinding Cdu1KeyH => _cdu1KeyH;

    [DataRef("system.switches.S_CDU1_KEY_HOLD", 1, false)]
    internal NullableIntDataBinding Cdu1KeyHold => _cdu1KeyHold;

    [DataRef("system.switches.S_CDU1_KEY_I", 1, false)]
    internal NullableIntDataBinding Cdu1KeyI => _cdu1KeyI;

    [DataRef("system.switches.S_CDU1_KEY_INIT_REF", 1, false)]
    internal NullableIntDataBinding Cdu1KeyInitRef => _cdu1KeyInitRef;

    [DataRef("system.switches.S_CDU1_KEY_J", 1, false)]
    internal NullableIntDataBinding Cdu1KeyJ => _cdu1KeyJ;

    [DataRef("system.switches.S_CDU1_KEY_K", 1, false)]
    internal NullableIntDataBinding Cdu1KeyK => _cdu1KeyK;

    [DataRef("system.switches.S_CDU1_KEY_L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyL => _cdu1KeyL;

    [DataRef("system.switches.S_CDU1_KEY_LEGS", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLegs => _cdu1KeyLegs;

    /// <summary>
    /// First line-select property. The path writes the number and side together as LSK1L, while the
    /// multi-word keys around it use underscores.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk1L => _cdu1KeyLsk1L;

    [DataRef("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk1R => _cdu1KeyLsk1R;

    [DataRef("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk2L => _cdu1KeyLsk2L;

    [DataRef("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk2R => _cdu1KeyLsk2R;

    [DataRef("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk3L => _cdu1KeyLsk3L;

    [DataRef("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk3R => _cdu1KeyLsk3R;

    [DataRef("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk4L => _cdu1KeyLsk4L;

    [DataRef("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk4R => _cdu1KeyLsk4R;

    [DataRef("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk5L => _cdu1KeyLsk5L;

    [DataRef("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk5R => _cdu1KeyLsk5R;

    [DataRef("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk6L => _cdu1KeyLsk6L;

    [DataRef("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyLsk6R => _cdu1KeyLsk6R;

    [DataRef("system.switches.S_CDU1_KEY_M", 1, false)]
    internal NullableIntDataBinding Cdu1KeyM => _cdu1KeyM;

    [DataRef("system.switches.S_CDU1_KEY_MENU", 1, false)]
    internal NullableIntDataBinding Cdu1KeyMenu => _cdu1KeyMenu;

    [DataRef("system.switches.S_CDU1_KEY_MINUS", 1, false)]
    internal NullableIntDataBinding Cdu1KeyMinus => _cdu1KeyMinus;

    [DataRef("system.switches.S_CDU1_KEY_N", 1, false)]
    internal NullableIntDataBinding Cdu1KeyN => _cdu1KeyN;

    /// <summary>
    /// The N1 limit path places an underscore after N1, and the property sorts directly after CDU1
    /// key N, keeping the alphabetical order used in the fields.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataBinding Cdu1KeyN1Limit => _cdu1KeyN1Limit;

    [DataRef("system.switches.S_CDU1_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataBinding Cdu1KeyNextPage => _cdu1KeyNextPage;

    [DataRef("system.switches.S_CDU1_KEY_O", 1, false)]
    internal NullableIntDataBinding Cdu1KeyO => _cdu1KeyO;

    [DataRef("system.switches.S_CDU1_KEY_P", 1, false)]
    internal NullableIntDataBinding Cdu1KeyP => _cdu1KeyP;

    [DataRef("system.switches.S_CDU1_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataBinding Cdu1KeyPrevPage => _cdu1KeyPrevPage;

    [DataRef("system.switches.S_CDU1_KEY_PROG", 1, false)]
    internal NullableIntDataBinding Cdu1KeyProg => _cdu1KeyProg;

    [DataRef("system.switches.S_CDU1_KEY_Q", 1, false)]
    internal NullableIntDataBinding Cdu1KeyQ => _cdu1KeyQ;

    [DataRef("system.switches.S_CDU1_KEY_R", 1, false)]
    internal NullableIntDataBinding Cdu1KeyR => _cdu1KeyR;

    [DataRef("system.switches.S_CDU1_KEY_RTE", 1, false)]
    internal NullableIntDataBinding Cdu1KeyRte => _cdu1KeyRte;

    [DataRef("system.switches.S_CDU1_KEY_S", 1, false)]
    internal NullableIntDataBinding Cdu1KeyS => _cdu1KeyS;

    [DataRef("system.switches.S_CDU1_KEY_SLASH", 1, false)]
    internal NullableIntDataBinding Cdu1KeySlash => _cdu1KeySlash;

    [DataRef("system.switches.S_CDU1_KEY_SPACE", 1, false)]
    internal NullableIntDataBinding Cdu1KeySpace => _cdu1KeySpace;

    [DataRef("system.switches.S_CDU1_KEY_T", 1, false)]
    internal NullableIntDataBinding Cdu1KeyT => _cdu1KeyT;

    [DataRef("system.switches.S_CDU1_KEY_U", 1, false)]
    internal NullableIntDataBinding Cdu1KeyU => _cdu1KeyU;

    [DataRef("system.switches.S_CDU1_KEY_V", 1, false)]
    internal NullableIntDataBinding Cdu1KeyV => _cdu1KeyV;

    [DataRef("system.switches.S_CDU1_KEY_VNAV", 1, false)]
    internal NullableIntDataBinding Cdu1KeyVnav => _cdu1KeyVnav;

    [DataRef("system.switches.S_CDU1_KEY_W", 1, false)]
    internal NullableIntDataBinding Cdu1KeyW => _cdu1KeyW;

    [DataRef("system.switches.S_CDU1_KEY_X", 1, false)]
    internal NullableIntDataBinding Cdu1KeyX => _cdu1KeyX;

    [DataRef("system.switches.S_CDU1_KEY_Y", 1, false)]
    internal NullableIntDataBinding Cdu1KeyY => _cdu1KeyY;

    /// <summary>
    /// Last CDU1 property. Its path ends the S_CDU1_KEY_ series, and the next attribute starts the
    /// matching S_CDU2_KEY_ series in the same order.
    /// </summary>
    [DataRef("system.switches.S_CDU1_KEY_Z", 1, false)]
    internal NullableIntDataBinding Cdu1KeyZ => _cdu1KeyZ;

    /// <summary>
    /// CDU2 key properties begin. They repeat every CDU1 path with CDU2 substituted, so a key name
    /// changed on one keypad needs the same change here.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_0", 1, false)]
    internal NullableIntDataBinding Cdu2Key0 => _cdu2Key0;

    [DataRef("system.switches.S_CDU2_KEY_1", 1, false)]
    internal NullableIntDataBinding Cdu2Key1 => _cdu2Key1;

    [DataRef("system.switches.S_CDU2_KEY_2", 1, false)]
    internal NullableIntDataBinding Cdu2Key2 => _cdu2Key2;

    [DataRef("system.switches.S_CDU2_KEY_3", 1, false)]
    internal NullableIntDataBinding Cdu2Key3 => _cdu2Key3;

    [DataRef("system.switches.S_CDU2_KEY_4", 1, false)]
    internal NullableIntDataBinding Cdu2Key4 => _cdu2Key4;

    [DataRef("system.switches.S_CDU2_KEY_5", 1, false)]
    internal NullableIntDataBinding Cdu2Key5 => _cdu2Key5;

    [DataRef("system.switches.S_CDU2_KEY_6", 1, false)]
    internal NullableIntDataBinding Cdu2Key6 => _cdu2Key6;

    [DataRef("system.switches.S_CDU2_KEY_7", 1, false)]
    internal NullableIntDataBinding Cdu2Key7 => _cdu2Key7;

    [DataRef("system.switches.S_CDU2_KEY_8", 1, false)]
    internal NullableIntDataBinding Cdu2Key8 => _cdu2Key8;

    [DataRef("system.switches.S_CDU2_KEY_9", 1, false)]
    internal NullableIntDataBinding Cdu2Key9 => _cdu2Key9;

    [DataRef("system.switches.S_CDU2_KEY_A", 1, false)]
    internal NullableIntDataBinding Cdu2KeyA => _cdu2KeyA;

    [DataRef("system.switches.S_CDU2_KEY_ATC", 1, false)]
    internal NullableIntDataBinding Cdu2KeyAtc => _cdu2KeyAtc;

    [DataRef("system.switches.S_CDU2_KEY_B", 1, false)]
    internal NullableIntDataBinding Cdu2KeyB => _cdu2KeyB;

    [DataRef("system.switches.S_CDU2_KEY_C", 1, false)]
    internal NullableIntDataBinding Cdu2KeyC => _cdu2KeyC;

    [DataRef("system.switches.S_CDU2_KEY_CLB", 1, false)]
    internal NullableIntDataBinding Cdu2KeyClb => _cdu2KeyClb;

    [DataRef("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
    internal NullableIntDataBinding Cdu2KeyClear => _cdu2KeyClear;

    /// <summary>
    /// Second-keypad clear-line path, spelled without an underscore exactly like its CDU1
    /// counterpart.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_CLEARLINE", 1, false)]
    internal NullableIntDataBinding Cdu2KeyClearLine => _cdu2KeyClearLine;

    [DataRef("system.switches.S_CDU2_KEY_CRZ", 1, false)]
    internal NullableIntDataBinding Cdu2KeyCrz => _cdu2KeyCrz;

    [DataRef("system.switches.S_CDU2_KEY_D", 1, false)]
    internal NullableIntDataBinding Cdu2KeyD => _cdu2KeyD;

    [DataRef("system.switches.S_CDU2_KEY_DEL", 1, false)]
    internal NullableIntDataBinding Cdu2KeyDel => _cdu2KeyDel;

    [DataRef("system.switches.S_CDU2_KEY_DEP_ARR", 1, false)]
    internal NullableIntDataBinding Cdu2KeyDepArr => _cdu2KeyDepArr;

    [DataRef("system.switches.S_CDU2_KEY_DES", 1, false)]
    internal NullableIntDataBinding Cdu2KeyDes => _cdu2KeyDes;

    [DataRef("system.switches.S_CDU2_KEY_DOT", 1, false)]
    internal NullableIntDataBinding Cdu2KeyDot => _cdu2KeyDot;

    [DataRef("system.switches.S_CDU2_KEY_E", 1, false)]
    internal NullableIntDataBinding Cdu2KeyE => _cdu2KeyE;

    [DataRef("system.switches.S_CDU2_KEY_EXEC", 1, false)]
    internal NullableIntDataBinding Cdu2KeyExec => _cdu2KeyExec;

    [DataRef("system.switches.S_CDU2_KEY_F", 1, false)]
    internal NullableIntDataBinding Cdu2KeyF => _cdu2KeyF;

    [DataRef("system.switches.S_CDU2_KEY_FIX", 1, false)]
    internal NullableIntDataBinding Cdu2KeyFix => _cdu2KeyFix;

    [DataRef("system.switches.S_CDU2_KEY_FMC_COMM", 1, false)]
    internal NullableIntDataBinding Cdu2KeyFmcComm => _cdu2KeyFmcComm;

    [DataRef("system.switches.S_CDU2_KEY_G", 1, false)]
    internal NullableIntDataBinding Cdu2KeyG => _cdu2KeyG;

    [DataRef("system.switches.S_CDU2_KEY_H", 1, false)]
    internal NullableIntDataBinding Cdu2KeyH => _cdu2KeyH;

    [DataRef("system.switches.S_CDU2_KEY_HOLD", 1, false)]
    internal NullableIntDataBinding Cdu2KeyHold => _cdu2KeyHold;

    [DataRef("system.switches.S_CDU2_KEY_I", 1, false)]
    internal NullableIntDataBinding Cdu2KeyI => _cdu2KeyI;

    [DataRef("system.switches.S_CDU2_KEY_INIT_REF", 1, false)]
    internal NullableIntDataBinding Cdu2KeyInitRef => _cdu2KeyInitRef;

    [DataRef("system.switches.S_CDU2_KEY_J", 1, false)]
    internal NullableIntDataBinding Cdu2KeyJ => _cdu2KeyJ;

    [DataRef("system.switches.S_CDU2_KEY_K", 1, false)]
    internal NullableIntDataBinding Cdu2KeyK => _cdu2KeyK;

    [DataRef("system.switches.S_CDU2_KEY_L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyL => _cdu2KeyL;

    [DataRef("system.switches.S_CDU2_KEY_LEGS", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLegs => _cdu2KeyLegs;

    /// <summary>
    /// Second-keypad line-select properties. They use the same LSK-number-side spelling and
    /// left-right pairing as the first keypad.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk1L => _cdu2KeyLsk1L;

    [DataRef("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk1R => _cdu2KeyLsk1R;

    [DataRef("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk2L => _cdu2KeyLsk2L;

    [DataRef("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk2R => _cdu2KeyLsk2R;

    [DataRef("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk3L => _cdu2KeyLsk3L;

    [DataRef("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk3R => _cdu2KeyLsk3R;

    [DataRef("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk4L => _cdu2KeyLsk4L;

    [DataRef("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk4R => _cdu2KeyLsk4R;

    [DataRef("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk5L => _cdu2KeyLsk5L;

    [DataRef("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk5R => _cdu2KeyLsk5R;

    [DataRef("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk6L => _cdu2KeyLsk6L;

    [DataRef("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyLsk6R => _cdu2KeyLsk6R;

    [DataRef("system.switches.S_CDU2_KEY_M", 1, false)]
    internal NullableIntDataBinding Cdu2KeyM => _cdu2KeyM;

    [DataRef("system.switches.S_CDU2_KEY_MENU", 1, false)]
    internal NullableIntDataBinding Cdu2KeyMenu => _cdu2KeyMenu;

    [DataRef("system.switches.S_CDU2_KEY_MINUS", 1, false)]
    internal NullableIntDataBinding Cdu2KeyMinus => _cdu2KeyMinus;

    [DataRef("system.switches.S_CDU2_KEY_N", 1, false)]
    internal NullableIntDataBinding Cdu2KeyN => _cdu2KeyN;

    [DataRef("system.switches.S_CDU2_KEY_N1_LIMIT", 1, false)]
    internal NullableIntDataBinding Cdu2KeyN1Limit => _cdu2KeyN1Limit;

    [DataRef("system.switches.S_CDU2_KEY_NEXT_PAGE", 1, false)]
    internal NullableIntDataBinding Cdu2KeyNextPage => _cdu2KeyNextPage;

    [DataRef("system.switches.S_CDU2_KEY_O", 1, false)]
    internal NullableIntDataBinding Cdu2KeyO => _cdu2KeyO;

    [DataRef("system.switches.S_CDU2_KEY_P", 1, false)]
    internal NullableIntDataBinding Cdu2KeyP => _cdu2KeyP;

    [DataRef("system.switches.S_CDU2_KEY_PREV_PAGE", 1, false)]
    internal NullableIntDataBinding Cdu2KeyPrevPage => _cdu2KeyPrevPage;

    [DataRef("system.switches.S_CDU2_KEY_PROG", 1, false)]
    internal NullableIntDataBinding Cdu2KeyProg => _cdu2KeyProg;

    [DataRef("system.switches.S_CDU2_KEY_Q", 1, false)]
    internal NullableIntDataBinding Cdu2KeyQ => _cdu2KeyQ;

    [DataRef("system.switches.S_CDU2_KEY_R", 1, false)]
    internal NullableIntDataBinding Cdu2KeyR => _cdu2KeyR;

    [DataRef("system.switches.S_CDU2_KEY_RTE", 1, false)]
    internal NullableIntDataBinding Cdu2KeyRte => _cdu2KeyRte;

    [DataRef("system.switches.S_CDU2_KEY_S", 1, false)]
    internal NullableIntDataBinding Cdu2KeyS => _cdu2KeyS;

    [DataRef("system.switches.S_CDU2_KEY_SLASH", 1, false)]
    internal NullableIntDataBinding Cdu2KeySlash => _cdu2KeySlash;

    [DataRef("system.switches.S_CDU2_KEY_SPACE", 1, false)]
    internal NullableIntDataBinding Cdu2KeySpace => _cdu2KeySpace;

    [DataRef("system.switches.S_CDU2_KEY_T", 1, false)]
    internal NullableIntDataBinding Cdu2KeyT => _cdu2KeyT;

    [DataRef("system.switches.S_CDU2_KEY_U", 1, false)]
    internal NullableIntDataBinding Cdu2KeyU => _cdu2KeyU;

    [DataRef("system.switches.S_CDU2_KEY_V", 1, false)]
    internal NullableIntDataBinding Cdu2KeyV => _cdu2KeyV;

    /// <summary>
    /// The VNAV key path on the second keypad is separate from system.switches.S_MCP_VNAV on the
    /// MCP. The two properties are bound to different fields despite the shared name.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_VNAV", 1, false)]
    internal NullableIntDataBinding Cdu2KeyVnav => _cdu2KeyVnav;

    [DataRef("system.switches.S_CDU2_KEY_W", 1, false)]
    internal NullableIntDataBinding Cdu2KeyW => _cdu2KeyW;

    [DataRef("system.switches.S_CDU2_KEY_X", 1, false)]
    internal NullableIntDataBinding Cdu2KeyX => _cdu2KeyX;

    [DataRef("system.switches.S_CDU2_KEY_Y", 1, false)]
    internal NullableIntDataBinding Cdu2KeyY => _cdu2KeyY;

    /// <summary>
    /// Final property, paired with the last field and the last constructor assignment, which closes
    /// all three parallel lists together.
    /// </summary>
    [DataRef("system.switches.S_CDU2_KEY_Z", 1, false)]
    internal NullableIntDataBinding Cdu2KeyZ => _cdu2KeyZ;
}
