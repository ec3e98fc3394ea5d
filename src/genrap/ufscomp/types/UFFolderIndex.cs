/*
 * Immutable map from string keys to UFFolderIndexElem values, stored in an ObjectRecord. Each
 * entry's key is taken from the element's own getKey. create returns the shared EMPTY instance.
 * put and remove each return a new index and leave the receiver unchanged. Equality checks the
 * sizes and then looks up every element of this index in the other one by key. The hash is an XOR
 * over the stored values, so neither equality nor hashing depends on the record's iteration order.
 */
using System;

namespace genrap.ufscomp.types
{
    //---
    // A map of (key, UFFolderIndexElem) pairs,
    // where the pair key and the UFFolderIndexElem's key are equal.
    // ---
    public class UFFolderIndex : schema.runtime.datatypes.ImmObject 
   
    {
        // === private ===
        public static readonly  UFFolderIndex      			EMPTY  =  new UFFolderIndex();
		
        private const int TYPE_HASH = -1260406349;
        
        private readonly schema.runtime.@internal.datatypes.ObjectRecord  map;
        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
		
        private UFFolderIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
        {

            this.hash = 0;
			this.map = map;
        }
        
        /// <summary>
        /// Private, so code outside this class gets an empty index only as EMPTY, through create.
        /// </summary>
        private UFFolderIndex() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }
        
        public static UFFolderIndex create()
        {
            return EMPTY;
        }

        public virtual bool eq(UFFolderIndex obj)
        {
            UFFolderIndex lhsMap = this;
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;
                
            // Equal sizes, plus every left entry being found and equal on the right, imply the
            // same key set, so no reverse pass is needed.
            if (map.size() != obj.map.size())
                return false;
                
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {				
                // Only the entry value is used; its key is read back from the element itself.
                object elem1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                UFFolderIndexElem e1 = castElem(elem1);
                UFFolderIndexElem e2 = obj.tryGet(lhsMap.getKey(e1));
                // A key missing on the other side means the maps differ.
                if (e2 == null)
                    return false;
                    
                if (!eqElem(e1, e2))
                    return false;
            }            
            
            return true;
        }
        
        private static bool eqElem(UFFolderIndexElem o1, UFFolderIndexElem o2)
        {
            return (o1 == null) ? (o2 == null) : (o2 != null && o1.eq(o2));            
        }

        public override bool Equals(object obj)
       
        {
            return ((obj is UFFolderIndex) && eq((UFFolderIndex)obj));
        }

        public virtual bool hasKey(string key)
        {
            return  map.hasField(key);
        }

        private static UFFolderIndexElem castElem(object obj)
        {
            return (UFFolderIndexElem) obj;
        }

        public virtual UFFolderIndexElem tryGet(string key)
        {
            // The cast expects only UFFolderIndexElem values, which put guarantees through its
            // parameter type.
            return (UFFolderIndexElem) map.get(key);
        }

        public virtual UFFolderIndexElem[] getAll()
        {
            // The array is sized from the record and filled in the record's iteration order.
            UFFolderIndexElem[] result = new UFFolderIndexElem[map.size()];
            int i = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
               object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
               result[i++] = castElem(elem);
            }
            return result;
        }

        public virtual int size()
        {
            return  map.size();
        }

        public virtual UFFolderIndex put(UFFolderIndexElem elem)
        {
            UFFolderIndex lhsMap = this;
            // Rejects a null element or one without a key; taking the key from the element keeps
            // the pair key and the element key equal.
            schema.runtime.err.SchemaException.ensure((elem != null) && lhsMap.getKey(elem) != null);
            schema.runtime.@internal.datatypes.ObjectRecord  new__  = map.put(lhsMap.getKey(elem), elem);
            return new UFFolderIndex(new__);
        }

        private string getKey(UFFolderIndexElem elem)
        {
            return elem.getKey();
        }

        public virtual UFFolderIndex remove(string key)
        {
            // Only a null key is rejected; what happens for an absent key is left to removeKey.
            schema.runtime.err.SchemaException.ensure(key != null);
            schema.runtime.@internal.datatypes.ObjectRecord  new__  = map.removeKey(key);
            return new UFFolderIndex(new__);
        }                

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            UFFolderIndexElem[] vals = getAll();
            
            res.Append("[");
            for (int i = 0; i < vals.Length; i++)
            {
                res.Append(vals[i]);
                // size() equals vals.Length here, so the separator goes only between elements.
                if (i < size()-1)
                    res.Append(", ");
            }
            res.Append("]");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starts from the cached value, which is 0 at this point, so an empty index ends
                // with h = 0 and stores TYPE_HASH.
                int h = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                   object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                   // XOR does not depend on order, which matches eq ignoring iteration order.
                   // String values are hashed through StringImpl, all other values through
                   // ObjectImpl.
                   h = h ^ (val is String ? com.ms.vjsharp.lang.StringImpl.hashCode((string)val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
                }
                // A result of 0 is replaced by TYPE_HASH, so the cache counts as filled.
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
            
        }
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
