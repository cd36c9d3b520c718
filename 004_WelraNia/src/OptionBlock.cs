internal class OptionBlock
{
	private bool _hasHeader;

	private bool _hasFooter;

	private bool _hasChecksum;

	private bool _isReadOnly;

	private string _title = string.Empty;

	private string _author = string.Empty;

	internal bool HasHeader
	{
		get
		{
			return _hasHeader;
		}
		private set
		{
			_hasHeader = value;
		}
	}

	internal bool HasFooter
	{
		get
		{
			return _hasFooter;
		}
		private set
		{
			_hasFooter = value;
		}
	}

	internal bool HasChecksum
	{
		get
		{
			return _hasChecksum;
		}
		private set
		{
			_hasChecksum = value;
		}
	}

	internal bool IsReadOnly
	{
		get
		{
			return _isReadOnly;
		}
		private set
		{
			_isReadOnly = value;
		}
	}

	internal string Title
	{
		get
		{
			return _title;
		}
		private set
		{
			_title = value;
		}
	}

	internal string Author
	{
		get
		{
			return _author;
		}
		private set
		{
			_author = value;
		}
	}
}
