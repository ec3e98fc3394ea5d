/*
 * Presents an ObjectArray of boxed java.lang.Boolean values as a list of bool. Each change method
 * wraps the ObjectArray that the matching ObjectArray call returns in a new BoolArray, and get
 * unboxes values on the way out. EMPTY and the public constructor both start from
 * ObjectArray.ZERO.
 */
namespace genrap.geom.converter.helper {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BoolArray : schema.runtime.datatypes.ImmObject {
		public static readonly BoolArray EMPTY = new BoolArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private BoolArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public BoolArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual bool eq(BoolArray obj) {
			// Equality and hashing both defer to the wrapped ObjectArray, so they depend on how it
			// compares the boxed elements.
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj) {
			int result;
			if (!(obj is BoolArray) || !eq((BoolArray)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual BoolArray @add(bool elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new BoolArray(arr.@add((object)new java.lang.Boolean(elem)));
		}
		public virtual BoolArray put(int i, bool elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new BoolArray(arr.put(i, (object)new java.lang.Boolean(elem)));
		}
		public virtual BoolArray insert(int pos, bool elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new BoolArray(arr.insert(pos, (object)new java.lang.Boolean(elem)));
		}
		public virtual BoolArray @remove(int index) {
			return new BoolArray(arr.@remove(index));
		}
		public virtual BoolArray move(int oldpos, int newpos) {
			return new BoolArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time onto this. For example, [true] concat [false, true]
		/// gives [true, false, true] after two add calls, and an empty obj returns this itself.
		/// </summary>
		public virtual BoolArray concat(BoolArray obj) {
			BoolArray result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		public virtual bool @get(int ix) {
			java.lang.Boolean value = (java.lang.Boolean)(object)arr.@get(ix);
			return value.booleanValue();
		}
		public virtual int find(bool elem) {
			// A new box is made for each search, so a match requires ObjectArray.find to compare
			// by value.
			return arr.find((object)new java.lang.Boolean(elem));
		}
		/// <summary>
		/// The separator goes only between elements: an empty array prints [] and two elements
		/// print [true, false].
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("[");
			for (int i = 0; i < size(); i++) {
				buffer.append(@get(i));
				if (i < size() - 1) {
					buffer.append(", ");
				}
			}
			buffer.append("]");
			return buffer.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
