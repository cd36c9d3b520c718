/*
 * Reads the single byte after the four-byte message header as the architecture to change to.
 */
namespace WelraNia.Bridge.Messages
{
    internal class ArchChangeRequired
    {
        internal ArchChangeTo ChangeTo { get; private set; }

        internal ArchChangeRequired Input(byte[] bytes)
        {
            int pos = 4;

            ChangeTo = (ArchChangeTo)bytes[pos];
            pos++;

            return this;
        }
    }
}
