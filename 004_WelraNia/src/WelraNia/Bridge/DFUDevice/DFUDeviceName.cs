/*
 * Maps DFUDeviceType values to two-line display names in a static lookup table that is built once,
 * when the class is first used. Each entry is a DFUDeviceName holding two strings. Every string,
 * and the later keys, come from Module1 helper calls, so the table's actual text and most of its
 * keys are known only at run time.
 */
using System.Collections.Generic;

namespace WelraNia.Bridge.DFUDevice
{
    /// <summary>
    /// Holds one device's name as two separate strings rather than one joined value.
    /// </summary>
    public class DFUDeviceName
    {
        private string line1;

        private string line2;

        public string Line1
        {
            get
            {
                return line1;
            }
            set
            {
                line1 = value;
            }
        }

        public string Line2
        {
            get
            {
                return line2;
            }
            set
            {
                line2 = value;
            }
        }

        /// <summary>
        /// Being internal, only this assembly can create instances. Because the setters are public,
        /// a caller that changes Line1 or Line2 on an object taken from NamesByType changes that
        /// shared entry for every later lookup.
        /// </summary>
        internal DFUDeviceName(string key1, string key2)
        {
            this.line1 = key1;
            this.line2 = key2;
        }

        /// <summary>
        /// The collection initializer calls Add for each pair. If two entries resolve to the same
        /// key, Add throws during static initialization, which leaves the whole class unusable.
        /// Keys from Module1 are cast to ushort before becoming DFUDeviceType. Outside a checked
        /// context, the cast keeps only the low 16 bits, so 65537 would become 1 and collide with
        /// the first entry. Types with no entry are absent, so indexing with them throws
        /// KeyNotFoundException, while TryGetValue returns false. Listing 8 before 7 has no effect
        /// on lookups.
        /// </summary>
        internal static readonly Dictionary<DFUDeviceType, DFUDeviceName> NamesByType = new Dictionary<DFUDeviceType, DFUDeviceName>
        {
            { (DFUDeviceType)1, new DFUDeviceName(global::Module1.rx<string>(1201528740), global::Module1.rt<string>(-793397728)) },
            { (DFUDeviceType)2, new DFUDeviceName(global::Module1.rv<string>(5111), global::Module1.rt<string>(-793397700)) },
            { (DFUDeviceType)3, new DFUDeviceName(global::Module1.rx<string>(1201528872), global::Module1.rt<string>(-793397700)) },
            { (DFUDeviceType)4, new DFUDeviceName(global::Module1.sd<string>(1566503729), global::Module1.sd<string>(1566503597)) },
            { (DFUDeviceType)5, new DFUDeviceName(global::Module1.sb<string>(711049790), global::Module1.rn<string>(-1999706989)) },
            { (DFUDeviceType)6, new DFUDeviceName(global::Module1.rz<string>(-480333408), global::Module1.rz<string>(-480333462)) },
            { (DFUDeviceType)8, new DFUDeviceName(global::Module1.rr<string>(-530586301), global::Module1.sd<string>(1566503593)) },
            { (DFUDeviceType)7, new DFUDeviceName(global::Module1.sb<string>(-527665097), global::Module1.rl<string>(1404322271)) },
            { (DFUDeviceType)(ushort)global::Module1.rn<int>(-925962007), new DFUDeviceName(global::Module1.rr<string>(-530586311), global::Module1.sb<string>(945707615)) },
            { (DFUDeviceType)(ushort)global::Module1.sb<int>(603476059), new DFUDeviceName(global::Module1.rt<string>(-793397740), global::Module1.rv<string>(5289)) },
            { (DFUDeviceType)(ushort)global::Module1.sd<int>(-1654718982), new DFUDeviceName(global::Module1.rr<string>(-530586329), global::Module1.rn<string>(-1999707001)) },
            { (DFUDeviceType)(ushort)global::Module1.rp<int>(-1065213398), new DFUDeviceName(global::Module1.rx<string>(1201529016), global::Module1.rx<string>(1201529022)) },
            { (DFUDeviceType)(ushort)global::Module1.rt<int>(280348725), new DFUDeviceName(global::Module1.rx<string>(1201529034), global::Module1.rx<string>(1201529046)) },
            { (DFUDeviceType)(ushort)global::Module1.rp<int>(-1065213402), new DFUDeviceName(global::Module1.rz<string>(-480333458), global::Module1.sb<string>(945707615)) },
            { (DFUDeviceType)(ushort)global::Module1.rn<int>(-925962009), new DFUDeviceName(global::Module1.rz<string>(-480333391), global::Module1.sd<string>(1566503601)) },
            { (DFUDeviceType)(ushort)global::Module1.rr<int>(543160767), new DFUDeviceName(global::Module1.sd<string>(1566503578), global::Module1.rx<string>(1201529046)) },
            { (DFUDeviceType)(ushort)global::Module1.rr<int>(543160734), new DFUDeviceName(global::Module1.sd<string>(1566503579), global::Module1.rl<string>(1404322271)) },
            { (DFUDeviceType)(ushort)global::Module1.rx<int>(-945959547), new DFUDeviceName(global::Module1.rx<string>(1201529051), global::Module1.rz<string>(-480333462)) },
            { (DFUDeviceType)(ushort)global::Module1.rl<int>(2087876595), new DFUDeviceName(global::Module1.sb<string>(1478548799), global::Module1.rp<string>(8523159)) },
            { (DFUDeviceType)(ushort)global::Module1.rp<int>(-1065218694), new DFUDeviceName(global::Module1.rz<string>(-480331730), global::Module1.sd<string>(1566503691)) }
        };
    }
}
