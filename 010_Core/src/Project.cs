/*
 * Declares a long run of sealed classes in the Core namespace, each holding a static readonly
 * field typed as the class itself, plus a few members that do real work: a path property on
 * RegistryManager, a flags enum of sound options, and a string-building method on StoreHelper.
 * None of these self-typed fields is ever assigned, so each one reads as null for the life of the
 * program. Some classes carry a second such field named line, which is null as well. No class here
 * calls another, and nothing holds mutable state, so callers may read any member in any order
 * without setup.
 */
namespace Core
{
	using System;

	/// <summary>
	/// No constructor is declared, so the compiler supplies a parameterless one and new
	/// ProjectCollection() compiles inside this assembly. The class has no instance fields, so two
	/// instances differ only by reference, and the inherited Equals compares them that way.
	/// </summary>
	internal sealed class ProjectCollection
	{
		/// <summary>
		/// This class has no field initializer and no static constructor, and readonly bars
		/// assignment from any other type, so this field stays null for the whole run. A call such
		/// as ProjectCollection.captionDisposed.ToString() throws NullReferenceException.
		/// </summary>
		protected internal static readonly ProjectCollection captionDisposed;
	}

	/// <summary>
	/// The class is sealed, so nothing can derive from it. The protected half of the field's
	/// protected internal modifier therefore grants no extra access, and in practice only code in
	/// this assembly can read the field.
	/// </summary>
	internal sealed class ProjectContextPartitionSite
	{
		protected internal static readonly ProjectContextPartitionSite captionDisposed;
	}

	internal sealed class ProjectDesignerPartitionSite
	{
		protected internal static readonly ProjectDesignerPartitionSite captionDisposed;
	}

	internal sealed class ProjectFactoryPartitionSite
	{
		protected internal static readonly ProjectFactoryPartitionSite captionDisposed;
	}

	/// <summary>
	/// Its field is plain internal rather than protected internal. For a sealed class the two give
	/// the same reach, so a reader of ProjectInfoPartitionSite.captionDisposed gets null either
	/// way.
	/// </summary>
	internal sealed class ProjectInfoPartitionSite
	{
		internal static readonly ProjectInfoPartitionSite captionDisposed;
	}

	internal sealed class ProjectInvoker
	{
		internal static readonly ProjectInvoker captionDisposed;
	}

	/// <summary>
	/// Whatever the name suggests, the body declares only the static field below. An instance made
	/// with new carries no data and has only the members inherited from object.
	/// </summary>
	internal sealed class ProjectLoader
	{
		internal static readonly ProjectLoader captionDisposed;
	}

	internal sealed class ProjectProvider
	{
		protected internal static readonly ProjectProvider captionDisposed;
	}

	internal sealed class ProjectResolver
	{
		internal static readonly ProjectResolver captionDisposed;
	}

	internal sealed class ProjectScope
	{
		internal static readonly ProjectScope captionDisposed;
	}

	/// <summary>
	/// A test such as ProjectService.captionDisposed == null is always true, because no code in the
	/// class ever stores an instance in the field.
	/// </summary>
	internal sealed class ProjectService
	{
		internal static readonly ProjectService captionDisposed;
	}

	internal sealed class ProjectSetPartitionSite
	{
		protected internal static readonly ProjectSetPartitionSite captionDisposed;
	}

	internal sealed class ProjectSettings
	{
		internal static readonly ProjectSettings captionDisposed;
	}

	internal sealed class ProjectSite
	{
		protected internal static readonly ProjectSite captionDisposed;
	}

	internal sealed class ProjectStack
	{
		internal static readonly ProjectStack captionDisposed;
	}

	internal sealed class ProjectStreamPartitionSite
	{
		protected internal static readonly ProjectStreamPartitionSite captionDisposed;
	}

	internal sealed class QueueContextPartitionSite
	{
		protected internal static readonly QueueContextPartitionSite captionDisposed;
	}

	/// <summary>
	/// This is one of the classes with two self-typed static fields. Both start and stay null, so
	/// QueueConverter.captionDisposed == QueueConverter.line evaluates to true.
	/// </summary>
	internal sealed class QueueConverter
	{
		internal static readonly QueueConverter captionDisposed;
		/// <summary>
		/// Like captionDisposed, this field is read-only outside the class. A non-null value would
		/// take an initializer or a static constructor inside QueueConverter, because readonly
		/// forbids assignment from any other type.
		/// </summary>
		protected internal static readonly QueueConverter line;
	}

	internal sealed class QueueDictionaryPartitionSite
	{
		protected internal static readonly QueueDictionaryPartitionSite captionDisposed;
	}

	internal sealed class QueueFactory
	{
		protected internal static readonly QueueFactory captionDisposed;
	}

	internal sealed class QueueInfoPartitionSite
	{
		protected internal static readonly QueueInfoPartitionSite captionDisposed;
	}

	internal sealed class QueueLayoutPartitionSite
	{
		protected internal static readonly QueueLayoutPartitionSite captionDisposed;
	}

	internal sealed class QueueListPartitionSite
	{
		internal static readonly QueueListPartitionSite captionDisposed;
	}

	/// <summary>
	/// Access through QueueLoader.captionDisposed compiles because the field is protected internal.
	/// Since the field is never set, any member call made through it fails at run time with
	/// NullReferenceException.
	/// </summary>
	internal sealed class QueueLoader
	{
		protected internal static readonly QueueLoader captionDisposed;
	}

	internal sealed class QueueManagerPartitionSite
	{
		internal static readonly QueueManagerPartitionSite captionDisposed;
	}

	internal sealed class QueueOptionsPartitionSite
	{
		protected internal static readonly QueueOptionsPartitionSite captionDisposed;
	}

	internal sealed class QueueProvider
	{
		protected internal static readonly QueueProvider captionDisposed;
	}

	internal sealed class QueueScope
	{
		protected internal static readonly QueueScope captionDisposed;
	}

	internal sealed class QueueSerializerPartitionSite
	{
		internal static readonly QueueSerializerPartitionSite captionDisposed;
	}

	internal sealed class QueueServicePartitionSite
	{
		protected internal static readonly QueueServicePartitionSite captionDisposed;
	}

	/// <summary>
	/// No base list and no members besides the static field, so QueueSet implements no collection
	/// interface. It cannot be enumerated with foreach, because it has no GetEnumerator method.
	/// </summary>
	internal sealed class QueueSet
	{
		internal static readonly QueueSet captionDisposed;
	}

	internal sealed class QueueStreamPartitionSite
	{
		internal static readonly QueueStreamPartitionSite captionDisposed;
	}

	internal sealed class QueueTree
	{
		internal static readonly QueueTree captionDisposed;
	}

	/// <summary>
	/// The name ends in Attribute, but no base type is listed, so the class derives from object and
	/// not from System.Attribute. It therefore cannot be applied with [Reference] or
	/// [ReferenceAttribute] syntax.
	/// </summary>
	internal sealed class ReferenceAttribute
	{
		internal static readonly ReferenceAttribute captionDisposed;
	}

	internal sealed class ReferenceContext
	{
		internal static readonly ReferenceContext captionDisposed;
	}

	internal sealed class ReferenceDictionaryPartitionSite
	{
		protected internal static readonly ReferenceDictionaryPartitionSite captionDisposed;
	}

	/// <summary>
	/// The class derives from object rather than System.EventArgs, so it cannot be passed where an
	/// EventArgs parameter is expected.
	/// </summary>
	internal sealed class ReferenceEventArgs
	{
		internal static readonly ReferenceEventArgs captionDisposed;
	}

	internal sealed class ReferenceFactory
	{
		internal static readonly ReferenceFactory captionDisposed;
	}

	internal sealed class ReferenceHelperPartitionSite
	{
		internal static readonly ReferenceHelperPartitionSite captionDisposed;
	}

	internal sealed class ReferenceInfoPartitionSite
	{
		internal static readonly ReferenceInfoPartitionSite captionDisposed;
	}

	internal sealed class ReferenceInvoker
	{
		protected internal static readonly ReferenceInvoker captionDisposed;
	}

	internal sealed class ReferenceListPartitionSite
	{
		protected internal static readonly ReferenceListPartitionSite captionDisposed;
	}

	internal sealed class ReferenceSerializer
	{
		protected internal static readonly ReferenceSerializer captionDisposed;
	}

	internal sealed class ReferenceTable
	{
		protected internal static readonly ReferenceTable captionDisposed;
	}

	internal sealed class ReferenceTreePartitionSite
	{
		protected internal static readonly ReferenceTreePartitionSite captionDisposed;
	}

	/// <summary>
	/// Same shape as its neighbours: an internal null field and no instance state. Casting or
	/// type-testing that field gives null for as and false for is.
	/// </summary>
	internal sealed class RegistryContextPartitionSite
	{
		internal static readonly RegistryContextPartitionSite captionDisposed;
	}

	internal sealed class RegistryConverter
	{
		internal static readonly RegistryConverter captionDisposed;
	}

	internal sealed class RegistryEventArgsPartitionSite
	{
		internal static readonly RegistryEventArgsPartitionSite captionDisposed;
	}

	internal sealed class RegistryInvoker
	{
		internal static readonly RegistryInvoker captionDisposed;
	}

	/// <summary>
	/// Besides StoreHelper, this is the only class here with a member that computes a value. Its
	/// field stays null, while the property below reads live from the running process.
	/// </summary>
	internal sealed class RegistryManager
	{
		/// <summary>
		/// This field has no tie to AppProduct. It remains null regardless of what the property
		/// returns.
		/// </summary>
		internal static readonly RegistryManager captionDisposed;
		// The installed program's path, written with backslashes as the code splits it; the
		// all-users data folder is two levels up (LoginManager).
		internal static string AppProduct
		{
			// The value is recomputed on every read, with no caching. Application.ExecutablePath
			// supplies the full path of the running executable, and Replace swaps every forward
			// slash for a backslash. For example, "C:/A/B/app.exe" becomes "C:\A\B\app.exe", and a
			// path that already uses backslashes passes through unchanged.
			get { return System.Windows.Forms.Application.ExecutablePath.Replace('/', '\\'); }
		}
	}

	/// <summary>
	/// Its field is protected internal in a sealed class, which is effectively internal. Reading
	/// RegistryProvider.captionDisposed from another assembly does not compile, and inside this one
	/// it yields null.
	/// </summary>
	internal sealed class RegistryProvider
	{
		protected internal static readonly RegistryProvider captionDisposed;
	}

	internal sealed class RegistryQueue
	{
		internal static readonly RegistryQueue captionDisposed;
	}

	internal sealed class RegistryScope
	{
		internal static readonly RegistryScope captionDisposed;
	}

	internal sealed class RegistrySerializerPartitionSite
	{
		internal static readonly RegistrySerializerPartitionSite captionDisposed;
	}

	internal sealed class RegistryService
	{
		internal static readonly RegistryService captionDisposed;
	}

	internal sealed class RegistryStreamPartitionSite
	{
		internal static readonly RegistryStreamPartitionSite captionDisposed;
	}

	internal sealed class RegistryToken
	{
		protected internal static readonly RegistryToken captionDisposed;
	}

	internal sealed class RegistryTreePartitionSite
	{
		protected internal static readonly RegistryTreePartitionSite captionDisposed;
	}

	/// <summary>
	/// No conversion methods are declared in the body. The only member is the static field, so
	/// calling code has nothing here to invoke beyond the inherited object members.
	/// </summary>
	internal sealed class ResourceConverter
	{
		protected internal static readonly ResourceConverter captionDisposed;
	}

	internal sealed class ResourceDesignerPartitionSite
	{
		internal static readonly ResourceDesignerPartitionSite captionDisposed;
	}

	internal sealed class ResourceEventArgsPartitionSite
	{
		protected internal static readonly ResourceEventArgsPartitionSite captionDisposed;
	}

	internal sealed class ResourceLayoutPartitionSite
	{
		internal static readonly ResourceLayoutPartitionSite captionDisposed;
	}

	internal sealed class ResourceLoaderPartitionSite
	{
		protected internal static readonly ResourceLoaderPartitionSite captionDisposed;
	}

	internal sealed class ResourceManagerPartitionSite
	{
		protected internal static readonly ResourceManagerPartitionSite captionDisposed;
	}

	internal sealed class ResourceOptionsPartitionSite
	{
		protected internal static readonly ResourceOptionsPartitionSite captionDisposed;
	}

	internal sealed class ResourceScopePartitionSite
	{
		internal static readonly ResourceScopePartitionSite captionDisposed;
	}

	/// <summary>
	/// Like every class in this file, ResourceService exposes its null field as a static member.
	/// Reading the field needs no instance and triggers no setup code, since the class has no
	/// static constructor.
	/// </summary>
	internal sealed class ResourceService
	{
		protected internal static readonly ResourceService captionDisposed;
	}

	internal sealed class ResourceSite
	{
		protected internal static readonly ResourceSite captionDisposed;
	}

	internal sealed class ResourceStackPartitionSite
	{
		internal static readonly ResourceStackPartitionSite captionDisposed;
	}

	internal sealed class ResourceStream
	{
		protected internal static readonly ResourceStream captionDisposed;
	}

	internal sealed class ResourceToken
	{
		protected internal static readonly ResourceToken captionDisposed;
	}

	/// <summary>
	/// There is no base list, so this class is unrelated to System.Type and derives from object.
	/// typeof(ResourceType) gives the Type object describing this empty class.
	/// </summary>
	internal sealed class ResourceType
	{
		protected internal static readonly ResourceType captionDisposed;
	}

	internal sealed class SelectionCollectionPartitionSite
	{
		internal static readonly SelectionCollectionPartitionSite captionDisposed;
	}

	internal sealed class SelectionEditorPartitionSite
	{
		protected internal static readonly SelectionEditorPartitionSite captionDisposed;
	}

	internal sealed class SelectionHelperPartitionSite
	{
		protected internal static readonly SelectionHelperPartitionSite captionDisposed;
	}

	internal sealed class SelectionInvoker
	{
		protected internal static readonly SelectionInvoker captionDisposed;
	}

	/// <summary>
	/// Despite the name, the class holds no items and implements no collection interface. Its only
	/// content is the null static field.
	/// </summary>
	internal sealed class SelectionList
	{
		internal static readonly SelectionList captionDisposed;
	}

	internal sealed class SelectionLoader
	{
		protected internal static readonly SelectionLoader captionDisposed;
	}

	internal sealed class SelectionOptions
	{
		internal static readonly SelectionOptions captionDisposed;
	}

	internal sealed class SelectionProvider
	{
		internal static readonly SelectionProvider captionDisposed;
	}

	internal sealed class SelectionQueuePartitionSite
	{
		internal static readonly SelectionQueuePartitionSite captionDisposed;
	}

	internal sealed class SelectionSitePartitionSite
	{
		protected internal static readonly SelectionSitePartitionSite captionDisposed;
	}

	/// <summary>
	/// This class carries two self-typed fields, captionDisposed and line, and both stay null. Code
	/// that reads either field must handle null before dereferencing.
	/// </summary>
	internal sealed class SelectionStack
	{
		/// <summary>
		/// The field is internal and never assigned. SelectionStack.captionDisposed ?? fallback
		/// always evaluates to fallback.
		/// </summary>
		internal static readonly SelectionStack captionDisposed;
		/// <summary>
		/// Declared protected internal, while captionDisposed beside it is internal. Because the
		/// class is sealed, both have the same reach in practice.
		/// </summary>
		protected internal static readonly SelectionStack line;
	}

	internal sealed class SelectionTreePartitionSite
	{
		internal static readonly SelectionTreePartitionSite captionDisposed;
	}

	/// <summary>
	/// The class has no instance members, so every instance made with new is indistinguishable
	/// apart from its reference.
	/// </summary>
	internal sealed class ServerContext
	{
		protected internal static readonly ServerContext captionDisposed;
	}

	internal sealed class ServerDesigner
	{
		protected internal static readonly ServerDesigner captionDisposed;
	}

	internal sealed class ServerDictionaryPartitionSite
	{
		protected internal static readonly ServerDictionaryPartitionSite captionDisposed;
	}

	internal sealed class ServerProviderPartitionSite
	{
		internal static readonly ServerProviderPartitionSite captionDisposed;
	}

	internal sealed class ServerQueuePartitionSite
	{
		internal static readonly ServerQueuePartitionSite captionDisposed;
	}

	internal sealed class ServerResolverPartitionSite
	{
		protected internal static readonly ServerResolverPartitionSite captionDisposed;
	}

	internal sealed class ServerServicePartitionSite
	{
		protected internal static readonly ServerServicePartitionSite captionDisposed;
	}

	internal sealed class ServerSet
	{
		internal static readonly ServerSet captionDisposed;
	}

	internal sealed class ServerSitePartitionSite
	{
		internal static readonly ServerSitePartitionSite captionDisposed;
	}

	/// <summary>
	/// This is another two-field class. Both statics are null, so
	/// ReferenceEquals(ServerStack.captionDisposed, ServerStack.line) returns true.
	/// </summary>
	internal sealed class ServerStack
	{
		/// <summary>
		/// The field is never written, because there is no initializer or static constructor in
		/// this class.
		/// </summary>
		internal static readonly ServerStack captionDisposed;
		/// <summary>
		/// This field is null as well. Swapping it for captionDisposed in calling code changes
		/// nothing at run time.
		/// </summary>
		protected internal static readonly ServerStack line;
	}

	internal sealed class ServerToken
	{
		protected internal static readonly ServerToken captionDisposed;
	}

	/// <summary>
	/// The field is internal and stays null. The class offers nothing else to call.
	/// </summary>
	internal sealed class SolutionContext
	{
		internal static readonly SolutionContext captionDisposed;
	}

	internal sealed class SolutionConverter
	{
		protected internal static readonly SolutionConverter captionDisposed;
	}

	internal sealed class SolutionDictionary
	{
		protected internal static readonly SolutionDictionary captionDisposed;
	}

	internal sealed class SolutionEventArgsPartitionSite
	{
		protected internal static readonly SolutionEventArgsPartitionSite captionDisposed;
	}

	internal sealed class SolutionHelperPartitionSite
	{
		protected internal static readonly SolutionHelperPartitionSite captionDisposed;
	}

	internal sealed class SolutionLayoutPartitionSite
	{
		internal static readonly SolutionLayoutPartitionSite captionDisposed;
	}

	internal sealed class SolutionLoaderPartitionSite
	{
		protected internal static readonly SolutionLoaderPartitionSite captionDisposed;
	}

	internal sealed class SolutionOptionsPartitionSite
	{
		protected internal static readonly SolutionOptionsPartitionSite captionDisposed;
	}

	internal sealed class SolutionProviderPartitionSite
	{
		internal static readonly SolutionProviderPartitionSite captionDisposed;
	}

	internal sealed class SolutionSet
	{
		protected internal static readonly SolutionSet captionDisposed;
	}

	internal sealed class SolutionSettingsPartitionSite
	{
		protected internal static readonly SolutionSettingsPartitionSite captionDisposed;
	}

	internal sealed class SolutionStream
	{
		protected internal static readonly SolutionStream captionDisposed;
	}

	internal sealed class SolutionTable
	{
		protected internal static readonly SolutionTable captionDisposed;
	}

	/// <summary>
	/// Marked Flags, so ToString on a combination lists member names. For example, SND_ASYNC |
	/// SND_FILENAME is 1 + 131072 = 131073 and prints as "SND_ASYNC, SND_FILENAME".
	/// </summary>
	[Flags]
	public enum SoundFlags
	{
		/// <summary>
		/// This is the zero value, so as a flag it adds no bits. HasFlag(SoundFlags.SND_SYNC) is
		/// true for every value, and default(SoundFlags) prints as SND_SYNC.
		/// </summary>
		SND_SYNC = 0,
		/// <summary>
		/// The names and values match the Win32 PlaySound SND_ constants. This one is bit 0, so
		/// SND_ASYNC | SND_NODEFAULT gives 1 + 2 = 3.
		/// </summary>
		SND_ASYNC = 1,
		/// <summary>
		/// Bit 1 (0x2). It shares no bit with any single-bit member below, so OR-ing it in only
		/// adds 2.
		/// </summary>
		SND_NODEFAULT = 2,
		/// <summary>
		/// Bit 3 (0x8). SND_LOOP | SND_ASYNC is 9, and HasFlag(SND_LOOP) tests only this bit.
		/// </summary>
		SND_LOOP = 8,
		/// <summary>
		/// Bit 4 (0x10). Combined with SND_LOOP it gives 24, since the two bits do not overlap.
		/// </summary>
		SND_NOSTOP = 16,
		/// <summary>
		/// Bit 6 (0x40). Combined with SND_SYNC it is unchanged at 64, because SND_SYNC contributes
		/// no bits.
		/// </summary>
		SND_PURGE = 64,
		/// <summary>
		/// Bit 13 (0x2000). SND_NOWAIT | SND_ASYNC is 8193.
		/// </summary>
		SND_NOWAIT = 8192,
		/// <summary>
		/// Bit 17 (0x20000). Combined with SND_ASYNC and SND_NODEFAULT it gives 131075.
		/// </summary>
		SND_FILENAME = 131072,
		/// <summary>
		/// This value is 0x40004 = 262144 + 4, so it sets two bits. HasFlag(SND_RESOURCE) needs
		/// both bits. A value holding only the 4 bit has no name here, so (SoundFlags)4 prints as
		/// "4". SND_RESOURCE | SND_ASYNC is 262149.
		/// </summary>
		SND_RESOURCE = 262148
	}

	/// <summary>
	/// Despite the Attribute in its name, the class has no base list. It cannot be applied as an
	/// attribute, and it declares only the null static field.
	/// </summary>
	internal sealed class StoreAttributePartitionSite
	{
		internal static readonly StoreAttributePartitionSite captionDisposed;
	}

	internal sealed class StoreCollection
	{
		protected internal static readonly StoreCollection captionDisposed;
	}

	internal sealed class StoreConverterPartitionSite
	{
		protected internal static readonly StoreConverterPartitionSite captionDisposed;
	}

	/// <summary>
	/// Both static fields here are null, and the class holds no entries. It implements no
	/// dictionary interface, so it has no indexer or Add method to call.
	/// </summary>
	internal sealed class StoreDictionary
	{
		/// <summary>
		/// The field is internal and stays null, because no code in StoreDictionary ever assigns
		/// it.
		/// </summary>
		internal static readonly StoreDictionary captionDisposed;
		/// <summary>
		/// This field is protected internal, which in a sealed class is effectively internal. It is
		/// null just like captionDisposed.
		/// </summary>
		protected internal static readonly StoreDictionary line;
	}

	/// <summary>
	/// Beside its null field, the class exposes Decrypt, which does no table lookup. It
	/// concatenates the prefix "StoreHelper." with the decimal text of the offset. Offset 12 yields
	/// "StoreHelper.12", offset 0 yields "StoreHelper.0", and a negative offset such as -5 uses the
	/// current culture's negative sign. Every int is accepted, nothing is thrown, and equal offsets
	/// give equal strings.
	/// </summary>
	internal sealed class StoreHelper
	{
		/// <summary>
		/// Decrypt is static and does not touch this field, so the field being null has no effect
		/// on the strings Decrypt returns.
		/// </summary>
		protected internal static readonly StoreHelper captionDisposed;
		// Hidden-string lookup: the table is not shipped, so each offset gives its placeholder.
		internal static string Decrypt(int offset) { return "StoreHelper." + offset; }
	}

	internal sealed class StoreLayout
	{
		protected internal static readonly StoreLayout captionDisposed;
	}

	internal sealed class StoreList
	{
		protected internal static readonly StoreList captionDisposed;
	}

	internal sealed class StoreLoader
	{
		internal static readonly StoreLoader captionDisposed;
	}

	internal sealed class StoreManager
	{
		protected internal static readonly StoreManager captionDisposed;
	}

	internal sealed class StoreOptions
	{
		protected internal static readonly StoreOptions captionDisposed;
	}

	internal sealed class StoreQueuePartitionSite
	{
		protected internal static readonly StoreQueuePartitionSite captionDisposed;
	}

	internal sealed class StoreSerializerPartitionSite
	{
		internal static readonly StoreSerializerPartitionSite captionDisposed;
	}

	internal sealed class StoreService
	{
		internal static readonly StoreService captionDisposed;
	}

	internal sealed class StoreSet
	{
		internal static readonly StoreSet captionDisposed;
	}

	internal sealed class StoreSettings
	{
		protected internal static readonly StoreSettings captionDisposed;
	}

	internal sealed class StoreStack
	{
		internal static readonly StoreStack captionDisposed;
	}

	internal sealed class StoreToken
	{
		protected internal static readonly StoreToken captionDisposed;
	}

	/// <summary>
	/// The modifiers here are the reverse of several neighbours: captionDisposed is protected
	/// internal and line is internal. Both stay null.
	/// </summary>
	internal sealed class StoreTree
	{
		protected internal static readonly StoreTree captionDisposed;
		/// <summary>
		/// This field is never assigned. StoreTree.line == StoreTree.captionDisposed is true, since
		/// both are null.
		/// </summary>
		internal static readonly StoreTree line;
	}

	internal sealed class StreamAttributePartitionSite
	{
		protected internal static readonly StreamAttributePartitionSite captionDisposed;
	}

	internal sealed class StreamEditorPartitionSite
	{
		protected internal static readonly StreamEditorPartitionSite captionDisposed;
	}

	internal sealed class StreamLayoutPartitionSite
	{
		internal static readonly StreamLayoutPartitionSite captionDisposed;
	}

	internal sealed class StreamList
	{
		protected internal static readonly StreamList captionDisposed;
	}

	/// <summary>
	/// A two-field class with no loading members. Both statics are null, and an instance carries no
	/// data.
	/// </summary>
	internal sealed class StreamLoader
	{
		internal static readonly StreamLoader captionDisposed;
		/// <summary>
		/// Reading this field gives null, the same as captionDisposed above.
		/// </summary>
		protected internal static readonly StreamLoader line;
	}

	internal sealed class StreamManager
	{
		internal static readonly StreamManager captionDisposed;
	}

	internal sealed class StreamOptionsPartitionSite
	{
		internal static readonly StreamOptionsPartitionSite captionDisposed;
	}

	internal sealed class StreamService
	{
		internal static readonly StreamService captionDisposed;
	}

	internal sealed class StreamSettings
	{
		protected internal static readonly StreamSettings captionDisposed;
	}

	/// <summary>
	/// Despite the name, the class does not derive from System.IO.Stream, because no base type is
	/// listed. It cannot be used in a using block, because it does not implement IDisposable.
	/// </summary>
	internal sealed class StreamStream
	{
		internal static readonly StreamStream captionDisposed;
		/// <summary>
		/// This second self-typed static is null as well. Dereferencing it throws
		/// NullReferenceException.
		/// </summary>
		protected internal static readonly StreamStream line;
	}

	internal sealed class StreamTokenPartitionSite
	{
		internal static readonly StreamTokenPartitionSite captionDisposed;
	}

	internal sealed class StubCollectionPartitionSite
	{
		protected internal static readonly StubCollectionPartitionSite captionDisposed;
	}

	internal sealed class StubContextPartitionSite
	{
		protected internal static readonly StubContextPartitionSite captionDisposed;
	}

	internal sealed class StubDictionaryPartitionSite
	{
		protected internal static readonly StubDictionaryPartitionSite captionDisposed;
	}

	/// <summary>
	/// The class has only the internal static field. It has no methods, so there is nothing on it
	/// to call, even on an instance created with new.
	/// </summary>
	internal sealed class StubEditor
	{
		internal static readonly StubEditor captionDisposed;
	}

	internal sealed class StubEventArgs
	{
		protected internal static readonly StubEventArgs captionDisposed;
	}

	internal sealed class StubFactory
	{
		internal static readonly StubFactory captionDisposed;
	}

	internal sealed class StubHelper
	{
		internal static readonly StubHelper captionDisposed;
	}

	internal sealed class StubInvoker
	{
		protected internal static readonly StubInvoker captionDisposed;
	}

	internal sealed class StubLayout
	{
		protected internal static readonly StubLayout captionDisposed;
	}

	internal sealed class StubLoaderPartitionSite
	{
		protected internal static readonly StubLoaderPartitionSite captionDisposed;
	}

	internal sealed class StubQueuePartitionSite
	{
		protected internal static readonly StubQueuePartitionSite captionDisposed;
	}

	internal sealed class StubSerializer
	{
		internal static readonly StubSerializer captionDisposed;
	}

	internal sealed class StubStackPartitionSite
	{
		protected internal static readonly StubStackPartitionSite captionDisposed;
	}

	internal sealed class StubTablePartitionSite
	{
		protected internal static readonly StubTablePartitionSite captionDisposed;
	}

	/// <summary>
	/// The class derives from object and has no members beyond its null field.
	/// </summary>
	internal sealed class StubType
	{
		internal static readonly StubType captionDisposed;
	}

	internal sealed class SymbolAttributePartitionSite
	{
		protected internal static readonly SymbolAttributePartitionSite captionDisposed;
	}

	internal sealed class SymbolDesigner
	{
		protected internal static readonly SymbolDesigner captionDisposed;
	}

	/// <summary>
	/// In this two-field class, captionDisposed is protected internal and line is internal. Neither
	/// is ever set.
	/// </summary>
	internal sealed class SymbolDictionary
	{
		protected internal static readonly SymbolDictionary captionDisposed;
		/// <summary>
		/// Null for the whole run. Any lookup through it fails before reaching any instance code.
		/// </summary>
		internal static readonly SymbolDictionary line;
	}

	internal sealed class SymbolInfoPartitionSite
	{
		protected internal static readonly SymbolInfoPartitionSite captionDisposed;
	}

	internal sealed class SymbolInvokerPartitionSite
	{
		protected internal static readonly SymbolInvokerPartitionSite captionDisposed;
	}

	internal sealed class SymbolList
	{
		internal static readonly SymbolList captionDisposed;
	}

	internal sealed class SymbolOptionsPartitionSite
	{
		protected internal static readonly SymbolOptionsPartitionSite captionDisposed;
	}

	internal sealed class SymbolSerializerPartitionSite
	{
		internal static readonly SymbolSerializerPartitionSite captionDisposed;
	}

	internal sealed class SymbolSet
	{
		internal static readonly SymbolSet captionDisposed;
	}

	internal sealed class SymbolSite
	{
		internal static readonly SymbolSite captionDisposed;
	}

	/// <summary>
	/// No base type is listed, so the class is not a System.IO.Stream. Both of its statics stay
	/// null.
	/// </summary>
	internal sealed class SymbolStream
	{
		internal static readonly SymbolStream captionDisposed;
		/// <summary>
		/// Never written. SymbolStream.line?.ToString() evaluates to null instead of throwing.
		/// </summary>
		protected internal static readonly SymbolStream line;
	}

	internal sealed class SymbolTokenPartitionSite
	{
		protected internal static readonly SymbolTokenPartitionSite captionDisposed;
	}

	internal sealed class SymbolTypePartitionSite
	{
		internal static readonly SymbolTypePartitionSite captionDisposed;
	}

	internal sealed class TemplateCollectionPartitionSite
	{
		internal static readonly TemplateCollectionPartitionSite captionDisposed;
	}

	internal sealed class TemplateFactory
	{
		internal static readonly TemplateFactory captionDisposed;
	}

	internal sealed class TemplateInfoPartitionSite
	{
		internal static readonly TemplateInfoPartitionSite captionDisposed;
	}

	internal sealed class TemplateInvokerPartitionSite
	{
		protected internal static readonly TemplateInvokerPartitionSite captionDisposed;
	}

	internal sealed class TemplateLayout
	{
		internal static readonly TemplateLayout captionDisposed;
	}

	internal sealed class TemplateListPartitionSite
	{
		protected internal static readonly TemplateListPartitionSite captionDisposed;
	}

	internal sealed class TemplateLoaderPartitionSite
	{
		protected internal static readonly TemplateLoaderPartitionSite captionDisposed;
	}

	/// <summary>
	/// The class declares only its protected internal field. Because the class is sealed, the
	/// protected part adds no reach beyond this assembly.
	/// </summary>
	internal sealed class TemplateManager
	{
		protected internal static readonly TemplateManager captionDisposed;
	}

	internal sealed class TemplateResolver
	{
		protected internal static readonly TemplateResolver captionDisposed;
	}

	internal sealed class TemplateScope
	{
		protected internal static readonly TemplateScope captionDisposed;
	}

	internal sealed class TemplateSerializerPartitionSite
	{
		protected internal static readonly TemplateSerializerPartitionSite captionDisposed;
	}

	internal sealed class TemplateStack
	{
		protected internal static readonly TemplateStack captionDisposed;
	}

	internal sealed class TemplateStream
	{
		protected internal static readonly TemplateStream captionDisposed;
	}

	internal sealed class TemplateTablePartitionSite
	{
		internal static readonly TemplateTablePartitionSite captionDisposed;
	}

	internal sealed class TemplateToken
	{
		protected internal static readonly TemplateToken captionDisposed;
	}

	internal sealed class TemplateTreePartitionSite
	{
		internal static readonly TemplateTreePartitionSite captionDisposed;
	}

	internal sealed class TemplateType
	{
		protected internal static readonly TemplateType captionDisposed;
	}

	/// <summary>
	/// This class has two self-typed fields, both null. It has no file-reading members, so nothing
	/// here touches the disk.
	/// </summary>
	internal sealed class TextFile
	{
		/// <summary>
		/// The field is internal and never assigned.
		/// </summary>
		internal static readonly TextFile captionDisposed;
		/// <summary>
		/// Null, like captionDisposed. Code that needs a TextFile must create one with new, because
		/// both statics yield nothing.
		/// </summary>
		protected internal static readonly TextFile line;
	}

	internal sealed class TextFileLoader
	{
		protected internal static readonly TextFileLoader captionDisposed;
	}

	internal sealed class TextFileQueuePartitionSite
	{
		protected internal static readonly TextFileQueuePartitionSite captionDisposed;
	}

	internal sealed class TextFileResolver
	{
		protected internal static readonly TextFileResolver captionDisposed;
	}

	internal sealed class TextFileScopePartitionSite
	{
		protected internal static readonly TextFileScopePartitionSite captionDisposed;
	}

	internal sealed class TextFileSerializerPartitionSite
	{
		protected internal static readonly TextFileSerializerPartitionSite captionDisposed;
	}

	internal sealed class TextFileSitePartitionSite
	{
		protected internal static readonly TextFileSitePartitionSite captionDisposed;
	}

	internal sealed class TextFileTree
	{
		internal static readonly TextFileTree captionDisposed;
	}

	/// <summary>
	/// The class does not inherit System.Attribute, so it cannot be applied as [Toolbar].
	/// </summary>
	internal sealed class ToolbarAttribute
	{
		internal static readonly ToolbarAttribute captionDisposed;
	}

	internal sealed class ToolbarConverter
	{
		protected internal static readonly ToolbarConverter captionDisposed;
	}

	internal sealed class ToolbarEventArgsPartitionSite
	{
		internal static readonly ToolbarEventArgsPartitionSite captionDisposed;
	}

	internal sealed class ToolbarInfoPartitionSite
	{
		protected internal static readonly ToolbarInfoPartitionSite captionDisposed;
	}

	internal sealed class ToolbarInvoker
	{
		internal static readonly ToolbarInvoker captionDisposed;
	}

	internal sealed class ToolbarLoaderPartitionSite
	{
		protected internal static readonly ToolbarLoaderPartitionSite captionDisposed;
	}

	internal sealed class ToolbarOptions
	{
		protected internal static readonly ToolbarOptions captionDisposed;
	}

	internal sealed class ToolbarProvider
	{
		protected internal static readonly ToolbarProvider captionDisposed;
	}

	internal sealed class ToolbarQueue
	{
		internal static readonly ToolbarQueue captionDisposed;
	}

	internal sealed class ToolbarSerializer
	{
		internal static readonly ToolbarSerializer captionDisposed;
	}

	internal sealed class ToolbarSet
	{
		protected internal static readonly ToolbarSet captionDisposed;
	}

	internal sealed class ToolbarSitePartitionSite
	{
		protected internal static readonly ToolbarSitePartitionSite captionDisposed;
	}

	internal sealed class ToolbarStack
	{
		protected internal static readonly ToolbarStack captionDisposed;
	}

	internal sealed class ToolboxCollectionPartitionSite
	{
		internal static readonly ToolboxCollectionPartitionSite captionDisposed;
	}

	internal sealed class ToolboxContextPartitionSite
	{
		protected internal static readonly ToolboxContextPartitionSite captionDisposed;
	}

	/// <summary>
	/// The class derives from object and not from EventArgs. Its protected internal field is null.
	/// </summary>
	internal sealed class ToolboxEventArgs
	{
		protected internal static readonly ToolboxEventArgs captionDisposed;
	}

	internal sealed class ToolboxFactoryPartitionSite
	{
		protected internal static readonly ToolboxFactoryPartitionSite captionDisposed;
	}

	/// <summary>
	/// This two-field class is the reverse of the usual pattern: captionDisposed is protected
	/// internal and line is internal.
	/// </summary>
	internal sealed class ToolboxInfo
	{
		protected internal static readonly ToolboxInfo captionDisposed;
		/// <summary>
		/// The field stays null, so ToolboxInfo.line is ToolboxInfo gives false.
		/// </summary>
		internal static readonly ToolboxInfo line;
	}

	internal sealed class ToolboxLayout
	{
		protected internal static readonly ToolboxLayout captionDisposed;
	}

	internal sealed class ToolboxSerializerPartitionSite
	{
		protected internal static readonly ToolboxSerializerPartitionSite captionDisposed;
	}

	internal sealed class ToolboxSettings
	{
		internal static readonly ToolboxSettings captionDisposed;
	}

	internal sealed class ToolboxTreePartitionSite
	{
		protected internal static readonly ToolboxTreePartitionSite captionDisposed;
	}

	internal sealed class ToolboxType
	{
		internal static readonly ToolboxType captionDisposed;
	}

	/// <summary>
	/// The class is not an attribute type, because it has no base list. Its only field is null.
	/// </summary>
	internal sealed class TreeNodeAttributePartitionSite
	{
		internal static readonly TreeNodeAttributePartitionSite captionDisposed;
	}

	internal sealed class TreeNodeContext
	{
		protected internal static readonly TreeNodeContext captionDisposed;
	}

	internal sealed class TreeNodeDictionary
	{
		protected internal static readonly TreeNodeDictionary captionDisposed;
	}

	internal sealed class TreeNodeEditor
	{
		internal static readonly TreeNodeEditor captionDisposed;
	}

	internal sealed class TreeNodeHelper
	{
		protected internal static readonly TreeNodeHelper captionDisposed;
	}

	internal sealed class TreeNodeLoader
	{
		protected internal static readonly TreeNodeLoader captionDisposed;
	}

	internal sealed class TreeNodeOptionsPartitionSite
	{
		protected internal static readonly TreeNodeOptionsPartitionSite captionDisposed;
	}

	internal sealed class TreeNodePartitionSite
	{
		protected internal static readonly TreeNodePartitionSite captionDisposed;
	}

	internal sealed class TreeNodeProvider
	{
		internal static readonly TreeNodeProvider captionDisposed;
	}

	internal sealed class TreeNodeResolverPartitionSite
	{
		protected internal static readonly TreeNodeResolverPartitionSite captionDisposed;
	}

	internal sealed class TreeNodeScopePartitionSite
	{
		protected internal static readonly TreeNodeScopePartitionSite captionDisposed;
	}

	internal sealed class TreeNodeSerializerPartitionSite
	{
		internal static readonly TreeNodeSerializerPartitionSite captionDisposed;
	}

	internal sealed class TreeNodeServicePartitionSite
	{
		internal static readonly TreeNodeServicePartitionSite captionDisposed;
	}

	internal sealed class TreeNodeSettings
	{
		protected internal static readonly TreeNodeSettings captionDisposed;
	}

	internal sealed class TreeNodeStream
	{
		protected internal static readonly TreeNodeStream captionDisposed;
	}

	/// <summary>
	/// This is the last two-field class in the file, and both of its statics stay null.
	/// </summary>
	internal sealed class TreeNodeTypePartitionSite
	{
		internal static readonly TreeNodeTypePartitionSite captionDisposed;
		/// <summary>
		/// Null, just like the internal field above. The protected internal modifier adds no reach,
		/// because the class is sealed.
		/// </summary>
		protected internal static readonly TreeNodeTypePartitionSite line;
	}

	/// <summary>
	/// Despite the name, the class holds no elements and has no indexer. It declares only its
	/// protected internal null field.
	/// </summary>
	internal sealed class VectorCollection
	{
		protected internal static readonly VectorCollection captionDisposed;
	}

	internal sealed class VectorDictionary
	{
		internal static readonly VectorDictionary captionDisposed;
	}

	internal sealed class VectorEditorPartitionSite
	{
		protected internal static readonly VectorEditorPartitionSite captionDisposed;
	}

	internal sealed class VectorFactoryPartitionSite
	{
		protected internal static readonly VectorFactoryPartitionSite captionDisposed;
	}

	internal sealed class VectorList
	{
		protected internal static readonly VectorList captionDisposed;
	}

	internal sealed class VectorManagerPartitionSite
	{
		internal static readonly VectorManagerPartitionSite captionDisposed;
	}

	internal sealed class VectorQueue
	{
		internal static readonly VectorQueue captionDisposed;
	}

	internal sealed class VectorServicePartitionSite
	{
		protected internal static readonly VectorServicePartitionSite captionDisposed;
	}

	internal sealed class VectorSettingsPartitionSite
	{
		internal static readonly VectorSettingsPartitionSite captionDisposed;
	}

	internal sealed class VectorStream
	{
		internal static readonly VectorStream captionDisposed;
	}

	internal sealed class VectorTablePartitionSite
	{
		protected internal static readonly VectorTablePartitionSite captionDisposed;
	}

	internal sealed class VectorToken
	{
		internal static readonly VectorToken captionDisposed;
	}

	/// <summary>
	/// View has a single internal field, which is never assigned, so View.captionDisposed always
	/// reads null.
	/// </summary>
	internal sealed class View
	{
		internal static readonly View captionDisposed;
	}

	internal sealed class ViewAttributePartitionSite
	{
		protected internal static readonly ViewAttributePartitionSite captionDisposed;
	}

	internal sealed class ViewDesigner
	{
		protected internal static readonly ViewDesigner captionDisposed;
	}

	internal sealed class ViewEventArgs
	{
		protected internal static readonly ViewEventArgs captionDisposed;
	}

	internal sealed class ViewInvokerPartitionSite
	{
		protected internal static readonly ViewInvokerPartitionSite captionDisposed;
	}

	internal sealed class ViewOptionsPartitionSite
	{
		protected internal static readonly ViewOptionsPartitionSite captionDisposed;
	}

	internal sealed class ViewResolverPartitionSite
	{
		protected internal static readonly ViewResolverPartitionSite captionDisposed;
	}

	internal sealed class ViewService
	{
		protected internal static readonly ViewService captionDisposed;
	}

	/// <summary>
	/// This is the last class in the namespace and it has the same shape as the rest: a sealed body
	/// with one internal self-typed static that stays null.
	/// </summary>
	internal sealed class ViewSet
	{
		internal static readonly ViewSet captionDisposed;
	}
}
