using System;

namespace genrap.ufn.intf.types
{
    using schema.runtime.datatypes;

    using schema.runtime;
    using schema.runtime.err;

#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OracleJdbcThinDatabaseServerDescriptor : ImmObject
#else
	public class OracleJdbcThinDatabaseServerDescriptor70 : ImmObject
#endif
    {


        private const int TYPE_HASH = -372628289;

        private int hash;

        private readonly System.String address;

        private readonly System.String database;


        private OracleJdbcThinDatabaseServerDescriptor(System.String address, System.String database)
        {
            hash = 0;
            this.address = address;
            this.database = database;
        }

        public static OracleJdbcThinDatabaseServerDescriptor create(System.String address, System.String database)
        {
            SchemaException.ensure(address != null);
            SchemaException.ensure(database != null);
            return new OracleJdbcThinDatabaseServerDescriptor(address, database);
        }

        public virtual System.String getAddress()
        {
            return address;
        }

        public virtual System.String getDatabase()
        {
            return database;
        }

        public virtual OracleJdbcThinDatabaseServerDescriptor setAddress(System.String address)
        {
            SchemaException.ensure(address != null);
            return new OracleJdbcThinDatabaseServerDescriptor(address, database);
        }

        public virtual OracleJdbcThinDatabaseServerDescriptor setDatabase(System.String database)
        {
            SchemaException.ensure(database != null);
            return new OracleJdbcThinDatabaseServerDescriptor(address, database);
        }

        public override System.Boolean Equals(System.Object obj)
        {
            if (!(obj is OracleJdbcThinDatabaseServerDescriptor))
                return false;
            return eq((OracleJdbcThinDatabaseServerDescriptor)obj);
        }

        public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (eqAddress(this, obj) && eqDatabase(this, obj))
            {
                return true;
            }
            return false;
        }

        private static bool eqAddress(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
        {
            System.String a = o1.getAddress();
            System.String b = o2.getAddress();
            return (a == null ? b == null : a.Equals(b));
        }

        private static bool eqDatabase(OracleJdbcThinDatabaseServerDescriptor o1, OracleJdbcThinDatabaseServerDescriptor o2)
        {
            System.String a = o1.getDatabase();
            System.String b = o2.getDatabase();
            return (a == null ? b == null : a.Equals(b));
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder __result = new System.Text.StringBuilder();
            __result.Append("{");
            __result.Append("address=");
            __result.Append(getAddress());
            __result.Append(", ");
            __result.Append("database=");
            __result.Append(getDatabase());
            __result.Append("}");
            return __result.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashComputed = TYPE_HASH;
                hashComputed = hashComputed ^ (((System.String)address).GetHashCode() + 743603364);
                hashComputed = hashComputed ^ (((System.String)database).GetHashCode() + 290080459);
                hash = hashComputed != 0 ? hashComputed : TYPE_HASH;
            }
            return hash;
        }
    } // end of class OracleJdbcThinDatabaseServerDescriptor
}
