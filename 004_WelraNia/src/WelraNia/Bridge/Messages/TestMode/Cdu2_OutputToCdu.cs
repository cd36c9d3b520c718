using System;
using System.Text;

namespace WelraNia.Bridge.Messages.TestMode
{
    /// <summary>
    /// Test-mode output to a CDUv2 (Airbus and Boeing pages): the Cdu_OutputToCdu layout with nine
    /// lights and a third brightness for the annunciators.
    /// </summary>
    internal class Cdu2_OutputToCdu
    {
        private const MessageId MESSAGE_ID = MessageId.ToBridge_TestMode_Cdu2_OutputToCdu;
        private const int SIZE_SERIAL_NUMBER_STRING = 12;
        private const int SIZE_LIGHTS = 9;
        /// <summary>
        /// 12 serial + 9 lights + screen, backlight and annunciator brightness = 24.
        /// </summary>
        private const int TOTAL_SIZE = 24;
        internal string SerialNumber { get; }
        /// <summary>
        /// One byte per light on the wire, 1 or 0.
        /// </summary>
        internal bool[] Lights { get; set; } = new bool[SIZE_LIGHTS];
        internal byte BrightnessScreen { get; set; } = 255;
        internal byte BrightnessBacklight { get; set; } = 255;
        internal byte BrightnessAnnun { get; set; } = 255;
        internal Cdu2_OutputToCdu(string sn)
        {
            SerialNumber = sn;
        }
        internal byte[] Output()
        {
            int pos = 0;
            byte[] bytes = UdpCommunication.Packet(MESSAGE_ID, TOTAL_SIZE, ref pos);
            Encoding.ASCII.GetBytes(SerialNumber).CopyTo(bytes, pos);
            pos += SIZE_SERIAL_NUMBER_STRING;

            for (int n = 0; n < SIZE_LIGHTS; n++)
            {
                bytes[pos + n] = (Lights[n]) ? (byte)1 : (byte)0;
            }
            pos += SIZE_LIGHTS;

            bytes[pos++] = BrightnessScreen;
            bytes[pos++] = BrightnessBacklight;
            bytes[pos++] = BrightnessAnnun;

            return bytes;
        }
    }
}
