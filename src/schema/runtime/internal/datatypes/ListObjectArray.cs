/*
 * Holds an ordered sequence as a chain of entries linked from the last element back to the first,
 * and every update returns a new instance while the old one stays readable. Appends share the
 * whole existing chain, while put and insert copy only the entries from the end back to the
 * changed index. Indexed reads build an array on first use and keep it, and equality and hashing
 * walk the chain backward.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.err;
namespace schema.runtime.@internal.datatypes
{
    public sealed class ListObjectArray
    {
        /// <summary>
        /// Shared empty list that all sequences start from.
        /// </summary>
        public static readonly ListObjectArray ZERO = new ListObjectArray();

        /// <summary>
        /// Lazily built index cache, null until the first get.
        /// </summary>
        private System.Object[] arr = null;

        /// <summary>
        /// Entry holding the last element, null only for the empty list; following prev from it
        /// reaches index 0.
        /// </summary>
        private readonly ListEntry head;
        private readonly int count;

        private ListObjectArray()
        {
            this.head = null;
            this.count = 0;
        }

        private ListObjectArray(ListEntry head, int size)
        {
            this.head = head;
            this.arr = null;
            this.count = size;
        }
        
        public int size()
        {
            int result = count;
            return result;
        }
        
        public System.Object get(int i)
        {
            SchemaException.ensure(i >= 0 && i < count);
            if (arr == null)
            {
                // The array is filled once and reused, since an instance never changes the chain
                // it reaches from head.
                arr = buildArray(count, head);
            }
            return arr[i];
        }

        private static System.Object[] buildArray(int size, ListEntry head)
        {
            System.Object[] newArr = new System.Object[size];
            ListEntry tail = head;
            // Walks backward from the last entry, so slot size-1 is filled first; with [a,b,c],
            // head holds c and fills slot 2.
            for (int i = size - 1; i >= 0; i--)
            {
                newArr[i] = tail.o;
                tail = tail.prev;
            }
            return newArr;
        }
        
        public ListObjectArray put(int i, System.Object v)
        {
            if (i < 0 || i >= this.count)
            {
                System.String message = "ListObjectArray.put index=" + i + ", range = [0," + count + ")";
                throw SchemaException.err(message);
            }
            ListEntry entry = copy(this.head);
            // Copies count-i-1 further entries so that tail is a fresh copy of index i; with count
            // 4 and i 1 it copies d, c and b and reuses a, leaving the old list unchanged.
            ListEntry tail = copyTail(entry, count - i - 1);
            tail.o = v;
            return new ListObjectArray(entry, this.count);
        }
        
        public ListObjectArray add(System.Object o)
        {
            return new ListObjectArray(new ListEntry(this.head, o), this.count + 1);
        }
        
        public ListObjectArray insert(int i, System.Object o)
        {
            if (i < 0 || i > this.count)
            {
                System.String msg = "ListObjectArray.insert index=" + i + ", range = [0," + count + "]";
                throw SchemaException.err(msg);
            }
            ListObjectArray nthis;
            // Inserting at the end is a plain append and needs no copying.
            if (i == count)
            {
                nthis = add(o);
            }
            else
            {
                ListEntry entry = copy(head);              
                ListEntry tail = copyTail(entry, count - i - 1);
                // The new entry goes between the copy of index i and its predecessor, so it takes
                // index i and the old element moves to i+1.
                ListEntry newEntry = new ListEntry(tail.prev, o);
                tail.prev = newEntry;
                nthis = new ListObjectArray(entry, count + 1);
            }
            return nthis;
        }
        
        
        private static ListEntry copy(ListEntry entry)
        {
            return new ListEntry(entry.prev, entry.o);
        }
		
		/// <summary>
		/// Replaces each of the next numElems predecessors of last with a copy, relinks it and
		/// returns the deepest copy; last must already be a private copy because its prev is
		/// overwritten.
		/// </summary>
		private static ListEntry copyTail(ListEntry last, int numElems)
		{
			
			for (int i = 0; i < numElems; i++)
			{
				ListEntry tem = copy(last.prev);
				last.prev = tem;
				last = tem;
			}
			return last;
		}
		
        public override bool Equals(System.Object objOrNull)
        {
            ListObjectArray tempList = this;
            bool b;
            if (objOrNull is ListObjectArray)
            {
                ListObjectArray o = (ListObjectArray)(((object)objOrNull));
                b = ((this == o) || (count == o.count && tempList.equalsAllElem(o)));
            }
            else
            {
                b = false;
            }
            return b;        
        }

        private bool equalsAllElem(ListObjectArray arr)
        {
            ListEntry e1 = this.head;
            ListEntry e2 = arr.head;
            while (e1 != null && e2 != null)
            {
                if ((e1.o == null) ? (e2.o != null) : !e1.o.Equals(e2.o))
                {
                    return false;
                }
                e1 = e1.prev;
                e2 = e2.prev;
            }
            // Both walks end on null together when the chains have equal length, which Equals
            // checks before calling this.
            return e1 == e2;
        }

        public override int GetHashCode()
        {
            if (this.head == null)
            {
                return 123;
            }
            else
            {
                return head.getTailHash(count);
            }
        }


        private sealed class ListEntry
        {
            public ListEntry prev;
            public System.Object o;
		
            
            private int hash;
            
            public ListEntry(ListEntry prev, System.Object o)
            {
                this.hash = 0;
                this.prev = prev;
                this.o = o;
            }
            
            public int getTailHash(int s)
            {
                ListEntry thiso = this;
                // Zero marks a hash not yet computed; s is the 1-based position of this entry, and
                // shared entries keep their position in every list that reuses them.
                if (hash == 0)
                {
                    hash = thiso.countHash(s);
                }
                return hash;
            }
            
            private int countHash(int s)
            {
                int hashPrev = (prev != null)?prev.getTailHash(s - 1):123;
                // Mixes in the position, giving 41 for the first element and 43 for the second.
                int hashThis = (s * (s - 1)) + 41;
                System.Object tf = o;
                // A null element hashes as zero.
                int h = (tf == null)?0:((tf is System.String)?StringImpl.hashCode((System.String) tf):tf.GetHashCode());
                // hashPrev ^ -1 is the bitwise complement, so the inner expression takes bits of h
                // where hashPrev has a one and bits of hashThis elsewhere, and that result is
                // XORed into hashPrev.
                hashPrev ^= (hashPrev & h) | ((hashPrev ^ - 1) & hashThis);
                // A zero result falls back to the position value.
                int r = (hashPrev != 0)?hashPrev:hashThis;
                return r;
            }
 
        }
    }
}
