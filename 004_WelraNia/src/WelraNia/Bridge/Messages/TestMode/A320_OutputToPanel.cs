using System;
using System.Text;

namespace WelraNia.Bridge.Messages.TestMode
{
    /// <summary>
    /// Test-mode output to an Airbus panel (FCU_A320, EFIS_A320_L, EFIS_A320_R): three brightness
    /// bytes, then one byte per indicator (1/0), per display (0 off, 1 on, 2 on with all segments)
    /// and per display indicator (1/0). The global switches set every entry of their group.
    /// </summary>
    internal class A320_OutputToPanel
    {
        private const MessageId MESSAGE_ID = MessageId.ToBridge_TestMode_A320_OutputToPanel;
        private const int SIZE_SERIAL_NUMBER_STRING = 12;
        private const int SIZE_BRIGHTNESS = 3;
        internal const int SIZE_INDICATORS = 16;
        internal const int SIZE_DISPLAYS = 8;
        internal const int SIZE_DISPLAY_INDICATORS = 16;
        /// <summary>
        /// 12 serial + 3 brightness + 16 indicators + 8 displays + 16 display indicators = 55.
        /// </summary>
        private const int TOTAL_SIZE = 55;

        private byte m_BrightnessIntegral = 255;
        private byte m_BrightnessIndicator = 255;
        private byte m_BrightnessDisplay = 255;

        internal string SerialNumber { get; }
        internal bool[] Indicators { get; } = new bool[SIZE_INDICATORS];
        internal byte[] Displays { get; } = new byte[SIZE_DISPLAYS];
        internal bool[] DisplayIndicators { get; } = new bool[SIZE_DISPLAY_INDICATORS];

        internal A320_OutputToPanel(string sn)
        {
            SerialNumber = sn;
        }

        internal byte GetDisplayIntegralBrightness() => m_BrightnessIntegral;
        internal void SetDisplayIntegralBrightness(byte value) => m_BrightnessIntegral = value;
        internal byte GetDisplayIndicatorBrightness() => m_BrightnessIndicator;
        internal void SetDisplayIndicatorBrightness(byte value) => m_BrightnessIndicator = value;
        internal byte GetDisplayDisplayBrightness() => m_BrightnessDisplay;
        internal void SetDisplayDisplayBrightness(byte value) => m_BrightnessDisplay = value;

        internal void SetIndicaterGlobal(bool value)
        {
            for (int n = 0; n < Indicators.Length; n++)
            {
                Indicators[n] = value;
            }
        }

        internal void SetDisplayGlobal(byte value)
        {
            for (int n = 0; n < Displays.Length; n++)
            {
                Displays[n] = value;
            }
        }

        internal void SetDisplayIndicaterGlobal(bool value)
        {
            for (int n = 0; n < DisplayIndicators.Length; n++)
            {
                DisplayIndicators[n] = value;
            }
        }

        internal byte[] Output()
        {
            int pos = 0;
            byte[] bytes = UdpCommunication.Packet(MESSAGE_ID, TOTAL_SIZE, ref pos);
            Encoding.ASCII.GetBytes(SerialNumber).CopyTo(bytes, pos);
            pos += SIZE_SERIAL_NUMBER_STRING;

            bytes[pos++] = m_BrightnessIntegral;
            bytes[pos++] = m_BrightnessIndicator;
            bytes[pos++] = m_BrightnessDisplay;

            for (int n = 0; n < SIZE_INDICATORS; n++)
            {
                bytes[pos++] = Indicators[n] ? (byte)1 : (byte)0;
            }
            for (int n = 0; n < SIZE_DISPLAYS; n++)
            {
                bytes[pos++] = Displays[n];
            }
            for (int n = 0; n < SIZE_DISPLAY_INDICATORS; n++)
            {
                bytes[pos++] = DisplayIndicators[n] ? (byte)1 : (byte)0;
            }

            return bytes;
        }
    }
}
