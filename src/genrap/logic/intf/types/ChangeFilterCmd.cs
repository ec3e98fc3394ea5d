/*
 * Pairs a user id with a filter ValueExpr as an immutable command. The private constructor is
 * reached only through create, setUserId and setFilter, and each checks for null with
 * SchemaException.ensure before building, so both fields are always set. Changing a field yields a
 * new command and the original is left as it was. Two commands are equal when their user ids match
 * by content and their filters match through ValueExpr.eq. GetHashCode mixes the same two fields
 * and caches the result.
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
    /// Immutable command that replaces the filter expression of the base reference for a user.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ChangeFilterCmd : ImmObject
    {
        /// <summary>
        /// Starting value of the hash mix. It also stands in for a result of 0, so that hash == 0
        /// only ever means "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -2140678990;
        private int hash;
        private readonly String userId;
        private readonly genrap.odl.intf.types.expr.ValueExpr filter;
        private ChangeFilterCmd(String userId, genrap.odl.intf.types.expr.ValueExpr filter)
        {
            this.hash = 0;
            this.userId = userId;
            this.filter = filter;
        }
        /// <summary>
        /// The userId check runs before the filter check, so a call with both arguments null fails
        /// on userId.
        /// </summary>
        public static ChangeFilterCmd create(String userId, genrap.odl.intf.types.expr.ValueExpr filter)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            {
                SchemaException.ensure(filter != null);
            }
            ;
            return new ChangeFilterCmd(userId, filter);
        }
        public virtual String getUserId()
        {
            return userId;
        }
        public virtual genrap.odl.intf.types.expr.ValueExpr getFilter()
        {
            return filter;
        }
        public virtual ChangeFilterCmd setUserId(String userId)
        {
            {
                SchemaException.ensure(userId != null);
            }
            ;
            return new ChangeFilterCmd(userId, filter);
        }
        /// <summary>
        /// Keeps the current userId. The cached hash is not carried over; the new command computes
        /// its own.
        /// </summary>
        public virtual ChangeFilterCmd setFilter(genrap.odl.intf.types.expr.ValueExpr filter)
        {
            {
                SchemaException.ensure(filter != null);
            }
            ;
            return new ChangeFilterCmd(userId, filter);
        }
        public override bool Equals(Object obj)
        {
            return obj is ChangeFilterCmd && this.eq((ChangeFilterCmd)obj);
        }
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the filter is compared
        /// only when the user ids already match.
        /// </summary>
        public virtual bool eq(ChangeFilterCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqUserId(this, obj) && eqFilter(this, obj);
        }
        private static bool eqUserId(ChangeFilterCmd o1, ChangeFilterCmd o2)
        {
            String v1 = o1.getUserId();
            String v2 = o2.getUserId();
            // The null branches treat two null ids as equal. Ids built through create or the
            // setters are never null.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqFilter(ChangeFilterCmd o1, ChangeFilterCmd o2)
        {
            genrap.odl.intf.types.expr.ValueExpr v1 = o1.getFilter();
            genrap.odl.intf.types.expr.ValueExpr v2 = o2.getFilter();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            // Output has the form {userId=u1, filter=...}, where the filter text is the
            // ValueExpr's own ToString.
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("userId=");
            v.append(this.getUserId());
            v.append(", ");
            v.append("filter=");
            v.append((Object)this.getFilter());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Computed once, then reused. For example, if userId and filter are mixed in and v
            // ends up 0, TYPE_HASH is stored instead, so the next call still finds a non-zero
            // cache and skips recomputing.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.userId) + -1862487294;
                v ^= this.filter.GetHashCode() + 1994018868;
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Returns a shallow copy that shares the same userId and filter and carries over the
            // cached hash.
            return base.MemberwiseClone();
        }
    }
}
