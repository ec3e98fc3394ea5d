/*
 * Pairs a relationship with the equality conditions that join its entities, as an immutable value
 * object. create, setRel and setEqConds each reject a null argument through SchemaException.ensure
 * and return a fresh instance, so both fields are set once and are never null. Equals and eq
 * compare the relationship and the conditions field by field using their own eq methods.
 * GetHashCode derives a hash from both fields on first use and keeps it in the hash field.
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable user-defined relationship: the relationship and the equality conditions that join its
    /// two entities.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UserDefRel : ImmObject
    {
        private const int TYPE_HASH = -1153043937;
        /// <summary>
        /// Lazily filled hash code; zero is the not-yet-computed marker.
        /// </summary>
        private int hash;
        private readonly Relationship rel;
        private readonly EqConds eqConds;
        private UserDefRel(Relationship rel, EqConds eqConds)
        {
            this.hash = 0;
            this.rel = rel;
            this.eqConds = eqConds;
        }
        public static UserDefRel create(Relationship rel, EqConds eqConds)
        {
            {
                SchemaException.ensure(rel != null);
            }
            ;
            {
                SchemaException.ensure(eqConds != null);
            }
            ;
            return new UserDefRel(rel, eqConds);
        }
        public virtual Relationship getRel()
        {
            return rel;
        }
        public virtual EqConds getEqConds()
        {
            return eqConds;
        }
        /// <summary>
        /// Returns a new UserDefRel with the given relationship and the current conditions; this
        /// object keeps its old relationship.
        /// </summary>
        public virtual UserDefRel setRel(Relationship rel)
        {
            {
                SchemaException.ensure(rel != null);
            }
            ;
            return new UserDefRel(rel, eqConds);
        }
        /// <summary>
        /// Builds a new UserDefRel that keeps rel and swaps in the given conditions; callers must
        /// use the returned object.
        /// </summary>
        public virtual UserDefRel setEqConds(EqConds eqConds)
        {
            {
                SchemaException.ensure(eqConds != null);
            }
            ;
            return new UserDefRel(rel, eqConds);
        }
        public override bool Equals(Object obj)
        {
            return obj is UserDefRel && this.eq((UserDefRel)obj);
        }
        public virtual bool eq(UserDefRel obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Identity short-circuits to true; otherwise the relationship is compared first and
            // the conditions only if the relationships match.
            return eqRel(this, obj) && eqEqConds(this, obj);
        }
        private static bool eqRel(UserDefRel o1, UserDefRel o2)
        {
            Relationship v1 = o1.getRel();
            Relationship v2 = o2.getRel();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqEqConds(UserDefRel o1, UserDefRel o2)
        {
            EqConds v1 = o1.getEqConds();
            EqConds v2 = o2.getEqConds();
            // Null-tolerant comparison where two nulls match and one null does not; with the
            // checks in create and the setters, both fields are non-null anyway.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("rel=");
            v.append((Object)this.getRel());
            v.append(", ");
            v.append("eqConds=");
            v.append((Object)this.getEqConds());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // Each field hash is offset by a fixed constant before being XORed into the
                // TYPE_HASH seed.
                v ^= this.rel.GetHashCode() + -456627126;
                v ^= this.eqConds.GetHashCode() + -1719617674;
                // Storing TYPE_HASH instead of a computed zero keeps the cache from looking empty
                // and being recomputed on each call.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Returns a shallow copy from base.MemberwiseClone that shares rel and eqConds; the
            // value of ObjectImpl.clone is discarded.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
