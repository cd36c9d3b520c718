/*
 * Holds display names for panels as a one-line form plus an upper and a lower line, and a static
 * table that maps a DeviceType and a uint code to one of these names. For the CDU, EFIS, MCP and
 * FCU types, the inner keys are sub-type enum values cast to uint. For most of the B744 switch
 * panel types, the inner keys are single-bit values from 1 up to 512, so each key stands for one
 * bit. The DEVICE_SW_B744 entry is instead keyed by its own DeviceType value. Where a panel has no
 * second or third line, the table stores string.Empty rather than null.
 */
using System.Collections.Generic;

namespace WelraNia.Bridge.Device
{
    /// <summary>Each panel's name provides a single line name, or one name for the upper line, one for the lower.</summary>
    public class DeviceName
    {
        /// <summary>
        /// These fields have no initializer and take whatever the constructor is given, null
        /// included, with no checks.
        /// </summary>
        string _singleLine;
        string _line1;
        string _line2;

        /// <summary>Return the panel single line name.</summary>
        public string SingleLine
        {
            get => _singleLine;
            // The setter is public, and the instances live in a shared static table, so an
            // assignment here changes the name that every later lookup of that key returns.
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
        /// The constructor is internal, so new names are built only inside this assembly, but the
        /// public setters still let any caller edit an existing one. The arguments are stored in
        /// order as the single-line name, the upper line and the lower line.
        /// </summary>
        internal DeviceName(string s, string l1, string l2)
        {
            // It goes through the property setters, which store the value unchanged.
            SingleLine = s;
            Line1 = l1;
            Line2 = l2;
        }

        /// <summary>
        /// The table is built once, when the type is first used. A duplicate key in any collection
        /// initializer throws ArgumentException during that build, which makes the type unusable,
        /// so each inner key must be unique within its DeviceType. Entry order does not matter for
        /// lookups; for example, the OVERHEADTOP set lists 512 before 64 and 32, and both still
        /// resolve. A code with several bits set, such as 3, matches no key in the bit-keyed
        /// tables, because every key there has exactly one bit set. A DeviceType that is absent or
        /// a code that is not listed makes the Dictionary indexer throw KeyNotFoundException, while
        /// TryGetValue returns false.
        /// </summary>
        internal static readonly Dictionary<DeviceType, Dictionary<uint, DeviceName>> DeviceNames = new Dictionary<DeviceType, Dictionary<uint, DeviceName>>
        {
            // The test-panel types, keyed by their sub-type bits (DeviceSubTypes.cs).
            { DeviceType.CDUv1, new Dictionary<uint, DeviceName>
                {
                    { (uint)CDUv1_SubType.CDUv1_737NG_STM_Left, new DeviceName("CDU", "737NG STM", "LEFT") },
                    { (uint)CDUv1_SubType.CDUv1_737NG_STM_Right, new DeviceName("CDU", "737NG STM", "RIGHT") },
                    { (uint)CDUv1_SubType.CDUv1_737NG_AW_Left, new DeviceName("CDU", "737NG AW", "LEFT") },
                    { (uint)CDUv1_SubType.CDUv1_737NG_AW_Right, new DeviceName("CDU", "737NG AW", "RIGHT") },
                    { (uint)CDUv1_SubType.CDUv1_A320_L, new DeviceName("CDU", "A320", "LEFT") },
                    { (uint)CDUv1_SubType.CDUv1_A320_R, new DeviceName("CDU", "A320", "RIGHT") },
                    { (uint)CDUv1_SubType.CDUv1_777_Left, new DeviceName("CDU", "777", "LEFT") },
                    { (uint)CDUv1_SubType.CDUv1_777_Right, new DeviceName("CDU", "777", "RIGHT") },
                    { (uint)CDUv1_SubType.CDUv1_787_Left, new DeviceName("CDU", "787", "LEFT") },
                    { (uint)CDUv1_SubType.CDUv1_787_Right, new DeviceName("CDU", "787", "RIGHT") }
                }
            },
            { DeviceType.CDUv2, new Dictionary<uint, DeviceName>
                {
                    { (uint)CDUv2_SubType.CDUv2_737NG_Left, new DeviceName("CDU", "737NG", "LEFT") },
                    { (uint)CDUv2_SubType.CDUv2_737NG_Right, new DeviceName("CDU", "737NG", "RIGHT") },
                    { (uint)CDUv2_SubType.CDUv2_737MAX_Left, new DeviceName("CDU", "737MAX", "LEFT") },
                    { (uint)CDUv2_SubType.CDUv2_737MAX_Right, new DeviceName("CDU", "737MAX", "RIGHT") },
                    { (uint)CDUv2_SubType.Airbus_A320, new DeviceName("CDU", "A320", "") },
                    { (uint)CDUv2_SubType.Airbus_A321, new DeviceName("CDU", "A321", "") }
                }
            },
            { DeviceType.EFIS_737NG, new Dictionary<uint, DeviceName>
                {
                    { (uint)EfisSubType.Efis_737NG_v1_Left, new DeviceName("EFIS", "737NG V1", "LEFT") },
                    { (uint)EfisSubType.Efis_737NG_v1_Right, new DeviceName("EFIS", "737NG V1", "RIGHT") },
                    { (uint)EfisSubType.Efis_737NG_v2_Left, new DeviceName("EFIS", "737NG V2", "LEFT") },
                    { (uint)EfisSubType.Efis_737NG_v2_Right, new DeviceName("EFIS", "737NG V2", "RIGHT") }
                }
            },
            { DeviceType.MCP_737NG, new Dictionary<uint, DeviceName>
                {
                    { (uint)MCP_737NG_SubType.MCP_737NG_CA, new DeviceName("MCP", "737NG", "CA") },
                    { (uint)MCP_737NG_SubType.MCP_737NG_B, new DeviceName("MCP", "737NG", "B") },
                    { (uint)MCP_737NG_SubType.MCP_737NG_CM, new DeviceName("MCP", "737NG", "CM") }
                }
            },
            { DeviceType.EFIS_A320_L, new Dictionary<uint, DeviceName>
                {
                    { (uint)EFIS_A320_L_SubType.EFIS_BandC1, new DeviceName("EFIS", "A320 LEFT", "BANDC1") },
                    { (uint)EFIS_A320_L_SubType.EFIS_BandC2, new DeviceName("EFIS", "A320 LEFT", "BANDC2") }
                }
            },
            { DeviceType.EFIS_A320_R, new Dictionary<uint, DeviceName>
                {
                    { (uint)EFIS_A320_R_SubType.EFIS_A320_R_Left, new DeviceName("EFIS", "A320 RIGHT", "LEFT") },
                    { (uint)EFIS_A320_R_SubType.EFIS_A320_R_Right, new DeviceName("EFIS", "A320 RIGHT", "RIGHT") }
                }
            },
            { DeviceType.FCU_A320, new Dictionary<uint, DeviceName>
                {
                    { (uint)FCU_A320_SubType.Integrated_A320CL, new DeviceName("FCU", "A320", "INTEGRATED") },
                    { (uint)FCU_A320_SubType.Standard_A320CL, new DeviceName("FCU", "A320", "STANDARD") }
                }
            },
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
