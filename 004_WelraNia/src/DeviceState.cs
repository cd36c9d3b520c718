using System;
using System.Text;

using System.Runtime.CompilerServices;

internal class DeviceState
{
    const Int32 FlagLength = 1;
    const Int32 TitleLength = 32;
    const Int32 DescriptionLength = 32;
    Boolean isEnabled;

    Boolean isReady;

    Boolean isActive;

    Boolean isLocked;

    internal Boolean IsEnabled
    {
        get
        {
            return this.isEnabled;
        }
        private set
        {
            this.isEnabled = value;
        }
    }
    internal Boolean IsReady
    {
        get
        {
            return this.isReady;
        }
        private set
        {
            this.isReady = value;
        }
    }
    internal Boolean IsActive
    {
        get
        {
            return this.isActive;
        }
        private set
        {
            this.isActive = value;
        }
    }
    internal Boolean IsLocked
    {
        get
        {
            return this.isLocked;
        }
        private set
        {
            this.isLocked = value;
        }
    }
    String title = String.Empty;

    String description = String.Empty;

    internal String Title
    {
        get
        {
            return this.title;
        }
        private set
        {
            this.title = value;
        }
    }

    internal String Description
    {
        get
        {
            return this.description;
        }
        private set
        {
            this.description = value;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal DeviceState ReadState(Byte[] b)
    {
        Int32 d = 4;

        // A flag is true only when its byte is exactly 1. Any other value, such as 2 or 255, reads
        // as false.
        this.IsEnabled = b[d] == 1;

        d += FlagLength;

        this.IsReady = b[d] == 1;

        d += FlagLength;

        this.IsActive = b[d] == 1;

        d += FlagLength;

        this.IsLocked = b[d] == 1;

        d += FlagLength;

        // NUL padding is cut first, then surrounding whitespace.
        this.Title = Encoding.ASCII.GetString(b, d, TitleLength).TrimEnd(new Char[1]).Trim();
        d += TitleLength;

        this.Description = Encoding.ASCII.GetString(b, d, DescriptionLength).TrimEnd(new Char[1]).Trim();

        if (String.IsNullOrEmpty(this.Title))
        {
            this.Title = "";
        }

        if (String.IsNullOrEmpty(this.Description))
        {
            this.Description = "";
        }

        return this;
    }
}
