internal class BitFieldDecoder
	{
	private string _caption = string.Empty;

	internal string Caption
	{
		get
		{
			return _caption;
		}
		private set
		{
			_caption = value;
		}
	}

	internal bool[] Bits = new bool[8];

	internal bool[] Mask = new bool[1];
}
