/*
 * Defines two immutable value types for stored-procedure calls. SqlProc pairs a procedure name
 * with a SqlExprs argument list; it rejects nulls when built, and its set* methods return a new
 * instance instead of changing the receiver. SQLProcQueryResult holds one of four outcomes: cancel
 * (0), connection error (1), SQL error with a DataErrorInfo (2), or data with a
 * SqlRowsetWithMetaArray (3). This numbering differs from the other query result types, so variant
 * numbers mean different things across them. Both types compare by value through eq and cache
 * their hash lazily in a field.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.odl_sql.sql.types {
public class SqlProc : ImmObject {
	private const int TYPE_HASH = -309275100;
	private int hash = 0;
	
	private readonly System.String procname;

	private readonly genrap.odl_sql.sql.types.SqlExprs args;

	private SqlProc(System.String procname, genrap.odl_sql.sql.types.SqlExprs args) {
		this.procname = procname;
		this.args = args;
	}

	/// <summary>
	/// The only public way to build a SqlProc. Both ensures throw on null, and the set* methods
	/// check the same way, so every instance has non-null fields.
	/// </summary>
	public static SqlProc create(System.String procname, genrap.odl_sql.sql.types.SqlExprs args) {
		schema.runtime.err.SchemaException.ensure(procname != null);
		schema.runtime.err.SchemaException.ensure(args != null);
		return (new SqlProc(procname, args));
	}

	public virtual System.String getProcname() {
		return procname;
	}

	public virtual genrap.odl_sql.sql.types.SqlExprs getArgs() {
		return args;
	}

	/// <summary>
	/// Returns a copy with the new name and the same args. The receiver is unchanged, so callers
	/// must keep the returned object.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlProc setProcname(System.String procname) {
		schema.runtime.err.SchemaException.ensure(procname != null);
		return (new SqlProc(procname, args));
	}

	public virtual genrap.odl_sql.sql.types.SqlProc setArgs(genrap.odl_sql.sql.types.SqlExprs args) {
		schema.runtime.err.SchemaException.ensure(args != null);
		return (new SqlProc(procname, args));
	}

	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SqlProc && eq((genrap.odl_sql.sql.types.SqlProc)obj);
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SqlProc obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Names compare with string Equals, while arguments compare with SqlExprs.eq rather than
		// Equals.
		return eqProcname(this, obj) && eqArgs(this, obj);
	}
	
	private static bool eqProcname(genrap.odl_sql.sql.types.SqlProc o1, genrap.odl_sql.sql.types.SqlProc o2) {
		System.String v1 = o1.getProcname();
		System.String v2 = o2.getProcname();
		return v1 == null ? v2 == null /* unit type has both == null */ : v2 != null && v1.Equals(v2);
	}
	private static bool eqArgs(genrap.odl_sql.sql.types.SqlProc o1, genrap.odl_sql.sql.types.SqlProc o2) {
		genrap.odl_sql.sql.types.SqlExprs v1 = o1.getArgs();
		genrap.odl_sql.sql.types.SqlExprs v2 = o2.getArgs();
		return v1 == null ? v2 == null /* unit type has both == null */ : v2 != null && v1.eq(v2);
	}

	/// <summary>
	/// Builds "{procname=NAME, args=ARGS}", with the arguments rendered by SqlExprs' own ToString.
	/// For example, a name of p gives "{procname=p, args=" followed by the argument text and "}".
	/// </summary>
	public override System.String ToString() {
		System.Text.StringBuilder buf = new System.Text.StringBuilder();
		buf.Append("{");
		buf.Append("procname=");
		buf.Append(getProcname());
		buf.Append(", ");
		buf.Append("args=");
		buf.Append(getArgs());
		buf.Append("}");
		return buf.ToString();
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int hashTmp = TYPE_HASH;
			// Each field's hash gets its own constant offset before the XOR. Both fields are
			// non-null for every instance, so these GetHashCode calls do not hit null.
			hashTmp ^= (((System.String) procname).GetHashCode()) + 1790687281;
			hashTmp ^= ((args).GetHashCode()) + -606196179;
			// A zero hash is swapped for TYPE_HASH so the lazy-cache sentinel stays unambiguous.
			hash = hashTmp != 0 ? hashTmp : TYPE_HASH;
		}
		return hash;
	}
}

public class SQLProcQueryResult : ImmObject {
	private const int TYPE_HASH = 1541992001;
	private int hash = 0;

	/// <summary>
	/// Unlike the sibling result types, cancel is variant 0 and connection error is variant 1 here.
	/// Both are shared singletons returned by their factories.
	/// </summary>
	private static readonly SQLProcQueryResult CONST_CANCEL = new SQLProcQueryResult(0 /* variant nb */);

	private static readonly SQLProcQueryResult CONST_CONNECTIONERROR = new SQLProcQueryResult(1 /* variant nb */);

	private readonly int variant;
	private readonly System.Object value;

	private SQLProcQueryResult(int variant) {
		this.variant = variant;
		this.value = null;
	}
	/// <summary>
	/// Used by createSqlError and createData. A null payload fails the ensure, which keeps value
	/// null only for the two unit variants.
	/// </summary>
	private SQLProcQueryResult(int variant, System.Object value) {
		schema.runtime.err.SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}

	public static SQLProcQueryResult createCancel() {
		return CONST_CANCEL;
	}

	public static SQLProcQueryResult createConnectionError() {
		return CONST_CONNECTIONERROR;
	}

	public static SQLProcQueryResult createSqlError(genrap.odl.intf.types.datatypes.DataErrorInfo value) {
		return (new SQLProcQueryResult(2 /* variant nb */, value));
	}

	public static SQLProcQueryResult createData(genrap.odl_sql.sql.types.SqlRowsetWithMetaArray value) {
		return (new SQLProcQueryResult(3 /* variant nb */, value));
	}

	public virtual bool isCancel() {
		return variant == 0;
	}
	public virtual bool isConnectionError() {
		return variant == 1;
	}
	public virtual bool isSqlError() {
		return variant == 2;
	}
	public virtual genrap.odl.intf.types.datatypes.DataErrorInfo asSqlError() {
		schema.runtime.err.SchemaException.ensure(isSqlError());
		return (genrap.odl.intf.types.datatypes.DataErrorInfo)value;
	}
	public virtual bool isData() {
		return variant == 3;
	}
	/// <summary>
	/// Fails through SchemaException.ensure unless the variant is 3 (data), so test isData first.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowsetWithMetaArray asData() {
		schema.runtime.err.SchemaException.ensure(isData());
		return (genrap.odl_sql.sql.types.SqlRowsetWithMetaArray)value;
	}
	/// <summary>
	/// Accepts variants 0 to 3 and throws via ocean.common.Err.errM for any other number.
	/// </summary>
	public virtual void match() {
		if (isCancel()) {
			// nothing to unpack
		} else if (isConnectionError()) {
			// nothing to unpack
		} else if (isSqlError()) {
		} else if (isData()) {
		} else {
			throw ocean.common.Err.errM(this);
		}
	}
	/// <summary>
	/// Also runs the payload accessor for variants 2 and 3 and discards the result, which only
	/// re-checks the variant.
	/// </summary>
	public virtual void matchUnpack() {
		if (isCancel()) {
			// nothing to unpack
		} else if (isConnectionError()) {
			// nothing to unpack
		} else if (isSqlError()) {
			asSqlError();
		} else if (isData()) {
			asData();
		} else {
			throw ocean.common.Err.errM(this);
		}
	}

	public override System.String ToString() {
		if (isCancel()) return "cancel";
		if (isConnectionError()) return "connectionError";
		if (isSqlError()) return "sqlError(" + (asSqlError()) + ")";
		if (isData()) return "data(" + (asData()) + ")";
		throw schema.runtime.err.SchemaException.err();
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SQLProcQueryResult obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		// Requires the same variant number and payloads that are both null or equal by Equals. The
		// two unit variants are singletons, so the reference test above already covers equal unit
		// values.
		return variant == obj.variant && ((value == null)? (obj.value == null)	/* unit type has both == null */: ((obj.value != null) && value.Equals(obj.value)))
		;
	}
	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SQLProcQueryResult && eq((genrap.odl_sql.sql.types.SQLProcQueryResult)obj);
	}
	public override int GetHashCode() {
		if (hash == 0) {
			int hashTmp;
			// Seeds: cancel 0 gives 1601, connection error 1 gives 1523, SQL error 2 gives 1447,
			// data 3 gives 1373. Unit variants XOR the seed with TYPE_HASH, the others with the
			// payload hash.
			hashTmp = variant * (variant - 79) + 1601;
			if (value != null) {
				hashTmp ^= (value).GetHashCode();
			} else {
				hashTmp ^= TYPE_HASH;
			}
			// Zero is mapped to TYPE_HASH because zero marks an uncomputed hash.
			hash = hashTmp != 0 ? hashTmp : TYPE_HASH;
		}
		return hash;
	}
}
}
