/*
 * Keeps an immutable, ordered sequence of PKColumnCompact values in an ObjectArray. Every change
 * returns a new PKColumnsCompact around the array produced by the matching ObjectArray call, so
 * the receiver stays as it was and may be shared. Elements passed to add, put and insert must be
 * non-null or SchemaException.ensure fails. Equals, eq and GetHashCode all defer to the wrapped
 * array.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumnsCompact : schema.runtime.datatypes.ImmObject {

		/** Represents an empty sequence. */
		public static readonly genrap.odl.intf.types.erschema.PKColumnsCompact EMPTY = new genrap.odl.intf.types.erschema.PKColumnsCompact();

		/// <summary>
		/// Backing array; it is readonly, and each edit wraps the array ObjectArray returns in a
		/// new instance instead of changing this one.
		/// </summary>
		private readonly ObjectArray arr;

		private PKColumnsCompact(ObjectArray arr) {
			this.arr = arr;
		}

		public PKColumnsCompact() : this(ObjectArray.ZERO) {}

		public virtual bool eq(genrap.odl.intf.types.erschema.PKColumnsCompact obj) {
			return this.arr.Equals(obj.arr);
		}

		/// <summary>
		/// The is test filters out null and other types, so eq receives only a PKColumnsCompact
		/// from this path.
		/// </summary>
		public override bool Equals(object obj) {
			return (obj is PKColumnsCompact && this.eq((PKColumnsCompact)obj));
		}

		public virtual int size() {
			return this.arr.size();
		}

		public virtual PKColumnsCompact add(genrap.odl.intf.types.erschema.PKColumnCompact elem) {
			SchemaException.ensure(elem != null);

			return new PKColumnsCompact(this.arr.add(elem));
		}

		public virtual PKColumnsCompact put(int i, genrap.odl.intf.types.erschema.PKColumnCompact elem) {
			SchemaException.ensure(elem != null);

			return new PKColumnsCompact(this.arr.put(i, elem));
		}

		public virtual PKColumnsCompact insert(int pos, genrap.odl.intf.types.erschema.PKColumnCompact elem) {
			SchemaException.ensure(elem != null);

			return new PKColumnsCompact(this.arr.insert(pos, elem));
		}

		public virtual PKColumnsCompact remove(int index) {
			return new PKColumnsCompact(this.arr.remove(index));
		}

		public virtual PKColumnsCompact move(int oldpos, int newpos) {
			return new PKColumnsCompact(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the elements of obj one by one through add, creating a new instance per element;
		/// for [a] concat [b, c] the steps are [a, b] and [a, b, c]. With an empty obj the loop
		/// never runs and this is returned unchanged.
		/// </summary>
		public virtual PKColumnsCompact concat(genrap.odl.intf.types.erschema.PKColumnsCompact obj) {
			PKColumnsCompact result = this;

			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}

			return result;
		}

		public virtual genrap.odl.intf.types.erschema.PKColumnCompact get(int ix) {
			return (genrap.odl.intf.types.erschema.PKColumnCompact)this.arr.get(ix);
		}

		public virtual int find(genrap.odl.intf.types.erschema.PKColumnCompact elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Builds [x, y, z]; the separator is skipped after the last element, and no elements give
		/// [].
		/// </summary>
		public override String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");

			for (int i = 0; i < this.size(); i++) {
				sb.append((object)(this.get(i)));
				if (i < this.size() - 1) sb.append(", ");
			}

			sb.append("]");
			return sb.ToString();
		}

		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}

		/// <summary>
		/// Calls ObjectImpl.clone on this before returning the shallow copy from
		/// base.MemberwiseClone.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
