/*
 * Holds an SQL query text and a RetColOrder as one immutable value. The create method and both
 * setters reject a null part and build a new instance, so an existing object never changes.
 * Equality compares the query strings by content and the RetColOrder values through their own eq.
 * GetHashCode computes its result once per instance and keeps it in the hash field.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types
{
    public class UserSQLQuery : ImmObject
    {
        const int TYPE_HASH = -916322139;
        /// <summary>
        /// Cached hash code, where zero means not yet computed. It is not readonly because
        /// GetHashCode fills it in on the first call.
        /// </summary>
        int hash;
        private readonly String query;
        private readonly RetColOrder retCols;

        /// <summary>
        /// Private, so instances come only from create and the setters, which do the null checks
        /// this constructor skips.
        /// </summary>
        UserSQLQuery(String query, RetColOrder retCols) : base()
        {
            this.hash = 0;
            this.query = query;
            this.retCols = retCols;
        }

        public static UserSQLQuery create(String query, RetColOrder retCols)
        {
            SchemaException.ensure(query != null);
            SchemaException.ensure(retCols != null);
            return new UserSQLQuery(query, retCols);
        }

        public virtual String getQuery()
        {
            return query;
        }

        public virtual RetColOrder getRetCols()
        {
            return retCols;
        }

        /// <summary>
        /// Returns a new object with the given query and the same retCols. This instance stays as
        /// it was, so callers must keep the return value.
        /// </summary>
        public virtual UserSQLQuery setQuery(String query)
        {
            SchemaException.ensure(query != null);
            return new UserSQLQuery(query, retCols);
        }

        public virtual UserSQLQuery setRetCols(RetColOrder retCols)
        {
            SchemaException.ensure(retCols != null);
            return new UserSQLQuery(query, retCols);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is UserSQLQuery) && eq((UserSQLQuery)obj));
        }

        /// <summary>
        /// Checks null first and reference identity as a shortcut, then the fields. The query is
        /// compared first, so retCols.eq runs only when the texts match.
        /// </summary>
        public virtual Boolean eq(UserSQLQuery obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return ((eqQuery(this, obj)) && (eqRetCols(this, obj)));
        }

        private static Boolean eqQuery(UserSQLQuery o1, UserSQLQuery o2)
        {
            String v1 = o1.getQuery();
            String v2 = o2.getQuery();
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        private static Boolean eqRetCols(UserSQLQuery o1, UserSQLQuery o2)
        {
            RetColOrder v1 = o1.getRetCols();
            RetColOrder v2 = o2.getRetCols();
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("query=");
            sb.append(getQuery());
            sb.append(", ");
            sb.append("retCols=");
            sb.append((object)getRetCols());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // The cache is empty, so mix the type constant with each field's hash, each shifted by
            // its own offset, using XOR. Both fields are non-null by construction, so no null
            // guard is needed.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(query) + -1597348488;
                h ^= retCols.GetHashCode() + -1306688540;
                // A result of zero would look uncomputed and be recalculated on every call, so
                // TYPE_HASH stands in for it.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone gives a shallow copy, so the copy shares both fields and any
            // cached hash.
            return base.MemberwiseClone();
        }
    }

}
