/*
 * Declares a panel whose state is forty-eight NullableIntDataField objects. Each object is created
 * once in a readonly field and exposed only through an internal property tagged with a
 * DataRefBinding that names a dotted key. The keys fall under three prefixes: system.switches,
 * system.encoders and system.analog. Every switch-keyed binding passes 1, every encoder- or
 * analog-keyed binding passes -1, and all of them pass false. The constructor makes two delegate
 * calls on the new instance, and no member here reads or writes the field values itself.
 */
using ProSimSDK;
using System;

/// <summary>
/// The class overrides nothing, so its own content is the constructor and the attribute-tagged
/// properties.
/// </summary>
internal class FcuPanel : SimPanelBase
{
    /// <summary>
    /// The first fourteen fields and the next fourteen list the same controls in the same order,
    /// and their keys differ only in EFIS1 versus EFIS2. A control added to one side needs a
    /// matching field, property and key on the other to keep the two sets parallel.
    /// </summary>
    private readonly NullableIntDataField efis1FlightDirector = new NullableIntDataField();
    private readonly NullableIntDataField efis1LocalizerSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1CourseSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1WaypointSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1VorDSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1NdbSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1AirportSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1BaroModeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1BaroStdSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1Nav1Switch = new NullableIntDataField();
    private readonly NullableIntDataField efis1Nav2Switch = new NullableIntDataField();
    private readonly NullableIntDataField efis1NdModeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1NdZoomSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis1BaroEncoder = new NullableIntDataField();
    /// <summary>
    /// This second EFIS block mirrors the first one, ending in its baro encoder just as the first
    /// does.
    /// </summary>
    private readonly NullableIntDataField efis2FlightDirector = new NullableIntDataField();
    private readonly NullableIntDataField efis2LocalizerSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2CourseSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2WaypointSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2VorDSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2NdbSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2AirportSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2BaroModeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2BaroStdSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2Nav1Switch = new NullableIntDataField();
    private readonly NullableIntDataField efis2Nav2Switch = new NullableIntDataField();
    private readonly NullableIntDataField efis2NdModeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2NdZoomSwitch = new NullableIntDataField();
    private readonly NullableIntDataField efis2BaroEncoder = new NullableIntDataField();
    /// <summary>
    /// The remaining twenty fields carry no side number, and their keys use S_FCU_, E_FCU_ or
    /// A_FCU_ with no EFIS part. Each of these controls therefore maps to a single field rather
    /// than a pair.
    /// </summary>
    private readonly NullableIntDataField speedMachSwitch = new NullableIntDataField();
    private readonly NullableIntDataField hdgVsTrkFpaSwitch = new NullableIntDataField();
    private readonly NullableIntDataField metricAltitudeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField locSwitch = new NullableIntDataField();
    private readonly NullableIntDataField ap1Switch = new NullableIntDataField();
    private readonly NullableIntDataField ap2Switch = new NullableIntDataField();
    private readonly NullableIntDataField athrSwitch = new NullableIntDataField();
    private readonly NullableIntDataField expedSwitch = new NullableIntDataField();
    private readonly NullableIntDataField apprSwitch = new NullableIntDataField();
    private readonly NullableIntDataField speedSwitch = new NullableIntDataField();
    private readonly NullableIntDataField headingSwitch = new NullableIntDataField();
    private readonly NullableIntDataField altitudeScaleSwitch = new NullableIntDataField();
    private readonly NullableIntDataField altitudeSwitch = new NullableIntDataField();
    private readonly NullableIntDataField verticalSpeedSwitch = new NullableIntDataField();
    /// <summary>
    /// The encoder and analog fields sit last, and their properties are the ones bound with -1
    /// rather than 1.
    /// </summary>
    private readonly NullableIntDataField altitudeEncoder = new NullableIntDataField();
    private readonly NullableIntDataField headingEncoder = new NullableIntDataField();
    private readonly NullableIntDataField speedEncoder = new NullableIntDataField();
    private readonly NullableIntDataField analogSpeed = new NullableIntDataField();
    private readonly NullableIntDataField vsEncoder = new NullableIntDataField();
    private readonly NullableIntDataField analogVs = new NullableIntDataField();

    /// <summary>
    /// Field initializers run before this body, so all forty-eight field objects already exist when
    /// the delegate calls below receive this instance.
    /// </summary>
    internal FcuPanel()
    {
        // The first call receives this instance and the constant 3. It runs before the second
        // call, which also reads from this instance.
        PropertyAccessors.mh.Invoke(this, 3);
        // The argument is a plain sum: the result of td on the cast type and this, plus 4, plus 4,
        // plus the result of kr, plus 1. For example, if td yields 40 and kr yields 6, the value
        // passed is 40 + 4 + 4 + 6 + 1 = 55. The cast to Type throws InvalidCastException if mw
        // returns a non-null object of another type.
        PropertyAccessors.mi.Invoke(this, SizeCalculators.td.Invoke((Type)DataAccessors.mw.Invoke(this), this) + 4 + 4 + ByteCounter.kr.Invoke(this) + 1);
    }

    /// <summary>
    /// Each property returns its readonly field, so every read gives the same object and all
    /// callers share its state. The attribute takes the key string, an int that is 1 for every
    /// switch key, and false.
    /// </summary>
    [DataRefBinding("system.switches.S_FCU_EFIS1_FD", 1, false)]
    internal NullableIntDataField Efis1FlightDirector => efis1FlightDirector;

    [DataRefBinding("system.switches.S_FCU_EFIS1_LS", 1, false)]
    internal NullableIntDataField Efis1LocalizerSwitch => efis1LocalizerSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_CSTR", 1, false)]
    internal NullableIntDataField Efis1CourseSwitch => efis1CourseSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_WPT", 1, false)]
    internal NullableIntDataField Efis1WaypointSwitch => efis1WaypointSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_VORD", 1, false)]
    internal NullableIntDataField Efis1VorDSwitch => efis1VorDSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_NDB", 1, false)]
    internal NullableIntDataField Efis1NdbSwitch => efis1NdbSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_ARPT", 1, false)]
    internal NullableIntDataField Efis1AirportSwitch => efis1AirportSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntDataField Efis1BaroModeSwitch => efis1BaroModeSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_BARO_STD", 1, false)]
    internal NullableIntDataField Efis1BaroStdSwitch => efis1BaroStdSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_NAV1", 1, false)]
    internal NullableIntDataField Efis1Nav1Switch => efis1Nav1Switch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_NAV2", 1, false)]
    internal NullableIntDataField Efis1Nav2Switch => efis1Nav2Switch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_ND_MODE", 1, false)]
    internal NullableIntDataField Efis1NdModeSwitch => efis1NdModeSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS1_ND_ZOOM", 1, false)]
    internal NullableIntDataField Efis1NdZoomSwitch => efis1NdZoomSwitch;

    /// <summary>
    /// This is the first binding with -1. Its key lives under system.encoders, unlike the thirteen
    /// switch keys before it.
    /// </summary>
    [DataRefBinding("system.encoders.E_FCU_EFIS1_BARO", -1, false)]
    internal NullableIntDataField Efis1BaroEncoder => efis1BaroEncoder;

    /// <summary>
    /// The EFIS2 bindings repeat the EFIS1 keys with EFIS2 in place of EFIS1, in the same order and
    /// with the same arguments, including -1 on the baro encoder.
    /// </summary>
    [DataRefBinding("system.switches.S_FCU_EFIS2_FD", 1, false)]
    internal NullableIntDataField Efis2FlightDirector => efis2FlightDirector;

    [DataRefBinding("system.switches.S_FCU_EFIS2_LS", 1, false)]
    internal NullableIntDataField Efis2LocalizerSwitch => efis2LocalizerSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_CSTR", 1, false)]
    internal NullableIntDataField Efis2CourseSwitch => efis2CourseSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_WPT", 1, false)]
    internal NullableIntDataField Efis2WaypointSwitch => efis2WaypointSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_VORD", 1, false)]
    internal NullableIntDataField Efis2VorDSwitch => efis2VorDSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_NDB", 1, false)]
    internal NullableIntDataField Efis2NdbSwitch => efis2NdbSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_ARPT", 1, false)]
    internal NullableIntDataField Efis2AirportSwitch => efis2AirportSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntDataField Efis2BaroModeSwitch => efis2BaroModeSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_BARO_STD", 1, false)]
    internal NullableIntDataField Efis2BaroStdSwitch => efis2BaroStdSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_NAV1", 1, false)]
    internal NullableIntDataField Efis2Nav1Switch => efis2Nav1Switch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_NAV2", 1, false)]
    internal NullableIntDataField Efis2Nav2Switch => efis2Nav2Switch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_ND_MODE", 1, false)]
    internal NullableIntDataField Efis2NdModeSwitch => efis2NdModeSwitch;

    [DataRefBinding("system.switches.S_FCU_EFIS2_ND_ZOOM", 1, false)]
    internal NullableIntDataField Efis2NdZoomSwitch => efis2NdZoomSwitch;

    [DataRefBinding("system.encoders.E_FCU_EFIS2_BARO", -1, false)]
    internal NullableIntDataField Efis2BaroEncoder => efis2BaroEncoder;

    /// <summary>
    /// The shared controls start here. Their fourteen switch keys, up to the vertical speed switch,
    /// all use 1 and false like the EFIS switches.
    /// </summary>
    [DataRefBinding("system.switches.S_FCU_SPD_MACH", 1, false)]
    internal NullableIntDataField SpeedMachSwitch => speedMachSwitch;

    [DataRefBinding("system.switches.S_FCU_HDGVS_TRKFPA", 1, false)]
    internal NullableIntDataField HdgVsTrkFpaSwitch => hdgVsTrkFpaSwitch;

    [DataRefBinding("system.switches.S_FCU_METRIC_ALT", 1, false)]
    internal NullableIntDataField MetricAltitudeSwitch => metricAltitudeSwitch;

    [DataRefBinding("system.switches.S_FCU_LOC", 1, false)]
    internal NullableIntDataField LocSwitch => locSwitch;

    [DataRefBinding("system.switches.S_FCU_AP1", 1, false)]
    internal NullableIntDataField Ap1Switch => ap1Switch;

    [DataRefBinding("system.switches.S_FCU_AP2", 1, false)]
    internal NullableIntDataField Ap2Switch => ap2Switch;

    [DataRefBinding("system.switches.S_FCU_ATHR", 1, false)]
    internal NullableIntDataField AthrSwitch => athrSwitch;

    [DataRefBinding("system.switches.S_FCU_EXPED", 1, false)]
    internal NullableIntDataField ExpedSwitch => expedSwitch;

    [DataRefBinding("system.switches.S_FCU_APPR", 1, false)]
    internal NullableIntDataField ApprSwitch => apprSwitch;

    [DataRefBinding("system.switches.S_FCU_SPEED", 1, false)]
    internal NullableIntDataField SpeedSwitch => speedSwitch;

    [DataRefBinding("system.switches.S_FCU_HEADING", 1, false)]
    internal NullableIntDataField HeadingSwitch => headingSwitch;

    [DataRefBinding("system.switches.S_FCU_ALTITUDE_SCALE", 1, false)]
    internal NullableIntDataField AltitudeScaleSwitch => altitudeScaleSwitch;

    [DataRefBinding("system.switches.S_FCU_ALTITUDE", 1, false)]
    internal NullableIntDataField AltitudeSwitch => altitudeSwitch;

    [DataRefBinding("system.switches.S_FCU_VERTICAL_SPEED", 1, false)]
    internal NullableIntDataField VerticalSpeedSwitch => verticalSpeedSwitch;

    /// <summary>
    /// The three encoders for altitude, heading and speed follow the switches and take -1, matching
    /// the two baro encoders.
    /// </summary>
    [DataRefBinding("system.encoders.E_FCU_ALTITUDE", -1, false)]
    internal NullableIntDataField AltitudeEncoder => altitudeEncoder;

    [DataRefBinding("system.encoders.E_FCU_HEADING", -1, false)]
    internal NullableIntDataField HeadingEncoder => headingEncoder;

    [DataRefBinding("system.encoders.E_FCU_SPEED", -1, false)]
    internal NullableIntDataField SpeedEncoder => speedEncoder;

    /// <summary>
    /// This key sits under system.analog rather than system.encoders. Speed therefore has two
    /// fields, one per prefix, and both take -1.
    /// </summary>
    [DataRefBinding("system.analog.A_FCU_SPEED", -1, false)]
    internal NullableIntDataField AnalogSpeed => analogSpeed;

    [DataRefBinding("system.encoders.E_FCU_VS", -1, false)]
    internal NullableIntDataField VsEncoder => vsEncoder;

    /// <summary>
    /// This is the last binding. Analog VS pairs with the VS encoder the same way analog speed
    /// pairs with the speed encoder, and both take -1.
    /// </summary>
    [DataRefBinding("system.analog.A_FCU_VS", -1, false)]
    internal NullableIntDataField AnalogVs => analogVs;
}
