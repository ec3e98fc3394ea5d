using System;

namespace genrap.ufn.intf.types
{
    using schema.runtime.datatypes;

    using ocean.common;

    using schema.runtime;
    using schema.runtime.err;
#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OracleDatabaseServerDescriptor : ImmObject
#else
	public class OracleDatabaseServerDescriptor70 : ImmObject
#endif
    {


        private const int TYPE_HASH = 824408683;

        private int hash;

        private readonly int variant;

        private readonly System.Object value_Renamed;


        private OracleDatabaseServerDescriptor(int variant, System.Object value_Renamed)
        {
            hash = 0;
            SchemaException.ensure(value_Renamed != null);
            this.variant = variant;
            this.value_Renamed = value_Renamed;
        }

        public static OracleDatabaseServerDescriptor createJdbcThin(OracleJdbcThinDatabaseServerDescriptor value_Renamed)
        {
            return new OracleDatabaseServerDescriptor(0, value_Renamed);
        }

        public static OracleDatabaseServerDescriptor createOracleClient(OracleClientDescriptor value_Renamed)
        {
            return new OracleDatabaseServerDescriptor(1, value_Renamed);
        }

        public static OracleDatabaseServerDescriptor mkJdbcThin(System.String address, System.String database)
        {
            return createJdbcThin(OracleJdbcThinDatabaseServerDescriptor.create(address, database));
        }

        public virtual bool isJdbcThin()
        {
            return variant == 0;
        }

        public virtual OracleJdbcThinDatabaseServerDescriptor asJdbcThin()
        {
            SchemaException.ensure(isJdbcThin());
            return (OracleJdbcThinDatabaseServerDescriptor)value_Renamed;
        }

        public virtual bool isOracleClient()
        {
            return variant == 1;
        }

        public virtual OracleClientDescriptor asOracleClient()
        {
            SchemaException.ensure(isOracleClient());
            return (OracleClientDescriptor)value_Renamed;
        }

        public virtual void match()
        {
            if (!isJdbcThin() && !isOracleClient())
                throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isJdbcThin())
                asJdbcThin();
            else if (isOracleClient())
                asOracleClient();
            else
                throw Err.errM(this);
        }

        public override System.String ToString()
        {
            if (isJdbcThin())
                return "jdbcThin(" + asJdbcThin() + ")";
            if (isOracleClient())
                return "oracleClient(" + asOracleClient() + ")";
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(OracleDatabaseServerDescriptor obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (variant == obj.variant && (value_Renamed == null ? obj.value_Renamed == null : value_Renamed.Equals(obj.value_Renamed)))
            {
                return true;
            }
            return false;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            if (!(obj is OracleDatabaseServerDescriptor))
                return false;
            return eq((OracleDatabaseServerDescriptor)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashComputed = variant * (variant - 79) + 1601;
                if (value_Renamed != null)
                {
                    hashComputed = hashComputed ^ (value_Renamed is System.String ? (((System.String)value_Renamed).GetHashCode()) : value_Renamed.GetHashCode());
                }
                else
                {
                    hashComputed = hashComputed ^ TYPE_HASH;
                }
                hash = hashComputed != 0 ? hashComputed : TYPE_HASH;
            }
            return hash;
        }
    } // end of class OracleDatabaseServerDescriptor
}
