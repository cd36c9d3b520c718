using System;
using System.Text;

/// <summary>
/// 送信するテキストをbyte[]に変換します。
/// </summary>
internal class TextEncoder
{
    private const BlobFormat Format = BlobFormat.Text;

    private const int SourceSize = 12;

    private const int ChecksumSize = 1;

    /// <summary>
    /// SourceSize plus ChecksumSize: 12 + 1 = 13.
    /// </summary>
    private const int BodySize = 13;

    private readonly string _source;

    /// <summary>
    /// 送信するテキスト
    /// <para>12バイト</para>
    /// </summary>
    internal string Source
    {
        get
        {
            return _source;
        }
    }

    /// <summary>
    /// チェック用のバイト
    /// <para>1バイト</para>
    /// </summary>
    internal byte Checksum
    {
        get
        {
            return _checksum;
        }

        set
        {
            _checksum = value;
        }
    }

    /// <summary>
    /// Encode writes this value as is and never derives it from Source.
    /// </summary>
    private byte _checksum = 30;

    /// <summary>
    /// TextEncoderのインスタンスを初期化します。
    /// </summary>
    /// <param name="source"></param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TextEncoder(string source)
    {
        _source = source;
    }

    /// <summary>
    /// テキストとチェック用のバイトをbyte[]に変換します。
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal byte[] Encode()
    {
        int d = 0;

        // Create takes d by reference, and the text is written from whatever offset it leaves
        // there.
        byte[] buffer = BufferFactory.Create(Format, BodySize, ref d);
        Encoding.ASCII.GetBytes(Source).CopyTo(buffer, d);
        // d moves a fixed 12 bytes whatever the text length, so the check byte always lands 12
        // bytes after the text start.
        d += SourceSize;

        buffer[d] = Checksum;

        return buffer;
    }
}
