/*
 * Keeps an ordered list of CEnvGBItem values without changing it in place. Each edit (add, put,
 * insert, remove, move, concat) wraps the ObjectArray returned by the matching array call in a new
 * CEnvGBItems. EMPTY and the public constructor both start from ObjectArray.ZERO, and equality and
 * hashing defer to the array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvGBItems : ImmObject {
		public static readonly CEnvGBItems EMPTY = new CEnvGBItems();
		readonly ObjectArray arr;

		CEnvGBItems(ObjectArray arr) {
			this.arr = arr;
		}

		public CEnvGBItems():this(ObjectArray.ZERO) {
		}

		public virtual bool eq(CEnvGBItems obj) {
			// obj must not be null, because obj.arr is read without a check; Equals screens out
			// null through its type test.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvGBItems)&&eq((CEnvGBItems)obj));
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual CEnvGBItems add(CEnvGBItem elem) {
			// Null entries are checked with SchemaException.ensure here, as in put and insert.
			SchemaException.ensure(elem != null);
			return new CEnvGBItems(arr.add(elem));
		}

		public virtual CEnvGBItems put(int i, CEnvGBItem elem) {
			SchemaException.ensure(elem != null);
			return new CEnvGBItems(arr.put(i, elem));
		}

		public virtual CEnvGBItems insert(int pos, CEnvGBItem elem) {
			SchemaException.ensure(elem != null);
			return new CEnvGBItems(arr.insert(pos, elem));
		}

		public virtual CEnvGBItems remove(int index) {
			return new CEnvGBItems(arr.remove(index));
		}

		public virtual CEnvGBItems move(int oldpos, int newpos) {
			return new CEnvGBItems(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's items one at a time, in order, through add; with an empty obj, this same
		/// instance is returned.
		/// </summary>
		public virtual CEnvGBItems concat(CEnvGBItems obj) {
			CEnvGBItems res = this;
			for(int i = 0; i < obj.size(); ++i) {
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual CEnvGBItem get(int ix) {
			return ((CEnvGBItem)arr.get(ix));
		}

		public virtual int find(CEnvGBItem elem) {
			return arr.find(elem);
		}

		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for(int i = 0; i < size(); ++i) {
				sb.Append(get(i));
				// The separator goes only between items, so two items print as "[a, b]" and an
				// empty list prints as "[]".
				if(i < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode() {
			return arr.GetHashCode();
		}
	}
}
