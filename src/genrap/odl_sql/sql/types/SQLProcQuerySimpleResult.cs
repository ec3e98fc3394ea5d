/*
 * Holds the result of a stored-procedure query that yields one rowset with its column metadata, as
 * one of four immutable variants: connection error (0), SQL error with a DataErrorInfo (1), data
 * with a SqlRowsetWithMetadata (2) and cancel (3). The unit variants are shared singletons, while
 * the payload variants are built fresh and must carry a non-null value. mkData lets a caller pass
 * the metadata and the rowset separately and wraps them before calling the data factory.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl_sql.sql.types {
public class SQLProcQuerySimpleResult : ImmObject {
	private const int TYPE_HASH = 2078167955;
	private int hash = 0;

	private static readonly SQLProcQuerySimpleResult CONST_CONNECTIONERROR = new SQLProcQuerySimpleResult(0 /* variant nb */);

	private static readonly SQLProcQuerySimpleResult CONST_CANCEL = new SQLProcQuerySimpleResult(3 /* variant nb */);

	private readonly int variant;
	private readonly System.Object value;

	private SQLProcQuerySimpleResult(int variant) {
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// A null payload fails the ensure, so only the unit variants ever have a null value.
	/// </summary>
	private SQLProcQuerySimpleResult(int variant, System.Object value) {
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static SQLProcQuerySimpleResult createConnectionError() {
		return CONST_CONNECTIONERROR;
	}

	public static SQLProcQuerySimpleResult createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo value) {
		return (new SQLProcQuerySimpleResult(1 /* variant nb */, value));
	}

	public static SQLProcQuerySimpleResult createData(genrap.odl_sql.sql.types.SqlRowsetWithMetadata value) {
		return (new SQLProcQuerySimpleResult(2 /* variant nb */, value));
	}

	public static SQLProcQuerySimpleResult createCancel() {
		return CONST_CANCEL;
	}

	/// <summary>
	/// Wraps the two parts with SqlRowsetWithMetadata.create and passes the result to createData.
	/// Any checks made by that create apply before the data variant is built.
	/// </summary>
	public static SQLProcQuerySimpleResult mkData(genrap.odl_sql.sql.types.ColsMetadata colsMetadata, genrap.odl_sql.sql.types.SqlRowset rowset) {
		return SQLProcQuerySimpleResult.createData(genrap.odl_sql.sql.types.SqlRowsetWithMetadata.create(colsMetadata, rowset));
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
	/// Fails through SchemaException.ensure unless the variant is 2, so call isData first.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowsetWithMetadata asData() {
		schema.runtime.err.SchemaException.ensure(isData());
		return (genrap.odl_sql.sql.types.SqlRowsetWithMetadata)value;
	}
	public virtual bool isCancel() {
		return variant == 3;
	}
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
	/// <summary>
	/// For SQL error and data it also calls the accessor and drops the result, which repeats the
	/// variant check. Any unknown number throws via ocean.common.Err.errM.
	/// </summary>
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

	public override System.String ToString() {
		if (isConnectionError()) return "connectionError";
		if (isSqlError()) return "sqlError(" + (asSqlError()) + ")";
		if (isData()) return "data(" + (asData()) + ")";
		if (isCancel()) return "cancel";
		throw schema.runtime.err.SchemaException.err();
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SQLProcQuerySimpleResult obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Same variant plus payloads that are both null or equal by Equals. A connection error
		// never equals a cancel, because their variant numbers differ.
		return variant == obj.variant && ((value == null)? (obj.value == null)	/* unit type has both == null */: ((obj.value != null) && value.Equals(obj.value)))
		;
	}
	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SQLProcQuerySimpleResult && eq((genrap.odl_sql.sql.types.SQLProcQuerySimpleResult)obj);
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int hashTmp;
			// Seed values: variant 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373. The
			// seed is then XORed with the payload hash, or with TYPE_HASH when there is no
			// payload.
			hashTmp = variant * (variant - 79) + 1601;
			if (value != null) {
				hashTmp ^= (value).GetHashCode();
			} else {
				hashTmp ^= TYPE_HASH;
			}
			// Avoids storing zero, which the check above reads as "not computed".
			hash = hashTmp != 0 ? hashTmp : TYPE_HASH;
		}
		return hash;
	}
}
}
