// J# runtime replacement (stand-in for vjslib): java.util.Vector (synchronized on itself, as Java's) and java.util.Stack
// (with EmptyStackException).
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace java.util
{
	public class Vector : AbstractList
	{
		private List<object> items;
		protected int capacityIncrement;

		public Vector() : this(10) { }
		public Vector(int initialCapacity) : this(initialCapacity, 0) { }

		public Vector(int initialCapacity, int capacityIncrement)
		{
			if (initialCapacity < 0)
				throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			items = new List<object>(initialCapacity);
			// capacityIncrement is only stored: the List grows by its own doubling, whereas Java's
			// Vector grows by capacityIncrement when it is positive, so capacity() can differ from
			// Java's.
			this.capacityIncrement = capacityIncrement;
		}

		public Vector(Collection c) : this(System.Math.Max(c.size(), 10))
		{
			for (Iterator it = c.iterator(); it.hasNext(); )
				items.Add(it.next());
		}

		private void check(int index)
		{
			if (index < 0 || index >= items.Count)
				throw new java.lang.ArrayIndexOutOfBoundsException(index < 0 ? index.ToString() : index + " >= " + items.Count);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int capacity() { return items.Capacity; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int size() { return items.Count; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool isEmpty() { return items.Count == 0; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object elementAt(int index)
		{
			check(index);
			return items[index];
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object get(int index) { return elementAt(index); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object firstElement()
		{
			if (items.Count == 0)
				throw new NoSuchElementException();
			return items[0];
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object lastElement()
		{
			if (items.Count == 0)
				throw new NoSuchElementException();
			return items[items.Count - 1];
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addElement(object obj) { items.Add(obj); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool add(object o) { items.Add(o); return true; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void insertElementAt(object obj, int index)
		{
			if (index < 0 || index > items.Count)
				throw new java.lang.ArrayIndexOutOfBoundsException(index + " > " + items.Count);
			items.Insert(index, obj);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void add(int index, object element) { insertElementAt(element, index); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setElementAt(object obj, int index)
		{
			check(index);
			items[index] = obj;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object set(int index, object element)
		{
			check(index);
			object old = items[index];
			items[index] = element;
			return old;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeElementAt(int index)
		{
			check(index);
			items.RemoveAt(index);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object remove(int index)
		{
			check(index);
			object old = items[index];
			items.RemoveAt(index);
			return old;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual bool removeElement(object obj)
		{
			int i = indexOf(obj);
			if (i < 0)
				return false;
			items.RemoveAt(i);
			return true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool remove(object o) { return removeElement(o); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeAllElements() { items.Clear(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void clear() { items.Clear(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setSize(int newSize)
		{
			if (newSize < 0)
				throw new java.lang.ArrayIndexOutOfBoundsException(newSize.ToString());
			if (newSize < items.Count)
				items.RemoveRange(newSize, items.Count - newSize);
			else
				while (items.Count < newSize)
					items.Add(null);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void ensureCapacity(int minCapacity)
		{
			// Sets the capacity to exactly minCapacity, whereas Java grows to the larger of
			// minCapacity and the doubled (or capacityIncrement-grown) capacity.
			if (minCapacity > items.Capacity)
				items.Capacity = minCapacity;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void trimToSize() { items.TrimExcess(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void copyInto(object[] anArray) { items.CopyTo(anArray, 0); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int indexOf(object o) { return indexOf(o, 0); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int indexOf(object o, int index)
		{
			for (int i = index; i < items.Count; i++)
				if (JavaHelper.eq(o, items[i]))
					return i;
			return -1;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool contains(object o) { return indexOf(o, 0) >= 0; }

		public virtual Enumeration elements() { return new ListEnumeration(this); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object[] toArray() { return items.ToArray(); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object[] toArray(object[] a)
		{
			object[] r = JavaHelper.arrayFor(a, items.Count);
			items.CopyTo(r, 0);
			return r;
		}

		/// <summary>Java's clone: a new Vector holding the same elements.</summary>

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object MemberwiseClone()
		{
			Vector v = (Vector)base.MemberwiseClone();
			v.items = new List<object>(items);
			return v;
		}
	}

	/// <summary>Enumeration over a list by index (Vector.elements()).</summary>
	internal sealed class ListEnumeration : Enumeration
	{
		private readonly AbstractList list;
		private int index;

		internal ListEnumeration(AbstractList list) { this.list = list; }

		public bool hasMoreElements() { return index < list.size(); }

		public object nextElement()
		{
			if (index >= list.size())
				throw new NoSuchElementException("Vector Enumeration");
			return list.get(index++);
		}
	}

	public class Stack : Vector
	{
		public Stack() { }

		public virtual object push(object item)
		{
			addElement(item);
			return item;
		}

		public virtual object pop()
		{
			object o = peek();
			removeElementAt(size() - 1);
			return o;
		}

		public virtual object peek()
		{
			if (size() == 0)
				throw new EmptyStackException();
			return elementAt(size() - 1);
		}

		public virtual bool empty() { return size() == 0; }

		public virtual int search(object o)
		{
			int i = lastIndexOf(o);
			return i >= 0 ? size() - i : -1;
		}
	}

	public class EmptyStackException : java.lang.RuntimeException
	{
		public EmptyStackException() { }
	}
}
