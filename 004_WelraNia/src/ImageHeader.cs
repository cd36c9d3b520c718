using System;
/// <summary>
/// Before Parse, Title is empty, Kind is None and Scale is -1.
/// </summary>
internal class ImageHeader {
  private const int BodyLength = 6;
  private const int KindLength = 4;
  private const int HeaderLength = 9;
  private byte[] _body = new byte[6];
  private string _title = string.Empty;
  private ImageKind _kind = ImageKind.None;
  private float _scale = -1f;
  internal byte[] Body {
    get {
      return _body;
    }
    private set {
      _body = value;
    }
  }
  internal string Title {
    get {
      return _title;
    }
    private set {
      _title = value;
    }
  }
  internal ImageKind Kind {
    get {
      return _kind;
    }
    private set {
      _kind = value;
    }
  }
  internal float Scale {
    get {
      return _scale;
    }
    private set {
      _scale = value;
    }
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
  internal ImageHeader Parse(byte[] data) {
    int offset = 4;
    // Copies into the existing array, so a held Body reference sees the new bytes.
    Array.Copy(data, offset, _body, 0, 6);
    Title = nw.cue(_body, 0, -1);
    offset += 6;
    Kind = (ImageKind)BitConverter.ToInt32(data, offset);
    offset += 4;
    Scale = BitConverter.ToSingle(data, offset);
    offset += Module1.qx<int>(303462529);
    return this;
  }
}
