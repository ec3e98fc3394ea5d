/*
 * Carries a user id and a GroupByExpr as an immutable command. Construction goes only through
 * create or through setUserId and setGbExpr, and each checks its input with SchemaException.ensure
 * first, so neither field is null. A setter builds a new command from the unchanged field and the
 * new one. Equality requires equal user id strings and GroupByExpr.eq on the group-by expressions.
 * The hash is derived from the same two fields and cached after the first request.
 */
namespace genrap.logic.intf.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable command that replaces the group-by expression of the base reference for a user.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeGroupByCmd : ImmObject
    {
        /// <summary>
        /// Hash seed. It is also stored when the mixed value is exactly 0, because the hash field
        /// uses 0 to mean "not computed".
        /// </summary>
        private const int TYPE_HASH = 872854036;
        private int hash;
        private readonly String userId;
        private readonly genrap.odl.intf.types.expr.GroupByExpr gbExpr;
        private ChangeGroupByCmd(String userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr)
        {
            this.hash = 0;
            this.userId = userId;
            this.gbExpr = gbExpr;
        }
        /// <summary>
        /// The checks come before the constructor call. A null userId or gbExpr therefore never
        /// reaches a stored field.
        /// </summary>
        public static ChangeGroupByCmd create(String userId, genrap.odl.intf.types.expr.GroupByExpr gbExpr)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            {
                SchemaException.ensure(gbExpr != null);
            }
            ;
            return new ChangeGroupByCmd(userId, gbExpr);
        }
        public virtual String getUserId()
        {
            return userId;
        }
        public virtual genrap.odl.intf.types.expr.GroupByExpr getGbExpr()
        {
            return gbExpr;
        }
        public virtual ChangeGroupByCmd setUserId(String userId)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            return new ChangeGroupByCmd(userId, gbExpr);
        }
        /// <summary>
        /// Reuses this command's userId. The new object starts with an uncomputed hash.
        /// </summary>
        public virtual ChangeGroupByCmd setGbExpr(genrap.odl.intf.types.expr.GroupByExpr gbExpr)
        {
            {
                SchemaException.ensure(gbExpr != null);
            }
            ;
            return new ChangeGroupByCmd(userId, gbExpr);
        }
        public override bool Equals(Object obj)
        {
            return obj is ChangeGroupByCmd && this.eq((ChangeGroupByCmd)obj);
        }
        /// <summary>
        /// Identity returns true early. Otherwise the user ids must match before the group-by
        /// expressions are compared at all.
        /// </summary>
        public virtual bool eq(ChangeGroupByCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && eqGbExpr(this, obj);
        }
        private static bool eqUserId(ChangeGroupByCmd o1, ChangeGroupByCmd o2)
        {
            String v1 = o1.getUserId();
            String v2 = o2.getUserId();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqGbExpr(ChangeGroupByCmd o1, ChangeGroupByCmd o2)
        {
            genrap.odl.intf.types.expr.GroupByExpr v1 = o1.getGbExpr();
            genrap.odl.intf.types.expr.GroupByExpr v2 = o2.getGbExpr();
            // The group-by expressions are compared with GroupByExpr.eq, not with reference
            // equality.
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Yields text like {userId=u1, gbExpr=...}, where the gbExpr part is the GroupByExpr's
            // own ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("gbExpr=");
            v.append((Object)this.getGbExpr());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Each field's hash is shifted by its own constant before the XOR, so equal field
            // hashes do not simply cancel each other out. The result is cached, and a result of 0
            // is replaced by TYPE_HASH so that the cache is recognised as filled.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.userId) + 1468949344;
                v ^= this.gbExpr.GetHashCode() + 1051495050;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The shallow copy keeps references to the same userId and gbExpr, and it keeps the
            // cached hash. Both are safe to share because no field changes after construction.
            return base.MemberwiseClone();
        }
    }
}
