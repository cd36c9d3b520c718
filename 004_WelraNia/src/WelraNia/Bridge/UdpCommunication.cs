/*
 * Exchanges datagrams over loopback with a separate bridge process. The constructor binds the GUI
 * port and starts a background loop that passes each datagram to Received. Received switches on
 * the 32-bit id in the first four bytes and hands the datagram to a parser and a static callback.
 * Outgoing messages start from Packet, which writes the id header and moves the caller's position
 * past it. Most senders drop their message while the program is ending or when no ping has arrived
 * in the last five seconds. The first ping fires OnFirstPing, every ping is answered with a pong,
 * and ResetPing and Stop clear the ping time.
 */
using WelraNia.Bridge.DfuDevice;
using WelraNia.Bridge.Messages;
using WelraNia.Bridge.Messages.FirmwareUpdate;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.Common;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WelraNia.Bridge
{
    internal class UdpCommunication
    {
        // バイトオーダーはリトルエンディアン

        internal const int PACKET_HEADER_SIZE = 4;

        /// <summary>
        /// String(12)とは別。6バイトのまま
        /// </summary>
        internal const int SERIAL_NUMBER_RAW_SIZE = 6;

        /// <summary>
        /// Length of a serial number as ASCII text inside a packet, such as the serial field in
        /// TestMode.
        /// </summary>
        internal const int SERIAL_NUMBER_STRING_SIZE = 12;
        /// <summary>
        /// Three one-byte flags, written by Config.
        /// </summary>
        private const int CONFIG_SIZE = 3;

        /// <summary>
        /// When one of these callbacks is null, Received skips that message without parsing it,
        /// except for device and DFU probe updates, which are always passed on.
        /// </summary>
        internal static Func<Task> OnFirstPing { get; set; }
        internal static Func<StatusUpdate, Task> OnStatusUpdate { get; set; }
        internal static Func<ArchChangeRequired, Task> OnArchChangeRequired { get; set; }
        internal static Action OnRestartRequired { get; set; }
        internal static Func<RunConfiguratorResult, Task> OnRunConfiguratorResult { get; set; }
        internal static Func<Cdu_ButtonInput, Task> OnTestCduButtonChanged { get; set; }
        internal static Func<DeviceInput, Task> OnTestDeviceInput { get; set; }
        internal static Func<FirmwareUpdateStep, Task> OnFirmwareUpdateInitResult { get; set; }
        internal static Func<ProgressUpdate, Task> OnFirmwareUpdateProgressUpdate { get; set; }

        /// <summary>
        /// Set by the process-exit handler. Once it is true, the receive loop ends, Received
        /// ignores datagrams and the guarded senders return without sending.
        /// </summary>
        internal static bool ProgramEnding { get; set; } = false;

        private readonly UdpClient m_Udp;
        private readonly IPEndPoint m_GuiEndPoint;
        private readonly IPEndPoint m_BridgeEndPoint;

        /// <summary>
        /// Dispose sets m_Stop to end the loop, and the receive task sets m_Stopped as its last
        /// step.
        /// </summary>
        private bool m_Stop;
        private bool m_Stopped;

        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();

        internal static bool FirmwareUpdating { get; set; } = false;

        static UdpCommunication()
        {
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                ProgramEnding = true;
            };
        }

        /// <summary>
        /// These parsers are static and reused for every message of their kind. StatusUpdate,
        /// DeviceUpdate and Cdu_ButtonInput return themselves from Input, so a handler that keeps
        /// the object sees it change when the next message of that kind is parsed.
        /// </summary>
        private static readonly StatusUpdate m_Status = new StatusUpdate();
        private static readonly DeviceUpdate m_Device = new DeviceUpdate();
        private static readonly Cdu_ButtonInput m_TestMode_Cdu_ButtonInput = new Cdu_ButtonInput();
        private static readonly DfuDeviceProbeResultUpdate m_DfuDeviceProbeResult = new DfuDeviceProbeResultUpdate();
        private static readonly ProgressUpdate m_FirmwareUpdateProgress = new ProgressUpdate();

        /// <summary>
        /// MinValue means no ping has been seen yet. It also makes IsBridgeDied true, so guarded
        /// senders send nothing until the first ping.
        /// </summary>
        private DateTime m_LastPing = DateTime.MinValue;

        internal UdpCommunication(int guiPort, int bridgePort)
        {
            m_GuiEndPoint = new IPEndPoint(IPAddress.Loopback, guiPort);
            m_BridgeEndPoint = new IPEndPoint(IPAddress.Loopback, bridgePort);
            // Binding to the GUI endpoint makes this one socket both receive on the GUI port and
            // send from it.
            m_Udp = new UdpClient(m_GuiEndPoint);

            // A failed receive is swallowed and retried, and a datagram whose handling throws is
            // dropped, so only ProgramEnding or m_Stop end the loop. Handlers are awaited one at a
            // time, so a slow handler delays the packets behind it. The token only stops the task if
            // it is cancelled before the task starts.
            Task.Run(async () =>
            {
                while (!ProgramEnding && !m_Stop)
                {
                    byte[] bytes = null;
                    try
                    {
                        bytes = (await m_Udp.ReceiveAsync()).Buffer;
                    }
                    catch
                    {
                        continue;
                    }

                    if ((bytes != null) && (bytes.Length > 0))
                    {
                        // Checked again after the await, so the wake-up datagram that Dispose
                        // sends after setting m_Stop is not dispatched.
                        if (!ProgramEnding && !m_Stop)
                        {
                            try
                            {
                                await Received(bytes);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // Dispose reads this to decide whether to wait before it closes the socket.
                m_Stopped = true;
            }, m_Cancel.Token);
        }

        /// <summary>
        /// Sets the stop flag and cancels the token, then sends a datagram to its own port to wake
        /// the loop. If the loop has not yet finished, it waits a single 10 ms delay, with no
        /// repeated check, before closing the socket.
        /// </summary>
        internal async Task Dispose()
        {
            m_Stop = true;
            m_Cancel.Cancel(false);

            // Without this one-byte datagram, the loop could stay blocked in ReceiveAsync until
            // some other message arrived.
            await m_Udp.SendAsync(new byte[] { 1 }, 1, m_GuiEndPoint);

            await Task.Run(async () =>
            {
                if (!m_Stopped)
                {
                    await Task.Delay(10);
                }
            });
            m_Udp.Close();
        }

        /// <summary>
        /// Allocates the header plus the body and writes the id into the first four bytes. It adds
        /// four to pos rather than setting it, so callers start pos at 0 and write the body from
        /// the returned position. For example, a messageSize of 3 gives a 7-byte array and pos 4.
        /// </summary>
        internal static byte[] Packet(MessageId id, int messageSize, ref int pos)
        {
            byte[] packet = new byte[PACKET_HEADER_SIZE + messageSize];
            BitConverter.GetBytes((int)id).CopyTo(packet, 0);
            pos += PACKET_HEADER_SIZE;

            return packet;
        }

        /// <summary>
        /// With null content this builds a header-only packet; otherwise the content is copied
        /// right after the header.
        /// </summary>
        private static byte[] Packet(MessageId id, byte[] messageContent = null)
        {
            int pos = 0;
            byte[] packet = Packet(id, messageContent?.Length ?? 0, ref pos);
            if (messageContent != null)
            {
                Array.Copy(messageContent, 0, packet, pos, messageContent.Length);
            }
            return packet;
        }

        private bool IsBridgeDied()
        {
            // Uses a strict comparison, so six seconds after the last ping gives true and exactly
            // five seconds gives false.
            return (DateTime.Now - m_LastPing) > TimeSpan.FromSeconds(5);
       }

        /// <summary>
        /// Send errors are swallowed, so callers get no signal that a datagram was lost.
        /// </summary>
        private async Task Send(byte[] packet)
        {
            try
            {
                await m_Udp.SendAsync(packet, packet.Length, m_BridgeEndPoint);
            }
            catch { }
        }

        private async Task Received(byte[] bytes)
        {
            // A datagram shorter than four bytes makes ToInt32 throw here, and the receive loop
            // catches the exception and drops the datagram.
            if (ProgramEnding) return;

            int pos = 0;
            MessageId id = (MessageId)BitConverter.ToInt32(bytes, pos);

            // An id with no matching case is ignored.
            switch (id)
            {
                case MessageId.ToGui_Ping:
                    {
                        // The first ping after construction, ResetPing or Stop fires OnFirstPing;
                        // later pings only update the time.
                        if (m_LastPing == DateTime.MinValue)
                        {
                            m_LastPing = DateTime.Now;
                            if (OnFirstPing != null)
                            {
                                await OnFirstPing();
                            }
                        }
                        else
                        {
                            m_LastPing = DateTime.Now;
                        }
                        // Every ping gets a header-only pong, whether or not OnFirstPing is set.
                        await Send(Packet(MessageId.ToBridge_Pong));
                    }
                    break;

                case MessageId.ToGui_StatusUpdate:
                    {
                        if (OnStatusUpdate != null)
                        {
                            StatusUpdate status = m_Status.Input(bytes);
                            await OnStatusUpdate(status);
                        }
                    }
                    break;

                case MessageId.ToGui_DeviceUpdate:
                    {
                        // Device updates are parsed and passed to the device list with no callback
                        // check.
                        await Device.DeviceList.DeviceInput(m_Device.Input(bytes));
                    }
                    break;

                case MessageId.ToGui_ArchChangeRequired:
                    {
                        if (OnArchChangeRequired != null)
                        {
                            // A new instance is created per message, unlike the shared parsers, so
                            // the handler may keep it.
                            await OnArchChangeRequired(new ArchChangeRequired().Input(bytes));
                        }
                    }
                    break;

                case MessageId.ToGui_RestartRequired:
                    {
                        // Called without await. If it throws, the exception reaches the receive
                        // loop, which drops it.
                        OnRestartRequired?.Invoke();
                    }
                    break;
                case MessageId.ToGui_RunConfigurator_Result:
                    {
                        if (OnRunConfiguratorResult != null)
                        {
                            await OnRunConfiguratorResult(new RunConfiguratorResult().Input(bytes));
                        }
                    }
                    break;
                case MessageId.ToGui_FirmwareUpdate_DfuDeviceProbeResultUpdate:
                    {
                        await DfuDeviceList.StatusInput(m_DfuDeviceProbeResult.Input(bytes));
                    }
                    break;
                case MessageId.ToGui_FirmwareUpdate_Init_Result:
                    {
                        if (OnFirmwareUpdateInitResult != null)
                        {
                            // Only a datagram of exactly eight bytes, the header plus a 32-bit
                            // step, is handled. Any other length is ignored without notice.
                            if (bytes.Length == (PACKET_HEADER_SIZE + 4))
                            {
                                var result = (FirmwareUpdateStep)BitConverter.ToInt32(bytes, 4);
                                await OnFirmwareUpdateInitResult(result);
                            }
                        }
                    }
                    break;
                case MessageId.ToGui_FirmwareUpdate_ProgressUpdate:
                    {
                        if (OnFirmwareUpdateProgressUpdate != null)
                        {
                            await OnFirmwareUpdateProgressUpdate(m_FirmwareUpdateProgress.Input(bytes));
                        }
                    }
                    break;
                case MessageId.ToGui_TestMode_DeviceInput:
                    {
                        if (OnTestDeviceInput != null)
                        {
                            await OnTestDeviceInput(new DeviceInput().Input(bytes));
                        }
                    }
                    break;
                case MessageId.ToGui_TestMode_Cdu_ButtonInput:
                    {
                        if (OnTestCduButtonChanged != null)
                        {
                            // The shared instance carries button states across messages, so the
                            // previous states come from the last CDU report received.
                            await OnTestCduButtonChanged(m_TestMode_Cdu_ButtonInput.Input(bytes));
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes the next ping count as the first again. Until that ping arrives, guarded senders
        /// send nothing.
        /// </summary>
        internal void ResetPing()
        {
            m_LastPing = DateTime.MinValue;
        }

        /// <summary>
        /// Writes the three flags from the global Configuration.Config at pos, one byte each (1 or
        /// 0), and adds three to pos.
        /// </summary>
        private void Config(byte[] packet, ref int pos)
        {
            Configuration config = Configuration.Config;
            packet[pos + 0] = (config.P3D_AutoRestartBridge) ? (byte)1 : (byte)0;
            packet[pos + 1] = (config.PMDG_DoNotSyncBaroMins) ? (byte)1 : (byte)0;
            packet[pos + 2] = (config.PMDG_RotaryMinsBaro) ? (byte)1 : (byte)0;
            pos += 3;
        }

        /// <summary>
        /// Body layout: three config flags, a 16-bit count of characters in the program directory,
        /// then the path in UTF-16LE. For example, a 10-character path gives 20 path bytes and a
        /// body of 3 + 2 + 20 = 25 bytes.
        /// </summary>
        internal async Task Init()
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            string path = App.ProgramDirectory;
            byte[] pathBuf = Encoding.Unicode.GetBytes(path);
            ushort pathBufLen = (ushort)(pathBuf.Length);
            ushort pathLen = (ushort)(path.Length);

            int pos = 0;
            byte[] packet = Packet(MessageId.ToBridge_Init, 2 + pathBufLen + CONFIG_SIZE, ref pos);

            Config(packet, ref pos);

            // The length sent counts UTF-16 code units, which is half the number of path bytes
            // copied after it.
            BitConverter.GetBytes(pathLen).CopyTo(packet, pos);
            pos += 2;

            pathBuf.CopyTo(packet, pos);
            pos += pathBufLen;

            await Send(packet);
        }

        internal async Task ConfigurationUpdate(Configuration conf)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            int pos = 0;
            // The body holds only the three config flags, which come from Configuration.Config,
            // not from conf.
            byte[] packet = Packet(MessageId.ToBridge_ConfigurationUpdate, 3, ref pos);
            Config(packet, ref pos);
            await Send(packet);
        }

        /// <summary>
        /// Body layout: the device type and subtype as 32-bit values, a 12-byte ASCII serial field,
        /// and one enabled byte, 21 bytes in all. The defaults All and uint.MaxValue select every
        /// device.
        /// </summary>
        internal async Task TestMode(bool enabled, Device.DeviceType devType = Device.DeviceType.All, uint devSubType = uint.MaxValue, string sn = null)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            int pos = 0;
            byte[] packet = Packet(MessageId.ToBridge_TestMode_SetEnabled, 4 + 4 + SERIAL_NUMBER_STRING_SIZE + 1, ref pos);

            BitConverter.GetBytes((int)devType).CopyTo(packet, pos);
            pos += 4;

            BitConverter.GetBytes(devSubType).CopyTo(packet, pos);
            pos += 4;

            // A null or empty serial number leaves the 12-byte field all zero.
            if (!string.IsNullOrEmpty(sn))
            {
                Encoding.ASCII.GetBytes(sn).CopyTo(packet, pos);
            }
            pos += SERIAL_NUMBER_STRING_SIZE;

            packet[pos] = (enabled) ? (byte)1 : (byte)0;
            pos += 1;

            await Send(packet);
        }

        /// <summary>
        /// Each test-mode output sender applies the same shutdown and ping check, then sends the
        /// packet the output object builds itself.
        /// </summary>
        internal async Task TestMode_Cdu_OutputToCdu(Cdu_OutputToCdu output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.Output());
        }

        internal async Task TestMode_Cdu_OutputToEfis(Efis_OutputToEfis output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.Output());
        }

        internal async Task TestMode_Mcp_OutputToMcp(Mcp_OutputToMcp output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.Output());
        }

        internal async Task TestMode_Cdu2_OutputToCdu(Cdu2_OutputToCdu output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.ComposeBytes());
        }

        internal async Task TestMode_Cdu2Boeing_OutputToCdu(SignedRecord output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.BuildPayload());
        }

        internal async Task TestMode_Fcu_OutputToFcu(Fcu_OutputToFcu output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.Serialize());
        }

        internal async Task TestMode_EfisA320_OutputToEfis(EfisA320_OutputToEfis output)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            await Send(output.Output());
        }

        internal async Task RunConfigurator(bool pmdgOnly)
        {
            if (ProgramEnding || IsBridgeDied())
            {
                return;
            }

            int pos = 0;
            // A one-byte body: 1 when pmdgOnly is true, else 0.
            byte[] packet = Packet(MessageId.ToBridge_RunConfigurator, 1, ref pos);
            packet[pos] = pmdgOnly ? (byte)1 : (byte)0;
            await Send(packet);
        }

        /// <summary>
        /// There is no shutdown or ping check, so the stop message goes out even when the bridge
        /// looks dead. Clearing m_LastPing afterwards blocks guarded senders until a new first
        /// ping.
        /// </summary>
        internal async Task Stop(bool gracefully = true)
        {
            if (gracefully)
            {
                await Send(Packet(MessageId.ToBridge_Stop));
            }
            m_LastPing = DateTime.MinValue;
        }

        /// <summary>
        /// Sent without the ping check. The body is one byte: 1 for true, 0 for false.
        /// </summary>
        internal async Task DfuDeviceProbe(bool probe)
        {
            await Send(Packet(MessageId.ToBridge_FirmwareUpdate_DfuDeviceProbe, new byte[] { probe ? (byte)1 : (byte)0 }));
        }

        /// <summary>
        /// Sets FirmwareUpdating and sends the probe message with false before the init packet.
        /// Body layout: six raw serial bytes, the 16-bit byte lengths of the ASCII USB path and the
        /// UTF-16 firmware path, then both paths. For example, paths of 8 and 5 characters give 6 +
        /// 2 + 2 + 8 + 10 = 28 bytes.
        /// </summary>
        internal async Task FirmwareUpdateInit(byte[] sn, string usbPath, string firmwarePath)
        {
            FirmwareUpdating = true;

            await DfuDeviceProbe(false);

            byte[] usbPathBuf = Encoding.ASCII.GetBytes(usbPath);
            byte[] firmwarePathBuf = Encoding.Unicode.GetBytes(firmwarePath);
            ushort usbPathLen = (ushort)(usbPathBuf.Length);
            ushort firmwarePathLen = (ushort)(firmwarePathBuf.Length);

            int pos = 0;
            byte[] packet = Packet(MessageId.ToBridge_FirmwareUpdate_Init, 10 + usbPathLen + firmwarePathLen, ref pos);

            // At most six serial bytes are copied. A shorter array leaves the rest zero, and a
            // longer one is cut to six.
            Array.Copy(sn, 0, packet, pos, Math.Min(6, sn.Length));
            pos += 6;
            BitConverter.GetBytes(usbPathLen).CopyTo(packet, pos);
            pos += 2;
            BitConverter.GetBytes(firmwarePathLen).CopyTo(packet, pos);
            pos += 2;
            Array.Copy(usbPathBuf, 0, packet, pos, usbPathLen);
            pos += usbPathLen;
            Array.Copy(firmwarePathBuf, 0, packet, pos, firmwarePathLen);
            pos += firmwarePathLen;

            await Send(packet);
        }

        internal async Task FirmwareUpdateStart()
        {
            await Send(Packet(MessageId.ToBridge_FirmwareUpdate_Start));
        }

        /// <summary>
        /// FirmwareUpdating is cleared only after the send completes. Send swallows errors, so the
        /// flag is cleared even if the send failed.
        /// </summary>
        internal async Task FirmwareUpdateFinalize()
        {
            await Send(Packet(MessageId.ToBridge_FirmwareUpdate_Finalize));

            FirmwareUpdating = false;
        }
    }
}
