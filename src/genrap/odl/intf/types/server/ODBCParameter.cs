/*
 * Holds one immutable key/value pair of strings; create and both setters reject null before
 * building an instance. To change a field, call setKey or setValue, which return a new instance
 * and leave this one as it was. Equality compares both strings by value, and the hash is computed
 * from both once and then cached.
 */
namespace genrap.odl.intf.types.server
{
    using System;
    using java.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    public class ODBCParameter : ImmObject
    {
        
        /// <summary>
        /// Seed for the hash mix, and also the value stored when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -474057869;
        
        /// <summary>
        /// Zero means not computed yet; GetHashCode fills it in on first use.
        /// </summary>
        private int hash;
        
        private readonly string key;
        
        private readonly string value;
        
        /// <summary>
        /// Private, so every instance comes from create or a setter, and those check for null
        /// before calling here.
        /// </summary>
        private ODBCParameter(string key, string value)
        {
            this.hash = 0;
            this.key = key;
            this.value = value;
        }
        
        public static ODBCParameter create(string key, string value)
        {
            SchemaException.ensure((key != null));
            SchemaException.ensure((value != null));
            return new ODBCParameter(key, value);
        }
        
        public virtual string getKey()
        {
            return this.key;
        }
        
        public virtual string getValue()
        {
            return this.value;
        }
        
        /// <summary>
        /// Builds a copy with the new key and this value; a null key fails the check before
        /// anything is built.
        /// </summary>
        public virtual ODBCParameter setKey(string key)
        {
            SchemaException.ensure((key != null));
            return new ODBCParameter(key, this.value);
        }
        
        public virtual ODBCParameter setValue(string value)
        {
            SchemaException.ensure((value != null));
            return new ODBCParameter(this.key, value);
        }
        
        /// <summary>
        /// Null and objects of other types are unequal; otherwise the field-by-field eq decides.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (((obj is ODBCParameter) 
                        && this.eq(((ODBCParameter)(obj)))) 
                        != false);
        }
        
        /// <summary>
        /// The same reference returns true at once; otherwise both key and value must match.
        /// </summary>
        public virtual bool eq(ODBCParameter obj)
        {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((eqKey(this, obj) 
                        && eqValue(this, obj)) 
                        != false) 
                        != false);
        }
        
        /// <summary>
        /// Two null keys count as equal and one null as unequal; otherwise the strings are compared
        /// by value.
        /// </summary>
        private static bool eqKey(ODBCParameter o1, ODBCParameter o2)
        {
            string this0 = o1.getKey();
            string other0 = o2.getKey();
            return ((((this0 == null) 
                        && (other0 == null)) 
                        || ((this0 != null) 
                            && ((other0 != null) 
                            && this0.Equals(other0)))) 
                        != false);
        }
        
        private static bool eqValue(ODBCParameter o1, ODBCParameter o2)
        {
            string this1 = o1.getValue();
            string other1 = o2.getValue();
            return ((((this1 == null) 
                        && (other1 == null)) 
                        || ((this1 != null) 
                            && ((other1 != null) 
                            && this1.Equals(other1)))) 
                        != false);
        }
        
        /// <summary>
        /// Produces text such as {key=a, value=b}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer r = new StringBuffer();
            r.append("{");
            r.append("key=");
            r.append(this.getKey());
            r.append(", ");
            r.append("value=");
            r.append(this.getValue());
            r.append("}");
            return r.ToString();
        }
        
        public override int GetHashCode()
        {
            // Runs only while the cache is empty; later calls return the stored value.
            if ((this.hash == 0)) {
                int r = TYPE_HASH;
                r = (r ^ (this.key.GetHashCode() + 1227380495));
                r = (r ^ (this.value.GetHashCode() + -1593319903));
                // A zero result would look uncomputed and be recomputed on every call, so
                // TYPE_HASH is stored in its place.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
