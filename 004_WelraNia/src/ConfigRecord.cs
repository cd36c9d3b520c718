using System;
using System.Text;
/// <summary>
/// Field order in Serialize: name, channel, width, level, slots, payload, toggles. Per the
/// constants the body is 12+3+6+4+16 = 41 bytes.
/// </summary>
internal class ConfigRecord {
  private const BlobFormat Format = BlobFormat.Config;
  private const int NameLength = 12;
  private const int SettingCount = 3;
  private const int SlotCount = 6;
  private const int PayloadLength = 4;
  private const int ToggleCount = 16;
  private const int BodyLength = 41;
  private readonly string _name;
  private byte _channel = (byte)Module1.rd<int>(1591397474);
  private byte _width = (byte)Module1.rd<int>(1591397474);
  private byte _level = (byte)Module1.rb<int>(-1904025383);
  private bool[] _enabledSlots = new bool[6];
  private byte[] _payload = new byte[4];
  private bool[] _toggles = new bool[Module1.rd<int>(1976715615)];
  internal string Name {
    get {
      return _name;
    }
  }
  internal byte Channel {
    get {
      return _channel;
    }
    set {
      _channel = value;
    }
  }
  internal byte Width {
    get {
      return _width;
    }
    set {
      _width = value;
    }
  }
  internal byte Level {
    get {
      return _level;
    }
    set {
      _level = value;
    }
  }
  /// <summary>
  /// Serialize reads exactly six entries, so an assigned array shorter than six throws there.
  /// </summary>
  internal bool[] EnabledSlots {
    get {
      return _enabledSlots;
    }
    set {
      _enabledSlots = value;
    }
  }
  /// <summary>
  /// Serialize reads exactly four bytes, so an assigned array shorter than four throws there.
  /// </summary>
  internal byte[] Payload {
    get {
      return _payload;
    }
    set {
      _payload = value;
    }
  }
  internal bool[] Toggles {
    get {
      return _toggles;
    }
    set {
      _toggles = value;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal ConfigRecord(string name) {
    _name = name;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal byte[] Serialize() {
    int offset = 0;
    byte[] data = mu.csf((BlobFormat)Module1.rn<int>(-1205964696), Module1.rl<int>(375372024), ref offset);
    // The name is copied as ASCII starting at offset; the next field starts at a fixed step past
    // it, so a longer name is partly overwritten.
    Encoding.ASCII.GetBytes(_name).CopyTo(data, offset);
    offset += Module1.rj<int>(-1045653399);
    data[offset] = _channel;
    offset++;
    data[offset] = _width;
    offset++;
    data[offset] = _level;
    offset++;
    // Each flag becomes a byte: 1 for true, 0 for false.
    for (int i = 0; i < 6; i++) {
      data[offset + i] = (byte)(_enabledSlots[i] ? 1 : 0);
    }
    offset += 6;
    for (int i = 0; i < 4; i++) {
      data[offset + i] = _payload[i];
    }
    offset += 4;
    for (int i = 0; i < Module1.rh<int>(-131767088); i++) {
      data[offset + i] = (byte)(_toggles[i] ? 1 : 0);
    }
    offset += Module1.rp<int>(-882935666);
    return data;
  }
  /// <summary>
  /// These fill helpers use the current array length, so they also work after an array is replaced.
  /// </summary>
  internal void FillEnabledSlots(bool value) {
    for (int i = 0; i < _enabledSlots.Length; i++) {
      _enabledSlots[i] = value;
    }
  }
  internal void FillPayload(byte value) {
    for (int i = 0; i < _payload.Length; i++) {
      _payload[i] = value;
    }
  }
  internal void FillToggles(bool value) {
    for (int i = 0; i < _toggles.Length; i++) {
      _toggles[i] = value;
    }
  }
}
