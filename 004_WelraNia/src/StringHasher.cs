/*
 * Hashes a string to a 32-bit value by mixing each character in turn into a running hash.
 */
using System;

internal sealed class StringHasher
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static UInt32 ComputeHash(String text)
    {
        UInt32 hash = default(UInt32);
        // A null string yields 0. An empty string yields the starting constant, because the loop
        // body never runs.
        if ((Object)text != null)
        {
            hash = (UInt32)(Module1.sj<Int32>(-1669281214));
            for (Int32 index = 0; index < text.Length; index++)
                hash = (text[index] ^ hash) * (UInt32)(Module1.rz<Int32>(626768654));
        }
        return hash;
    }
}
