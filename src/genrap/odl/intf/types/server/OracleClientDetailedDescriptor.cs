/*
 * Immutable pair of address and database strings, used as the detailed form inside
 * OracleClientDescriptor. create and both setters reject null, and each setter returns a new
 * instance with one field replaced. Equality requires this class and compares both strings by
 * value. The hash is mixed from both fields once and cached.
 */
namespace genrap.odl.intf.types.server
{
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class OracleClientDetailedDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = 508489512;
        
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string address;
        
        private readonly string database;
        
        /// <summary>
        /// Private, so instances come only from create and the setters, which check for null first.
        /// </summary>
        private OracleClientDetailedDescriptor(string address, string database)
        {
            this.hash = 0;
            this.address = address;
            this.database = database;
        }
        
        public static OracleClientDetailedDescriptor create(string address, string database)
        {
            SchemaException.ensure((address != null));
            SchemaException.ensure((database != null));
            return new OracleClientDetailedDescriptor(address, database);
        }
        
        public virtual string getAddress()
        {
            return this.address;
        }
        
        public virtual string getDatabase()
        {
            return this.database;
        }
        
        /// <summary>
        /// The original keeps its address; only the returned copy has the new one.
        /// </summary>
        public virtual OracleClientDetailedDescriptor setAddress(string address)
        {
            SchemaException.ensure((address != null));
            return new OracleClientDetailedDescriptor(address, this.database);
        }
        
        public virtual OracleClientDetailedDescriptor setDatabase(string database)
        {
            SchemaException.ensure((database != null));
            return new OracleClientDetailedDescriptor(this.address, database);
        }
        
        /// <summary>
        /// Objects of any other class are unequal here, including an OracleJdbcThinDescriptor with
        /// the same fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is OracleClientDetailedDescriptor) 
                        && this.eq(((OracleClientDetailedDescriptor)(obj)))) 
                        != false);
        }
        
        /// <summary>
        /// The same reference returns true at once; otherwise address and database must both match.
        /// </summary>
        public virtual bool eq(OracleClientDetailedDescriptor obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((eqAddress(this, obj) 
                        && eqDatabase(this, obj)) 
                        != false) 
                        != false);
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise the strings are compared by
        /// value.
        /// </summary>
        private static bool eqAddress(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2)
        {
            string this0 = o1.getAddress();
            string other0 = o2.getAddress();
            return ((((this0 == null) 
                        && (other0 == null)) 
                        || ((this0 != null) 
                            && ((other0 != null) 
                            && this0.Equals(other0)))) 
                        != false);
        }
        
        private static bool eqDatabase(OracleClientDetailedDescriptor o1, OracleClientDetailedDescriptor o2)
        {
            string this1 = o1.getDatabase();
            string other1 = o2.getDatabase();
            return ((((this1 == null) 
                        && (other1 == null)) 
                        || ((this1 != null) 
                            && ((other1 != null) 
                            && this1.Equals(other1)))) 
                        != false);
        }
        
        /// <summary>
        /// Produces text such as {address=h, database=d}, which OracleClientDescriptor.ToString
        /// wraps in detailed(...).
        /// </summary>
        public override string ToString()
        {
            StringBuffer r = new StringBuffer();
            r.append("{");
            r.append("address=");
            r.append(this.getAddress());
            r.append(", ");
            r.append("database=");
            r.append(this.getDatabase());
            r.append("}");
            return r.ToString();
        }
        
        public override int GetHashCode()
        {
            // Each field's hash gets its own constant added before the XOR, so swapping the
            // address and database values generally changes the result.
            if ((this.hash == 0)) {
                int r = TYPE_HASH;
                r = (r ^ (this.address.GetHashCode() + 743603364));
                r = (r ^ (this.database.GetHashCode() + 290080459));
                // A zero result is replaced by TYPE_HASH so the cache never stores zero.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
