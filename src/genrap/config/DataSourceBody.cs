/*
 * Wraps the connection details of a data source as a tagged value with a single case, ODBC, stored
 * as variant 0 with an ODBCDriverInfo payload. createOdbc takes an already built ODBCDriverInfo,
 * while mkOdbc first builds one from a name, parameters and a driver kind. Callers check isOdbc
 * before calling asOdbc. Equality requires the same variant and a payload that is equal by its
 * Equals method.
 */
namespace genrap.config {
	using schema.runtime;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using java.lang;
	using java.util;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DataSourceBody : ImmObject {
	
		private const int TYPE_HASH = 2051021767;
	
		private int hash = 0;
		private readonly int variant;
		private readonly object value;
	
		/// <summary>
		/// Every instance carries a payload, so a null value fails here.
		/// </summary>
		private DataSourceBody(int variant, object value) {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
	
		public static DataSourceBody createOdbc(ODBCDriverInfo value) {
			return new DataSourceBody(0, value);
		}
	
		public static DataSourceBody mkOdbc(string name, ODBCParameters parameters, ODBCDriverKind kind) {
			return DataSourceBody.createOdbc(ODBCDriverInfo.create(name, parameters, kind));
		}
	
		public virtual bool isOdbc() {
			return this.variant == 0;
		}
	
		public virtual ODBCDriverInfo asOdbc() {
			SchemaException.ensure(this.isOdbc());
			return ((ODBCDriverInfo)this.value);
		}
	
		public virtual void match() {
			if (this.isOdbc()) { }
			else
			throw Err.errM(this);
		}
	
		public virtual void matchUnpack() {
			// Any variant other than 0 ends with Err.errM, whose result is thrown.
			if (this.isOdbc()) asOdbc();
			else
			throw Err.errM(this);
		}
	
		public override string ToString() {
			if (this.isOdbc()) return new StringBuffer().append("odbc(").append(this.asOdbc()).append(")").ToString();
			throw SchemaException.err();
		}
	
		public virtual bool eq(DataSourceBody obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			if (this.variant == obj.variant && ((this.value == null) ? ((obj.value == null)) : (this.value.Equals(obj.value)))) return true;
			return false;
		}
	
		public override bool Equals(object obj) {
			return obj is DataSourceBody && eq((DataSourceBody)obj);
		}
	
		public override int GetHashCode() {
			if (hash == 0) {
				// For the ODBC case the seed is 0*(0-79)+1601 = 1601, which is XORed with the
				// payload's hash; a zero total is stored as TYPE_HASH.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
					h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
				else
					h ^= TYPE_HASH;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	
	}
}
