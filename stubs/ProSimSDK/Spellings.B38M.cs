// Part of the ProSim SDK stand-in (see ProSimSDK.cs): the member spellings that the B38M relay
// (002_ProSim, InterDataSchema.cs) uses for the connection events.
namespace ProSimSDK
{
	public partial class ProSimConnect
	{
		public event connectionChangedDelegate onConnect { add { ConnectEvent += value; } remove { ConnectEvent -= value; } }
		public event connectionChangedDelegate onDisconnect { add { DisconnectEvent += value; } remove { DisconnectEvent -= value; } }
		public event connectionChangedDelegate onTick { add { DataEvent += value; } remove { DataEvent -= value; } }
	}
}
