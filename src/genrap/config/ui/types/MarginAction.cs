/*
 * Single-variant value whose only case, changeCellMargins, is variant 0 and is handed out as one
 * shared instance by createChangeCellMargins. match, isChangeCellMargins and ToString all test
 * that variant, and equality and hashing use it alone.
 */
namespace genrap.config.ui.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MarginAction : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -164574812;
		private static readonly MarginAction CONST_CHANGECELLMARGINS = new MarginAction(0);
		private readonly int variant;
		private MarginAction(int variant) {
			this.variant = variant;
		}
		public static MarginAction createChangeCellMargins() {
			return MarginAction.CONST_CHANGECELLMARGINS;
		}
		public virtual void match() {
			if (isChangeCellMargins()) {
			}
			 else {
				// Any variant other than 0 is rejected through Err.errM.
				throw ocean.common.Err.errM((object)this);
			}
		}
		public virtual bool isChangeCellMargins() {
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
			if (isChangeCellMargins()) {
				return "changeCellMargins";
			}
			throw schema.runtime.err.SchemaException.err();
		}
		public virtual bool eq(MarginAction obj) {
			if (obj == null) {
				return false;
			}
			// Compares variants only; a null argument gives false.
			return (variant == obj.variant?1 : 0) != 0;
		}
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MarginAction) || !eq((MarginAction)obj)) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		public override int GetHashCode() {
			// + binds before ^, so variant 0 gives 0 * (0 - 79) + 1601 = 1601, which is then XORed
			// with TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
