/*
 * Byte-sized enum of aircraft types and their CDU1/CDU2 variants; None is zero, the default value.
 */
#region Using


#endregion

namespace WelraNia.Relay.ProSim;

public enum ProSimAircraftType : byte
{
    None = 0,
    A322 = 1,
    B738 = 2,
    B38M = 3,
    A322_CDU1 = 4,
    A322_CDU2 = 5,
    B738_CDU1 = 6,
    B738_CDU2 = 7,
    B38M_CDU1 = 8,
    B38M_CDU2 = 9
}
