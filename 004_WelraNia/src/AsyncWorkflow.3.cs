/*
 * Builds outgoing packets and sends them to remoteEndPoint over socket. The request, device and
 * flags senders return without sending unless both guard checks pass. Every send goes through
 * WriteBufferAsync, which discards errors.
 */
using System;
using System.Threading.Tasks;
using WelraNia.Bridge.Device;

internal partial class AsyncWorkflow
{
    private const int NameFieldLength = 32;

    private async Task WriteBufferAsync(byte[] nem)
    {
        // Any exception is swallowed, so callers cannot tell a failed send from a successful one.
        try
        {
            await Sight.Scope(socket, nem, nem.Length, remoteEndPoint);
        }
        catch
        {
        }
    }

    private async Task SendRequestAsync(RequestCode code)
    {
        if (!Codes.Group43.Item60(this) || !Codes.Group10.Item06())
            return;

        byte[] nem;
        int lenInd;
        lenInd = 0;
        // Allocate sets lenInd to the payload start offset, where the code is then written.
        nem = CduPacket.Allocate(PacketType.Request, 4, ref lenInd);

        Mixer.Blend(Lathe.Chuck((uint)code), nem, lenInd);

        await WriteBufferAsync(nem);
    }

    private async Task ResetAsync(bool isEnabled)
    {
        if (isEnabled)
        {
            await WriteBufferAsync(Socket2.Jack(PacketType.Hello, null));
        }

        // Cleared whether or not Hello was sent.
        lastReceivedUtc = DateTime.MinValue;
    }

    private async Task SendDeviceAsync(DeviceType deviceType, uint id, string name, bool flag)
    {
        if (!Codes.Group43.Item60(this) || !Codes.Group10.Item06())
            return;

        byte[] nem;
        int lenInd;
        lenInd = 0;
        // Payload layout from the starting lenInd: type at 0, id at 4, name at 8–39, flag at 40.
        nem = CduPacket.Allocate(PacketType.Node, 4 + 4 + NameFieldLength + 1, ref lenInd);

        Mixer.Blend(Lathe.Chuck((uint)deviceType), nem, lenInd);
        lenInd += 4;

        Mixer.Blend(Lathe.Chuck(id), nem, lenInd);
        lenInd += 4;
        if (!Flags.Holder04.FileExists(name))
            Mixer.Blend(Flags.Holder01.Member09().GetBytes(name), nem, lenInd);
        // Advances by the full name width even when the name was skipped, keeping the flag at a
        // fixed offset.
        lenInd += NameFieldLength;

        nem[lenInd] = (flag ? (byte)1 : (byte)0);
        lenInd += 1;

        await WriteBufferAsync(nem);
    }

    private async Task SendFlagsAsync(FlagRecord record)
    {
        if (!Codes.Group43.Item60(this) || !Codes.Group10.Item06())
            return;

        await WriteBufferAsync(OutputBytes.Joystick(record));
    }
}
