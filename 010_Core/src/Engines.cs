/*
 * Declares a contract for objects that give a string signature and can produce another such object
 * from a string. It then extends that contract with two integer identifiers for market symbols.
 * The file also defines a series of sealed classes with no instance members, each exposing one or
 * two static readonly fields typed as the class itself.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Net.Sockets;
namespace Core {
	public interface IEventSource {
		/// <summary>
		/// Implementations supply this string; nothing in the interface ties its value to what
		/// NewInstance accepts.
		/// </summary>
		string EventSignature();
		/// <summary>
		/// Takes a signature string and returns an IEventSource; the interface leaves open whether
		/// the result is a fresh object and how an unusable string is handled.
		/// </summary>
		IEventSource NewInstance(string sig);
	}

	/// <summary>
	/// Adds two read-write integer identifiers to an event source, so implementers must allow both
	/// to be assigned after construction.
	/// </summary>
	public interface IMarketSymbol : IEventSource {
		int MarketId { get;set;}
		int SymbolId { get;set;}
	}

	/// <summary>
	/// The field has no initializer and the class has no static constructor, so it holds null by
	/// default; the same is true of every class below.
	/// </summary>
	sealed class EmulatorSitePartitionSite {
		protected internal static readonly EmulatorSitePartitionSite captionDisposed;
	}
	sealed class EmulatorToken {
		internal static readonly EmulatorToken captionDisposed;
	}
	sealed class EmulatorTablePartitionSite {
		protected internal static readonly EmulatorTablePartitionSite captionDisposed;
	}
	sealed class EmulatorTypePartitionSite {
		protected internal static readonly EmulatorTypePartitionSite captionDisposed;
	}
	sealed class FileScope {
		/// <summary>
		/// FileScope is the only class with two static fields, both of its own type and both
		/// without initializers.
		/// </summary>
		protected internal static readonly FileScope line;
		internal static readonly FileScope captionDisposed;
	}
	sealed class FileFactoryPartitionSite {
		protected internal static readonly FileFactoryPartitionSite captionDisposed;
	}
	sealed class FileInvokerPartitionSite {
		protected internal static readonly FileInvokerPartitionSite captionDisposed;
	}
	sealed class FileLayoutPartitionSite {
		protected internal static readonly FileLayoutPartitionSite captionDisposed;
	}
	sealed class FileLoader {
		internal static readonly FileLoader captionDisposed;
	}
	sealed class FileManagerPartitionSite {
		protected internal static readonly FileManagerPartitionSite captionDisposed;
	}
	sealed class FileProviderPartitionSite {
		protected internal static readonly FileProviderPartitionSite captionDisposed;
	}
	sealed class FileServicePartitionSite {
		protected internal static readonly FileServicePartitionSite captionDisposed;
	}
	sealed class FileSerializerPartitionSite {
		protected internal static readonly FileSerializerPartitionSite captionDisposed;
	}
	sealed class FileDesigner {
		internal static readonly FileDesigner captionDisposed;
	}
	sealed class FileCollection {
		internal static readonly FileCollection captionDisposed;
	}
	sealed class FormContextPartitionSite {
		internal static readonly FormContextPartitionSite captionDisposed;
	}
	sealed class FileQueuePartitionSite {
		internal static readonly FileQueuePartitionSite captionDisposed;
	}
	sealed class FileStack {
		internal static readonly FileStack captionDisposed;
	}
	sealed class FileEventArgs {		
		protected internal static readonly FileEventArgs captionDisposed;
	}
	sealed class FileResolver {
		internal static readonly FileResolver captionDisposed;
	}
	sealed class FileContext {
		internal static readonly FileContext captionDisposed;
	}
	sealed class FileStream {
		protected internal static readonly FileStream captionDisposed;
	}
	sealed class FormAttributePartitionSite {
		protected internal static readonly FormAttributePartitionSite captionDisposed;
	}
}
