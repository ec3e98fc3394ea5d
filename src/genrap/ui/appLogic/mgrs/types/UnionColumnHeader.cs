/*
 * A two-case tagged value. Variant 0 is "normal", has no payload and is served from one cached
 * instance; variant 1 is "error" and carries a non-null UnionColumnErrorHeader. Callers test the
 * case with isNormal or isError before reading the payload through asError, which fails for the
 * normal case. Equality compares the variant and the payload, and the hash is computed on first
 * use and kept in the only mutable field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumnHeader : schema.runtime.datatypes.ImmObject
	{
        private const int TYPE_HASH = -690260526;
		/// <summary>
		/// Cached hash; 0 means not yet computed, and GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		/// <summary>
		/// Every createNormal call returns this same instance, so eq's reference check settles
		/// normal-to-normal comparisons at once.
		/// </summary>
		private static readonly UnionColumnHeader CONST_NORMAL = new UnionColumnHeader(0);
		
		private readonly int variant;
		private readonly object value;
		private UnionColumnHeader(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private UnionColumnHeader(int variant, object value)
		{
			this.hash = 0;
			// Only the error case uses this constructor, and its payload must be non-null.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static UnionColumnHeader createNormal()
		{
			return UnionColumnHeader.CONST_NORMAL;
		}
		public static UnionColumnHeader createError(UnionColumnErrorHeader value)
		{
			return new UnionColumnHeader(1, value);
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual bool isNormal()
		{
			return (this.variant == 0);
		}
		public virtual bool isError()
		{
			return (this.variant == 1);
		}
		public virtual UnionColumnErrorHeader asError()
		{
			schema.runtime.err.SchemaException.ensure(this.isError());
			return (UnionColumnErrorHeader)this.value;
		}
		/// <summary>
		/// The throwing branch is reached only by a variant other than 0 or 1, and the private
		/// constructors here are called only with those two.
		/// </summary>
		public virtual void match()
		{
			if (this.isNormal()) {
			} else if (this.isError()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (this.isNormal()) {
			} else if (this.isError()) {
				UnionColumnErrorHeader arg = this.asError();
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			if (this.isNormal()) {
				return "normal";
			} else if (this.isError()) {
				return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		public virtual bool eq(UnionColumnHeader obj)
		{
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			if ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)))) {
				return true;
			}
			return false;
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumnHeader) && this.eq((UnionColumnHeader) obj)) {
		return true;
	} else {
		return false;
	}
}
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// Variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523;
				// the xor with 0 changes nothing.
				int result = (((this.variant * (this.variant - 79)) + 1601) ^ 0);
				if (this.value != null) {
					result = (result ^ ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
				} else {
					// Normal has no payload, so its hash is 1601 ^ TYPE_HASH.
					result = (result ^ UnionColumnHeader.TYPE_HASH);
				}
				// A zero result is replaced so that the 0 sentinel in the cache keeps meaning "not
				// computed".
				this.hash = (result != 0) ? result : UnionColumnHeader.TYPE_HASH;
			}
			return this.hash;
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
