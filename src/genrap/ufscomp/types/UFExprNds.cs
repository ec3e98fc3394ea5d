/*
 * Immutable list of UFExprNd nodes held in a ListObjectArray. add returns a new list built from
 * the array's add and leaves the receiver as it was. Equality, hashing, size and indexing all
 * delegate to the wrapped array. EMPTY or the public constructor supplies the starting empty list.
 */
using System;
using genrap.ufn.intf.types;

namespace genrap.ufscomp.types
{
    public class UFExprNds : schema.runtime.datatypes.ImmObject 
   
    {
        // === private ===
        public static readonly  UFExprNds      			EMPTY  =  new UFExprNds();
		
        private readonly schema.runtime.@internal.datatypes.ListObjectArray arr;

        private UFExprNds(schema.runtime.@internal.datatypes.ListObjectArray arr)
        {

            this.arr = arr;
        }
        
        /// <summary>
        /// Starts from the array's ZERO value; EMPTY is built through this constructor.
        /// </summary>
        public UFExprNds() : this(schema.runtime.@internal.datatypes.ListObjectArray.ZERO)
        {
        }

        public virtual bool eq(UFExprNds obj)
        {
            if (obj == null)
                return false;
            
            if (this == obj)
                return true;
                
            // Element-wise equality is left to the array's Equals, which also matches GetHashCode
            // delegating to the array.
            return arr.Equals(obj.arr);            
        }
        
        public override bool Equals(object obj)
       
        {
            return ((obj is UFExprNds) && eq((UFExprNds)obj));
        }

        public virtual int size()
        {
            return  arr.size();
        }
        
        public virtual UFExprNds add(UFExprNd elem)
        {
            // Null elements are rejected, so every stored element is a real node.
            schema.runtime.err.SchemaException.ensure(elem != null);
            schema.runtime.@internal.datatypes.ListObjectArray  new__  = arr.add(elem);
            return new UFExprNds(new__);
        }

        public virtual UFExprNd get(int ix)
        {
            // The cast relies on add accepting only UFExprNd values.
            return  (UFExprNd) arr.get(ix);
        }                

        public override string ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();

            res.Append("[");
            // The separator goes only between elements, and an empty list prints as [].
            for (int i = 0; i < size(); i++)
            {
                res.Append(get(i));
                if (i < size()-1)
                    res.Append(", ");
            }
            res.Append("]");

            return res.ToString();
        }

        public override int GetHashCode()
        {
            return arr.GetHashCode();
        }
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
