// J# runtime replacement (stand-in for vjslib): java.util.ArrayList, java.util.LinkedList and java.util.Arrays.
using System.Collections.Generic;

namespace java.util
{
	public class ArrayList : AbstractList
	{
		private List<object> items;

		public ArrayList() : this(10) { }

		public ArrayList(int initialCapacity)
		{
			if (initialCapacity < 0)
				throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			items = new List<object>(initialCapacity);
		}

		public ArrayList(Collection c) : this(c.size())
		{
			for (Iterator it = c.iterator(); it.hasNext(); )
				items.Add(it.next());
		}

		private void check(int index)
		{
			if (index < 0 || index >= items.Count)
				throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
		}

		public override int size() { return items.Count; }
		public override bool isEmpty() { return items.Count == 0; }

		public override object get(int index)
		{
			check(index);
			return items[index];
		}

		public override object set(int index, object element)
		{
			check(index);
			object old = items[index];
			items[index] = element;
			return old;
		}

		public override bool add(object o)
		{
			items.Add(o);
			return true;
		}

		public override void add(int index, object element)
		{
			if (index < 0 || index > items.Count)
				throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			items.Insert(index, element);
		}

		public override object remove(int index)
		{
			check(index);
			object old = items[index];
			items.RemoveAt(index);
			return old;
		}

		public override bool remove(object o)
		{
			int i = indexOf(o);
			if (i < 0)
				return false;
			items.RemoveAt(i);
			return true;
		}

		public override void clear() { items.Clear(); }

		public virtual void ensureCapacity(int minCapacity)
		{
			if (minCapacity > items.Capacity)
				items.Capacity = minCapacity;
		}

		public virtual void trimToSize() { items.TrimExcess(); }

		public override object[] toArray() { return items.ToArray(); }

		public override object[] toArray(object[] a)
		{
			object[] r = JavaHelper.arrayFor(a, items.Count);
			items.CopyTo(r, 0);
			return r;
		}

		/// <summary>Java's clone: a new list holding the same elements.</summary>
		public virtual object MemberwiseClone()
		{
			ArrayList v = (ArrayList)base.MemberwiseClone();
			v.items = new List<object>(items);
			return v;
		}
	}

	/// <summary>
	/// Elements are held in a List&lt;object&gt;, so addFirst, removeFirst and inserts near the
	/// front shift every later element, unlike Java's doubly linked LinkedList, where these take
	/// constant time; the results are the same.
	/// </summary>
	public class LinkedList : AbstractList
	{
		private List<object> items = new List<object>();

		public LinkedList() { }

		public LinkedList(Collection c)
		{
			for (Iterator it = c.iterator(); it.hasNext(); )
				items.Add(it.next());
		}

		private void check(int index)
		{
			if (index < 0 || index >= items.Count)
				throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
		}

		public override int size() { return items.Count; }

		public override object get(int index)
		{
			check(index);
			return items[index];
		}

		public override object set(int index, object element)
		{
			check(index);
			object old = items[index];
			items[index] = element;
			return old;
		}

		public override bool add(object o)
		{
			items.Add(o);
			return true;
		}

		public override void add(int index, object element)
		{
			if (index < 0 || index > items.Count)
				throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + items.Count);
			items.Insert(index, element);
		}

		public override object remove(int index)
		{
			check(index);
			object old = items[index];
			items.RemoveAt(index);
			return old;
		}

		public override void clear() { items.Clear(); }

		public virtual object getFirst()
		{
			if (items.Count == 0)
				throw new NoSuchElementException();
			return items[0];
		}

		public virtual object getLast()
		{
			if (items.Count == 0)
				throw new NoSuchElementException();
			return items[items.Count - 1];
		}

		public virtual object removeFirst()
		{
			object o = getFirst();
			items.RemoveAt(0);
			return o;
		}

		public virtual object removeLast()
		{
			object o = getLast();
			items.RemoveAt(items.Count - 1);
			return o;
		}

		public virtual void addFirst(object o) { items.Insert(0, o); }
		public virtual void addLast(object o) { items.Add(o); }

		public override object[] toArray() { return items.ToArray(); }

		public override object[] toArray(object[] a)
		{
			object[] r = JavaHelper.arrayFor(a, items.Count);
			items.CopyTo(r, 0);
			return r;
		}
	}

	public class Arrays
	{
		private Arrays() { }

		/// <summary>A fixed-size list backed by the array: set writes through, add/remove are unsupported.</summary>
		public static List asList(object[] a)
		{
			if (a == null)
				throw new java.lang.NullPointerException();
			return new ArrayView(a);
		}

		private sealed class ArrayView : AbstractList
		{
			private readonly object[] a;

			internal ArrayView(object[] a) { this.a = a; }

			public override int size() { return a.Length; }

			public override object get(int index)
			{
				if (index < 0 || index >= a.Length)
					throw new java.lang.ArrayIndexOutOfBoundsException(index.ToString());
				return a[index];
			}

			public override object set(int index, object element)
			{
				object old = get(index);
				a[index] = element;
				return old;
			}

			public override object[] toArray() { return (object[])a.Clone(); }
		}
	}
}
