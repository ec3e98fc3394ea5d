/*
 * A two-value enumeration, ok (variant 0) and next (variant 1), each served from a shared
 * instance. There is no payload, so equality compares the variant alone and the hash is recomputed
 * on each call rather than cached.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionDefaultButtonType : schema.runtime.datatypes.ImmObject
	{
        private const int TYPE_HASH = -875035714;
		
		private static readonly UnionDefaultButtonType CONST_OK = new UnionDefaultButtonType(0);
		private static readonly UnionDefaultButtonType CONST_NEXT = new UnionDefaultButtonType(1);
		
		private readonly int variant;
		private UnionDefaultButtonType(int variant)
		{
			this.variant = variant;
		}
		public static UnionDefaultButtonType createOk()
		{
			return UnionDefaultButtonType.CONST_OK;
		}
		public static UnionDefaultButtonType createNext()
		{
			return UnionDefaultButtonType.CONST_NEXT;
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual void match()
		{
			// Throws only for a variant other than 0 or 1, and the private constructor is called
			// here only with those two.
			if (this.isOk()) {
			} else if (this.isNext()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual bool isOk()
		{
			return (this.variant == 0);
		}
		public virtual bool isNext()
		{
			return (this.variant == 1);
		}
		public override string ToString()
		{
			if (this.isOk()) {
				return "ok";
			} else if (this.isNext()) {
				return "next";
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		public virtual bool eq(UnionDefaultButtonType obj)
		{
			if ((obj == null)) {
				return false;
			}
			// With no payload, the variant alone decides equality.
			if (this.variant == obj.variant) {
				return true;
			}
			return false;
		}
		public override bool Equals(object obj) {
	if ((obj is UnionDefaultButtonType) && this.eq((UnionDefaultButtonType) obj)) {
		return true;
	} else {
		return false;
	}
}
		public override int GetHashCode() {
			// ok gives 1601 ^ TYPE_HASH and next gives 1523 ^ TYPE_HASH, so the two cases hash
			// differently.
			return ((((this.variant * (this.variant - 79)) + 1601) ^ 0) ^ UnionDefaultButtonType.TYPE_HASH);
		}
		
		////////////////////////////////////////
		// clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}}
