/*
 * Ordered list of SubMenuItem values kept in an ObjectArray. Every change returns a new
 * MainMenuView wrapping the array that the matching ObjectArray call returns, and the readonly arr
 * of an existing instance is never reassigned. add, put and insert refuse null elements, so get
 * can cast without a null check. Equality and hashing both defer to arr.
 */
using System;
namespace genrap.config.ui.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class MainMenuView : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty instance built on ObjectArray.ZERO, the same start the public constructor
		/// uses.
		/// </summary>
		public static readonly MainMenuView EMPTY = new MainMenuView();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private MainMenuView(schema.runtime.@internal.datatypes.ObjectArray arr) {
			this.arr = arr;
		}
		public MainMenuView() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		/// <summary>
		/// Reads obj.arr directly, so the argument must be non-null; Equals screens out null before
		/// calling here.
		/// </summary>
		public virtual bool eq(MainMenuView obj) {
			return arr.Equals((object)obj.arr);
		}
		/// <summary>
		/// Returns false for null or any other type before eq runs, so eq never sees a null
		/// argument from here.
		/// </summary>
		public override bool Equals(object obj) {
			int a;
			if (!(obj is MainMenuView) || !eq((MainMenuView)obj)) {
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
		/// The null check goes to SchemaException.ensure before the element reaches arr.
		/// </summary>
		public virtual MainMenuView @add(SubMenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MainMenuView(arr.@add((object)elem));
		}
		public virtual MainMenuView put(int i, SubMenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MainMenuView(arr.put(i, (object)elem));
		}
		public virtual MainMenuView insert(int pos, SubMenuItem elem) {
			int a;
			if (elem == null) {
				a = 0;
			}
			 else {
				a = 1;
			}
			schema.runtime.err.SchemaException.ensure(a != 0);
			return new MainMenuView(this.arr.insert(pos, (object)elem));
		}
		public virtual MainMenuView @remove(int index) {
			return new MainMenuView(arr.@remove(index));
		}
		public virtual MainMenuView move(int oldpos, int newpos) {
			return new MainMenuView(arr.move(oldpos, newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time, in order, each through add and its null check. For
		/// [a, b] concat [c] the result is [a, b, c], and an empty obj gives back this instance.
		/// </summary>
		public virtual MainMenuView concat(MainMenuView obj) {
			MainMenuView a = this;
			for (int b = 0; b < obj.size(); b++) {
				a = a.@add(obj.@get(b));
			}
			return a;
		}
		public virtual SubMenuItem @get(int ix) {
			return (SubMenuItem)arr.@get(ix);
		}
		public virtual int find(SubMenuItem elem) {
			return arr.find((object)elem);
		}
		/// <summary>
		/// The separator goes only between elements: two items print as "[x, y]" and an empty list
		/// as "[]".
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
		/// <summary>
		/// Runs the J# clone helper before the shallow copy from System.Object; the attribute
		/// declares CloneNotSupportedException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227077)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
