/*
 * Holds a SQL scalar as an optional string value plus an isString flag, as an immutable value
 * whose setters return new instances. Unlike the other record types here, the value may be null:
 * create and setValue accept null, and equality, hashing and ToString each handle that case.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlScalar : ImmObject
	{
		private const int TYPE_HASH = - 788998342; // The hashcode of instance of an object with fields 'value', 'isString'.
		private int hash;
		private readonly System.String value;
		private readonly System.Boolean isString;
		private SqlScalar(System.String value, System.Boolean isString) {
			this.value = value;
			this.isString = isString;
		}
		public static SqlScalar create(System.String valueOrNull, System.Boolean isString) {
			SchemaException.ensure(true);
			return new SqlScalar(valueOrNull, isString);
		}
		public virtual System.String tryGetValue() {
			return this.value;
		}
		public virtual System.Boolean getIsString() {
			return this.isString;
		}
		public virtual SqlScalar setValue(System.String valueOrNull) {
			return new SqlScalar(valueOrNull, this.isString);
		}
		public virtual SqlScalar setIsString(System.Boolean isString) {
			SchemaException.ensure(true);
			return new SqlScalar(this.value, isString);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlScalar && this.eq((SqlScalar)obj) ? true : false);
		}
		public virtual bool eq(SqlScalar obj) {
			return 
				obj != null && (this == obj || 
				(eqValue(this, obj) && eqIsString(this, obj)));
		}
		/// <summary>
		/// Null-safe: two null values are equal, a null and a non-null are not, and otherwise
		/// String.Equals compares them ordinally.
		/// </summary>
		private static System.Boolean eqValue(SqlScalar o1, SqlScalar o2) {
			System.String v1 = o1.tryGetValue();
			System.String v2 = o2.tryGetValue();
			return (v1 == null ? v2 == null : (v2 != null && v1.Equals(v2)) ? true : false);
		}
		private static System.Boolean eqIsString(SqlScalar o1, SqlScalar o2) {
			bool v1 = o1.getIsString();
			bool v2 = o2.getIsString();
			return (v1 == v2 ? true : false);
		}
		/// <summary>
		/// Output looks like "{value=…, isString=…}".
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer b = new java.lang.StringBuffer();
			b.append("{");
			b.append("value=");
			b.append(this.tryGetValue());
			b.append(", ");
			b.append("isString=");
			b.append(this.getIsString());
			b.append("}");
			return b.ToString();
		}
		public  override System.Int32 GetHashCode() {
			if (this.hash == 0) {
				int result = TYPE_HASH;
				// A null value contributes only the constant, so a null value and a value whose
				// StringImpl.hashCode is 0 hash alike. isString then changes the result by one of
				// two different constants.
				result ^= this.value != null ? StringImpl.hashCode(this.value) + - 1593319903 : - 1593319903;
				result ^= !this.isString ? 1717336276 : - 1717336277;
				// A zero result is swapped for TYPE_HASH so that the cache field, where zero means
				// unset, still records it.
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
