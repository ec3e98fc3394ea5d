/*
 * Holds an ordered list of TreeViewNode values on top of an ObjectArray. Every change (add, put,
 * insert, remove, move and concat) wraps whatever the ObjectArray operation returns in a new
 * TreeViewNodes instead of replacing its own readonly field. Equality, hashing and index handling
 * are delegated to the underlying ObjectArray.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

namespace genrap.ui.compLib.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TreeViewNodes : ImmObject {
        /// <summary>
        /// Shared empty list; new TreeViewNodes() builds an equal one over the same
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly TreeViewNodes EMPTY = new TreeViewNodes();
        private readonly ObjectArray arr;

        private TreeViewNodes(ObjectArray arr) {
            this.arr = arr;
        }

        public TreeViewNodes()
            : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(TreeViewNodes obj) {
            return this.arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return (obj is TreeViewNodes) && eq((TreeViewNodes)obj);
        }

        public virtual int size() {
            return this.arr.size();
        }

        /// <summary>
        /// add, put and insert reject null, which keeps every stored element a TreeViewNode for the
        /// cast in get.
        /// </summary>
        public virtual TreeViewNodes add(TreeViewNode elem) {
            SchemaException.ensure(elem != null);
            return new TreeViewNodes(this.arr.add(elem));
        }

        public virtual TreeViewNodes put(int i, TreeViewNode elem) {
            SchemaException.ensure(elem != null);
            return new TreeViewNodes(this.arr.put(i, elem));
        }

        public virtual TreeViewNodes insert(int pos, TreeViewNode elem) {
            SchemaException.ensure(elem != null);
            return new TreeViewNodes(this.arr.insert(pos, elem));
        }

        public virtual TreeViewNodes remove(int index) {
            return new TreeViewNodes(this.arr.remove(index));
        }

        public virtual TreeViewNodes move(int oldpos, int newpos) {
            return new TreeViewNodes(this.arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends the elements of obj one at a time through add, creating an intermediate list for
        /// each element; an empty obj returns this.
        /// </summary>
        public virtual TreeViewNodes concat(TreeViewNodes obj) {
            TreeViewNodes result = this;
            for (int i = 0; i < obj.size(); i++) {
                result = result.add(obj.get(i));
            }
            return result;
        }

        /// <summary>
        /// Casts the stored element back to its type; only TreeViewNode values can enter through
        /// the typed methods.
        /// </summary>
        public virtual TreeViewNode get(int ix) {
            return (TreeViewNode)this.arr.get(ix);
        }

        public virtual int find(TreeViewNode elem) {
            return this.arr.find(elem);
        }

        /// <summary>
        /// Joins the elements' own ToString output with ", " inside brackets and leaves no
        /// separator after the last element; an empty list gives [].
        /// </summary>
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; i < size(); i++) {
                sb.append(get(i));
                if (i < (size() - 1)) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            return this.arr.GetHashCode();
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
