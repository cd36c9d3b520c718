/// <summary>
/// Reads a single ulong data ref, "aircraft.tick", through one binding and registers itself with
/// RegistrationHub when constructed. ProSimSession creates a new instance on each connect, binds it
/// by ProSim name, and then reads it into a buffer on each tick. ReadLength, ReadCount and ReadTag
/// each return an int that BufferReader.Read fills from the given buffer.
/// </summary>
internal class AircraftTickReader : DataRefReaderBase
{
    private readonly ULongDataBinding channel;

    internal AircraftTickReader()
    {
        channel = new ULongDataBinding();
        RegistrationHub.Register(this, TypeIndexer.GetIndex(GetType(), this) + 1);
    }

    internal override int ReadLength(byte[] b)
    {
        int value = 0;
        BufferReader.Read(3, b, ref value);
        return value;
    }

    internal override int ReadCount(byte[] b)
    {
        int value = 0;
        BufferReader.Read(8, b, ref value);
        return value;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal override int ReadTag(byte[] b)
    {
        int value = 0;
        BufferReader.Read(255, b, ref value);
        return value;
    }

    [DataRef("aircraft.tick", -1, false)]
    internal ULongDataBinding Channel => channel;
}
