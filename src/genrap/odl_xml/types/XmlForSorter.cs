/*
 * Immutable pair of a TreeData and a SortKey, and both are required. create and both set methods
 * reject null, and each set method returns a new instance, leaving the original unchanged.
 * Equality compares the data and then the key with each type's own eq. The hash is computed once
 * and cached, which is sound because the fields never change.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlForSorter : schema.runtime.datatypes.ImmObject
    {

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = -784343363;

        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0.
        /// </summary>
        private int hash;
        private readonly genrap.odl.intf.types.datatypes.TreeData data;
        private readonly SortKey sortKey;

        /// <summary>
        /// Does no checks itself; every caller (create, setData, setSortKey) has already ensured
        /// both arguments are non-null.
        /// </summary>
        private XmlForSorter(genrap.odl.intf.types.datatypes.TreeData data, SortKey sortKey)
        {
            hash = 0;
            //data != null
            this.data = data;
            //sortKey != null
            this.sortKey = sortKey;
        }

        public static XmlForSorter create(genrap.odl.intf.types.datatypes.TreeData data, SortKey sortKey)
        {
            // Both fields are checked before construction, so GetHashCode can call GetHashCode on
            // each without null tests.
            SchemaException.ensure(data != null);
            SchemaException.ensure(sortKey != null);
            return new XmlForSorter(data, sortKey);
        }

        public virtual genrap.odl.intf.types.datatypes.TreeData getData()
        {
            return this.data;
        }
        public virtual SortKey getSortKey()
        {
            return this.sortKey;
        }

        public virtual XmlForSorter setData(genrap.odl.intf.types.datatypes.TreeData data)
        {
            //data != null
            SchemaException.ensure(data != null);
            return new XmlForSorter(data, this.sortKey);
        }
        /// <summary>
        /// Returns a new sorter over the same data; this instance keeps its old key.
        /// </summary>
        public virtual XmlForSorter setSortKey(SortKey sortKey)
        {
            //sortKey != null
            SchemaException.ensure(sortKey != null);
            return new XmlForSorter(this.data, sortKey);
        }

         public override bool Equals(Object obj)
        {
            return (((obj is XmlForSorter) && (this.eq((XmlForSorter) obj))));
        }
    
        public virtual bool eq(XmlForSorter obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;

            // The data is compared first, and the sort key only when the data are already equal.
            return (((eqData(this, obj)) && (eqSortKey(this, obj))));
        }

        private static bool eqData(XmlForSorter o1, XmlForSorter o2)
        {
            genrap.odl.intf.types.datatypes.TreeData a = o1.getData();
            genrap.odl.intf.types.datatypes.TreeData b = o2.getData();
            
            // Three-way null rule: both null counts as equal, exactly one null as unequal,
            // otherwise TreeData.eq decides. Since nulls are refused at construction, only the
            // last case occurs.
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
        
        private static bool eqSortKey(XmlForSorter o1, XmlForSorter o2)
        {
            SortKey a = o1.getSortKey();
            SortKey b = o2.getSortKey();
            
            // Same rule as eqData, with SortKey.eq deciding when both keys are present.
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
            buf.append("data=");buf.append(getData());
            buf.append(", ");
            buf.append("sortKey=");buf.append(getSortKey());
            buf.append("}");
            return buf.ToString();
	    }

        public override int GetHashCode()
        {
		    if (hash == 0) 
		    {
                int h = TYPE_HASH;
                h ^= (data.GetHashCode() + -606122758);
                // Both terms come from non-null fields, so no fallback constant is needed as there
                // is for the optional fields of other types.
                h ^= (sortKey.GetHashCode() + -133315439);
                // A computed 0 is stored as TYPE_HASH, because a stored 0 would look uncomputed
                // and be recalculated.
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so data, sortKey and the cached hash are shared with the
			// original.
			return base.MemberwiseClone();
		}
    }
}
