/*
 * Parses a status message. It reads four one-byte connection flags, then two 32-byte ASCII fields
 * holding the platform name and the aircraft name. Blank text fields are replaced by fixed
 * fallback text. The message body is 4 + 32 + 32 = 68 bytes after the header. Input overwrites the
 * same instance each time it is called.
 */
using System.Text;

namespace WelraNia.Bridge.Messages
{
    internal class StatusUpdate
    {
        private const int SIZE_CONNECTED = 1;
        private const int SIZE_PLATFORM = 32;
        private const int SIZE_AIRCRAFT = 32;

        internal bool SimConnectConnected { get; private set; }
        internal bool P3Dv4Connected { get; private set; }
        internal bool XPlaneConnected { get; private set; }
        internal bool MsfsConnected { get; private set; }
        internal string SimulationPlatform { get; private set; } = string.Empty;
        internal string AircraftName { get; private set; } = string.Empty;

        internal StatusUpdate Input(byte[] bytes)
        {
            int pos = 4;

            // Only the value 1 counts as connected. Any other byte value, 2 included, reads as
            // false.
            SimConnectConnected = bytes[pos] == 1;
            pos += SIZE_CONNECTED;

            P3Dv4Connected = bytes[pos] == 1;
            pos += SIZE_CONNECTED;

            XPlaneConnected = bytes[pos] == 1;
            pos += SIZE_CONNECTED;

            MsfsConnected = bytes[pos] == 1;
            pos += SIZE_CONNECTED;

            SimulationPlatform = Encoding.ASCII.GetString(bytes, pos, SIZE_PLATFORM).TrimEnd('\0').Trim();
            pos += SIZE_PLATFORM;

            AircraftName = Encoding.ASCII.GetString(bytes, pos, SIZE_AIRCRAFT).TrimEnd('\0').Trim();
            pos += SIZE_AIRCRAFT;

            // The replacement happens after trimming, so a field made only of NULs or spaces also
            // ends up showing the fallback text.
            if (string.IsNullOrEmpty(SimulationPlatform))
            {
                SimulationPlatform = "Not Detected";
            }
            if (string.IsNullOrEmpty(AircraftName))
            {
                AircraftName = "N/A";
            }

            return this;
        }
    }
}
