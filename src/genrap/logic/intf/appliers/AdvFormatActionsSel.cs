/*
 * Holds an immutable pair of flags, leftToRightPar and rightToLeftPar, with value equality, a text
 * form and a hash code that is computed once and then reused. Instances come from the static
 * create method or from the two setters, and each of these builds a fresh object through the
 * private constructor instead of changing the current one. Equals checks the argument's type and
 * passes it to eq, which compares the two flags through one static helper per flag.
 */
using System;
using schema.runtime;

namespace genrap.logic.intf.appliers {
    public class AdvFormatActionsSel : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1028671527;
        /// <summary>
        /// Cached hash code. A value of 0 means it has not been computed yet, so GetHashCode fills
        /// it on the first call and returns the stored value on later calls.
        /// </summary>
        private int hash;
        /// <summary>
        /// Both flags are readonly, so an instance never changes after construction; a different
        /// combination needs a new object.
        /// </summary>
        private readonly bool leftToRightPar;
        private readonly bool rightToLeftPar;
        private AdvFormatActionsSel(bool leftToRightPar, bool rightToLeftPar) {
            hash = 0;
            this.leftToRightPar = leftToRightPar;
            this.rightToLeftPar = rightToLeftPar;
        }
        public static AdvFormatActionsSel create(bool leftToRightPar, bool rightToLeftPar) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new AdvFormatActionsSel(leftToRightPar, rightToLeftPar);
        }
        public virtual bool getLeftToRightPar() {
            return leftToRightPar;
        }
        public virtual bool getRightToLeftPar() {
            return rightToLeftPar;
        }
        /// <summary>
        /// Returns a copy with only this flag replaced by the parameter, which hides the field of
        /// the same name. The receiver keeps its old value, and the copy starts with an empty hash
        /// cache.
        /// </summary>
        public virtual AdvFormatActionsSel setLeftToRightPar(bool leftToRightPar) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AdvFormatActionsSel(leftToRightPar, rightToLeftPar);
        }
        public virtual AdvFormatActionsSel setRightToLeftPar(bool rightToLeftPar) {
            schema.runtime.err.SchemaException.ensure(true);
            return new AdvFormatActionsSel(leftToRightPar, rightToLeftPar);
        }
        public override bool Equals(object obj) {
            int result;
            if (!(obj is AdvFormatActionsSel) || !eq((AdvFormatActionsSel) obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        /// <summary>
        /// A null argument gives false and the same reference gives true without reading any field;
        /// otherwise both flags must match.
        /// </summary>
        public virtual bool eq(AdvFormatActionsSel obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            int result;
            if (!AdvFormatActionsSel.eqLeftToRightPar(this, obj) || !AdvFormatActionsSel.eqRightToLeftPar(this, obj)) {
                result = 0;
            } else {
                result = 1;
            }
            return result != 0;
        }
        private static bool eqLeftToRightPar(AdvFormatActionsSel o1, AdvFormatActionsSel o2) {
            bool first = o1.getLeftToRightPar();
            bool second = o2.getLeftToRightPar();
            return first == second;
        }
        private static bool eqRightToLeftPar(AdvFormatActionsSel o1, AdvFormatActionsSel o2) {
            bool first = o1.getRightToLeftPar();
            bool second = o2.getRightToLeftPar();
            return first == second;
        }

        /// <summary>
        /// For example, create(true, false) prints as {leftToRightPar=true, rightToLeftPar=false}.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            text.Append("{");
            text.Append("leftToRightPar=");
            text.Append(getLeftToRightPar() ? "true" : "false");
            text.Append(", ");
            text.Append("rightToLeftPar=");
            text.Append(getRightToLeftPar() ? "true" : "false");
            text.Append("}");
            return text.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // The two constants for each flag are bitwise complements (~1479929544 is
                // -1479929545), so changing one flag flips every bit of its contribution. Changing
                // both flags flips the bits twice and restores the value, so equal hashes do not
                // imply equal flags; eq makes that decision.
                h ^= !leftToRightPar ? 1479929544 : -1479929545;
                h ^= !rightToLeftPar ? -1658853044 : 1658853043;
                // A computed value of 0 is stored as TYPE_HASH so the cache never holds 0, which
                // would make every later call recompute it.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
