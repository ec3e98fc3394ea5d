/*
 * Keeps an immutable ordered list of UFEntityElem backed by an ObjectArray. Each edit method
 * returns a new list that wraps the array produced by the matching ObjectArray operation. add, put
 * and insert reject null elements, while remove and move pass their indices straight through.
 */
using System;

using ocean.common;

using schema.runtime.err;

using schema.runtime.datatypes;

using schema.runtime.@internal.datatypes;

using genrap.odl.intf.types.erschema;


using schema.runtime;

namespace genrap.ufn.intf.types  {
	public class UFEntityElems:ImmObject {
		
		public static readonly UFEntityElems EMPTY = new UFEntityElems();
		
		readonly ObjectArray arr;
		
		UFEntityElems(ObjectArray arr) {
			this.arr = arr;
		}
		
		public UFEntityElems() : this(ObjectArray.ZERO) {}

		public virtual bool eq(UFEntityElems obj) { 
			return arr.Equals(obj.arr); 
		}

		public override bool Equals(Object obj) {
			return (obj is UFEntityElems) && this.eq((UFEntityElems)obj);
		}

		public virtual int size() { 
			return arr.size(); 
		}

		public virtual UFEntityElems add(UFEntityElem elem) { 
			SchemaException.ensure(elem != null);
			return new UFEntityElems(arr.add(elem)); }

		public virtual UFEntityElems put(int i, UFEntityElem elem) { 
			SchemaException.ensure(elem != null);
			return new UFEntityElems(arr.put(i, elem)); 
		}

		public virtual UFEntityElems insert(int pos, UFEntityElem elem) { 
			SchemaException.ensure(elem != null);
			return new UFEntityElems(arr.insert(pos, elem));
		}
		
		public virtual UFEntityElems remove(int index) { 
			return new UFEntityElems(arr.remove(index));
		}

		public virtual UFEntityElems move(int oldpos, int newpos) { 
			return new UFEntityElems(arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements one at a time after this list's own, building an intermediate
		/// list for each element. When obj is empty, this same instance is returned.
		/// </summary>
		public virtual UFEntityElems concat(UFEntityElems obj) { 
			var res = this;
			for (var i = 0; i < obj.size(); i++) 
				res = res.add(obj.get(i));
			return res;
		}

		public virtual UFEntityElem get(int ix) { 
			return (UFEntityElem)(Object)arr.get(ix);
		}

		public virtual int find(UFEntityElem elem) {
			return arr.find(elem);
		}
		
		public override String ToString() {
			var buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (var i = 0; i < size(); i++) {
				buf.Append(get(i));
				// A separator follows every element except the last; an empty list prints as [].
				if (i < size()-1) buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		/// <summary>
		/// Uses the backing array's hash directly without caching, consistent with eq, which also
		/// compares only the backing arrays.
		/// </summary>
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
