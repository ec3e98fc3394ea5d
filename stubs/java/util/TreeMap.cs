// J# runtime replacement (stand-in for vjslib): java.util.TreeMap and java.util.TreeSet, kept as sorted arrays
// (binary search; the Comparator or the keys' compareTo decides the order).
using System.Collections.Generic;

namespace java.util
{
	public class TreeMap : Map
	{
		private readonly Comparator cmp;
		private readonly List<object> keys = new List<object>();
		private readonly List<object> vals = new List<object>();
		internal int modCount;

		public TreeMap() { }
		public TreeMap(Comparator c) { cmp = c; }

		public TreeMap(Map m)
		{
			putAll(m);
		}

		public virtual Comparator comparator() { return cmp; }

		/// <summary>Index of the key, or ~insertionPoint when absent.</summary>
		private int find(object key)
		{
			int lo = 0, hi = keys.Count - 1;
			while (lo <= hi)
			{
				int mid = (lo + hi) >> 1;
				int c = JavaHelper.compare(cmp, keys[mid], key);
				if (c < 0)
					lo = mid + 1;
				else if (c > 0)
					hi = mid - 1;
				else
					return mid;
			}
			return ~lo;
		}

		public virtual int size() { return keys.Count; }
		public virtual bool isEmpty() { return keys.Count == 0; }
		public virtual bool containsKey(object key) { return find(key) >= 0; }

		public virtual bool containsValue(object value)
		{
			foreach (object v in vals)
				if (JavaHelper.eq(value, v))
					return true;
			return false;
		}

		public virtual object get(object key)
		{
			int i = find(key);
			return i >= 0 ? vals[i] : null;
		}

		public virtual object put(object key, object value)
		{
			int i = find(key);
			if (i >= 0)
			{
				object old = vals[i];
				vals[i] = value;
				return old;
			}
			// Inserting shifts every later element of both lists, so putting or removing a key
			// costs linear time, where Java's red-black tree takes logarithmic time; lookups are
			// still binary searches.
			keys.Insert(~i, key);
			vals.Insert(~i, value);
			modCount++;
			return null;
		}

		public virtual object remove(object key)
		{
			int i = find(key);
			if (i < 0)
				return null;
			object old = vals[i];
			removeAt(i);
			return old;
		}

		internal void removeAt(int i)
		{
			keys.RemoveAt(i);
			vals.RemoveAt(i);
			modCount++;
		}

		public virtual void putAll(Map t)
		{
			for (Iterator it = t.entrySet().iterator(); it.hasNext(); )
			{
				Map.Entry e = (Map.Entry)it.next();
				put(e.getKey(), e.getValue());
			}
		}

		public virtual void clear()
		{
			keys.Clear();
			vals.Clear();
			modCount++;
		}

		public virtual object firstKey()
		{
			if (keys.Count == 0)
				throw new NoSuchElementException();
			return keys[0];
		}

		public virtual object lastKey()
		{
			if (keys.Count == 0)
				throw new NoSuchElementException();
			return keys[keys.Count - 1];
		}

		public virtual Set keySet() { return new View(this, HashStore.KEYS); }
		public virtual Collection values() { return new ValuesView(this); }
		public virtual Set entrySet() { return new View(this, HashStore.ENTRIES); }

		public override string ToString() { return JavaHelper.mapString(this); }
		public override bool Equals(object o) { return JavaHelper.mapEquals(this, o); }

		public override int GetHashCode()
		{
			int h = 0;
			unchecked
			{
				for (int i = 0; i < keys.Count; i++)
					h += JavaHelper.hash(keys[i]) ^ JavaHelper.hash(vals[i]);
			}
			return h;
		}

		private sealed class Entry : Map.Entry
		{
			private readonly TreeMap map;
			private readonly object key;
			private object value;

			internal Entry(TreeMap map, object key, object value)
			{
				this.map = map;
				this.key = key;
				this.value = value;
			}

			public object getKey() { return key; }
			public object getValue() { return value; }

			public object setValue(object v)
			{
				object old = value;
				value = v;
				int i = map.find(key);
				if (i >= 0)
					map.vals[i] = v;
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

		private sealed class Itr : Iterator
		{
			private readonly TreeMap map;
			private readonly int kind;
			private int cursor;
			private int lastRet = -1;
			private int expectedModCount;

			internal Itr(TreeMap map, int kind)
			{
				this.map = map;
				this.kind = kind;
				expectedModCount = map.modCount;
			}

			public bool hasNext() { return cursor < map.keys.Count; }

			public object next()
			{
				if (map.modCount != expectedModCount)
					throw new ConcurrentModificationException();
				if (cursor >= map.keys.Count)
					throw new NoSuchElementException();
				lastRet = cursor++;
				if (kind == HashStore.KEYS)
					return map.keys[lastRet];
				if (kind == HashStore.VALUES)
					return map.vals[lastRet];
				return new Entry(map, map.keys[lastRet], map.vals[lastRet]);
			}

			public void remove()
			{
				if (lastRet < 0)
					throw new java.lang.IllegalStateException();
				// Unlike Java's iterator, which throws ConcurrentModificationException from remove
				// when the map was changed since the last next(), this checks only lastRet and
				// then takes the current modCount, so such a change goes unnoticed here.
				map.removeAt(lastRet);
				cursor = lastRet;
				lastRet = -1;
				expectedModCount = map.modCount;
			}
		}

		private sealed class ValuesView : AbstractCollection
		{
			private readonly TreeMap map;

			internal ValuesView(TreeMap map) { this.map = map; }

			public override Iterator iterator() { return new Itr(map, HashStore.VALUES); }
			public override int size() { return map.size(); }
			public override void clear() { map.clear(); }
			public override bool contains(object o) { return map.containsValue(o); }
		}

		private sealed class View : AbstractSet
		{
			private readonly TreeMap map;
			private readonly int kind;

			internal View(TreeMap map, int kind)
			{
				this.map = map;
				this.kind = kind;
			}

			public override Iterator iterator() { return new Itr(map, kind); }
			public override int size() { return map.size(); }
			public override void clear() { map.clear(); }

			public override bool contains(object o)
			{
				if (kind == HashStore.KEYS)
					return map.containsKey(o);
				Map.Entry e = o as Map.Entry;
				if (e == null)
					return false;
				int i = map.find(e.getKey());
				return i >= 0 && JavaHelper.eq(map.vals[i], e.getValue());
			}

			public override bool remove(object o)
			{
				if (kind == HashStore.KEYS)
				{
					int i = map.find(o);
					if (i < 0)
						return false;
					map.removeAt(i);
					return true;
				}
				return base.remove(o);
			}
		}
	}

	public class TreeSet : AbstractSet, Set
	{
		private static readonly object PRESENT = new object();
		private readonly TreeMap map;

		public TreeSet() { map = new TreeMap(); }
		public TreeSet(Comparator c) { map = new TreeMap(c); }

		public TreeSet(Collection c) : this()
		{
			addAll(c);
		}

		public virtual Comparator comparator() { return map.comparator(); }
		public override Iterator iterator() { return map.keySet().iterator(); }
		public override int size() { return map.size(); }
		public override bool isEmpty() { return map.isEmpty(); }
		public override bool contains(object o) { return map.containsKey(o); }
		public override bool add(object o) { return map.put(o, PRESENT) == null; }
		public override bool remove(object o) { return map.remove(o) == PRESENT; }
		public override void clear() { map.clear(); }
		public virtual object first() { return map.firstKey(); }
		public virtual object last() { return map.lastKey(); }
	}
}
