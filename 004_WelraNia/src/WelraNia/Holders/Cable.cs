using System.IO.MemoryMappedFiles;

/// <summary>
/// Proxy holder: keeps the main window's shared memory block open for the program's life.
/// </summary>
internal static partial class Cable
{
    internal static MemoryMappedFile SharedMemory { get; private set; }

    internal static void Wire(MemoryMappedFile mmf) => SharedMemory = mmf;
}
