using System.Text;

internal class DeviceOptions {
    private const int FlagLength = 1;
    private const int LabelLength = 32;
    private const int DescriptionLength = 32;
    private bool isEnabled;
    private bool isLocked;
    private bool isInverted;
    private bool isVisible;
    internal bool IsEnabled {
        get {
            return isEnabled;
        }
        private set {
            isEnabled = value;
        }
    }
    internal bool IsLocked {
        get {
            return isLocked;
        }
        private set {
            isLocked = value;
        }
    }
    internal bool IsInverted {
        get {
            return isInverted;
        }
        private set {
            isInverted = value;
        }
    }
    internal bool IsVisible {
        get {
            return isVisible;
        }
        private set {
            isVisible = value;
        }
    }
    internal string Label {
        get {
            return label;
        }
        private set {
            label = value;
        }
    }
    internal string Description {
        get {
            return description;
        }
        private set {
            description = value;
        }
    }
    internal DeviceOptions ReadOptions(byte[] data) {
        int offset = 4;
        IsEnabled = data[offset] == 1;
        offset += FlagLength;
        IsLocked = data[offset] == 1;
        offset += FlagLength;
        IsInverted = data[offset] == 1;
        offset += FlagLength;
        IsVisible = data[offset] == 1;
        offset += FlagLength;
        Label = Encoding.ASCII.GetString(data, offset, LabelLength).TrimEnd(new char[1]).Trim();
        offset += LabelLength;
        Description = Encoding.ASCII.GetString(data, offset, DescriptionLength).TrimEnd(new char[1]).Trim();
        offset += DescriptionLength;
        if (string.IsNullOrEmpty(Label)) {
            Label = Module1.qf<string>(-918006020);
        }
        if (string.IsNullOrEmpty(Description)) {
            Description = Module1.qn<string>(61514890);
        }
        return this;
    }
    private string label = string.Empty;
    private string description = string.Empty;
}
