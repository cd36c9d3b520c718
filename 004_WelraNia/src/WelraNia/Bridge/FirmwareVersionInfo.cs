/*
 * Parses a firmware version string such as "2.10.5b" into numeric major, minor and build parts
 * plus an optional one-character suffix, then compares versions and formats them back to text.
 * Instances built from a bool are marked empty and print as "0".
 */
namespace WelraNia.Bridge {
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

	public class FirmwareVersionInfo
	{
		public int Major
		{
			get => _major; set {
	_major = value;
}
		}

		public int Minor
		{
			get => _minor; set {
	_minor = value;
}
		}

		public int Build
		{
			get => _build; set {
	_build = value;
}
		}

		public char Type
		{
			get => _type; set {
	_type = value;
}
		}

		[MethodImplAttribute (MethodImplOptions.NoInlining)]
		public FirmwareVersionInfo (string b)
		{
            // Null or empty input leaves every part zero; _isEmpty stays false, so ToString gives
            // "0.0.0", not "0".
            if (string.IsNullOrEmpty(b))
            {
                return;
            }

            char type = b.Last();
            // Only a single trailing non-digit is treated as the type and removed, e.g. "2.10.5b"
            // gives Type 'b' and parses "2.10.5".
            if (!(type >= '0' && type <= ('0' + 9)))
            {
                Type = type;
                b = b.Substring(0, b.Length - 1);
            }

            string[] arr = b.Split ('.');
            int value;
            // Each part is read only if the ones before it parsed: "3.x.7" sets Major 3 and leaves
            // Build 0. Parts past the third are ignored.
            if (arr.Length >= 1 && int.TryParse(arr[0], out value))
            {
                Major = value;
                if (arr.Length >= 2 && int.TryParse(arr[1], out value))
                {
                    Minor = value;
                    if (arr.Length >= 3 && int.TryParse(arr[2], out value))
                    {
                        Build = value;
                    }
                }
            }
        }

        bool _isEmpty;
        int _major;
        int _minor;
        int _build;
        char _type;
        public FirmwareVersionInfo(bool b)
        {
            if (b)
            {
                _isEmpty = true;
            }
        }

        /// <summary>
        /// Returns true only when newInfo is strictly greater by major, then minor, then build;
        /// Type is not compared. For example, 1.4.9 against 1.5.0 is true because 5 &gt; 4.
        /// </summary>
        public bool IsNewVersion (FirmwareVersionInfo newInfo)
        {
            if (newInfo.Major > this.Major)
            {
                return true;
            }

            if (newInfo.Major != this.Major)
            {
                return false;
            }

            if (newInfo.Minor > this.Minor)
            {
                return true;
            }

            if (newInfo.Minor != this.Minor)
            {
                return false;
            }

            return newInfo.Build > this.Build;
        }

        [MethodImplAttribute (MethodImplOptions.NoInlining)]
        public override string ToString ()
        {
            if (!_isEmpty)
            {
                // A Type of 0 means no suffix was parsed, so nothing is appended.
                return string.Format ("{0}.{1}.{2}", Major, Minor, Build) + (Type == 0 ? string.Empty : Type.ToString());
            }

            return "0";
        }
    }
}
