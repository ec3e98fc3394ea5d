using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
	// A driver that can be specified for logical connectors and external views.
	// The default driver means that the driver is supplied by the gBC top model.
	// The named drivers are driver names that are known to the engine,
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLTableDriver : ImmObject
	{
		private const int TYPE_HASH = 1417763592; // The hashcode of an object containing no data.
		private int hash;
		private static readonly SQLTableDriver CONST_DEFAULT = new SQLTableDriver(0);
		private readonly int variant;
		private readonly object value;
		public static SQLTableDriver createDefault() {
			return CONST_DEFAULT;
		}
		/// <summary>
		/// A null name throws in the constructor.
		/// </summary>
		public static SQLTableDriver createNamed(System.String value) {
			return new SQLTableDriver(1, value);
		}
		private SQLTableDriver(int variant) {
			this.variant = variant;
			this.value = null;
		}
		private SQLTableDriver(int variant, object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public virtual bool isDefault() {
			return (variant == 0 ? true : false);
		}
		public virtual bool isNamed() {
			return (variant == 1 ? true : false);
		}
		/// <summary>
		/// Throws unless this is the named variant.
		/// </summary>
		public virtual System.String asNamed() {
			SchemaException.ensure(this.isNamed());
			return (System.String)this.value;
		}
		// matches variants of this object subclass and does nothing with the fields
		public virtual void match() {
			if (this.isDefault()) {
			}
			else if (this.isNamed()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		// matches variants of this object subclass and unpacks fields.
		// because of side effects in the unpacking, some unused fields may not be unpacked!
		public virtual void matchUnpack() {
			if (this.isDefault()) {
			} else if (this.isNamed()) {
				asNamed();
			} else {
				throw Err.errM(this);
			}
		}
		/// <summary>
		/// Named drivers print as "named(" + name + ")"; an unknown variant throws.
		/// </summary>
		public override System.String ToString() {
			if (this.isDefault()) {
				return "default";
			}
			else if (this.isNamed()) {
				return new System.Text.StringBuilder().Append(
					"named(").Append(this.asNamed()).Append(")").ToString();
			}
			else {
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// Default instances are equal to each other; named ones are equal when their names are
		/// equal.
		/// </summary>
		public virtual bool eq(SQLTableDriver obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			if (this.variant == obj.variant) {
				if (this.value == null) {
					return obj.value == null;
				}
				return obj.value != null && this.value.Equals(obj.value);
			}
			return false;
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SQLTableDriver && this.eq((SQLTableDriver)obj) ? true : false);
		}
		/// <summary>
		/// Lazy hash cached with zero meaning "not computed". Default: 1601 ^ TYPE_HASH; named:
		/// 1523 ^ the name's string hash.
		/// </summary>
		public  override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				int result = this.variant * (this.variant - 79) + 1601;
				if (this.value != null) {
					result ^= 
						this.value is System.String ? StringImpl.hashCode((System.String)this.value) : ObjectImpl.hashCode(
							this.value);
				}
				else {
					result ^= TYPE_HASH;
				}
				// A computed zero is stored as TYPE_HASH so the cache check stays valid.
				this.hash = result != 0 ? result : TYPE_HASH;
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
