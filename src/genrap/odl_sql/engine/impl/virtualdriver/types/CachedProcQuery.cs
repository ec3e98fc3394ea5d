/*
 * Holds one cached procedure query as an immutable pair of the query text and the rowset with
 * metadata that it returned. create, setQuery and setRes each require a non-null argument via
 * SchemaException.ensure before calling the private constructor, and the setters return new
 * instances. Two entries are equal only when the query texts are equal and the rowsets are equal
 * by their own eq, and the hash code is mixed from both fields on first use and cached.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable cache entry of a procedure query: the query text and the rowset it returned.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CachedProcQuery : ImmObject
    {
        private const int TYPE_HASH = -699406352;
        /// <summary>
        /// 0 until GetHashCode first runs, then the cached hash.
        /// </summary>
        private int hash;
        private readonly String query;
        /// <summary>
        /// Rowset the query returned; its eq and GetHashCode take part in this entry's equality and
        /// hash, so comparing entries also compares their rowsets.
        /// </summary>
        private readonly genrap.odl_sql.sql.types.SqlRowsetWithMetadata res;
        private CachedProcQuery(String query, genrap.odl_sql.sql.types.SqlRowsetWithMetadata res)
        {
            this.hash = 0;
            this.query = query;
            this.res = res;
        }
        public static CachedProcQuery create(String query, genrap.odl_sql.sql.types.SqlRowsetWithMetadata res)
        {
            {
                SchemaException.ensure(query != null);
            }
            ;
            {
                SchemaException.ensure(res != null);
            }
            ;
            return new CachedProcQuery(query, res);
        }
        public virtual String getQuery()
        {
            return query;
        }
        public virtual genrap.odl_sql.sql.types.SqlRowsetWithMetadata getRes()
        {
            return res;
        }
        public virtual CachedProcQuery setQuery(String query)
        {
            {
                SchemaException.ensure(query != null);
            }
            ;
            return new CachedProcQuery(query, res);
        }
        /// <summary>
        /// Keeps the query text and replaces the rowset in a new entry; this one is left unchanged.
        /// </summary>
        public virtual CachedProcQuery setRes(genrap.odl_sql.sql.types.SqlRowsetWithMetadata res)
        {
            {
                SchemaException.ensure(res != null);
            }
            ;
            return new CachedProcQuery(query, res);
        }
        public override bool Equals(Object obj)
        {
            return obj is CachedProcQuery && this.eq((CachedProcQuery)obj);
        }
        public virtual bool eq(CachedProcQuery obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqQuery(this, obj) && eqRes(this, obj);
        }
        private static bool eqQuery(CachedProcQuery o1, CachedProcQuery o2)
        {
            String v1 = o1.getQuery();
            String v2 = o2.getQuery();
            // Query texts are compared by string equality; the null branches are not reached
            // through create or setQuery, which both require a non-null text.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqRes(CachedProcQuery o1, CachedProcQuery o2)
        {
            genrap.odl_sql.sql.types.SqlRowsetWithMetadata v1 = o1.getRes();
            genrap.odl_sql.sql.types.SqlRowsetWithMetadata v2 = o2.getRes();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("query=");
            v.append(this.getQuery());
            v.append(", ");
            v.append("res=");
            v.append((Object)this.getRes());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.query) + 1263286602;
                v ^= this.res.GetHashCode() + -615444062;
                // A mix equal to 0 is stored as TYPE_HASH so the cache check above does not treat
                // it as empty.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
