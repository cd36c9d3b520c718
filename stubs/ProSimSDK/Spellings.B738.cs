// Part of the ProSim SDK stand-in (see ProSimSDK.cs): the member spellings that the B738 relay
// (003_ProSim: data points of DataPoint.cs, holders in src/Holders) uses for the data event and the
// data-ref register/write calls.
namespace ProSimSDK
{
	public partial class ProSimConnect
	{
		public event connectionChangedDelegate onDataChanged { add { DataEvent += value; } remove { DataEvent -= value; } }
	}

	public partial class DataRef
	{
		public void connect() => this.Register();

		public void write(object newValue) => this.value = newValue;
	}
}
