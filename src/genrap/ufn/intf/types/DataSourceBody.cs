/*
 * Holds an ODBC driver description as a tagged value: a variant number plus a payload, where 0 is
 * the only variant this class creates. mkOdbc builds the ODBCDriverInfo and hands it to
 * createOdbc, and asOdbc checks the variant before casting. Equality and hashing go by the variant
 * plus the payload's own Equals and hash.
 */
using genrap.ufn.intf.types;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using java.lang;

namespace genrap.ufn.intf.types {

public class DataSourceBody : ImmObject {

	private readonly int variant;

	private readonly object value;

	/// <summary>
	/// Only createOdbc calls this, always with variant 0; value must be non-null.
	/// </summary>
	private  DataSourceBody(int variant, object value) {
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static DataSourceBody createOdbc(ODBCDriverInfo value) {
		return new  DataSourceBody(0, value);
	}

	public static DataSourceBody mkOdbc(string name, ODBCParameters parameters, ODBCDriverKind kind) {
		ODBCDriverInfo value = ODBCDriverInfo.create(name, parameters, kind);
		return createOdbc(value);
	}

	public virtual bool isOdbc() {
		return variant == 0;
	}

	public virtual ODBCDriverInfo asOdbc() {
		SchemaException.ensure(isOdbc());
		return (ODBCDriverInfo)value;
	}

	/// <summary>
	/// Does nothing for variant 0 and throws Err.errM for any other variant number.
	/// </summary>
	public virtual void match() {
		if (isOdbc()) {
		} else {
			throw Err.errM(this);
		}
	}

	/// <summary>
	/// Like match, but also runs asOdbc, which re-checks the variant and casts the payload.
	/// </summary>
	public virtual void matchUnpack() {
		if (isOdbc()) {
			asOdbc();
		} else {
			throw Err.errM(this);
		}
	}

	public override string ToString() {
		if (isOdbc()) {
			return new StringBuffer().append("odbc(").append((object)asOdbc()).append(")").ToString();
		} else {
			throw SchemaException.err();
		}
	}

	public virtual bool eq(DataSourceBody obj) {
		if (obj == null) {
			return false;
		}
		if (this == obj) {
			return true;
		}
		// The variants must match before the payloads are compared, and the payload comparison
		// uses ODBCDriverInfo's Equals.
		return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
	}

	public override bool Equals(object obj) {
		return obj is DataSourceBody && eq((DataSourceBody)obj);
	}

	public override int GetHashCode() {
		if (hash == 0) {
			// For variant 0 the seed is 0*(0-79)+1601 = 1601, which is then XORed with the payload
			// hash; a zero result is stored as TYPE_HASH.
			int h = variant * (variant - 79) + 1601;
			if ((value != null)) {
				h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
			} else {
				h ^= TYPE_HASH;
			}
			hash = ((h) != 0 ? (h) : TYPE_HASH);
		}
		return hash;
	}

	private const int TYPE_HASH = 2051021767;

	private int hash;

	public new virtual object MemberwiseClone() {
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}

}
