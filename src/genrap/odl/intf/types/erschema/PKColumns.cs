/*
 * Holds an immutable, ordered sequence of PKColumn values on top of an ObjectArray. Each edit
 * (add, put, insert, remove, move) leaves the receiver as it is and returns a new PKColumns
 * wrapping the array that ObjectArray hands back, so instances can be shared freely. add, put and
 * insert reject null elements through SchemaException.ensure. Equality and hashing go straight to
 * the wrapped array.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.erschema {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PKColumns : schema.runtime.datatypes.ImmObject {

		/** Represents an empty sequence. */
		public static readonly genrap.odl.intf.types.erschema.PKColumns EMPTY = new genrap.odl.intf.types.erschema.PKColumns();

		/// <summary>
		/// Readonly backing array; edits never reassign it but build a new wrapper around the array
		/// ObjectArray returns.
		/// </summary>
		private readonly ObjectArray arr;

		private PKColumns(ObjectArray arr) {
			this.arr = arr;
		}

		public PKColumns() : this(ObjectArray.ZERO) {}

		public virtual bool eq(genrap.odl.intf.types.erschema.PKColumns obj) {
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(object obj) {
			return (obj is PKColumns && this.eq((PKColumns)obj));
		}

		public virtual int size() {
			return this.arr.size();
		}

		public virtual PKColumns add(genrap.odl.intf.types.erschema.PKColumn elem) {
			SchemaException.ensure(elem != null);

			return new PKColumns(this.arr.add(elem));
		}

		public virtual PKColumns put(int i, genrap.odl.intf.types.erschema.PKColumn elem) {
			SchemaException.ensure(elem != null);

			return new PKColumns(this.arr.put(i, elem));
		}

		public virtual PKColumns insert(int pos, genrap.odl.intf.types.erschema.PKColumn elem) {
			SchemaException.ensure(elem != null);

			return new PKColumns(this.arr.insert(pos, elem));
		}

		public virtual PKColumns remove(int index) {
			return new PKColumns(this.arr.remove(index));
		}

		public virtual PKColumns move(int oldpos, int newpos) {
			return new PKColumns(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Folds obj into this by calling add once per element, so each step yields a fresh
		/// instance: [a] concat [b, c] goes [a, b] then [a, b, c]. An empty obj returns this
		/// itself, and obj must not be null because its size is read first.
		/// </summary>
		public virtual PKColumns concat(genrap.odl.intf.types.erschema.PKColumns obj) {
			PKColumns result = this;

			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}

			return result;
		}

		public virtual genrap.odl.intf.types.erschema.PKColumn get(int ix) {
			return (genrap.odl.intf.types.erschema.PKColumn)this.arr.get(ix);
		}

		public virtual int find(genrap.odl.intf.types.erschema.PKColumn elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Renders as [x, y, z]: a comma follows every element but the last, and an empty sequence
		/// gives [].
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
		/// Runs ObjectImpl.clone on this first, then returns the shallow copy made by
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
