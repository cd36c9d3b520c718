using System;
using System.IO.Ports;


class DfuHeader
{
    private const int HardwareIdLength = 6;   // HardwareIdBytes
    private const int HeaderLength = 4;
    private const int BlockLength = 9;

    /// <summary>
    /// Parse copies into this same array rather than replacing it; Kind and Value keep their
    /// defaults until Parse runs.
    /// </summary>
    private byte[] _hardwareId = new byte[6];
    private string _product = string.Empty;
    private TargetKind _kind = TargetKind._WPLtZlzfrW7WN8T5X7DWvXWbclk;
    private float _value = -1f;

    internal byte[] HardwareId { get => _hardwareId; private set => _hardwareId = value; }
    internal string Product { get => _product; private set => _product = value; }
    internal TargetKind Kind { get => _kind; private set => _kind = value; }
    internal float Value { get => _value; private set => _value = value; }
    
    /// <summary>
    /// Layout from offset 4: 6 hardware id bytes, a 4-byte Kind at 10 and a float Value at 14, so b
    /// needs at least 18 bytes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal DfuHeader Parse(byte[] b)
    {
        int d /* pointer */ = HeaderLength /* HwId kezdete a válaszban */;
        // ---------- HardwareId ----------
        Array.Copy(b, d, HardwareId /* HardwareIdBytes */, 0, HardwareIdLength);
        Product = ny.cup.Invoke(HardwareId /* HardwareIdBytes */, 0, -1);

        d += HardwareIdLength /* 6 */;

        Kind = (TargetKind)BitConverter.ToInt32(b, d);
        d += 4;
        Value = BitConverter.ToSingle(b, d);
        d += 2;
        return this;
    }
}
