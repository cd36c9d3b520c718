using System;
using System.Text;

class ItemState
{
    const int TrueValue = 1;
    const int TitleSize = 32;
    const int SubtitleSize = 32;

    internal bool IsLocked { get; private set; }
    internal bool IsHidden { get; private set; }
    internal bool IsSelected { get; private set; }
    internal bool IsMarked { get; private set; }
    internal string Title { get; private set; } = string.Empty;
    internal string Subtitle { get; private set; } = string.Empty;

    internal ItemState ReadState(byte[] b)
    {
        int d = 4;
        IsLocked = b[d] == TrueValue;
        d++;
        IsSelected = b[d] == TrueValue;
        d++;
        IsMarked = b[d] == TrueValue;
        d++;
        IsHidden = b[d] == TrueValue;
        d++;
        Title = Encoding.ASCII.GetString(b, d, TitleSize).TrimEnd('\0').Trim();
        d += TitleSize;
        Subtitle = Encoding.ASCII.GetString(b, d, SubtitleSize).TrimEnd('\0').Trim();
        d += SubtitleSize;

        if (string.IsNullOrEmpty(Title))
        {
            Title = "";
        }

        if (string.IsNullOrEmpty(Subtitle))
        {
            Subtitle = "";
        }

        return this;
    }
}
