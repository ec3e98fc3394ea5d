/*
 * Immutable pair of user and password strings. create, setUser and setPassword reject null, and
 * the setters return new instances while this one stays unchanged. eq compares both fields by
 * value, and GetHashCode mixes both into a value that is computed once and cached.
 */
namespace genrap.odl.intf.types.server
{
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class OracleDotnetOleDbServer : ImmObject
    {
        
        private const int TYPE_HASH = -100295337;
        
        /// <summary>
        /// Zero marks the hash as not yet computed.
        /// </summary>
        private int hash;
        
        private readonly string user;
        
        private readonly string password;
        
        /// <summary>
        /// Private, reached only through create and the setters after their null checks.
        /// </summary>
        private OracleDotnetOleDbServer(string user, string password)
        {
            this.hash = 0;
            this.user = user;
            this.password = password;
        }
        
        public static OracleDotnetOleDbServer create(string user, string password)
        {
            SchemaException.ensure((user != null));
            SchemaException.ensure((password != null));
            return new OracleDotnetOleDbServer(user, password);
        }
        
        public virtual string getUser()
        {
            return this.user;
        }
        
        public virtual string getPassword()
        {
            return this.password;
        }
        
        /// <summary>
        /// Returns a copy with the new user and the current password.
        /// </summary>
        public virtual OracleDotnetOleDbServer setUser(string user)
        {
            SchemaException.ensure((user != null));
            return new OracleDotnetOleDbServer(user, this.password);
        }
        
        public virtual OracleDotnetOleDbServer setPassword(string password)
        {
            SchemaException.ensure((password != null));
            return new OracleDotnetOleDbServer(this.user, password);
        }
        
        /// <summary>
        /// The argument must be an instance of this class; eq then decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is OracleDotnetOleDbServer) 
                        && this.eq(((OracleDotnetOleDbServer)(obj)))) 
                        != false);
        }
        
        /// <summary>
        /// The same reference gives true at once; otherwise both user and password must be equal.
        /// </summary>
        public virtual bool eq(OracleDotnetOleDbServer obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((eqUser(this, obj) 
                        && eqPassword(this, obj)) 
                        != false) 
                        != false);
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the strings are compared by
        /// value.
        /// </summary>
        private static bool eqUser(OracleDotnetOleDbServer o1, OracleDotnetOleDbServer o2)
        {
            string this0 = o1.getUser();
            string other0 = o2.getUser();
            return ((((this0 == null) 
                        && (other0 == null)) 
                        || ((this0 != null) 
                            && ((other0 != null) 
                            && this0.Equals(other0)))) 
                        != false);
        }
        
        private static bool eqPassword(OracleDotnetOleDbServer o1, OracleDotnetOleDbServer o2)
        {
            string this1 = o1.getPassword();
            string other1 = o2.getPassword();
            return ((((this1 == null) 
                        && (other1 == null)) 
                        || ((this1 != null) 
                            && ((other1 != null) 
                            && this1.Equals(other1)))) 
                        != false);
        }
        
        /// <summary>
        /// Text has the form {user=u, password=p}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer r = new StringBuffer();
            r.append("{");
            r.append("user=");
            r.append(this.getUser());
            r.append(", ");
            r.append("password=");
            r.append(this.getPassword());
            r.append("}");
            return r.ToString();
        }
        
        public override int GetHashCode()
        {
            // Computed on the first call only; later calls return the stored value.
            if ((this.hash == 0)) {
                int r = TYPE_HASH;
                // The two per-field constants differ, so a user and a password with the same text
                // add different amounts before the XOR.
                r = (r ^ (this.user.GetHashCode() + -605599461));
                r = (r ^ (this.password.GetHashCode() + -282398741));
                // Storing zero would trigger a recompute on every call, so TYPE_HASH is used
                // instead.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
