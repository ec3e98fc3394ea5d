/*
 * Holds an ordered list of TreeExtMMCmd values on top of an ObjectArray. Every change returns a
 * new TreeExtMMCmds built from the array that the matching ObjectArray operation returns, and the
 * current instance's readonly arr field is never reassigned. Null elements are rejected by add,
 * put and insert.
 */
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.ui.compLib.types {

	public class TreeExtMMCmds : System.Object, schema.runtime.datatypes.ImmObject {

		/// <summary>
		/// Empty list with the same contents the public constructor produces from ObjectArray.ZERO.
		/// </summary>
		public static readonly TreeExtMMCmds EMPTY = new TreeExtMMCmds();

		private readonly ObjectArray arr;

		private TreeExtMMCmds(ObjectArray arr) {
			this.arr = arr;
		}

		public TreeExtMMCmds()
			: this(ObjectArray.ZERO) {
		}

		public virtual System.Boolean eq(TreeExtMMCmds obj) {
			return this.arr.Equals((System.Object)obj.arr);
		}

		public override System.Boolean Equals(System.Object obj) {
			return obj is TreeExtMMCmds && this.eq((TreeExtMMCmds)obj);
		}

		public virtual System.Int32 size() {
			return this.arr.size();
		}

		public virtual TreeExtMMCmds add(TreeExtMMCmd elem) {
			SchemaException.ensure(elem != null);
			return new TreeExtMMCmds(this.arr.add(elem));
		}

		public virtual TreeExtMMCmds put(System.Int32 i, TreeExtMMCmd elem) {
			SchemaException.ensure(elem != null);
			return new TreeExtMMCmds(this.arr.put(i, elem));
		}

		public virtual TreeExtMMCmds insert(System.Int32 pos, TreeExtMMCmd elem) {
			SchemaException.ensure(elem != null);
			return new TreeExtMMCmds(this.arr.insert(pos, elem));
		}

		public virtual TreeExtMMCmds remove(System.Int32 index) {
			return new TreeExtMMCmds(this.arr.remove(index));
		}

		public virtual TreeExtMMCmds move(System.Int32 oldpos, System.Int32 newpos) {
			return new TreeExtMMCmds(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends the other list's elements one by one and builds a new instance at each add;
		/// concatenating an empty list returns this same instance.
		/// </summary>
		public virtual TreeExtMMCmds concat(TreeExtMMCmds obj) {
			TreeExtMMCmds treeExtMMCmds = this;
			for (System.Int32 i = 0; i < obj.size(); i++) {
				treeExtMMCmds = treeExtMMCmds.add(obj.get(i));
			}
			return treeExtMMCmds;
		}

		public virtual TreeExtMMCmd get(System.Int32 ix) {
			return (TreeExtMMCmd)this.arr.get(ix);
		}

		public virtual System.Int32 find(TreeExtMMCmd elem) {
			return this.arr.find(elem);
		}

		/// <summary>
		/// Separators go only between elements, so two commands give "[a, b]" and an empty list
		/// gives "[]".
		/// </summary>
		public override System.String ToString() {
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("[");
			for (System.Int32 i = 0; i < this.size(); i++) {
				stringBuffer.append((System.Object)this.get(i));
				if (i < this.size() - 1) {
					stringBuffer.append(", ");
				}
			}
			stringBuffer.append("]");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Delegates to the backing array, just as eq does for equality.
		/// </summary>
		public override System.Int32 GetHashCode() {
			return this.arr.GetHashCode();
		}
	}
}
