/*
 * Turns a packed byte stream into its plain bytes. Decide takes a lock on a shared object and
 * calls CheckAssembly, and the two-argument overload calls Decide, falling back to an unlocked
 * CheckAssembly call if the host throws HostProtectionException. CheckAssembly reads a short
 * header whose first byte, bit-inverted, holds flags: one bit selects DES decryption into the
 * static lsa buffer, another selects deflate decompression into the static serve buffer. When both
 * are set, the deflate step reads the decrypted data. The two buffers are static and reused by
 * every call, which is why the locked path matters: concurrent calls would write into the same
 * streams.
 */
namespace Controls {
    using System;
    using System.Text;
    using System.Reflection;
    using System.IO;
    using System.IO.Compression;
    using System.Globalization;
    using System.Security;
    using System.Security.Cryptography;
    using System.Threading;
    

    internal sealed class PackageDictionary  {

        /// <summary>
        /// Lock object taken by Decide, so that only one caller at a time writes into the shared
        /// lsa and serve buffers.
        /// </summary>
        private static readonly object syncRoot = new object();

        #region FromObfuscator

        #region critical_constants
        /// <summary>
        /// Shared output buffer for the DES step; every call reuses it, resetting its Position to 0
        /// before writing.
        /// </summary>
        private static readonly MemoryStream lsa = new MemoryStream(0);
        private static readonly int wordlist = Int32.MaxValue;
        private static readonly int words = Int32.MinValue;
        /// <summary>
        /// Shared output buffer for the deflate step, reused across calls in the same way as lsa.
        /// </summary>
        private static readonly MemoryStream serve = new MemoryStream(0);
        #endregion

        #region Obfuscator
        /// Gets the simple name of the assembly, i.e. the part of the full name before the first comma.
        private static string GetNameFromAssembly(Assembly assembly)
        {
            string full = assembly.FullName;
            int comma = full.IndexOf(',');

            if (comma >= 0)
                full = full.Substring(0, comma);
            return full;
        }//end GetNameFromAssembly

        /// Gets the public key token of the assembly from its full name, or null if there is none.
        private static byte[] GetPublicKeyTokenFromAssembly(Assembly assembly)
        {
            try
            {
                string full = assembly.FullName;
                // Looking for the very beginning of the "PublicKeyToken=XXX" string
                int beginIndex = full.IndexOf("PublicKeyToken=");

                if (beginIndex < 0)
                {
                    // The lowercase spelling is tried as a second chance; any other casing is not
                    // found and yields null.
                    beginIndex = full.IndexOf("publickeytoken=");
                }
                if (beginIndex < 0)
                {
                    // Not a single PublicKeyToken declaration found.
                    return null;
                }

                beginIndex += 15;				//The length of "PublicKeyToken=" == 15

                // That is the case of "PublicKeyToken=null" value
                if (full[beginIndex] == 'n' ||
                    full[beginIndex] == 'N')
                {
                    return null;
                }

                // 8 bytes written as 16 hex digits
                string publicKeyString = full.Substring(beginIndex, 16);

                // Converting publicKeyToken into array of bytes
                long l = Int64.Parse(publicKeyString, NumberStyles.HexNumber);

                byte[] PublicKeyToken = BitConverter.GetBytes(l);

                // On a little-endian machine BitConverter puts the low byte first; reversing
                // restores the order in which the digits were written, e.g. "0011223344556677"
                // becomes 00 11 22 33 44 55 66 77.
                Array.Reverse(PublicKeyToken);

                return PublicKeyToken;
            }
            catch
            {		//Any exception will cause the method to return null.
            }
            // Reached only after the catch swallowed an error, e.g. a value shorter than 16
            // characters making Substring throw, or non-hex digits making Parse throw.
            return null;
        }//end  GetPublicKeyTokenFromAssembly
        #endregion Obfuscator

        /// <summary>
        /// The lock is released in finally, even when decoding throws, so a failed call does not
        /// block later ones.
        /// </summary>
        internal static byte[] Decide(Stream stream)
        {
            Monitor.Enter(syncRoot);
            try { return CheckAssembly((long)97, stream); }
            finally { Monitor.Exit(syncRoot); }
        }//end Decide
        /// Falls back to an unlocked read when the host does not permit locking.
        internal static byte[] Decide(long place, Stream request)
        {
            try
            {
                return Decide(request);
            }
            catch (HostProtectionException)
            {
                return CheckAssembly((long)97, request);
            }
        }
        /// <summary>
        /// Reads three header bytes, then applies optional DES decryption and optional
        /// decompression, returning a new array; with neither flag it returns the rest of request
        /// from its current position.
        /// </summary>
        internal static byte[] CheckAssembly(long place, Stream request)
        {
            Stream stream = request;
            MemoryStream strm = null;
            ushort flags = 0;
           


            // The first byte is stored inverted, e.g. 0xF5 gives flags 0xFF0A, so both 0x0002 and
            // 0x0008 are set; at end of stream ReadByte returns -1, ~(-1) is 0, and no step runs.
            flags = (ushort)~request.ReadByte();

            // Skips header bytes two and three (i = 1 and 2); their values are not used.
            for (int i = 1; i < 0x3; i++)
                request.ReadByte();

            // Bit 0x0002: the next 16 bytes are the IV and then the key, and everything after them
            // is DES ciphertext.
            if ((flags & 0x0002) != 0)
            {
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                byte[] IV = new byte[8];
                int IVLength = request.Read(IV, 0, 8);
                desProvider.IV = IV;

                byte[] key = new byte[8];
                int keyLength = request.Read(key, 0, 8);

                bool zeroOut = true;
                foreach (byte keyFragment in key)
                {
                    if (keyFragment != 0)
                    {
                        zeroOut = false;
                        break;
                    }
                }
                // When every key byte read is zero, the executing assembly's public key token is
                // used as the key instead.
                if (zeroOut)
                {
                    key = GetPublicKeyTokenFromAssembly(Assembly.GetExecutingAssembly());
                }

                desProvider.Key = key;

                if (Controls.PackageDictionary.lsa == null)
                {
                    if (Controls.PackageDictionary.wordlist == Int32.MaxValue)
                        Controls.PackageDictionary.lsa.Capacity = (int)request.Length;
                    else
                        Controls.PackageDictionary.lsa.Capacity = Controls.PackageDictionary.wordlist;
                }

                // Writing starts at 0, so each call writes over the previous call's result in the
                // shared buffer.
                Controls.PackageDictionary.lsa.Position = 0;
                ICryptoTransform decryptor = desProvider.CreateDecryptor();
                {
                    int inblockSize = decryptor.InputBlockSize;
                    int outblockSize = decryptor.OutputBlockSize;
                    {
                        byte[] outBytes = new byte[decryptor.OutputBlockSize];
                        {
                            byte[] inBytes = new byte[decryptor.InputBlockSize];
                            {
                                int placed = (int)request.Position;
                                {
                                    // Full blocks go through TransformBlock while more than a
                                    // block remains, so the last 1 to 8 bytes reach
                                    // TransformFinalBlock. Example: with 40 bytes of ciphertext
                                    // after a 19-byte header (length 59), the loop runs for placed
                                    // 19, 27, 35 and 43, then stops at 51 and the final call gets
                                    // 8 bytes.
                                    while (placed + inblockSize < request.Length)
                                    {
                                        int currLength = request.Read(inBytes, 0, inblockSize);
                                        int length = decryptor.TransformBlock(inBytes, 0, inblockSize, outBytes, 0);
                                        // Only the returned length is written, since the decryptor
                                        // may hold back output while it waits for the padded last
                                        // block.
                                        Controls.PackageDictionary.lsa.Write(outBytes, 0, length);
                                        placed += inblockSize;
                                    }
                                    int Streams = request.Read(inBytes, 0, (int)(request.Length - placed));
                                    {
                                        byte[] finalBytes = decryptor.TransformFinalBlock(inBytes, 0, (int)(request.Length - placed));
                                        Controls.PackageDictionary.lsa.Write(finalBytes, 0, finalBytes.Length);
                                        // The decrypted data becomes both the input to the deflate
                                        // step and the result if no decompression follows.
                                        stream = Controls.PackageDictionary.lsa;

                                        stream.Position = 0;
                                        strm = Controls.PackageDictionary.lsa;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            {
                {                    
                    {
                        // Bit 0x0008: decompresses stream, which is the decrypted buffer if bit
                        // 0x0002 ran, otherwise request from just after the header.
                        if ((flags & 0x0008) != 0)
                        {
                            try
                            {
                                if (Controls.PackageDictionary.serve == null)
                                {
                                    if (Controls.PackageDictionary.words == Int32.MinValue)
                                        Controls.PackageDictionary.serve.Capacity = (int)stream.Length * 2;
                                    else
                                        Controls.PackageDictionary.serve.Capacity = Controls.PackageDictionary.words;
                                }

                                Controls.PackageDictionary.serve.Position = 0;
                                DeflateStream deflate = new DeflateStream(stream, CompressionMode.Decompress);
                                
                                // Reads 1000-byte chunks, and the loop goes on only while a chunk
                                // comes back completely full.
                                int blockSize = 1000;
                                byte[] buffers = new byte[blockSize];
                                int length;
                                do
                                {
                                    length = deflate.Read(buffers, 0, blockSize);
                                    if (length > 0)
                                        Controls.PackageDictionary.serve.Write(buffers, 0, length);
                                } while (length >= blockSize);
                                // strm is set only after decompression finishes; if an exception
                                // is swallowed below, strm keeps the decrypted buffer or null.
                                strm = Controls.PackageDictionary.serve;
                            }
                            catch (Exception)
                            {}
                        }
                        {
                            // ToArray copies the buffer's whole content into a new array.
                            if (strm != null)
                                return strm.ToArray();
                            else
                            {
                                // Neither step produced output, so the bytes remaining after the
                                // header are returned unchanged.
                                byte[] Byte = new byte[request.Length - request.Position];
                                int readBytes = request.Read(Byte, 0, Byte.Length);
                                return Byte;
                            }
                        }
                    }
                }
            }
        }//end CheckAssembly
        #endregion FromObfuscator

    }
}
