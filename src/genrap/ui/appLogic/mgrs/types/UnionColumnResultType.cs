/*
 * A two-case tagged value. Variant 0 is "column" and wraps a non-null UnionColumnResult; variant 1
 * is "none", has no payload and is one shared instance. The numbering is the reverse of
 * UnionColumnHeader's, because here the case with a payload is 0. mkColumn builds the
 * UnionColumnResult and wraps it in one step, so its null checks come from
 * UnionColumnResult.create. Callers test isColumn or isNone before reading the payload through
 * asColumn.
 */
namespace genrap.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionColumnResultType : schema.runtime.datatypes.ImmObject
	{
        private const int TYPE_HASH = -707011140;
		private int hash;
		
		/// <summary>
		/// The payload-free case takes variant 1, and every createNone call returns this instance.
		/// </summary>
		private static readonly UnionColumnResultType CONST_NONE = new UnionColumnResultType(1);
		
		private readonly int variant;
		private readonly object value;
		private UnionColumnResultType(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private UnionColumnResultType(int variant, object value)
		{
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static UnionColumnResultType createColumn(UnionColumnResult value)
		{
			return new UnionColumnResultType(0, value);
		}
		public static UnionColumnResultType createNone()
		{
			return UnionColumnResultType.CONST_NONE;
		}
		public static UnionColumnResultType mkColumn(UnionColumn column, UnionSelectedColumns relatedColumns)
		{
			// A null column or relatedColumns fails in create before anything is wrapped.
			return UnionColumnResultType.createColumn(UnionColumnResult.create(column, relatedColumns));
		}
		
		////////////////////////////////////////
		// methods
		
		public virtual bool isColumn()
		{
			return (this.variant == 0);
		}
		public virtual UnionColumnResult asColumn()
		{
			// Fails for the none case, which has no payload.
			schema.runtime.err.SchemaException.ensure(this.isColumn());
			return (UnionColumnResult)this.value;
		}
		public virtual bool isNone()
		{
			return (this.variant == 1);
		}
		public virtual void match()
		{
			if (this.isColumn()) {
			} else if (this.isNone()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (this.isColumn()) {
				UnionColumnResult arg = this.asColumn();
			} else if (this.isNone()) {
			} else {
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			if (this.isColumn()) {
				// Prints the payload in brackets, e.g. "column({column=..., relatedColumns=...})".
				return new java.lang.StringBuffer().append("column(").append(this.asColumn()).append(")").ToString();
			} else if (this.isNone()) {
				return "none";
			} else {
				throw schema.runtime.err.SchemaException.err();
			}
		}
		public virtual bool eq(UnionColumnResultType obj)
		{
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// The payload's Equals resolves to UnionColumnResult.eq, so two column cases match
			// field by field rather than by reference.
			if ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)))) {
				return true;
			}
			return false;
		}
		public override bool Equals(object obj) {
	if ((obj is UnionColumnResultType) && this.eq((UnionColumnResultType) obj)) {
		return true;
	} else {
		return false;
	}
}
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// Column (0) gives 1601 and none (1) gives 1523; column then xors in the payload
				// hash, while none xors in TYPE_HASH.
				int result = (((this.variant * (this.variant - 79)) + 1601) ^ 0);
				if (this.value != null) {
					result = (result ^ ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value)));
				} else {
					result = (result ^ UnionColumnResultType.TYPE_HASH);
				}
				this.hash = (result != 0) ? result : UnionColumnResultType.TYPE_HASH;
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
