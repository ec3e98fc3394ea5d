/*
 * Carries two integers, ix and ixx, plus a non-null CondSelModifierInfo as an immutable command
 * value. Each set method copies the other two fields into a new instance. Equals and eq compare
 * all three fields in order and stop at the first mismatch. GetHashCode mixes the three fields
 * once and caches the result.
 */
using genrap.reportschema;
using schema.runtime.datatypes;
using schema.runtime.err;
using System.Text;

namespace genrap.logic.intf.appliers
{
    public class ChangeCondSelCmd : ImmObject
    {
        const int TYPE_HASH = -1957476302;
        /// <summary>
        /// Cached hash code, where zero marks it as not yet computed.
        /// </summary>
        private int hash = 0;

        private readonly int ix;
        private readonly int ixx;
        private readonly CondSelModifierInfo mod;
        private ChangeCondSelCmd(int ix, int ixx, CondSelModifierInfo mod)
        {
            this.ix = ix;
            this.ixx = ixx;
            this.mod = mod;
        }

        /// <summary>
        /// The integer arguments have no range check, so negative values are accepted and stored as
        /// given. Only mod is required to be non-null.
        /// </summary>
        public static ChangeCondSelCmd create(int ix, int ixx, CondSelModifierInfo mod)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(mod != null);
            return new ChangeCondSelCmd(ix, ixx, mod);
        }

        public virtual int getIx()
        {
            return ix;
        }

        public virtual int getIxx()
        {
            return ixx;
        }

        public virtual CondSelModifierInfo getMod()
        {
            return mod;
        }

        public virtual ChangeCondSelCmd setIx(int ix)
        {
            SchemaException.ensure(true);
            return new ChangeCondSelCmd(ix, ixx, mod);
        }

        public virtual ChangeCondSelCmd setIxx(int ixx)
        {
            SchemaException.ensure(true);
            return new ChangeCondSelCmd(ix, ixx, mod);
        }

        public virtual ChangeCondSelCmd setMod(CondSelModifierInfo mod)
        {
            SchemaException.ensure(mod != null);
            return new ChangeCondSelCmd(ix, ixx, mod);
        }

        public override bool Equals(object obj)
        {
            return obj is ChangeCondSelCmd && eq((ChangeCondSelCmd)obj);
        }

        public virtual bool eq(ChangeCondSelCmd obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            // Fields are compared in declaration order, and && stops at the first one that
            // differs, so mod.eq runs only when both integers match.
            return eqIx(this, obj) && eqIxx(this, obj) && eqMod(this, obj);
        }

        private static bool eqIx(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
        {
            int v1 = o1.getIx();
            int v2 = o2.getIx();
            return v1 == v2 ? true : false;
        }

        private static bool eqIxx(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
        {
            int v1 = o1.getIxx();
            int v2 = o2.getIxx();
            return v1 == v2 ? true : false;
        }

        private static bool eqMod(ChangeCondSelCmd o1, ChangeCondSelCmd o2)
        {
            CondSelModifierInfo v1 = o1.getMod();
            CondSelModifierInfo v2 = o2.getMod();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("ix="); sb.Append(getIx()); sb.Append(", ");
            sb.Append("ixx="); sb.Append(getIxx()); sb.Append(", ");
            sb.Append("mod="); sb.Append(getMod());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                int r = TYPE_HASH;
                // Each integer is offset by its own constant before the XOR; for example, ix = 0
                // contributes -1345880449 unchanged. Large values wrap around in the default
                // unchecked context instead of throwing.
                r ^= ix + -1345880449;
                r ^= ixx + 1227379161;
                // mod is dereferenced without a null check, relying on create and setMod having
                // rejected null.
                r ^= mod.GetHashCode() + 1227382706;
                // A zero result is swapped for TYPE_HASH so the cache check above sees the field
                // as filled.
                hash = r != 0 ? r : TYPE_HASH;
            }
            return hash;
        }

    } //class
} //package
