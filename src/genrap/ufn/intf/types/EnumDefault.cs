/*
 * Describes the default of an enum column as a two-case tagged union. Variant 0 means there is no
 * default and always comes back as the shared CONST_NONE instance. Variant 1 carries a non-null
 * string value. Callers test the case with isNone or isValue before calling asValue, which throws
 * for the wrong case.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	public class EnumDefault : ImmObject {
	     
		// HASHING
		private const int TYPE_HASH = -693760544;
		private int hash;

		// VARIANTS
		private static readonly EnumDefault CONST_NONE = new EnumDefault(0);

		/**
		 * The enum column doesn't have a default value.
		 */
		public static EnumDefault
		createNone() { return CONST_NONE; }

		/**
		 * The default value is one of the columns'.
		 */
		public static EnumDefault
		createValue(string value) {
			return new EnumDefault(1, value);
		}
		
		
		// STRUCT

		private readonly int variant;
		/// <summary>
		/// Null for variant 0 and a string for variant 1.
		/// </summary>
		private readonly object value;


		// CONSTRUCTORS
		
		private EnumDefault(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}

		private EnumDefault(int variant, object value) {
			hash = 0;
			// createValue(null) fails at this check.
			SchemaException.ensure(value!=null);
			this.variant = variant;
			this.value = value;
		}
		
		
		// MATCH
		
		public virtual bool
		isNone() { return (variant==0)?true:false; }

		public virtual bool
		isValue() { return variant==1; }

		public virtual string
		asValue() {
			SchemaException.ensure(isValue());
			return (string) value;
		}

		public virtual void
		match() {
			if (isNone()) return;
			else if (isValue()) return;
			else {
				// Reached only for a variant other than 0 or 1.
				throw Err.errM(this);
			}
		}

		public virtual void
		matchUnpack() {
			if (isNone()) return;
			else if (isValue()) {
				asValue();
			} else {
				throw Err.errM(this);
			}
		}
				

		public override string
		ToString() {
			if (isNone()) {
				return "none";
			} else if (isValue()) {
				return new StringBuffer().append("value(").
					append(asValue()).append(")").ToString();
			} else {
				throw SchemaException.err();
			}
		}


		// EQUALITY
		
		public virtual bool
		eq(EnumDefault obj) {
			if (obj==null) return false;
			if ((object)this==(object)obj) return true;
			// Values are compared with Equals, so two separately created value("a") instances are
			// equal.
			return (variant==obj.variant) &&
					((value==null)? (obj.value==null) :
					(obj.value!=null && value.Equals(obj.value)));
		}

		public override bool
		Equals(object obj) {
			return obj is EnumDefault &&
				eq((EnumDefault) obj);
		}


		// HASHING LOGIC

		public override int
		GetHashCode() {
			if (hash==0) {
				// The seed differs per variant. Variant 0 gives 0*(0-79)+1601 = 1601, which is
				// then XORed with TYPE_HASH; variant 1 gives 1*(1-79)+1601 = 1523, which is XORed
				// with the string's hash.
				int h = variant*(variant-79)+1601;
				if (value!=null) {
					h ^= (value is string)?
						StringImpl.hashCode((string)value) :
						ObjectImpl.hashCode(value);
				} else {
					h ^= TYPE_HASH;
				}
				// A zero result is swapped for TYPE_HASH so the cache is not read as still empty.
				this.hash = h!=0? h : TYPE_HASH;
			}
			return hash;
		}
		
		
		// CLONE
		
		public new virtual object
		MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
