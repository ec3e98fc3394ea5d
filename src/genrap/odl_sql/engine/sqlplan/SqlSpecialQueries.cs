/*
 * Holds an immutable collection of SqlSpecialQuery objects on top of an ObjectRecord, keyed by
 * each query's SQL text. put derives the key through getKey, so queries with the same SQL share
 * one key. put and remove return new instances and leave the receiver's readonly map as it was.
 * Because both constructors are private, new collections start from create, which returns the
 * shared EMPTY. eq matches entries by SQL text, and the hash is computed once and then cached.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.engine.sqlplan
{
    public class SqlSpecialQueries : ImmObject
    {
        public static readonly SqlSpecialQueries EMPTY = new SqlSpecialQueries();

        /// <summary>
        /// Cached when the XOR of element hashes is 0, so that a cached 0 still means "not
        /// computed".
        /// </summary>
        private const int TYPE_HASH = -1877334597;

        private readonly ObjectRecord map;
        private int hash;

        private SqlSpecialQueries(ObjectRecord map)
        {
            this.map = map;
        }

        private SqlSpecialQueries()
            : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Every call returns the same EMPTY instance; contents are added by calling put on it.
        /// </summary>
        [JavaFlags(25)]
        public static SqlSpecialQueries create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Looks up each element of this map in obj by its SQL text through getKey. Since put is
        /// the only way to add entries here, that text is also the key the element is stored under.
        /// A size mismatch, a missing query or an unequal query gives false.
        /// </summary>
        public virtual bool eq(SqlSpecialQueries obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                SqlSpecialQuery x = SqlSpecialQueries.castElem(theV);
                SqlSpecialQuery y = obj.tryGet(this.getKey(x));
                if (y == null)
                {
                    return false;
                }

                if (!eqElem(x, y))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise SqlSpecialQuery.eq compares the
        /// SQL strings.
        /// </summary>
        private static bool eqElem(SqlSpecialQuery o1, SqlSpecialQuery o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                {
                    return false;
                }
            }
            else
            {
                if (o2 == null || !o1.eq(o2))
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SqlSpecialQueries) || !this.eq((SqlSpecialQueries)obj))
            {
                return false;
            }

            return true;
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static SqlSpecialQuery castElem(object obj)
        {
            SqlSpecialQuery x = (SqlSpecialQuery)obj;
            return x;
        }

        /// <summary>
        /// The key is the SQL text, so tryGet(q.getSql()) finds the query stored for q.
        /// </summary>
        public virtual SqlSpecialQuery tryGet(string key)
        {
            object theV = this.map.get(key);
            return SqlSpecialQueries.castElem(theV);
        }

        public virtual SqlSpecialQuery[] getAll()
        {
            if (this.map.size() < 0)
            {
                throw new java.lang.NegativeArraySizeException();
            }

            // Returns only the values, in iterator order; keys are not needed, because each
            // query's getSql is its key.
            SqlSpecialQuery[] x = new SqlSpecialQuery[this.map.size()];
            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iter.next();
                object theV = entry.value;
                x[i++] = SqlSpecialQueries.castElem(theV);
            }

            return x;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public virtual SqlSpecialQueries put(SqlSpecialQuery elem)
        {
            // Both the query and its SQL must be non-null, because the SQL becomes the map key.
            SchemaException.ensure(elem != null && this.getKey(elem) != null);

            // Stores elem under its own SQL text; the returned collection holds it, and the
            // receiver does not.
            return new SqlSpecialQueries(this.map.put(this.getKey(elem), elem));
        }

        private string getKey(SqlSpecialQuery elem)
        {
            return elem.getSql();
        }

        /// <summary>
        /// The key is the SQL text itself, so remove(q.getSql()) drops q.
        /// </summary>
        public virtual SqlSpecialQueries remove(string key)
        {
            SchemaException.ensure(key != null);

            return new SqlSpecialQueries(this.map.removeKey(key));
        }

        public override string ToString()
        {
            SqlSpecialQuery[] entries = this.getAll();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("[");
            // Lists the queries only, each through SqlSpecialQuery.ToString; for example, two
            // queries print as "[{sql=A}, {sql=B}]".
            for (int i = 0; i < entries.Length; i++)
            {
                sb.Append(entries[i]);
                if (i < this.size() - 1)
                {
                    sb.Append(", ");
                }
            }

            sb.Append("]");

            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Inside this branch this.hash is 0, so the XOR starts from 0. Keys are left out
                // because each key is its own query's SQL. An empty collection gives 0 and
                // therefore caches TYPE_HASH.
                int result = this.hash;
                java.util.Iterator iter = this.map.iterator();
                while (iter.hasNext())
                {
                    ObjectRecord.Entry elem = (ObjectRecord.Entry)iter.next();
                    object theV = elem.value;
                    result ^= theV is string ? StringImpl.hashCode((string)theV) : ObjectImpl.hashCode(theV);
                }

                // A 0 result is swapped for TYPE_HASH so that the cache check above sees a nonzero
                // value next time.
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
