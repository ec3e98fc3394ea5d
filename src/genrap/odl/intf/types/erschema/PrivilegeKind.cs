using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	/// <summary>
	/// Tagged union with two cases: positive, carrying a Privileges value, and negative, carrying
	/// nothing.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PrivilegeKind : schema.runtime.datatypes.ImmObject {

		private int hash = 0;

		private const int TYPE_HASH = -653191739;

		/** The case constructor for <code>positive</code>.
		See {@link #isPositive}. */
		public static genrap.odl.intf.types.erschema.PrivilegeKind createPositive(genrap.odl.intf.types.erschema.Privileges value) {
			return new PrivilegeKind(PrivilegeKind.__PRI_POSITIVE, value);
		}

		/** The case constructor for <code>negative</code>.
		See {@link #isNegative}. */
		public static genrap.odl.intf.types.erschema.PrivilegeKind createNegative() {
			// Negative has no payload, so a single shared constant is returned.
			return CONST_NEGATIVE;
		}

		public static genrap.odl.intf.types.erschema.PrivilegeKind mkPositive(genrap.odl.intf.types.erschema.Entities entities, genrap.odl.intf.types.erschema.FunctionRefs functions) {
			return PrivilegeKind.createPositive(genrap.odl.intf.types.erschema.Privileges.create(entities, functions));
		}

		/** Case constructor value for <code>positive</code>. */
		private const int __PRI_POSITIVE = 0;

		private static readonly PrivilegeKind CONST_NEGATIVE = new PrivilegeKind(__PRI_NEGATIVE);

		private readonly int variant;
		private readonly object value;

		private PrivilegeKind(int variant) {
			this.variant = variant;
			this.value = null;
		}

		private PrivilegeKind(int variant, object value) {
			// Only the positive case goes through this constructor, so a positive always carries a
			// non-null value.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		/** The case predicate for <code>positive</code>.
		See the case constructor, {@link #createPositive}.

		@return true if this is a positive, false otherwise. */
		public virtual bool isPositive() {
			return this.variant == __PRI_POSITIVE;
		}

		/** The case operation for <code>positive</code>.
		See the case constructor, {@link #createPositive}.

		@return the value of <code>value</code> in this positive.

		@throws SchemaException if this is not a positive. */
		public virtual genrap.odl.intf.types.erschema.Privileges asPositive() {
			// Calling this on a negative fails instead of returning null.
			SchemaException.ensure(isPositive());
			return (		(genrap.odl.intf.types.erschema.Privileges)(this.value));
		}

		/** The case predicate for <code>negative</code>.
		See the case constant, {@link #createNegative}.

		@return true if this is a negative, false otherwise. */
		public virtual bool isNegative() {
			return this.variant == __PRI_NEGATIVE;
		}

		/** Case constructor value for <code>negative</code>. */
		private const int __PRI_NEGATIVE = 1;

		/** This datatype's case analysis method.

		@throws an error if this is neither a positive nor a negative. */
		public virtual void match() {
			if(this.isPositive()){
			} else if(this.isNegative()){
			} else throw Err.errM(this);
		}

		/** This datatype's destructor with case analysis method.

		@throws an error if this is neither a positive nor a negative. */
		public virtual void matchUnpack() {
			if(this.isPositive()){
				Object var = this.asPositive();
			} else if(this.isNegative()){
			} else throw Err.errM(this);
		}

		public override String ToString() {
			if(this.isPositive())
				return new java.lang.StringBuffer().append("positive(").append((object)(this.asPositive())).append(")").ToString();
			else if(this.isNegative())
				return "negative";
			else
				throw SchemaException.err();
		}

		public virtual bool eq(genrap.odl.intf.types.erschema.PrivilegeKind obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equal only when both the variant and the payload match; negative values have a null
			// payload on both sides.
			return
				this.variant == obj.variant
				&& (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)))
			;
		}

		public override bool Equals(object obj) {
			return (obj is PrivilegeKind && this.eq((PrivilegeKind)obj));
		}

		public override int GetHashCode() {
			if (this.hash == 0) {
				int result;
				// Seed from the variant: 0 gives 1601, and 1 gives 1 * (1 - 79) + 1601 = 1523.
				result = this.variant * (this.variant - 79) + 1601;

				if (this.value != null) {
					int x = result;
					object y = this.value;

					result = (int)(x ^ (!(this.value is String) ? ObjectImpl.hashCode(y) : StringImpl.hashCode((string)y)));
				} else {
					// With no payload, TYPE_HASH is mixed in so the negative case does not hash to
					// the bare seed.
					result ^= TYPE_HASH;
				}

				this.hash = (result == 0 ? TYPE_HASH : result);
			}

			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
