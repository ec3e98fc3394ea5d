/*
 * Holds an ordered list of SQLAttribute values as an immutable wrapper around ObjectArray. Each
 * change (add, put, insert, remove, move, concat) returns a new Unique built on the array that the
 * underlying call returns, leaving the receiver as it was. add, put and insert reject a null
 * attribute through SchemaException.ensure. Equality and hashing are delegated to the wrapped
 * array.
 */
namespace genrap.validator.types {
	using System;
	using genrap.validator.types;
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	public class Unique : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO.
		/// </summary>
		public static readonly genrap.validator.types.Unique EMPTY = new genrap.validator.types.Unique();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private Unique(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		
		public Unique()
			: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		/// <summary>
		/// Decided by the wrapped arrays' Equals; GetHashCode also defers to the array, so the two
		/// stay consistent as far as ObjectArray keeps them so.
		/// </summary>
		public virtual bool eq(genrap.validator.types.Unique obj) {
			return this.arr.Equals(obj.arr);
		}
		
		public override bool Equals(object obj) {
			return (obj is Unique && eq((Unique) obj)) ? true : false;
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		public virtual genrap.validator.types.Unique add(genrap.validator.types.SQLAttribute elem) {
			schema.runtime.err.SchemaException.ensure(elem != (SQLAttribute) null);
			return new Unique(this.arr.add(elem));
		}
		
		public virtual genrap.validator.types.Unique put(int i, genrap.validator.types.SQLAttribute elem) {
			schema.runtime.err.SchemaException.ensure(elem != (SQLAttribute) null);
			return new Unique(this.arr.put(i, elem));
		}
		
		public virtual genrap.validator.types.Unique insert(int pos, genrap.validator.types.SQLAttribute elem) {
			schema.runtime.err.SchemaException.ensure(elem != (SQLAttribute) null);
			return new Unique(this.arr.insert(pos, elem));
		}
		
		public virtual genrap.validator.types.Unique remove(int index) {
			return new Unique(this.arr.remove(index));
		}
		
		public virtual genrap.validator.types.Unique move(int oldpos, int newpos) {
			return new Unique(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements one at a time to the end, creating an intermediate Unique per
		/// element; with an empty obj it returns this unchanged. Example: [a] concat [b, c] gives
		/// [a, b] and then [a, b, c].
		/// </summary>
		public virtual genrap.validator.types.Unique concat(genrap.validator.types.Unique obj) {
			Unique l = this;
			for (int i = 0; i < obj.size(); i++) {
				l = l.add(obj.get(i));
			}
			return l;
		}
		
		public virtual genrap.validator.types.SQLAttribute get(int ix) {
			// The cast holds because add, put and insert store only SQLAttribute values.
			return ((genrap.validator.types.SQLAttribute) this.arr.get(ix));
		}
		
		/// <summary>
		/// Returns whatever index ObjectArray.find reports for the attribute.
		/// </summary>
		public virtual int find(genrap.validator.types.SQLAttribute elem) {
			return this.arr.find(elem);
		}
		
		public override string ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Each attribute is rendered by its own ToString, comma-separated, with no separator
			// after the last.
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
