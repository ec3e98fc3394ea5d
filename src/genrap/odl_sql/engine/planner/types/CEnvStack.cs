/*
 * Keeps an ordered list of CEnvStackElem values in an ObjectArray. Each edit (add, put, insert,
 * remove, move, concat) returns a new CEnvStack around the array that the ObjectArray call
 * returns. Equality and hashing both delegate to the wrapped array, which keeps them consistent
 * with each other.
 */
using System;
using System.Text;
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvStack: ImmObject {
		public static readonly CEnvStack EMPTY = new CEnvStack();
		readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		CEnvStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public CEnvStack(): this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual bool eq(CEnvStack obj) {
			return arr.Equals(obj.arr);
		}
		public override bool Equals(object obj) {
			return ((obj is CEnvStack) && eq((CEnvStack) obj));
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// add, put and insert reject a null element; remove and move take only positions.
		/// </summary>
		public virtual CEnvStack add(CEnvStackElem elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CEnvStack(arr.add(elem));
		}
		public virtual CEnvStack put(int i, CEnvStackElem elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CEnvStack(arr.put(i, elem));
		}
		public virtual CEnvStack insert(int pos, CEnvStackElem elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CEnvStack(arr.insert(pos, elem));
		}
		public virtual CEnvStack remove(int index) {
			return new CEnvStack(arr.remove(index));
		}
		public virtual CEnvStack move(int oldpos, int newpos) {
			return new CEnvStack(arr.move(oldpos, newpos));
		}
		public virtual CEnvStack concat(CEnvStack obj) {
			// Appends obj's elements one at a time in order, each add producing a fresh stack;
			// e.g. [a] concat [b, c] gives [a, b, c].
			CEnvStack result = this;
			for (int ix = 0; ix<obj.size(); ix++) {
				result = result.add(obj.get(ix));
			}
			return result;
		}
		public virtual CEnvStackElem get(int ix) {
			return (CEnvStackElem) arr.get(ix);
		}
		public virtual int find(CEnvStackElem elem) {
			return arr.find(elem);
		}
		public override String ToString() {
			StringBuilder buf = new StringBuilder();
			
			buf.Append("[");
			// Prints the elements with ", " between them and no trailing separator.
			for (int ix = 0; ix<size(); ix++) {
				buf.Append(get(ix));
				
				if (ix <size()-1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
	}
}
