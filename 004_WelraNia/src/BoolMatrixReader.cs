/*
 * Decodes a received byte buffer into a text description and an 80-cell boolean grid, then copies
 * the grid into Mask. DecodeBitMatrix fills this instance in place and returns it.
 */
using System.Text;

internal class BoolMatrixReader
{
    internal readonly static int LicInformationStringArrayLength = 32;
    internal readonly static int DisplayUnitArrayLength = 10;
    private string _description = string.Empty;
    internal string Description { get => _description; private set => _description = value; }
    internal bool[] Cells = new bool[DisplayUnitArrayLength * 8];
    internal bool[] Mask = new bool[DisplayUnitArrayLength * 8];
    /// <summary>
    /// Data must hold at least 4 + 32 + 10 = 46 bytes, or GetString or the indexing throws.
    /// </summary>
    internal BoolMatrixReader DecodeBitMatrix(byte[] data)
    {
        int index = 4;

        /// Description
        this.Description = CommandRouter.Group77.TrimSerial(CommandRouter.Group77.Item01(Encoding.ASCII.GetString(data, index, LicInformationStringArrayLength).TrimEnd('\0')));
        index += LicInformationStringArrayLength;

        // Bits go least significant first: bit j of byte i lands in Cells[i*8+j], so a byte 0x05
        // at i = 2 sets Cells[16] and Cells[18].
        for (int i = 0; i < DisplayUnitArrayLength; i++)
        {
            this.Cells[i*8+0] = (data[index + i] >> (0 & 0x7) & 1) == 1;
            this.Cells[i*8+1] = (data[index + i] >> (1 & 0x7) & 1) == 1;
            this.Cells[i*8+2] = (data[index + i] >> (2 & 0x7) & 1) == 1;
            this.Cells[i*8+3] = (data[index + i] >> (3 & 0x7) & 1) == 1;
            this.Cells[i*8+4] = (data[index + i] >> (4 & 0x7) & 1) == 1;
            this.Cells[i*8+5] = (data[index + i] >> (5 & 0x7) & 1) == 1;
            this.Cells[i*8+6] = (data[index + i] >> (6 & 0x7) & 1) == 1;
            this.Cells[i*8+7] = (data[index + i] >> (7 & 0x7) & 1) == 1;
        }
        index += DisplayUnitArrayLength;

        // CopyTo copies the values, so later writes to Cells leave Mask unchanged.
        this.Cells.CopyTo(this.Mask, 0);
        return this;
    }
}
