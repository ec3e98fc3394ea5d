/*
 * Represents the result of a plain SQL query as one of four immutable variants: connection error
 * (0), SQL error with a DataErrorInfo (1), data with a SqlRowset (2) and cancel (3). The unit
 * variants are shared singletons, while the others are created fresh and must hold a non-null
 * payload. Values compare and hash by variant number plus payload, and the hash is cached after
 * its first computation.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl_sql.sql.types {
public class SQLQueryResult : ImmObject {
	private const int TYPE_HASH = 282215543;
	private int hash = 0;

	/// <summary>
	/// Returned by every createConnectionError call, so no new object is allocated for this
	/// variant.
	/// </summary>
	private static readonly SQLQueryResult CONST_CONNECTIONERROR = new SQLQueryResult(0 /* variant nb */);

	private static readonly SQLQueryResult CONST_CANCEL = new SQLQueryResult(3 /* variant nb */);

	private readonly int variant;
	private readonly System.Object value;

	private SQLQueryResult(int variant) {
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// The ensure throws on a null payload, which keeps eq's null branch limited to the unit
	/// variants.
	/// </summary>
	private SQLQueryResult(int variant, System.Object value) {
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static SQLQueryResult createConnectionError() {
		return CONST_CONNECTIONERROR;
	}

	public static SQLQueryResult createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo value) {
		return (new SQLQueryResult(1 /* variant nb */, value));
	}

	public static SQLQueryResult createData(genrap.odl_sql.sql.types.SqlRowset value) {
		return (new SQLQueryResult(2 /* variant nb */, value));
	}

	public static SQLQueryResult createCancel() {
		return CONST_CANCEL;
	}

	public virtual bool isConnectionError() {
		return variant == 0;
	}
	public virtual bool isSqlError() {
		return variant == 1;
	}
	public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asSqlError() {
		schema.runtime.err.SchemaException.ensure(isSqlError());
		return (genrap.odl.intf.types.datatypes.DataErrorInfo)value;
	}
	public virtual bool isData() {
		return variant == 2;
	}
	/// <summary>
	/// Fails through SchemaException.ensure unless the variant is 2 (data).
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowset asData() {
		schema.runtime.err.SchemaException.ensure(isData());
		return (genrap.odl_sql.sql.types.SqlRowset)value;
	}
	public virtual bool isCancel() {
		return variant == 3;
	}
	/// <summary>
	/// Throws via ocean.common.Err.errM if the variant is not one of 0 to 3.
	/// </summary>
	public virtual void match() {
		if (isConnectionError()) {
			// nothing to unpack
		} else if (isSqlError()) {
		} else if (isData()) {
		} else if (isCancel()) {
		} else {
			throw ocean.common.Err.errM(this);
		}
	}
	public virtual void matchUnpack() {
		if (isConnectionError()) {
			// nothing to unpack
		} else if (isSqlError()) {
			asSqlError();
		} else if (isData()) {
			asData();
		} else if (isCancel()) {
		} else {
			throw ocean.common.Err.errM(this);
		}
	}

	/// <summary>
	/// Produces for example "data([...])", with rows rendered by SqlRowset's ToString. A variant
	/// outside 0 to 3 throws SchemaException.err().
	/// </summary>
	public override System.String ToString() {
		if (isConnectionError()) return "connectionError";
		if (isSqlError()) return "sqlError(" + (asSqlError()) + ")";
		if (isData()) return "data(" + (asData()) + ")";
		if (isCancel()) return "cancel";
		throw schema.runtime.err.SchemaException.err();
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SQLQueryResult obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return variant == obj.variant && ((value == null)? (obj.value == null)	/* unit type has both == null */: ((obj.value != null) && value.Equals(obj.value)))
		;
	}
	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SQLQueryResult && eq((genrap.odl_sql.sql.types.SQLQueryResult)obj);
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int hashTmp;
			// Variant 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373 before the XOR
			// with the payload hash or TYPE_HASH.
			hashTmp = variant * (variant - 79) + 1601;
			if (value != null) {
				hashTmp ^= (value).GetHashCode();
			} else {
				hashTmp ^= TYPE_HASH;
			}
			// A zero hash becomes TYPE_HASH, since zero marks an empty cache.
			hash = hashTmp != 0 ? hashTmp : TYPE_HASH;
		}
		return hash;
	}
}
}
