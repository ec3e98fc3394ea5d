/*
 * Immutable list of InputFieldCmd values backed by an ObjectArray. Every change returns a new
 * InputFieldCmds wrapping the array's result and leaves the receiver unchanged. add, put and
 * insert reject null elements, so get can cast each stored entry back to InputFieldCmd. Equality
 * and hashing go to the backing array, so two lists compare equal exactly when their arrays do.
 */
namespace seeshell.textbox.intf.types {
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputFieldCmds : ImmObject {
        /// <summary>
        /// Shared empty list; the public constructor builds an equivalent one over
        /// ObjectArray.ZERO.
        /// </summary>
        public static readonly InputFieldCmds EMPTY = new InputFieldCmds();
        /// <summary>
        /// The only state, set once in the constructor and never reassigned.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

        private InputFieldCmds(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }

        public InputFieldCmds() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
        }

        public virtual bool eq(InputFieldCmds obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            if (!(obj is InputFieldCmds)) {
                return false;
            } else {
                return eq((InputFieldCmds)obj);
            }
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Returns a new list with elem appended; the receiver keeps its old size.
        /// </summary>
        public virtual InputFieldCmds add(InputFieldCmd elem) {
            SchemaException.ensure(elem != null);
            return new InputFieldCmds(arr.add(elem));
        }

        public virtual InputFieldCmds put(int i, InputFieldCmd elem) {
            SchemaException.ensure(elem != null);
            return new InputFieldCmds(arr.put(i, elem));
        }

        public virtual InputFieldCmds insert(int pos, InputFieldCmd elem) {
            SchemaException.ensure(elem != null);
            return new InputFieldCmds(arr.insert(pos, elem));
        }

        public virtual InputFieldCmds remove(int index) {
            return new InputFieldCmds(arr.remove(index));
        }

        public virtual InputFieldCmds move(int oldpos, int newpos) {
            return new InputFieldCmds(arr.move(oldpos, newpos));
        }

        public virtual InputFieldCmds concat(InputFieldCmds obj) {
            // Appends obj's elements one at a time, building a new list per element, and returns
            // the receiver itself when obj is empty. Example: [a] concat [b, c] yields [a, b, c].
            InputFieldCmds lst = this;
            for (int i = 0; i < obj.size(); ++i) {
                lst = lst.add(obj.get(i));
            }
            return lst;
        }

        public virtual InputFieldCmd get(int ix) {
            return (InputFieldCmd)arr.get(ix);
        }

        public virtual int find(InputFieldCmd elem) {
            return arr.find(elem);
        }

        public override string ToString() {
            StringBuffer sbuf = new StringBuffer();
            sbuf.append("[");
            // Separates elements with ", " inside brackets, so two elements print as [x, y] and an
            // empty list prints as [].
            for (int i = 0; i < size(); ++i) {
                sbuf.append(get(i));
                if (i < size() - 1) {
                    sbuf.append(", ");
                }
            }
            sbuf.append("]");
            return sbuf.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
