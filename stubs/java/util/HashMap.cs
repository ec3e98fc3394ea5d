// J# runtime replacement (stand-in for vjslib): java.util.HashMap and java.util.HashSet (null keys and values allowed,
// Java's bucket order).

namespace java.util
{
	public class HashMap : Map
	{
		private HashStore store;

		public HashMap() : this(11, 0.75f) { }
		public HashMap(int initialCapacity) : this(initialCapacity, 0.75f) { }
		public HashMap(int initialCapacity, float loadFactor) { store = new HashStore(initialCapacity, loadFactor); }

		public HashMap(Map t) : this(System.Math.Max(2 * t.size(), 11), 0.75f)
		{
			putAll(t);
		}

		public virtual int size() { return store.count; }
		public virtual bool isEmpty() { return store.count == 0; }
		public virtual bool containsValue(object value) { return store.containsValue(value); }
		public virtual bool containsKey(object key) { return store.find(key) != null; }

		public virtual object get(object key)
		{
			HashEntry e = store.find(key);
			return e == null ? null : e.value;
		}

		public virtual object put(object key, object value) { return store.put(key, value); }

		public virtual object remove(object key)
		{
			HashEntry e = store.remove(key);
			return e == null ? null : e.value;
		}

		public virtual void putAll(Map t)
		{
			for (Iterator it = t.entrySet().iterator(); it.hasNext(); )
			{
				Map.Entry e = (Map.Entry)it.next();
				put(e.getKey(), e.getValue());
			}
		}

		public virtual void clear() { store.clear(); }

		/// <summary>Java's clone: a shallow copy with its own table.</summary>
		public virtual object MemberwiseClone()
		{
			HashMap m = (HashMap)base.MemberwiseClone();
			m.store = store.copy();
			return m;
		}

		public virtual Set keySet() { return new HashStore.View(store, HashStore.KEYS); }
		public virtual Collection values() { return new HashStore.ValuesView(store); }
		public virtual Set entrySet() { return new HashStore.View(store, HashStore.ENTRIES); }

		public override string ToString() { return store.mapString(this); }
		public override bool Equals(object o) { return JavaHelper.mapEquals(this, o); }
		public override int GetHashCode() { return store.mapHash(); }
	}

	public class HashSet : AbstractSet, Set
	{
		private static readonly object PRESENT = new object();
		private HashMap map;

		public HashSet() { map = new HashMap(); }
		public HashSet(int initialCapacity) { map = new HashMap(initialCapacity); }
		public HashSet(int initialCapacity, float loadFactor) { map = new HashMap(initialCapacity, loadFactor); }

		public HashSet(Collection c)
		{
			map = new HashMap(System.Math.Max(2 * c.size(), 11));
			addAll(c);
		}

		public override Iterator iterator() { return map.keySet().iterator(); }
		public override int size() { return map.size(); }
		public override bool isEmpty() { return map.isEmpty(); }
		public override bool contains(object o) { return map.containsKey(o); }
		public override bool add(object o) { return map.put(o, PRESENT) == null; }
		public override bool remove(object o) { return map.remove(o) == PRESENT; }
		public override void clear() { map.clear(); }

		/// <summary>Java's clone: a new set holding the same elements.</summary>
		public virtual object MemberwiseClone()
		{
			HashSet s = (HashSet)base.MemberwiseClone();
			s.map = (HashMap)map.MemberwiseClone();
			return s;
		}
	}
}
