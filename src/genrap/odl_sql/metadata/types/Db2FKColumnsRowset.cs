/*
 * Presents an ObjectArray as an immutable ordered list of Db2FKColumnsRow values. add, put,
 * insert, remove and move each pass their indexes and row to the matching ObjectArray method and
 * wrap the returned array in a new rowset. Because of this, a caller must keep the returned
 * rowset. Null rows are refused on the way in, and get casts each stored element back to the row
 * type.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.metadata.types {
	public class Db2FKColumnsRowset : ImmObject {
		/// <summary>
		/// Shared empty instance; empty rowsets from the public constructor are equal to it through
		/// arr.Equals but are not the same object.
		/// </summary>
		public static readonly Db2FKColumnsRowset EMPTY = new Db2FKColumnsRowset();
		private readonly ObjectArray arr;
		private Db2FKColumnsRowset(ObjectArray arr) {
			this.arr = arr;
		}
		public Db2FKColumnsRowset()
			:this(ObjectArray.ZERO) {
		}
		public virtual bool eq(Db2FKColumnsRowset obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is Db2FKColumnsRowset && eq((Db2FKColumnsRowset)obj) ? true : false;
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual Db2FKColumnsRowset add(Db2FKColumnsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new Db2FKColumnsRowset(arr.add(elem));
		}
		public virtual Db2FKColumnsRowset put(int i, Db2FKColumnsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new Db2FKColumnsRowset(arr.put(i, elem));
		}
		public virtual Db2FKColumnsRowset insert(int pos, Db2FKColumnsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new Db2FKColumnsRowset(arr.insert(pos, elem));
		}
		public virtual Db2FKColumnsRowset remove(int index) {
			return new Db2FKColumnsRowset(arr.remove(index));
		}
		public virtual Db2FKColumnsRowset move(int oldpos, int newpos) {
			return new Db2FKColumnsRowset(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Folds obj into this one row at a time with add; for example, 4 rows plus 2 give one of 6
		/// after two intermediate copies, and an empty obj returns this unchanged.
		/// </summary>
		public virtual Db2FKColumnsRowset concat(Db2FKColumnsRowset obj) {
			Db2FKColumnsRowset res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		/// <summary>
		/// Casts the stored element back, which holds because add, put and insert only accept
		/// Db2FKColumnsRow values.
		/// </summary>
		public virtual Db2FKColumnsRow get(int ix) {
			return (Db2FKColumnsRow)arr.get(ix);
		}
		public virtual int find(Db2FKColumnsRow elem) {
			return arr.find(elem);
		}
		public override String ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < size(); i++) {
				sb.Append(get(i));
				if (i < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
