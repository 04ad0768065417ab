/*
 * Declares thirty-six internal sealed classes, each holding a static readonly field named
 * captionDisposed typed as its own class. There is no initializer or static constructor, so each
 * field reads as null. StoreContextFileFactory alone adds a second such field, line, which also
 * stays null. The classes have no methods, share no state and do not reference one another, so no
 * data or calls pass through them.
 */
namespace Symbols
{
    using System.Windows.Forms;

    /// <summary>
    /// Code inside the assembly can create an EditorSetFileFactory with new through the implicit
    /// parameterless constructor. The object has no state to set or read.
    /// </summary>
    internal sealed class EditorSetFileFactory
    {
        internal static readonly EditorSetFileFactory captionDisposed;
    }

    internal sealed class MethodHelperFileFactory
    {
        protected internal static readonly MethodHelperFileFactory captionDisposed;
    }

    internal sealed class MethodListFileFactory
    {
        internal static readonly MethodListFileFactory captionDisposed;
    }

    internal sealed class MethodSerializerFileFactory
    {
        internal static readonly MethodSerializerFileFactory captionDisposed;
    }

    internal sealed class OptionsAttributeFileFactory
    {
        internal static readonly OptionsAttributeFileFactory captionDisposed;
    }

    internal sealed class OptionsContextFileFactory
    {
        protected internal static readonly OptionsContextFileFactory captionDisposed;
    }

    /// <summary>
    /// OptionsFileFactory is distinct from the other Options classes, and each of them keeps its
    /// own null captionDisposed.
    /// </summary>
    internal sealed class OptionsFileFactory
    {
        protected internal static readonly OptionsFileFactory captionDisposed;
    }

    internal sealed class OptionsStreamFileFactory
    {
        internal static readonly OptionsStreamFileFactory captionDisposed;
    }

    internal sealed class OptionsTreeFileFactory
    {
        protected internal static readonly OptionsTreeFileFactory captionDisposed;
    }

    /// <summary>
    /// Six Outline classes follow, with field access alternating between protected internal and
    /// internal. The sealed modifier makes the two equivalent here.
    /// </summary>
    internal sealed class OutlineContextFileFactory
    {
        protected internal static readonly OutlineContextFileFactory captionDisposed;
    }

    internal sealed class OutlineDesignerFileFactory
    {
        protected internal static readonly OutlineDesignerFileFactory captionDisposed;
    }

    internal sealed class OutlineManagerFileFactory
    {
        internal static readonly OutlineManagerFileFactory captionDisposed;
    }

    internal sealed class OutlineOptionsFileFactory
    {
        protected internal static readonly OutlineOptionsFileFactory captionDisposed;
    }

    internal sealed class OutlineServiceFileFactory
    {
        protected internal static readonly OutlineServiceFileFactory captionDisposed;
    }

    internal sealed class OutlineTypeFileFactory
    {
        protected internal static readonly OutlineTypeFileFactory captionDisposed;
    }

    /// <summary>
    /// As elsewhere, the self-typed field stores no instance, so
    /// RegistryConverterFileFactory.captionDisposed == null evaluates to true.
    /// </summary>
    internal sealed class RegistryConverterFileFactory
    {
        protected internal static readonly RegistryConverterFileFactory captionDisposed;
    }

    internal sealed class RegistryInvokerFileFactory
    {
        internal static readonly RegistryInvokerFileFactory captionDisposed;
    }

    internal sealed class RegistryOptionsFileFactory
    {
        internal static readonly RegistryOptionsFileFactory captionDisposed;
    }

    internal sealed class RegistryQueueFileFactory
    {
        internal static readonly RegistryQueueFileFactory captionDisposed;
    }

    internal sealed class RegistryScopeFileFactory
    {
        protected internal static readonly RegistryScopeFileFactory captionDisposed;
    }

    internal sealed class SelectionLayoutFileFactory
    {
        internal static readonly SelectionLayoutFileFactory captionDisposed;
    }

    internal sealed class SelectionManagerFileFactory
    {
        internal static readonly SelectionManagerFileFactory captionDisposed;
    }

    internal sealed class ServerContextFileFactory
    {
        protected internal static readonly ServerContextFileFactory captionDisposed;
    }

    internal sealed class ServerSerializerFileFactory
    {
        protected internal static readonly ServerSerializerFileFactory captionDisposed;
    }

    internal sealed class ServerTokenFileFactory
    {
        protected internal static readonly ServerTokenFileFactory captionDisposed;
    }

    internal sealed class SolutionInfoFileFactory
    {
        internal static readonly SolutionInfoFileFactory captionDisposed;
    }

    internal sealed class SolutionScopeFileFactory
    {
        protected internal static readonly SolutionScopeFileFactory captionDisposed;
    }

    internal sealed class SolutionSiteFileFactory
    {
        internal static readonly SolutionSiteFileFactory captionDisposed;
    }

    /// <summary>
    /// The only class in the document with two fields. Both are static, readonly and self-typed,
    /// and neither is initialized.
    /// </summary>
    internal sealed class StoreContextFileFactory
    {
        /// <summary>
        /// Separate from line below: the two are independent static slots, and both hold null.
        /// </summary>
        protected internal static readonly StoreContextFileFactory captionDisposed;
        /// <summary>
        /// Plain internal access, unlike captionDisposed above. With the class sealed, the
        /// difference neither widens nor narrows who can read either field.
        /// </summary>
        internal static readonly StoreContextFileFactory line;
    }

    internal sealed class StoreEventArgsFileFactory
    {
        protected internal static readonly StoreEventArgsFileFactory captionDisposed;
    }

    internal sealed class StoreHelperFileFactory
    {
        protected internal static readonly StoreHelperFileFactory captionDisposed;
    }

    /// <summary>
    /// The Symbol classes share no link with the Symbols namespace beyond being declared inside it.
    /// </summary>
    internal sealed class SymbolEditorFileFactory
    {
        protected internal static readonly SymbolEditorFileFactory captionDisposed;
    }

    internal sealed class SymbolHelperFileFactory
    {
        protected internal static readonly SymbolHelperFileFactory captionDisposed;
    }

    internal sealed class SymbolQueueFileFactory
    {
        protected internal static readonly SymbolQueueFileFactory captionDisposed;
    }

    internal sealed class SymbolScopeFileFactory
    {
        internal static readonly SymbolScopeFileFactory captionDisposed;
    }

    internal sealed class SymbolServiceFileFactory
    {
        /// <summary>
        /// Last class in the file. Its internal field is null because nothing in the class stores a
        /// value.
        /// </summary>
        internal static readonly SymbolServiceFileFactory captionDisposed;
    }
}
