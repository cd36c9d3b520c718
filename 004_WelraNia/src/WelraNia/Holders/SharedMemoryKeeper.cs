using System.IO.MemoryMappedFiles;

/// <summary>
/// Proxy holder: keeps the main window's shared memory block open for the program's life.
/// </summary>
internal static partial class SharedMemoryKeeper
{
    internal static MemoryMappedFile SharedMemory { get; private set; }

    internal static void Keep(MemoryMappedFile mmf) => SharedMemory = mmf;
}
