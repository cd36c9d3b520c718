internal class TextEncoder {
	private const ChunkKind DefaultKind = ChunkKind._5QzdcuCR5YfcHikrcO6eZqsKrnt;

	private const int TextLength = 12;

	private const int TagLength = 1;

	/// <summary>
	/// 13 is the 12 text bytes plus the one tag byte.
	/// </summary>
	private const int TotalLength = 13;

	private readonly string _text;

	private byte _tag = (byte)Module1.ra<int>(1421605686);

	internal string Text => _text;

	internal byte Tag {
		get {
			return _tag;
		}
		set {
			_tag = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal TextEncoder(string text) {
		_text = text;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal byte[] Encode() {
		int offset = 0;
		// offset is passed by ref, so the text is written where this call leaves it.
		byte[] buffer = mv.cso((ChunkKind)Module1.rq<int>(1249322775), Module1.qy<int>(-144116211), ref offset);
		mu.csm(ne.ctl(Helpers.ay.atl(), Text), buffer, offset);
		offset += Module1.rg<int>(1237998182);
		// The tag is the last byte and follows the text.
		buffer[offset] = Tag;
		return buffer;
	}
}
