using System.Text;

internal class BitGrid {
    private const int LabelLength = 12;
    private const int GridLength = 10;
    internal string Label {
        get {
            return label;
        }
        private set {
            label = value;
        }
    }
    internal BitGrid ReadBits(byte[] data) {
        int offset = 4;
        Label = Encoding.ASCII.GetString(data, offset, LabelLength).TrimEnd(new char[1]).Trim();
        offset += LabelLength;
        grid.CopyTo(mask, 0);
        for (int index = 0; index < GridLength; index++) {
            for (int bit = 0; bit < 8; bit++) {
                grid[index * 8 + bit] = (data[offset + index] >> bit & 1) == 1;
            }
        }
        offset += GridLength;
        return this;
    }
    private string label = string.Empty;
    internal bool[] grid = new bool[GridLength * 8];
    internal bool[] mask = new bool[GridLength * 8];
}
