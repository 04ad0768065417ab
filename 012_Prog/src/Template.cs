/*
 * Declares three sealed classes, each holding an instance of itself in a static readonly
 * captionDisposed field, created once by static initialization; they have no other members.
 */
namespace Prog {
	internal sealed class TemplateCollectionFileFactory {
		protected internal static readonly TemplateCollectionFileFactory captionDisposed =
			new TemplateCollectionFileFactory();
	}

	internal sealed class TemplateConverterFileFactory {
		protected internal static readonly TemplateConverterFileFactory captionDisposed =
			new TemplateConverterFileFactory();
	}
	
	internal sealed class TemplateDesignerFileFactory {
		protected internal static readonly TemplateDesignerFileFactory captionDisposed =
			new TemplateDesignerFileFactory();
	}
}
