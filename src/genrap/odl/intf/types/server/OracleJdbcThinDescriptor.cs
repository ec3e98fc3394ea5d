/*
 * Immutable pair of address and database strings for the thin-driver form. create and the setters
 * reject null, and setAddress and setDatabase return a new instance with one field replaced. eq
 * compares both strings by value, and GetHashCode mixes them once into a cached value.
 */
namespace genrap.odl.intf.types.server
{
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class OracleJdbcThinDescriptor : ImmObject
    {
        
        private const int TYPE_HASH = 1601386753;
        
        /// <summary>
        /// Zero means the hash is still to be computed.
        /// </summary>
        private int hash;
        
        private readonly string address;
        
        private readonly string database;
        
        /// <summary>
        /// Private, so only create and the setters, after their null checks, build instances.
        /// </summary>
        private OracleJdbcThinDescriptor(string address, string database)
        {
            this.hash = 0;
            this.address = address;
            this.database = database;
        }
        
        public static OracleJdbcThinDescriptor create(string address, string database)
        {
            SchemaException.ensure((address != null));
            SchemaException.ensure((database != null));
            return new OracleJdbcThinDescriptor(address, database);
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
        /// The original keeps its address; the copy carries the new one with the same database.
        /// </summary>
        public virtual OracleJdbcThinDescriptor setAddress(string address)
        {
            SchemaException.ensure((address != null));
            return new OracleJdbcThinDescriptor(address, this.database);
        }
        
        public virtual OracleJdbcThinDescriptor setDatabase(string database)
        {
            SchemaException.ensure((database != null));
            return new OracleJdbcThinDescriptor(this.address, database);
        }
        
        /// <summary>
        /// Only instances of this class can be equal, so an OracleClientDetailedDescriptor with the
        /// same fields is not.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is OracleJdbcThinDescriptor) 
                        && this.eq(((OracleJdbcThinDescriptor)(obj)))) 
                        != false);
        }
        
        /// <summary>
        /// Identity returns true at once; otherwise address and database must both match by value.
        /// </summary>
        public virtual bool eq(OracleJdbcThinDescriptor obj)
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
        private static bool eqAddress(OracleJdbcThinDescriptor o1, OracleJdbcThinDescriptor o2)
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
        
        private static bool eqDatabase(OracleJdbcThinDescriptor o1, OracleJdbcThinDescriptor o2)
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
        /// Produces text such as {address=h, database=d}.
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
            // Runs once; later calls read the cached value.
            if ((this.hash == 0)) {
                // The field constants match OracleClientDetailedDescriptor but the seed differs,
                // so equal fields start from a different value in each class.
                int r = TYPE_HASH;
                r = (r ^ (this.address.GetHashCode() + 743603364));
                r = (r ^ (this.database.GetHashCode() + 290080459));
                // A zero result is swapped for TYPE_HASH so the cache never holds zero.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
