using System;

/// <summary>
/// Reads only the status byte at offset 4; the first four bytes are skipped.
/// </summary>
internal class HeaderMessage
{
    ConnectionState code;
    internal ConnectionState Code
    {
        get
        {
            return this.code;
        }
        private set
        {
            this.code = value;
        }
    }

    internal HeaderMessage ApplyHeader(byte[] b)
    {
        Int32 d = 4;

        this.Code = (ConnectionState)b[d];

        return this;
    }
}
