/*
 * Models a key's kind as a tagged value: variant 0 is primary, 1 is unique, and 2 is foreign,
 * which carries an ISQName in value. Primary and unique are shared instances made by the static
 * constructor, while each createForeign call makes a new object. asForeign unwraps the name only
 * after checking the variant, and eq compares the variant first and then the payload.
 */
namespace genrap.odl_sql.metadata.types {
	
	
	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class ISKeyType : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 673392047;
		private int hash;
		private readonly int variant;
		private readonly object value;
		
		private ISKeyType(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Filled in by the static constructor at the end of the class, which runs before any
		/// factory hands them out.
		/// </summary>
		private static readonly ISKeyType CONST_PRIMARY;
		
		private static readonly ISKeyType CONST_UNIQUE;
		
		/// <summary>
		/// Only createForeign calls this constructor, and ensure rejects a null name there.
		/// </summary>
		private ISKeyType(int variant, object value) {
			this.hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static ISKeyType createPrimary() {
			return CONST_PRIMARY;
		}
		
		public static ISKeyType createUnique() {
			return CONST_UNIQUE;
		}
		
		public static ISKeyType createForeign(ISQName value) {
			return new ISKeyType(2, value);
		}
		
		/// <summary>
		/// Builds the ISQName from its parts, passing packageNameOrNull through as given.
		/// </summary>
		public static ISKeyType mkForeign(string name, 
				string schema, 
				string packageNameOrNull) {
			return createForeign(ISQName.create(name, schema, packageNameOrNull));
		}
		
		public virtual bool isPrimary() {
			return (variant == 0);
		}
		
		public virtual bool isUnique() {
			return (variant == 1);
		}
		
		public virtual bool isForeign() {
			return (variant == 2);
		}
		
		/// <summary>
		/// Primary and unique fail the ensure check, so callers test isForeign first.
		/// </summary>
		public virtual ISQName asForeign() {
			schema.runtime.err.SchemaException.ensure(this.isForeign());
			return ((ISQName)(value));
		}
		
		public virtual void match() {
			if (this.isPrimary()) {
			}
			else {
				if (this.isUnique()) {
				}
				else {
					if (this.isForeign()) {
					}
					else {
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		/// <summary>
		/// Like match, but for a foreign key it also calls asForeign and discards the result, which
		/// runs the variant check inside asForeign.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isPrimary()) {
			}
			else {
				if (this.isUnique()) {
				}
				else {
					if (this.isForeign()) {
						this.asForeign();
					}
					else {
						throw ocean.common.Err.errM(this);
					}
				}
			}
		}
		
		public override string ToString() {
			if (this.isPrimary()) {
				return "primary";
			}
			if (this.isUnique()) {
				return "unique";
			}
			if (this.isForeign()) {
				return new java.lang.StringBuffer().append("foreign(").append(this.asForeign()).append(")").ToString();
			}
			throw schema.runtime.err.SchemaException.err();
		}
		
		public virtual bool eq(ISKeyType obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// Primary and unique compare by variant alone, because their value is null. Foreign
			// keys compare names with Equals, so two createForeign calls with equal names give
			// equal objects.
			if ((variant == obj.variant)) {
				if ((value == null)) {
					return (obj.value == null);
				}
				return ((obj.value != null) 
							&& value.Equals(obj.value));
			}
			return false;
		}
		
		public override bool Equals(object obj) {
			return ((obj is ISKeyType) && this.eq(((ISKeyType)(obj))));
		}
		
		public override int GetHashCode() {
			if ((hash == 0)) {
				// Variant 0 gives 0*(-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 = 1523, and
				// variant 2 gives 2*(-77)+1601 = 1447. The first two are then XORed with
				// TYPE_HASH, and a foreign key is XORed with its name's hash.
				int r = ((variant * (variant - 79)) + 1601);
				if ((value != null)) {
					r = (r ^ ((value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
				}
				else {
					r = (r ^ TYPE_HASH);
				}
				hash = ((r != 0) ? r : TYPE_HASH);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		static ISKeyType() {
			CONST_PRIMARY = new ISKeyType(0);
			CONST_UNIQUE = new ISKeyType(1);
		}
	}
}
