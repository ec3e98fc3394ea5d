/*
 * Keeps an ordered list of Unique constraints, each itself a list of attributes, as an immutable
 * wrapper around ObjectArray. Each change returns a new Uniques on the array produced by the
 * underlying call, so the receiver is left as it was. add, put and insert reject null entries
 * through SchemaException.ensure. Equality and the hash come from the wrapped array.
 */
namespace genrap.validator.types {
	using System;
	using genrap.validator.types;
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	public class Uniques : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list, the same as new Uniques().
		/// </summary>
		public static readonly genrap.validator.types.Uniques EMPTY = new genrap.validator.types.Uniques();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private Uniques(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		
		public Uniques()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		/// <summary>
		/// Delegates to the wrapped arrays' Equals, and GetHashCode defers to the same array.
		/// </summary>
		public virtual bool eq(genrap.validator.types.Uniques obj) {
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj) {
			return (obj is Uniques && eq((Uniques) obj)) ? true : false;
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		public virtual genrap.validator.types.Uniques add(genrap.validator.types.Unique elem) {
			schema.runtime.err.SchemaException.ensure(elem != (Unique) null);
			return new Uniques(this.arr.add(elem));
		}
		
		public virtual genrap.validator.types.Uniques put(int i, genrap.validator.types.Unique elem) {
			schema.runtime.err.SchemaException.ensure(elem != (Unique) null);
			return new Uniques(this.arr.put(i, elem));
		}
		
		public virtual genrap.validator.types.Uniques insert(int pos, genrap.validator.types.Unique elem) {
			schema.runtime.err.SchemaException.ensure(elem != (Unique) null);
			return new Uniques(this.arr.insert(pos, elem));
		}
		
		public virtual genrap.validator.types.Uniques remove(int index) {
			return new Uniques(this.arr.remove(index));
		}
		
		public virtual genrap.validator.types.Uniques move(int oldpos, int newpos) {
			return new Uniques(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Adds obj's elements one by one at the end, so [u1] concat [u2, u3] yields [u1, u2, u3]
		/// after two intermediate lists; an empty obj returns this.
		/// </summary>
		public virtual genrap.validator.types.Uniques concat(genrap.validator.types.Uniques obj) {
			Uniques l = this;
			for (int i = 0; i < obj.size(); i++) {
				l = l.add(obj.get(i));
			}
			return l;
		}
		
		public virtual genrap.validator.types.Unique get(int ix) {
			// The cast holds because add, put and insert store only Unique values.
			return ((genrap.validator.types.Unique) this.arr.get(ix));
		}
		
		public virtual int find(genrap.validator.types.Unique elem) {
			return this.arr.find(elem);
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Writes each Unique with its own bracketed ToString, separated by commas, with
			// nothing after the last.
			for (int i = 0; i < this.size(); i++) {
				sb.append(this.get(i));
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}
	}
}
