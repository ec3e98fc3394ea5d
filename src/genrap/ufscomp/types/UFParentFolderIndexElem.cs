/*
 * Immutable pair of a key and a UFFolder, which UFParentFolderIndex files under getKey. create and
 * both setters refuse null, and the setters return a changed copy instead of altering this one.
 * Equality compares key and folder, and the hash is cached.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFParentFolderIndexElem : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 297324184;
        private int hash;
        private readonly string key;
        private readonly genrap.ufn.intf.types.UFFolder val;
        private UFParentFolderIndexElem(string key, genrap.ufn.intf.types.UFFolder val) {
            this.hash = 0;
            this.key = key;
            this.val = val;
        }

        public static UFParentFolderIndexElem create(string key, genrap.ufn.intf.types.UFFolder val) {
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.err.SchemaException.ensure(val != null);
            return new UFParentFolderIndexElem(key, val);
        }

        public virtual string getKey() {
            return this.key;
        }

        public virtual genrap.ufn.intf.types.UFFolder getVal() {
            return this.val;
        }

        /// <summary>
        /// An index entry still holds this element under the old key, so a re-keyed copy must be
        /// put into an index again before it can be found under the new key.
        /// </summary>
        public virtual UFParentFolderIndexElem setKey(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UFParentFolderIndexElem(key, this.val);
        }

        public virtual UFParentFolderIndexElem setVal(genrap.ufn.intf.types.UFFolder val) {
            schema.runtime.err.SchemaException.ensure(val != null);
            return new UFParentFolderIndexElem(this.key, val);
        }

        public override bool Equals(object obj) {
            return obj is UFParentFolderIndexElem && this.eq((UFParentFolderIndexElem)obj);
        }

        public virtual bool eq(UFParentFolderIndexElem obj) {
            return obj != null && ((object)this == (object)obj || eqKey(this, obj) && eqVal(this, obj)) ? true : false;
        }

        private static bool eqKey(UFParentFolderIndexElem o1, UFParentFolderIndexElem o2) {
            string a = o1.getKey();
            string b = o2.getKey();
            // Null-aware string comparison: two nulls are equal and a single null is not. create
            // keeps the key non-null, so in practice this is a plain Equals.
            return a != null ? (b != null && a.Equals((object)b)) : b == null ? true : false;
        }

        private static bool eqVal(UFParentFolderIndexElem o1, UFParentFolderIndexElem o2) {
            genrap.ufn.intf.types.UFFolder a = o1.getVal();
            genrap.ufn.intf.types.UFFolder b = o2.getVal();
            // Folders are compared with their own eq method, not Equals.
            return a != null ? (b != null && a.eq(b)) : b == null ? true : false;
        }

        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("val=");
            sb.append((object)this.getVal());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Each field hash is shifted by its own constant before the XOR. Without the
                // offsets, equal key and folder hashes would cancel and leave only TYPE_HASH. A
                // zero result is replaced by TYPE_HASH so the cache stays filled.
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495;
                h ^= this.val.GetHashCode() + 1227390929;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
