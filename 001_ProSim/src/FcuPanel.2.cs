/*
 * Decodes one incoming buffer into the states of flight control unit and EFIS panel controls, each
 * held in a NullableIntBinding property tagged with a Binding path. The constructor fixes the
 * frame id and computes the frame size; ReadFrameId then walks the buffer with one running offset
 * and pushes each decoded value into its binding, in the same order the properties are declared.
 * Most values go through SetState. Two EFIS1 values are applied with ForceState, and only when a
 * companion flag permits it. The reads must stay in buffer order, since every value's position
 * depends on all earlier reads.
 */
using WelraNia.Core;
using WelraNia.Relay.Core;

internal class FcuPanel : FrameBase
{
    internal FcuPanel()
    {
        FrameId = 3;
        // The auto-property initializers run before this constructor body, so all bindings already
        // exist when the instance is handed to GetSize. GetType() passes the runtime type, so a
        // subclass would be measured as its own type; the fixed terms 4, 4, PacketContentSize and
        // 1 are added on top of that result.
        FrameSize = SizeCalculator.GetSize(GetType(), this) + 4 + 4 + PacketContentSize + 1;
    }

    internal override int ReadFrameId(byte[] buffer)
    {
        // The read helpers share this offset by reference, so each read starts where the previous
        // one stopped. Starting from zero makes the returned value the total distance read.
        var bufferReadOffset = 0;

        // The first six EFIS1 switches are read with ReadFlag and applied through SetState. These
        // are six of the ten ReadFlag calls in this method.
        Efis1Fd.SetState(buffer.ReadFlag(ref bufferReadOffset));
        Efis1Ls.SetState(buffer.ReadFlag(ref bufferReadOffset));
        Efis1Cstr.SetState(buffer.ReadFlag(ref bufferReadOffset));
        Efis1Wpt.SetState(buffer.ReadFlag(ref bufferReadOffset));
        Efis1Vord.SetState(buffer.ReadFlag(ref bufferReadOffset));
        Efis1Ndb.SetState(buffer.ReadFlag(ref bufferReadOffset));
        // The value is read before its companion flag and kept in a local. It reaches Efis1Arpt
        // through ForceState only when the following flag equals 1. For example, a value of 1
        // followed by a flag of 0 leaves Efis1Arpt unchanged, but the offset still moves past both
        // reads.
        var efis1Arpt = buffer.ReadFlag(ref bufferReadOffset);
        if (buffer.ReadFlag(ref bufferReadOffset) == 1)
            Efis1Arpt.ForceState(efis1Arpt);
        // This uses the same value-then-flag pattern as the airport switch. Both reads always
        // advance the offset, so skipping the ForceState never shifts the later fields.
        var efis1BaroMode = buffer.ReadFlag(ref bufferReadOffset);
        if (buffer.ReadFlag(ref bufferReadOffset) == 1)
            Efis1BaroMode.ForceState(efis1BaroMode);
        // From here on, all forty remaining values are read with ReadBasicValue and passed to
        // SetState. The EFIS1 baro and navigation selectors finish the captain-side block, ending
        // with its baro encoder.
        Efis1BaroStd.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis1Nav1.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis1Nav2.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis1NdMode.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis1NdZoom.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis1BaroEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        // The EFIS2 block is read entirely with ReadBasicValue, including its airport and baro
        // mode entries. These are applied with plain SetState, with no companion flag.
        Efis2Fd.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Ls.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Cstr.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Wpt.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Vord.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Ndb.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Arpt.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2BaroMode.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2BaroStd.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Nav1.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2Nav2.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2NdMode.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2NdZoom.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        Efis2BaroEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        // The FCU switches follow the EFIS2 block in the same order as their property
        // declarations.
        FcuSpdMach.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuHdgvsTrkfpa.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuMetricAlt.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuLoc.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAp1.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAp2.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAthr.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuExped.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAppr.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuSpeed.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuHeading.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAltitudeScale.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuAltitude.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuVerticalSpeed.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        // The encoder and analog values are interleaved here: altitude, heading, speed encoder,
        // speed analog, vertical speed encoder, vertical speed analog. The binding declarations
        // below follow the same order.
        FcuAltitudeEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuHeadingEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuSpeedEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuSpeedAnalog.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuVsEncoder.SetState(buffer.ReadBasicValue(ref bufferReadOffset));
        FcuVsAnalog.SetState(buffer.ReadBasicValue(ref bufferReadOffset));

        // The final offset tells the caller how far this frame's reads advanced through the
        // buffer.
        return bufferReadOffset;
    }

    /// <summary>
    /// The EFIS1 switch bindings are declared in the exact order ReadFrameId reads them. Inserting
    /// a property here means inserting its read at the matching position.
    /// </summary>
    [Binding("system.switches.S_FCU_EFIS1_FD", 1, false)]
    internal NullableIntBinding Efis1Fd { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_LS", 1, false)]
    internal NullableIntBinding Efis1Ls { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_CSTR", 1, false)]
    internal NullableIntBinding Efis1Cstr { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_WPT", 1, false)]
    internal NullableIntBinding Efis1Wpt { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_VORD", 1, false)]
    internal NullableIntBinding Efis1Vord { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_NDB", 1, false)]
    internal NullableIntBinding Efis1Ndb { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_ARPT", 1, false)]
    internal NullableIntBinding Efis1Arpt { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_BARO_MODE", 1, false)]
    internal NullableIntBinding Efis1BaroMode { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_BARO_STD", 1, false)]
    internal NullableIntBinding Efis1BaroStd { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_NAV1", 1, false)]
    internal NullableIntBinding Efis1Nav1 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_NAV2", 1, false)]
    internal NullableIntBinding Efis1Nav2 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_ND_MODE", 1, false)]
    internal NullableIntBinding Efis1NdMode { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS1_ND_ZOOM", 1, false)]
    internal NullableIntBinding Efis1NdZoom { get; } = new NullableIntBinding();

    /// <summary>
    /// The encoder bindings use the "system.encoders" path prefix and carry -1 as the second
    /// Binding argument, where the switch bindings carry 1.
    /// </summary>
    [Binding("system.encoders.E_FCU_EFIS1_BARO", -1, false)]
    internal NullableIntBinding Efis1BaroEncoder { get; } = new NullableIntBinding();

    /// <summary>
    /// The EFIS2 bindings mirror the EFIS1 set one for one. They are read immediately after
    /// Efis1BaroEncoder.
    /// </summary>
    [Binding("system.switches.S_FCU_EFIS2_FD", 1, false)]
    internal NullableIntBinding Efis2Fd { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_LS", 1, false)]
    internal NullableIntBinding Efis2Ls { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_CSTR", 1, false)]
    internal NullableIntBinding Efis2Cstr { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_WPT", 1, false)]
    internal NullableIntBinding Efis2Wpt { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_VORD", 1, false)]
    internal NullableIntBinding Efis2Vord { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_NDB", 1, false)]
    internal NullableIntBinding Efis2Ndb { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_ARPT", 1, false)]
    internal NullableIntBinding Efis2Arpt { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_BARO_MODE", 1, false)]
    internal NullableIntBinding Efis2BaroMode { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_BARO_STD", 1, false)]
    internal NullableIntBinding Efis2BaroStd { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_NAV1", 1, false)]
    internal NullableIntBinding Efis2Nav1 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_NAV2", 1, false)]
    internal NullableIntBinding Efis2Nav2 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_ND_MODE", 1, false)]
    internal NullableIntBinding Efis2NdMode { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EFIS2_ND_ZOOM", 1, false)]
    internal NullableIntBinding Efis2NdZoom { get; } = new NullableIntBinding();

    [Binding("system.encoders.E_FCU_EFIS2_BARO", -1, false)]
    internal NullableIntBinding Efis2BaroEncoder { get; } = new NullableIntBinding();

    /// <summary>
    /// These are the FCU-wide switch bindings, read after the EFIS2 baro encoder and before the
    /// encoder and analog group.
    /// </summary>
    [Binding("system.switches.S_FCU_SPD_MACH", 1, false)]
    internal NullableIntBinding FcuSpdMach { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_HDGVS_TRKFPA", 1, false)]
    internal NullableIntBinding FcuHdgvsTrkfpa { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_METRIC_ALT", 1, false)]
    internal NullableIntBinding FcuMetricAlt { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_LOC", 1, false)]
    internal NullableIntBinding FcuLoc { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_AP1", 1, false)]
    internal NullableIntBinding FcuAp1 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_AP2", 1, false)]
    internal NullableIntBinding FcuAp2 { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_ATHR", 1, false)]
    internal NullableIntBinding FcuAthr { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_EXPED", 1, false)]
    internal NullableIntBinding FcuExped { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_APPR", 1, false)]
    internal NullableIntBinding FcuAppr { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_SPEED", 1, false)]
    internal NullableIntBinding FcuSpeed { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_HEADING", 1, false)]
    internal NullableIntBinding FcuHeading { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_ALTITUDE_SCALE", 1, false)]
    internal NullableIntBinding FcuAltitudeScale { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_ALTITUDE", 1, false)]
    internal NullableIntBinding FcuAltitude { get; } = new NullableIntBinding();

    [Binding("system.switches.S_FCU_VERTICAL_SPEED", 1, false)]
    internal NullableIntBinding FcuVerticalSpeed { get; } = new NullableIntBinding();

    /// <summary>
    /// The encoders declared from here on take -1 in their Binding attribute, like the EFIS baro
    /// encoders.
    /// </summary>
    [Binding("system.encoders.E_FCU_ALTITUDE", -1, false)]
    internal NullableIntBinding FcuAltitudeEncoder { get; } = new NullableIntBinding();

    [Binding("system.encoders.E_FCU_HEADING", -1, false)]
    internal NullableIntBinding FcuHeadingEncoder { get; } = new NullableIntBinding();

    [Binding("system.encoders.E_FCU_SPEED", -1, false)]
    internal NullableIntBinding FcuSpeedEncoder { get; } = new NullableIntBinding();

    /// <summary>
    /// The analog bindings use the "system.analog" prefix with -1, and each sits directly after the
    /// encoder of the same control.
    /// </summary>
    [Binding("system.analog.A_FCU_SPEED", -1, false)]
    internal NullableIntBinding FcuSpeedAnalog { get; } = new NullableIntBinding();

    [Binding("system.encoders.E_FCU_VS", -1, false)]
    internal NullableIntBinding FcuVsEncoder { get; } = new NullableIntBinding();

    /// <summary>
    /// This is the last value ReadFrameId reads, so any field added after it in the buffer needs a
    /// read placed after FcuVsAnalog.
    /// </summary>
    [Binding("system.analog.A_FCU_VS", -1, false)]
    internal NullableIntBinding FcuVsAnalog { get; } = new NullableIntBinding();
}
