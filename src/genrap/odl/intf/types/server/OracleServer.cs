/*
 * Holds an immutable bundle of four values for an Oracle connection: a descriptor, a user name, a
 * password and a set of SQL commands. Instances come from create, which checks each argument for
 * null through SchemaException.ensure before calling the private constructor. The set methods use
 * the same check and return a fresh instance instead of changing fields. Equality goes field by
 * field through eq, and the hash is computed on first request and cached in the one mutable field.
 * Server.createOracle and Server.mkOracle wrap instances of this type as the oracle case.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.server;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.server
{
	
	public class OracleServer : ImmObject
	{
		// *** Fields *******************************
		
        private int hash;
        
        private readonly OracleServerDescriptor descriptor;
        
        private readonly System.String user;
        
        private readonly System.String password;
        
        private readonly genrap.odl.intf.types.server.SQLCommands commands;
		
		
		// *** Constructor **************************
		
        private OracleServer(OracleServerDescriptor descriptor, System.String user, System.String password, genrap.odl.intf.types.server.SQLCommands commands)
        {
            this.hash = 0;
            this.descriptor = descriptor;
            this.user = user;
            this.password = password;
            this.commands = commands;
        }
		
		
		// *** Factory Methods **********************
		
        public static OracleServer create(OracleServerDescriptor descriptor, System.String user, System.String password, genrap.odl.intf.types.server.SQLCommands commands)
        {
            // create and the set methods are the only callers of the private constructor, and each
            // checks its argument. That is what keeps every field non-null for GetHashCode, which
            // calls into descriptor and commands without null tests.
            SchemaException.ensure(descriptor != null);
            SchemaException.ensure(user != null);
            SchemaException.ensure(password != null);
            SchemaException.ensure(commands != null);
            return new OracleServer(descriptor, user, password, commands);
        }
		
		
		// *** Accessors ****************************
		
        public virtual OracleServerDescriptor getDescriptor()
        {
            return this.descriptor;
        }
		
        public virtual System.String getUser()
        {
            return this.user;
        }
		
        public virtual System.String getPassword()
        {
            return this.password;
        }
		
        public virtual genrap.odl.intf.types.server.SQLCommands getCommands()
        {
            return this.commands;
        }
		
		
		// *** Modifiers ****************************
		
        public virtual OracleServer setDescriptor(OracleServerDescriptor descriptor)
        {
            SchemaException.ensure(descriptor != null);
            // Returns a new instance with only the descriptor replaced and leaves this object as
            // it was. The copy starts with an uncomputed hash, so a cached value is never carried
            // over to changed fields.
            return new OracleServer(descriptor, this.user, this.password, this.commands);
        }
		
        public virtual OracleServer setUser(System.String user)
        {
            SchemaException.ensure(user != null);
            return new OracleServer(this.descriptor, user, this.password, this.commands);
        }
		
        public virtual OracleServer setPassword(System.String password)
        {
            SchemaException.ensure(password != null);
            return new OracleServer(this.descriptor, this.user, password, this.commands);
        }
		
        public virtual OracleServer setCommands(genrap.odl.intf.types.server.SQLCommands commands)
        {
            SchemaException.ensure(commands != null);
            return new OracleServer(this.descriptor, this.user, this.password, commands);
        }
		
		
		// *** Object Methods ***********************
		
        public  override bool Equals(System.Object obj)
        {
            // The 'is' test admits OracleServer and its subclasses only, so anything else, null
            // included, gives false before eq runs.
            return obj is OracleServer && this.eq((OracleServer) obj);
        }
		
        public virtual bool eq(OracleServer obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            // The same reference short-circuits the field comparisons.
            if (this == obj)
            {
                return true;
            }
            
            // Fields compare in this order and stop at the first mismatch: descriptor and commands
            // use their own eq, and the two strings use StringImpl.equals.
            return eqDescriptor(this, obj) &&
                   eqUser(this, obj) &&
                   eqPassword(this, obj) &&
                   eqCommands(this, obj);
        }
        
        private static bool eqDescriptor(OracleServer o1, OracleServer o2)
        {
            OracleServerDescriptor a = o1.getDescriptor();
            OracleServerDescriptor b = o2.getDescriptor();
            // Two nulls count as equal and a null on one side as unequal, which keeps the
            // comparison symmetric.
            return (a == null ? b == null
                              : b !=    null && a.eq(b));
        }
        
        private static bool eqUser(OracleServer o1, OracleServer o2)
        {
            System.String a = o1.getUser();
            System.String b = o2.getUser();
            return (a == null ? b == null
                              : b !=    null && StringImpl.equals(a, b));
        }
        
        private static bool eqPassword(OracleServer o1, OracleServer o2)
        {
            System.String a = o1.getPassword();
            System.String b = o2.getPassword();
            return (a == null ? b == null
                              : b !=    null && StringImpl.equals(a, b));
        }
        
        private static bool eqCommands(OracleServer o1, OracleServer o2)
        {
            genrap.odl.intf.types.server.SQLCommands a = o1.getCommands();
            genrap.odl.intf.types.server.SQLCommands b = o2.getCommands();
            return (a == null ? b == null
                              : b !=    null && a.eq(b));
        }
        
        public  override System.String ToString()
        {
            // Builds text of the form {descriptor=..., user=..., password=..., commands=...}, with
            // descriptor and commands rendered through their own ToString.
            System.Text.StringBuilder a = new System.Text.StringBuilder();
            {
                a.Append("{");
                a.Append("descriptor=");
                    a.Append(this.getDescriptor());
                    a.Append(", ");
                a.Append("user=");
                    a.Append(this.getUser());
                    a.Append(", ");
                a.Append("password=");
                    a.Append(this.getPassword());
                    a.Append(", ");
                a.Append("commands=");
                    a.Append(this.getCommands());
                a.Append("}");
            }
            return a.ToString();
        }

        public  override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field's hash shifted by its own fixed
                // offset. For example, when user and password are the same string, their equal
                // hashes h give (h + c1) ^ (h + c2) rather than h ^ h = 0, so the two fields do
                // not cancel out.
                int a = TYPE_HASH;
                a ^= this.descriptor.GetHashCode() + 0x568df4bf;
                a ^= StringImpl.hashCode(this.user) + -0x2418b6e5;
                a ^= StringImpl.hashCode(this.password) + -0x10d51015;
                a ^= this.commands.GetHashCode() + -0x7d48c028;
                // A result of 0 would look uncomputed on the next call, so it is swapped for
                // TYPE_HASH.
                this.hash = a != 0 ? a : TYPE_HASH;
            }
            return this.hash;
        }
		
		// *** JavaObj Methods **********************

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The copy returned is the shallow one from object.MemberwiseClone, so it shares
            // descriptor, commands and strings and keeps any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		
		
		// *** Constants ****************************
		
        private const int TYPE_HASH = -651176319;
	}
}
