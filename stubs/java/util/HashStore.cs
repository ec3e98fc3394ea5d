// J# runtime replacement (stand-in for vjslib): the bucket table behind Hashtable, HashMap and HashSet, laid out as Java's
// (index = (hash & 0x7FFFFFFF) % length, new entries at the head of a chain, growth to 2n+1 at 75%, iteration from the
// last bucket down), so that keys()/elements()/iterators come out in Java's order.
using System.Text;

namespace java.util
{
	internal sealed class HashEntry : Map.Entry
	{
		internal readonly int hash;
		internal readonly object key;
		internal object value;
		internal HashEntry next;

		internal HashEntry(int hash, object key, object value, HashEntry next)
		{
			this.hash = hash;
			this.key = key;
			this.value = value;
			this.next = next;
		}

		public object getKey() { return key; }
		public object getValue() { return value; }

		/// <summary>
		/// Accepts null as the new value, so a Hashtable entry reached through entrySet() can be
		/// set to null here, unlike Java's Hashtable, whose entries throw NullPointerException on
		/// setValue(null).
		/// </summary>
		public object setValue(object v)
		{
			object old = value;
			value = v;
			return old;
		}

		public override bool Equals(object o)
		{
			Map.Entry e = o as Map.Entry;
			return e != null && JavaHelper.eq(key, e.getKey()) && JavaHelper.eq(value, e.getValue());
		}

		public override int GetHashCode() { return JavaHelper.hash(key) ^ JavaHelper.hash(value); }

		public override string ToString() { return JavaHelper.str(key) + "=" + JavaHelper.str(value); }
	}

	internal sealed class HashStore
	{
		internal const int KEYS = 0, VALUES = 1, ENTRIES = 2;

		internal HashEntry[] table;
		internal int count;
		private int threshold;
		private readonly float loadFactor;
		internal int modCount;

		internal HashStore(int initialCapacity, float loadFactor)
		{
			if (initialCapacity < 0)
				throw new java.lang.IllegalArgumentException("Illegal Capacity: " + initialCapacity);
			if (loadFactor <= 0 || float.IsNaN(loadFactor))
				throw new java.lang.IllegalArgumentException("Illegal Load: " + loadFactor);
			if (initialCapacity == 0)
				initialCapacity = 1;
			this.loadFactor = loadFactor;
			table = new HashEntry[initialCapacity];
			threshold = (int)(initialCapacity * loadFactor);
		}

		private static int index(int hash, int length) { return (hash & 0x7FFFFFFF) % length; }

		internal HashEntry find(object key)
		{
			int h = JavaHelper.hash(key);
			for (HashEntry e = table[index(h, table.Length)]; e != null; e = e.next)
				if (e.hash == h && JavaHelper.eq(key, e.key))
					return e;
			return null;
		}

		internal bool containsValue(object value)
		{
			for (int i = table.Length; i-- > 0; )
				for (HashEntry e = table[i]; e != null; e = e.next)
					if (JavaHelper.eq(value, e.value))
						return true;
			return false;
		}

		internal object put(object key, object value)
		{
			int h = JavaHelper.hash(key);
			int i = index(h, table.Length);
			for (HashEntry e = table[i]; e != null; e = e.next)
			{
				if (e.hash == h && JavaHelper.eq(key, e.key))
				{
					object old = e.value;
					e.value = value;
					return old;
				}
			}
			modCount++;
			if (count >= threshold)
			{
				rehash();
				i = index(h, table.Length);
			}
			table[i] = new HashEntry(h, key, value, table[i]);
			count++;
			return null;
		}

		private void rehash()
		{
			HashEntry[] oldMap = table;
			int newCapacity = oldMap.Length * 2 + 1;
			HashEntry[] newMap = new HashEntry[newCapacity];
			threshold = (int)(newCapacity * loadFactor);
			table = newMap;
			for (int i = oldMap.Length; i-- > 0; )
			{
				for (HashEntry old = oldMap[i]; old != null; )
				{
					HashEntry e = old;
					old = old.next;
					int j = index(e.hash, newCapacity);
					e.next = newMap[j];
					newMap[j] = e;
				}
			}
		}

		internal HashEntry remove(object key)
		{
			int h = JavaHelper.hash(key);
			int i = index(h, table.Length);
			for (HashEntry e = table[i], prev = null; e != null; prev = e, e = e.next)
			{
				if (e.hash == h && JavaHelper.eq(key, e.key))
				{
					if (prev != null)
						prev.next = e.next;
					else
						table[i] = e.next;
					modCount++;
					count--;
					return e;
				}
			}
			return null;
		}

		internal void clear()
		{
			for (int i = 0; i < table.Length; i++)
				table[i] = null;
			modCount++;
			count = 0;
		}

		/// <summary>A copy with its own chains (the keys and values themselves are shared).</summary>
		internal HashStore copy()
		{
			HashStore c = (HashStore)MemberwiseClone();
			c.table = new HashEntry[table.Length];
			for (int i = table.Length; i-- > 0; )
			{
				HashEntry last = null;
				for (HashEntry e = table[i]; e != null; e = e.next)
				{
					HashEntry n = new HashEntry(e.hash, e.key, e.value, null);
					if (last == null)
						c.table[i] = n;
					else
						last.next = n;
					last = n;
				}
			}
			return c;
		}

		internal Cursor cursor(int kind) { return new Cursor(this, kind); }

		internal string mapString(object self)
		{
			StringBuilder sb = new StringBuilder("{");
			bool first = true;
			for (Cursor c = cursor(ENTRIES); c.hasNext(); )
			{
				HashEntry e = (HashEntry)c.next();
				if (!first)
					sb.Append(", ");
				first = false;
				sb.Append(e.key == self ? "(this Map)" : JavaHelper.str(e.key)).Append('=');
				sb.Append(e.value == self ? "(this Map)" : JavaHelper.str(e.value));
			}
			return sb.Append('}').ToString();
		}

		internal int mapHash()
		{
			int h = 0;
			unchecked
			{
				for (int i = table.Length; i-- > 0; )
					for (HashEntry e = table[i]; e != null; e = e.next)
						h += e.GetHashCode();
			}
			return h;
		}

		/// <summary>Iterator and Enumeration over keys, values or entries, from the last bucket down (Java's order).</summary>
		internal sealed class Cursor : Iterator, Enumeration
		{
			private readonly HashStore store;
			private readonly int kind;
			private int index;
			private HashEntry entry;
			private HashEntry lastReturned;
			private int expectedModCount;

			internal Cursor(HashStore store, int kind)
			{
				this.store = store;
				this.kind = kind;
				index = store.table.Length;
				expectedModCount = store.modCount;
			}

			public bool hasNext()
			{
				HashEntry[] t = store.table;
				while (entry == null && index > 0)
					entry = t[--index];
				return entry != null;
			}

			public object next()
			{
				if (store.modCount != expectedModCount)
					throw new ConcurrentModificationException();
				if (!hasNext())
					throw new NoSuchElementException();
				HashEntry e = lastReturned = entry;
				entry = e.next;
				return kind == KEYS ? e.key : (kind == VALUES ? e.value : (object)e);
			}

			public void remove()
			{
				if (lastReturned == null)
					throw new java.lang.IllegalStateException();
				if (store.modCount != expectedModCount)
					throw new ConcurrentModificationException();
				store.remove(lastReturned.key);
				expectedModCount = store.modCount;
				lastReturned = null;
			}

			public bool hasMoreElements() { return hasNext(); }

			public object nextElement()
			{
				if (!hasNext())
					throw new NoSuchElementException("Hashtable Enumerator");
				HashEntry e = entry;
				entry = e.next;
				return kind == KEYS ? e.key : (kind == VALUES ? e.value : (object)e);
			}
		}

		/// <summary>The values() view, backed by the table.</summary>
		internal sealed class ValuesView : AbstractCollection
		{
			private readonly HashStore store;

			internal ValuesView(HashStore store) { this.store = store; }

			public override Iterator iterator() { return store.cursor(VALUES); }
			public override int size() { return store.count; }
			public override void clear() { store.clear(); }
			public override bool contains(object o) { return store.containsValue(o); }
		}

		/// <summary>The keySet()/entrySet() views, backed by the table.</summary>
		internal sealed class View : AbstractSet
		{
			private readonly HashStore store;
			private readonly int kind;

			internal View(HashStore store, int kind)
			{
				this.store = store;
				this.kind = kind;
			}

			public override Iterator iterator() { return store.cursor(kind); }
			public override int size() { return store.count; }
			public override void clear() { store.clear(); }

			public override bool contains(object o)
			{
				if (kind == KEYS)
					return store.find(o) != null;
				Map.Entry me = o as Map.Entry;
				if (me == null)
					return false;
				HashEntry e = store.find(me.getKey());
				return e != null && e.Equals(me);
			}

			public override bool remove(object o)
			{
				if (kind == KEYS)
					return store.remove(o) != null;
				return base.remove(o);
			}
		}
	}

	public class ConcurrentModificationException : java.lang.RuntimeException
	{
		public ConcurrentModificationException() { }
		public ConcurrentModificationException(string message) : base(message) { }
	}
}
