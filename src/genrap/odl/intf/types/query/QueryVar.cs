/*
 * Keeps a query variable as an immutable pair of key and expression. create and both setters check
 * with SchemaException.ensure that their argument is not null and then call the private
 * constructor, so every change yields a new instance and the fields of an existing one stay as
 * they were. Equals and eq compare both fields, and GetHashCode mixes the same two fields once and
 * caches the result in hash.
 */
namespace genrap.odl.intf.types.query
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable named query variable: its identifier and the expression that gives its value.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QueryVar : ImmObject
    {
        private const int TYPE_HASH = -1102019233;
        /// <summary>
        /// Cached hash code, 0 until GetHashCode first runs; it is the only field that changes
        /// after construction.
        /// </summary>
        private int hash;
        private readonly String key;
        private readonly QueryVarExpr expr;
        /// <summary>
        /// Runs no checks itself; create and the setters check the arguments before calling it.
        /// </summary>
        private QueryVar(String key, QueryVarExpr expr)
        {
            this.hash = 0;
            this.key = key;
            this.expr = expr;
        }
        public static QueryVar create(String key, QueryVarExpr expr)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            {
                SchemaException.ensure(expr != null);
            }
            ;
            return new QueryVar(key, expr);
        }
        public virtual String getKey()
        {
            return key;
        }
        public virtual QueryVarExpr getExpr()
        {
            return expr;
        }
        /// <summary>
        /// Copies the expression into a new instance with the new key; the new instance starts with
        /// hash 0 and computes its own.
        /// </summary>
        public virtual QueryVar setKey(String key)
        {
            {
                SchemaException.ensure(key != null);
            }
            ;
            return new QueryVar(key, expr);
        }
        public virtual QueryVar setExpr(QueryVarExpr expr)
        {
            {
                SchemaException.ensure(expr != null);
            }
            ;
            return new QueryVar(key, expr);
        }
        public override bool Equals(Object obj)
        {
            // Any QueryVar, including a subclass instance, is compared field by field through eq;
            // other types and null give false.
            return obj is QueryVar && this.eq((QueryVar)obj);
        }
        public virtual bool eq(QueryVar obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqKey(this, obj) && eqExpr(this, obj);
        }
        private static bool eqKey(QueryVar o1, QueryVar o2)
        {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            // Two null keys count as equal, although create and setKey let no null key in.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqExpr(QueryVar o1, QueryVar o2)
        {
            QueryVarExpr v1 = o1.getExpr();
            QueryVarExpr v2 = o2.getExpr();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("key=");
            v.append(this.getKey());
            v.append(", ");
            v.append("expr=");
            v.append((Object)this.getExpr());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= StringImpl.hashCode(this.key) + 1842824528;
                v ^= this.expr.GetHashCode() + 1292824868;
                // A mix that comes out as 0 is stored as TYPE_HASH, since a stored 0 would look
                // uncomputed and send every call back through the mixing.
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
