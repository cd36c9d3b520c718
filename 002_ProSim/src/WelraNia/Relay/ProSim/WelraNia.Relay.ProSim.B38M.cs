#pragma warning disable





namespace WelraNia.Relay.ProSim {
    /// <summary>
    /// Defines the <see cref="ProSimAircraftType" />
    /// </summary>
    public enum ProSimAircraftType : byte {
        /// <summary>
        /// Defines the None
        /// </summary>
        None = 0,

        /// <summary>
        /// Defines the A322
        /// </summary>
        A322 = 1,

        /// <summary>
        /// Defines the B738
        /// </summary>
        B738 = 2,

        /// <summary>
        /// Defines the B38M
        /// </summary>
        B38M = 3,

        /// <summary>
        /// Defines the A322_CDU1
        /// </summary>
        A322_CDU1 = 4,

        /// <summary>
        /// Defines the A322_CDU2
        /// </summary>
        A322_CDU2 = 5,

        /// <summary>
        /// Defines the B738_CDU1
        /// </summary>
        B738_CDU1 = 6,

        /// <summary>
        /// Defines the B738_CDU2
        /// </summary>
        B738_CDU2 = 7,

        /// <summary>
        /// Defines the B38M_CDU1
        /// </summary>
        B38M_CDU1 = 8,

        /// <summary>
        /// Defines the B38M_CDU2
        /// </summary>
        B38M_CDU2 = 9,
    }
}
#pragma warning restore
