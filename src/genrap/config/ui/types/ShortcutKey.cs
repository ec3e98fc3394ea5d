/*
 * Describes a keyboard shortcut as three modifier flags (alt, ctrl and shift) plus a SpecialKey,
 * held in an immutable object. create and the four setters are the only ways to get an instance,
 * and each setter copies the other three fields into a new object. Equality compares all four
 * fields, and the hash over the same fields is computed once and cached.
 */
namespace genrap.config.ui.types {

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;

    public class ShortcutKey : ImmObject {

        private const int TYPE_HASH = -1210629095;

        /// <summary>
        /// A value of 0 marks a hash not yet computed; GetHashCode stores TYPE_HASH instead of a 0
        /// result so the mark stays unambiguous.
        /// </summary>
        private int hash;

        private readonly bool alt;
        private readonly bool ctrl;
        private readonly bool shift;
        private readonly SpecialKey key;

        private ShortcutKey(bool alt, bool ctrl, bool shift, SpecialKey key) {
            hash = 0;
            this.alt = alt;
            this.ctrl = ctrl;
            this.shift = shift;
            this.key = key;
        }

        public static ShortcutKey create(bool alt, bool ctrl, bool shift, SpecialKey key) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            // A null key fails here, before the private constructor runs.
            SchemaException.ensure(key != null);
            return new ShortcutKey(alt, ctrl, shift, key);
        }

        public virtual bool getAlt() {
            return alt;
        }

        public virtual bool getCtrl() {
            return ctrl;
        }

        public virtual bool getShift() {
            return shift;
        }

        public virtual SpecialKey getKey() {
            return key;
        }

        /// <summary>
        /// Callers must keep the returned object, because this instance's alt flag stays as it was.
        /// </summary>
        public virtual ShortcutKey setAlt(bool alt) {
            SchemaException.ensure(true);
            return new ShortcutKey(alt, ctrl, shift, key);
        }

        public virtual ShortcutKey setCtrl(bool ctrl) {
            SchemaException.ensure(true);
            return new ShortcutKey(alt, ctrl, shift, key);
        }

        public virtual ShortcutKey setShift(bool shift) {
            SchemaException.ensure(true);
            return new ShortcutKey(alt, ctrl, shift, key);
        }

        public virtual ShortcutKey setKey(SpecialKey key) {
            SchemaException.ensure(key != null);
            return new ShortcutKey(alt, ctrl, shift, key);
        }

        public override bool Equals(object obj) {
            return obj is ShortcutKey && eq((ShortcutKey)obj);
        }

        public virtual bool eq(ShortcutKey obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The && chain stops at the first field that differs, comparing the three flags
            // directly and the key through SpecialKey.eq.
            return eqAlt(this, obj) && eqCtrl(this, obj) && eqShift(this, obj) && eqKey(this, obj);
        }

        private static bool eqAlt(ShortcutKey o1, ShortcutKey o2) {
            bool v1 = o1.getAlt();
            bool v2 = o2.getAlt();
            return v1 == v2;
        }

        private static bool eqCtrl(ShortcutKey o1, ShortcutKey o2) {
            bool v1 = o1.getCtrl();
            bool v2 = o2.getCtrl();
            return v1 == v2;
        }

        private static bool eqShift(ShortcutKey o1, ShortcutKey o2) {
            bool v1 = o1.getShift();
            bool v2 = o2.getShift();
            return v1 == v2;
        }

        private static bool eqKey(ShortcutKey o1, ShortcutKey o2) {
            SpecialKey v1 = o1.getKey();
            SpecialKey v2 = o2.getKey();
            if (v1 == null) {
                return (v2 == null);
            }
            if (v2 == null || !v1.eq(v2)) {
                return false;
            } else {
                return true;
            }
        }

        /// <summary>
        /// Produces text such as "{alt=true, ctrl=false, shift=false, key=...}", with the key
        /// written through its own ToString.
        /// </summary>
        public override string ToString() {
            StringBuffer s = new StringBuffer();
            s.append("{");
            s.append("alt=");
            s.append(getAlt());
            s.append(", ");
            s.append("ctrl=");
            s.append(getCtrl());
            s.append(", ");
            s.append("shift=");
            s.append(getShift());
            s.append(", ");
            s.append("key=");
            s.append((object)getKey());
            s.append("}");
            return s.ToString();
        }

        /// <summary>
        /// Each flag XORs in one of two different constants chosen by its value, so flipping a
        /// single modifier always changes the hash. A 0 outcome is swapped for TYPE_HASH to keep
        /// the cache marker free.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int x = TYPE_HASH;
                x ^= (alt ? 1227371097 : -1227371098);
                x ^= (ctrl ? -606134341 : 606134340);
                x ^= (shift ? -1595885262 : 1595885261);
                // key cannot be null here because create and setKey reject null, and its hash is
                // offset by a constant before mixing.
                x ^= key.GetHashCode() + 1227380495;
                hash = (x != 0 ? x : TYPE_HASH);
            }
            return hash;
        }
    }
}
