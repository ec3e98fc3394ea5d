/*
 * Pairs a string key with a GenRapShortcut in an immutable record whose fields are checked for
 * null on creation. Changes go through setKey and setShortcut, which build new records and leave
 * the receiver unchanged. Equality compares both fields, and the hash is computed on first request
 * and cached, which holds up because the fields never change after construction.
 */
namespace genrap.config.ui.types {

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.lang;

    public class ShortCutMapping : ImmObject {

        private const int TYPE_HASH = -1921634904;

        /// <summary>
        /// Holds the cached hash code; 0 means it has not been computed yet, which is why
        /// GetHashCode never stores 0 itself.
        /// </summary>
        private int hash;

        private readonly string key;
        private readonly GenRapShortcut shortcut;

        private ShortCutMapping(string key, GenRapShortcut shortcut) {
            hash = 0;
            this.key = key;
            this.shortcut = shortcut;
        }

        /// <summary>
        /// Because the constructor is private, this is the only way to build a mapping from outside
        /// the class; a null key or shortcut fails in SchemaException.ensure before any instance
        /// exists.
        /// </summary>
        public static ShortCutMapping create(string key, GenRapShortcut shortcut) {
            SchemaException.ensure(key != null);
            SchemaException.ensure(shortcut != null);
            return new ShortCutMapping(key, shortcut);
        }

        public virtual string getKey() {
            return key;
        }

        public virtual GenRapShortcut getShortcut() {
            return shortcut;
        }

        public virtual ShortCutMapping setKey(string key) {
            SchemaException.ensure(key != null);
            return new ShortCutMapping(key, shortcut);
        }

        public virtual ShortCutMapping setShortcut(GenRapShortcut shortcut) {
            SchemaException.ensure(shortcut != null);
            return new ShortCutMapping(key, shortcut);
        }

        public override bool Equals(object obj) {
            return obj is ShortCutMapping && eq((ShortCutMapping)obj);
        }

        public virtual bool eq(ShortCutMapping obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqKey(this, obj) && eqShortcut(this, obj);
        }

        private static bool eqKey(ShortCutMapping o1, ShortCutMapping o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            if (v1 == null) {
                return (v2 == null);
            }
            // String.Equals here is an ordinal, case-sensitive comparison, so keys that differ
            // only in case count as different.
            if (v2 == null || !v1.Equals(v2)) {
                return false;
            } else {
                return true;
            }
        }

        private static bool eqShortcut(ShortCutMapping o1, ShortCutMapping o2) {
            GenRapShortcut v1 = o1.getShortcut();
            GenRapShortcut v2 = o2.getShortcut();
            if (v1 == null) {
                return (v2 == null);
            }
            // Shortcut equality is delegated to GenRapShortcut.eq rather than to Equals.
            if (v2 == null || !v1.eq(v2)) {
                return false;
            } else {
                return true;
            }
        }

        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("key=");
            s.append(getKey());
            s.append(", ");
            s.append("shortcut=");
            s.append((object)getShortcut());
            s.append("}");
            return s.ToString();
        }

        /// <summary>
        /// Combines TYPE_HASH by XOR with the key and shortcut hashes, each offset by its own
        /// constant; shortcut is non-null because create and setShortcut reject null. A result of 0
        /// is replaced by TYPE_HASH so the cache test on the next call still sees a computed value.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int x = TYPE_HASH;
                x ^= StringImpl.hashCode(key) + 1227380495;
                x ^= shortcut.GetHashCode() + -1841884778;
                hash = (x != 0 ? x : TYPE_HASH);
            }
            return hash;
        }
    }
}
