/*
 * Ordered list of non-null strings kept in an ObjectArray. add, put, insert, remove and move each
 * return a new MenuItemActivators wrapping the array that the matching ObjectArray call returns,
 * and this instance's readonly arr is left as it was. Only null is refused on the way in, and get
 * casts each stored object back to string. Equality and hashing both defer to arr.
 */
using System;
namespace genrap.config.ui.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MenuItemActivators : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list, the same state the public constructor produces.
		/// </summary>
		public static readonly MenuItemActivators EMPTY = new MenuItemActivators();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private MenuItemActivators(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public MenuItemActivators() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Dereferences obj.arr, so the argument must be non-null; Equals screens out null first.
		/// </summary>
		public virtual bool eq(MenuItemActivators obj) {
			return this.arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MenuItemActivators) || !eq((MenuItemActivators)obj)) {
				a = 0;
			}
			 else {
				a = 1;
			}
			return a != 0;
		}
		public virtual int size() {
			return arr.size();
		}
		/// <summary>
		/// Null elements are refused through SchemaException.ensure before the string reaches arr.
		/// </summary>
		public virtual MenuItemActivators @add(string elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItemActivators(arr.@add((object)elem));
		}
		public virtual MenuItemActivators put(int i, string elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItemActivators(arr.put(i, (object)elem));
		}
		public virtual MenuItemActivators insert(int pos, string elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItemActivators(this.arr.insert(pos, (object)elem));
		}
		public virtual MenuItemActivators @remove(int index) {
			return new MenuItemActivators(arr.@remove(index));
		}
		public virtual MenuItemActivators move(int oldpos, int newpos) {
			return new MenuItemActivators(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Adds obj's strings one by one after this list's own, so ["a"] concat ["b", "c"] gives
		/// ["a", "b", "c"], and each string passes add's null check.
		/// </summary>
		public virtual MenuItemActivators concat(MenuItemActivators obj) {
			MenuItemActivators a = this;
			for (int b = 0; b < obj.size(); b++) {
				a = a.@add(obj.@get(b));
			}
			return a;
		}
		public virtual string @get(int ix) {
			return (string)arr.@get(ix);
		}
		public virtual int find(string elem) {
			return arr.find((object)elem);
		}
		/// <summary>
		/// Strings are appended as plain text with ", " only between them, so ["a", "b"] prints as
		/// [a, b] and an empty list as [].
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("[");
			for (int b = 0; b < this.size(); b++) {
				a.append(this.@get(b));
				if (b < this.size() - 1) {
					a.append(", ");
				}
			}
			a.append("]");
			return a.ToString();
		}
		public override int GetHashCode() {
			return arr.GetHashCode();
		}
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
