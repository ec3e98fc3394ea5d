/*
 * Keeps an immutable dictionary of QueryIterItem values keyed by each item's own getKey(), stored
 * in an ObjectRecord. put and remove return new dictionaries wrapping the record that
 * ObjectRecord.put or removeKey returns. create hands out the shared EMPTY instance built on
 * ObjectRecord.ZERO. Equality and hashing do not depend on iteration order: eq matches entries by
 * key, and GetHashCode XORs the entry hashes.
 */
namespace genrap.ui.appLogic.updaters.types
{
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class QueryIterDict : global::schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Built over ObjectRecord.ZERO by the private parameterless constructor; create always
		/// returns this same object.
		/// </summary>
		public static readonly global::genrap.ui.appLogic.updaters.types.QueryIterDict EMPTY = new global::genrap.ui.appLogic.updaters.types.QueryIterDict();
#pragma warning disable 169
		[global::com.ms.vjsharp.cor.JavaFlags(26)]
		private const int TYPE_HASH = -516549706;
#pragma warning restore 169
		[global::com.ms.vjsharp.cor.JavaFlags(4)]
		private readonly global::schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cache for GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash = new int();
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private QueryIterDict(global::schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(2)]
		private QueryIterDict() : 
				this(global::schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		[global::com.ms.vjsharp.cor.JavaFlags(25)]
		public static global::genrap.ui.appLogic.updaters.types.QueryIterDict create()
		{
			return global::genrap.ui.appLogic.updaters.types.QueryIterDict.EMPTY;
		}
		/// <summary>
		/// After the null and reference checks, equal sizes plus every key of this being found in
		/// obj with an equal item is enough for equality. A missing key shows up as a null from
		/// tryGet.
		/// </summary>
		public virtual bool eq(global::genrap.ui.appLogic.updaters.types.QueryIterDict obj)
		{
		global::genrap.ui.appLogic.updaters.types.QueryIterDict self = this;
			if (((object)obj == null))
			{
				return false;
			}
			if (((object)this == (object)obj))
			{
				return true;
			}
			if ((self.map.size() != obj.map.size()))
			{
				return false;
			}
			global::java.util.Iterator vIterator_1 = self.map.iterator();
			while (vIterator_1.hasNext())
			{
				object vObject_2 = ((global::schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)vIterator_1.next()).value;
				global::genrap.ui.appLogic.updaters.types.QueryIterItem vQueryIterItem_3 = genrap.ui.appLogic.updaters.types.QueryIterDict.castElem(vObject_2);
				// The lookup key is recomputed from the item through getKey rather than read from
				// the entry, which matches because put stores each item under its own getKey().
				global::genrap.ui.appLogic.updaters.types.QueryIterItem vQueryIterItem_4 = obj.tryGet(self.getKey(vQueryIterItem_3));
				if (((object)vQueryIterItem_4 == null))
				{
					return false;
				}
				if (!genrap.ui.appLogic.updaters.types.QueryIterDict.eqElem(vQueryIterItem_3, vQueryIterItem_4))
				{
					return false;
				}
			}
			return true;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(16)]
		private static bool eqElem(global::genrap.ui.appLogic.updaters.types.QueryIterItem o1, global::genrap.ui.appLogic.updaters.types.QueryIterItem o2)
		{
			if (((object)o1 == null))
			{
				if (((object)o2 != null))
				{
					return false;
				}
			}
			else
			{
				if (((object)o2 == null || !o1.eq(o2)))
				{
					return false;
				}
			}
			return true;
		}
		public  override bool Equals(object obj)
		{
			return (obj is global::genrap.ui.appLogic.updaters.types.QueryIterDict && this.eq((global::genrap.ui.appLogic.updaters.types.QueryIterDict)obj));
		}
		public virtual bool hasKey(string key)
		{
			return this.map.hasField(key);
		}
		/// <summary>
		/// Plain cast; a stored value that is not a QueryIterItem raises InvalidCastException.
		/// </summary>
		[global::com.ms.vjsharp.cor.JavaFlags(8)]
		private static global::genrap.ui.appLogic.updaters.types.QueryIterItem castElem(object obj)
		{
			global::genrap.ui.appLogic.updaters.types.QueryIterItem elem = (global::genrap.ui.appLogic.updaters.types.QueryIterItem)obj;
			return elem;
		}
		/// <summary>
		/// Returns what map.get yields, cast to QueryIterItem; eq treats a null result as an absent
		/// key.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterItem tryGet(string key)
		{
			return (global::genrap.ui.appLogic.updaters.types.QueryIterItem)(object)this.map.@get(key);
		}
		/// <summary>
		/// Copies the values into a new array in the record's iteration order; an empty dictionary
		/// gives a zero-length array.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterItem[] getAll()
		{
			global::genrap.ui.appLogic.updaters.types.QueryIterItem[] v = new global::genrap.ui.appLogic.updaters.types.QueryIterItem[this.map.size()];
			int i = 0;
			global::java.util.Iterator vIterator_5 = this.map.iterator();
			while (vIterator_5.hasNext())
			{
				object vObject_6 = ((global::schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)vIterator_5.next()).value;
				v[i++] = genrap.ui.appLogic.updaters.types.QueryIterDict.castElem(vObject_6);
			}
			return v;
		}
		public virtual int size()
		{
			return this.map.size();
		}
		/// <summary>
		/// Rejects a null item or an item with a null key, then stores the item under its own key
		/// and wraps the resulting record in a new dictionary.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterDict put(global::genrap.ui.appLogic.updaters.types.QueryIterItem elem)
		{
		global::genrap.ui.appLogic.updaters.types.QueryIterDict self = this;
			schema.runtime.err.SchemaException.ensure((elem != null && self.getKey(elem) != null));
			global::schema.runtime.@internal.datatypes.ObjectRecord vObjectRecord_7 = this.map.put(self.getKey(elem), elem);
			return new global::genrap.ui.appLogic.updaters.types.QueryIterDict(vObjectRecord_7);
		}
		private string getKey(global::genrap.ui.appLogic.updaters.types.QueryIterItem elem)
		{
			return elem.getKey();
		}
		/// <summary>
		/// Requires a non-null key; the result wraps whatever record removeKey returns.
		/// </summary>
		public virtual global::genrap.ui.appLogic.updaters.types.QueryIterDict remove(string key)
		{
			global::schema.runtime.err.SchemaException.ensure((key != null));
			return new global::genrap.ui.appLogic.updaters.types.QueryIterDict(this.map.removeKey(key));
		}
		/// <summary>
		/// Renders items in getAll order as [a, b, c]; the separator is skipped after the last
		/// index, and an empty dictionary gives [].
		/// </summary>
		public  override string ToString()
		{
			global::genrap.ui.appLogic.updaters.types.QueryIterItem[] items = this.getAll();
			global::java.lang.StringBuffer vStringBuffer_8 = new global::java.lang.StringBuffer();
			vStringBuffer_8.append("[");
			for (int i = 0; i < items.Length; i++)
			{
				vStringBuffer_8.append(items[i]);
				if ((i < this.size() - 1))
				{
					vStringBuffer_8.append(", ");
				}
			}
			vStringBuffer_8.append("]");
			return vStringBuffer_8.ToString();
		}
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// XOR of the entry hashes gives the same result in any order, matching eq. For
				// example, items hashing to 6 and 3 give 6^3 = 5 whichever comes first.
				int hash = 0;
				global::java.util.Iterator vIterator_9 = this.map.iterator();
				while (vIterator_9.hasNext())
				{
					object obj = ((global::schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)vIterator_9.next()).value;
					hash = (hash ^ ((obj is string) ? (global::com.ms.vjsharp.lang.StringImpl.hashCode((string)obj)) : (global::com.ms.vjsharp.lang.ObjectImpl.hashCode(obj))));
				}
				// An empty dictionary, or entries whose hashes cancel out, yields 0, which is
				// replaced by TYPE_HASH so the cache still takes effect.
				if (hash == 0)
				{
					hash = QueryIterDict.TYPE_HASH;
				}
				this.hash = hash;
			}
			return this.hash;
		}
		[global::com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
