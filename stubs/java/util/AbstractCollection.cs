// J# runtime replacement (stand-in for vjslib): java.util.AbstractCollection, AbstractList and AbstractSet.
using System.Text;

namespace java.util
{
	public abstract class AbstractCollection : Collection
	{
		protected AbstractCollection() { }

		public abstract Iterator iterator();
		public abstract int size();

		public virtual bool isEmpty() { return size() == 0; }

		public virtual bool contains(object o)
		{
			for (Iterator it = iterator(); it.hasNext(); )
				if (JavaHelper.eq(o, it.next()))
					return true;
			return false;
		}

		public virtual object[] toArray()
		{
			object[] r = new object[size()];
			int i = 0;
			for (Iterator it = iterator(); it.hasNext(); )
				r[i++] = it.next();
			return r;
		}

		public virtual object[] toArray(object[] a)
		{
			object[] r = JavaHelper.arrayFor(a, size());
			int i = 0;
			for (Iterator it = iterator(); it.hasNext(); )
				r[i++] = it.next();
			return r;
		}

		public virtual bool add(object o) { throw new java.lang.UnsupportedOperationException(); }

		public virtual bool remove(object o)
		{
			for (Iterator it = iterator(); it.hasNext(); )
			{
				if (JavaHelper.eq(o, it.next()))
				{
					it.remove();
					return true;
				}
			}
			return false;
		}

		public virtual bool containsAll(Collection c)
		{
			for (Iterator it = c.iterator(); it.hasNext(); )
				if (!contains(it.next()))
					return false;
			return true;
		}

		public virtual bool addAll(Collection c)
		{
			bool changed = false;
			for (Iterator it = c.iterator(); it.hasNext(); )
				if (add(it.next()))
					changed = true;
			return changed;
		}

		public virtual void clear()
		{
			for (Iterator it = iterator(); it.hasNext(); )
			{
				it.next();
				it.remove();
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("[");
			Iterator it = iterator();
			bool first = true;
			while (it.hasNext())
			{
				if (!first)
					sb.Append(", ");
				first = false;
				object o = it.next();
				sb.Append(o == this ? "(this Collection)" : JavaHelper.str(o));
			}
			return sb.Append(']').ToString();
		}
	}

	public abstract class AbstractList : AbstractCollection, List
	{
		protected AbstractList() { }

		public abstract object get(int index);

		public override bool add(object o)
		{
			add(size(), o);
			return true;
		}

		public virtual object set(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
		public virtual void add(int index, object element) { throw new java.lang.UnsupportedOperationException(); }
		public virtual object remove(int index) { throw new java.lang.UnsupportedOperationException(); }

		public virtual int indexOf(object o)
		{
			int n = size();
			for (int i = 0; i < n; i++)
				if (JavaHelper.eq(o, get(i)))
					return i;
			return -1;
		}

		public virtual int lastIndexOf(object o)
		{
			for (int i = size() - 1; i >= 0; i--)
				if (JavaHelper.eq(o, get(i)))
					return i;
			return -1;
		}

		public override bool contains(object o) { return indexOf(o) >= 0; }

		public override void clear()
		{
			for (int i = size() - 1; i >= 0; i--)
				remove(i);
		}

		public override Iterator iterator() { return new ListItr(this, 0); }
		public virtual ListIterator listIterator() { return new ListItr(this, 0); }
		public virtual ListIterator listIterator(int index) { return new ListItr(this, index); }

		public override bool Equals(object o)
		{
			if (o == this)
				return true;
			List other = o as List;
			if (other == null || other.size() != size())
				return false;
			Iterator a = iterator(), b = other.iterator();
			while (a.hasNext())
				if (!JavaHelper.eq(a.next(), b.next()))
					return false;
			return true;
		}

		public override int GetHashCode()
		{
			int h = 1;
			unchecked
			{
				for (Iterator it = iterator(); it.hasNext(); )
					h = 31 * h + JavaHelper.hash(it.next());
			}
			return h;
		}

		/// <summary>
		/// This iterator does not track structural changes: changing the list other than through
		/// the iterator during a loop raises no ConcurrentModificationException, unlike Java's
		/// AbstractList iterator, and the cursor simply carries on by index.
		/// </summary>
		private sealed class ListItr : ListIterator
		{
			private readonly AbstractList list;
			private int cursor;
			private int lastRet = -1;

			internal ListItr(AbstractList list, int index)
			{
				if (index < 0 || index > list.size())
					throw new java.lang.IndexOutOfBoundsException("Index: " + index);
				this.list = list;
				cursor = index;
			}

			public bool hasNext() { return cursor < list.size(); }

			public object next()
			{
				if (cursor >= list.size())
					throw new NoSuchElementException();
				object o = list.get(cursor);
				lastRet = cursor++;
				return o;
			}

			public bool hasPrevious() { return cursor > 0; }

			public object previous()
			{
				if (cursor <= 0)
					throw new NoSuchElementException();
				object o = list.get(--cursor);
				lastRet = cursor;
				return o;
			}

			public int nextIndex() { return cursor; }
			public int previousIndex() { return cursor - 1; }

			public void remove()
			{
				if (lastRet < 0)
					throw new java.lang.IllegalStateException();
				list.remove(lastRet);
				if (lastRet < cursor)
					cursor--;
				lastRet = -1;
			}

			public void set(object o)
			{
				if (lastRet < 0)
					throw new java.lang.IllegalStateException();
				list.set(lastRet, o);
			}

			public void add(object o)
			{
				list.add(cursor++, o);
				lastRet = -1;
			}
		}
	}

	public abstract class AbstractSet : AbstractCollection, Set
	{
		protected AbstractSet() { }

		public override bool Equals(object o)
		{
			if (o == this)
				return true;
			Set other = o as Set;
			if (other == null || other.size() != size())
				return false;
			return containsAll(other);
		}

		public override int GetHashCode()
		{
			int h = 0;
			unchecked
			{
				for (Iterator it = iterator(); it.hasNext(); )
					h += JavaHelper.hash(it.next());
			}
			return h;
		}
	}
}
