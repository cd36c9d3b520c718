/*
 * Serializes the cockpit bindings into byte buffers for three messages. ReadFirstInt starts just
 * past the header and packs each scalar binding in a fixed order grouped by width: the timer, then
 * doubles, Int32s, Int16s, bytes and bools, then a trailing byte. It returns the end offset.
 * ReadSecondInt and ReadThirdInt each encode one MCDU display string from offset 0 as a leading
 * value, the length, the body and an end byte, or return 0 when the string is null. The write
 * order is the layout itself, so inserting, removing or reordering a write shifts every later
 * value.
 */
using System;

internal partial class AircraftCockpitState
    : ValueWriterBase
{
    /// <summary>
    /// Auto-properties that default to false; StateFlagOne to StateFlagFive are each paired with
    /// one circuit breaker in the bool section of ReadFirstInt.
    /// </summary>
    internal bool StateFlagOne { get; set; }
    internal bool StateFlagTwo { get; set; }
    internal bool StateFlagThree { get; set; }
    internal bool StateFlagFour { get; set; }
    internal bool StateFlagFive { get; set; }
    internal bool StateFlagSix { get; set; }
    internal bool StateFlagSeven { get; set; }

    /// <summary>
    /// Returns the offset after the last byte written, which counts the header bytes too because
    /// writing begins at GetHeaderSize(). The header bytes before that point are not written by
    /// this method. Every writer advances offset by ref, so each value's position depends on all
    /// the writes before it.
    /// </summary>
    internal override int ReadFirstInt
    (byte[] buffer)
    {
        // Offset starts just past the header on every call, so the body is always rewritten from there.
        int offset = GetHeaderSize();
        // The timer is the only 64-bit integer in the layout and always takes the first body
        // position.
        UInt64Writer
        .Write(
            (ulong)AircraftSystemsTimer.Value,
            buffer,
            ref offset);

        #region double
        // Nine doubles follow in fixed order: the four EFIS baro readings, then FCU speed,
        // heading, altitude and vertical speed, then pedestal lighting last.
        DoubleWriter
        .Write(
            (double)Efis1BaroInchNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)Efis1BaroHpaNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)Efis2BaroInchNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)Efis2BaroHpaNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)SpeedNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)HeadingNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)AltitudeNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)VerticalSpeedNumeric.Value,
            buffer,
            ref offset);
        DoubleWriter
        .Write(
            (double)PedestalLightingNumeric.Value,
            buffer,
            ref offset);
        #endregion

        #region int
        // Both analog values are cast to int, speed before vertical speed.
        Int32Writer
        .Write(
            (int)SpeedAnalog.Value,
            buffer,
            ref offset);
        Int32Writer
        .Write(
            (int)VerticalSpeedAnalog.Value,
            buffer,
            ref offset);
        #endregion

        #region short
        // Lighting analogs are narrowed to Int16; in an unchecked context an int of 40000 would be
        // written as -25536.
        Int16Writer
        .Write(
            (Int16)FcuLightingTextAnalog.Value,
            buffer,
            ref offset);
        Int16Writer
        .Write(
            (Int16)FcuLightingAnalog.Value,
            buffer,
            ref offset);
        #endregion

        #region byte
        // Switch values need a Byte cast, while the indicator bytes that follow are written as
        // they are.
        ByteWriter
        .Write(
            (Byte)OverheadAnnLightSwitch.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            (Byte)Efis1BaroModeSwitch.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            (Byte)Efis2BaroModeSwitch.Value,
            buffer,
            ref offset);

        ByteWriter
        .Write(
            Efis1QnhIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1FdIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1LsIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1CstrIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1WptIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1VordIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1NdbIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis1ArptIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2QnhIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2FdIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2LsIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2CstrIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2WptIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2VordIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2NdbIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Efis2ArptIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            HeadingVsModeIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            TrackFpaModeIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            SpeedManagedIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            SpeedModeIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            MachModeIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            HeadingManagedIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            AltitudeManagedIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            LocIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Ap1Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Ap2Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            AthrIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            ExpedIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            ApprIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1DashIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1FailIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1FmIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1Fm1Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1Fm2Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1IndIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1McduMenuIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu1RdyIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2DashIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2FailIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2FmIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2Fm1Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2Fm2Indicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2IndIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2McduMenuIndicator.Value,
            buffer,
            ref offset);
        ByteWriter
        .Write(
            Cdu2RdyIndicator.Value,
            buffer,
            ref offset);
        #endregion

        #region bool
        // The bool section mixes gate values, written unchanged, with breaker values turned into
        // bools by comparing with 1, so a breaker value of 2 is written as false.
        BoolWriter
        .Write(
            FcuPowerGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            ElecBusPowerDc2Gate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            ElecBusPowerDcEssGate.Value,
            buffer,
            ref offset);
        // Besides the breaker test, BoolFieldWriter receives this instance, the current
        // StateFlagOne value and the constant true; a property cannot be passed by ref, so any
        // change to the flag has to go through the instance.
        BoolFieldWriter
        .Write(
            this,
            StateFlagOne,
            true,
            GlareShieldCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            ElecBusPowerAc1Gate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            ElecBusPowerAc2Gate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            ElecBusPowerAcEssShedGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            Efis1BaroStdGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            Efis2BaroStdGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            SpeedDashedGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            HeadingDashedGate.Value,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            VerticalSpeedDashedGate.Value,
            buffer,
            ref offset);
        // Plain BoolWriter path: only the result of Value == 1 is written, with no flag involved.
        BoolWriter
        .Write(
            XfmrEssBusCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            TestBoardSupplyCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolWriter
        .Write(
            FcuOneCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolFieldWriter
        .Write(
            this,
            StateFlagTwo,
            true,
            FcuTwoCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolFieldWriter
        .Write(
            this,
            StateFlagThree,
            true,
            McduOneCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolFieldWriter
        .Write(
            this,
            StateFlagFour,
            true,
            InstLightPedCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        BoolFieldWriter
        .Write(
            this,
            StateFlagFive,
            true,
            McduTwoCircuitBreaker.Value == 1,
            buffer,
            ref offset);
        #endregion

        // The body starts after the header, so the returned length covers
        // header, body and the trailing byte. This is the same sum the constructor allocates:
        // measured fields + header + 1.
        // Trailing marker byte 1 ends the state message. The display messages end with 4 and 5
        // instead.
        ByteWriter
        .Write(
            (Byte)1,
            buffer,
            ref offset);
        return offset;
    }

    /// <summary>
    /// Encodes the MCDU 1 display from offset 0, with no header, unlike ReadFirstInt, and returns
    /// the offset the writers reach. For "ABC" the writes are the value 1, the length 3, the text
    /// body and the end byte 4.
    /// </summary>
    internal override int ReadSecondInt
    (byte[] buffer)
    {
        Int32 offset = 0;
        string text;
        text = Mcdu1Display.Value;

        // A null display leaves the buffer as it was and returns 0. An empty string is not null,
        // so it still produces a message whose length field is 0.
        if (text == null)
        {
            return 0;
        }

        // ReadThirdInt writes 2 here, so this leading value and the end byte are what tell the two
        // display messages apart.
        UInt16Writer
        .Write((ushort)1,
        buffer,
        ref offset);
        // The length is the string's UTF-16 char count cast to ushort, not a byte count. A string
        // of 65536 chars would wrap to 0.
        UInt16Writer
        .Write((ushort)text.Length,
        buffer,
        ref offset);
        StringBodyWriter
        .Write(text,
        buffer,
        ref offset);
        ByteWriter
        .Write((byte)4,
        buffer,
        ref offset);
        return offset;
    }

    /// <summary>
    /// Same layout as ReadSecondInt for the MCDU 2 display, with leading value 2 and end byte 5,
    /// and the same 0 return for a null string.
    /// </summary>
    internal override int ReadThirdInt
    (byte[] buffer)
    {
        Int32 offset = 0;
        var text = Mcdu2Display.Value;

        if (text == null)
        {
            return 0;
        }

        UInt16Writer
        .Write((ushort)2,
        buffer,
        ref offset);
        UInt16Writer
        .Write((ushort)text.Length,
        buffer,
        ref offset);
        StringBodyWriter
        .Write(text,
        buffer,
        ref offset);
        ByteWriter
        .Write((byte)5,
        buffer,
        ref offset);
        return offset;
    }
}
