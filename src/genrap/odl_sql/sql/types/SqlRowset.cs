/*
 * Defines two immutable collections. SqlRowset is a list of SqlRow values built up through add.
 * SqlRowsetArray is a sequence of SqlRowset values that also offers put, insert, remove, move and
 * concat. Each changing method wraps the result of the matching call on the inner array in a new
 * object and leaves the receiver as it was. Equality, hashing and lookup all delegate to the inner
 * array, and ToString lists the elements in brackets separated by commas.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types {
public class SqlRowset : ImmObject {
	public static readonly genrap.odl_sql.sql.types.SqlRowset EMPTY = new SqlRowset();

	private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

	private SqlRowset(schema.runtime.@internal.datatypes.ListObjectArray arr) {
		this.arr = arr;
	}

	public SqlRowset() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO) {
	}

	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SqlRowset && eq((genrap.odl_sql.sql.types.SqlRowset)obj);
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SqlRowset obj) {
		if (obj == null) return false;
		if (this == obj) return true;
		return arr.Equals(obj.arr);
	}

	public virtual int size() {
		return arr.size();
	}

	/// <summary>
	/// Rejects null rows and returns a new rowset; the original still has its old size.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowset add(genrap.odl_sql.sql.types.SqlRow elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new SqlRowset(arr.add(elem));
	}

	/// <summary>
	/// Casts the stored element back to SqlRow, and add only ever stores SqlRow values.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRow get(int ix) {
		return (genrap.odl_sql.sql.types.SqlRow)arr.get(ix);
	}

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

/// <summary>
/// Unlike SqlRowset, this type stores an ObjectArray and exposes positional edits as well as
/// appending.
/// </summary>
public class SqlRowsetArray : ImmObject {
	public static readonly genrap.odl_sql.sql.types.SqlRowsetArray EMPTY = new SqlRowsetArray();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private SqlRowsetArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
		this.arr = arr;
	}

	public SqlRowsetArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
	}

	public override bool Equals(System.Object obj) {
		return obj is genrap.odl_sql.sql.types.SqlRowsetArray && eq((genrap.odl_sql.sql.types.SqlRowsetArray)obj);
	}
	public virtual bool eq(genrap.odl_sql.sql.types.SqlRowsetArray obj) {
		if (obj == null) return false;
		return arr.Equals(obj.arr);
	}

	public virtual int size() {
		return arr.size();
	}

	public virtual genrap.odl_sql.sql.types.SqlRowsetArray add(genrap.odl_sql.sql.types.SqlRowset elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new SqlRowsetArray(arr.add(elem));
	}

	/// <summary>
	/// Replaces the element at index i in a new array. A null element fails the ensure, and the
	/// index handling belongs to ObjectArray.put.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowsetArray put(int i, genrap.odl_sql.sql.types.SqlRowset elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new SqlRowsetArray(arr.put(i, elem));
	}

	public virtual genrap.odl_sql.sql.types.SqlRowsetArray insert(int pos, genrap.odl_sql.sql.types.SqlRowset elem) {
		schema.runtime.err.SchemaException.ensure(elem != null);
		return new SqlRowsetArray(arr.insert(pos, elem));
	}

	/// <summary>
	/// No null check is needed here. The index range is left to ObjectArray.remove, and to
	/// ObjectArray.move for move.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowsetArray remove(int index) {
		return new SqlRowsetArray(arr.remove(index));
	}

	public virtual genrap.odl_sql.sql.types.SqlRowsetArray move(int oldpos, int newpos) {
		return new SqlRowsetArray(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's elements to this array in order, one add at a time, with each add giving a new
	/// instance. For example, [a] concat [b, c] yields [a, b, c] after two adds, and an empty obj
	/// returns this object itself.
	/// </summary>
	public virtual genrap.odl_sql.sql.types.SqlRowsetArray concat(genrap.odl_sql.sql.types.SqlRowsetArray obj) {
		genrap.odl_sql.sql.types.SqlRowsetArray res = this;
		for (int i = 0;i < obj.size();i++)
			res = res.add((genrap.odl_sql.sql.types.SqlRowset)obj.get(i));
		return res;
	}

	public virtual genrap.odl_sql.sql.types.SqlRowset get(int ix) {
		return (genrap.odl_sql.sql.types.SqlRowset)arr.get(ix);
	}

	/// <summary>
	/// Delegates to ObjectArray.find, which decides both how elements are matched and what a miss
	/// returns.
	/// </summary>
	public virtual int find(genrap.odl_sql.sql.types.SqlRowset elem) {
		return arr.find(elem);
	}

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
