/*
 * Holds one NullableIntValueBinding for each control on two EFIS sides and the general part of an
 * FCU panel, and on two CDU keyboards. Each binding is returned by a get-only property whose
 * ValueBindingAttribute names a path under system.switches, system.encoders or system.analog. The
 * constructor fills all 192 readonly fields from SimObjectFactory.zo, then makes two
 * ControlInvoker calls on the finished instance. ReadChunk walks a byte array from index 0 with
 * one shared cursor. It reads six fixed values first, then runs a loop in which an integer state
 * chooses which group of values to read next, and it returns the final cursor. ReadChunk never
 * names the fields directly; its targets come from FieldTable accessors.
 */
using System;
using ProSimSDK;

/// <summary>
/// Derives from ChunkReaderBase and overrides its ReadChunk. All other members are private readonly
/// fields or get-only properties, so callers reach a control only through its property and cannot
/// replace the object it returns. Because the fields are readonly, the constructor is the only
/// place they are set. Adding a control means adding a field, a constructor line and a property
/// together, each in the same relative position as its neighbours.
/// </summary>
internal class CockpitPanelState : ChunkReaderBase
{
    /// <summary>
    /// First of fourteen EFIS1 fields. The first thirteen have properties tagged with
    /// system.switches paths, and the fourteenth, the baro encoder, has one tagged with a
    /// system.encoders path. The EFIS2 block below repeats these fourteen names in the same order,
    /// and the constructor assigns both blocks in that sequence, so the three listings can be
    /// checked side by side.
    /// </summary>
    private readonly NullableIntValueBinding _fcuEfis1Fd;

    private readonly NullableIntValueBinding _fcuEfis1Ls;

    private readonly NullableIntValueBinding _fcuEfis1Cstr;

    private readonly NullableIntValueBinding _fcuEfis1Wpt;

    private readonly NullableIntValueBinding _fcuEfis1Vord;

    private readonly NullableIntValueBinding _fcuEfis1Ndb;

    private readonly NullableIntValueBinding _fcuEfis1Arpt;

    /// <summary>
    /// Baro mode and baro standard are separate fields with separate switch paths. The baro encoder
    /// stays apart from them at the end of the EFIS1 group.
    /// </summary>
    private readonly NullableIntValueBinding _fcuEfis1BaroMode;

    private readonly NullableIntValueBinding _fcuEfis1BaroStd;

    private readonly NullableIntValueBinding _fcuEfis1Nav1;

    private readonly NullableIntValueBinding _fcuEfis1Nav2;

    private readonly NullableIntValueBinding _fcuEfis1NdMode;

    private readonly NullableIntValueBinding _fcuEfis1NdZoom;

    /// <summary>
    /// Last EFIS1 field and the only one in the group whose property uses a system.encoders path
    /// and the integer -1 in its attribute.
    /// </summary>
    private readonly NullableIntValueBinding _fcuEfis1BaroEncoder;

    /// <summary>
    /// EFIS2 counterpart of the EFIS1 block, in identical order. Each name differs from its EFIS1
    /// twin only by the digit, and each matching property path differs only by S_FCU_EFIS2 in place
    /// of S_FCU_EFIS1.
    /// </summary>
    private readonly NullableIntValueBinding _fcuEfis2Fd;

    private readonly NullableIntValueBinding _fcuEfis2Ls;

    private readonly NullableIntValueBinding _fcuEfis2Cstr;

    private readonly NullableIntValueBinding _fcuEfis2Wpt;

    private readonly NullableIntValueBinding _fcuEfis2Vord;

    private readonly NullableIntValueBinding _fcuEfis2Ndb;

    private readonly NullableIntValueBinding _fcuEfis2Arpt;

    private readonly NullableIntValueBinding _fcuEfis2BaroMode;

    private readonly NullableIntValueBinding _fcuEfis2BaroStd;

    private readonly NullableIntValueBinding _fcuEfis2Nav1;

    private readonly NullableIntValueBinding _fcuEfis2Nav2;

    private readonly NullableIntValueBinding _fcuEfis2NdMode;

    private readonly NullableIntValueBinding _fcuEfis2NdZoom;

    /// <summary>
    /// Closes the EFIS2 block, mirroring _fcuEfis1BaroEncoder, with its own system.encoders path.
    /// </summary>
    private readonly NullableIntValueBinding _fcuEfis2BaroEncoder;

    /// <summary>
    /// Start of twenty FCU fields tied to neither EFIS side. The first fourteen have properties
    /// with system.switches paths. From _fcuAltitudeEncoder on, the paths move to system.encoders
    /// and system.analog, and the attribute integer changes from 1 to -1.
    /// </summary>
    private readonly NullableIntValueBinding _fcuSpdMach;

    private readonly NullableIntValueBinding _fcuHdgVsTrkFpa;

    private readonly NullableIntValueBinding _fcuMetricAlt;

    private readonly NullableIntValueBinding _fcuLoc;

    private readonly NullableIntValueBinding _fcuAp1;

    private readonly NullableIntValueBinding _fcuAp2;

    private readonly NullableIntValueBinding _fcuAthr;

    private readonly NullableIntValueBinding _fcuExped;

    private readonly NullableIntValueBinding _fcuAppr;

    /// <summary>
    /// Speed, heading, altitude scale, altitude and vertical speed appear here as switch bindings.
    /// Their encoder bindings follow as separate fields, so one control name can own more than one
    /// binding.
    /// </summary>
    private readonly NullableIntValueBinding _fcuSpeed;

    private readonly NullableIntValueBinding _fcuHeading;

    private readonly NullableIntValueBinding _fcuAltitudeScale;

    private readonly NullableIntValueBinding _fcuAltitude;

    private readonly NullableIntValueBinding _fcuVerticalSpeed;

    /// <summary>
    /// The altitude, heading, speed and vertical speed encoders sit together. Speed and vertical
    /// speed also have an analog partner, so those two are reachable through three bindings each
    /// when the switch field is counted.
    /// </summary>
    private readonly NullableIntValueBinding _fcuAltitudeEncoder;

    private readonly NullableIntValueBinding _fcuHeadingEncoder;

    private readonly NullableIntValueBinding _fcuSpeedEncoder;

    /// <summary>
    /// Analog partner of _fcuSpeedEncoder. Its property uses a system.analog path, the third path
    /// family in this class after switches and encoders. Only this field and _fcuVsAnalog use it.
    /// </summary>
    private readonly NullableIntValueBinding _fcuSpeedAnalog;

    private readonly NullableIntValueBinding _fcuVsEncoder;

    private readonly NullableIntValueBinding _fcuVsAnalog;

    /// <summary>
    /// First of seventy-two CDU1 fields. The block holds twelve line select keys (six left, six
    /// right), two brightness buttons, twelve page keys, four arrows, twelve numeric-pad keys,
    /// twenty-six letters and four editing keys. Every one of their properties carries a
    /// system.switches path with the attribute integer 1.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1Lsk1L;

    private readonly NullableIntValueBinding _cdu1Lsk2L;

    private readonly NullableIntValueBinding _cdu1Lsk3L;

    private readonly NullableIntValueBinding _cdu1Lsk4L;

    private readonly NullableIntValueBinding _cdu1Lsk5L;

    private readonly NullableIntValueBinding _cdu1Lsk6L;

    /// <summary>
    /// Right-hand line select keys follow the six left ones. Their numbering restarts at 1, so
    /// Lsk1R has the same row number as Lsk1L.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1Lsk1R;

    private readonly NullableIntValueBinding _cdu1Lsk2R;

    private readonly NullableIntValueBinding _cdu1Lsk3R;

    private readonly NullableIntValueBinding _cdu1Lsk4R;

    private readonly NullableIntValueBinding _cdu1Lsk5R;

    private readonly NullableIntValueBinding _cdu1Lsk6R;

    /// <summary>
    /// The two brightness buttons sit between the line select keys and the page keys, in both the
    /// field list and the constructor. Their attribute paths leave out the KEY_ segment that every
    /// other CDU path includes.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1BrightnessUp;

    private readonly NullableIntValueBinding _cdu1BrightnessDown;

    /// <summary>
    /// Twelve page keys, from DIR through AIRPORT. Both CDU blocks list them in the same order.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1KeyDir;

    private readonly NullableIntValueBinding _cdu1KeyProg;

    private readonly NullableIntValueBinding _cdu1KeyPerf;

    private readonly NullableIntValueBinding _cdu1KeyInit;

    private readonly NullableIntValueBinding _cdu1KeyData;

    private readonly NullableIntValueBinding _cdu1KeyFpln;

    private readonly NullableIntValueBinding _cdu1KeyRadNav;

    private readonly NullableIntValueBinding _cdu1KeyFuelPred;

    private readonly NullableIntValueBinding _cdu1KeySecFpln;

    private readonly NullableIntValueBinding _cdu1KeyAtcCom;

    private readonly NullableIntValueBinding _cdu1KeyMenu;

    private readonly NullableIntValueBinding _cdu1KeyAirport;

    /// <summary>
    /// Four arrow keys, in the order left, up, right, down. The same order appears in the
    /// constructor and in the properties.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1KeyArrowLeft;

    private readonly NullableIntValueBinding _cdu1KeyArrowUp;

    private readonly NullableIntValueBinding _cdu1KeyArrowRight;

    private readonly NullableIntValueBinding _cdu1KeyArrowDown;

    /// <summary>
    /// The numeric pad is listed as 1 to 9, then DOT, 0 and MINUS, so _cdu1Key0 comes after
    /// _cdu1KeyDot rather than before _cdu1Key1. Code that walks these fields in declaration order
    /// must not expect digit order.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1Key1;

    private readonly NullableIntValueBinding _cdu1Key2;

    private readonly NullableIntValueBinding _cdu1Key3;

    private readonly NullableIntValueBinding _cdu1Key4;

    private readonly NullableIntValueBinding _cdu1Key5;

    private readonly NullableIntValueBinding _cdu1Key6;

    private readonly NullableIntValueBinding _cdu1Key7;

    private readonly NullableIntValueBinding _cdu1Key8;

    private readonly NullableIntValueBinding _cdu1Key9;

    private readonly NullableIntValueBinding _cdu1KeyDot;

    private readonly NullableIntValueBinding _cdu1Key0;

    private readonly NullableIntValueBinding _cdu1KeyMinus;

    /// <summary>
    /// Letters A to Z, one field each, in alphabetical order.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1KeyA;

    private readonly NullableIntValueBinding _cdu1KeyB;

    private readonly NullableIntValueBinding _cdu1KeyC;

    private readonly NullableIntValueBinding _cdu1KeyD;

    private readonly NullableIntValueBinding _cdu1KeyE;

    private readonly NullableIntValueBinding _cdu1KeyF;

    private readonly NullableIntValueBinding _cdu1KeyG;

    private readonly NullableIntValueBinding _cdu1KeyH;

    private readonly NullableIntValueBinding _cdu1KeyI;

    private readonly NullableIntValueBinding _cdu1KeyJ;

    private readonly NullableIntValueBinding _cdu1KeyK;

    private readonly NullableIntValueBinding _cdu1KeyL;

    private readonly NullableIntValueBinding _cdu1KeyM;

    private readonly NullableIntValueBinding _cdu1KeyN;

    private readonly NullableIntValueBinding _cdu1KeyO;

    private readonly NullableIntValueBinding _cdu1KeyP;

    private readonly NullableIntValueBinding _cdu1KeyQ;

    private readonly NullableIntValueBinding _cdu1KeyR;

    private readonly NullableIntValueBinding _cdu1KeyS;

    private readonly NullableIntValueBinding _cdu1KeyT;

    private readonly NullableIntValueBinding _cdu1KeyU;

    private readonly NullableIntValueBinding _cdu1KeyV;

    private readonly NullableIntValueBinding _cdu1KeyW;

    private readonly NullableIntValueBinding _cdu1KeyX;

    private readonly NullableIntValueBinding _cdu1KeyY;

    private readonly NullableIntValueBinding _cdu1KeyZ;

    /// <summary>
    /// Four editing keys close the CDU1 block: SLASH, SPACE, OVFLY and CLEAR.
    /// </summary>
    private readonly NullableIntValueBinding _cdu1KeySlash;

    private readonly NullableIntValueBinding _cdu1KeySpace;

    private readonly NullableIntValueBinding _cdu1KeyOvfly;

    private readonly NullableIntValueBinding _cdu1KeyClear;

    /// <summary>
    /// First of seventy-two CDU2 fields. This block matches CDU1 one to one in count, order and
    /// naming, and differs only in the digit after cdu.
    /// </summary>
    private readonly NullableIntValueBinding _cdu2Lsk1L;

    private readonly NullableIntValueBinding _cdu2Lsk2L;

    private readonly NullableIntValueBinding _cdu2Lsk3L;

    private readonly NullableIntValueBinding _cdu2Lsk4L;

    private readonly NullableIntValueBinding _cdu2Lsk5L;

    private readonly NullableIntValueBinding _cdu2Lsk6L;

    private readonly NullableIntValueBinding _cdu2Lsk1R;

    private readonly NullableIntValueBinding _cdu2Lsk2R;

    private readonly NullableIntValueBinding _cdu2Lsk3R;

    private readonly NullableIntValueBinding _cdu2Lsk4R;

    private readonly NullableIntValueBinding _cdu2Lsk5R;

    private readonly NullableIntValueBinding _cdu2Lsk6R;

    private readonly NullableIntValueBinding _cdu2BrightnessUp;

    private readonly NullableIntValueBinding _cdu2BrightnessDown;

    private readonly NullableIntValueBinding _cdu2KeyDir;

    private readonly NullableIntValueBinding _cdu2KeyProg;

    private readonly NullableIntValueBinding _cdu2KeyPerf;

    private readonly NullableIntValueBinding _cdu2KeyInit;

    private readonly NullableIntValueBinding _cdu2KeyData;

    private readonly NullableIntValueBinding _cdu2KeyFpln;

    private readonly NullableIntValueBinding _cdu2KeyRadNav;

    private readonly NullableIntValueBinding _cdu2KeyFuelPred;

    private readonly NullableIntValueBinding _cdu2KeySecFpln;

    private readonly NullableIntValueBinding _cdu2KeyAtcCom;

    private readonly NullableIntValueBinding _cdu2KeyMenu;

    private readonly NullableIntValueBinding _cdu2KeyAirport;

    private readonly NullableIntValueBinding _cdu2KeyArrowLeft;

    private readonly NullableIntValueBinding _cdu2KeyArrowUp;

    private readonly NullableIntValueBinding _cdu2KeyArrowRight;

    private readonly NullableIntValueBinding _cdu2KeyArrowDown;

    /// <summary>
    /// The CDU2 numeric pad keeps the CDU1 ordering: 1 to 9, then DOT, then 0, then MINUS.
    /// </summary>
    private readonly NullableIntValueBinding _cdu2Key1;

    private readonly NullableIntValueBinding _cdu2Key2;

    private readonly NullableIntValueBinding _cdu2Key3;

    private readonly NullableIntValueBinding _cdu2Key4;

    private readonly NullableIntValueBinding _cdu2Key5;

    private readonly NullableIntValueBinding _cdu2Key6;

    private readonly NullableIntValueBinding _cdu2Key7;

    private readonly NullableIntValueBinding _cdu2Key8;

    private readonly NullableIntValueBinding _cdu2Key9;

    private readonly NullableIntValueBinding _cdu2KeyDot;

    private readonly NullableIntValueBinding _cdu2Key0;

    private readonly NullableIntValueBinding _cdu2KeyMinus;

    private readonly NullableIntValueBinding _cdu2KeyA;

    private readonly NullableIntValueBinding _cdu2KeyB;

    private readonly NullableIntValueBinding _cdu2KeyC;

    private readonly NullableIntValueBinding _cdu2KeyD;

    private readonly NullableIntValueBinding _cdu2KeyE;

    private readonly NullableIntValueBinding _cdu2KeyF;

    private readonly NullableIntValueBinding _cdu2KeyG;

    private readonly NullableIntValueBinding _cdu2KeyH;

    private readonly NullableIntValueBinding _cdu2KeyI;

    private readonly NullableIntValueBinding _cdu2KeyJ;

    private readonly NullableIntValueBinding _cdu2KeyK;

    private readonly NullableIntValueBinding _cdu2KeyL;

    private readonly NullableIntValueBinding _cdu2KeyM;

    private readonly NullableIntValueBinding _cdu2KeyN;

    private readonly NullableIntValueBinding _cdu2KeyO;

    private readonly NullableIntValueBinding _cdu2KeyP;

    private readonly NullableIntValueBinding _cdu2KeyQ;

    private readonly NullableIntValueBinding _cdu2KeyR;

    private readonly NullableIntValueBinding _cdu2KeyS;

    private readonly NullableIntValueBinding _cdu2KeyT;

    private readonly NullableIntValueBinding _cdu2KeyU;

    private readonly NullableIntValueBinding _cdu2KeyV;

    private readonly NullableIntValueBinding _cdu2KeyW;

    private readonly NullableIntValueBinding _cdu2KeyX;

    private readonly NullableIntValueBinding _cdu2KeyY;

    private readonly NullableIntValueBinding _cdu2KeyZ;

    private readonly NullableIntValueBinding _cdu2KeySlash;

    private readonly NullableIntValueBinding _cdu2KeySpace;

    private readonly NullableIntValueBinding _cdu2KeyOvfly;

    /// <summary>
    /// Last field. The constructor's final assignment and the class's final property also refer to
    /// it, so controls added after it need matching lines after those too.
    /// </summary>
    private readonly NullableIntValueBinding _cdu2KeyClear;

    /// <summary>
    /// Assigns all 192 readonly fields before any other work. Each field gets the object returned
    /// by its own SimObjectFactory.zo call, cast to NullableIntValueBinding. If a call returns an
    /// object of another type, the cast throws InvalidCastException and no instance is produced. A
    /// null return passes the cast and leaves that field null. The two ControlInvoker calls at the
    /// end run only after every assignment, so they receive an instance whose fields are all set.
    /// </summary>
    internal CockpitPanelState()
    {
        // Assignments follow declaration order: EFIS1, EFIS2, general FCU, CDU1, CDU2. Each field
        // takes the result of a call made just for it.
        _fcuEfis1Fd = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Ls = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Cstr = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Wpt = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Vord = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Ndb = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Arpt = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1BaroMode = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1BaroStd = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Nav1 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1Nav2 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1NdMode = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1NdZoom = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis1BaroEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // EFIS2 assignments, in the same fourteen-slot order as EFIS1 above.
        _fcuEfis2Fd = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Ls = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Cstr = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Wpt = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Vord = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Ndb = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Arpt = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2BaroMode = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2BaroStd = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Nav1 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2Nav2 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2NdMode = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2NdZoom = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuEfis2BaroEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // Twenty general FCU assignments, switch bindings first, then encoder and analog bindings.
        _fcuSpdMach = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuHdgVsTrkFpa = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuMetricAlt = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuLoc = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAp1 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAp2 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAthr = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuExped = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAppr = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuSpeed = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuHeading = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAltitudeScale = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAltitude = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuVerticalSpeed = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuAltitudeEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuHeadingEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuSpeedEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuSpeedAnalog = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuVsEncoder = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _fcuVsAnalog = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // Seventy-two CDU1 assignments, from the first left line select key to CLEAR.
        _cdu1Lsk1L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk2L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk3L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk4L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk5L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk6L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk1R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk2R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk3R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk4R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk5R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Lsk6R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1BrightnessUp = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1BrightnessDown = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyDir = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyProg = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyPerf = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyInit = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyData = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyFpln = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyRadNav = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyFuelPred = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeySecFpln = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyAtcCom = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyMenu = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyAirport = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyArrowLeft = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyArrowUp = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyArrowRight = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyArrowDown = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key1 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key2 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key3 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key4 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key5 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key6 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key7 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key8 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key9 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyDot = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1Key0 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyMinus = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyA = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyB = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyC = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyD = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyE = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyF = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyG = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyH = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyI = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyJ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyK = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyL = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyM = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyN = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyO = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyP = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyQ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyR = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyS = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyT = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyU = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyV = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyW = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyX = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyY = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyZ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeySlash = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeySpace = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyOvfly = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu1KeyClear = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // CDU2 assignments match the CDU1 lines one for one, with cdu2 in every field name.
        _cdu2Lsk1L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk2L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk3L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk4L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk5L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk6L = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk1R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk2R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk3R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk4R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk5R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Lsk6R = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2BrightnessUp = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2BrightnessDown = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyDir = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyProg = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyPerf = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyInit = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyData = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyFpln = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyRadNav = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyFuelPred = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeySecFpln = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyAtcCom = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyMenu = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyAirport = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyArrowLeft = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyArrowUp = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyArrowRight = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyArrowDown = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key1 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key2 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key3 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key4 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key5 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key6 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key7 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key8 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key9 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyDot = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2Key0 = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyMinus = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyA = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyB = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyC = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyD = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyE = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyF = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyG = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyH = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyI = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyJ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyK = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyL = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyM = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyN = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyO = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyP = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyQ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyR = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyS = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyT = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyU = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyV = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyW = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyX = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyY = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyZ = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeySlash = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeySpace = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        _cdu2KeyOvfly = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // Final assignment. Every field is now set, which the two calls below rely on.
        _cdu2KeyClear = (NullableIntValueBinding)SimObjectFactory.zo.Invoke();
        // Passes this instance and the constant 3 to ControlInvoker.nj. It runs before the nk call
        // and after every field assignment. Moving it above the assignments would pass an instance
        // whose binding fields still hold their default of null.
        ControlInvoker.nj.Invoke(this, 3);
        // Computes one integer and passes it with this instance to ControlInvoker.nk. The integer
        // is ObjectIndexer.aau's result for the System.Type that FieldTable.nw returns for this
        // instance, plus 4, plus 4, plus SizeHelper.lj for this instance, plus 1. For example, if
        // aau gives 10 and lj gives 2, the argument is 10 + 4 + 4 + 2 + 1 = 21. The explicit cast
        // to System.Type throws if FieldTable.nw returns an object of another type.
        ControlInvoker.nk.Invoke(this, ObjectIndexer.aau.Invoke((System.Type)FieldTable.nw.Invoke(this), this) + 4 + 4 + SizeHelper.lj.Invoke(this) + 1);
    }

    /// <summary>
    /// Reads values from data starting at index 0 and returns the cursor position reached. Six
    /// header values are read first. After that, a state integer decides on each turn which group
    /// of values to read next, so read order follows the state sequence, not the order in which the
    /// cases are written. Apart from exceptions thrown by the readers, the only way out is the
    /// switch's default branch, which returns.
    /// </summary>
    internal override int ReadChunk(byte[] data)
    {
        // Two counts. Case 98 reads firstCount and case 42 reads secondCount, and cases 88 and 9
        // pass them on. Both start at 0 and are declared outside the loops, so they keep their
        // values across restarts. If case 88 or 9 runs before the case that reads its count, it
        // passes 0.
        int firstCount = 0, secondCount = 0;
        // Single cursor shared by every read in the call. Each reader receives it by ref and can
        // move it, and it is what the method returns. Header reads, case reads and reads after a
        // restart all add to the same position.
        int offset = 0;
        // Six header values, read in a fixed order with ValueReader.aaz. Each is passed to
        // ControlInvoker.nl with the object that FieldTable.re, rf, rg, rh, ri or rj returns for
        // this instance. They run once per call, before the loop, whatever path the loop takes
        // later.
        ControlInvoker.nl.Invoke(FieldTable.re.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        ControlInvoker.nl.Invoke(FieldTable.rf.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        ControlInvoker.nl.Invoke(FieldTable.rg.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        ControlInvoker.nl.Invoke(FieldTable.rh.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        ControlInvoker.nl.Invoke(FieldTable.ri.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        ControlInvoker.nl.Invoke(FieldTable.rj.Invoke(this), ValueReader.aaz.Invoke(data, ref offset));
        // The outer loop only restarts the inner one. Each pass resets state to the starting
        // constant and clears restart. offset, firstCount and secondCount are not reset, so after
        // a restart reading continues from where the last case stopped.
        while (true)
        {
            // Starting state. Each pass of the outer loop begins from this same value.
            int state = -1022867033;
            // Only case 67 sets this. When it becomes true, the inner loop ends and control goes
            // back to the outer loop, which resets the state.
            bool restart = false;
            while (!restart)
            {
                // Each turn passes the current state to Module1.gs. Its result both chooses the
                // case and serves as the key for the next state.
                int hashed = Module1.gs(state);
                // The same 32 bits read as unsigned. Casting key back with (int)key inside the
                // cases gives exactly hashed again. The unsigned form keeps the remainder below
                // non-negative.
                uint key = (uint)hashed;
                // The unsigned value modulo 107 is always in 0 to 106. For example, a hashed value
                // of -5 becomes 4294967291 as a uint, and 4294967291 % 107 is 24, so case 24 runs.
                // A hashed value of 214 gives remainder 0 and runs case 0. Every remainder in that
                // range has its own case except 29, which falls to default.
                switch ((uint)hashed % 107u)
                {
                    // Restart branch. It reads nothing and sets the flag, and the continue ends
                    // the inner loop, so the outer loop starts again from the starting state with
                    // the cursor where it was.
                    case 67u:
                        restart = true;
                        continue;
                    // Typical case shape. It reads one value with BitReader.aba and passes it to
                    // ControlInvoker.nl with the object FieldTable.yk gives for this instance. The
                    // next state is key times one constant, XOR another. The int product wraps on
                    // overflow unless the project turns on checked arithmetic. With key 58, the
                    // true product 105940712986 wraps to -1433469414 before the XOR.
                    case 58u:
                        ControlInvoker.nl.Invoke(FieldTable.yk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1826564017 ^ 1713677715;
                        continue;
                    // Two aba reads in a row, each with its own FieldTable accessor. Both use the
                    // shared cursor, so swapping the two calls would give each read value to the
                    // other target.
                    case 100u:
                        ControlInvoker.nl.Invoke(FieldTable.vo.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 135320332 ^ -828207862;
                        continue;
                    // The next state here is a fixed constant, not a value derived from key.
                    // Whatever this turn's key was, the following turn passes the same input to
                    // gs.
                    case 54u:
                        ControlInvoker.nl.Invoke(FieldTable.rm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = -177625643;
                        continue;
                    // Pairs ro and rp. As in every two-read case, the first read value goes to the
                    // first accessor.
                    case 87u:
                        ControlInvoker.nl.Invoke(FieldTable.ro.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.rp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1726066760 ^ -631316158;
                        continue;
                    case 64u:
                        ControlInvoker.nl.Invoke(FieldTable.xp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -229321585 ^ -716833268;
                        continue;
                    case 46u:
                        ControlInvoker.nl.Invoke(FieldTable.tl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 121080025 ^ 759482600;
                        continue;
                    // Cases differ only in which FieldTable accessors they use and how many aba
                    // reads they make. Each read can move the shared cursor, so adding or removing
                    // a read in any case shifts the position of every later read in the call.
                    case 38u:
                        ControlInvoker.nl.Invoke(FieldTable.ut.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.uu.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1011997356 ^ 871934625;
                        continue;
                    case 43u:
                        ControlInvoker.nl.Invoke(FieldTable.wv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ww.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 749422902 ^ -37179030;
                        continue;
                    // Single read for vl. The next state follows the usual key-times-constant,
                    // XOR-constant rule.
                    case 85u:
                        ControlInvoker.nl.Invoke(FieldTable.vl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -965708093 ^ 1318969558;
                        continue;
                    case 73u:
                        ControlInvoker.nl.Invoke(FieldTable.sg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1852354705 ^ -866686113;
                        continue;
                    // Four reads in one case, in the fixed order te, tf, tg, th.
                    case 84u:
                        ControlInvoker.nl.Invoke(FieldTable.te.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.th.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1851950019 ^ -1279775180;
                        continue;
                    case 51u:
                        ControlInvoker.nl.Invoke(FieldTable.rn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1330252757 ^ -43380870;
                        continue;
                    // Three reads for sq, sr and ss, then the state update. No state is computed
                    // between the reads, so the three always happen together once this case is
                    // chosen.
                    case 81u:
                        ControlInvoker.nl.Invoke(FieldTable.sq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ss.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1846758503 ^ 321279062;
                        continue;
                    case 52u:
                        ControlInvoker.nl.Invoke(FieldTable.wp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 2111600173 ^ -1157842058;
                        continue;
                    case 5u:
                        ControlInvoker.nl.Invoke(FieldTable.xf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -46682910 ^ 1991681217;
                        continue;
                    case 103u:
                        ControlInvoker.nl.Invoke(FieldTable.xe.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -2130179289 ^ -917693108;
                        continue;
                    // First of two cases whose next state depends on the data. One value is read
                    // with ValueReader.aaz and compared with 1. The constant picked is XORed with
                    // key times 1865292077. The next case therefore depends on the stream's
                    // content as well as the previous state.
                    case 96u:
                        int firstBranch;
                        // Only a value of exactly 1 takes the second constant. Every other value,
                        // including 0 and negatives, takes the first.
                        if (!(ValueReader.aaz.Invoke(data, ref offset) == 1))
                        {
                            firstBranch = 537994360;
                        }
                        else
                        {
                            firstBranch = -819337403;
                        }
                        // The operands are written as constant XOR product here, the reverse of
                        // most cases. XOR is commutative, so the result is the same either way.
                        state = firstBranch ^ (int)key * 1865292077;
                        continue;
                    case 20u:
                        ControlInvoker.nl.Invoke(FieldTable.wc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -102783927 ^ -1093252174;
                        continue;
                    // Three reads for vb, vc and vd.
                    case 78u:
                        ControlInvoker.nl.Invoke(FieldTable.vb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vd.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1520877862 ^ -1746780419;
                        continue;
                    // Four reads for yg through yj. Case 58 reads yk and case 79 reads yl, but
                    // which of these runs first depends on the state sequence, not on the accessor
                    // names.
                    case 19u:
                        ControlInvoker.nl.Invoke(FieldTable.yg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yi.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -836467990 ^ -92311229;
                        continue;
                    case 95u:
                        ControlInvoker.nl.Invoke(FieldTable.ud.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1969112192 ^ 222318514;
                        continue;
                    case 13u:
                        ControlInvoker.nl.Invoke(FieldTable.tb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.td.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -536084718 ^ -653848643;
                        continue;
                    case 49u:
                        ControlInvoker.nl.Invoke(FieldTable.xd.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1264843494 ^ -52938880;
                        continue;
                    case 74u:
                        ControlInvoker.nl.Invoke(FieldTable.ve.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 438122997 ^ 1700663162;
                        continue;
                    // Passes firstCount, not a freshly read value, to ControlInvoker.nm with the
                    // object FieldTable.rk gives for this instance. It reads nothing and leaves
                    // the cursor where it is. This and case 9 are the only nm calls in the method.
                    case 88u:
                        ControlInvoker.nm.Invoke(FieldTable.rk.Invoke(this), firstCount);
                        state = (int)key * -1782622025 ^ -210155034;
                        continue;
                    case 36u:
                        ControlInvoker.nl.Invoke(FieldTable.tu.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1271869414 ^ 1738941949;
                        continue;
                    case 79u:
                        ControlInvoker.nl.Invoke(FieldTable.yl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1690705360 ^ 1778704357;
                        continue;
                    case 60u:
                        ControlInvoker.nl.Invoke(FieldTable.rz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sa.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -486139806 ^ 551117563;
                        continue;
                    case 1u:
                        ControlInvoker.nl.Invoke(FieldTable.xr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1928160188 ^ 1567832749;
                        continue;
                    // Second data-dependent case, with the same shape as case 96. A value equal to
                    // 1 picks one constant and anything else picks the other, XORed with key times
                    // 1109418194.
                    case 21u:
                        int secondBranch;
                        if (!(ValueReader.aaz.Invoke(data, ref offset) == 1))
                        {
                            secondBranch = -1976415081;
                        }
                        else
                        {
                            secondBranch = -1812814661;
                        }
                        state = secondBranch ^ (int)key * 1109418194;
                        continue;
                    // Four reads for rv, rw, rx and ry.
                    case 25u:
                        ControlInvoker.nl.Invoke(FieldTable.rv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.rw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.rx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ry.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -988172822 ^ -1413099316;
                        continue;
                    case 105u:
                        ControlInvoker.nl.Invoke(FieldTable.ty.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1457960883 ^ 1782847789;
                        continue;
                    // Six reads in a row, ending with the accessor jzRFp. All six use the shared
                    // cursor before the next state is computed.
                    case 91u:
                        ControlInvoker.nl.Invoke(FieldTable.wk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wo.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.jzRFp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1306280892 ^ 974620798;
                        continue;
                    // Stores a value read with ValueReader.aaz in firstCount instead of passing it
                    // on directly. It has an effect only when case 88 later forwards it. If this
                    // case runs more than once, each read replaces the earlier count.
                    case 98u:
                        firstCount = ValueReader.aaz.Invoke(data, ref offset);
                        state = (int)key * 1269135900 ^ 661453210;
                        continue;
                    case 55u:
                        ControlInvoker.nl.Invoke(FieldTable.tn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.to.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -722937897 ^ -1215676578;
                        continue;
                    case 75u:
                        ControlInvoker.nl.Invoke(FieldTable.uh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ui.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1469764777 ^ -1513676010;
                        continue;
                    // Three reads for sn, so and sp.
                    case 3u:
                        ControlInvoker.nl.Invoke(FieldTable.sn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.so.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1279409374 ^ 1984899581;
                        continue;
                    case 4u:
                        ControlInvoker.nl.Invoke(FieldTable.tj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1059055094 ^ -1504316288;
                        continue;
                    case 76u:
                        ControlInvoker.nl.Invoke(FieldTable.sf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 905733833 ^ 447683639;
                        continue;
                    case 8u:
                        ControlInvoker.nl.Invoke(FieldTable.ue.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.uf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -904410879 ^ 20592755;
                        continue;
                    case 86u:
                        ControlInvoker.nl.Invoke(FieldTable.um.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.un.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1066265325 ^ -440618526;
                        continue;
                    case 59u:
                        ControlInvoker.nl.Invoke(FieldTable.wa.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1909188925 ^ 1362637835;
                        continue;
                    case 16u:
                        ControlInvoker.nl.Invoke(FieldTable.xb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 222305110 ^ -1852318708;
                        continue;
                    // Any key that is a multiple of 107 lands here. If key is exactly 0, the
                    // product is 0 and the next state is simply 595767874.
                    case 0u:
                        ControlInvoker.nl.Invoke(FieldTable.xc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -716232661 ^ 595767874;
                        continue;
                    case 12u:
                        ControlInvoker.nl.Invoke(FieldTable.we.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -2094629356 ^ 648643746;
                        continue;
                    case 97u:
                        ControlInvoker.nl.Invoke(FieldTable.tv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 94409506 ^ -744466621;
                        continue;
                    case 48u:
                        ControlInvoker.nl.Invoke(FieldTable.us.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -644732471 ^ -2106601298;
                        continue;
                    case 71u:
                        ControlInvoker.nl.Invoke(FieldTable.wz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xa.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1031053139 ^ -676784362;
                        continue;
                    case 34u:
                        ControlInvoker.nl.Invoke(FieldTable.tt.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 74504355 ^ -1572974617;
                        continue;
                    case 26u:
                        ControlInvoker.nl.Invoke(FieldTable.wt.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wu.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -742374616 ^ 570459865;
                        continue;
                    case 23u:
                        ControlInvoker.nl.Invoke(FieldTable.uk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1239403733 ^ 231606689;
                        continue;
                    // Three reads. The third accessor, ÓÀÿjì, is called the same way as its two
                    // neighbours.
                    case 92u:
                        ControlInvoker.nl.Invoke(FieldTable.vs.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vt.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ÓÀÿjì.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1231356779 ^ -137133360;
                        continue;
                    case 47u:
                        ControlInvoker.nl.Invoke(FieldTable.sj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 627820476 ^ -1390832416;
                        continue;
                    case 41u:
                        ControlInvoker.nl.Invoke(FieldTable.sh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.si.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1598579251 ^ -1282388797;
                        continue;
                    case 40u:
                        ControlInvoker.nl.Invoke(FieldTable.xs.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xt.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1934911453 ^ -1639135921;
                        continue;
                    case 28u:
                        ControlInvoker.nl.Invoke(FieldTable.wd.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1164911799 ^ 558830255;
                        continue;
                    case 106u:
                        ControlInvoker.nl.Invoke(FieldTable.rs.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1087435628 ^ 584562452;
                        continue;
                    case 18u:
                        ControlInvoker.nl.Invoke(FieldTable.vq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1566537573 ^ 1213183319;
                        continue;
                    case 94u:
                        ControlInvoker.nl.Invoke(FieldTable.vg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1439442072 ^ 1799155180;
                        continue;
                    case 7u:
                        ControlInvoker.nl.Invoke(FieldTable.vv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -116974746 ^ 1536081895;
                        continue;
                    // The largest group in the loop: seven aba reads in a row for su through ta.
                    // No other case reads more than six values.
                    case 14u:
                        ControlInvoker.nl.Invoke(FieldTable.su.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sy.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ta.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -171720932 ^ -344001790;
                        continue;
                    // Forwards secondCount with the object FieldTable.rl gives for this instance
                    // through ControlInvoker.nm. It pairs with case 88 and, like it, reads
                    // nothing.
                    case 9u:
                        ControlInvoker.nm.Invoke(FieldTable.rl.Invoke(this), secondCount);
                        state = (int)key * 1439922001 ^ 837904385;
                        continue;
                    case 35u:
                        ControlInvoker.nl.Invoke(FieldTable.rt.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ru.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1027103071 ^ -420627577;
                        continue;
                    // Five reads for xh through xl.
                    case 72u:
                        ControlInvoker.nl.Invoke(FieldTable.xh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xi.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 232437929 ^ -1940840873;
                        continue;
                    case 2u:
                        ControlInvoker.nl.Invoke(FieldTable.vr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1618688893 ^ -2044476141;
                        continue;
                    // Reads secondCount with ValueReader.aaz. Like case 54, it then sets a fixed
                    // next state instead of one derived from key.
                    case 42u:
                        secondCount = ValueReader.aaz.Invoke(data, ref offset);
                        state = 848555838;
                        continue;
                    // Single read for vm, a neighbour of vl in case 85 and vn in case 77. Each of
                    // these is reached only through its own remainder.
                    case 93u:
                        ControlInvoker.nl.Invoke(FieldTable.vm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1035592783 ^ -1333721502;
                        continue;
                    case 82u:
                        ControlInvoker.nl.Invoke(FieldTable.ti.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 614650959 ^ 1582537124;
                        continue;
                    case 99u:
                        ControlInvoker.nl.Invoke(FieldTable.st.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 87111938 ^ -1861658771;
                        continue;
                    case 69u:
                        ControlInvoker.nl.Invoke(FieldTable.ye.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1855961132 ^ -2109715330;
                        continue;
                    case 30u:
                        ControlInvoker.nl.Invoke(FieldTable.xm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1373766081 ^ -261765040;
                        continue;
                    case 89u:
                        ControlInvoker.nl.Invoke(FieldTable.wb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 634815316 ^ -1500372112;
                        continue;
                    case 50u:
                        ControlInvoker.nl.Invoke(FieldTable.wg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1164277452 ^ 1397577314;
                        continue;
                    case 101u:
                        ControlInvoker.nl.Invoke(FieldTable.uw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1421670492 ^ 35128387;
                        continue;
                    case 66u:
                        ControlInvoker.nl.Invoke(FieldTable.wi.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 84592683 ^ 2056950430;
                        continue;
                    // Four reads for tp, tq, tr and ts.
                    case 53u:
                        ControlInvoker.nl.Invoke(FieldTable.tp.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ts.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -826292058 ^ 1917993859;
                        continue;
                    // Four reads for vw, vx, vy and vz.
                    case 90u:
                        ControlInvoker.nl.Invoke(FieldTable.vw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vy.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1761468178 ^ -789316838;
                        continue;
                    case 6u:
                        ControlInvoker.nl.Invoke(FieldTable.uj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1172783106 ^ -1945219965;
                        continue;
                    case 32u:
                        ControlInvoker.nl.Invoke(FieldTable.ub.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.uc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 15279607 ^ 1842913941;
                        continue;
                    case 17u:
                        ControlInvoker.nl.Invoke(FieldTable.wq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 354870619 ^ 542003501;
                        continue;
                    case 56u:
                        ControlInvoker.nl.Invoke(FieldTable.ug.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 401551958 ^ 1044960049;
                        continue;
                    case 31u:
                        ControlInvoker.nl.Invoke(FieldTable.sm.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 704859933 ^ 386360229;
                        continue;
                    case 57u:
                        ControlInvoker.nl.Invoke(FieldTable.rq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 805996171 ^ -438364919;
                        continue;
                    case 27u:
                        ControlInvoker.nl.Invoke(FieldTable.yf.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1589872635 ^ -1067910945;
                        continue;
                    case 83u:
                        ControlInvoker.nl.Invoke(FieldTable.uo.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1292081064 ^ -229547551;
                        continue;
                    // Four reads for vh, vi, vj and vk.
                    case 104u:
                        ControlInvoker.nl.Invoke(FieldTable.vh.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vi.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vj.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.vk.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -396934807 ^ 1110192568;
                        continue;
                    case 62u:
                        ControlInvoker.nl.Invoke(FieldTable.ws.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1779258443 ^ 1491639446;
                        continue;
                    case 15u:
                        ControlInvoker.nl.Invoke(FieldTable.vu.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -433708236 ^ -1309142096;
                        continue;
                    case 45u:
                        ControlInvoker.nl.Invoke(FieldTable.wx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.wy.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 417596343 ^ 837549880;
                        continue;
                    // Three reads for sc, sd and se.
                    case 22u:
                        ControlInvoker.nl.Invoke(FieldTable.sc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.sd.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.se.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1339246512 ^ -898803275;
                        continue;
                    case 10u:
                        ControlInvoker.nl.Invoke(FieldTable.xn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xo.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 502893769 ^ -555737801;
                        continue;
                    case 77u:
                        ControlInvoker.nl.Invoke(FieldTable.vn.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1466950192 ^ 1900911399;
                        continue;
                    case 11u:
                        ControlInvoker.nl.Invoke(FieldTable.rr.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1918437414 ^ -2081561665;
                        continue;
                    case 61u:
                        ControlInvoker.nl.Invoke(FieldTable.sb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1382657739 ^ -428004058;
                        continue;
                    case 44u:
                        ControlInvoker.nl.Invoke(FieldTable.ux.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.uy.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 150233074 ^ -324941214;
                        continue;
                    case 102u:
                        ControlInvoker.nl.Invoke(FieldTable.ul.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -889754478 ^ -2045998868;
                        continue;
                    // Six reads for xu through xz. This is one of two six-read cases, the other
                    // being case 91.
                    case 24u:
                        ControlInvoker.nl.Invoke(FieldTable.xu.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xy.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.xz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 2004753492 ^ 805421642;
                        continue;
                    // Four reads for ya, yb, yc and yd.
                    case 70u:
                        ControlInvoker.nl.Invoke(FieldTable.ya.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yb.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yc.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.yd.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 658442950 ^ 1903202747;
                        continue;
                    case 33u:
                        ControlInvoker.nl.Invoke(FieldTable.uz.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.va.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1547968209 ^ -1340462130;
                        continue;
                    case 39u:
                        ControlInvoker.nl.Invoke(FieldTable.xg.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1711050082 ^ -376217999;
                        continue;
                    case 63u:
                        ControlInvoker.nl.Invoke(FieldTable.uv.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 1561937075 ^ 1782541651;
                        continue;
                    case 68u:
                        ControlInvoker.nl.Invoke(FieldTable.sl.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 765580097 ^ 1908446890;
                        continue;
                    // Three reads for up, uq and ur.
                    case 37u:
                        ControlInvoker.nl.Invoke(FieldTable.up.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.uq.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.ur.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * 405144638 ^ 1440641000;
                        continue;
                    case 80u:
                        ControlInvoker.nl.Invoke(FieldTable.tw.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        ControlInvoker.nl.Invoke(FieldTable.tx.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -438524024 ^ 1815273921;
                        continue;
                    // Last listed case, a single read for ua. The position of a case in the switch
                    // has no effect on when it runs.
                    case 65u:
                        ControlInvoker.nl.Invoke(FieldTable.ua.Invoke(this), BitReader.aba.Invoke(data, ref offset));
                        state = (int)key * -1145133861 ^ 1407056595;
                        continue;
                    // Reached only for remainder 29. It returns the cursor at once, and any bytes
                    // after it stay unread in this call. The loops have no other exit, so the
                    // method returns only on a turn whose remainder is 29.
                    default:
                        return offset;
                }
            }
        }
    }

    /// <summary>
    /// Get-only accessor that returns the field set in the constructor, so every call gives the
    /// same object. The attribute carries a dotted path under system.switches, the integer 1 and
    /// false. Every switch property in this class uses 1 and false. Encoder and analog properties
    /// use -1 and false.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_FD", 1, false)]
    internal NullableIntValueBinding FcuEfis1Fd
    {
        get
        {
            return _fcuEfis1Fd;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_LS", 1, false)]
    internal NullableIntValueBinding FcuEfis1Ls
    {
        get
        {
            return _fcuEfis1Ls;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_CSTR", 1, false)]
    internal NullableIntValueBinding FcuEfis1Cstr
    {
        get
        {
            return _fcuEfis1Cstr;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_WPT", 1, false)]
    internal NullableIntValueBinding FcuEfis1Wpt
    {
        get
        {
            return _fcuEfis1Wpt;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_VORD", 1, false)]
    internal NullableIntValueBinding FcuEfis1Vord
    {
        get
        {
            return _fcuEfis1Vord;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_NDB", 1, false)]
    internal NullableIntValueBinding FcuEfis1Ndb
    {
        get
        {
            return _fcuEfis1Ndb;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_ARPT", 1, false)]
    internal NullableIntValueBinding FcuEfis1Arpt
    {
        get
        {
            return _fcuEfis1Arpt;
        }
    }

    /// <summary>
    /// Baro mode and baro standard are bound to separate paths. A caller that needs both must read
    /// two properties.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntValueBinding FcuEfis1BaroMode
    {
        get
        {
            return _fcuEfis1BaroMode;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_BARO_STD", 1, false)]
    internal NullableIntValueBinding FcuEfis1BaroStd
    {
        get
        {
            return _fcuEfis1BaroStd;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_NAV1", 1, false)]
    internal NullableIntValueBinding FcuEfis1Nav1
    {
        get
        {
            return _fcuEfis1Nav1;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_NAV2", 1, false)]
    internal NullableIntValueBinding FcuEfis1Nav2
    {
        get
        {
            return _fcuEfis1Nav2;
        }
    }

    /// <summary>
    /// ND mode and ND zoom are separate switch paths, next to each other here and in the fields.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_ND_MODE", 1, false)]
    internal NullableIntValueBinding FcuEfis1NdMode
    {
        get
        {
            return _fcuEfis1NdMode;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS1_ND_ZOOM", 1, false)]
    internal NullableIntValueBinding FcuEfis1NdZoom
    {
        get
        {
            return _fcuEfis1NdZoom;
        }
    }

    /// <summary>
    /// First property with a system.encoders path. Its integer argument is -1 instead of 1, and
    /// every encoder and analog property below follows the same pattern.
    /// </summary>
    [ValueBindingAttribute("system.encoders.E_FCU_EFIS1_BARO", -1, false)]
    internal NullableIntValueBinding FcuEfis1BaroEncoder
    {
        get
        {
            return _fcuEfis1BaroEncoder;
        }
    }

    /// <summary>
    /// The EFIS2 properties repeat the EFIS1 set in the same order. Each path differs from its
    /// EFIS1 twin only by the digit after EFIS.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_FD", 1, false)]
    internal NullableIntValueBinding FcuEfis2Fd
    {
        get
        {
            return _fcuEfis2Fd;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_LS", 1, false)]
    internal NullableIntValueBinding FcuEfis2Ls
    {
        get
        {
            return _fcuEfis2Ls;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_CSTR", 1, false)]
    internal NullableIntValueBinding FcuEfis2Cstr
    {
        get
        {
            return _fcuEfis2Cstr;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_WPT", 1, false)]
    internal NullableIntValueBinding FcuEfis2Wpt
    {
        get
        {
            return _fcuEfis2Wpt;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_VORD", 1, false)]
    internal NullableIntValueBinding FcuEfis2Vord
    {
        get
        {
            return _fcuEfis2Vord;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_NDB", 1, false)]
    internal NullableIntValueBinding FcuEfis2Ndb
    {
        get
        {
            return _fcuEfis2Ndb;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_ARPT", 1, false)]
    internal NullableIntValueBinding FcuEfis2Arpt
    {
        get
        {
            return _fcuEfis2Arpt;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntValueBinding FcuEfis2BaroMode
    {
        get
        {
            return _fcuEfis2BaroMode;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_BARO_STD", 1, false)]
    internal NullableIntValueBinding FcuEfis2BaroStd
    {
        get
        {
            return _fcuEfis2BaroStd;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_NAV1", 1, false)]
    internal NullableIntValueBinding FcuEfis2Nav1
    {
        get
        {
            return _fcuEfis2Nav1;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_NAV2", 1, false)]
    internal NullableIntValueBinding FcuEfis2Nav2
    {
        get
        {
            return _fcuEfis2Nav2;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_ND_MODE", 1, false)]
    internal NullableIntValueBinding FcuEfis2NdMode
    {
        get
        {
            return _fcuEfis2NdMode;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EFIS2_ND_ZOOM", 1, false)]
    internal NullableIntValueBinding FcuEfis2NdZoom
    {
        get
        {
            return _fcuEfis2NdZoom;
        }
    }

    /// <summary>
    /// EFIS2 baro encoder, with -1 like its EFIS1 counterpart.
    /// </summary>
    [ValueBindingAttribute("system.encoders.E_FCU_EFIS2_BARO", -1, false)]
    internal NullableIntValueBinding FcuEfis2BaroEncoder
    {
        get
        {
            return _fcuEfis2BaroEncoder;
        }
    }

    /// <summary>
    /// The general FCU switch properties start here. Apart from the fixed system.switches. prefix,
    /// each path uses the S_FCU_ prefix with no EFIS segment.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_SPD_MACH", 1, false)]
    internal NullableIntValueBinding FcuSpdMach
    {
        get
        {
            return _fcuSpdMach;
        }
    }

    /// <summary>
    /// The path segment is HDGVS_TRKFPA, with no underscore between HDG and VS. Searches for this
    /// path must use it exactly as written.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_HDGVS_TRKFPA", 1, false)]
    internal NullableIntValueBinding FcuHdgVsTrkFpa
    {
        get
        {
            return _fcuHdgVsTrkFpa;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_METRIC_ALT", 1, false)]
    internal NullableIntValueBinding FcuMetricAlt
    {
        get
        {
            return _fcuMetricAlt;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_LOC", 1, false)]
    internal NullableIntValueBinding FcuLoc
    {
        get
        {
            return _fcuLoc;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_AP1", 1, false)]
    internal NullableIntValueBinding FcuAp1
    {
        get
        {
            return _fcuAp1;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_AP2", 1, false)]
    internal NullableIntValueBinding FcuAp2
    {
        get
        {
            return _fcuAp2;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_ATHR", 1, false)]
    internal NullableIntValueBinding FcuAthr
    {
        get
        {
            return _fcuAthr;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_EXPED", 1, false)]
    internal NullableIntValueBinding FcuExped
    {
        get
        {
            return _fcuExped;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_APPR", 1, false)]
    internal NullableIntValueBinding FcuAppr
    {
        get
        {
            return _fcuAppr;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_SPEED", 1, false)]
    internal NullableIntValueBinding FcuSpeed
    {
        get
        {
            return _fcuSpeed;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_HEADING", 1, false)]
    internal NullableIntValueBinding FcuHeading
    {
        get
        {
            return _fcuHeading;
        }
    }

    /// <summary>
    /// Altitude scale and altitude are bound to separate switch paths, and the altitude encoder has
    /// a third path further down.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_FCU_ALTITUDE_SCALE", 1, false)]
    internal NullableIntValueBinding FcuAltitudeScale
    {
        get
        {
            return _fcuAltitudeScale;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_ALTITUDE", 1, false)]
    internal NullableIntValueBinding FcuAltitude
    {
        get
        {
            return _fcuAltitude;
        }
    }

    [ValueBindingAttribute("system.switches.S_FCU_VERTICAL_SPEED", 1, false)]
    internal NullableIntValueBinding FcuVerticalSpeed
    {
        get
        {
            return _fcuVerticalSpeed;
        }
    }

    /// <summary>
    /// Four encoder properties and two analog ones follow, and all six use -1 in the attribute.
    /// </summary>
    [ValueBindingAttribute("system.encoders.E_FCU_ALTITUDE", -1, false)]
    internal NullableIntValueBinding FcuAltitudeEncoder
    {
        get
        {
            return _fcuAltitudeEncoder;
        }
    }

    [ValueBindingAttribute("system.encoders.E_FCU_HEADING", -1, false)]
    internal NullableIntValueBinding FcuHeadingEncoder
    {
        get
        {
            return _fcuHeadingEncoder;
        }
    }

    [ValueBindingAttribute("system.encoders.E_FCU_SPEED", -1, false)]
    internal NullableIntValueBinding FcuSpeedEncoder
    {
        get
        {
            return _fcuSpeedEncoder;
        }
    }

    /// <summary>
    /// Analog path for speed, next to the encoder for the same control. Both bindings exist side by
    /// side, and neither property refers to the other.
    /// </summary>
    [ValueBindingAttribute("system.analog.A_FCU_SPEED", -1, false)]
    internal NullableIntValueBinding FcuSpeedAnalog
    {
        get
        {
            return _fcuSpeedAnalog;
        }
    }

    [ValueBindingAttribute("system.encoders.E_FCU_VS", -1, false)]
    internal NullableIntValueBinding FcuVsEncoder
    {
        get
        {
            return _fcuVsEncoder;
        }
    }

    /// <summary>
    /// Last FCU property. The CDU1 block starts right after it.
    /// </summary>
    [ValueBindingAttribute("system.analog.A_FCU_VS", -1, false)]
    internal NullableIntValueBinding FcuVsAnalog
    {
        get
        {
            return _fcuVsAnalog;
        }
    }

    /// <summary>
    /// CDU line select key paths include KEY_ before LSK even though the property names leave it
    /// out. For example, Cdu1Lsk1L maps to S_CDU1_KEY_LSK1L.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK1L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk1L
    {
        get
        {
            return _cdu1Lsk1L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK2L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk2L
    {
        get
        {
            return _cdu1Lsk2L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK3L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk3L
    {
        get
        {
            return _cdu1Lsk3L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK4L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk4L
    {
        get
        {
            return _cdu1Lsk4L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK5L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk5L
    {
        get
        {
            return _cdu1Lsk5L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK6L", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk6L
    {
        get
        {
            return _cdu1Lsk6L;
        }
    }

    /// <summary>
    /// Right-hand keys. The path ends in R instead of L and uses the same row numbers.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK1R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk1R
    {
        get
        {
            return _cdu1Lsk1R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK2R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk2R
    {
        get
        {
            return _cdu1Lsk2R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK3R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk3R
    {
        get
        {
            return _cdu1Lsk3R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK4R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk4R
    {
        get
        {
            return _cdu1Lsk4R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK5R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk5R
    {
        get
        {
            return _cdu1Lsk5R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_LSK6R", 1, false)]
    internal NullableIntValueBinding Cdu1Lsk6R
    {
        get
        {
            return _cdu1Lsk6R;
        }
    }

    /// <summary>
    /// Brightness paths have no KEY_ segment, unlike every other CDU path here.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_BRIGHTNESS_UP", 1, false)]
    internal NullableIntValueBinding Cdu1BrightnessUp
    {
        get
        {
            return _cdu1BrightnessUp;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_BRIGHTNESS_DOWN", 1, false)]
    internal NullableIntValueBinding Cdu1BrightnessDown
    {
        get
        {
            return _cdu1BrightnessDown;
        }
    }

    /// <summary>
    /// Page key paths join multi-word names with underscores, such as RAD_NAV, FUEL_PRED, SEC_FPLN
    /// and ATC_COM, while the property names join the words in camel case.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_DIR", 1, false)]
    internal NullableIntValueBinding Cdu1KeyDir
    {
        get
        {
            return _cdu1KeyDir;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_PROG", 1, false)]
    internal NullableIntValueBinding Cdu1KeyProg
    {
        get
        {
            return _cdu1KeyProg;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_PERF", 1, false)]
    internal NullableIntValueBinding Cdu1KeyPerf
    {
        get
        {
            return _cdu1KeyPerf;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_INIT", 1, false)]
    internal NullableIntValueBinding Cdu1KeyInit
    {
        get
        {
            return _cdu1KeyInit;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_DATA", 1, false)]
    internal NullableIntValueBinding Cdu1KeyData
    {
        get
        {
            return _cdu1KeyData;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_FPLN", 1, false)]
    internal NullableIntValueBinding Cdu1KeyFpln
    {
        get
        {
            return _cdu1KeyFpln;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_RAD_NAV", 1, false)]
    internal NullableIntValueBinding Cdu1KeyRadNav
    {
        get
        {
            return _cdu1KeyRadNav;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_FUEL_PRED", 1, false)]
    internal NullableIntValueBinding Cdu1KeyFuelPred
    {
        get
        {
            return _cdu1KeyFuelPred;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_SEC_FPLN", 1, false)]
    internal NullableIntValueBinding Cdu1KeySecFpln
    {
        get
        {
            return _cdu1KeySecFpln;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_ATC_COM", 1, false)]
    internal NullableIntValueBinding Cdu1KeyAtcCom
    {
        get
        {
            return _cdu1KeyAtcCom;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_MENU", 1, false)]
    internal NullableIntValueBinding Cdu1KeyMenu
    {
        get
        {
            return _cdu1KeyMenu;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_AIRPORT", 1, false)]
    internal NullableIntValueBinding Cdu1KeyAirport
    {
        get
        {
            return _cdu1KeyAirport;
        }
    }

    /// <summary>
    /// Arrow key paths spell the direction after ARROW_, in the order LEFT, UP, RIGHT, DOWN.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_ARROW_LEFT", 1, false)]
    internal NullableIntValueBinding Cdu1KeyArrowLeft
    {
        get
        {
            return _cdu1KeyArrowLeft;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_ARROW_UP", 1, false)]
    internal NullableIntValueBinding Cdu1KeyArrowUp
    {
        get
        {
            return _cdu1KeyArrowUp;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_ARROW_RIGHT", 1, false)]
    internal NullableIntValueBinding Cdu1KeyArrowRight
    {
        get
        {
            return _cdu1KeyArrowRight;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_ARROW_DOWN", 1, false)]
    internal NullableIntValueBinding Cdu1KeyArrowDown
    {
        get
        {
            return _cdu1KeyArrowDown;
        }
    }

    /// <summary>
    /// Digit key paths end in the digit itself, such as S_CDU1_KEY_1. KEY_0 comes after KEY_DOT
    /// here, matching the field order.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_1", 1, false)]
    internal NullableIntValueBinding Cdu1Key1
    {
        get
        {
            return _cdu1Key1;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_2", 1, false)]
    internal NullableIntValueBinding Cdu1Key2
    {
        get
        {
            return _cdu1Key2;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_3", 1, false)]
    internal NullableIntValueBinding Cdu1Key3
    {
        get
        {
            return _cdu1Key3;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_4", 1, false)]
    internal NullableIntValueBinding Cdu1Key4
    {
        get
        {
            return _cdu1Key4;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_5", 1, false)]
    internal NullableIntValueBinding Cdu1Key5
    {
        get
        {
            return _cdu1Key5;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_6", 1, false)]
    internal NullableIntValueBinding Cdu1Key6
    {
        get
        {
            return _cdu1Key6;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_7", 1, false)]
    internal NullableIntValueBinding Cdu1Key7
    {
        get
        {
            return _cdu1Key7;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_8", 1, false)]
    internal NullableIntValueBinding Cdu1Key8
    {
        get
        {
            return _cdu1Key8;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_9", 1, false)]
    internal NullableIntValueBinding Cdu1Key9
    {
        get
        {
            return _cdu1Key9;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_DOT", 1, false)]
    internal NullableIntValueBinding Cdu1KeyDot
    {
        get
        {
            return _cdu1KeyDot;
        }
    }

    /// <summary>
    /// The zero key's path ends in KEY_0 and sits between DOT and MINUS.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_0", 1, false)]
    internal NullableIntValueBinding Cdu1Key0
    {
        get
        {
            return _cdu1Key0;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_MINUS", 1, false)]
    internal NullableIntValueBinding Cdu1KeyMinus
    {
        get
        {
            return _cdu1KeyMinus;
        }
    }

    /// <summary>
    /// Letter key paths end in a single capital letter, from KEY_A to KEY_Z.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_A", 1, false)]
    internal NullableIntValueBinding Cdu1KeyA
    {
        get
        {
            return _cdu1KeyA;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_B", 1, false)]
    internal NullableIntValueBinding Cdu1KeyB
    {
        get
        {
            return _cdu1KeyB;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_C", 1, false)]
    internal NullableIntValueBinding Cdu1KeyC
    {
        get
        {
            return _cdu1KeyC;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_D", 1, false)]
    internal NullableIntValueBinding Cdu1KeyD
    {
        get
        {
            return _cdu1KeyD;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_E", 1, false)]
    internal NullableIntValueBinding Cdu1KeyE
    {
        get
        {
            return _cdu1KeyE;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_F", 1, false)]
    internal NullableIntValueBinding Cdu1KeyF
    {
        get
        {
            return _cdu1KeyF;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_G", 1, false)]
    internal NullableIntValueBinding Cdu1KeyG
    {
        get
        {
            return _cdu1KeyG;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_H", 1, false)]
    internal NullableIntValueBinding Cdu1KeyH
    {
        get
        {
            return _cdu1KeyH;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_I", 1, false)]
    internal NullableIntValueBinding Cdu1KeyI
    {
        get
        {
            return _cdu1KeyI;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_J", 1, false)]
    internal NullableIntValueBinding Cdu1KeyJ
    {
        get
        {
            return _cdu1KeyJ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_K", 1, false)]
    internal NullableIntValueBinding Cdu1KeyK
    {
        get
        {
            return _cdu1KeyK;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_L", 1, false)]
    internal NullableIntValueBinding Cdu1KeyL
    {
        get
        {
            return _cdu1KeyL;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_M", 1, false)]
    internal NullableIntValueBinding Cdu1KeyM
    {
        get
        {
            return _cdu1KeyM;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_N", 1, false)]
    internal NullableIntValueBinding Cdu1KeyN
    {
        get
        {
            return _cdu1KeyN;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_O", 1, false)]
    internal NullableIntValueBinding Cdu1KeyO
    {
        get
        {
            return _cdu1KeyO;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_P", 1, false)]
    internal NullableIntValueBinding Cdu1KeyP
    {
        get
        {
            return _cdu1KeyP;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_Q", 1, false)]
    internal NullableIntValueBinding Cdu1KeyQ
    {
        get
        {
            return _cdu1KeyQ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_R", 1, false)]
    internal NullableIntValueBinding Cdu1KeyR
    {
        get
        {
            return _cdu1KeyR;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_S", 1, false)]
    internal NullableIntValueBinding Cdu1KeyS
    {
        get
        {
            return _cdu1KeyS;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_T", 1, false)]
    internal NullableIntValueBinding Cdu1KeyT
    {
        get
        {
            return _cdu1KeyT;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_U", 1, false)]
    internal NullableIntValueBinding Cdu1KeyU
    {
        get
        {
            return _cdu1KeyU;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_V", 1, false)]
    internal NullableIntValueBinding Cdu1KeyV
    {
        get
        {
            return _cdu1KeyV;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_W", 1, false)]
    internal NullableIntValueBinding Cdu1KeyW
    {
        get
        {
            return _cdu1KeyW;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_X", 1, false)]
    internal NullableIntValueBinding Cdu1KeyX
    {
        get
        {
            return _cdu1KeyX;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_Y", 1, false)]
    internal NullableIntValueBinding Cdu1KeyY
    {
        get
        {
            return _cdu1KeyY;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_Z", 1, false)]
    internal NullableIntValueBinding Cdu1KeyZ
    {
        get
        {
            return _cdu1KeyZ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_SLASH", 1, false)]
    internal NullableIntValueBinding Cdu1KeySlash
    {
        get
        {
            return _cdu1KeySlash;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU1_KEY_SPACE", 1, false)]
    internal NullableIntValueBinding Cdu1KeySpace
    {
        get
        {
            return _cdu1KeySpace;
        }
    }

    /// <summary>
    /// OVFLY is used exactly as written in both the path and the property name.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_OVFLY", 1, false)]
    internal NullableIntValueBinding Cdu1KeyOvfly
    {
        get
        {
            return _cdu1KeyOvfly;
        }
    }

    /// <summary>
    /// Last CDU1 property. The CDU2 block that follows repeats all seventy-two with CDU2 in the
    /// path.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU1_KEY_CLEAR", 1, false)]
    internal NullableIntValueBinding Cdu1KeyClear
    {
        get
        {
            return _cdu1KeyClear;
        }
    }

    /// <summary>
    /// First CDU2 property. Its path keeps the KEY_LSK form, like the CDU1 line select keys.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK1L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk1L
    {
        get
        {
            return _cdu2Lsk1L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK2L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk2L
    {
        get
        {
            return _cdu2Lsk2L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK3L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk3L
    {
        get
        {
            return _cdu2Lsk3L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK4L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk4L
    {
        get
        {
            return _cdu2Lsk4L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK5L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk5L
    {
        get
        {
            return _cdu2Lsk5L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK6L", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk6L
    {
        get
        {
            return _cdu2Lsk6L;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK1R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk1R
    {
        get
        {
            return _cdu2Lsk1R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK2R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk2R
    {
        get
        {
            return _cdu2Lsk2R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK3R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk3R
    {
        get
        {
            return _cdu2Lsk3R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK4R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk4R
    {
        get
        {
            return _cdu2Lsk4R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK5R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk5R
    {
        get
        {
            return _cdu2Lsk5R;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_LSK6R", 1, false)]
    internal NullableIntValueBinding Cdu2Lsk6R
    {
        get
        {
            return _cdu2Lsk6R;
        }
    }

    /// <summary>
    /// CDU2 brightness paths also leave out KEY_, like the CDU1 pair.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_BRIGHTNESS_UP", 1, false)]
    internal NullableIntValueBinding Cdu2BrightnessUp
    {
        get
        {
            return _cdu2BrightnessUp;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_BRIGHTNESS_DOWN", 1, false)]
    internal NullableIntValueBinding Cdu2BrightnessDown
    {
        get
        {
            return _cdu2BrightnessDown;
        }
    }

    /// <summary>
    /// CDU2 page keys, in the same order and with the same path suffixes as on CDU1.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_KEY_DIR", 1, false)]
    internal NullableIntValueBinding Cdu2KeyDir
    {
        get
        {
            return _cdu2KeyDir;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_PROG", 1, false)]
    internal NullableIntValueBinding Cdu2KeyProg
    {
        get
        {
            return _cdu2KeyProg;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_PERF", 1, false)]
    internal NullableIntValueBinding Cdu2KeyPerf
    {
        get
        {
            return _cdu2KeyPerf;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_INIT", 1, false)]
    internal NullableIntValueBinding Cdu2KeyInit
    {
        get
        {
            return _cdu2KeyInit;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_DATA", 1, false)]
    internal NullableIntValueBinding Cdu2KeyData
    {
        get
        {
            return _cdu2KeyData;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_FPLN", 1, false)]
    internal NullableIntValueBinding Cdu2KeyFpln
    {
        get
        {
            return _cdu2KeyFpln;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_RAD_NAV", 1, false)]
    internal NullableIntValueBinding Cdu2KeyRadNav
    {
        get
        {
            return _cdu2KeyRadNav;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_FUEL_PRED", 1, false)]
    internal NullableIntValueBinding Cdu2KeyFuelPred
    {
        get
        {
            return _cdu2KeyFuelPred;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_SEC_FPLN", 1, false)]
    internal NullableIntValueBinding Cdu2KeySecFpln
    {
        get
        {
            return _cdu2KeySecFpln;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_ATC_COM", 1, false)]
    internal NullableIntValueBinding Cdu2KeyAtcCom
    {
        get
        {
            return _cdu2KeyAtcCom;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_MENU", 1, false)]
    internal NullableIntValueBinding Cdu2KeyMenu
    {
        get
        {
            return _cdu2KeyMenu;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_AIRPORT", 1, false)]
    internal NullableIntValueBinding Cdu2KeyAirport
    {
        get
        {
            return _cdu2KeyAirport;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_ARROW_LEFT", 1, false)]
    internal NullableIntValueBinding Cdu2KeyArrowLeft
    {
        get
        {
            return _cdu2KeyArrowLeft;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_ARROW_UP", 1, false)]
    internal NullableIntValueBinding Cdu2KeyArrowUp
    {
        get
        {
            return _cdu2KeyArrowUp;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_ARROW_RIGHT", 1, false)]
    internal NullableIntValueBinding Cdu2KeyArrowRight
    {
        get
        {
            return _cdu2KeyArrowRight;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_ARROW_DOWN", 1, false)]
    internal NullableIntValueBinding Cdu2KeyArrowDown
    {
        get
        {
            return _cdu2KeyArrowDown;
        }
    }

    /// <summary>
    /// CDU2 digits follow the same 1 to 9, DOT, 0, MINUS order as CDU1.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_KEY_1", 1, false)]
    internal NullableIntValueBinding Cdu2Key1
    {
        get
        {
            return _cdu2Key1;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_2", 1, false)]
    internal NullableIntValueBinding Cdu2Key2
    {
        get
        {
            return _cdu2Key2;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_3", 1, false)]
    internal NullableIntValueBinding Cdu2Key3
    {
        get
        {
            return _cdu2Key3;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_4", 1, false)]
    internal NullableIntValueBinding Cdu2Key4
    {
        get
        {
            return _cdu2Key4;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_5", 1, false)]
    internal NullableIntValueBinding Cdu2Key5
    {
        get
        {
            return _cdu2Key5;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_6", 1, false)]
    internal NullableIntValueBinding Cdu2Key6
    {
        get
        {
            return _cdu2Key6;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_7", 1, false)]
    internal NullableIntValueBinding Cdu2Key7
    {
        get
        {
            return _cdu2Key7;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_8", 1, false)]
    internal NullableIntValueBinding Cdu2Key8
    {
        get
        {
            return _cdu2Key8;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_9", 1, false)]
    internal NullableIntValueBinding Cdu2Key9
    {
        get
        {
            return _cdu2Key9;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_DOT", 1, false)]
    internal NullableIntValueBinding Cdu2KeyDot
    {
        get
        {
            return _cdu2KeyDot;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_0", 1, false)]
    internal NullableIntValueBinding Cdu2Key0
    {
        get
        {
            return _cdu2Key0;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_MINUS", 1, false)]
    internal NullableIntValueBinding Cdu2KeyMinus
    {
        get
        {
            return _cdu2KeyMinus;
        }
    }

    /// <summary>
    /// CDU2 letters A to Z, each with its own switch path.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_KEY_A", 1, false)]
    internal NullableIntValueBinding Cdu2KeyA
    {
        get
        {
            return _cdu2KeyA;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_B", 1, false)]
    internal NullableIntValueBinding Cdu2KeyB
    {
        get
        {
            return _cdu2KeyB;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_C", 1, false)]
    internal NullableIntValueBinding Cdu2KeyC
    {
        get
        {
            return _cdu2KeyC;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_D", 1, false)]
    internal NullableIntValueBinding Cdu2KeyD
    {
        get
        {
            return _cdu2KeyD;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_E", 1, false)]
    internal NullableIntValueBinding Cdu2KeyE
    {
        get
        {
            return _cdu2KeyE;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_F", 1, false)]
    internal NullableIntValueBinding Cdu2KeyF
    {
        get
        {
            return _cdu2KeyF;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_G", 1, false)]
    internal NullableIntValueBinding Cdu2KeyG
    {
        get
        {
            return _cdu2KeyG;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_H", 1, false)]
    internal NullableIntValueBinding Cdu2KeyH
    {
        get
        {
            return _cdu2KeyH;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_I", 1, false)]
    internal NullableIntValueBinding Cdu2KeyI
    {
        get
        {
            return _cdu2KeyI;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_J", 1, false)]
    internal NullableIntValueBinding Cdu2KeyJ
    {
        get
        {
            return _cdu2KeyJ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_K", 1, false)]
    internal NullableIntValueBinding Cdu2KeyK
    {
        get
        {
            return _cdu2KeyK;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_L", 1, false)]
    internal NullableIntValueBinding Cdu2KeyL
    {
        get
        {
            return _cdu2KeyL;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_M", 1, false)]
    internal NullableIntValueBinding Cdu2KeyM
    {
        get
        {
            return _cdu2KeyM;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_N", 1, false)]
    internal NullableIntValueBinding Cdu2KeyN
    {
        get
        {
            return _cdu2KeyN;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_O", 1, false)]
    internal NullableIntValueBinding Cdu2KeyO
    {
        get
        {
            return _cdu2KeyO;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_P", 1, false)]
    internal NullableIntValueBinding Cdu2KeyP
    {
        get
        {
            return _cdu2KeyP;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_Q", 1, false)]
    internal NullableIntValueBinding Cdu2KeyQ
    {
        get
        {
            return _cdu2KeyQ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_R", 1, false)]
    internal NullableIntValueBinding Cdu2KeyR
    {
        get
        {
            return _cdu2KeyR;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_S", 1, false)]
    internal NullableIntValueBinding Cdu2KeyS
    {
        get
        {
            return _cdu2KeyS;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_T", 1, false)]
    internal NullableIntValueBinding Cdu2KeyT
    {
        get
        {
            return _cdu2KeyT;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_U", 1, false)]
    internal NullableIntValueBinding Cdu2KeyU
    {
        get
        {
            return _cdu2KeyU;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_V", 1, false)]
    internal NullableIntValueBinding Cdu2KeyV
    {
        get
        {
            return _cdu2KeyV;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_W", 1, false)]
    internal NullableIntValueBinding Cdu2KeyW
    {
        get
        {
            return _cdu2KeyW;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_X", 1, false)]
    internal NullableIntValueBinding Cdu2KeyX
    {
        get
        {
            return _cdu2KeyX;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_Y", 1, false)]
    internal NullableIntValueBinding Cdu2KeyY
    {
        get
        {
            return _cdu2KeyY;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_Z", 1, false)]
    internal NullableIntValueBinding Cdu2KeyZ
    {
        get
        {
            return _cdu2KeyZ;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_SLASH", 1, false)]
    internal NullableIntValueBinding Cdu2KeySlash
    {
        get
        {
            return _cdu2KeySlash;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_SPACE", 1, false)]
    internal NullableIntValueBinding Cdu2KeySpace
    {
        get
        {
            return _cdu2KeySpace;
        }
    }

    [ValueBindingAttribute("system.switches.S_CDU2_KEY_OVFLY", 1, false)]
    internal NullableIntValueBinding Cdu2KeyOvfly
    {
        get
        {
            return _cdu2KeyOvfly;
        }
    }

    /// <summary>
    /// Last property in the class, returning the last field the constructor assigns.
    /// </summary>
    [ValueBindingAttribute("system.switches.S_CDU2_KEY_CLEAR", 1, false)]
    internal NullableIntValueBinding Cdu2KeyClear
    {
        get
        {
            return _cdu2KeyClear;
        }
    }
}
