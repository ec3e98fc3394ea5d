/*
 * Wraps a single showCondition flag in an immutable value whose set method returns a new instance.
 * Equality is on the flag, and the hash code is computed once and cached.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class CondSelActionsSel : ImmObject
    {
        const int TYPE_HASH = -722709003;
        /// <summary>
        /// Cached hash code, where zero means not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly bool showCondition;
        private CondSelActionsSel(bool showCondition)
        {
            this.showCondition = showCondition;
        }

        public static CondSelActionsSel create(bool showCondition)
        {
            SchemaException.ensure(true);
            return new CondSelActionsSel(showCondition);
        }

        public virtual bool getShowCondition()
        {
            return showCondition;
        }

        public virtual CondSelActionsSel setShowCondition(bool showCondition)
        {
            // Builds a new instance, so the original keeps its flag and its cached hash.
            SchemaException.ensure(true);
            return new CondSelActionsSel(showCondition);
        }

        public override bool Equals(object obj)
        {
            return obj is CondSelActionsSel && eq((CondSelActionsSel)obj);
        }

        public virtual bool eq(CondSelActionsSel obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqShowCondition(this, obj);
        }

        private static bool eqShowCondition(CondSelActionsSel o1, CondSelActionsSel o2)
        {
            bool v1 = o1.getShowCondition();
            bool v2 = o2.getShowCondition();
            return v1 == v2 ? true : false;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            // Written as a lowercase literal instead of Append(bool), which would print True or
            // False.
            sb.Append("showCondition="); sb.Append(getShowCondition() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // The true and false constants are bitwise complements, so the two possible
                // instances of this class hash to r and ~r respectively.
                r ^= ((showCondition) ? -171222194 : 171222193);
                // Zero would be replaced by TYPE_HASH so the cache check above never re-runs after
                // the first call.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
