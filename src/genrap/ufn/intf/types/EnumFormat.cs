/*
 * Pairs the set of allowed enum values with the column's default as one immutable value. create
 * and both set methods reject null, and each set method returns a new instance instead of changing
 * this one. Equality delegates to the eq methods of EnumValues and EnumDefault. The hash is built
 * from both parts' hashes, computed once and cached.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ufn.intf.types
{
	// STRUCT
	public class EnumFormat : ImmObject {
	     
		// HASHING
		private const int TYPE_HASH = 183029880;
		/// <summary>
		/// 0 means the hash has not been computed yet.
		/// </summary>
		private int hash;

		private readonly EnumValues values;

		private readonly EnumDefault defaultValue;

		
		// MAIN CONSTRUCTOR.

		/**
		 * Local constructor.
		 */
		private EnumFormat(EnumValues values, EnumDefault defaultValue) {
			this.hash = 0;
			this.values = values;
			this.defaultValue = defaultValue;
		}
		
		/**
		 * Factory method.
		 * <br>
		 * <br>
		 * FIELDS' CONSTRAINTS:
		 * <br>
		 * <ul>
		 * <li> values != null
		 * <li> defaultValue != null
		 * </ul>
		 */
		public static EnumFormat create(EnumValues values, EnumDefault defaultValue) {
			// Both checks run before construction. A column without a default still needs an
			// EnumDefault object, such as EnumDefault.createNone(), not null.
			SchemaException.ensure(values!=null);
			SchemaException.ensure(defaultValue!=null);		
			return new EnumFormat(values, defaultValue);
		}

	     
		// ACCESSORS
		
		public virtual EnumValues
		getValues() {
			return values;
		}

		public virtual EnumDefault
		getDefaultValue() {
			return defaultValue;
		}
		
	     
		// WITHER ("FUNCTIONAL SETTERS")
		
		/**
		 * Constraints: <br>
		 * c1 = (values != null)
		 */
		public virtual EnumFormat
		setValues(EnumValues values) {
			SchemaException.ensure(values!=null);
			// The copy starts with hash 0 and recomputes its own hash when first asked.
			return new EnumFormat(values: values, defaultValue: defaultValue);
		}

		/**
		 * Constraints: <br>
		 * c1 = (defaultValue != null)
		 */
		public virtual EnumFormat
		setDefaultValue(EnumDefault defaultValue) {
			SchemaException.ensure(defaultValue!=null);
			return new EnumFormat(values: values, defaultValue: defaultValue);
		}
		
	     
		// EQUALITY
		
		public override bool Equals(object obj) {
			return obj is EnumFormat
				&& eq((EnumFormat) obj);
		}
		
		public virtual bool eq(EnumFormat obj) {
			if (obj==null) return false;
			if ((object)this==(object)obj) return true;
			// values is compared first, and a mismatch there skips the default comparison.
			return
				eqValues(this, obj)
				&& eqDefaultValue(this, obj)
				;
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqValues(EnumFormat o1, EnumFormat o2) {
			EnumValues v1 = o1.getValues();
			EnumValues v2 = o2.getValues();
			// The null branches keep this helper total, even though create and the set methods
			// never let a null field in.
			return
				v1==null? v2==null : v2!=null && v1.eq(v2);
		}

		/**
		 * Aux function for method #eq().
		 */
		private static bool
		eqDefaultValue(EnumFormat o1, EnumFormat o2) {
			EnumDefault v1 = o1.getDefaultValue();
			EnumDefault v2 = o2.getDefaultValue();
			return
				v1==null? v2==null : v2!=null && v1.eq(v2);
		}
		
	     
		// TOSTRING
		
		public override string
		ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("values="); buf.append((object)getValues());
			buf.append(", ");
			buf.append("defaultValue="); buf.append((object)getDefaultValue());
			buf.append("}");
			return buf.ToString();
		}

	     
		// HASHING LOGIC
		
		public override int
		GetHashCode() {
			if (hash==0) {
				int h = TYPE_HASH;
				// Each part gets its own constant offset before the XOR, so the two fields
				// contribute different bits even when their hashes are equal.
				h ^= 2146690674 + values.GetHashCode();
				h ^= 907843840 + defaultValue.GetHashCode();
				// Zero is replaced by TYPE_HASH so the lazy cache stays valid.
				hash = h!=0? h : TYPE_HASH;
			}
			return hash;
		}

	     
		// CLONE
		
		public new virtual object
		MemberwiseClone() {
			// The copy is shallow: the clone shares values, defaultValue and the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
