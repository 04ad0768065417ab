/*
 * Turns a resource stream into a byte array, optionally DES-decrypting and then
 * deflate-decompressing it according to a flag byte at the start. Decode(Stream) holds a lock so
 * that calls through it never share the two static MemoryStream buffers that CheckAssembly reuses
 * across calls. Results are copied out with ToArray. When neither step is flagged, the bytes after
 * the three-byte header are returned as read.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Threading;

namespace Charting.Graph {
	internal sealed class PathInvoker {
		private static readonly object SyncRoot = new object();

		private static readonly int DecryptCapacity = int.MaxValue;

		private static readonly int InflateCapacity = int.MinValue;

		private static System.IO.MemoryStream _decrypted;

		private static System.IO.MemoryStream _inflated;

		public PathInvoker() {
		}

		/// <summary>
		/// Returns the simple name, meaning the part of FullName before the first comma, or the
		/// whole name if there is no comma.
		/// </summary>
		private static string GetAssemblyName(Assembly assembly) {
			string text = assembly.FullName;
			int num = text.IndexOf(',');
			if (num >= 0) {
				text = text.Substring(0, num);
			}
			return text;
		}

		/// <summary>
		/// Parses the 16 hex digits after "PublicKeyToken=" into eight bytes. BitConverter yields
		/// little-endian bytes on little-endian machines, so Array.Reverse puts them back in text
		/// order. Returns null when there is no token, when the value reads "null", or when parsing
		/// throws.
		/// </summary>
		private static byte[] GetPublicKeyToken(Assembly assembly) {
			try {
				string text = assembly.FullName;
				int num = text.IndexOf("PublicKeyToken=");
				if (num < 0) {
					num = text.IndexOf("publickeytoken=");
				}
				if (num < 0) {
					return null;
				}
				num += 15;
				if (text[num] == 'n' || text[num] == 'N') {
					return null;
				}
				string hex = text.Substring(num, 16);
				long value = long.Parse(hex, System.Globalization.NumberStyles.HexNumber);
				byte[] array = BitConverter.GetBytes(value);
				Array.Reverse(array);
				return array;
			} catch {
			}
			return null;
		}

		internal static byte[] Decode(Stream stream) {
			byte[] result;
			object syncRoot;
			Monitor.Enter(syncRoot = PathInvoker.SyncRoot);
			try {
				result = PathInvoker.CheckAssembly(97L, stream);
			} finally {
				Monitor.Exit(syncRoot);
			}
			return result;
		}

		internal static byte[] Decode(long key, Stream stream) {
			try {
				return PathInvoker.Decode(stream);
			} catch (HostProtectionException) {
				return PathInvoker.CheckAssembly(97L, stream);
			}
		}

		internal static byte[] CheckAssembly(long key, Stream stream) {
			Stream source = stream;
			System.IO.MemoryStream memoryStream = null;
			// The first byte, bit-inverted, holds the flags: the bit with value 2 selects DES
			// decryption and the bit with value 8 selects deflate. The next two bytes are read and
			// discarded.
			ushort flags = (ushort)stream.ReadByte();
			flags = (ushort)~flags;
			for (int i = 1; i < 3; i++) {
				stream.ReadByte();
			}
			if ((flags & 2) != 0) {
				DESCryptoServiceProvider des = new DESCryptoServiceProvider();
				byte[] keyBytes = new byte[8];
				// When decryption is on, the header continues with an 8-byte key and then an
				// 8-byte IV. An IV made entirely of zero bytes is replaced with the executing
				// assembly's public key token.
				stream.Read(keyBytes, 0, 8);
				des.Key = keyBytes;
				byte[] iv = new byte[8];
				stream.Read(iv, 0, 8);
				bool flag = true;
				foreach (byte b in iv) {
					if (b != 0) {
						flag = false;
						break;
					}
				}
				if (flag) {
					iv = PathInvoker.GetPublicKeyToken(Assembly.GetExecutingAssembly());
				}
				des.IV = iv;
				if (PathInvoker._decrypted == null) {
					if (PathInvoker.DecryptCapacity == int.MaxValue) {
						PathInvoker._decrypted = new System.IO.MemoryStream((int)stream.Length);
					} else {
						PathInvoker._decrypted = new System.IO.MemoryStream(PathInvoker.DecryptCapacity);
					}
				}
				PathInvoker._decrypted.Seek(0L, SeekOrigin.Begin);
				ICryptoTransform transform = des.CreateDecryptor();
				int inputBlockSize = transform.InputBlockSize;
				byte[] output = new byte[transform.OutputBlockSize];
				byte[] input = new byte[transform.InputBlockSize];
				int position = (int)stream.Position;
				// Transforms whole blocks while more than one block's worth remains. The
				// remainder, which may be a full block, goes to TransformFinalBlock so that
				// padding is handled there.
				while (position + inputBlockSize < stream.Length) {
					stream.Read(input, 0, inputBlockSize);
					int count = transform.TransformBlock(input, 0, inputBlockSize, output, 0);
					PathInvoker._decrypted.Write(output, 0, count);
					position += inputBlockSize;
				}
				stream.Read(input, 0, (int)(stream.Length - position));
				byte[] last = transform.TransformFinalBlock(input, 0, (int)(stream.Length - position));
				PathInvoker._decrypted.Write(last, 0, last.Length);
				// If deflate is also flagged, decompression reads the decrypted bytes instead of
				// the raw stream.
				source = PathInvoker._decrypted;
				source.Seek(0L, SeekOrigin.Begin);
				memoryStream = PathInvoker._decrypted;
			}
			if ((flags & 8) != 0) {
				try {
					if (PathInvoker._inflated == null) {
						if (PathInvoker.InflateCapacity == int.MinValue) {
							PathInvoker._inflated = new System.IO.MemoryStream((int)source.Length * 2);
						} else {
							PathInvoker._inflated = new System.IO.MemoryStream(PathInvoker.InflateCapacity);
						}
					}
					PathInvoker._inflated.Seek(0L, SeekOrigin.Begin);
					DeflateStream deflateStream = new DeflateStream(source, CompressionMode.Decompress);
					int size = 1000;
					byte[] buffer = new byte[size];
					int read;
					// The loop stops at the first read shorter than the 1000-byte buffer. Any
					// exception is swallowed, and the decrypted result, if there is one, is
					// returned instead.
					do {
						read = deflateStream.Read(buffer, 0, size);
						if (read > 0) {
							PathInvoker._inflated.Write(buffer, 0, read);
						}
					} while (read >= size);
					memoryStream = PathInvoker._inflated;
				} catch (Exception) {
				}
			}
			if (memoryStream != null) {
				return memoryStream.ToArray();
			}
			byte[] rest = new byte[stream.Length - stream.Position];
			stream.Read(rest, 0, rest.Length);
			return rest;
		}
	}
}
