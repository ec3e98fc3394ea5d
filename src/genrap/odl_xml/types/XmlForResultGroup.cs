/*
 * Immutable pair of an XmlGroups map and an entity string, and both are required. create and both
 * set methods reject null, so every instance has both fields set, and the set methods return new
 * instances. Equality compares the groups with XmlGroups.eq and the entity by string content. The
 * cached hash mixes the same two fields, so equal values hash alike.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlForResultGroup : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = -1967873104;

        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly XmlGroups groups;
        private readonly String entity;

        /// <summary>
        /// Trusts its callers: create, setGroups and setEntity check for null before they reach it.
        /// </summary>
        private XmlForResultGroup(XmlGroups groups, String entity)
        {
            hash = 0;
            //groups != null
            this.groups = groups;
            //entity != null
            this.entity = entity;
        }

        public static XmlForResultGroup create(XmlGroups groups, String entity)
        {
            // Both checks run before construction, so GetHashCode can hash groups and entity
            // without null tests.
            SchemaException.ensure(groups != null);
            SchemaException.ensure(entity != null);
            return new XmlForResultGroup(groups, entity);
        }

        public virtual XmlGroups getGroups()
        {
            return this.groups;
        }
        public virtual String getEntity()
        {
            return this.entity;
        }

        public virtual XmlForResultGroup setGroups(XmlGroups groups)
        {
            //groups != null
            SchemaException.ensure(groups != null);
            return new XmlForResultGroup(groups, this.entity);
        }
        /// <summary>
        /// Returns a new value with the same groups; this instance keeps its old entity.
        /// </summary>
        public virtual XmlForResultGroup setEntity(String entity)
        {
            //entity != null
            SchemaException.ensure(entity != null);
            return new XmlForResultGroup(this.groups, entity);
        }

         public override bool Equals(Object obj)
        {
            return (((obj is XmlForResultGroup) && (this.eq((XmlForResultGroup) obj))));
        }
    
        public virtual bool eq(XmlForResultGroup obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;

            // Groups are compared first, and the entity is compared only when the groups are
            // already equal.
            return (((eqGroups(this, obj)) && (eqEntity(this, obj))));
        }

        /// <summary>
        /// Three-way null rule: both null counts as equal, exactly one null as unequal, otherwise
        /// XmlGroups.eq decides. With the null checks in create, only the last case arises.
        /// </summary>
        private static bool eqGroups(XmlForResultGroup o1, XmlForResultGroup o2)
        {
            XmlGroups a = o1.getGroups();
            XmlGroups b = o2.getGroups();
            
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
        
        private static bool eqEntity(XmlForResultGroup o1, XmlForResultGroup o2)
        {
            String a = o1.getEntity();
            String b = o2.getEntity();
            
            if (a == null) 
            {
                if (b != null)
                    return false;
            }
            else
            {
                if (b == null)
                    return false;
                // Compares string content, not references, so two equal entity strings held in
                // different objects still match.
                if (!(com.ms.vjsharp.lang.StringImpl.equals(a, b)))
                    return false;
            }
            return true;
        }
        
	    public override String ToString()
	    {
		    java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("groups=");buf.append(getGroups());
            buf.append(", ");
            buf.append("entity=");buf.append(getEntity());
            buf.append("}");
            return buf.ToString();
	    }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
                int h = TYPE_HASH;
                h ^= (groups.GetHashCode() + 1733042980);
                // Hashes the entity by content, in line with eqEntity, so equal entity strings
                // give the same term.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147);
                // A computed 0 is stored as TYPE_HASH, because a stored 0 would mean "not
                // computed" on the next call.
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so the groups map and the entity string are shared with the
			// original.
			return base.MemberwiseClone();
		}
    }
}
