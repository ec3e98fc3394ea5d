/*
 * Holds an ordered list of SqlRowsetResult values in a readonly ObjectArray. Every editing method
 * returns a new SqlRowsetResultArray that wraps the ObjectArray returned by the matching
 * ObjectArray call, instead of changing this instance. add, put and insert reject null elements
 * through SchemaException.ensure before delegating; remove and move pass their indexes straight
 * through. Equality and hashing both defer to the wrapped ObjectArray, so two wrappers compare
 * exactly as the arrays they hold.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlRowsetResultArray : ImmObject
	{
		/// <summary>
		/// Shared empty instance; the public constructor wraps the same ObjectArray.ZERO, so both
		/// start from one empty backing array.
		/// </summary>
		public static readonly SqlRowsetResultArray EMPTY = new SqlRowsetResultArray(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private SqlRowsetResultArray(ObjectArray arr) {
			this.arr = arr;
		}
		public SqlRowsetResultArray()
			: this(ObjectArray.ZERO) {
		}
		public virtual bool eq(SqlRowsetResultArray obj) {
			return this.arr.Equals(obj.arr);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlRowsetResultArray && this.eq((SqlRowsetResultArray)obj) ? true : false);
		}
		public virtual System.Int32 size() {
			return this.arr.size();
		}
		public virtual SqlRowsetResultArray add(SqlRowsetResult elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetResultArray(this.arr.add(elem));
		}
		public virtual SqlRowsetResultArray put(System.Int32 i, SqlRowsetResult elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetResultArray(this.arr.put(i, elem));
		}
		public virtual SqlRowsetResultArray insert(System.Int32 pos, SqlRowsetResult elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetResultArray(this.arr.insert(pos, elem));
		}
		public virtual SqlRowsetResultArray remove(System.Int32 index) {
			return new SqlRowsetResultArray(this.arr.remove(index));
		}
		public virtual SqlRowsetResultArray move(System.Int32 oldpos, System.Int32 newpos) {
			return new SqlRowsetResultArray(this.arr.move(oldpos, newpos));
		}
		public virtual SqlRowsetResultArray concat(SqlRowsetResultArray obj) {
			SqlRowsetResultArray result = this;
			// Appends obj's elements one at a time through add, so each element gets the null
			// check. For example, a two-element array concatenated with a three-element one makes
			// three add calls and yields five elements in that order. Concatenating an empty array
			// returns this unchanged.
			for (int i = 0; i < obj.size(); ++i) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		public virtual SqlRowsetResult get(System.Int32 ix) {
			SqlRowsetResult result = (SqlRowsetResult)this.arr.get(ix);
			return result;
		}
		public virtual System.Int32 find(SqlRowsetResult elem) {
			return this.arr.find(elem);
		}
		public override System.String ToString() {
			System.Text.StringBuilder b = new System.Text.StringBuilder();
			b.Append("[");
			for (int i = 0; i < this.size(); ++i) {
				b.Append(this.get(i));
				if (i < this.size() - 1) {
					b.Append(", ");
				}
			}
			b.Append("]");
			return b.ToString();
		}
		public  override System.Int32 GetHashCode() {
			return this.arr.GetHashCode();
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
