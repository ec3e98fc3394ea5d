/*
 * Holds ints as boxed java.lang.Integer values in an ObjectArray. Each change method boxes the
 * value, calls the matching ObjectArray method and wraps the result in a new IntArray. get unboxes
 * through intValue, and equality and hashing defer to the wrapped ObjectArray.
 */
namespace genrap.geom.converter.helper {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IntArray : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO, the same starting point as the public
		/// constructor.
		/// </summary>
		public static readonly IntArray EMPTY = new IntArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private IntArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public IntArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual bool eq(IntArray obj) {
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj) {
			int result;
			if (!(obj is IntArray) || !eq((IntArray)obj)) {
				result = 0;
			} else {
				result = 1;
			}
			return result != 0;
		}
		public virtual int size() {
			return arr.size();
		}
		public virtual IntArray @add(int elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new IntArray(arr.@add((object)new java.lang.Integer(elem)));
		}
		public virtual IntArray put(int i, int elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new IntArray(arr.put(i, (object)new java.lang.Integer(elem)));
		}
		public virtual IntArray insert(int pos, int elem) {
			schema.runtime.err.SchemaException.ensure(true);
			return new IntArray(arr.insert(pos, (object)new java.lang.Integer(elem)));
		}
		public virtual IntArray @remove(int index) {
			return new IntArray(arr.@remove(index));
		}
		public virtual IntArray move(int oldpos, int newpos) {
			return new IntArray(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Builds the result by adding obj's values to this one at a time, so [1, 2] concat [3]
		/// gives [1, 2, 3]. An empty obj returns this unchanged.
		/// </summary>
		public virtual IntArray concat(IntArray obj) {
			IntArray result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		public virtual int @get(int ix) {
			java.lang.Integer value = (java.lang.Integer)(object)arr.@get(ix);
			return value.intValue();
		}
		/// <summary>
		/// Boxes elem into a new Integer, so finding 5 relies on ObjectArray.find comparing by
		/// value rather than by the same box.
		/// </summary>
		public virtual int find(int elem) {
			return arr.find((object)new java.lang.Integer(elem));
		}
		/// <summary>
		/// Prints [] when empty and [4, 7] for two values, with commas only between elements.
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
