// J# runtime replacement (stand-in for vjslib): java.util.Dictionary, java.util.Hashtable and java.util.Properties.
// Hashtable rejects null keys and values, keeps Java's bucket order and synchronizes on itself.
using System.Runtime.CompilerServices;

namespace java.util
{
	public abstract class Dictionary
	{
		protected Dictionary() { }

		public abstract int size();
		public abstract bool isEmpty();
		public abstract Enumeration keys();
		public abstract Enumeration elements();
		public abstract object get(object key);
		public abstract object put(object key, object value);
		public abstract object remove(object key);
	}

	public class Hashtable : Dictionary, Map
	{
		private HashStore store;

		public Hashtable() : this(11, 0.75f) { }
		public Hashtable(int initialCapacity) : this(initialCapacity, 0.75f) { }
		public Hashtable(int initialCapacity, float loadFactor) { store = new HashStore(initialCapacity, loadFactor); }

		public Hashtable(Map t) : this(System.Math.Max(2 * t.size(), 11), 0.75f)
		{
			putAll(t);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int size() { return store.count; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool isEmpty() { return store.count == 0; }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Enumeration keys() { return store.cursor(HashStore.KEYS); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override Enumeration elements() { return store.cursor(HashStore.VALUES); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual bool contains(object value)
		{
			if (value == null)
				throw new java.lang.NullPointerException();
			return store.containsValue(value);
		}

		public virtual bool containsValue(object value) { return contains(value); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual bool containsKey(object key)
		{
			if (key == null)
				throw new java.lang.NullPointerException();
			return store.find(key) != null;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object get(object key)
		{
			if (key == null)
				throw new java.lang.NullPointerException();
			HashEntry e = store.find(key);
			return e == null ? null : e.value;
		}

		/// <summary>
		/// Does nothing in this stub, and growth goes through the store's private rehash, so
		/// calling or overriding this method has no effect on the table, unlike Java, where
		/// Hashtable.rehash() enlarges and reorganizes the table.
		/// </summary>
		protected virtual void rehash() { }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object put(object key, object value)
		{
			if (key == null || value == null)
				throw new java.lang.NullPointerException();
			return store.put(key, value);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object remove(object key)
		{
			if (key == null)
				throw new java.lang.NullPointerException();
			HashEntry e = store.remove(key);
			return e == null ? null : e.value;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void putAll(Map t)
		{
			for (Iterator it = t.entrySet().iterator(); it.hasNext(); )
			{
				Map.Entry e = (Map.Entry)it.next();
				put(e.getKey(), e.getValue());
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void clear() { store.clear(); }

		/// <summary>Java's clone: a shallow copy with its own table (keys and values are shared).</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual object MemberwiseClone()
		{
			Hashtable t = (Hashtable)base.MemberwiseClone();
			t.store = store.copy();
			return t;
		}

		/// <summary>
		/// These views are plain unsynchronized wrappers over the store, unlike Java's Hashtable,
		/// whose keySet(), entrySet() and values() are synchronized on the table itself.
		/// </summary>
		public virtual Set keySet() { return new HashStore.View(store, HashStore.KEYS); }
		public virtual Set entrySet() { return new HashStore.View(store, HashStore.ENTRIES); }
		public virtual Collection values() { return new HashStore.ValuesView(store); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override string ToString() { return store.mapString(this); }

		/// <summary>
		/// Not synchronized here, unlike Java's Hashtable.equals, which locks the table.
		/// </summary>
		public override bool Equals(object o) { return JavaHelper.mapEquals(this, o); }

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int GetHashCode() { return store.mapHash(); }
	}

	public class Properties : Hashtable
	{
		protected Properties defaults;

		public Properties() { }
		public Properties(Properties defaults) { this.defaults = defaults; }

		public virtual object setProperty(string key, string value) { return put(key, value); }

		public virtual string getProperty(string key)
		{
			string s = base.get(key) as string;
			return s == null && defaults != null ? defaults.getProperty(key) : s;
		}

		public virtual string getProperty(string key, string defaultValue)
		{
			string s = getProperty(key);
			return s == null ? defaultValue : s;
		}

		/// <summary>All keys, those of the defaults included.</summary>
		public virtual Enumeration propertyNames()
		{
			Hashtable h = new Hashtable();
			enumerate(h);
			return h.keys();
		}

		private void enumerate(Hashtable h)
		{
			if (defaults != null)
				defaults.enumerate(h);
			for (Enumeration e = keys(); e.hasMoreElements(); )
			{
				object key = e.nextElement();
				h.put(key, get(key));
			}
		}

		public virtual void list(java.io.PrintStream @out)
		{
			@out.println("-- listing properties --");
			Hashtable h = new Hashtable();
			enumerate(h);
			for (Enumeration e = h.keys(); e.hasMoreElements(); )
			{
				string key = (string)e.nextElement();
				string val = JavaHelper.str(h.get(key));
				if (val.Length > 40)
					val = val.Substring(0, 37) + "...";
				@out.println(key + "=" + val);
			}
		}
	}
}
