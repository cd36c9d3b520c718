// Part of the ProSim SDK stand-in (see ProSimSDK.cs): the member spellings that the A322 relay
// (001_ProSim, ProSimDataRefClient.cs) uses beyond those already given: its data event `onFrame` and the
// state look-up `DataRefManager.GetDataRef` (onConnect/onDisconnect are in Spellings.B38M.cs).
using System;
using System.IO;
using System.Linq;

namespace ProSimSDK
{
	public partial class ProSimConnect
	{
		public event connectionChangedDelegate onFrame { add { DataEvent += value; } remove { DataEvent -= value; } }
	}

	public static class DataRefManager
	{
		/// <summary>The state of the described data ref: Filled while its name is in the data-ref file.</summary>
		public static DataRefStateEnum GetDataRef(DataRefDescription description)
		{
			string path = Environment.GetEnvironmentVariable(ProSimConnect.FileVariable);
			try
			{
				bool inFile = !string.IsNullOrEmpty(path) && File.ReadAllLines(path)
					.Any(line => line.IndexOf('=') > 0 && line.Substring(0, line.IndexOf('=')).Trim() == description.Name);
				return inFile ? DataRefStateEnum.Filled : DataRefStateEnum.Absent;
			}
			catch (IOException)
			{
				return DataRefStateEnum.Absent;
			}
		}
	}
}
