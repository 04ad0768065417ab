/*
 * Loads a string table once, in the static constructor, by reading an embedded resource through
 * PathInvoker.Decode. It answers lookups by byte offset into that table. Each entry is a length
 * prefix followed by UTF-8 text, and the menu classes read their captions and image keys this way.
 */
using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace Charting.Graph {
	internal sealed class ServerLoader {
		internal static readonly byte[] StringData;

		static ServerLoader() {
			if (ServerLoader.StringData == null) {
				// The resource name is stored as Base64 and converted to UTF-8 text before the
				// lookup.
				string text = "Q2hhcnRpbmcuR3JhcGgk";
				byte[] array = Convert.FromBase64String(text);
				text = Encoding.UTF8.GetString(array, 0, array.Length);
				Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(text);
				// The table is not shipped: without its resource the lookups answer placeholders.
				if (stream != null) {
					ServerLoader.StringData = PathInvoker.Decode(97L, stream);
				}
			}
		}

		public ServerLoader() {
		}

		// Callers use both names for the one lookup.
		internal static string QuoteMenuItem(int offset) {
			return ServerLoader.GetString(offset);
		}

		internal static string GetString(int offset) {
			if (ServerLoader.StringData == null) {
				return "ServerLoader." + offset;
			}
			int num = 0;
			// Length prefix rules: if the top bit is clear, the length is one byte (0–127). Bits
			// 10 give a two-byte length from the low 14 bits, and bits 11 give a four-byte
			// big-endian length from the low 30 bits. For example, bytes 0x81 0x05 give 261, with
			// the text starting two bytes later.
			if ((ServerLoader.StringData[offset] & 128) == 0) {
				num = ServerLoader.StringData[offset];
				offset++;
			} else {
				if ((ServerLoader.StringData[offset] & 64) == 0) {
					num = ((int)(ServerLoader.StringData[offset] & 255 & 127) << 8);
					num |= (int)ServerLoader.StringData[offset + 1];
					offset += 2;
				} else {
					num = ((int)(ServerLoader.StringData[offset] & 255 & 63) << 24);
					num |= (int)(ServerLoader.StringData[offset + 1] << 16);
					num |= (int)(ServerLoader.StringData[offset + 2] << 8);
					num |= (int)ServerLoader.StringData[offset + 3];
					offset += 4;
				}
			}
			// Zero gives an empty string. Results are interned, so repeated lookups share one
			// instance.
			if (num < 1) {
				return string.Empty;
			}
			string @string = Encoding.UTF8.GetString(ServerLoader.StringData, offset, num);
			return string.Intern(@string);
		}
	}
}
