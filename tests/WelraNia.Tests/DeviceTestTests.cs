using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WelraNia.Bridge;
using WelraNia.Bridge.Messages.TestMode;
using WelraNia.View.ContentPages.DeviceTestPages.Components;
using Xunit;

namespace WelraNia.Tests
{
    /// <summary>
    /// The test pages are WPF pages and cannot be built here; these tests drive what the pages
    /// use: the bridge bytes through a real UdpCommunication into the inputs and components the
    /// pages update, and the pages' output messages through UdpCommunication to a bridge socket.
    /// </summary>
    public class DeviceTestTests
    {
        public DeviceTestTests()
        {
            MonoWpf.Install();
        }

        /// <summary>A bridge socket on 127.0.0.1 linked to a real UdpCommunication.</summary>
        private sealed class Bridge : IDisposable
        {
            internal readonly UdpClient Socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            internal readonly UdpCommunication Link;
            private readonly IPEndPoint m_Gui;

            internal Bridge()
            {
                int guiPort;
                using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    guiPort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
                m_Gui = new IPEndPoint(IPAddress.Loopback, guiPort);
                UdpCommunication.OnFirstPing = null;
                Link = new UdpCommunication(guiPort, ((IPEndPoint)Socket.Client.LocalEndPoint).Port);
            }

            internal Task Send(MessageId id, params byte[] body)
            {
                byte[] packet = new byte[4 + body.Length];
                BitConverter.GetBytes((int)id).CopyTo(packet, 0);
                body.CopyTo(packet, 4);
                return Socket.SendAsync(packet, packet.Length, m_Gui);
            }

            internal async Task<byte[]> Receive(MessageId id)
            {
                while (true)
                {
                    Task<UdpReceiveResult> receive = Socket.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(3000)) != receive)
                        throw new TimeoutException(id.ToString());
                    if (BitConverter.ToInt32(receive.Result.Buffer, 0) == (int)id)
                        return receive.Result.Buffer;
                }
            }

            /// <summary>The first ping makes the link count the bridge as alive.</summary>
            internal async Task Connect()
            {
                await Send(MessageId.ToGui_Ping);
                await Receive(MessageId.ToBridge_Pong);
            }

            public void Dispose()
            {
                Link.Dispose().Wait();
                Socket.Close();
            }
        }

        private static byte[] Serial(string sn) => Encoding.ASCII.GetBytes(sn.PadRight(12, '\0'));

        /// <summary>DeviceInput body: serial, kind, index, value.</summary>
        private static byte[] Input(string sn, DeviceInput.FieldTag tag, int index, byte[] value)
        {
            byte[] body = new byte[12 + 1 + 4 + value.Length];
            Serial(sn).CopyTo(body, 0);
            body[12] = (byte)tag;
            BitConverter.GetBytes(index).CopyTo(body, 13);
            value.CopyTo(body, 17);
            return body;
        }

        /// <summary>Waits for the next input of the given serial on the link's test-mode callback.</summary>
        private static async Task<T> Next<T>(Bridge bridge, MessageId id, byte[] body, Func<T, string> serial, bool cdu) where T : class
        {
            TaskCompletionSource<T> got = new TaskCompletionSource<T>();
            Func<T, Task> handler = input =>
            {
                if (serial(input) == "PANEL1")
                    got.TrySetResult(input);
                return Task.CompletedTask;
            };
            if (cdu) UdpCommunication.OnTestCduButtonChanged += (Func<Cdu_ButtonInput, Task>)(object)handler;
            else UdpCommunication.OnTestDeviceInput += (Func<DeviceInput, Task>)(object)handler;
            try
            {
                await bridge.Send(id, body);
                Assert.Same(got.Task, await Task.WhenAny(got.Task, Task.Delay(3000)));
                return got.Task.Result;
            }
            finally
            {
                if (cdu) UdpCommunication.OnTestCduButtonChanged -= (Func<Cdu_ButtonInput, Task>)(object)handler;
                else UdpCommunication.OnTestDeviceInput -= (Func<DeviceInput, Task>)(object)handler;
            }
        }

        [Fact]
        public async Task CduV2_KeyChangeReachesPage_AndLightsGoOutInCdu2Layout()
        {
            using Bridge bridge = new Bridge();
            await bridge.Connect();

            // The CDUv2 pages record a key when current and previous state differ (the link keeps
            // one parser, so start from a released state).
            byte[] released = new byte[22];
            Serial("PANEL1").CopyTo(released, 0);
            await Next<Cdu_ButtonInput>(bridge, MessageId.ToGui_TestMode_Cdu_ButtonInput, released, i => i.SerialNumber, true);
            byte[] keys = new byte[10];
            keys[1] = 0x04;
            byte[] body = new byte[22];
            Serial("PANEL1").CopyTo(body, 0);
            keys.CopyTo(body, 12);
            Cdu_ButtonInput down = await Next<Cdu_ButtonInput>(bridge, MessageId.ToGui_TestMode_Cdu_ButtonInput, body, i => i.SerialNumber, true);
            Assert.True(down.ButtonsCurrent[10] && !down.ButtonsPrevious[10]);
            Cdu_ButtonInput up = await Next<Cdu_ButtonInput>(bridge, MessageId.ToGui_TestMode_Cdu_ButtonInput, released, i => i.SerialNumber, true);
            Assert.True(!up.ButtonsCurrent[10] && up.ButtonsPrevious[10]);

            // CDUv2_Airbus: light 7 drives light 8 too; screen, backlight, annunciator brightness.
            Cdu2_OutputToCdu output = new Cdu2_OutputToCdu("PANEL1");
            output.Flags[7] = output.Flags[8] = true;
            output.LeadByte = 255;
            output.TrailByte = 100;
            output.ModeByte = 7;
            await bridge.Link.TestMode_Cdu2_OutputToCdu(output);
            byte[] sent = await bridge.Receive(MessageId.ToBridge_TestMode_Cdu2_OutputToCdu);
            Assert.Equal(4 + 44, sent.Length);
            Assert.Equal("PANEL1", Encoding.ASCII.GetString(sent, 4, 32).TrimEnd('\0'));
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0, 1, 1, 255, 100, 7 }, sent.AsSpanCopy(36, 12));
        }

        [Fact]
        public async Task EfisA320_InputsMoveBaroAndRange_AndPanelOutputReachesBridge()
        {
            using Bridge bridge = new Bridge();
            await bridge.Connect();

            // Button 0 is the BARO push, an encoder input turns BARO, switch 9 (Active) is RANGE 1.
            AirbusPushPullEncoderComponent baro = new AirbusPushPullEncoderComponent(0, false);
            MultiPositionComponent range = new MultiPositionComponent(8, 0);
            DeviceInput push = await Next<DeviceInput>(bridge, MessageId.ToGui_TestMode_DeviceInput, Input("PANEL1", DeviceInput.FieldTag.Flag, 0, new byte[] { 1 }), i => i.Name, false);
            baro.SetCwArrowVisible(push.Flag.Presence == DeviceInput.FlagSection.FlagValue.Enabled);
            DeviceInput turn = await Next<DeviceInput>(bridge, MessageId.ToGui_TestMode_DeviceInput, Input("PANEL1", DeviceInput.FieldTag.Short, 0, BitConverter.GetBytes((short)-3)), i => i.Name, false);
            baro.OnEncoderTurn(turn.Short.Value);
            DeviceInput sw = await Next<DeviceInput>(bridge, MessageId.ToGui_TestMode_DeviceInput, Input("PANEL1", DeviceInput.FieldTag.ByteCodes, 9, new byte[] { 1 }), i => i.Name, false);
            Assert.Equal(DeviceInput.ByteCodeSection.ByteCode.Active, sw.ByteCodes.Code);
            range.SetPosition(sw.Index - 8);
            Assert.Equal(System.Windows.Visibility.Visible, baro.Button_Push_Arrow_Visibility);
            Assert.Equal("497", baro.Encoder_Value);
            Assert.Equal(System.Windows.Visibility.Visible, baro.Encoder_CCW_Arrow_Visibility);
            Assert.Equal(1, range.Index);

            // The page's reset: all indicators and display indicators on, display on (1).
            EfisA320_OutputToEfis output = new EfisA320_OutputToEfis("PANEL1");
            output.FillFlagTable(true);
            output.FillExtraFlagTable(true);
            output.FillByteTable(1);
            output.ByteTable[0] = 2;
            output.PrimaryCode = 10; output.SecondaryCode = 20; output.TertiaryCode = 30;
            await bridge.Link.TestMode_EfisA320_OutputToEfis(output);
            byte[] sent = await bridge.Receive(MessageId.ToBridge_TestMode_EfisA320_OutputToEfis);
            Assert.Equal(4 + 25, sent.Length);
            Assert.Equal(new byte[] { 10, 20, 30, 1, 1, 1, 1, 1, 1, 1, 2, 1, 1 }, sent.AsSpanCopy(16, 13));
        }

        [Fact]
        public async Task Mcp_InputsSetToggleAndEncoder_AndIndicatorsReachBridge()
        {
            using Bridge bridge = new Bridge();
            await bridge.Connect();

            // Switch value 5 puts DISENGAGE to 0; encoder 1 is V/S, built reversed.
            MultiPositionComponent disengage = new MultiPositionComponent(2, 1);
            EncoderComponent vertSpeed = new EncoderComponent(0, true);
            DeviceInput sw = await Next<DeviceInput>(bridge, MessageId.ToGui_TestMode_DeviceInput, Input("PANEL1", DeviceInput.FieldTag.Payload, 0, BitConverter.GetBytes(5)), i => i.Name, false);
            disengage.SetPosition(sw.Payload.Value == 5 ? 0 : 1);
            DeviceInput turn = await Next<DeviceInput>(bridge, MessageId.ToGui_TestMode_DeviceInput, Input("PANEL1", DeviceInput.FieldTag.Short, 1, BitConverter.GetBytes((short)2)), i => i.Name, false);
            vertSpeed.Rotate(turn.Short.Value);
            Assert.Equal(0, disengage.Index);
            Assert.Equal("998", vertSpeed.Encoder_Value);
            Assert.Equal(System.Windows.Visibility.Visible, vertSpeed.Encoder_CW_Arrow_Visibility);

            // Last annunciator and last display of the MCP, A/T arm.
            Mcp_OutputToMcp output = new Mcp_OutputToMcp("PANEL1");
            output.Flags[16] = true;
            output.Payload[5] = 2;
            output.IsEnabled = true;
            await bridge.Link.TestMode_Mcp_OutputToMcp(output);
            byte[] sent = await bridge.Receive(MessageId.ToBridge_TestMode_Mcp_OutputToMcp);
            Assert.Equal(4 + 38, sent.Length);
            Assert.Equal(1, sent[18 + 16]);
            Assert.Equal(2, sent[35 + 5]);
            Assert.Equal(1, sent[41]);
        }

        [Fact]
        public void Fcu_OutputLayout_AndGlobalSwitchesFillTheirGroup()
        {
            Fcu_OutputToFcu output = new Fcu_OutputToFcu("PANEL1");
            output.Mode = 1; output.Channel = 2; output.Level = 3;
            output.WriteFlags(true);
            output.WritePayload(2);
            output.Mask[15] = true;
            byte[] bytes = output.Serialize();
            Assert.Equal(4 + 41, bytes.Length);
            Assert.Equal((int)MessageId.ToBridge_TestMode_Fcu_OutputToFcu, BitConverter.ToInt32(bytes, 0));
            Assert.Equal(new byte[] { 1, 2, 3, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2 }, bytes.AsSpanCopy(16, 13));
            Assert.Equal(1, bytes[44]);
        }

        [Fact]
        public void Components_IgnoreUnknownPosition_WrapValue_AndHideMarksWhenTimeIsOver()
        {
            MultiPositionComponent bank = new MultiPositionComponent(5, 0);
            bank.SetPosition(7);
            Assert.Equal(0, bank.Index);
            bank.SetPosition(4);
            Assert.Equal(System.Windows.Visibility.Visible, bank.InputNotify_Visibility);
            bank.Update(DateTime.Now);
            Assert.Equal(System.Windows.Visibility.Visible, bank.InputNotify_Visibility);
            bank.Update(DateTime.Now.AddSeconds(2));
            Assert.Equal(System.Windows.Visibility.Hidden, bank.InputNotify_Visibility);

            EncoderComponent heading = new EncoderComponent(0, false);
            heading.Rotate(-1);
            heading.Rotate(2);
            Assert.Equal("001", heading.Encoder_Value);
            heading.Update(DateTime.Now.AddSeconds(7));
            Assert.Equal(System.Windows.Visibility.Hidden, heading.Encoder_CW_Arrow_Visibility);
            Assert.Equal(System.Windows.Visibility.Hidden, heading.Encoder_Value_Visibility);
        }
    }

    internal static class DeviceTestBytes
    {
        internal static byte[] AsSpanCopy(this byte[] bytes, int start, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(bytes, start, part, 0, length);
            return part;
        }
    }
}
