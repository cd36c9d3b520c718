using WelraNia.Bridge.DfuDevice;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal class RecordSerializer {
  const EncodingKind Kind = EncodingKind.Record;
  const int SlotCount = 12;
  const int ByteFieldCount = 3;
  const int ActiveFlagCount = 6;
  const int PayloadLength = 4;
  const int LabelLength = 16;
  const int TotalLength = 41;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal RecordSerializer(string b) {
    label = b;
  }
  readonly string label;
  internal string Label { get { return label; } }
  byte revision = (byte)Module1.ro<int>(1605791631), flags = (byte)Module1.ri<int>(2062515987), priority = (byte)Module1.ro<int>(1605791631);
  internal byte Revision {
    get { return revision; }
    set { revision = value; } }
  internal byte Flags {
    get { return flags; }
    set { flags = value; } }
  internal byte Priority {
    get { return priority; }
    set { priority = value; } }
  bool[] activeFlags = new bool[ActiveFlagCount];
  internal bool[] ActiveFlags { get { return activeFlags; } set { activeFlags = value; } }
  byte [] payload = new byte[PayloadLength];
  internal byte[] Payload {
    get { return payload; }
    set { payload = value; } }
  bool[] slotStates = new bool[SlotCount];
  internal bool[] SlotStates {
    get { return slotStates; }
    set { slotStates = value; } }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal byte[] Serialize() {
    int offset = 0;
    byte[] buffer = ArrayReader.cvd.Invoke(Kind, TotalLength, ref offset);
    ArrayWriter.cvb.Invoke(ValueResolver.cwa.Invoke(ContextMap.au.atk.Invoke(), Label), buffer, offset);
    offset += LabelLength;
    buffer[offset] = ByteSource.jx.cni.Invoke(this);
    offset++;
    buffer[offset] = ByteSource.jx.cnj.Invoke(this);
    offset++;
    buffer[offset] = ByteSource.jx.cnk.Invoke(this);
    offset++;
    for (int i = 0; i < ActiveFlagCount; i++) {
      buffer[offset + i] = (byte)(FlagAccess.crv.Invoke(this)[i] ? 1 : 0);
    }
    offset += ActiveFlagCount;
    for (int i = 0; i < PayloadLength; i++) {
      buffer[offset + i] = Payload[i];
    }
    offset += PayloadLength;
    for (int i = 0; i < SlotCount; i++) {
      buffer[offset + i] = (byte)(FlagAccess.crw.Invoke(this)[i] ? 1 : 0);
    }
    return buffer;
  }
  internal void WriteFlagStates(bool b) {
    for (int i = 0; i < FlagAccess.crv.Invoke(this).Length; i++) {
      FlagAccess.crv.Invoke(this)[i] = b;
    }
  }
  internal void FillPayload(byte b) {
    for (int i = 0; i < Payload.Length; i++) {
      Payload[i] = b;
    }
  }
  internal void WriteActiveFlags(bool b) {
    for (int i = 0; i < FlagAccess.crw.Invoke(this).Length; i++) {
      FlagAccess.crw.Invoke(this)[i] = b;
    }
  }
}

internal class FrameSerializer {
  const EncodingKind Kind = EncodingKind.Frame;
  const int EnabledCount = 12;
  const int ByteFieldCount = 2;
  const int LabelLength = 17;
  const int DataLength = 6;
  const int FlagLength = 1;
  const int TotalLength = 38;
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal FrameSerializer(string b) {
    frameLabel = b;
  }
  readonly string frameLabel;
  internal string FrameLabel { get { return frameLabel; } }
  byte version = (byte)Module1.rm<int>(726817771), channel = (byte)Module1.rg<int>(-333886899);
  internal byte Version {
    get { return version; }
    set { version = value; } }
  internal byte Channel {
    get { return channel; }
    set { channel = value; } }
  bool[] enabledStates = new bool[EnabledCount];
  internal bool[] EnabledStates {
    get { return enabledStates; }
    set { enabledStates = value; } }
  byte [] data = new byte[DataLength];
  internal byte[] Data {
    get { return data; }
    set { data = value; } }
  bool isEnabled = false;
  internal bool IsEnabled {
    get { return isEnabled; }
    set { isEnabled = value; } }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal byte[] Encode() {
    int offset = 0;
    byte[] buffer = ArrayReader.cvd.Invoke(Kind, TotalLength, ref offset);
    ArrayWriter.cvb.Invoke(ValueResolver.cwa.Invoke(ContextMap.au.atk.Invoke(), FrameLabel), buffer, offset);
    offset += LabelLength;
    buffer[offset] = ByteSource.jx.cnl.Invoke(this);
    offset++;
    buffer[offset] = ByteSource.jx.cnm.Invoke(this);
    offset++;
    for (int i = 0; i < EnabledCount; i++) {
      buffer[offset + i] = (byte)(EnabledStates[i] ? 1 : 0);
    }
    offset += EnabledCount;
    for (int i = 0; i < DataLength; i++) {
      buffer[offset + i] = Data[i];
    }
    offset += DataLength;
    buffer[offset] = (byte)(IsEnabled ? 1 : 0);
    return buffer;
  }
  internal void WriteEnabledStates(bool b) {
    for (int i = 0; i < EnabledStates.Length; i++) {
      EnabledStates[i] = b;
    }
  }
  internal void FillData(byte b) {
    for (int i = 0; i < Data.Length; i++) {
      Data[i] = b;
    }
  }
}

internal class DescriptorListParser {
  const int CountLength = 4;
  readonly List<DescriptorListParser.DescriptorEntry> entries = new List<DescriptorListParser.DescriptorEntry>();
  internal List<DescriptorListParser.DescriptorEntry> Entries { get { return entries; } }
  internal DescriptorListParser Parse(byte[] b) {
    int offset = 4;
    int count = IntReader.cwc.Invoke(b, offset);
    offset += CountLength;
    Entries.Clear();
    for (int i = 0; i < count; i++) {
      Entries.Add(new DescriptorEntry(b, ref offset));
    }
    return this;
  }
  internal class DescriptorEntry {
    const int NameLengthByteCount = 2;
    const int DeviceTypeByteCount = 2;
    const int RawByteCount = 6;
    const int MiscDataByteCount = 9;
    readonly string name;
    internal string Name { get { return name; } }
    readonly DfuDeviceType deviceType;
    internal DfuDeviceType DeviceType { get { return deviceType; } }
    readonly byte[] rawBytes;
    internal byte[] RawBytes { get { return rawBytes; } }
    readonly string manufacturer;
    internal string Manufacturer { get { return manufacturer; } }
    readonly string product;
    internal string Product { get { return product; } }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DescriptorEntry(byte[] b, ref int d) {
      rawBytes = new byte[RawByteCount];
      int nameLength = ShortReader.cws.Invoke(b, d);
      d = d + NameLengthByteCount;
      name = ContextMap.ay.bad.Invoke(StringDecoder.cwu.Invoke(ByteSlicer.cwt.Invoke(ContextMap.au.atk.Invoke(), b, d, nameLength), new char[1]));
      d = d + nameLength;
      deviceType = (DfuDeviceType)ShortReader.cws.Invoke(b, d);
      d = d + DeviceTypeByteCount;
      ne.cvf.Invoke(b, d, rawBytes, 0, RawByteCount);
      manufacturer = of.cxc.Invoke(rawBytes, 0, -1);
      d = d + RawByteCount;
      product = ContextMap.ay.bad.Invoke(StringDecoder.cwu.Invoke(ByteSlicer.cwt.Invoke(ContextMap.au.atk.Invoke(), b, d, MiscDataByteCount), new char[1]));
      d = d + MiscDataByteCount;
    }
  }
}

internal class StatusResponse {
  const int PayloadLength = 6;
  const int StateLength = 4;
  const int TrailerLength = 9;
  byte [] payload = new byte[] {0, 0, 0, 0, 0, 0};
  internal byte[] Payload { get { return payload; } private set { payload = value; } }
  string message = string.Empty;
  internal string Message { get { return message; } private set { message = value; } }
  DeviceState state = DeviceState.Unknown;
  internal DeviceState State { get { return state; } private set { state = value; } }
  float measurement = -1f;
  internal float Measurement { get { return measurement; } private set { measurement = value; } }
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal StatusResponse Parse(byte[] b) {
    int d = 4;
    ne.cvf.Invoke(b, d, Payload, 0, PayloadLength);
    Message = of.cxc.Invoke(Payload, 0, -1);
    d += PayloadLength;
    State = (DeviceState)IntReader.cwc.Invoke(b, d);
    d += StateLength;
    Measurement = oh.cxe.Invoke(b, d);
    return this;
  }
}

internal enum PayloadKind: byte {
  None = 0,
  Data = 1,
  Control = 2,
}

internal enum ErrorCode: int {
  Success = 0,
  Timeout = 1,
  Busy = 2,
  ChecksumMismatch = 3,
  Unknown = 4,
}
