internal partial class Module1
{
    internal partial class Literals
    {
        internal partial class LiteralDecoder
        {
            /// <summary>
            /// Builds one LiteralProbs per state, 2^(PrevBits+PosBits) of them. It returns early
            /// and keeps the existing tables when they already exist for the same bit counts.
            /// Example: numPosBits 0 and numPrevBits 3 give PosMask 0 and 8 tables.
            /// </summary>
            internal void Init(int numPosBits, int numPrevBits)
            {
                if (Coders != null && PrevBits == numPrevBits && PosBits == numPosBits)
                {
                    return;
                }

                PosBits = numPosBits;
                PosMask = (1u << numPosBits) - 1u;
                PrevBits = numPrevBits;

                // The shift count is PrevBits + PosBits, because + binds tighter than <<.
                uint numStates = 1u << PrevBits + PosBits;
                Coders = new Module1.Literals.LiteralDecoder.LiteralProbs[(int) numStates];

                for (uint index = 0u; index < numStates; index++)
                {
                    Coders[(int) index].Create();
                }
            }

            /// <summary>
            /// Relies on Init having run first, since Coders is indexed without a null check.
            /// </summary>
            internal void Reset()
            {
                uint numStates = 1u << PrevBits + PosBits;

                for (uint index = 0u; index < numStates; index++)
                {
                    Coders[(int) index].Reset();
                }
            }

            internal uint GetIndex(uint pos, byte prevByte)
            {
                // The low PosBits of pos form the high part and the top PrevBits of prevByte form
                // the low part. Example: PosBits 0, PrevBits 3 and prevByte 229 (11100101) give
                // 229 >> 5 = 7.
                return ((pos & PosMask) << PrevBits) + (uint) (((int) prevByte) >> 8 - PrevBits);
            }

            internal byte DecodeLiteral(Module1.d rangeDecoder, uint pos, byte prevByte)
            {
                return this.Coders[(int) this.GetIndex(pos, prevByte)].DecodeSymbol(rangeDecoder);
            }

            internal byte DecodeLiteralMatched(Module1.d rangeDecoder, uint pos, byte prevByte, byte matchByte)
            {
                return this.Coders[(int) this.GetIndex(pos, prevByte)].DecodeMatchedSymbol(rangeDecoder, matchByte);
            }

            /// <summary>
            /// Each table holds 768 slots: 1..255 for plain decoding, and the blocks at 256 and
            /// 512, chosen by the match byte's current bit, for matched decoding.
            /// </summary>
            internal struct LiteralProbs
            {
                internal Module1.Slot[] Probs;

                internal void Create()
                {
                    Probs = new Slot[768];
                }

                internal void Reset()
                {
                    for (int index = 0; index < 768; index++)
                    {
                        Probs[index].Reset();
                    }
                }

                internal byte DecodeSymbol(Module1.d rangeDecoder)
                {
                    // symbol starts at 1 as a marker bit. After eight hk results it lies in
                    // 256..511, and the cast to byte drops the marker. Example: bits
                    // 0,1,0,0,0,0,0,1 give binary 101000001 = 321, returned as 65.
                    uint symbol = 1;

                    do
                    {
                        symbol = (symbol << 1) | this.Probs[(int) symbol].hk(rangeDecoder);
                    }
                    while (symbol < 256u);

                    return (byte) symbol;
                }

                internal byte DecodeMatchedSymbol(Module1.d rangeDecoder, byte matchByte)
                {
                    uint symbol = 1;

                    do
                    {
                        uint matchBit = (uint) ((matchByte >> 7) & 1);
                        matchByte <<= 1;
                        // The slot is 256 + symbol when the match byte's top bit is 0, and 512 +
                        // symbol when it is 1.
                        uint bit = this.Probs[((1 + (int) matchBit) << 8) + (int) symbol].hk(rangeDecoder);
                        symbol = (symbol << 1) | bit;

                        // Once a decoded bit differs from the match byte's bit, the rest of the
                        // byte is decoded with the plain slots 1..255, as in DecodeSymbol.
                        if (matchBit != bit)
                        {
                            while (symbol < 256u)
                            {
                                symbol = (symbol << 1) | this.Probs[(int) symbol].hk(rangeDecoder);
                            }

                            break;
                        }
                    }
                    while (symbol < 256u);

                    return (byte) symbol;
                }
            }
        }
    }

    /// <summary>
    /// Circular output buffer. Bytes are stored at Pos and written to Stream from StreamPos when
    /// the buffer fills or Flush is called, so later copies can still read earlier output.
    /// </summary>
    internal class OutWindow
    {
        internal byte[] Buffer;
        internal uint Pos;
        internal System.IO.Stream Stream;
        internal uint StreamPos;
        internal uint WindowSize;

        internal void SetWindowSize(uint windowSize)
        {
            // The buffer is reallocated only when the size changes, but both positions are reset
            // either way.
            if (this.WindowSize != windowSize)
            {
                Buffer = new byte[(int) windowSize];
            }

            this.WindowSize = windowSize;
            this.Pos = 0u;
            this.StreamPos = 0u;
        }

        internal void Init(System.IO.Stream stream, bool solid)
        {
            this.Release();
            this.Stream = stream;

            if (!solid)
            {
                this.StreamPos = 0u;
                this.Pos = 0u;
            }
        }

        internal void Release()
        {
            this.Flush();
            Stream = null;
            // Zero-fills the whole buffer by copying from a freshly allocated array of the same
            // length.
            System.Buffer.BlockCopy(new byte[Buffer.Length], 0, Buffer, 0, Buffer.Length);
        }

        internal void Flush()
        {
            uint size = this.Pos - this.StreamPos;

            if (size == 0u)
            {
                return;
            }

            Stream.Write(Buffer, (int) StreamPos, (int) size);

            // When the write reached the end of the buffer, both positions wrap to 0 so the next
            // bytes start at the front.
            if (Pos >= this.WindowSize)
            {
                this.Pos = 0u;
            }

            StreamPos = Pos;
        }

        internal void CopyMatch(uint distance, uint len)
        {
            // distance 0 names the previous byte. If Pos - distance - 1 goes below 0, the unsigned
            // value wraps high and adding WindowSize brings it back: WindowSize 16, Pos 2 and
            // distance 4 give 4294967293 + 16, which wraps to 13.
            uint sourcePos = this.Pos - distance - 1u;

            if (sourcePos >= this.WindowSize)
            {
                sourcePos += this.WindowSize;
            }

            for (; len > 0u; len--)
            {
                if (sourcePos >= this.WindowSize)
                {
                    sourcePos = 0u;
                }

                // Copying one byte at a time lets a match overlap its own output: distance 0 with
                // len 3 repeats the previous byte three times.
                Buffer[(int) this.Pos++] = Buffer[(int) sourcePos++];

                if (this.Pos >= this.WindowSize)
                {
                    Flush();
                }
            }
        }

        internal void PutByte(byte b)
        {
            Buffer[(int) this.Pos++] = b;

            if (this.Pos >= this.WindowSize)
            {
                Flush();
            }
        }

        internal byte GetByte(uint distance)
        {
            uint pos = this.Pos - distance - 1u;

            if (pos >= this.WindowSize)
            {
                pos += WindowSize;
            }

            return Buffer[(int) pos];
        }
    }

    /// <summary>
    /// Holds a state number that the setters below move within 0..11; IsLiteralState treats 0..6 as
    /// one group.
    /// </summary>
    internal struct CoderState
    {
        internal uint Value;

        internal void Reset()
        {
            this.Value = 0u;
        }

        /// <summary>
        /// Maps 0..3 to 0, 4..9 to Value - 3, and 10 and above to Value - 6, so 5 becomes 2 and 11
        /// becomes 5.
        /// </summary>
        internal void UpdateState()
        {
            if (this.Value < 4u)
            {
                Value = 0u;
            }
            else if (Value < 10u)
            {
                Value -= 3u;
            }
            else
            {
                Value -= 6u;
            }
        }

        internal void SetLiteralState()
        {
            // States below 7 go to 7 and the others to 10; SetMatchState and SetRepState follow
            // the same split with 8/11 and 9/11.
            Value = (uint) ((Value < 7u) ? 7 : 10);
        }

        internal void SetMatchState()
        {
            Value = (uint) ((Value < 7u) ? 8 : 11);
        }

        internal void SetRepState()
        {
            Value = (uint) ((Value < 7u) ? 9 : 11);
        }

        internal bool IsLiteralState()
        {
            return Value < 7u;
        }
    }
}
