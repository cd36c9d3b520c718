using System.Collections.Generic;

namespace WelraNia.Bridge.DfuDevice
{
    /// <summary>
    /// Two lines of display text for one kind of device in firmware-update mode, found by the
    /// name the bridge reports for it (DfuDeviceProbeResultUpdate.DfuDeviceRecord.DisplayName).
    /// The names are the ones of DFUDeviceName's table (hidden constants; first line = the name).
    /// </summary>
    public class DfuDeviceName
    {
        public string Line1 { get; }

        public string Line2 { get; }

        internal DfuDeviceName(string line1, string line2)
        {
            Line1 = line1;
            Line2 = line2;
        }

        private static readonly string[,] Names = new string[,]
        {
            { global::Module1.rx<string>(1201528740), global::Module1.rt<string>(-793397728) },
            { global::Module1.rv<string>(5111), global::Module1.rt<string>(-793397700) },
            { global::Module1.rx<string>(1201528872), global::Module1.rt<string>(-793397700) },
            { global::Module1.sd<string>(1566503729), global::Module1.sd<string>(1566503597) },
            { global::Module1.sb<string>(711049790), global::Module1.rn<string>(-1999706989) },
            { global::Module1.rz<string>(-480333408), global::Module1.rz<string>(-480333462) },
            { global::Module1.rr<string>(-530586301), global::Module1.sd<string>(1566503593) },
            { global::Module1.sb<string>(-527665097), global::Module1.rl<string>(1404322271) },
            { global::Module1.rr<string>(-530586311), global::Module1.sb<string>(945707615) },
            { global::Module1.rt<string>(-793397740), global::Module1.rv<string>(5289) },
            { global::Module1.rr<string>(-530586329), global::Module1.rn<string>(-1999707001) },
            { global::Module1.rx<string>(1201529016), global::Module1.rx<string>(1201529022) },
            { global::Module1.rx<string>(1201529034), global::Module1.rx<string>(1201529046) },
            { global::Module1.rz<string>(-480333458), global::Module1.sb<string>(945707615) },
            { global::Module1.rz<string>(-480333391), global::Module1.sd<string>(1566503601) },
            { global::Module1.sd<string>(1566503578), global::Module1.rx<string>(1201529046) },
            { global::Module1.sd<string>(1566503579), global::Module1.rl<string>(1404322271) },
            { global::Module1.rx<string>(1201529051), global::Module1.rz<string>(-480333462) },
            { global::Module1.sb<string>(1478548799), global::Module1.rp<string>(8523159) },
            { global::Module1.rz<string>(-480331730), global::Module1.sd<string>(1566503691) },
        };

        /// <summary>
        /// Known names, keyed by the first line. A name that reads empty is not listed.
        /// </summary>
        internal static readonly Dictionary<string, DfuDeviceName> KnownNames = Build();

        private static Dictionary<string, DfuDeviceName> Build()
        {
            Dictionary<string, DfuDeviceName> names = new Dictionary<string, DfuDeviceName>();
            for (int i = 0; i < Names.GetLength(0); i++)
            {
                string line1 = Names[i, 0];
                if (!string.IsNullOrEmpty(line1) && !names.ContainsKey(line1))
                {
                    names.Add(line1, new DfuDeviceName(line1, Names[i, 1]));
                }
            }
            return names;
        }
    }
}
