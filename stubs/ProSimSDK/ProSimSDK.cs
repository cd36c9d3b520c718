// Stand-in for the ProSim cockpit simulator's client SDK (ProSimSDK.dll), which no registry serves.
// ProSim itself (the simulator) is not rebuilt: its data refs and their values come from a text file of
// `name=value` lines whose path the environment variable PROSIM_DATAREFS gives. The file is re-read about once a
// second; a changed value raises the data ref's onDataChange and the connection's data event; a value that the
// relay writes is printed as `name=value` on standard output. A value is parsed to the type that its binding reads:
// `true`/`false` is a bool, a number with a point a double, a whole number an int, `"text"` a string, and a
// leading cast names the type outright: `(byte)3`, `(ulong)12`, `(double)1`, `(string)abc`.
// Connect fails while the file is missing; a file that disappears ends the connection (the relay's reconnect).
// The spelling files beside this one (Spellings.*.cs) add the member names that each relay uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace ProSimSDK
{
	public class DataRefDescription
	{
		public string Name { get; set; }
	}

	public partial class ProSimConnect
	{
		public delegate void connectionChangedDelegate();

		internal const string FileVariable = "PROSIM_DATAREFS";

		private readonly object sync = new object();
		private readonly List<DataRef> dataRefs = new List<DataRef>();
		private Dictionary<string, string> values = new Dictionary<string, string>();
		private List<string> names = new List<string>();
		private Thread poller;
		private volatile bool connected;

		internal connectionChangedDelegate ConnectEvent;
		internal connectionChangedDelegate DisconnectEvent;
		internal connectionChangedDelegate DataEvent;

		public bool IsConnected => this.connected;

		public void Connect(string host, bool autoReconnect)
		{
			if (!this.ReadFile())
			{
				throw new IOException("ProSim at " + host + " does not answer (no file in " + FileVariable + ")");
			}
			this.connected = true;
			this.ConnectEvent?.Invoke();
			this.poller = new Thread(this.Poll) { IsBackground = true, Name = "ProSimSDK poll" };
			this.poller.Start();
		}

		public void Close()
		{
			this.connected = false;
		}

		public List<DataRefDescription> getDataRefDescriptions()
		{
			lock (this.sync)
			{
				return this.names.Select(n => new DataRefDescription { Name = n }).ToList();
			}
		}

		internal void Add(DataRef dataRef)
		{
			lock (this.sync)
			{
				if (!this.dataRefs.Contains(dataRef))
				{
					this.dataRefs.Add(dataRef);
				}
				dataRef.Peek(this.values);
			}
		}

		private bool ReadFile()
		{
			string path = Environment.GetEnvironmentVariable(FileVariable);
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				return false;
			}
			var read = new Dictionary<string, string>();
			var order = new List<string>();
			try
			{
				foreach (string line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					if (eq <= 0 || line.TrimStart().StartsWith("#"))
					{
						continue;
					}
					string name = line.Substring(0, eq).Trim();
					if (!read.ContainsKey(name))
					{
						order.Add(name);
					}
					read[name] = line.Substring(eq + 1).Trim();
				}
			}
			catch (IOException)
			{
				return this.connected;
			}
			lock (this.sync)
			{
				this.values = read;
				this.names = order;
			}
			return true;
		}

		private void Poll()
		{
			bool first = true;
			while (this.connected)
			{
				if (!first)
				{
					Thread.Sleep(1000);
				}
				first = false;
				if (!this.connected)
				{
					return;
				}
				if (!this.ReadFile())
				{
					this.connected = false;
					this.DisconnectEvent?.Invoke();
					return;
				}
				List<DataRef> changed;
				lock (this.sync)
				{
					changed = this.dataRefs.Where(d => d.Load(this.values)).ToList();
				}
				foreach (DataRef dataRef in changed)
				{
					dataRef.RaiseChange();
				}
				if (changed.Count > 0)
				{
					this.DataEvent?.Invoke();
				}
			}
		}
	}

	public partial class DataRef
	{
		public delegate void onDataChangeDelegate(DataRef dataRef);

		public event onDataChangeDelegate onDataChange;

		private readonly ProSimConnect connection;
		private string fileText;
		private object current;
		private bool inFile;

		public DataRef(string name, int interval, ProSimConnect connection, bool writeOnly)
		{
			this.Name = name;
			this.connection = connection;
		}

		public string Name { get; }

		public object value
		{
			get => this.current;
			set
			{
				this.current = value;
				Console.WriteLine(this.Name + "=" + Format(value));
			}
		}

		public DataRefStateEnum State => this.inFile ? DataRefStateEnum.Filled : DataRefStateEnum.Absent;

		public void Register()
		{
			this.connection?.Add(this);
		}

		/// <summary>Takes this ref's value from the file's values; true when it changed.</summary>
		internal bool Load(Dictionary<string, string> values)
		{
			this.inFile = values.TryGetValue(this.Name, out string text);
			if (!this.inFile || text == this.fileText)
			{
				return false;
			}
			this.fileText = text;
			this.current = Parse(text);
			return true;
		}

		/// <summary>Takes the value at registration; the next re-read still reports it as a change.</summary>
		internal void Peek(Dictionary<string, string> values)
		{
			this.inFile = values.TryGetValue(this.Name, out string text);
			this.current = this.inFile ? Parse(text) : null;
		}

		internal void RaiseChange() => this.onDataChange?.Invoke(this);

		internal static object Parse(string text)
		{
			var c = CultureInfo.InvariantCulture;
			if (text.StartsWith("("))
			{
				int close = text.IndexOf(')');
				string type = text.Substring(1, close - 1).Trim(), rest = text.Substring(close + 1).Trim();
				switch (type)
				{
					case "byte": return byte.Parse(rest, c);
					case "short": return short.Parse(rest, c);
					case "ushort": return ushort.Parse(rest, c);
					case "int": return int.Parse(rest, c);
					case "uint": return uint.Parse(rest, c);
					case "long": return long.Parse(rest, c);
					case "ulong": return ulong.Parse(rest, c);
					case "float": return float.Parse(rest, c);
					case "double": return double.Parse(rest, c);
					case "bool": return bool.Parse(rest);
					default: return rest;
				}
			}
			if (text.Length >= 2 && text.StartsWith("\"") && text.EndsWith("\""))
			{
				return text.Substring(1, text.Length - 2);
			}
			if (bool.TryParse(text, out bool b))
			{
				return b;
			}
			if (int.TryParse(text, NumberStyles.Integer, c, out int i))
			{
				return i;
			}
			if (double.TryParse(text, NumberStyles.Float, c, out double d))
			{
				return d;
			}
			return text;
		}

		private static string Format(object value) =>
			value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value?.ToString() ?? "";
	}

	public enum DataRefStateEnum
	{
		Absent = 1,
		Filled = 2,
		Registered = Filled,
		DoesNotExists = Absent
	}
}
