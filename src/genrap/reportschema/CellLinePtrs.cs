/*
 * Implements an immutable ordered list of CellLinePtr values backed by an ObjectArray. Each edit
 * (add, put, insert, remove, move) wraps the new array returned by ObjectArray in a fresh
 * CellLinePtrs and does not modify the receiver. Null elements are refused on every path that
 * stores one, and equality and hash codes come straight from the backing array.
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
	public class CellLinePtrs : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO, which is equal to any list built with the
		/// public constructor.
		/// </summary>
		public static readonly genrap.reportschema.CellLinePtrs EMPTY = new genrap.reportschema.CellLinePtrs();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		/// <summary>
		/// Private, so every stored element has gone through a method that checks for null.
		/// </summary>
		private CellLinePtrs(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public CellLinePtrs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		public virtual System.Boolean eq(CellLinePtrs obj) {
			return this.arr.Equals(obj.arr);
		}
		public override System.Boolean Equals(System.Object obj) {
			return (obj is CellLinePtrs) && eq((CellLinePtrs)obj);
		}
		public virtual System.Int32 size() {
			return this.arr.size();
		}
		/// <summary>
		/// Yields a new list one element longer, so callers must keep the return value.
		/// </summary>
		public virtual CellLinePtrs add(CellLinePtr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CellLinePtrs(this.arr.add(elem));
		}
		/// <summary>
		/// Replaces the element at position i in a new list, with range handling left to
		/// ObjectArray.put.
		/// </summary>
		public virtual CellLinePtrs put(System.Int32 i, CellLinePtr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CellLinePtrs(this.arr.put(i, elem));
		}
		public virtual CellLinePtrs insert(System.Int32 pos, CellLinePtr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			return new CellLinePtrs(this.arr.insert(pos, elem));
		}
		public virtual CellLinePtrs remove(System.Int32 index) {
			return new CellLinePtrs(this.arr.remove(index));
		}
		public virtual CellLinePtrs move(System.Int32 oldpos, System.Int32 newpos) {
			// Returns a new list in which the element at oldpos is relocated by ObjectArray.move.
			return new CellLinePtrs(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Builds the result by adding obj's elements one at a time, so concatenating with EMPTY
		/// returns this same instance unchanged.
		/// </summary>
		public virtual CellLinePtrs concat(CellLinePtrs obj) {
			CellLinePtrs r = this;
			for (System.Int32 i = 0; i < obj.size(); i++) {
				r = r.add(obj.get(i));
			}
			return r;
		}
		public virtual CellLinePtr get(System.Int32 ix) {
			return (CellLinePtr)this.arr.get(ix);
		}
		/// <summary>
		/// The position comes from ObjectArray.find, and what it reports for a missing element is
		/// up to that method.
		/// </summary>
		public virtual System.Int32 find(CellLinePtr elem) {
			return this.arr.find(elem);
		}
		public override System.String ToString() {
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			// Puts separators only between elements, so a list of two prints as [x, y].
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
