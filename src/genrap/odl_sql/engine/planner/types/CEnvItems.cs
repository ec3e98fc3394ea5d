/*
 * Holds an ordered list of CEnvItem entries without changing it in place. Each edit (add, put,
 * insert, remove, move, concat) wraps the ObjectArray produced by the matching array call in a new
 * CEnvItems. EMPTY and the public constructor start from ObjectArray.ZERO, and equality and
 * hashing go straight to the array.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvItems : ImmObject {
		public static readonly CEnvItems EMPTY = new CEnvItems();
		readonly ObjectArray arr;

		CEnvItems(ObjectArray arr) {
			this.arr = arr;
		}

		public CEnvItems():this(ObjectArray.ZERO) {
		}

		public virtual bool eq(CEnvItems obj) {
			// obj must not be null, because its arr field is read without a check; Equals handles
			// null through its type test.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj) {
			return ((obj is CEnvItems)&&eq((CEnvItems)obj));
		}

		public virtual int size() {
			return arr.size();
		}

		public virtual CEnvItems add(CEnvItem elem) {
			// Null entries are checked with SchemaException.ensure here, as in put and insert.
			SchemaException.ensure(elem != null);
			return new CEnvItems(arr.add(elem));
		}

		public virtual CEnvItems put(int i, CEnvItem elem) {
			SchemaException.ensure(elem != null);
			return new CEnvItems(arr.put(i, elem));
		}

		public virtual CEnvItems insert(int pos, CEnvItem elem) {
			SchemaException.ensure(elem != null);
			return new CEnvItems(arr.insert(pos, elem));
		}

		public virtual CEnvItems remove(int index) {
			return new CEnvItems(arr.remove(index));
		}

		public virtual CEnvItems move(int oldpos, int newpos) {
			return new CEnvItems(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's entries to the end in their original order; with an empty obj, this same
		/// instance is returned.
		/// </summary>
		public virtual CEnvItems concat(CEnvItems obj) {
			CEnvItems res = this;
			for(int i = 0; i < obj.size(); ++i) {
				res = res.add(obj.get(i));
			}
			return res;
		}

		public virtual CEnvItem get(int ix) {
			return ((CEnvItem)arr.get(ix));
		}

		public virtual int find(CEnvItem elem) {
			return arr.find(elem);
		}

		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for(int i = 0; i < size(); ++i) {
				sb.Append(get(i));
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
