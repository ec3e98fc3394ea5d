/*
 * Keeps a doubly linked, circular chain of objects around a sentinel entry, head, whose next is
 * the first element and whose prev is the last. An empty list is the sentinel pointing to itself.
 * Every insertion goes through addBefore and every removal through removeEntry, and both keep
 * size_Renamed current. ListItr walks the chain and can unlink the element it last returned
 * through the owner's removeEntry.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.@lang;
using IllegalStateException=java.lang.IllegalStateException;
using Iterator=java.util.Iterator;
using NoSuchElementException=java.util.NoSuchElementException;

namespace ocean.common
{
	
	public class LinkedList : System.Object
	{
		[JavaFlags(58)]
		sealed private class Entry : System.Object
		{
			[JavaFlags(2)]
			public System.Object obj;
			[JavaFlags(2)]
			public Entry next;
			[JavaFlags(2)]
			public Entry prev;
			public Entry(System.Object obj, Entry next, Entry prev):base()
			{
				this.obj = obj;
				this.next = next;
				this.prev = prev;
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
		
		private Entry head;
		private int size_Renamed;
		
		public LinkedList():base()
		{
			size_Renamed = 0;
			// The sentinel holds a null object and is never counted. Linking it to itself lets
			// addBefore and removeEntry work without null checks at either end.
			this.head = new Entry(null, null, null);
			this.head.next = this.head.prev = this.head;
		}
		
		public virtual System.Object getFirst()
		{
			if (size_Renamed == 0)
			{
				throw new NoSuchElementException();
			}
			
			return this.head.next.obj;
		}
		
		public virtual System.Object getLast()
		{
			if (size_Renamed == 0)
			{
				throw new NoSuchElementException();
			}
			
			return this.head.prev.obj;
		}
		
		public virtual System.Object removeFirst()
		{
			// On an empty list head.next is the sentinel, so removeEntry throws
			// NoSuchElementException and the null read here is never returned.
			System.Object first = this.head.next.obj;
			
			this.removeEntry(this.head.next);
			return first;
		}
		
		public virtual System.Object removeLast()
		{
			System.Object last = this.head.prev.obj;
			
			this.removeEntry(this.head.prev);
			return last;
		}
		
		private void  removeEntry(Entry e)
		{
			// Refusing the sentinel is what makes removeFirst, removeLast and iterator removal
			// fail on an empty list or at an invalid position.
			if (e == this.head)
			{
				throw new NoSuchElementException();
			}
			
			e.prev.next = e.next;
			e.next.prev = e.prev;
			
			size_Renamed--;
		}
		
		public virtual int size()
		{
			int _jvm__ret_13 = size_Renamed;
			return _jvm__ret_13;
		}
		
		public virtual bool isEmpty()
		{
			return size_Renamed == 0;
		}
		
		public virtual void  addFirst(System.Object o)
		{
			// Example: for [A], addBefore(B, A) builds B with prev = head and next = A, then sets
			// head.next and A.prev to B, giving [B, A].
			addBefore(o, this.head.next);
		}
		
		public virtual void  addLast(System.Object o)
		{
			// Inserting before the sentinel places the element after the current last one; add
			// does the same.
			addBefore(o, this.head);
		}
		
		public virtual void  add(System.Object o)
		{
			addBefore(o, this.head);
		}
		
		private void  addBefore(System.Object o, Entry e)
		{
			Entry newEntry = new Entry(o, e, e.prev);
			newEntry.prev.next = newEntry;
			newEntry.next.prev = newEntry;
			size_Renamed++;
		}
		
		public virtual bool remove(System.Object o)
		{
			Err.errN(o);
			// Only the first entry equal to o is unlinked, tested with o.Equals.
			for (Entry e = this.head.next; e != this.head; e = e.next)
			{
				if (o.Equals(e.obj))
				{
					removeEntry(e);
					return true;
				}
			}
			
			return false;
		}
		
		public virtual void  clear()
		{
			// The old entries are simply dropped from the chain.
			this.head.next = this.head.prev = this.head;
			size_Renamed = 0;
		}
		
		public virtual Iterator iterator()
		{
			return new ListItr(this);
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
		
		[JavaFlags(50)][JavaInterfaces("1;java/util/Iterator;")]
		[InnerAttribute()]
		sealed private class ListItr : Iterator
		{
			
			private int nextPos;
			private Entry nextEntry;
			private Entry last;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private LinkedList owner;
			
			public bool hasNext()
			{
				// Reads the owner's size on every call rather than a value fixed when the iterator
				// was made.
				return this.nextPos != this.owner.size_Renamed;
			}
			
			public System.Object next()
			{
				if (this.nextPos == this.owner.size_Renamed)
				{
					throw new NoSuchElementException();
				}
				
				// last remembers the returned entry so that remove can unlink it, and nextPos
				// counts the elements already returned.
				this.last = this.nextEntry;
				this.nextEntry = this.nextEntry.next;
				this.nextPos++;
				
				return this.last.obj;
			}
			
			public void  remove()
			{
				try
				{
					this.owner.removeEntry(this.last);
				}
				catch (NoSuchElementException)
				{
					// removeEntry throws only for the sentinel. last holds the sentinel before the
					// first next and after each remove, so a remove before next, or twice in a
					// row, becomes IllegalStateException.
					throw new IllegalStateException();
				}
				
				if (this.nextEntry == this.last)
				{
					this.nextEntry = this.last.next;
				}
				else
				{
					// After an already returned entry is unlinked, one fewer element precedes
					// nextEntry. nextPos drops so it stays in step with the smaller size.
					this.nextPos--;
				}
				
				this.last = this.owner.head;
			}
			[JavaFlags(2)]
			public ListItr(LinkedList owner):base()
			{
				if (owner == null)
				{
					ObjectImpl.getClass((System.Object) owner);
				}
				
				this.owner = owner;
				this.nextPos = 0;
				this.nextEntry = this.owner.head.next;
				this.last = this.owner.head;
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
}
