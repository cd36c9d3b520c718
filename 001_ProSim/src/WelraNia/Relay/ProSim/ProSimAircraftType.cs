using System;

namespace WelraNia.Relay.ProSim
{
    /// <summary>
    /// Enum to represent the aircraft type and CDU position.
    /// </summary>
    public enum ProSimAircraftType : byte
    {
        /// <summary>
        /// Zero means no aircraft selected; byte backing keeps every value within 0 to 255.
        /// </summary>
        None = 0,
        A322 = 1,
        B738 = 2,
        B38M = 3,
        /// <summary>
        /// CDU variants start at 4; each aircraft has a CDU1 and CDU2 pair.
        /// </summary>
        A322_CDU1 = 4,
        A322_CDU2 = 5,
        B738_CDU1 = 6,
        B738_CDU2 = 7,
        B38M_CDU1 = 8,
        B38M_CDU2 = 9
    }
}
