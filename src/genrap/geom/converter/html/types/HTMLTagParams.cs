/*
 * Wraps an ObjectArray as an immutable list of HTMLTagParam entries. Each edit (add, put, insert,
 * remove, move) calls the matching ObjectArray method and wraps its result in a new HTMLTagParams,
 * leaving the receiver's field unchanged. Equality and hashing are delegated to the array. EMPTY
 * and the public constructor both start from ObjectArray.ZERO.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.lang;
using genrap.geom.converter.html.types;
using com.ms.vjsharp;

namespace genrap.geom.converter.html.types {

	public class HTMLTagParams : ImmObject {

		public static readonly HTMLTagParams EMPTY = new HTMLTagParams();
		private readonly ObjectArray arr;

		HTMLTagParams(ObjectArray arr) {
			this.arr = arr;
		}

		public HTMLTagParams()
			: this(ObjectArray.ZERO) {
		}


		
		public virtual bool eq(HTMLTagParams obj) {
			return arr.Equals(obj.arr);
		}

		public override bool Equals(System.Object obj) {
			return obj is HTMLTagParams && eq((HTMLTagParams) obj);
		}

		
		public virtual int size() {
			return arr.size();
		}

		/// <summary>
		/// Only add, put and insert reject a null element; remove and move take positions only.
		/// </summary>
		public virtual HTMLTagParams add(HTMLTagParam elem) {
			SchemaException.ensure(elem != null);
			return new HTMLTagParams(arr.add(elem));
		}

		
		public virtual HTMLTagParams put(int i, HTMLTagParam elem) {
			SchemaException.ensure(elem != null);
			return new HTMLTagParams(arr.put(i, elem));
		}

		public virtual HTMLTagParams insert(int pos, HTMLTagParam elem) {
			SchemaException.ensure(elem != null);
			return new HTMLTagParams(arr.insert(pos, elem));
		}

		
		public virtual HTMLTagParams remove(int index) {
			return new HTMLTagParams(arr.remove(index));
		}

		public virtual HTMLTagParams move(int oldpos, int newpos) {
			return new HTMLTagParams(arr.move(oldpos, newpos));
		}

		
		/// <summary>
		/// Appends obj's entries one at a time, in order, starting from this. For example, [a]
		/// concat [b, c] adds b and then c to give [a, b, c]. When obj is empty the loop does not
		/// run and this same instance is returned.
		/// </summary>
		public virtual HTMLTagParams concat(HTMLTagParams obj) {
			HTMLTagParams result = this;
			for (int ix = 0; ix < obj.size(); ix++) {
				result = result.add(obj.get(ix));
			}
			return result;
		}

		
		public virtual HTMLTagParam get(int ix) {
			return (HTMLTagParam) arr.get(ix);
		}


		
		public virtual int find(HTMLTagParam elem) {
			return arr.find(elem);
		}


		/// <summary>
		/// The separator goes only between entries, so two entries print as [x, y] and an empty
		/// list prints as [].
		/// </summary>
		public override System.String ToString() {
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (int ix = 0; ix < size(); ix++) {
				buf.Append(get(ix));
				if (ix < size() - 1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
	
		public override int GetHashCode() {
			return arr.GetHashCode();
		}


		public new virtual System.Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
