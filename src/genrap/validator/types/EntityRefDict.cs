/*
 * Holds an immutable string-keyed dictionary of odl.intf.types.expr.EntityRef values on top of an
 * ObjectRecord. Reads go straight to the record and cast each stored object with castElem. put and
 * remove build a new EntityRefDict from the record that the ObjectRecord call returns, and this
 * instance's map field is not reassigned. Equality checks sizes first, then looks up each of this
 * dictionary's keys in the other through tryGetEntry and compares the values. GetHashCode caches
 * its result in the hash field.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.validator.types
{

	using Iterator = java.util.Iterator;

	public class EntityRefDict : ImmObject
	{
	    /// <summary>
	    /// Shared empty instance over ObjectRecord.ZERO. It holds the same content that the public
	    /// constructor produces.
	    /// </summary>
	    public static readonly EntityRefDict EMPTY = new EntityRefDict();

		private readonly ObjectRecord map;

		private const int TYPE_HASH = 766313830;

		/// <summary>
		/// Filled lazily by GetHashCode, where 0 means the hash is not computed yet. For that
		/// reason a computed 0 is stored as TYPE_HASH instead.
		/// </summary>
		private int hash;

		private EntityRefDict(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		public EntityRefDict() : this(ObjectRecord.ZERO)
		{
		}

		public virtual bool eq(EntityRefDict obj)
		{
			if (ReferenceEquals(obj,null))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// The sizes are compared first, so the loop below only walks this dictionary's entries
			// and does not also have to walk obj's.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry o = (ObjectRecord.Entry)(i.next());
				Entry o2 ;
				// tryGetEntry returns null when obj lacks the key, and the comparison then ends as
				// unequal.
				o2 = obj.tryGetEntry(o.key) as Entry;
				if (o2 == null)
				{
					return false;
				}
				if (!(eqElem(castElem(o.value), o2.value)))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(odl.intf.types.expr.EntityRef o1, odl.intf.types.expr.EntityRef o2)
		{
			// Null-safe comparison: two nulls are equal, a single null is unequal, and otherwise
			// EntityRef.eq decides.
			return (o1 == null ? o2 == null : ((o2 != null && o1.eq(o2)) ? 1 : 0) != 0);
		}

		public override bool Equals(Object obj)
		{
			return (((obj is EntityRefDict) && eq((EntityRefDict)obj)) ? 1 : 0) != 0;
		}

		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}

		private static odl.intf.types.expr.EntityRef castElem(Object obj)
		{
			return (odl.intf.types.expr.EntityRef)(obj);
		}

		public virtual odl.intf.types.expr.EntityRef tryGet(string key)
		{
			return (odl.intf.types.expr.EntityRef)(map.get(key));
		}

		public virtual Entry tryGetEntry(string key)
		{
			// hasKey is checked first, so an absent key yields null rather than an Entry that
			// wraps a missing value.
			if (hasKey(key))
			{
				return new Entry(key, castElem(map.get(key)));
			}
			else
			{
				return null;
			}
		}

		public virtual Entry [] getAll()
		{
			// The array is sized from map.size() and filled in the record's iteration order.
			Entry [] arr = new Entry[map.size()];
			int idx = 0;
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				ObjectRecord.Entry o = (ObjectRecord.Entry)(i.next());
				arr[idx++] = new Entry(o.key, castElem(o.value));
			}
			return arr;
		}

		public virtual odl.intf.types.expr.EntityRef[] getAllValues()
		{
			odl.intf.types.expr.EntityRef[] arr = new odl.intf.types.expr.EntityRef[map.size()];
			int idx = 0;
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				Object obj = ((ObjectRecord.Entry)(i.next())).value;
				arr[idx++] = castElem(obj);
			}
			return arr;
		}

		public virtual EntityRefDict put(string key, odl.intf.types.expr.EntityRef elem)
		{
			// Both the key and the element must be non-null.
			SchemaException.ensure(!ReferenceEquals(elem, null) && !ReferenceEquals(key, null));
			return new EntityRefDict(map.put(key, elem));
		}

		public virtual EntityRefDict remove(string key)
		{
			SchemaException.ensure(!ReferenceEquals(key, null));
			return new EntityRefDict(map.removeKey(key));
		}

		public virtual int size()
		{
			return map.size();
		}

		public override String ToString()
		{
			Entry[] arr = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				buf.Append((arr[i].key) + " = " + arr[i].value);
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int code = 1;
				Iterator i = map.iterator();
				while (i.hasNext())
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry)(i.next());
					int codeKey = (e.key != null) ? com.ms.vjsharp.lang.StringImpl.hashCode(e.key) : 0;
					Object valueObj = e.value;
					int codeValue;
					if (valueObj is String)
					{
						codeValue = com.ms.vjsharp.lang.StringImpl.hashCode((String)valueObj);
					}
					else
					{
						codeValue = com.ms.vjsharp.lang.ObjectImpl.hashCode(valueObj);
					}
					// The expression codeKey ^ -1 flips every bit of the key hash. For example, a
					// null key gives codeKey 0, so ~0 is -1, codeValue | -1 is -1, and a starting
					// code of 1 becomes 1 ^ -1 = -2. Entries are merged with XOR, so their order
					// does not change the result.
					code ^= codeValue | (codeKey ^ -1);
				}
				hash = (code == 0 ? TYPE_HASH : code);
			}
			return hash;
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Read-only key-value pair returned by getAll and tryGetEntry.
		/// </summary>
		public sealed class Entry
		{
			public readonly string key;
			public readonly odl.intf.types.expr.EntityRef value;

			public Entry(string key, odl.intf.types.expr.EntityRef value)
			{
				this.key = key;
				this.value = value;
			}
			public new Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}

}
