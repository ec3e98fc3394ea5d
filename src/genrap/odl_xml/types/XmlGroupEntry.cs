/*
 * Immutable pair of a key string and an XmlRecords, and both are required. XmlGroups uses getKey
 * as the map key under which it stores each entry. create and the set methods reject null, and the
 * set methods return new entries rather than changing this one. Equality compares the key by
 * string content and the records with XmlRecords.eq, and the cached hash mixes the same two
 * fields.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlGroupEntry : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = -704953206;

        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly String key;
        private readonly XmlRecords records;

        /// <summary>
        /// Does no checks itself; create, setKey and setRecords ensure non-null arguments first.
        /// </summary>
        private XmlGroupEntry(String key, XmlRecords records)
        {
            hash = 0;
            //key != null
            this.key = key;
            //records != null
            this.records = records;
        }

        public static XmlGroupEntry create(String key, XmlRecords records)
        {
            // A null key is refused here, and XmlGroups.put also requires a non-null key for the
            // entries it stores.
            SchemaException.ensure(key != null);
            SchemaException.ensure(records != null);
            return new XmlGroupEntry(key, records);
        }

        public virtual String getKey()
        {
            return this.key;
        }
        public virtual XmlRecords getRecords()
        {
            return this.records;
        }

        /// <summary>
        /// This entry itself is unchanged, so an XmlGroups that holds it still finds it under the
        /// old key.
        /// </summary>
        public virtual XmlGroupEntry setKey(String key)
        {
            //key != null
            SchemaException.ensure(key != null);
            return new XmlGroupEntry(key, this.records);
        }
        public virtual XmlGroupEntry setRecords(XmlRecords records)
        {
            //records != null
            SchemaException.ensure(records != null);
            return new XmlGroupEntry(this.key, records);
        }

         public override bool Equals(Object obj)
        {
            return (((obj is XmlGroupEntry) && (this.eq((XmlGroupEntry) obj))));
        }
    
        public virtual bool eq(XmlGroupEntry obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;

            // The key is compared first, and the records only when the keys match.
            return (((eqKey(this, obj)) && (eqRecords(this, obj))));
        }

        private static bool eqKey(XmlGroupEntry o1, XmlGroupEntry o2)
        {
            String a = o1.getKey();
            String b = o2.getKey();
            
            if (a == null) 
            {
                if (b != null)
                    return false;
            }
            else
            {
                if (b == null)
                    return false;
                // Compares string content, not references, so keys built separately still match
                // when their text is equal.
                if (!(com.ms.vjsharp.lang.StringImpl.equals(a, b)))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Three-way null rule: both null counts as equal, exactly one null as unequal, otherwise
        /// XmlRecords.eq decides.
        /// </summary>
        private static bool eqRecords(XmlGroupEntry o1, XmlGroupEntry o2)
        {
            XmlRecords a = o1.getRecords();
            XmlRecords b = o2.getRecords();
            
            if (a == null) 
            {
                if (b != null)
                    return false;
            }
            else
            {
                if (b == null)
                    return false;
                if (!(a.eq(b)))
                    return false;
            }
            return true;
        }
        
	    public override String ToString()
	    {
		    java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("key=");buf.append(getKey());
            buf.append(", ");
            buf.append("records=");buf.append(getRecords());
            buf.append("}");
            return buf.ToString();
	    }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
                int h = TYPE_HASH;
                // Hashes the key by content, matching eqKey, so entries with equal keys get the
                // same term.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495);
                h ^= (records.GetHashCode() + -1321074958);
                // A computed 0 is stored as TYPE_HASH, so the cached value is never mistaken for
                // "not computed".
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so the key, the records and the cached hash are shared with
			// the original.
			return base.MemberwiseClone();
		}
    }
}
