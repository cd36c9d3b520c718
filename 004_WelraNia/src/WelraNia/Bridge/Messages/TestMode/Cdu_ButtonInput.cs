/*
 * Parses a CDU button report. It reads a 12-byte ASCII serial number, then 10 bytes that hold 80
 * button states, one per bit. The states from the previous report are kept so callers can detect
 * changes.
 */
using System;
using System.Text;

namespace WelraNia.Bridge.Messages.TestMode
{
    internal class Cdu_ButtonInput
    {
        private const int SIZE_SERIAL_NUMBER = 12;
        private const int SIZE_BUTTONS = 10;
        internal string SerialNumber { get; private set; } = string.Empty;
        internal bool[] ButtonsCurrent = new bool[80];
        internal bool[] ButtonsPrevious = new bool[80];
        internal Cdu_ButtonInput Input(byte[] bytes)
        {
            int pos = 4;

            SerialNumber = Encoding.ASCII.GetString(bytes, pos, SIZE_SERIAL_NUMBER).TrimEnd('\0').Trim();
            pos += SIZE_SERIAL_NUMBER;

            // The current states are copied before new ones are decoded, so ButtonsPrevious holds
            // the report before this one, from whichever caller last used this instance.
            Array.Copy(ButtonsCurrent, ButtonsPrevious, ButtonsCurrent.Length);

            for (int n = 0; n < SIZE_BUTTONS; n++)
            {
                for (int k = 0; k < 8; k++)
                {
                    // Bit k of byte n maps to button n*8+k, least significant bit first. For
                    // example, a third byte of 0x05 sets buttons 16 and 18.
                    ButtonsCurrent[n * 8 + k] = (bytes[pos + n] & (1 << k)) == (1 << k);
                }
            }
            pos += SIZE_BUTTONS;

            return this;
        }
    }
}
