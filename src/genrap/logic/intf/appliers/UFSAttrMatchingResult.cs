/*
 * Holds an immutable pairing of a match flag with a non-null filtered attribute set, built only
 * through create. The set methods never change the object; each returns a new instance with one
 * field replaced and the other kept. Equality compares the flag directly and delegates the
 * attribute set to its own eq. The hash code is computed on first use and cached in the one
 * mutable field.
 */
using System;
using java.io;
using schema.runtime;
using schema.runtime.err;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
using genrap.ufscomp.types;
namespace genrap.logic.intf.appliers
{
    public class UFSAttrMatchingResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -832492979;
        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet; GetHashCode never
        /// stores zero, so the computation runs at most once per instance.
        /// </summary>
        private int hash = 0;
        private readonly /*System.Boolean*/bool matched;
        private readonly /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds filteredAttrs;
        /// <summary>
        /// Private, so instances come only from create or the set methods, and each of those checks
        /// filteredAttrs before calling it.
        /// </summary>
        private UFSAttrMatchingResult(
            /*System.Boolean*/bool matched,
            /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds filteredAttrs
        )
        {
            this.matched = matched;
            this.filteredAttrs = filteredAttrs;
        }
        public static UFSAttrMatchingResult create(
            /*System.Boolean*/bool matched,
            /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds filteredAttrs
        )
        {
            SchemaException.ensure(true);
            // A null filteredAttrs fails here, so every instance holds a non-null set; GetHashCode
            // relies on this when it calls filteredAttrs.GetHashCode without a null check.
            SchemaException.ensure(filteredAttrs != null);
            return new UFSAttrMatchingResult(
                matched,
                filteredAttrs
            );
        }
        public virtual /*System.Boolean*/bool getMatched()
        {
            return matched;
        }
        public virtual /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds getFilteredAttrs()
        {
            return filteredAttrs;
        }
        /// <summary>
        /// Returns a copy with only matched replaced, leaving this instance unchanged.
        /// </summary>
        public virtual UFSAttrMatchingResult setMatched(
            /*System.Boolean*/bool matched
        )
        {
            SchemaException.ensure(true);
            return new UFSAttrMatchingResult(
                matched,
                filteredAttrs
            );
        }
        /// <summary>
        /// Returns a copy with the new set, rejecting null just as create does.
        /// </summary>
        public virtual UFSAttrMatchingResult setFilteredAttrs(
            /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds filteredAttrs
        )
        {
            SchemaException.ensure(filteredAttrs != null);
            return new UFSAttrMatchingResult(
                matched,
                filteredAttrs
            );
        }
        public override Boolean Equals(object obj)
        {
            bool a;
            // Null and objects of any other type are unequal; otherwise eq decides.
            if (!(obj is UFSAttrMatchingResult) || !eq((UFSAttrMatchingResult) obj)) {
                a = 0 != 0;
            }
            else {
                a = 0 == 0;
            }
            return (Boolean) ((a ? 1 : 0) != 0);
        }
        public virtual Boolean eq(UFSAttrMatchingResult obj)
        {
            if (obj == null) {
                return 0 != 0;
            }
            // The same reference is equal without comparing any fields.
            if ((object) this == (object) obj) {
                return 0 == 0;
            }
            bool a;
            if (!eqMatched(
                this,
                obj
            ) || !eqFilteredAttrs(
                this,
                obj
            )) {
                a = 0 != 0;
            }
            else {
                a = 0 == 0;
            }
            return (Boolean) ((a ? 1 : 0) != 0);
        }
        private static bool eqMatched(UFSAttrMatchingResult o1, UFSAttrMatchingResult o2)
        {
            /*System.Boolean*/bool a = o1.getMatched();
            /*System.Boolean*/bool b = o2.getMatched();
            return a == b;
        }
        private static bool eqFilteredAttrs(UFSAttrMatchingResult o1, UFSAttrMatchingResult o2)
        {
            /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds a = o1.getFilteredAttrs();
            /*genrap.ufscomp.types.UFTFieldNds*/UFTFieldNds b = o2.getFilteredAttrs();
            bool c;
            // Two null sets count as equal and one null set as unequal; otherwise the set's own eq
            // decides.
            if (a == null) {
                if (b != null) {
                    c = 0 != 0;
                }
                else {
                    c = 0 == 0;
                }
            }
            else {
                if (b == null || !a.eq(b)) {
                    c = 0 != 0;
                }
                else {
                    c = 0 == 0;
                }
            }
            return (Boolean) ((c ? 1 : 0) != 0);
        }
        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("matched=").append(getMatched());
            sb.append(", ");
            // The cast selects the object overload of append, so the set is printed through its
            // own ToString.
            sb.append("filteredAttrs=").append((object) getFilteredAttrs());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            // Each field is XORed into TYPE_HASH with fixed constants, so instances with the same
            // flag and equal set hashes get the same result.
            if (hash == 0) {
                int _hash = TYPE_HASH;
                _hash ^= matched ? -1562809900 : 1562809899;
                _hash ^= filteredAttrs.GetHashCode() + 1337585019;
                // A computed zero is replaced by TYPE_HASH, because storing zero would leave the
                // cache looking empty.
                hash = _hash == 0 ? TYPE_HASH : _hash;
            }
            return hash;
        }
        new public virtual object MemberwiseClone()
        {
            // The copy made below is shallow, so it shares filteredAttrs and the cached hash with
            // this instance.
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
