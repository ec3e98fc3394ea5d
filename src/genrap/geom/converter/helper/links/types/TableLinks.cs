/*
 * Keeps an ordered, immutable list of TableLink values backed by an ObjectArray. Every edit (add,
 * put, insert, remove, move, concat) wraps the array's result in a new TableLinks and leaves this
 * instance's field unchanged. The element-taking edits refuse null. Equality and hashing go
 * straight to the backing array. EMPTY and the public constructor both start from
 * ObjectArray.ZERO.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.geom.converter.helper.links.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TableLinks : ImmObject {
		/// <summary>
		/// Shared starting point; edits return a new TableLinks rather than reassigning this one's
		/// readonly array.
		/// </summary>
		public static readonly TableLinks EMPTY = new TableLinks(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private TableLinks(ObjectArray arr) {
			this.arr = arr;
		}
		public TableLinks() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// Expects a non-null argument, since obj.arr is read without a check; Equals screens out
		/// null and other types with its type test.
		/// </summary>
		public virtual Boolean eq(TableLinks obj) {
			return this.arr.Equals(obj.arr);
		}
		public override Boolean Equals(Object obj) {
			return obj is TableLinks && this.eq((TableLinks)obj);
		}
		public virtual Int32 size() {
			return this.arr.size();
		}
		/// <summary>
		/// The null guard, together with put and insert, keeps the cast in get valid and every
		/// element printable.
		/// </summary>
		public virtual TableLinks add(TableLink elem) {
			SchemaException.ensure(elem != null);
			return new TableLinks(this.arr.add(elem));
		}
		public virtual TableLinks put(Int32 i, TableLink elem) {
			SchemaException.ensure(elem != null);
			return new TableLinks(this.arr.put(i, elem));
		}
		public virtual TableLinks insert(Int32 pos, TableLink elem) {
			SchemaException.ensure(elem != null);
			return new TableLinks(this.arr.insert(pos, elem));
		}
		public virtual TableLinks remove(Int32 index) {
			return new TableLinks(this.arr.remove(index));
		}
		public virtual TableLinks move(Int32 oldpos, Int32 newpos) {
			return new TableLinks(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements in order with one add per element, so [a] concat [b, c] gives [a,
		/// b, c]; an empty obj returns this same instance.
		/// </summary>
		public virtual TableLinks concat(TableLinks obj) {
			TableLinks result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		/// <summary>
		/// Casts back from the untyped array; only TableLink values ever enter through this class's
		/// edits.
		/// </summary>
		public virtual TableLink get(Int32 ix) {
			return (TableLink)this.arr.get(ix);
		}
		public virtual Int32 find(TableLink elem) {
			return this.arr.find(elem);
		}
		 /// <summary>
		 /// Yields "[x, y]" for two elements and "[]" when empty; a comma follows every element
		 /// except the last.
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
