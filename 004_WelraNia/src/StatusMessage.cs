using System;
using System.Text;

internal class StatusMessage
{
	private const int DefaultVersion = 1;
	private const int TitleLength = 32;
	private const int LabelLength = 32;

	private bool _isCompressed;
	private bool _isEnabled;
	private bool _isSigned;
	private bool _isFinal;

	internal bool IsCompressed
	{
		get { return _isCompressed; }
		private set { _isCompressed = value; }
	}

	internal bool IsEnabled
	{
		get { return _isEnabled; }
		private set { _isEnabled = value; }
	}

	internal bool IsSigned
	{
		get { return _isSigned; }
		private set { _isSigned = value; }
	}

	internal bool IsFinal
	{
		get { return _isFinal; }
		private set { _isFinal = value; }
	}

	private string _title = string.Empty;

	internal string Title
	{
		get { return _title; }
		private set { _title = value; }
	}

	private string _label = string.Empty;

	internal string Label
	{
		get { return _label; }
		private set { _label = value; }
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal StatusMessage Parse(byte[] b)
	{
		int d = 4;

		IsCompressed = b[d] == 1;
		d++;
		IsEnabled = b[d] == 1;
		d++;
		IsSigned = b[d] == 1;
		d++;
		IsFinal = b[d] == 1;
		d++;

		Title = Encoding.ASCII.GetString(b, d, TitleLength).TrimEnd(new char[1]).Trim();
		d += TitleLength;
		if (string.IsNullOrWhiteSpace(Title))
		{
			Title = string.Empty;
		}

		Label = Encoding.ASCII.GetString(b, d, LabelLength).TrimEnd(new char[1]).Trim();
		d += LabelLength;
		if (string.IsNullOrWhiteSpace(Label))
		{
			Label = string.Empty;
		}

		return this;
	}
}
