using System;

namespace genrap.ufn.intf.types
{
    using schema.runtime.datatypes;
    using schema.runtime;
    using schema.runtime.err;

#if !__DALNERIX_NEW__VJ_CLASSES_ARE__PUBLIC_STATIC
	public class OracleDatabaseServer : ImmObject
#else
	public class OracleDatabaseServer70 : ImmObject
#endif
    {


        private const int TYPE_HASH = 1862757852;

        private int hash;

        private readonly OracleDatabaseServerDescriptor descriptor;

        private readonly System.String user;

        private readonly System.String password;

        private readonly SQLCommands commands;


        private OracleDatabaseServer(OracleDatabaseServerDescriptor descriptor, System.String user, System.String password, SQLCommands commands)
        {
            hash = 0;
            this.descriptor = descriptor;
            this.user = user;
            this.password = password;
            this.commands = commands;
        }

        public static OracleDatabaseServer create(OracleDatabaseServerDescriptor descriptor, System.String user, System.String passwordOrNull, SQLCommands commands)
        {
            SchemaException.ensure(descriptor != null);
            SchemaException.ensure(user != null);
            SchemaException.ensure(commands != null);
            return new OracleDatabaseServer(descriptor, user, passwordOrNull, commands);
        }

        public virtual OracleDatabaseServerDescriptor getDescriptor()
        {
            return descriptor;
        }

        public virtual System.String getUser()
        {
            return user;
        }

        public virtual System.String tryGetPassword()
        {
            return password;
        }

        public virtual SQLCommands getCommands()
        {
            return commands;
        }

        public virtual OracleDatabaseServer setDescriptor(OracleDatabaseServerDescriptor descriptor)
        {
            SchemaException.ensure(descriptor != null);
            return new OracleDatabaseServer(descriptor, user, password, commands);
        }

        public virtual OracleDatabaseServer setUser(System.String user)
        {
            SchemaException.ensure(user != null);
            return new OracleDatabaseServer(descriptor, user, password, commands);
        }

        public virtual OracleDatabaseServer setPassword(System.String passwordOrNull)
        {
            return new OracleDatabaseServer(descriptor, user, passwordOrNull, commands);
        }

        public virtual OracleDatabaseServer setCommands(SQLCommands commands)
        {
            SchemaException.ensure(commands != null);
            return new OracleDatabaseServer(descriptor, user, password, commands);
        }

        public override System.Boolean Equals(System.Object obj)
        {
            if (!(obj is OracleDatabaseServer))
                return false;
            return eq((OracleDatabaseServer)obj);
        }

        public virtual bool eq(OracleDatabaseServer obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (eqDescriptor(this, obj) && eqUser(this, obj) && eqPassword(this, obj) && eqCommands(this, obj))
            {
                return true;
            }
            return false;
        }

        private static bool eqDescriptor(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
            OracleDatabaseServerDescriptor a = o1.getDescriptor();
            OracleDatabaseServerDescriptor b = o2.getDescriptor();
            return (a == null ? b == null : a.Equals(b));
        }

        private static bool eqUser(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
            System.String a = o1.getUser();
            System.String b = o2.getUser();
            return (a == null ? b == null : a.Equals(b));
        }

        private static bool eqPassword(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
            System.String a = o1.tryGetPassword();
            System.String b = o2.tryGetPassword();
            return (a == null ? b == null : a.Equals(b));
        }

        private static bool eqCommands(OracleDatabaseServer o1, OracleDatabaseServer o2)
        {
            SQLCommands a = o1.getCommands();
            SQLCommands b = o2.getCommands();
            return (a == null ? b == null : a.Equals(b));
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder __result = new System.Text.StringBuilder();
            __result.Append("{");
            __result.Append("descriptor=");
            __result.Append(getDescriptor());
            __result.Append(", ");
            __result.Append("user=");
            __result.Append(getUser());
            __result.Append(", ");
            __result.Append("password=");
            __result.Append(tryGetPassword() == null ? "" : "****");
            __result.Append(", ");
            __result.Append("commands=");
            __result.Append(getCommands());
            __result.Append("}");
            return __result.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashComputed = TYPE_HASH;
                hashComputed = hashComputed ^ (descriptor.GetHashCode() + 1452143807);
                hashComputed = hashComputed ^ (((System.String)user).GetHashCode() + -605599461);
                hashComputed = hashComputed ^ (password != null ? ((System.String)password).GetHashCode() + -282398741 : -282398741);
                hashComputed = hashComputed ^ (commands.GetHashCode() + -2101919784);
                hash = hashComputed != 0 ? hashComputed : TYPE_HASH;
            }
            return hash;
        }
    } // end of class OracleDatabaseServer
}
