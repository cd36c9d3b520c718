using System;
using System.Text;
/// <summary>
/// Field order in Serialize: name, code, tag, checks, data, ready. Per the constants the body is
/// 12+2+17+6+1 = 38 bytes.
/// </summary>
internal class StatusRecord {
  private const BlobFormat Format = BlobFormat.Status;
  private const int NameLength = 12;
  private const int SettingCount = 2;
  private const int CheckCount = 17;
  private const int DataLength = 6;
  private const int ReadyLength = 1;
  private const int BodyLength = 38;
  private readonly string _name;
  private byte _code = (byte)Module1.rl<int>(375370187);
  private byte _tag = (byte)Module1.qz<int>(-1252548199);
  private bool[] _checks = new bool[Module1.qz<int>(-1252546212)];
  private byte[] _data = new byte[6];
  private bool _isReady;
  internal string Name {
    get {
      return _name;
    }
  }
  internal byte Code {
    get {
      return _code;
    }
    set {
      _code = value;
    }
  }
  internal byte Tag {
    get {
      return _tag;
    }
    set {
      _tag = value;
    }
  }
  internal bool[] Checks {
    get {
      return _checks;
    }
    set {
      _checks = value;
    }
  }
  /// <summary>
  /// Serialize reads exactly six bytes, so an assigned array shorter than six throws there.
  /// </summary>
  internal byte[] Data {
    get {
      return _data;
    }
    set {
      _data = value;
    }
  }
  internal bool IsReady {
    get {
      return _isReady;
    }
    set {
      _isReady = value;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal StatusRecord(string name) {
    _name = name;
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal byte[] Serialize() {
    int offset = 0;
    byte[] data = mu.csf((BlobFormat)Module1.rp<int>(-882931637), Module1.rn<int>(-1844717207), ref offset);
    // The name is copied as ASCII starting at offset; later fields are written at fixed steps past
    // it.
    Encoding.ASCII.GetBytes(_name).CopyTo(data, offset);
    offset += Module1.rl<int>(375371374);
    data[offset] = _code;
    offset++;
    data[offset] = _tag;
    offset++;
    for (int i = 0; i < Module1.rn<int>(1895615627); i++) {
      data[offset + i] = (byte)(_checks[i] ? 1 : 0);
    }
    offset += Module1.rl<int>(375359884);
    for (int i = 0; i < 6; i++) {
      data[offset + i] = _data[i];
    }
    offset += 6;
    // The ready flag is the last byte written: 1 for true, 0 for false.
    data[offset] = (byte)(_isReady ? 1 : 0);
    offset++;
    return data;
  }
  internal void FillChecks(bool value) {
    for (int i = 0; i < _checks.Length; i++) {
      _checks[i] = value;
    }
  }
  internal void FillData(byte value) {
    for (int i = 0; i < _data.Length; i++) {
      _data[i] = value;
    }
  }
}
