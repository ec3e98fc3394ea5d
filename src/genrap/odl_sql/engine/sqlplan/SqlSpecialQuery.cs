/*
 * Wraps one SQL string as an immutable value. create and setSql both reject null and build a fresh
 * instance, and they are the only callers of the private constructor. Equality and the cached hash
 * depend only on the SQL text, which SqlSpecialQueries also uses as its map key.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class SqlSpecialQuery : ImmObject
    {
        private const int TYPE_HASH = 838269021;

        private int hash;
        private readonly string sql;

        private SqlSpecialQuery(string sql)
        {
            this.sql = sql;
        }

        public static SqlSpecialQuery create(string sql)
        {
            SchemaException.ensure(sql != null);
            return new SqlSpecialQuery(sql);
        }

        public virtual string getSql()
        {
            return this.sql;
        }

        /// <summary>
        /// Leaves the receiver untouched and returns a new query with the given SQL; the receiver's
        /// own text plays no part.
        /// </summary>
        public virtual SqlSpecialQuery setSql(string sql)
        {
            SchemaException.ensure(sql != null);
            return new SqlSpecialQuery(sql);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SqlSpecialQuery) || !this.eq((SqlSpecialQuery)obj))
            {
                return false;
            }

            return true;
        }

        public virtual bool eq(SqlSpecialQuery obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqSql(this, obj);
        }

        /// <summary>
        /// Instances come only from create or setSql, so both strings are non-null and the result
        /// reduces to StringImpl.equals on the two texts.
        /// </summary>
        private static bool eqSql(SqlSpecialQuery o1, SqlSpecialQuery o2)
        {
            string k1 = o1.getSql();
            string k2 = o2.getSql();
            if (k1 == null)
            {
                if (k2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (k2 == null || !StringImpl.equals(k1, k2))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Renders as {sql=...}; for example, SQL "x" prints as {sql=x}.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("sql=");
            sb.Append(this.getSql());
            sb.Append("}");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // XORs the SQL's hash plus a fixed offset into TYPE_HASH. If that lands on 0,
                // TYPE_HASH is cached instead, so that the zero check keeps working.
                int result = TYPE_HASH;
                result ^= StringImpl.hashCode(this.sql) + 1227388542;
                this.hash = result != 0 ? result : TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
