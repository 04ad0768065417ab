using System;
using System.IO;

namespace LZ4
{
    /// <summary>
    /// LZ4 block codec with the calls LZ4Compression makes. Encoded data is the original length
    /// as a 4-byte little-endian integer followed by one LZ4 block (the "size-prepended" block
    /// form), so Decode needs no output length. Encode and EncodeHC give the same greedy block.
    /// </summary>
    public static class LZ4Codec
    {
        private const int MinMatch = 4;
        private const int HashLog = 16;
        private const int MaxOffset = 65535;
        // The last match must start at least 12 bytes before the end, and the last 5 bytes are
        // always literals (LZ4 block rules).
        private const int MfLimit = 12;
        private const int LastLiterals = 5;

        public static byte[] Encode(byte[] input, int inputOffset, int inputLength)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            if (inputOffset < 0 || inputLength < 0 || inputOffset + inputLength > input.Length)
                throw new ArgumentOutOfRangeException("inputLength");

            MemoryStream dst = new MemoryStream(inputLength + inputLength / 255 + 20);
            dst.WriteByte((byte)inputLength);
            dst.WriteByte((byte)(inputLength >> 8));
            dst.WriteByte((byte)(inputLength >> 16));
            dst.WriteByte((byte)(inputLength >> 24));

            int end = inputOffset + inputLength;
            int anchor = inputOffset;
            int ip = inputOffset;
            if (inputLength > MfLimit)
            {
                int[] table = new int[1 << HashLog];
                for (int i = 0; i < table.Length; i++)
                    table[i] = -1;
                int mfLimit = end - MfLimit;
                int matchLimit = end - LastLiterals;
                while (ip < mfLimit)
                {
                    uint seq = ReadU32(input, ip);
                    int h = (int)((seq * 2654435761u) >> (32 - HashLog));
                    int r = table[h];
                    table[h] = ip;
                    if (r >= 0 && ip - r <= MaxOffset && ReadU32(input, r) == seq)
                    {
                        int len = MinMatch;
                        while (ip + len < matchLimit && input[r + len] == input[ip + len])
                            len++;
                        WriteSequence(dst, input, anchor, ip - anchor, ip - r, len);
                        ip += len;
                        anchor = ip;
                    }
                    else
                        ip++;
                }
            }
            WriteLastLiterals(dst, input, anchor, end - anchor);
            return dst.ToArray();
        }

        public static byte[] EncodeHC(byte[] input, int inputOffset, int inputLength)
        {
            return Encode(input, inputOffset, inputLength);
        }

        /// <summary>
        /// Decodes data made by Encode, starting at inputOffset. Data that is not such a block
        /// throws InvalidDataException.
        /// </summary>
        public static byte[] Decode(byte[] input, int inputOffset)
        {
            if (input == null)
                throw new ArgumentNullException("input");
            if (input.Length - inputOffset < 4)
                throw new InvalidDataException("LZ4 block too short");
            int outLen = input[inputOffset] | (input[inputOffset + 1] << 8) | (input[inputOffset + 2] << 16) | (input[inputOffset + 3] << 24);
            if (outLen < 0)
                throw new InvalidDataException("LZ4 block length");
            byte[] dst = new byte[outLen];
            int ip = inputOffset + 4;
            int end = input.Length;
            int op = 0;
            try
            {
                while (ip < end)
                {
                    int token = input[ip++];
                    int lit = token >> 4;
                    if (lit == 15)
                    {
                        int b;
                        do { b = input[ip++]; lit += b; } while (b == 255);
                    }
                    Buffer.BlockCopy(input, ip, dst, op, lit);
                    ip += lit;
                    op += lit;
                    if (ip >= end)
                        break;
                    int offset = input[ip] | (input[ip + 1] << 8);
                    ip += 2;
                    int len = token & 15;
                    if (len == 15)
                    {
                        int b;
                        do { b = input[ip++]; len += b; } while (b == 255);
                    }
                    len += MinMatch;
                    int m = op - offset;
                    if (offset == 0 || m < 0)
                        throw new InvalidDataException("LZ4 match offset");
                    // Byte by byte, because a match may overlap the bytes it produces.
                    for (int i = 0; i < len; i++)
                        dst[op++] = dst[m++];
                }
            }
            catch (IndexOutOfRangeException)
            {
                throw new InvalidDataException("LZ4 block corrupt");
            }
            catch (ArgumentException)
            {
                throw new InvalidDataException("LZ4 block corrupt");
            }
            if (op != outLen)
                throw new InvalidDataException("LZ4 block length");
            return dst;
        }

        private static uint ReadU32(byte[] b, int p)
        {
            return (uint)(b[p] | (b[p + 1] << 8) | (b[p + 2] << 16) | (b[p + 3] << 24));
        }

        private static void WriteLength(MemoryStream dst, int rest)
        {
            while (rest >= 255)
            {
                dst.WriteByte(255);
                rest -= 255;
            }
            dst.WriteByte((byte)rest);
        }

        private static void WriteSequence(MemoryStream dst, byte[] src, int litStart, int litLen, int offset, int matchLen)
        {
            int ml = matchLen - MinMatch;
            int token = ((litLen >= 15 ? 15 : litLen) << 4) | (ml >= 15 ? 15 : ml);
            dst.WriteByte((byte)token);
            if (litLen >= 15)
                WriteLength(dst, litLen - 15);
            dst.Write(src, litStart, litLen);
            dst.WriteByte((byte)offset);
            dst.WriteByte((byte)(offset >> 8));
            if (ml >= 15)
                WriteLength(dst, ml - 15);
        }

        private static void WriteLastLiterals(MemoryStream dst, byte[] src, int litStart, int litLen)
        {
            dst.WriteByte((byte)((litLen >= 15 ? 15 : litLen) << 4));
            if (litLen >= 15)
                WriteLength(dst, litLen - 15);
            dst.Write(src, litStart, litLen);
        }
    }
}
