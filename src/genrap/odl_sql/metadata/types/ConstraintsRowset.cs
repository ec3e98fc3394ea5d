/*
 * Presents an ObjectArray as an immutable ordered list of ConstraintsRow values. Each changing
 * method passes the request to the matching ObjectArray call and wraps the returned array in a new
 * rowset, leaving this one unchanged. add, put and insert refuse a null row, while equality and
 * hashing are left to the wrapped array.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl_sql.metadata.types {
	public class ConstraintsRowset : ImmObject {
		/// <summary>
		/// Shared empty rowset; the public constructor makes other empty ones, which equal this one
		/// through arr.Equals but are separate objects.
		/// </summary>
		public static readonly ConstraintsRowset EMPTY = new ConstraintsRowset();
		private readonly ObjectArray arr;
		private ConstraintsRowset(ObjectArray arr) {
			this.arr = arr;
		}
		public ConstraintsRowset()
			:this(ObjectArray.ZERO) {
		}
		public virtual bool eq(ConstraintsRowset obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(Object obj) {
			return obj is ConstraintsRowset && eq((ConstraintsRowset)obj) ? true : false;
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual ConstraintsRowset add(ConstraintsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new ConstraintsRowset(arr.add(elem));
		}
		public virtual ConstraintsRowset put(int i, ConstraintsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new ConstraintsRowset(arr.put(i, elem));
		}
		public virtual ConstraintsRowset insert(int pos, ConstraintsRow elem) {
			SchemaException.ensure(elem == null ? false : true);
			return new ConstraintsRowset(arr.insert(pos, elem));
		}
		public virtual ConstraintsRowset remove(int index) {
			return new ConstraintsRowset(arr.remove(index));
		}
		public virtual ConstraintsRowset move(int oldpos, int newpos) {
			return new ConstraintsRowset(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's rows one at a time through add, so 2 rows here plus 3 in obj build three
		/// intermediate rowsets and return one of 5; an empty obj returns this very instance.
		/// </summary>
		public virtual ConstraintsRowset concat(ConstraintsRowset obj) {
			ConstraintsRowset res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual ConstraintsRow get(int ix) {
			return (ConstraintsRow)arr.get(ix);
		}
		public virtual int find(ConstraintsRow elem) {
			return arr.find(elem);
		}
		/// <summary>
		/// Separates each row's text with commas inside brackets; an empty rowset gives [].
		/// </summary>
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
