/*
 * Keeps an ordered, immutable list of TextLink values on top of an ObjectArray. add, put, insert,
 * remove, move and concat each return a new TextLinks built from the array's result, while this
 * instance keeps its own field. The element-taking edits reject null. Equality and hashing are
 * delegated to the backing array. EMPTY and the public constructor both begin from
 * ObjectArray.ZERO.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.geom.converter.helper.links.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TextLinks : ImmObject {
		/// <summary>
		/// Common empty list; edits build new TextLinks instances instead of altering its readonly
		/// field.
		/// </summary>
		public static readonly TextLinks EMPTY = new TextLinks(ObjectArray.ZERO);
		private readonly ObjectArray arr;
		private TextLinks(ObjectArray arr) {
			this.arr = arr;
		}
		public TextLinks() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// obj must not be null, because obj.arr is read directly; Equals guarantees this with its
		/// type test.
		/// </summary>
		public virtual Boolean eq(TextLinks obj) {
			return this.arr.Equals(obj.arr);
		}
		public override Boolean Equals(Object obj) {
			return obj is TextLinks && this.eq((TextLinks)obj);
		}
		public virtual Int32 size() {
			return this.arr.size();
		}
		/// <summary>
		/// Rejecting null here and in put and insert keeps get's cast valid and ToString free of
		/// null entries.
		/// </summary>
		public virtual TextLinks add(TextLink elem) {
			SchemaException.ensure(elem != null);
			return new TextLinks(this.arr.add(elem));
		}
		public virtual TextLinks put(Int32 i, TextLink elem) {
			SchemaException.ensure(elem != null);
			return new TextLinks(this.arr.put(i, elem));
		}
		public virtual TextLinks insert(Int32 pos, TextLink elem) {
			SchemaException.ensure(elem != null);
			return new TextLinks(this.arr.insert(pos, elem));
		}
		public virtual TextLinks remove(Int32 index) {
			return new TextLinks(this.arr.remove(index));
		}
		public virtual TextLinks move(Int32 oldpos, Int32 newpos) {
			return new TextLinks(this.arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds obj's items one at a time in order, so [a] concat [b, c] yields [a, b, c]; with an
		/// empty obj, this instance itself comes back.
		/// </summary>
		public virtual TextLinks concat(TextLinks obj) {
			TextLinks result = this;
			for (int i = 0; i < obj.size(); i++) {
				result = result.add(obj.get(i));
			}
			return result;
		}
		/// <summary>
		/// Casts from the untyped array; this class only ever stores TextLink values.
		/// </summary>
		public virtual TextLink get(Int32 ix) {
			return (TextLink)this.arr.get(ix);
		}
		public virtual Int32 find(TextLink elem) {
			return this.arr.find(elem);
		}
		 /// <summary>
		 /// Gives "[x, y]" for two items and "[]" for none, with no trailing separator.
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
