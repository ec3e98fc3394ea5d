/*
 * Models an action as an immutable object wrapping an int variant, and createShowEditor hands out
 * the one shared instance. isShowEditor is the single test that match and ToString build on, and
 * both throw for any other variant. Equality compares variants, and the hash mixes the variant
 * with a fixed per-type constant.
 */
namespace genrap.config.ui.types {
	/// <summary>
	/// Single-variant enumeration: variant 0, showEditor, is the only valid value.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MetadataEditorAction : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -21579022;
		/// <summary>
		/// The constructor is private and this is the only call to it, so every value callers
		/// obtain is this same reference.
		/// </summary>
		private static readonly MetadataEditorAction CONST_SHOWEDITOR = new MetadataEditorAction(0);
		private readonly int variant;
		private MetadataEditorAction(int variant) {
			this.variant = variant;
		}
		public static MetadataEditorAction createShowEditor() {
			return MetadataEditorAction.CONST_SHOWEDITOR;
		}
		/// <summary>
		/// Throws only for a variant other than 0.
		/// </summary>
		public virtual void match() {
			if (isShowEditor()) {
			}
			 else {
				throw ocean.common.Err.errM((object)this);
			}
		}
		public virtual bool isShowEditor() {
			int a;
			if (variant != 0) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		public override string ToString() {
			if (isShowEditor()) {
				return "showEditor";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(MetadataEditorAction obj) {
			if (obj == null) {
				return false;
			}
			// The check compares variants rather than references, so eq would also hold for two
			// distinct instances with the same variant.
			return (variant == obj.variant?1 : 0) != 0;
		}
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MetadataEditorAction) || !eq((MetadataEditorAction)obj)) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		/// <summary>
		/// With variant 0 this is always 1601 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			// Multiplication binds tighter than addition, and both bind tighter than XOR, so this
			// reads as ((variant * (variant - 79)) + 1601) ^ TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
