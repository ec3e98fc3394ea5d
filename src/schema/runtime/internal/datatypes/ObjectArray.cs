/*
 * Wraps a persistent array so that every change returns a new ObjectArray and leaves the receiver
 * unchanged. Reads are bounds-checked, search is linear, equality compares element by element, and
 * the hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.lang;
using java.util;
using schema.runtime.err;
using schema.runtime.@internal.adt;
namespace schema.runtime.@internal.datatypes
{
	
    public sealed class ObjectArray
    {
        public static readonly ObjectArray ZERO = new ObjectArray();
        private PersistentArray arr;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;

        private ObjectArray()
        {
            this.hash = 0;
            this.arr = new PersistentArray();
        }

        private ObjectArray(PersistentArray arr)
        {
            this.hash = 0;
            this.arr = arr;
        }
    	
    	public ObjectArray asArray()
		{
			return this;
		}
		
		public int size()
	{
	   int result = arr.size();
	   return result;
	}
	
	public System.Object get(int i)
	{ 
	SchemaException.ensure(i >= 0 && i < size());
	return arr.get(i);
	}
	
		public ObjectArray put(int i, System.Object v)
		{
			return new ObjectArray(this.arr.set(i, v));
		}
		
		public ObjectArray add(System.Object o)
		{
			// Appending is an insert at the current size.
			return new ObjectArray(this.arr.insert(size(), o));
		}
		
		public ObjectArray insert(int pos, System.Object o)
		{
			return new ObjectArray(this.arr.insert(pos, o));
		}
		
		public ObjectArray remove(int index)
		{
			return new ObjectArray(this.arr.remove(index));
		}
		
		public ObjectArray move(int oldpos, int newpos)
		{
			System.Object o = this.get(oldpos);
			// newpos counts positions in the array after the removal, so move(0, 2) on [a,b,c]
			// gives [b,c,a].
			return this.remove(oldpos).insert(newpos, o);
		}
		
		public int find(System.Object o)
		{
			for (int i = 0; i < this.size(); ++i)
			{
				if (o.Equals(this.get(i)))
				{
					return i;
				}
			}
			// Returns -1 when no element equals o; with duplicates the lowest index wins.
			return - 1;
		}
    	


        public override bool Equals(System.Object objOrNull)
        {
            bool b;
            if (objOrNull is ObjectArray)
            {
                ObjectArray createArray = (ObjectArray)(((object)objOrNull));
                b = (this == createArray || (this.size() == createArray.size() && this.equalsAllElem(createArray)));
            }
            else
            {
                b = false;
            }
            return b;        
        }
    	
    	
		private bool equalsAllElem(ObjectArray arr)
		{
			Iterator it1 = arr.arr.getIterator();
			Iterator it2 = this.arr.getIterator();
			while (it1.hasNext() && it2.hasNext())
			{
				System.Object f = it1.next();
				System.Object g = it2.next();
				if (((f == null) && (g != null)) || ((g == null) && (f != null)) || (f != null && !f.Equals(g)))
				{
					return false;
				}
			}
			// True only if both iterators ran out at the same time.
			return it1.hasNext() == it2.hasNext();
		}
    	
		public override int GetHashCode()
        {
		if (hash == 0)
        {
			int tempVar = (int) hash;
			
			Iterator it = arr.getIterator();
			while (it.hasNext())
			{
				System.Object o = it.next();
				// Strings hash through StringImpl.hashCode, and the running value is multiplied by
				// 31 per element, so element order changes the result.
				tempVar = 31 * tempVar + ((o is System.String)? StringImpl.hashCode((System.String) o):o.GetHashCode());
			}
			
            // A zero result is stored as 1 so that the next call finds a cached value instead of
            // recomputing.
            hash = (tempVar != 0) ? tempVar : 1;
        }
        return (int) hash;
		}
    }
}
