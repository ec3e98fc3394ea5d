/*
 * Keeps an ordered sequence of SqlRowsetWithMetadata elements in a readonly ObjectArray and treats
 * the whole as a value. add, put, insert, remove, move and concat each build a fresh
 * SqlRowsetWithMetaArray around the ObjectArray returned by the corresponding operation. The
 * methods that take an element first check that it is non-null with SchemaException.ensure. get
 * casts whatever the ObjectArray holds at that index back to SqlRowsetWithMetadata.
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
	public class SqlRowsetWithMetaArray : ImmObject
	{
		public static readonly SqlRowsetWithMetaArray EMPTY = new SqlRowsetWithMetaArray(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private SqlRowsetWithMetaArray(ObjectArray arr) {
			this.arr = arr;
		}
		public SqlRowsetWithMetaArray()
			: this(ObjectArray.ZERO) {
		}
		public virtual bool eq(SqlRowsetWithMetaArray obj) {
			return this.arr.Equals(obj.arr);
		}
		public  override System.Boolean Equals(Object obj) {
			return (obj is SqlRowsetWithMetaArray && this.eq((SqlRowsetWithMetaArray)obj) ? true : false);
		}
		public virtual System.Int32 size() {
			return this.arr.size();
		}
		public virtual SqlRowsetWithMetaArray add(SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetWithMetaArray(this.arr.add(elem));
		}
		public virtual SqlRowsetWithMetaArray put(System.Int32 i, SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetWithMetaArray(this.arr.put(i, elem));
		}
		public virtual SqlRowsetWithMetaArray insert(System.Int32 pos, SqlRowsetWithMetadata elem) {
			SchemaException.ensure(elem != null);
			return new SqlRowsetWithMetaArray(this.arr.insert(pos, elem));
		}
		public virtual SqlRowsetWithMetaArray remove(System.Int32 index) {
			return new SqlRowsetWithMetaArray(this.arr.remove(index));
		}
		public virtual SqlRowsetWithMetaArray move(System.Int32 oldpos, System.Int32 newpos) {
			return new SqlRowsetWithMetaArray(this.arr.move(oldpos, newpos));
		}
		public virtual SqlRowsetWithMetaArray concat(SqlRowsetWithMetaArray obj) {
			SqlRowsetWithMetaArray result = this;
			for (int i = 0; i < obj.size(); ++i) {
				result = result.add(obj.get(i));
			}
			return result;
		}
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
			// Renders each element with its own ToString, with ", " between elements but not after
			// the last one, so two elements give "[a, b]" and an empty array gives "[]".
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
			// Delegates to the wrapped ObjectArray, matching eq, which also compares only the
			// wrapped arrays.
			return this.arr.GetHashCode();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			// ObjectImpl.clone runs before base.MemberwiseClone, so a CloneNotSupportedException
			// it raises, as the attribute declares, stops the copy from being made.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
