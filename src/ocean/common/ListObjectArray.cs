/*
 * Immutable list in which every change returns a new instance and leaves the old one untouched.
 * Elements sit in a chain of ListEntry nodes reached from the last element backwards through prev.
 * add shares the whole old chain, while put, insert and remove copy only the nodes from the end
 * down to the affected index and share the rest. Reading by index builds an array from the chain
 * once and then serves lookups from it.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;
using ArrayIndexOutOfBoundsException=java.lang.ArrayIndexOutOfBoundsException;
using StringBuffer=java.lang.StringBuffer;
using Array=java.lang.reflect.Array;

namespace ocean.common
{
	
	sealed public class ListObjectArray : System.Object
	{
		[JavaFlags(42)]
		private class ListEntry : System.Object
		{
			public ListEntry prev;
			public System.Object o;
			public ListEntry(ListEntry prev, System.Object o):base()
			{
				this.prev = prev;
				this.o = o;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone((System.Object) this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString((System.Object) this);
			}
		}
		
		/// <summary>
		/// The empty list, with a null head and a count of zero; fromJavaArray and ListenerList
		/// both start from it.
		/// </summary>
		public static readonly ListObjectArray ZERO = new ListObjectArray();
		private System.Object[] arr;
		private readonly ListObjectArray.ListEntry head;
		private readonly int count;
		private ListObjectArray():base()
		{
			this.arr = null;
			this.head = null;
			this.count = 0;
		}
		
		private ListObjectArray(ListObjectArray.ListEntry head, int size):base()
		{
			this.arr = null;
			this.head = head;
			this.count = size;
		}
		
		public static ListObjectArray fromJavaArray(System.Object arr)
		{
			ListObjectArray answer = ZERO;
			// java.lang.reflect.Array reads any array type, so primitive arrays come back as boxed
			// values, appended in index order.
			for (int i = 0, s = Array.getLength(arr); i < s; ++i)
			{
				answer = answer.add(Array.get(arr, i));
			}
			
			return answer;
		}
		
		public int size()
		{
			int _jvm__ret_21 = this.count;
			return _jvm__ret_21;
		}
		
		public System.Object get(int i)
		{
			if (i < 0 || i >= this.count)
			{
				System.String msg = new StringBuffer().append("ListObjectArray.put index=").append(i).append(", range = [0,").append(this.count).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(msg);
			}
			
			if (this.arr == null)
			{
				// The first get on an instance fills the cache. Shared nodes are never modified,
				// so the cache stays valid.
				this.arr = buildArray(this.count, this.head);
			}
			
			return this.arr[i];
		}
		
		private static System.Object[] buildArray(int size, ListObjectArray.ListEntry head)
		{
			System.Object[] arr_Renamed;
			ListObjectArray.ListEntry e;
			int i;
			
			arr_Renamed = new System.Object[size];
			e = head;
			// Fills from the last slot down because the chain runs from the last element back to
			// the first.
			for (i = size - 1; i >= 0; i += - 1)
			{
				arr_Renamed[i] = e.o;
				e = e.prev;
			}
			
			return arr_Renamed;
		}
		
		public ListObjectArray put(int i, System.Object v)
		{
			if (i < 0 || i >= this.count)
			{
				System.String msg = new StringBuffer().append("ListObjectArray.put index=").append(i).append(", range = [0,").append(this.count).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(msg);
			}
			
			ListObjectArray.ListEntry newHead = copy(this.head);
			// Example: with count 5 and i 1, newHead copies index 4, and copyTail copies 3, 2 and
			// 1 and returns the copy of 1. Index 0 stays shared with the old list.
			ListObjectArray.ListEntry target = copyTail(newHead, this.count - i - 1);
			target.o = v;
			return new ListObjectArray(newHead, this.count);
		}
		
		public ListObjectArray add(System.Object o)
		{
			return new ListObjectArray(new ListEntry(this.head, o), this.count + 1);
		}
		
		public ListObjectArray insert(int i, System.Object o)
		{
			ListObjectArray newList;
			ListObjectArray.ListEntry newHead, target, added;
			
			if (i < 0 || i > this.count)
			{
				System.String msg = new StringBuffer().append("ListObjectArray.insert index=").append(i).append(", range = [0,").append(this.count).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(msg);
			}
			
			if (i == this.count)
			{
				return add(o);
			}
			
			newHead = copy(this.head);
			target = copyTail(newHead, this.count - i - 1);
			// Example: with count 5 and i 2, copies of indexes 4 to 2 are made. The new node goes
			// between the copy of 2 and the shared index 1, so the old element 2 becomes index 3.
			added = new ListEntry(target.prev, o);
			target.prev = added;
			
			newList = new ListObjectArray(newHead, this.count + 1);
			return newList;
		}
		
		private static ListObjectArray.ListEntry copy(ListObjectArray.ListEntry entry)
		{
			return new ListEntry(entry.prev, entry.o);
		}
		
		private static ListObjectArray.ListEntry copyTail(ListObjectArray.ListEntry last, int numElems)
		{
			// Each pass replaces last.prev with a copy and moves onto it, so only freshly made
			// nodes are ever modified.
			for (int i = 0; i < numElems; ++i)
			{
				ListObjectArray.ListEntry copied = copy(last.prev);
				last.prev = copied;
				last = copied;
			}
			
			return last;
		}
		
		public int find(System.Object o)
		{
			for (int i = 0, s = size(); i < s; ++i)
			{
				// Returns the first index whose element equals o, tested with o.Equals, or -1 if
				// none does.
				if (o.Equals(get(i)))
				{
					int _jvm__ret_30 = i;
					return _jvm__ret_30;
				}
			}
			
			int _jvm__ret_31 = - 1;
			return _jvm__ret_31;
		}
		
		public ListObjectArray remove(int i)
		{
			if (i < 0 || i >= this.count)
			{
				System.String msg = new StringBuffer().append("ListObjectArray.remove index=").append(i).append(", range = [0,").append(this.count).append(")").ToString();
				throw new ArrayIndexOutOfBoundsException(msg);
			}
			
			if (i == this.count - 1)
			{
				// Dropping the last element needs no copying: the new list starts at the old
				// second-to-last node. That node is null when one element remains, giving an empty
				// list.
				return new ListObjectArray(this.head.prev, this.count - 1);
			}
			
			ListObjectArray.ListEntry newHead = copy(this.head);
			// Example: with count 5 and i 1, copies of 4, 3 and 2 are made, and the copy of 2 is
			// linked past index 1 straight to index 0.
			ListObjectArray.ListEntry target = copyTail(newHead, this.count - i - 2);
			target.prev = target.prev.prev;
			
			return new ListObjectArray(newHead, this.count - 1);
		}
		
		public override bool Equals(System.Object objOrNull)
		{
			return objOrNull == this || (objOrNull != null && objOrNull is ListObjectArray && ((ListObjectArray) objOrNull).count == this.count && this.equalsAllElem((ListObjectArray) objOrNull));
		}
		
		private bool equalsAllElem(ListObjectArray arr)
		{
			ListObjectArray.ListEntry myHead = this.head, head2 = arr.head;
			for (; myHead != null && head2 != null; myHead = myHead.prev, head2 = head2.prev)
			{
				if (myHead.o == null)
				{
					if (head2.o != null)
					{
						return false;
					}
				}
				else if (!myHead.o.Equals(head2.o))
				{
					return false;
				}
			}
			
			// With equal counts both walks reach null on the same step, so this is true exactly
			// when every pair matched.
			return myHead == head2;
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((System.Object) this);
		}
	}
}
