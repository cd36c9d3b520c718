/*
 * Builds the test-mode packet that sets a CDU's lights and brightness. After the header come a
 * 12-byte ASCII serial number, five light bytes each 1 or 0, and then screen and backlight
 * brightness bytes. That gives a 19-byte body. The lights start off and both brightness values
 * start at 255.
 */
using System;
using System.Text;

namespace WelraNia.Bridge.Messages.TestMode
{
    internal class Cdu_OutputToCdu
    {
        private const MessageId MESSAGE_ID = MessageId.ToBridge_TestMode_Cdu_OutputToCdu;
        private const int SIZE_SERIAL_NUMBER_STRING = 12;
        private const int SIZE_LIGHTS = 5;
        private const int SIZE_SCREEN_BRIGHTNESS = 1;
        private const int SIZE_BACKLIGHT_BRIGHTNESS = 1;
        /// <summary>
        /// The total is 12 + 5 + 1 + 1 = 19, which must equal the sum of the fields written in
        /// Output.
        /// </summary>
        private const int TOTAL_SIZE = 19;
        internal string SerialNumber { get; }
        internal bool[] Lights { get; set; } = new bool[SIZE_LIGHTS];
        internal byte BrightnessScreen { get; set; } = 255;
        internal byte BrightnessBacklight { get; set; } = 255;
        internal Cdu_OutputToCdu(string sn)
        {
            SerialNumber = sn;
        }
        internal byte[] Output()
        {
            int pos = 0;
            byte[] bytes = UdpCommunication.Packet(MESSAGE_ID, TOTAL_SIZE, ref pos);
            // A serial number shorter than 12 characters leaves the remaining bytes zero, because
            // the new array starts zeroed.
            Encoding.ASCII.GetBytes(SerialNumber).CopyTo(bytes, pos);
            pos += SIZE_SERIAL_NUMBER_STRING;

            for (int n = 0; n < SIZE_LIGHTS; n++)
            {
                bytes[pos + n] = (Lights[n]) ? (byte)1 : (byte)0;
            }
            pos += SIZE_LIGHTS;

            bytes[pos] = BrightnessScreen;
            pos += SIZE_SCREEN_BRIGHTNESS;

            bytes[pos] = BrightnessBacklight;
            pos += SIZE_BACKLIGHT_BRIGHTNESS;

            return bytes;
        }
    }
}
