using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Common;

/// <summary>
/// Proxy holder: each member stands for the call written in it.
/// </summary>
internal static partial class Flags
{
    internal static partial class Holder13
    {
        /// <summary>
        /// Sends the current settings to the bridge.
        /// </summary>
        internal static Task Member24(UdpCommunication comm, Configuration conf) => comm.ConfigurationUpdate(conf);
    }
}
