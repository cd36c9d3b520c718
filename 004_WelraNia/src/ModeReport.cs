/*
 * Reads the operating mode from the one byte after a 4-byte header. Mode stays Unknown until
 * ReadModes is called.
 */
using System.Diagnostics;

internal class ModeReport
{
    internal OperatingMode Mode
    {
        get
        {
            return _mode;
        }
        private set
        {
            _mode = value;
        }
    }

    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private OperatingMode _mode = OperatingMode.Unknown;

    internal ModeReport ReadModes(byte[] data)
    {
        int offset = 4;
        Mode = (OperatingMode)data[offset];
        offset++;
        return this;
    }
}
