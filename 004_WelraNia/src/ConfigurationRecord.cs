using System;
using System.Text;

internal class ConfigurationRecord
{
    private const int TrueValue = 1;
    private const int LabelLength = 32;
    private const int DescriptionLength = 32;

    private bool isEnabled, isActive, isReady, isHidden;
    private string label = String.Empty;
    private string description = String.Empty;

    internal bool IsEnabled { get => isEnabled; private set => isEnabled = value; }
    internal bool IsActive { get => isActive; private set => isActive = value; }
    internal bool IsReady { get => isReady; private set => isReady = value; }
    internal bool IsHidden { get => isHidden; private set => isHidden = value; }
    internal string Label { get => label; private set => label = value; }
    internal string Description { get => description; private set => description = value; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal ConfigurationRecord ReadSettings(byte[] b)
    {
        int offset = 4;
        IsEnabled = b[offset] == TrueValue; ++offset;
        IsActive = b[offset] == TrueValue; ++offset;
        IsReady = b[offset] == TrueValue; ++offset;
        IsHidden = b[offset] == TrueValue; ++offset;
        Label = Encoding.UTF8.GetString(b, offset, LabelLength).TrimEnd('\0');
        offset += LabelLength;
        Description = Encoding.UTF8.GetString(b, offset, DescriptionLength).TrimEnd('\0');
        offset += DescriptionLength;
        if (string.IsNullOrEmpty(Label))
            Label = "Unknown";
        if (string.IsNullOrEmpty(Description))
            Description = "Unknown";
        return this;
    }
}
