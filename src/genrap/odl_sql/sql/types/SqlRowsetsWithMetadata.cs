/*
 * An immutable, ordered collection of SqlRowsetWithMetadata backed by a readonly ObjectArray. It
 * holds the same element type as SqlRowsetWithMetaArray but is a separate class, so its Equals
 * never matches an instance of the other. Each change returns a new SqlRowsetsWithMetadata over
 * the ObjectArray that the matching call returns. add, put and insert first refuse null elements.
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
	public class SqlRowsetsWithMetadata : ImmObject
	{
		public static readonly SqlRowsetsWithMetadata EMPTY = new SqlRowsetsWithMetadata(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private SqlRowsetsWithMetadata(ObjectArray arr) {
			this.arr = arr;
		}
		/// <summary>
		/// Builds an empty collection over ObjectArray.ZERO, the same backing array EMPTY uses.
		/// </summary>
		public SqlRowsetsWithMetadata()
			: this(ObjectArray.ZERO) {
		}
		public virtual bool eq(SqlRowsetsWithMetadata obj) {
			return this.arr.Equals(obj.arr);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlRowsetsWithMetadata && this.eq((SqlRowsetsWithMetadata)obj) ? true : false);
		}
		public virtual System.Int32 size() {
			return this.arr.size();
		}
		public virtual SqlRowsetsWithMetadata add(SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetsWithMetadata(this.arr.add(elem));
		}
		public virtual SqlRowsetsWithMetadata put(System.Int32 i, SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetsWithMetadata(this.arr.put(i, elem));
		}
		public virtual SqlRowsetsWithMetadata insert(System.Int32 pos, SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetsWithMetadata(this.arr.insert(pos, elem));
		}
		public virtual SqlRowsetsWithMetadata remove(System.Int32 index) {
			return new SqlRowsetsWithMetadata(this.arr.remove(index));
		}
		public virtual SqlRowsetsWithMetadata move(System.Int32 oldpos, System.Int32 newpos) {
			return new SqlRowsetsWithMetadata(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Folds obj's elements into this through repeated add calls, creating one intermediate
		/// wrapper per element. If obj is empty the loop is skipped and this itself is returned.
		/// </summary>
		public virtual SqlRowsetsWithMetadata concat(SqlRowsetsWithMetadata obj) {
			SqlRowsetsWithMetadata result = this;
			for (int i = 0; i < obj.size(); ++i) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		/// <summary>
		/// The cast back to SqlRowsetWithMetadata holds because add, put and insert are the only
		/// paths that place elements, and each accepts only that type.
		/// </summary>
		public virtual SqlRowsetWithMetadata get(System.Int32 ix) {
			SqlRowsetWithMetadata result = (SqlRowsetWithMetadata)this.arr.get(ix);
			return result;
		}
		public virtual System.Int32 find(SqlRowsetWithMetadata elem) {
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
		/// <summary>
		/// The hash comes from the backing array, in line with eq.
		/// </summary>
		public  override System.Int32 GetHashCode() {
			return this.arr.GetHashCode();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
