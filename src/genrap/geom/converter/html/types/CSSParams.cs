/*
 * Keeps an ordered, immutable list of CSSParam values on an ObjectArray. Each edit returns a new
 * CSSParams wrapping the array's result, and element-taking edits reject null. Equality and hash
 * come straight from the backing array. EMPTY and the no-argument constructor start from
 * ObjectArray.ZERO.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.geom.converter.html.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CSSParams : ImmObject {
		/// <summary>
		/// Shared empty instance; edits produce new CSSParams objects instead of reassigning its
		/// field.
		/// </summary>
		public static readonly CSSParams EMPTY = new CSSParams(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private CSSParams(ObjectArray arr) {
			this.arr = arr;
		}
		public CSSParams() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// Reads obj.arr without a null check, so callers must pass a non-null list; Equals does so
		/// through its type test.
		/// </summary>
		public virtual Boolean eq(CSSParams obj) {
			return this.arr.Equals(obj.arr);
		}
		public override Boolean Equals(Object obj) {
			return obj is CSSParams && this.eq((CSSParams)obj);
		}
		public virtual Int32 size() {
			return this.arr.size();
		}
		/// <summary>
		/// The null guard here and in put and insert keeps get's cast valid.
		/// </summary>
		public virtual CSSParams add(CSSParam elem) {
			SchemaException.ensure(elem != null);
			return new CSSParams(this.arr.add(elem));
		}
		public virtual CSSParams put(Int32 i, CSSParam elem) {
			SchemaException.ensure(elem != null);
			return new CSSParams(this.arr.put(i, elem));
		}
		public virtual CSSParams insert(Int32 pos, CSSParam elem) {
			SchemaException.ensure(elem != null);
			return new CSSParams(this.arr.insert(pos, elem));
		}
		public virtual CSSParams remove(Int32 index) {
			return new CSSParams(this.arr.remove(index));
		}
		public virtual CSSParams move(Int32 oldpos, Int32 newpos) {
			return new CSSParams(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds obj's entries in order, one new list per entry: [a] concat [b, c] gives [a, b, c],
		/// and an empty obj returns this.
		/// </summary>
		public virtual CSSParams concat(CSSParams obj) {
			CSSParams result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		/// <summary>
		/// Cast from the untyped array; only CSSParam values are stored by this class.
		/// </summary>
		public virtual CSSParam get(Int32 ix) {
			return (CSSParam)this.arr.get(ix);
		}
		public virtual Int32 find(CSSParam elem) {
			return this.arr.find(elem);
		}
		 /// <summary>
		 /// Prints "[x, y]" for two entries and "[]" for none.
		 /// </summary>
		 public override String ToString() {
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("[");
			for (int i = 0; i < this.size(); i++) {
				result.append((Object)(this.get(i)));
				if (i < this.size() - 1) {
					result.append(", ");
				}
			}
			result.append("]");
			return result.ToString();
		}
		public override Int32 GetHashCode() {
			return this.arr.GetHashCode();
		}
		public new virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

	}
}
