/*
 * Holds an ordered list of ShortcutKey values over an immutable ObjectArray. add, put, insert,
 * remove, move and concat each return a new list and leave the receiver untouched. Equality and
 * hashing are delegated to the array, so they follow its rules.
 */
namespace genrap.config.ui.types {

    using schema.runtime.@internal.datatypes;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;

    public class ShortcutKeys : ImmObject {

        /// <summary>
        /// This is a shared empty list; the public constructor builds an equivalent empty list
        /// around ObjectArray.ZERO.
        /// </summary>
        public static readonly ShortcutKeys EMPTY = new ShortcutKeys();

        private readonly ObjectArray arr;

        private ShortcutKeys(ObjectArray arr) {
            this.arr = arr;
        }

        public ShortcutKeys() : this(ObjectArray.ZERO) {
        }

        public virtual bool eq(ShortcutKeys obj) {
            return arr.Equals(obj.arr);
        }

        public override bool Equals(object obj) {
            return obj is ShortcutKeys && eq((ShortcutKeys)obj);
        }

        public virtual int size() {
            return arr.size();
        }

        /// <summary>
        /// Null elements are refused here, as in put and insert.
        /// </summary>
        public virtual ShortcutKeys add(ShortcutKey elem) {
            SchemaException.ensure(elem != null);
            return new ShortcutKeys(arr.add(elem));
        }

        public virtual ShortcutKeys put(int i, ShortcutKey elem) {
            SchemaException.ensure(elem != null);
            return new ShortcutKeys(arr.put(i, elem));
        }

        public virtual ShortcutKeys insert(int pos, ShortcutKey elem) {
            SchemaException.ensure(elem != null);
            return new ShortcutKeys(arr.insert(pos, elem));
        }

        public virtual ShortcutKeys remove(int index) {
            return new ShortcutKeys(arr.remove(index));
        }

        public virtual ShortcutKeys move(int oldpos, int newpos) {
            return new ShortcutKeys(arr.move(oldpos, newpos));
        }

        /// <summary>
        /// Appends obj's elements one at a time in index order, building an intermediate list for
        /// each one. For a list of two keys and an obj of three, the result holds five, with obj's
        /// keys at positions 2 to 4.
        /// </summary>
        public virtual ShortcutKeys concat(ShortcutKeys obj) {
            ShortcutKeys acc = this;
            for (int i = 0; i < obj.size(); i++) {
                acc = acc.add(obj.get(i));
            }
            return acc;
        }

        /// <summary>
        /// Casts the stored object back to ShortcutKey, leaving index bounds to ObjectArray.get.
        /// </summary>
        public virtual ShortcutKey get(int ix) {
            ShortcutKey elem;
            elem = (ShortcutKey) arr.get(ix);
            return elem;
        }

        public virtual int find(ShortcutKey elem) {
            return arr.find(elem);
        }

        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("[");
            for (int i = 0; i < size(); i++) {
                s.append((object)get(i));
                if (i < size() - 1) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        public override int GetHashCode() {
            return arr.GetHashCode();
        }
    }
}
