/*
 * Tagged union over data-source bodies whose only case, variant 0, wraps an ODBCDriverInfo built
 * by createOdbc or mkOdbc. Callers test isOdbc before calling asOdbc, which raises a
 * SchemaException on any other variant. match and matchUnpack throw through Err.errM when no known
 * case applies. Equality needs equal variants and equal wrapped values, and the hash is cached in
 * the same way as the other types here.
 */
namespace genrap.odl.intf.types.server
{
    #region Using Directives

    using System;
    using System.Text;

    #endregion

    public class DataSourceBody : schema.runtime.datatypes.ImmObject
    {

        private const int TYPE_HASH = 2051021767;

        private int hash;

        /// <summary>
        /// Case tag, where 0 means ODBC; the shown factories produce no other value.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        /// <summary>
        /// Rejects a null value, so eq and GetHashCode always see a wrapped object.
        /// </summary>
        private DataSourceBody(int variant, object value)
        {

            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static DataSourceBody createOdbc(ODBCDriverInfo value)
        {

            return new DataSourceBody(0, value);
        }

        /// <summary>
        /// Convenience path that builds the ODBCDriverInfo, which null-checks its own three
        /// arguments, and then wraps it as the ODBC case.
        /// </summary>
        public static DataSourceBody mkOdbc(string name, ODBCParameters parameters, ODBCDriverKind kind)
        {

            return createOdbc(ODBCDriverInfo.create(name, parameters, kind));
        }


        public virtual bool isOdbc()
        {

            return variant == 0;
        }

        public virtual ODBCDriverInfo asOdbc()
        {

            schema.runtime.err.SchemaException.ensure(this.isOdbc());
            return (ODBCDriverInfo)this.value;
        }

        public virtual void match()
        {

            if (this.isOdbc())
            {
            }
            else
            {

                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Performs the same case check as match, and in the ODBC case also unpacks the value
        /// through asOdbc, then discards it.
        /// </summary>
        public virtual void matchUnpack()
        {

            if (this.isOdbc())
            {

                this.asOdbc();
            }
            else
            {

                throw ocean.common.Err.errM(this);
            }
        }

        /// <exclude/>
        public override string ToString()
        {

            if (this.isOdbc())
            {

                return new StringBuilder().Append("odbc(").Append(this.asOdbc().ToString()).Append(")").ToString();
            }

            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(DataSourceBody obj)
        {

            if ((obj) == null)
            {

                return false;
            }

            if (this == obj)
            {

                return true;
            }


            // For the ODBC case, value.Equals goes to ODBCDriverInfo.Equals, which compares the
            // wrapped value field by field through its eq.
            return (this.variant == obj.variant) && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }


        public override bool Equals(object obj)
        {

            return obj is DataSourceBody && this.eq((DataSourceBody)obj);
        }

        /// <exclude/>
        public override int GetHashCode()
        {

            if (this.hash == 0)
            {

                // Variant term: for variant 0 it is 0*(0-79)+1601 = 1601. This is the same formula
                // ODBCDriverKind uses for its variants.
                int h1 = (this.variant * (this.variant - 79) + 1601);


                if (value != null)
                {

                    h1 ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }
                else
                {

                    h1 ^= TYPE_HASH;
                }
                // A zero result is swapped for TYPE_HASH, so that zero in hash keeps meaning not
                // computed yet.
                this.hash = (h1 != 0) ? h1 : TYPE_HASH;
            }
            return this.hash;
        }

    }
}
