/*
 * Implements an immutable ordered list of GroupCmdItemBody backed by an ObjectArray. Every change
 * returns a new BodyItems that wraps the array returned by the matching ObjectArray operation, and
 * the receiver stays as it was. Adding, putting and inserting reject null elements, while equality
 * and hashing defer entirely to the underlying array.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.@internal.datatypes;
using genrap.odl.intf.types;
using System;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class BodyItems : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list, which wraps ObjectArray.ZERO just as the public constructor does.
		/// </summary>
		public static readonly genrap.reportschema.BodyItems EMPTY = new genrap.reportschema.BodyItems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Private, so outside code can start only from an empty list and grow it through the
		/// mutator methods.
		/// </summary>
		private BodyItems(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public BodyItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual System.Boolean eq(BodyItems obj) {
			// Equality is whatever ObjectArray.Equals decides for the two backing arrays.
			return this.arr.Equals(obj.arr);
		}
		public override System.Boolean Equals(System.Object obj) {
			return (obj is BodyItems) && eq((BodyItems)obj);
		}
		public virtual System.Int32 size() {
			return this.arr.size();
		}
		/// <summary>
		/// Returns a new list with elem appended, and the receiver keeps its old contents.
		/// </summary>
		public virtual BodyItems add(GroupCmdItemBody elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new BodyItems(this.arr.add(elem));
		}
		public virtual BodyItems put(System.Int32 i, GroupCmdItemBody elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new BodyItems(this.arr.put(i, elem));
		}
		public virtual BodyItems insert(System.Int32 pos, GroupCmdItemBody elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new BodyItems(this.arr.insert(pos, elem));
		}
		/// <summary>
		/// Index checks are left to ObjectArray.remove, and the result is always a new wrapper.
		/// </summary>
		public virtual BodyItems remove(System.Int32 index) {
			return new BodyItems(this.arr.remove(index));
		}
		public virtual BodyItems move(System.Int32 oldpos, System.Int32 newpos) {
			return new BodyItems(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends each element of obj in order through add, which builds one new list per element.
		/// For example, [a] concat [b, c] yields [a, b, c].
		/// </summary>
		public virtual BodyItems concat(BodyItems obj) {
			BodyItems r = this;
			for (System.Int32 i = 0; i < obj.size(); i++) {
				r = r.add(obj.get(i));
			}
			return r;
		}
		public virtual GroupCmdItemBody get(System.Int32 ix) {
			// The cast holds because the elements are stored only through add, put and insert,
			// which accept GroupCmdItemBody.
			return (GroupCmdItemBody)this.arr.get(ix);
		}
		public virtual System.Int32 find(GroupCmdItemBody elem) {
			return this.arr.find(elem);
		}
		public override System.String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Writes a comma and space only between elements, so an empty list prints as [] and a
			// single element as [x].
			for (System.Int32 i = 0; i < this.size(); i++) {
				sb.append(this.get(i));
				if (i < (this.size() - 1)) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override System.Int32 GetHashCode() {
			return this.arr.GetHashCode();
		}
	}
}
