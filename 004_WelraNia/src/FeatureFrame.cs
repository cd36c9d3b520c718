using System;

internal class FeatureFrame {
    private FeatureFrame.FeatureFlags features;
    internal FeatureFrame.FeatureFlags Features {
        get {
            return features;
        }
        private set {
            features = value;
        }
    }
    internal FeatureFrame ReadFeatures(byte[] data) {
        int offset = 4;
        Features = (FeatureFrame.FeatureFlags)BitConverter.ToInt32(data, offset);
        offset += 4;
        return this;
    }
    [Flags]
    internal enum FeatureFlags : int {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit3 = 8,
        Bit4 = 16,
        Bit5 = 32,
        Bit6 = 64,
        Bit7 = 128,
        Bit8 = 256,
        Bit9 = 512,
        Bit10 = 1024,
        Bit11 = 2048,
    }
}
