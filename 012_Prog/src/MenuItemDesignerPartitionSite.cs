/*
 * Holds a byte table of length-prefixed strings, loaded once by the static constructor from a
 * named stream, and answers QuoteMenuItem lookups by byte offset into that table. Each entry is a
 * one, two or four byte length followed by that many encoded bytes. Those bytes are decoded into
 * text and passed through a further helper before being returned. The other classes here call
 * QuoteMenuItem with fixed offsets for captions and title pieces.
 */
namespace Prog
{
    internal sealed class MenuItemDesignerPartitionSite
    {
        /// <summary>
        /// Shared by every lookup and written only by the static constructor, so it is set before
        /// any QuoteMenuItem call in this class runs.
        /// </summary>
        internal readonly static byte[] captionDisposed;
        static MenuItemDesignerPartitionSite()
        {
            if (MenuItemDesignerPartitionSite.captionDisposed == null)
            {
                System.String text= "UHJvZyQ=";
                System.Byte[] bytes=PageContextFileFactory.QuoteMenuItem(text);
                // The literal is turned into bytes and back into text, and that text names the
                // stream opened on the next line.
                text=AssemblyDesignerFileFactory.QuoteMenuItem(ProcessTypeFileFactory.QuoteMenuItem(),bytes,0,bytes.Length);
                System.IO.Stream stream=DeploymentStackFileFactory.QuoteMenuItem(LineTableFileFactory.QuoteMenuItem(),text);
                MenuItemDesignerPartitionSite.captionDisposed= ProcessEventArgsPartitionSite.QuoteMenuItem(97L,stream);
            }
        }
        public MenuItemDesignerPartitionSite()
        {
        }
        /// <summary>
        /// The argument is a byte offset into the table, not an entry index; it is advanced past
        /// the length prefix before the text is read.
        /// </summary>
        internal static System.String QuoteMenuItem(System.Int32 captionDisposed)
        {
            // The table is not shipped: without it the lookups answer placeholders.
            if (MenuItemDesignerPartitionSite.captionDisposed == null)
            {
                return "MenuItemDesignerPartitionSite." + captionDisposed;
            }
            System.Int32 length=0;
            // High bit clear: one byte holds the length, 0 to 127; e.g. byte 0x0C gives length 12
            // and the text starts one byte later.
            if((MenuItemDesignerPartitionSite.captionDisposed[captionDisposed]&0x80)==0)
            {
                length= MenuItemDesignerPartitionSite.captionDisposed[captionDisposed];
                captionDisposed++;
            }
            else if((MenuItemDesignerPartitionSite.captionDisposed[captionDisposed]&0x40)==0)
            {
                // Pattern 10xxxxxx: bit 7 is masked off and the next byte appended; e.g. 0x85 0x10
                // gives (0x05<<8)|0x10 = 1296 and skips two bytes.
                length=(MenuItemDesignerPartitionSite.captionDisposed[captionDisposed]&-129)<<8;
                length|=MenuItemDesignerPartitionSite.captionDisposed[captionDisposed+1];
                captionDisposed+=2;
            }
            else
            {
                // Pattern 11xxxxxx: bits 7 and 6 are masked off and three more bytes follow,
                // allowing up to 30 bits of length.
                length=(MenuItemDesignerPartitionSite.captionDisposed[captionDisposed]&-193)<<24;
                length|= MenuItemDesignerPartitionSite.captionDisposed[captionDisposed+1]<<16;
                length|= MenuItemDesignerPartitionSite.captionDisposed[captionDisposed+2]<<8;
                length|= MenuItemDesignerPartitionSite.captionDisposed[captionDisposed+3];
                captionDisposed+=4;
            }
            // A zero length returns an empty string without decoding; an offset past the table's
            // end has already thrown IndexOutOfRangeException while reading the prefix.
            if(length<1)
            {
                return System.String.Empty;
            }
            System.String text=AssemblyDesignerFileFactory.QuoteMenuItem(FileServiceFileFactory.QuoteMenuItem(),MenuItemDesignerPartitionSite.captionDisposed,captionDisposed,length);
            return MenuListFileFactory.QuoteMenuItem(text);
        }
    }
}
