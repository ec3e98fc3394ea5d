/*
 * Keeps an immutable row of SqlScalar values in a ListObjectArray. add returns a new row with one
 * more element, and equality and hashing are handed to that array.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types {
public class SqlRow : ImmObject {
	/// <summary>
	/// Shared empty row, starting from ListObjectArray.ZERO just like the public constructor.
	/// </summary>
	public static readonly genrap.odl_sql.sql.types.SqlRow EMPTY = new SqlRow();

	private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

	private SqlRow(schema.runtime.@internal.datatypes.ListObjectArray arr) {
		this.arr = arr;
	}

	public SqlRow() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
	}

	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SqlRow && eq((genrap.odl_sql.sql.types.SqlRow)obj);
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SqlRow obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return arr.Equals(obj.arr);
	}

	public virtual int size() {
		return arr.size();
	}

	/// <summary>
	/// Rejects null elements. The receiver keeps its old contents, so callers must keep or chain
	/// the returned row.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRow add(genrap.odl_sql.sql.types.SqlScalar elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new SqlRow(arr.add(elem));
	}

	public virtual genrap.odl_sql.sql.types.SqlScalar get(int ix) {
		return (genrap.odl_sql.sql.types.SqlScalar)arr.get(ix);
	}

	/// <summary>
	/// Writes the elements comma-separated inside brackets: two scalars a and b give "[a, b]", and
	/// an empty row gives "[]".
	/// </summary>
	public override System.String ToString() {
		System.Text.StringBuilder buf = new System.Text.StringBuilder();
		buf.Append("[");
		for (int i = 0; i < this.size(); i++) {
			buf.Append(this.get(i));
			if (i < this.size() - 1)
				buf.Append(", ");
		}
		buf.Append("]");
		return buf.ToString();
	}
	public override int GetHashCode() {
		return arr.GetHashCode();
	}
}
}
