using System;

class FeatureHolder
{
    internal FeatureFlags Features { get; private set; }

    internal FeatureHolder ReadFeatures(byte[] b)
    {
        int d = 4;
        Features = (FeatureFlags)BitConverter.ToInt32(b, d);
        d += 4;

        return this;
    }

    [Flags]
    internal enum FeatureFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
        Flag1024 = 1024,
        Flag2048 = 2048,
    }
}
