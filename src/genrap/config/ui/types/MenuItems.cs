/*
 * Ordered list of MenuItem entries stored in an ObjectArray; MenuItem.mkSubMenu takes this list as
 * a sub-menu's contents. Every change returns a fresh MenuItems wrapping the array that the
 * matching ObjectArray call returns, and this instance's readonly arr stays as it was. add, put
 * and insert refuse null, so get can cast each stored object straight to MenuItem.
 */
using System;
namespace genrap.config.ui.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MenuItems : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list on ObjectArray.ZERO.
		/// </summary>
		public static readonly MenuItems EMPTY = new MenuItems();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private MenuItems(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public MenuItems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(MenuItems obj) {
			return arr.Equals((object)obj.arr);
		}
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MenuItems) || !eq((MenuItems)obj)) {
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
		public virtual MenuItems @add(MenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItems(arr.@add((object)elem));
		}
		/// <summary>
		/// Replaces position i after the null check runs; index handling is left to arr.put.
		/// </summary>
		public virtual MenuItems put(int i, MenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItems(arr.put(i, (object)elem));
		}
		public virtual MenuItems insert(int pos, MenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MenuItems(this.arr.insert(pos, (object)elem));
		}
		/// <summary>
		/// Index handling is left to arr; no null check is needed because nothing is added.
		/// </summary>
		public virtual MenuItems @remove(int index) {
			return new MenuItems(arr.@remove(index));
		}
		public virtual MenuItems move(int oldpos, int newpos) {
			return new MenuItems(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's items in order through add, so [x] concat [y, z] yields [x, y, z]; an
		/// empty obj returns this instance unchanged.
		/// </summary>
		public virtual MenuItems concat(MenuItems obj) {
			MenuItems a = this;
			for (int b = 0; b < obj.size(); b++) {
				a = a.@add(obj.@get(b));
			}
			return a;
		}
		public virtual MenuItem @get(int ix) {
			return (MenuItem)arr.@get(ix);
		}
		public virtual int find(MenuItem elem) {
			return arr.find((object)elem);
		}
		/// <summary>
		/// Each item prints through its own ToString, so a list holding one separator and one
		/// action prints as "[separator, action(...)]".
		/// </summary>
		public override string ToString() {
			java.lang.StringBuffer a = new java.lang.StringBuffer();
			a.append("[");
			for (int b = 0; b < this.size(); b++) {
				a.append((object)this.@get(b));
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
