/*
 * Builds the test-mode EFIS backlight packet: the header, a 12-byte ASCII serial number and one
 * brightness byte (default 255), giving a 13-byte body.
 */
using System;
using System.Text;

namespace WelraNia.Bridge.Messages.TestMode
{
    internal class Efis_OutputToEfis
    {
        private const MessageId MESSAGE_ID = MessageId.ToBridge_TestMode_Efis_OutputToEfis;
        private const int SIZE_SERIAL_NUMBER_STRING = 12;
        private const int SIZE_BACKLIGHT_BRIGHTNESS = 1;
        private const int TOTAL_SIZE = 13;
        internal string SerialNumber { get; }
        internal byte BrightnessBacklight { get; set; } = 255;
        internal Efis_OutputToEfis(string sn)
        {
            SerialNumber = sn;
        }

        internal byte[] Output()
        {
            int pos = 0;
            byte[] bytes = UdpCommunication.Packet(MESSAGE_ID, TOTAL_SIZE, ref pos);
            // Serial bytes beyond the string's length stay zero, because the packet array starts
            // zeroed.
            Encoding.ASCII.GetBytes(SerialNumber).CopyTo(bytes, pos);
            pos += SIZE_SERIAL_NUMBER_STRING;

            bytes[pos] = BrightnessBacklight;
            pos += SIZE_BACKLIGHT_BRIGHTNESS;

            return bytes;
        }
    }
}
