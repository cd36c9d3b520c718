using System;
using System.Collections.Generic;
using System.Text;
internal class DescriptorList {
  private const int HeaderLength = 4;
  private readonly List<DescriptorList.DescriptorEntry> _entries = new List<DescriptorList.DescriptorEntry>();
  internal List<DescriptorList.DescriptorEntry> Entries {
    get {
      return _entries;
    }
  }
  /// <summary>
  /// Skips a 4-byte header, then reads an Int32 count in host byte order. The list is cleared first
  /// and refilled. A zero or negative count leaves it empty. Returns this for chaining.
  /// </summary>
  internal DescriptorList Parse(byte[] data) {
    int offset = 4;
    int count = BitConverter.ToInt32(data, offset);
    offset += 4;
    _entries.Clear();
    for (int i = 0; i < count; i++) {
      // Each entry advances the shared offset, so entries must be read in order.
      _entries.Add(new DescriptorList.DescriptorEntry(data, ref offset));
    }
    return this;
  }
  internal class DescriptorEntry {
    private const int NameLengthSize = 2;
    private const int DeviceTypeSize = 2;
    private const int PayloadLength = 6;
    private const int ProductLabelLength = 9;
    private readonly string _name;
    private readonly WelraNia.Bridge.DfuDevice.DfuDeviceType _deviceType;
    private readonly byte[] _payload = new byte[6];
    private readonly string _payloadText;
    private readonly string _productLabel;
    internal string Name {
      get {
        return _name;
      }
    }
    internal WelraNia.Bridge.DfuDevice.DfuDeviceType DeviceType {
      get {
        return _deviceType;
      }
    }
    internal byte[] Payload {
      get {
        return _payload;
      }
    }
    internal string PayloadText {
      get {
        return _payloadText;
      }
    }
    internal string ProductLabel {
      get {
        return _productLabel;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal DescriptorEntry(byte[] data, ref int offset) {
      int nameLength = BitConverter.ToUInt16(data, offset);
      offset = offset + 2;
      // Trailing NUL padding is removed, then surrounding whitespace.
      _name = Encoding.ASCII.GetString(data, offset, nameLength).TrimEnd(new char[1]).Trim();
      offset = offset + nameLength;
      _deviceType = (WelraNia.Bridge.DfuDevice.DfuDeviceType)BitConverter.ToUInt16(data, offset);
      offset = offset + 2;
      Array.Copy(data, offset, _payload, 0, 6);
      _payloadText = nw.cue(_payload, 0, -1);
      offset = offset + 6;
      _productLabel = Encoding.ASCII.GetString(data, offset, Module1.rn<int>(-702797472)).TrimEnd(new char[1]).Trim();
      offset = offset + Module1.rb<int>(-1904022725);
    }
  }
}
