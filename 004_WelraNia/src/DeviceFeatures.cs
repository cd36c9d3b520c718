using System;

internal class DeviceFeatures
{
    FeatureFlags features;
    internal FeatureFlags Features
    {
        get
        {
            return this.features;
        }
        private set
        {
            this.features = value;
        }
    }

    internal DeviceFeatures ReadFeatures(byte[] b)
    {
        Int32 d = 4;

        // The 32-bit value is cast as is, so set bits above Option2048 are kept in Features even
        // though they have no name.
        this.Features = (FeatureFlags)BitConverter.ToInt32(b, d);

        return this;
    }

    [Flags]
    internal enum FeatureFlags
    {
        None = 0,
        Option1 = 1,
        Option2 = 2,
        Option4 = 4,
        Option8 = 8,
        Option16 = 16,
        Option32 = 32,
        Option64 = 64,
        Option128 = 128,
        Option256 = 256,
        Option512 = 512,
        Option1024 = 1024,
        Option2048 = 2048,
    }
}
