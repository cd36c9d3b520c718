// Stand-in for the WelraNia bridge (WelraNia.Bridge.x64.exe / WelraNia.Bridge.x86.exe), the
// program that drives the USB panels and talks to the simulators. That program is not part of the
// repository; this small replacement speaks the app's UDP protocol (as the app's
// Bridge/UdpCommunication.cs and Bridge/Messages/** read and write it) so the app can be run and
// tested without hardware. Simulator state, panels, DFU devices and panel inputs come from a text
// file (see ReadData); every message received is printed on standard output.
//
// Start: WelraNia.Bridge.x64.exe --gui-port G --bridge-port B [--restart]
// Data file: the path in the environment variable WELRANIA_BRIDGE_DATA, else bridge-data.txt
// beside the exe. Exit codes: 0 after ToBridge_Stop, 2 bad arguments, 123 bridge port not free.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WelraNia.StandInBridge
{
    public class StandInBridge
    {
        // Message ids, as the app's MessageId enum numbers them.
        const int ToGui_Ping = 1, ToBridge_Pong = 2, ToBridge_Init = 10, ToBridge_ConfigurationUpdate = 11, ToBridge_Stop = 12,
            ToGui_StatusUpdate = 20, ToGui_DeviceUpdate = 30, ToGui_ArchChangeRequired = 40, ToGui_RestartRequired = 41,
            ToBridge_RunConfigurator = 50, ToGui_RunConfigurator_Result = 51,
            ToBridge_DfuDeviceProbe = 60, ToGui_DfuDeviceProbeResultUpdate = 61, ToBridge_FirmwareUpdate_Init = 62,
            ToGui_FirmwareUpdate_Init_Result = 63, ToBridge_FirmwareUpdate_Start = 64, ToGui_FirmwareUpdate_ProgressUpdate = 65,
            ToBridge_FirmwareUpdate_Finalize = 66, ToBridge_TestMode_SetEnabled = 100, ToGui_TestMode_Cdu_ButtonInput = 101,
            ToGui_TestMode_DeviceInput = 102, ToBridge_TestMode_Cdu_OutputToCdu = 103, ToBridge_TestMode_Efis_OutputToEfis = 104,
            ToBridge_TestMode_Mcp_OutputToMcp = 105;

        // FirmwareUpdateStep values used here.
        const int StepIdle = 0, StepFailed = 12, StepDownload = 40, StepVerify = 41, StepManifest = 42, StepDone = 100;

        public static int Main(string[] args)
        {
            string data = Environment.GetEnvironmentVariable("WELRANIA_BRIDGE_DATA");
            if (string.IsNullOrEmpty(data))
                data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bridge-data.txt");
            bool x86 = Path.GetFileName(Environment.GetCommandLineArgs()[0]).IndexOf("x86", StringComparison.OrdinalIgnoreCase) >= 0;
            return new StandInBridge(data, x86 ? 1 : 2, Console.Out).Run(args);
        }

        readonly string _dataPath;
        readonly int _arch;   // ArchChangeTo of this exe: 1 = X86, 2 = X64
        readonly TextWriter _out;
        readonly object _lock = new object();
        UdpClient _udp;
        IPEndPoint _gui;
        volatile bool _stop;

        // State kept from the app's messages.
        bool _initialized, _probing, _archSent;
        byte[] _config = new byte[3];
        readonly Dictionary<string, string> _outputs = new Dictionary<string, string>();
        byte[] _updateSerial;
        string _updateFile;

        // Last data read from the file.
        Dictionary<string, string> _values = new Dictionary<string, string>();
        List<string[]> _devices = new List<string[]>(), _dfu = new List<string[]>(), _inputs = new List<string[]>();
        string _statusKey = "", _dfuKey = "";

        public StandInBridge(string dataPath, int arch, TextWriter output)
        {
            _dataPath = dataPath;
            _arch = arch;
            _out = output;
        }

        public int Run(string[] args)
        {
            int guiPort = -1, bridgePort = -1;
            bool restart = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--gui-port" && i + 1 < args.Length) int.TryParse(args[++i], out guiPort);
                else if (args[i] == "--bridge-port" && i + 1 < args.Length) int.TryParse(args[++i], out bridgePort);
                else if (args[i] == "--restart") restart = true;
            }
            if (guiPort <= 0 || bridgePort <= 0)
            {
                Print("usage: WelraNia.Bridge.x64.exe --gui-port G --bridge-port B [--restart]");
                return 2;
            }
            try
            {
                _udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, bridgePort));
            }
            catch (SocketException)
            {
                Print($"bridge port {bridgePort} is not free");
                return 123;
            }
            _gui = new IPEndPoint(IPAddress.Loopback, guiPort);
            Print($"stand-in bridge {(_arch == 1 ? "x86" : "x64")}: gui-port={guiPort} bridge-port={bridgePort} restart={restart} data={_dataPath}");

            // Pings and the data file are looked at once a second.
            var ticker = new Thread(() =>
            {
                while (!_stop)
                {
                    lock (_lock)
                    {
                        Refresh();
                        // ping=0 in the data file makes the bridge fall silent, as a hung one.
                        if (Value("ping", "1") != "0")
                            Send(ToGui_Ping, new byte[0]);
                    }
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true };
            ticker.Start();

            var from = new IPEndPoint(IPAddress.Any, 0);
            while (!_stop)
            {
                byte[] packet;
                try
                {
                    packet = _udp.Receive(ref from);
                }
                catch (SocketException)
                {
                    continue;
                }
                if (packet.Length < 4)
                {
                    Print($"recv short datagram len={packet.Length}");
                    continue;
                }
                lock (_lock)
                {
                    try
                    {
                        Handle(BitConverter.ToInt32(packet, 0), packet);
                    }
                    catch (Exception ex) when (ex is ArgumentException || ex is IndexOutOfRangeException)
                    {
                        Print($"recv malformed id={BitConverter.ToInt32(packet, 0)} len={packet.Length} {Hex(packet, 4, packet.Length - 4)}");
                    }
                }
            }
            _udp.Close();
            return 0;
        }

        void Handle(int id, byte[] p)
        {
            switch (id)
            {
                case ToBridge_Pong:
                    Print("recv ToBridge_Pong");
                    break;
                case ToBridge_Init:
                    {
                        Array.Copy(p, 4, _config, 0, 3);
                        int chars = BitConverter.ToUInt16(p, 7);
                        string dir = Encoding.Unicode.GetString(p, 9, chars * 2);
                        Print($"recv ToBridge_Init {ConfigText()} programDirectory={dir}");
                        _initialized = true;
                        ReadData();
                        SendStatus();
                        SendDevices();
                        SendArchChange();
                    }
                    break;
                case ToBridge_ConfigurationUpdate:
                    Array.Copy(p, 4, _config, 0, 3);
                    Print($"recv ToBridge_ConfigurationUpdate {ConfigText()}");
                    break;
                case ToBridge_Stop:
                    Print("recv ToBridge_Stop");
                    _stop = true;
                    break;
                case ToBridge_RunConfigurator:
                    {
                        bool pmdgOnly = p[4] == 1;
                        int flags = Int(Value("configurator", "0"));
                        // PMDG only: the X-Plane and iFly results are not produced.
                        if (pmdgOnly) flags &= 0x300;
                        Print($"recv ToBridge_RunConfigurator pmdgOnly={pmdgOnly}");
                        Send(ToGui_RunConfigurator_Result, BitConverter.GetBytes(flags));
                    }
                    break;
                case ToBridge_DfuDeviceProbe:
                    _probing = p[4] == 1;
                    Print($"recv ToBridge_FirmwareUpdate_DfuDeviceProbe probe={_probing}");
                    if (_probing)
                    {
                        ReadData();
                        SendDfuList();
                    }
                    break;
                case ToBridge_FirmwareUpdate_Init:
                    {
                        byte[] sn = new byte[6];
                        Array.Copy(p, 4, sn, 0, 6);
                        int usbLen = BitConverter.ToUInt16(p, 10), fwLen = BitConverter.ToUInt16(p, 12);
                        string usb = Encoding.ASCII.GetString(p, 14, usbLen);
                        string fw = Encoding.Unicode.GetString(p, 14 + usbLen, fwLen);
                        Print($"recv ToBridge_FirmwareUpdate_Init serial={Hex(sn, 0, 6)} usbPath={usb} firmware={fw}");
                        ReadData();
                        bool known = _dfu.Any(d => SerialBytes(Field(d, 2)).SequenceEqual(sn));
                        bool ok = known && File.Exists(fw);
                        _updateSerial = ok ? sn : null;
                        _updateFile = ok ? fw : null;
                        Send(ToGui_FirmwareUpdate_Init_Result, BitConverter.GetBytes(ok ? StepIdle : StepFailed));
                    }
                    break;
                case ToBridge_FirmwareUpdate_Start:
                    Print("recv ToBridge_FirmwareUpdate_Start");
                    Flash();
                    break;
                case ToBridge_FirmwareUpdate_Finalize:
                    Print("recv ToBridge_FirmwareUpdate_Finalize");
                    _updateSerial = null;
                    _updateFile = null;
                    break;
                case ToBridge_TestMode_SetEnabled:
                    {
                        uint type = BitConverter.ToUInt32(p, 4), sub = BitConverter.ToUInt32(p, 8);
                        string sn = Text(p, 12, 12);
                        bool on = p[24] == 1;
                        Print($"recv ToBridge_TestMode_SetEnabled type={type} subType={sub} serial={sn} enabled={on}");
                        if (on)
                            SendInputs(type, sn);
                    }
                    break;
                case ToBridge_TestMode_Cdu_OutputToCdu:
                    {
                        string sn = Text(p, 4, 12);
                        string state = $"lights={string.Join("", p.Skip(16).Take(5))} screen={p[21]} backlight={p[22]}";
                        _outputs[sn] = state;
                        Print($"recv ToBridge_TestMode_Cdu_OutputToCdu serial={sn} {state}");
                    }
                    break;
                case ToBridge_TestMode_Efis_OutputToEfis:
                    {
                        string sn = Text(p, 4, 12);
                        _outputs[sn] = $"backlight={p[16]}";
                        Print($"recv ToBridge_TestMode_Efis_OutputToEfis serial={sn} backlight={p[16]}");
                    }
                    break;
                case ToBridge_TestMode_Mcp_OutputToMcp:
                    {
                        string sn = Text(p, 4, 12);
                        _outputs[sn] = Hex(p, 16, p.Length - 16);
                        Print($"recv ToBridge_TestMode_Mcp_OutputToMcp serial={sn} brightness={p[16]},{p[17]} indicators={Hex(p, 18, 17)} displays={Hex(p, 35, 6)} enabled={p[41]}");
                    }
                    break;
                default:
                    Print($"recv id={id} len={p.Length} {Hex(p, 4, p.Length - 4)}");
                    break;
            }
        }

        /// <summary>
        /// Goes through the firmware file in four parts while downloading, then verifies it by
        /// reading it again, and reports each step with its progress from 0 to 1.
        /// </summary>
        void Flash()
        {
            if (_updateFile == null)
            {
                Progress(new byte[6], StepFailed, 0f);
                return;
            }
            byte[] image;
            try
            {
                image = File.ReadAllBytes(_updateFile);
            }
            catch (IOException)
            {
                Progress(_updateSerial, StepFailed, 0f);
                return;
            }
            int part = Math.Max(1, (image.Length + 3) / 4);
            for (int done = 0; done < image.Length; done += part)
                Progress(_updateSerial, StepDownload, Math.Min(image.Length, done + part) / (float)image.Length);
            bool same = File.ReadAllBytes(_updateFile).SequenceEqual(image);
            Progress(_updateSerial, same ? StepVerify : StepFailed, 1f);
            if (!same)
                return;
            Progress(_updateSerial, StepManifest, 1f);
            Progress(_updateSerial, StepDone, 1f);
        }

        void Progress(byte[] sn, int step, float progress)
        {
            var body = new byte[14];
            Array.Copy(sn, body, 6);
            BitConverter.GetBytes(step).CopyTo(body, 6);
            BitConverter.GetBytes(progress).CopyTo(body, 10);
            Send(ToGui_FirmwareUpdate_ProgressUpdate, body);
        }

        /// <summary>
        /// Reads the data file again; status and device list go out again when they changed after
        /// Init, the DFU list when it changed while probing.
        /// </summary>
        void Refresh()
        {
            string oldStatus = _statusKey, oldDfu = _dfuKey;
            ReadData();
            if (_initialized && oldStatus != _statusKey)
            {
                SendStatus();
                SendDevices();
                SendArchChange();
            }
            if (_probing && oldDfu != _dfuKey)
                SendDfuList();
        }

        /// <summary>
        /// Lines are name=value; '#' starts a comment. Names: simconnect, p3dv4, xplane, msfs (1/0),
        /// platform, aircraft, configurator (result flags), arch (x86/x64), ping (0 = no pings), and
        /// the repeatable
        /// device=type,subType,dfuType,firmwareVersion,serial
        /// dfu=name,dfuType,rawSerial(12 hex digits),usbPath
        /// input=serial,kind,index,value (kind 1 button 0/1, 2 encoder steps, 3 switch status, 4-6 position)
        /// buttons=serial,pressed button numbers separated by spaces (CDU keys 0-79)
        /// </summary>
        void ReadData()
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(_dataPath);
            }
            catch (IOException)
            {
                lines = new string[0];
            }
            catch (UnauthorizedAccessException)
            {
                lines = new string[0];
            }
            var values = new Dictionary<string, string>();
            var devices = new List<string[]>();
            var dfu = new List<string[]>();
            var inputs = new List<string[]>();
            foreach (var raw in lines)
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0)
                    continue;
                string name = line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = line.Substring(eq + 1).Trim();
                string[] fields = value.Split(',').Select(f => f.Trim()).ToArray();
                switch (name)
                {
                    case "device": devices.Add(fields); break;
                    case "dfu": dfu.Add(fields); break;
                    case "input": case "buttons": inputs.Add(new[] { name }.Concat(fields).ToArray()); break;
                    default: values[name] = value; break;
                }
            }
            _values = values;
            _devices = devices;
            _dfu = dfu;
            _inputs = inputs;
            _statusKey = string.Join(";", values.Select(v => v.Key + "=" + v.Value)) + "|" + string.Join(";", devices.Select(d => string.Join(",", d)));
            _dfuKey = string.Join(";", dfu.Select(d => string.Join(",", d)));
        }

        void SendStatus()
        {
            var body = new byte[68];
            body[0] = Flag("simconnect");
            body[1] = Flag("p3dv4");
            body[2] = Flag("xplane");
            body[3] = Flag("msfs");
            Ascii(Value("platform", ""), body, 4, 32);
            Ascii(Value("aircraft", ""), body, 36, 32);
            Send(ToGui_StatusUpdate, body);
        }

        void SendDevices()
        {
            var body = new byte[4 + 32 * _devices.Count];
            BitConverter.GetBytes(_devices.Count).CopyTo(body, 0);
            int pos = 4;
            foreach (var d in _devices)
            {
                BitConverter.GetBytes(UInt(Field(d, 0))).CopyTo(body, pos);
                BitConverter.GetBytes(UInt(Field(d, 1))).CopyTo(body, pos + 4);
                BitConverter.GetBytes((ushort)UInt(Field(d, 2))).CopyTo(body, pos + 8);
                Ascii(Field(d, 3), body, pos + 10, 10);
                Ascii(Field(d, 4), body, pos + 20, 12);
                pos += 32;
            }
            Send(ToGui_DeviceUpdate, body);
        }

        /// <summary>
        /// Asks the app once to start the other build when the data file names the other arch.
        /// </summary>
        void SendArchChange()
        {
            string arch = Value("arch", "").ToLowerInvariant();
            int wanted = arch == "x86" ? 1 : arch == "x64" ? 2 : 0;
            if (wanted == 0 || wanted == _arch || _archSent)
                return;
            _archSent = true;
            Send(ToGui_ArchChangeRequired, new[] { (byte)wanted });
        }

        /// <summary>
        /// Each DFU device: name length in bytes and name (UTF-16), DFU type, the 6 raw serial
        /// bytes, then the USB path (ASCII) in 9 bytes.
        /// </summary>
        void SendDfuList()
        {
            var body = new List<byte>(BitConverter.GetBytes(_dfu.Count));
            foreach (var d in _dfu)
            {
                byte[] name = Encoding.Unicode.GetBytes(Field(d, 0));
                body.AddRange(BitConverter.GetBytes((ushort)name.Length));
                body.AddRange(name);
                body.AddRange(BitConverter.GetBytes((ushort)UInt(Field(d, 1))));
                body.AddRange(SerialBytes(Field(d, 2)));
                var path = new byte[9];
                byte[] usb = Encoding.ASCII.GetBytes(Field(d, 3));
                Array.Copy(usb, path, Math.Min(9, usb.Length));
                body.AddRange(path);
            }
            Send(ToGui_DfuDeviceProbeResultUpdate, body.ToArray());
        }

        /// <summary>
        /// Plays the panel inputs of the data file for the device whose test mode was switched on
        /// (all devices when the serial is empty), as if its keys were used.
        /// </summary>
        void SendInputs(uint type, string serial)
        {
            foreach (var input in _inputs)
            {
                string sn = Field(input, 1);
                if (serial.Length > 0 && sn != serial)
                    continue;
                if (input[0] == "buttons")
                {
                    var body = new byte[22];
                    Ascii(sn, body, 0, 12);
                    foreach (var key in Field(input, 2).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int k = Int(key);
                        if (k >= 0 && k < 80)
                            body[12 + k / 8] |= (byte)(1 << (k % 8));
                    }
                    Send(ToGui_TestMode_Cdu_ButtonInput, body);
                    continue;
                }
                byte kind = (byte)Int(Field(input, 2));
                var msg = new List<byte>();
                var field = new byte[12];
                Ascii(sn, field, 0, 12);
                msg.AddRange(field);
                msg.Add(kind);
                msg.AddRange(BitConverter.GetBytes(Int(Field(input, 3))));
                int value = Int(Field(input, 4));
                if (kind == 1 || kind == 3) msg.Add((byte)value);
                else if (kind == 2) msg.AddRange(BitConverter.GetBytes((short)value));
                else msg.AddRange(BitConverter.GetBytes(value));
                Send(ToGui_TestMode_DeviceInput, msg.ToArray());
            }
        }

        void Send(int id, byte[] body)
        {
            var packet = new byte[4 + body.Length];
            BitConverter.GetBytes(id).CopyTo(packet, 0);
            body.CopyTo(packet, 4);
            try
            {
                _udp.Send(packet, packet.Length, _gui);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            if (id != ToGui_Ping)
                Print($"sent id={id} len={packet.Length} {Hex(body, 0, body.Length)}");
        }

        void Print(string line)
        {
            lock (_out)
            {
                _out.WriteLine(line);
                _out.Flush();
            }
        }

        string ConfigText() => $"autoRestartBridge={_config[0]} pmdgDoNotSyncBaroMins={_config[1]} pmdgRotaryMinsBaro={_config[2]}";

        string Value(string name, string fallback) => _values.TryGetValue(name, out var v) ? v : fallback;

        byte Flag(string name) => Value(name, "0") == "1" ? (byte)1 : (byte)0;

        static string Field(string[] fields, int n) => n < fields.Length ? fields[n] : "";

        static int Int(string s) => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : 0;

        static uint UInt(string s) => uint.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : 0;

        static byte[] SerialBytes(string hex)
        {
            var b = new byte[6];
            hex = hex.Replace("-", "");
            for (int i = 0; i < 6 && i * 2 + 1 < hex.Length; i++)
                byte.TryParse(hex.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out b[i]);
            return b;
        }

        static void Ascii(string s, byte[] dest, int pos, int size)
        {
            byte[] b = Encoding.ASCII.GetBytes(s ?? "");
            Array.Copy(b, 0, dest, pos, Math.Min(size, b.Length));
        }

        static string Text(byte[] p, int pos, int size) => Encoding.ASCII.GetString(p, pos, size).TrimEnd('\0').Trim();

        static string Hex(byte[] b, int pos, int count) => count <= 0 ? "" : BitConverter.ToString(b, pos, Math.Min(count, b.Length - pos)).Replace("-", "");
    }
}
