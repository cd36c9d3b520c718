using System.Collections.Generic;

namespace WelraNia.Bridge.Device
{
    /// <summary>Each panel's name provides a single line name, or one name for the upper line, one for the lower.</summary>
    public class DeviceName
    {
        string _singleLine;
        string _line1;
        string _line2;

        /// <summary>Return the panel single line name.</summary>
        public string SingleLine
        {
            get => _singleLine;
            set => _singleLine = value;
        }

        /// <summary>Return the panel upper line name in two line names.</summary>
        public string Line1
        {
            get => _line1;
            set => _line1 = value;
        }

        /// <summary>Return the panel lower line name in two line names.</summary>
        public string Line2
        {
            get => _line2;
            set => _line2 = value;
        }

        /// <summary>
        /// Internal, so only this assembly builds entries. The public setters still let any caller
        /// change an entry in the shared table, and the change shows in every later lookup.
        /// </summary>
        internal DeviceName(string s, string l1, string l2)
        {
            SingleLine = s;
            Line1 = l1;
            Line2 = l2;
        }

        /// <summary>
        /// The outer key is the panel type and the inner key is a switch code. Codes are distinct
        /// single bits, from 1 up to 512 on the aft overhead, and the order they are listed in does
        /// not affect lookup. The plain B744 panel is the exception: its one code is its own
        /// DeviceType value cast to uint. A collection initializer calls Add, so a repeated key at
        /// either level throws while the type initializes, and DeviceName then fails on every use.
        /// string.Empty stands for an unused line.
        /// </summary>
        internal static readonly Dictionary<DeviceType, Dictionary<uint, DeviceName>> DeviceNames = new Dictionary<DeviceType, Dictionary<uint, DeviceName>>
        {
            { DeviceType.DEVICE_SW_B744, new Dictionary<uint, DeviceName> { { (uint)DeviceType.DEVICE_SW_B744, new DeviceName("OVERHEAD1", string.Empty, string.Empty) } } },
            { DeviceType.DEVICE_SW_B744_OVERHEADAFT, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("EXTERIOR LIGHTS", "BEACON", "NAV") },
                    { 2, new DeviceName("UNIT", "TAKEOFF FREE", "CALL INTERRUPT") },
                    { 4, new DeviceName("ADIRS", "ADIRU FAULT", "ADIRU ON BAT") },
                    { 8, new DeviceName("GROUND", "CALLS", "SERVICE INTERPHONE") },

                    { 16, new DeviceName("VOICE", "RECORDER", "TEST") },
                    { 32, new DeviceName("IRS", "MODE SELECT", "IRS ADR") },
                    { 64, new DeviceName("IRS", "DISPLAY", "SELECT") },
                    { 128, new DeviceName("STALL WARN", "TEST", "LEFT") },

                    { 256, new DeviceName("STALL WARN", "TEST", "RIGHT") },
                    { 512, new DeviceName("OXYGEN", "TEST/RESET", "ON") }
                }
            },
            { DeviceType.DEVICE_SW_B744_OVERHEADTOP, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("FUEL PUMPS", "CTR2 LEFT", "CTR2 RIGHT") },
                    { 2, new DeviceName("CREW OXYGEN", "MASK DEPLOY", string.Empty) },
                    { 4, new DeviceName("SERVICE", "INTERPHONE", string.Empty) },
                    { 8, new DeviceName("EMERGENCY", "LIGHTS ARM", "ON") },

                    { 16, new DeviceName("WATER/WASTE", "ISOLATION VALVE 3", "CLOSED") },
                    { 512, new DeviceName("WING ANTI ICE", "OFF", "SOV CLOSED") },
                    { 64, new DeviceName("START VALVES", "CLOSED", string.Empty) },
                    { 32, new DeviceName("CARGO", "DISCH", "HIGH RATE") },

                    { 128, new DeviceName("EMERGENCY", "EQUIPMENT", "ON") },
                    { 256, new DeviceName("GEAR", "ALTN", "FLAPS") }
                }
            },
            { DeviceType.DEVICE_SW_B744_OVERHEADFWD, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("PRESS MODE SELECTOR", "MAN VS", string.Empty) },
                    { 2, new DeviceName("SIDEWALL", "PANEL BRIGHT", "STOP") },
                    { 4, new DeviceName("TCAS", "TA ONLY", string.Empty) },
                    { 8, new DeviceName("HORN", "SHUTOFF", string.Empty) }
                }
            },
            { DeviceType.DEVICE_SW_B744_GLARESHIELD, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("GENERAL", string.Empty, string.Empty) },
                    { 2, new DeviceName("MUX", string.Empty, string.Empty) },
                    { 4, new DeviceName("MUX L", string.Empty, string.Empty) }
                }
            },
            { DeviceType.DEVICE_SW_B744_PEDESTAL, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("THRUST LIMIT", string.Empty, string.Empty) },
                    { 2, new DeviceName("FLIGHT CONTROL", string.Empty, string.Empty) }
                }
            },
            { DeviceType.DEVICE_SW_B744_PANELS, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("Panels 1-2 (L)", string.Empty, string.Empty) },
                    { 2, new DeviceName("Panels 3-4 (R)", string.Empty, string.Empty) }
                }
            },
            { DeviceType.DEVICE_SW_B744_SIDEWALL, new Dictionary<uint, DeviceName>
                {
                    { 1, new DeviceName("L SIDE", string.Empty, string.Empty) },
                    { 2, new DeviceName("C PEDESTAL SIDE", string.Empty, string.Empty) }
                }
            }
        };
    }
}
