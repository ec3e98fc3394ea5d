/*
 * Wraps the avoidBreakingRows flag as an immutable value, with a factory, a copy-setter, equality
 * on that one flag and a lazily cached hash.
 */
using System;
using System.Text;
using schema.runtime.datatypes;

namespace genrap.logic.intf.appliers
{
    public class IterManipActionsSel : ImmObject
    {
        public static IterManipActionsSel create(bool avoidBreakingRows)
        {
            return new IterManipActionsSel(avoidBreakingRows);
        }

        public virtual bool getAvoidBreakingRows()
        {
            return avoidBreakingRows;
        }

        /// <summary>
        /// With only one field, the result equals create(avoidBreakingRows); the receiver's value
        /// is not used.
        /// </summary>
        public virtual IterManipActionsSel setAvoidBreakingRows(bool avoidBreakingRows)
        {
            return new IterManipActionsSel(avoidBreakingRows);
        }

        public override bool Equals(Object obj)
        {
            return obj is IterManipActionsSel && eq((IterManipActionsSel) obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the single flag decides.
        /// </summary>
        public virtual bool eq(IterManipActionsSel obj)
        {
			if (obj == null) return false;

			if (ReferenceEquals(this, obj)) return true;

            return EqAvoidBreakingRows(this, obj);
        }

        private static bool EqAvoidBreakingRows(IterManipActionsSel o1, IterManipActionsSel o2)
        {
            return o1.getAvoidBreakingRows() == o2.getAvoidBreakingRows();
        }

        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("avoidBreakingRows=");
            buf.Append(getAvoidBreakingRows() ? "true" : "false");
            buf.Append("}");
            return buf.ToString();
        }

        private const int TYPE_HASH = 1193984678;

        private int hash = 0;

        private readonly bool avoidBreakingRows;

        private IterManipActionsSel(bool avoidBreakingRows)
        {
            this.avoidBreakingRows = avoidBreakingRows;
        }

        /// <summary>
        /// The flag picks 799018558 (false) or its bitwise complement -799018559 (true) to XOR into
        /// TYPE_HASH, so the two possible hashes differ in every bit.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                hashCode ^= (avoidBreakingRows == false ? 799018558 : -799018559);
                // 0 stays reserved for a hash not yet computed, so a zero result is swapped for
                // TYPE_HASH.
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

    }
}
