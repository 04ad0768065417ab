using System.IO;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
namespace DradeVel
{
	internal sealed class FormInvokerFileFactory
	{
		static FormInvokerFileFactory()
		{
			if (FormInvokerFileFactory.stringData == null)
			{
				string resourceName = "VFFEYXRhJA==";
				byte[] nameBytes = ActionCollectionFileFactory.QuoteMenuItem(resourceName);
				resourceName = StoreDictionaryFileFactory.QuoteMenuItem(PageSiteFileFactory.QuoteMenuItem(), nameBytes, 0, nameBytes.Length);
				Stream stream = DirectoryDesignerFileFactory.QuoteMenuItem(DriveLoaderFileFactory.QuoteMenuItem(), resourceName);
				// The table is loaded once, here, before any lookup can read it.
				FormInvokerFileFactory.stringData = StreamManagerFileFactory.QuoteMenuItem(97L, stream);
			}
		}

		public FormInvokerFileFactory()
		{
		}

		/// <summary>
		/// Offset points at an entry's size prefix, not at its text; the prefix is one, two or four
		/// bytes depending on its first byte's top bits.
		/// </summary>
		internal static string QuoteMenuItem(int offset)
		{
			int length = 0;
			if ((FormInvokerFileFactory.stringData[offset] & 128) == 0)
			{
				length = FormInvokerFileFactory.stringData[offset];
				offset++;
			}
			else if ((FormInvokerFileFactory.stringData[offset] & 64) == 0)
			{
				// Top bits 10 give a 14-bit length over two bytes, so 0x81 0x02 means 258.
				length = (int)(FormInvokerFileFactory.stringData[offset] & 127) << 8;
				length |= (int)FormInvokerFileFactory.stringData[offset + 1];
				offset += 2;
			}
			else
			{
				// Top bits 11 give a 30-bit length over four bytes, with the remaining six bits
				// highest.
				length = (int)(FormInvokerFileFactory.stringData[offset] & 63) << 24;
				length |= (int)FormInvokerFileFactory.stringData[offset + 1] << 16;
				length |= (int)FormInvokerFileFactory.stringData[offset + 2] << 8;
				length |= (int)FormInvokerFileFactory.stringData[offset + 3];
				offset += 4;
			}
			// A zero length returns an empty string without decoding any bytes.
			if (length < 1)
			{
				return string.Empty;
			}
			string text = StoreDictionaryFileFactory.QuoteMenuItem(QueueConverterFileFactory.QuoteMenuItem(), FormInvokerFileFactory.stringData, offset, length);
			return LineDictionaryFileFactory.QuoteMenuItem(text);
		}

		internal static readonly byte[] stringData;
	}

	internal sealed class ClientEditorFileFactory
	{
		internal static readonly ClientEditorFileFactory instance;
	}

	internal sealed class ClientServiceFileFactory
	{
		protected internal static readonly ClientServiceFileFactory instance;
	}

	internal sealed class ClientSetFileFactory
	{
		protected internal static readonly ClientSetFileFactory instance;
	}

	// The links below only load and decode FormInvokerFileFactory's hidden table. They are kept
	// as decoder pieces that decode nothing: each hands back null.
	internal static class ActionCollectionFileFactory
	{
		internal static byte[] QuoteMenuItem(string resourceName)
		{
			return null;
		}
	}

	internal static class StoreDictionaryFileFactory
	{
		internal static string QuoteMenuItem(object encoding, byte[] data, int offset, int length)
		{
			return null;
		}
	}

	internal static class PageSiteFileFactory
	{
		internal static object QuoteMenuItem()
		{
			return null;
		}
	}

	internal static class DirectoryDesignerFileFactory
	{
		internal static Stream QuoteMenuItem(object assembly, string resourceName)
		{
			return null;
		}
	}

	internal static class DriveLoaderFileFactory
	{
		internal static object QuoteMenuItem()
		{
			return null;
		}
	}

	internal static class StreamManagerFileFactory
	{
		internal static byte[] QuoteMenuItem(long key, Stream stream)
		{
			return null;
		}
	}

	internal static class QueueConverterFileFactory
	{
		internal static object QuoteMenuItem()
		{
			return null;
		}
	}

	internal static class LineDictionaryFileFactory
	{
		internal static string QuoteMenuItem(string text)
		{
			return null;
		}
	}
}
