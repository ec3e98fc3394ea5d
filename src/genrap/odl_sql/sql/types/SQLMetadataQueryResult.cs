/*
 * Represents the result of a column-metadata query as one of four immutable variants: connection
 * error (0), SQL error carrying a DataErrorInfo (1), data carrying ColsMetadata (2) and cancel
 * (3). The two variants without a payload are shared static instances. The factories for the other
 * two build a new object that must hold a non-null value. Callers test the variant with the is*
 * methods before reading the payload through the matching as* accessor, which fails on any other
 * variant.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl_sql.sql.types {
public class SQLMetadataQueryResult : ImmObject {
	private const int TYPE_HASH = -1895998520;
	private int hash = 0;

	/// <summary>
	/// Shared singleton: createConnectionError returns this same object on every call, so two
	/// connection-error results are also reference-equal.
	/// </summary>
	private static readonly SQLMetadataQueryResult CONST_CONNECTIONERROR = new SQLMetadataQueryResult(0 /* variant nb */);

	private static readonly SQLMetadataQueryResult CONST_CANCEL = new SQLMetadataQueryResult(3 /* variant nb */);

	private readonly int variant;
	private readonly System.Object value;

	private SQLMetadataQueryResult(int variant) {
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Only the payload variants use this constructor. The ensure rejects a null payload, so value
	/// is null exactly for the unit variants, which eq and GetHashCode rely on.
	/// </summary>
	private SQLMetadataQueryResult(int variant, System.Object value) {
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static SQLMetadataQueryResult createConnectionError() {
		return CONST_CONNECTIONERROR;
	}

	public static SQLMetadataQueryResult createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo value) {
		return (new SQLMetadataQueryResult(1 /* variant nb */, value));
	}

	public static SQLMetadataQueryResult createData(genrap.odl_sql.sql.types.ColsMetadata value) {
		return (new SQLMetadataQueryResult(2 /* variant nb */, value));
	}

	public static SQLMetadataQueryResult createCancel() {
		return CONST_CANCEL;
	}

	public virtual bool isConnectionError() {
		return variant == 0;
	}
	public virtual bool isSqlError() {
		return variant == 1;
	}
	/// <summary>
	/// Fails through SchemaException.ensure unless the variant is 1, so test isSqlError first.
	/// </summary>
	public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asSqlError() {
		schema.runtime.err.SchemaException.ensure(isSqlError());
		return (genrap.odl.intf.types.datatypes.DataErrorInfo)value;
	}
	public virtual bool isData() {
		return variant == 2;
	}
	public virtual genrap.odl_sql.sql.types.ColsMetadata asData() {
		schema.runtime.err.SchemaException.ensure(isData());
		return (genrap.odl_sql.sql.types.ColsMetadata)value;
	}
	public virtual bool isCancel() {
		return variant == 3;
	}
	/// <summary>
	/// Checks only that the variant is one of the four known numbers and throws via
	/// ocean.common.Err.errM for any other.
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
	/// <summary>
	/// Like match, but also calls the payload accessor for the two variants that carry one. The
	/// result is discarded, so the call only repeats the variant check inside the accessor.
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
	public virtual bool eq(genrap.odl_sql.sql.types.SQLMetadataQueryResult obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Equal only when the variant numbers match and the payloads are both null or equal by
		// Equals. A connection error and a cancel both have a null value, but they never compare
		// equal because their variants differ.
		return variant == obj.variant && ((value == null)? (obj.value == null)	/* unit type has both == null */: ((obj.value != null) && value.Equals(obj.value)))
		;
	}
	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SQLMetadataQueryResult && eq((genrap.odl_sql.sql.types.SQLMetadataQueryResult)obj);
	}
	public override int GetHashCode() {
		// A hash of zero means "not yet computed", so the value is worked out once and then
		// reused.
		if (hash == 0) {
			int hashTmp;
			// Variant seed: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373. Unit
			// variants then XOR the seed with TYPE_HASH, payload variants with the payload's hash.
			hashTmp = variant * (variant - 79) + 1601;
			if (value != null) {
				hashTmp ^= (value).GetHashCode();
			} else {
				hashTmp ^= TYPE_HASH;
			}
			// A zero result is replaced by TYPE_HASH so that the cache sentinel is never stored as
			// a real hash.
			hash = hashTmp != 0 ? hashTmp : TYPE_HASH;
		}
		return hash;
	}
}
}
