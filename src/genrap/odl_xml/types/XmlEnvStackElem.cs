/*
 * Immutable pair of a required XmlEnvElems and an optional XmlEnvGroup. Instances come only from
 * create, and setItems and setGroup return new objects rather than changing this one, so the hash
 * can be computed once and cached. Equality compares both parts with their own eq and counts two
 * missing groups as equal. The hash mixes the same two parts, so equal elements hash alike.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlEnvStackElem : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = 864813409;

        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0, so a stored
        /// value is never recomputed.
        /// </summary>
        private int hash;
        private readonly XmlEnvElems items;
        private readonly XmlEnvGroup group;

        /// <summary>
        /// Does no checks itself; create and setItems ensure items is non-null before calling it.
        /// </summary>
        private XmlEnvStackElem(XmlEnvElems items, XmlEnvGroup group)
        {
            hash = 0;
            //items != null
            this.items = items;
            //group may be null
            this.group = group;
        }

        public static XmlEnvStackElem create(XmlEnvElems items, XmlEnvGroup groupOrNull)
        {
            // Null items is refused here because GetHashCode calls items.GetHashCode without a
            // null test.
            SchemaException.ensure(items != null);
            return new XmlEnvStackElem(items, groupOrNull);
        }

        public virtual XmlEnvElems getItems()
        {
            return this.items;
        }
        public virtual XmlEnvGroup tryGetGroup()
        {
            return this.group;
        }

        public virtual XmlEnvStackElem setItems(XmlEnvElems items)
        {
            //items != null
            SchemaException.ensure(items != null);
            return new XmlEnvStackElem(items, this.group);
        }
        /// <summary>
        /// A null group is allowed and gives an element with no group; the items are carried over
        /// unchanged.
        /// </summary>
        public virtual XmlEnvStackElem setGroup(XmlEnvGroup groupOrNull)
        {
            //group may be null
            return new XmlEnvStackElem(this.items, groupOrNull);
        }

         public override bool Equals(Object obj)
        {
            return (((obj is XmlEnvStackElem) && (this.eq((XmlEnvStackElem) obj))));
        }
        
        public virtual bool eq(XmlEnvStackElem obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;

            // Items are compared first, and the && means the group is only compared when the items
            // are already equal.
            return (((eqItems(this, obj)) && (eqGroup(this, obj))));
        }

        private static bool eqItems(XmlEnvStackElem o1, XmlEnvStackElem o2)
        {
            XmlEnvElems a = o1.getItems();
            XmlEnvElems b = o2.getItems();
            
            // Three-way null rule: both null counts as equal, exactly one null as unequal,
            // otherwise XmlEnvElems.eq decides.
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
        
        private static bool eqGroup(XmlEnvStackElem o1, XmlEnvStackElem o2)
        {
            XmlEnvGroup a = o1.tryGetGroup();
            XmlEnvGroup b = o2.tryGetGroup();
            
            // Same rule as eqItems, so two elements that both lack a group compare equal on this
            // part.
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
            buf.append("items=");buf.append(getItems());
            buf.append(", ");
            buf.append("group=");buf.append(tryGetGroup());
            buf.append("}");
            return buf.ToString();
	    }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
                int h = TYPE_HASH;

                h ^= (items.GetHashCode() + -1604766608);
                // A missing group still adds its fixed term, so "no group" takes part in the hash
                // the same way a group's own hash would.
                h ^= ((group != null) ? (group.GetHashCode() + -1606663377) : -1606663377);
                // If the XOR comes out as 0, TYPE_HASH is stored instead, because a stored 0 would
                // look uncomputed.
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so items, group and the cached hash are shared with the
			// original.
			return base.MemberwiseClone();
		}
    }
}
