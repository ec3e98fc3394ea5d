/*
 * Represents the outcome of a special SQL query as a tagged value. Variant 0 is a connection
 * error, 1 an SQL error carrying a DataErrorInfo, 2 data carrying a string, and 3 a cancel.
 * Variants 0 and 3 carry no payload and are shared singletons returned by their factories.
 * Variants 1 and 2 get a new instance each time, and their constructor rejects a null payload.
 * Callers test the tag with the isX methods and then read the payload with asSqlError or asData,
 * which fail unless the tag matches.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.engine.sqlplan
{
    public class SqlSpecialResult : ImmObject
    {
        private const int TYPE_HASH = 230808360;

        private int hash;
        private static readonly SqlSpecialResult CONST_CONNECTIONERROR = new SqlSpecialResult(0);
        private static readonly SqlSpecialResult CONST_CANCEL = new SqlSpecialResult(3);

        /// <summary>
        /// A tag from 0 to 3, set only through the factories; the isX methods, ToString, eq and
        /// GetHashCode all branch on it.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Null for variants 0 and 3 and non-null for 1 and 2, as the two constructors ensure.
        /// </summary>
        private readonly object value;

        private SqlSpecialResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        private SqlSpecialResult(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static SqlSpecialResult createConnectionError()
        {
            return CONST_CONNECTIONERROR;
        }

        public static SqlSpecialResult createSqlError(DataErrorInfo value)
        {
            return new SqlSpecialResult(1, value);
        }

        public static SqlSpecialResult createData(string value)
        {
            return new SqlSpecialResult(2, value);
        }

        public static SqlSpecialResult createCancel()
        {
            return CONST_CANCEL;
        }

        public virtual bool isConnectionError()
        {
            return variant == 0;
        }

        public virtual bool isSqlError()
        {
            return variant == 1;
        }

        /// <summary>
        /// Check isSqlError first: for any other variant, ensure fails before the cast is reached.
        /// </summary>
        public virtual DataErrorInfo asSqlError()
        {
            SchemaException.ensure(this.isSqlError());
            return (DataErrorInfo)value;
        }

        public virtual bool isData()
        {
            return variant == 2;
        }

        /// <summary>
        /// Check isData first: for any other variant, ensure fails before the cast to string.
        /// </summary>
        public virtual string asData()
        {
            SchemaException.ensure(this.isData());
            return (string)value;
        }

        public virtual bool isCancel()
        {
            return variant == 3;
        }

        /// <summary>
        /// Tests the variants in tag order; a tag outside 0 to 3 reaches Err.errM with this result.
        /// </summary>
        public virtual void match()
        {
            if (this.isConnectionError())
            {
            }
            else if (this.isSqlError())
            {
            }
            else if (this.isData())
            {
            }
            else if (this.isCancel())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack()
        {
            if (this.isConnectionError())
            {
            }
            else if (this.isSqlError())
            {
                this.asSqlError();
            }
            else if (this.isData())
            {
                this.asData();
            }
            else if (this.isCancel())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Yields connectionError, sqlError(...), data(...) or cancel; for example, createData("x")
        /// prints data(x). A tag outside 0 to 3 throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (this.isConnectionError())
            {
                return "connectionError";
            }
            else if (this.isSqlError())
            {
                return "sqlError(" + this.asSqlError() + ")";
            }
            else if (this.isData())
            {
                return "data(" + this.asData() + ")";
            }
            else if (this.isCancel())
            {
                return "cancel";
            }

            throw SchemaException.err();
        }

        public virtual bool eq(SqlSpecialResult obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // The tags must match and the payloads must be equal. For the singletons both payloads
            // are null, so matching tags are enough. For variants 1 and 2 the payload's Equals
            // decides, which means content comparison for data strings.
            if (variant == obj.variant)
            {
                if (value == null ? obj.value != null : !value.Equals(obj.value))
                {
                    return false;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SqlSpecialResult) || !this.eq((SqlSpecialResult)obj))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the tag: variant 0 gives 1601, variant 1 gives 1*(1-79)+1601
                // = 1523, variant 2 gives 1447 and variant 3 gives 1373.
                int result = variant * (variant - 0x4F) + 1601;
                if (value != null)
                {
                    object o = value;
                    result ^= o is string ? StringImpl.hashCode((string)o) : ObjectImpl.hashCode(o);
                }
                else
                {
                    // Variants without a payload mix in TYPE_HASH; for example, a connection error
                    // caches 1601 ^ TYPE_HASH.
                    result ^= TYPE_HASH;
                }

                // A 0 result becomes TYPE_HASH so that the cached value is never 0 and the branch
                // above runs only once.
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
