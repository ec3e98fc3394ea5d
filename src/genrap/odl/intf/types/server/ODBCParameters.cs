/*
 * Keeps ODBCParameter values as an immutable collection in an ObjectRecord, filing each under its
 * own key. Callers start from the shared EMPTY instance through create, then grow or shrink it
 * with put and remove, which wrap the record returned by the ObjectRecord call in a new
 * ODBCParameters. tryGet and hasKey look up single keys, and getAll copies the elements into an
 * array in the record's iteration order for ToString. Equality walks the entries and looks each
 * one up by key, and the hash is built once from the elements and cached.
 */
namespace genrap.odl.intf.types.server
{
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    
    public class ODBCParameters : ImmObject
    {
        
        /// <summary>
        /// Shared instance over ObjectRecord.ZERO; create returns this same object every time.
        /// </summary>
        public static readonly ODBCParameters EMPTY = new ODBCParameters();
        
        private const int TYPE_HASH = -1810891936;
        
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        private ODBCParameters(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        
        private ODBCParameters() : 
                this(ObjectRecord.ZERO)
        {
        }
        
        public static ODBCParameters create()
        {
            return EMPTY;
        }
        
        /// <summary>
        /// Sizes must match first. Then each element of this is looked up in obj under its own key,
        /// and a missing key or an unequal parameter returns false. Reaching the end means every
        /// entry of this has an equal entry in obj.
        /// </summary>
        public virtual bool eq(ODBCParameters obj)
        {
            ODBCParameters this0 = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this0.map.size() != obj.map.size())) {
                return false;
            }
            Iterator i = this0.map.iterator();
            for (; i.hasNext(); ) {
                object e1 = ((ObjectRecord.Entry)(i.next())).value;
                ODBCParameter elem = castElem(e1);
                ODBCParameter v2 = obj.tryGet(this0.getKey(elem));
                if ((v2 == null)) {
                    return false;
                }
                if ((!eqElem(elem, v2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal; otherwise ODBCParameter.eq compares
        /// key and value.
        /// </summary>
        private static bool eqElem(ODBCParameter o1, ODBCParameter o2)
        {
            return ((((o1 == null) 
                        && (o2 == null)) 
                        || ((o1 != null) 
                            && ((o2 != null) 
                            && o1.eq(o2)))) 
                        != false);
        }
        
        public override bool Equals(object obj)
        {
            return (((obj is ODBCParameters) 
                        && this.eq(((ODBCParameters)(obj)))) 
                        != false);
        }
        
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        
        private static ODBCParameter castElem(object obj)
        {
            return ((ODBCParameter)(obj));
        }
        
        /// <summary>
        /// Casts whatever the record holds for the key to ODBCParameter.
        /// </summary>
        public virtual ODBCParameter tryGet(string key)
        {
            return ((ODBCParameter)(this.map.get(key)));
        }
        
        public virtual ODBCParameter[] getAll()
        {
            // The array is sized from map.size() and filled in the record's iteration order.
            ODBCParameter[] all = new ODBCParameter[this.map.size()];
            int i = 0;
            Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object obj = ((ObjectRecord.Entry)(it.next())).value;
                all[i++] = castElem(obj);
            }
            return all;
        }
        
        public virtual int size()
        {
            return this.map.size();
        }
        
        /// <summary>
        /// The element and its key must both be non-null. The storage key is read from the element
        /// itself, so a parameter cannot be filed under a different key.
        /// </summary>
        public virtual ODBCParameters put(ODBCParameter elem)
        {
            ODBCParameters this1 = this;
            SchemaException.ensure(((elem != null) 
                            && (this1.getKey(elem) != null)));
            return new ODBCParameters(this1.map.put(this1.getKey(elem), elem));
        }
        
        private string getKey(ODBCParameter elem)
        {
            return elem.getKey();
        }
        
        /// <summary>
        /// A null key fails the check; otherwise the result wraps the record returned by removeKey.
        /// </summary>
        public virtual ODBCParameters remove(string key)
        {
            SchemaException.ensure((key != null));
            return new ODBCParameters(this.map.removeKey(key));
        }
        
        public override string ToString()
        {
            ODBCParameter[] all = this.getAll();
            StringBuffer r = new StringBuffer();
            r.append("[");
            // Example: two parameters print as [{key=a, value=b}, {key=c, value=d}]; no separator
            // follows the last element.
            for (int i = 0; (i < all.Length); i++) {
                r.append(all[i]);
                if ((i < (this.size() - 1))) {
                    r.append(", ");
                }
            }
            r.append("]");
            return r.ToString();
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0)) {
                // Starts from zero, since hash is zero inside this branch. XOR gives the same
                // result whatever order the record iterates in.
                int r = this.hash;
                Iterator i = this.map.iterator();
                for (; i.hasNext(); ) {
                    object element = ((ObjectRecord.Entry)(i.next())).value;
                    r = (r ^ (((element is string) 
                                ? ((string)(element)).GetHashCode()
                                : element.GetHashCode())));
                }
                // An empty collection leaves r at zero, so TYPE_HASH is stored instead and the
                // cache never holds zero.
                this.hash = ((r != 0) 
                            ? r
                            : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
