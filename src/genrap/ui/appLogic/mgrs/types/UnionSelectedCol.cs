/*
 * Represents an optional selected column as a two-kind tagged union: variant 0 holds a non-null
 * UnionColumnResult, and variant 1 means none and has no payload. createNone always returns one
 * shared instance, while createColumn and mkColumn build a new one each time. Callers test
 * isColumn or isNone and read the payload with asColumn, which fails for none. Equality uses the
 * variant and the payload, and the hash is cached after first use.
 */
namespace genrap.ui.appLogic.mgrs.types {
	using System;
	using c = com.ms.vjsharp.cor;
	using err = schema.runtime.err;
	using dt = schema.runtime.datatypes;

	[c::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UnionSelectedCol :
		dt::ImmObject
	{
		const int TYPE_HASH = 1331747510;
		private int hash;
		/// <summary>
		/// Shared none instance; its hash seed is 1*(1-79)+1601 = 1523, which is then XORed with
		/// TYPE_HASH.
		/// </summary>
		static readonly UnionSelectedCol CONST_NONE = new UnionSelectedCol(1);
		private readonly int variant;
		private readonly object value;

		private UnionSelectedCol(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private UnionSelectedCol(int variant, object value) {
			this.hash = 0;
			// Rejects a null payload, so only none ever has a null value.
			err::SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static  UnionSelectedCol createColumn(UnionColumnResult value) {
			return new UnionSelectedCol(0, value);
		}

		public static UnionSelectedCol createNone() {
			return CONST_NONE;
		}

		/// <summary>
		/// Builds the UnionColumnResult from the column and its related columns, then wraps it as
		/// variant 0.
		/// </summary>
		public static  UnionSelectedCol mkColumn(
			UnionColumn column,
			UnionSelectedColumns relatedColumns
		) {
			return createColumn(
					UnionColumnResult.create(column, relatedColumns));
		}

		public virtual bool isColumn() {
			return variant == 0;
		}

		public virtual UnionColumnResult asColumn() {
			err::SchemaException.ensure(isColumn());
			return (UnionColumnResult)value;
		}

		public virtual bool isNone() {
			return variant == 1;
		}

		/// <summary>
		/// Throws for any variant other than column or none; nothing is extracted.
		/// </summary>
		public virtual void match() {
			if (isColumn()) {
			}
			else {
				if (!isNone()) {
					throw ocean.common.Err.errM(this);
				}
			}
		}

		/// <summary>
		/// Reads the column payload through asColumn, so the variant check runs again; none falls
		/// through without reading anything.
		/// </summary>
		public virtual void matchUnpack() {
			if (isColumn()) {
				UnionColumnResult column = asColumn();
			}
			else {
				if (!isNone()) {
					throw ocean.common.Err.errM(this);
				}
			}
		}

		public  override string ToString() {
			if (isColumn()) {
				return new System.Text.StringBuilder().Append("column(").Append(asColumn()).Append(")").ToString();
			}

			if (isNone()) {
				return "none";
			}

			throw err::SchemaException.err();
		}

		public virtual bool eq(UnionSelectedCol obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Requires the same variant and either no payloads or payloads equal by Equals; for
			// none this is always true once the variants agree.
			return this.variant == obj.variant && !(this.value == null
					? obj.value != null
					: obj.value == null || !this.value.Equals(obj.value));
		}

		public  override bool Equals(object obj) {
			return obj is UnionSelectedCol && this.eq((UnionSelectedCol)obj);
		}

		public  override int GetHashCode() {
			if (this.hash == 0) {
				// A column seeds 0*(0-79)+1601 = 1601 before the payload hash is XORed in.
				int hashResult = this.variant*(this.variant - 79) + 1601;
				if (this.value != null) {
					hashResult ^= this.value is string
							? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value)
							: com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
				}
				else {
					hashResult ^= TYPE_HASH;
				}

				// Zero is swapped for TYPE_HASH so the cached zero keeps meaning not computed.
				this.hash = hashResult == 0 ? TYPE_HASH : hashResult;
			}

			return this.hash;
		}

		[c::JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[c::JavaFlags(4227077)]
		public virtual new object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
