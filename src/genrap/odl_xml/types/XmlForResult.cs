/*
 * Immutable result holding a required XmlEnvStackRecords and an optional XmlForResultGroup. It is
 * built through create, which XmlForResultOrError.mkOk also uses. setRecords and setGroups return
 * new instances, so the lazily cached hash stays valid for the object's life. Equality checks the
 * records and then the groups with each type's eq, counting two missing groups as equal. The hash
 * mixes the same two fields, so equal results hash alike.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlForResult : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = -822176753;

        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode replaces a computed 0 so that
        /// this stays true.
        /// </summary>
        private int hash;
        private readonly XmlEnvStackRecords records;
        private readonly XmlForResultGroup groups;

        /// <summary>
        /// Does no checks itself; create and setRecords ensure records is non-null first.
        /// </summary>
        private XmlForResult(XmlEnvStackRecords records, XmlForResultGroup groups)
        {
            hash = 0;
            //records != null
            this.records = records;
            //groups may be null
            this.groups = groups;
        }

        public static XmlForResult create(XmlEnvStackRecords records, XmlForResultGroup groupsOrNull)
        {
            // Null records is refused because GetHashCode calls records.GetHashCode without a null
            // test; groups may be null.
            SchemaException.ensure(records != null);
            return new XmlForResult(records, groupsOrNull);
        }

        public virtual XmlEnvStackRecords getRecords()
        {
            return this.records;
        }
        public virtual XmlForResultGroup tryGetGroups()
        {
            return this.groups;
        }

        public virtual XmlForResult setRecords(XmlEnvStackRecords records)
        {
            //records != null
            SchemaException.ensure(records != null);
            return new XmlForResult(records, this.groups);
        }
        /// <summary>
        /// Passing null removes the groups and keeps the records as they are.
        /// </summary>
        public virtual XmlForResult setGroups(XmlForResultGroup groupsOrNull)
        {
            //groups may be null
            return new XmlForResult(this.records, groupsOrNull);
        }

         public override bool Equals(Object obj)
        {
            return (((obj is XmlForResult) && (this.eq((XmlForResult) obj))));
        }
    
        public virtual bool eq(XmlForResult obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;

            // Records are compared first, and the groups are compared only when the records are
            // already equal.
            return (((eqRecords(this, obj)) && (eqGroups(this, obj))));
        }

        private static bool eqRecords(XmlForResult o1, XmlForResult o2)
        {
            XmlEnvStackRecords a = o1.getRecords();
            XmlEnvStackRecords b = o2.getRecords();
            
            // Three-way null rule: both null counts as equal, exactly one null as unequal,
            // otherwise XmlEnvStackRecords.eq compares the two lists.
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
        
        private static bool eqGroups(XmlForResult o1, XmlForResult o2)
        {
            XmlForResultGroup a = o1.tryGetGroups();
            XmlForResultGroup b = o2.tryGetGroups();
            
            // Same rule for the optional groups, so two results that both lack groups are equal on
            // this part.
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
            buf.append("records=");buf.append(getRecords());
            buf.append(", ");
            buf.append("groups=");buf.append(tryGetGroups());
            buf.append("}");
            return buf.ToString();
	    }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
                int h = TYPE_HASH;
                h ^= (records.GetHashCode() + -1321074958);
                // A missing groups value still contributes its fixed term, so "no groups" takes
                // part in the hash in the same way as a groups value.
                h ^= ((groups != null) ? (groups.GetHashCode() + 1733042980) : 1733042980);
                // A computed 0 is stored as TYPE_HASH, so the cache check never mistakes a real
                // result for "not computed".
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so records, groups and the cached hash are shared with the
			// original.
			return base.MemberwiseClone();
		}
    }
}
