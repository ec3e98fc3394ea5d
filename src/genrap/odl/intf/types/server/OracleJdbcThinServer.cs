/*
 * Immutable pair of user and password strings for the thin-driver server form. create and both
 * setters reject null, and each setter returns a new instance with one field replaced. eq compares
 * both fields by value, and the hash is mixed from both once and cached.
 */
namespace genrap.odl.intf.types.server
{
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class OracleJdbcThinServer : ImmObject
    {
        
        private const int TYPE_HASH = -1539953195;
        
        /// <summary>
        /// Zero means GetHashCode has not filled the cache yet.
        /// </summary>
        private int hash;
        
        private readonly string user;
        
        private readonly string password;
        
        /// <summary>
        /// Private; create and the setters run their null checks before calling it.
        /// </summary>
        private OracleJdbcThinServer(string user, string password)
        {
            this.hash = 0;
            this.user = user;
            this.password = password;
        }
        
        public static OracleJdbcThinServer create(string user, string password)
        {
            SchemaException.ensure((user != null));
            SchemaException.ensure((password != null));
            return new OracleJdbcThinServer(user, password);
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
        /// Returns a copy with the new user and this password; the original is unchanged.
        /// </summary>
        public virtual OracleJdbcThinServer setUser(string user)
        {
            SchemaException.ensure((user != null));
            return new OracleJdbcThinServer(user, this.password);
        }
        
        public virtual OracleJdbcThinServer setPassword(string password)
        {
            SchemaException.ensure((password != null));
            return new OracleJdbcThinServer(this.user, password);
        }
        
        /// <summary>
        /// Objects of other classes, including OracleDotnetOleDbServer with the same fields, are
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is OracleJdbcThinServer) 
                        && this.eq(((OracleJdbcThinServer)(obj)))) 
                        != false);
        }
        
        /// <summary>
        /// The same reference short-cuts to true; otherwise both user and password must be equal.
        /// </summary>
        public virtual bool eq(OracleJdbcThinServer obj)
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
        private static bool eqUser(OracleJdbcThinServer o1, OracleJdbcThinServer o2)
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
        
        private static bool eqPassword(OracleJdbcThinServer o1, OracleJdbcThinServer o2)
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
            // Computed once; later calls return the stored value.
            if ((this.hash == 0)) {
                // Uses the same per-field constants as OracleDotnetOleDbServer but a different
                // seed, so equal fields give different starting points.
                int r = TYPE_HASH;
                r = (r ^ (this.user.GetHashCode() + -605599461));
                r = (r ^ (this.password.GetHashCode() + -282398741));
                // Zero is replaced by TYPE_HASH so the cache stays filled.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
