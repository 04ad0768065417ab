using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using File = System.IO.File;

namespace Core
{
    /// <summary>
    /// Decodes resource streams. The first byte, bit-inverted, holds flags: bit 2 means
    /// DES-encrypted and bit 8 means deflate-compressed. Two padding bytes follow.
    /// </summary>
    internal sealed class ResourceStreamDecoder
    {
        private readonly static object syncRoot;
        private readonly static int decryptCapacity;
        private readonly static int inflateCapacity;
        private readonly static MemoryStream decryptBuffer;
        private readonly static MemoryStream inflateBuffer;
        private static readonly byte reserved;
        static ResourceStreamDecoder()
        {
            ResourceStreamDecoder.decryptBuffer = null;
            ResourceStreamDecoder.inflateBuffer = null;
            ResourceStreamDecoder.decryptCapacity = 2147483647;
            ResourceStreamDecoder.inflateCapacity = -2147483648;
            ResourceStreamDecoder.decryptBuffer = new MemoryStream(0);
            ResourceStreamDecoder.inflateBuffer = new MemoryStream(0);
            ResourceStreamDecoder.syncRoot = new object();
        }
        
        /// <summary>
        /// Takes the simple name, which is the text before the first comma of the full name.
        /// </summary>
        private static string GetAssemblyName(Assembly assembly)
        {
            string name = assembly.FullName;
            int index = name.IndexOf(',');
            if (index >= 0)
            {
                name = name.Substring(0, index);
            }
            return name;
        }        
        
        /// <summary>
        /// Parses the 16 hex digits after "PublicKeyToken=" into 8 bytes, reversed so the first hex
        /// pair becomes byte 0. Returns null for unsigned ("null") names or on any parse failure.
        /// </summary>
        private static byte[] GetPublicKeyToken(Assembly assembly)
        {
            try
            {
                string name = assembly.FullName;
                int index = name.IndexOf("PublicKeyToken=");
                if (index < 0)
                {
                    index = name.IndexOf("publickeytoken=");
                }
                if (index < 0)
                {
                    return null;
                }
                // 15 is the length of "PublicKeyToken=".
                index += 15;
                if (name[index] == 'n' || name[index] == 'N')
                {
                    return null;
                }
                string tokenText = name.Substring(index, 16);
                long token = long.Parse(tokenText, NumberStyles.HexNumber);
                byte[] tokenBytes = BitConverter.GetBytes(token);
                Array.Reverse(tokenBytes);
                return tokenBytes;
            }
            catch
            {
            }
            return null;
        }
        internal static byte[] Decode(Stream input)
        {
            byte[] result;
            // The shared static buffers are reused across calls, so decoding is serialized on
            // syncRoot.
            lock (ResourceStreamDecoder.syncRoot)
            {
                result = ResourceStreamDecoder.DecodeStream(97L, input);
            }
            return result;
        }        
        
        internal static byte[] Decode(long mode, Stream input)
        {
            try
            {
                return ResourceStreamDecoder.Decode(input);
            }
            catch (HostProtectionException)
            {
            }
            return ResourceStreamDecoder.DecodeStream(97L, input);
        }
        
        internal static byte[] DecodeStream(long mode, Stream input)
        {
            Stream source = input;
            MemoryStream result = null;
            ushort flags = (ushort)input.ReadByte();
            flags = (ushort)~(int)flags;
            for (int i = 1; i < 3; i++)
            {
                input.ReadByte();
            }
            // An encrypted stream carries the 8-byte key and then the 8-byte IV right after the
            // header.
            if ((flags & 2) != 0)
            {
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] key = new byte[8];
                input.Read(key, 0, 8);
                des.Key = key;
                byte[] iv = new byte[8];
                input.Read(iv, 0, 8);
                bool ivEmpty = true;
                foreach (byte b in iv)
                {
                    if (b != 0)
                    {
                        ivEmpty = false;
                        break;
                    }
                }
                // An all-zero IV is replaced by the assembly's public key token. This yields null
                // when the assembly is unsigned.
                if (ivEmpty)
                {
                    iv = ResourceStreamDecoder.GetPublicKeyToken(Assembly.GetExecutingAssembly());
                }
                des.IV = iv;
                if (ResourceStreamDecoder.decryptBuffer == null)
                {
                    if (ResourceStreamDecoder.decryptCapacity == 2147483647)
                    {
                        ResourceStreamDecoder.decryptBuffer.Capacity = (int)input.Length;
                    }
                    else
                    {
                        ResourceStreamDecoder.decryptBuffer.Capacity = ResourceStreamDecoder.decryptCapacity;
                    }
                }
                // The buffer is rewound but not truncated, so bytes from a longer earlier result
                // can remain past the new data in ToArray.
                ResourceStreamDecoder.decryptBuffer.Position = 0L;
                ICryptoTransform decryptor = des.CreateDecryptor();
                int inputBlockSize = decryptor.InputBlockSize;
                int outputBlockSize = decryptor.OutputBlockSize;
                byte[] outputBlock = new byte[outputBlockSize];
                byte[] inputBlock = new byte[decryptor.InputBlockSize];
                int position = (int)input.Position;
                // Full blocks are transformed while more than one block remains. The rest,
                // including any padded last block, goes to TransformFinalBlock.
                while (position + inputBlockSize < input.Length)
                {
                    input.Read(inputBlock, 0, inputBlockSize);
                    int written = decryptor.TransformBlock(inputBlock, 0, inputBlockSize, outputBlock, 0);
                    ResourceStreamDecoder.decryptBuffer.Write(outputBlock, 0, written);
                    position += inputBlockSize;
                }
                input.Read(inputBlock, 0, (int)(input.Length - position));
                byte[] finalBlock = decryptor.TransformFinalBlock(inputBlock, 0, (int)(input.Length - position));
                ResourceStreamDecoder.decryptBuffer.Write(finalBlock, 0, finalBlock.Length);
                source = ResourceStreamDecoder.decryptBuffer;
                source.Position = 0L;
                result = ResourceStreamDecoder.decryptBuffer;
            }
            if ((flags & 8) != 0)
            {
                try
                {
                    if (ResourceStreamDecoder.inflateBuffer == null)
                    {
                        if (ResourceStreamDecoder.inflateCapacity == -2147483648)
                        {
                            ResourceStreamDecoder.inflateBuffer.Capacity = (int)source.Length * 2;
                        }
                        else
                        {
                            ResourceStreamDecoder.inflateBuffer.Capacity = ResourceStreamDecoder.inflateCapacity;
                        }
                    }
                    ResourceStreamDecoder.inflateBuffer.Position = 0L;
                    DeflateStream deflateStream = new DeflateStream(source, CompressionMode.Decompress);
                    int chunkSize = 1000;
                    byte[] chunk = new byte[chunkSize];
                    int read;
                    // The loop stops on the first short read, so it assumes DeflateStream fills
                    // each 1000-byte chunk until the end.
                    do
                    {
                        read = deflateStream.Read(chunk, 0, chunkSize);
                        if (read > 0)
                        {
                            ResourceStreamDecoder.inflateBuffer.Write(chunk, 0, read);
                        }
                    }
                    while (read >= chunkSize);
                    result = ResourceStreamDecoder.inflateBuffer;
                }
                catch (Exception)
                {
                }
            }
            if (result != null)
            {
                return result.ToArray();
            }
            // With neither flag set, the remaining input after the 3-byte header is returned
            // unchanged.
            byte[] data = new byte[(int)input.Length - (int)input.Position];
            input.Read(data, 0, data.Length);
            return data;
        }
    }
}
