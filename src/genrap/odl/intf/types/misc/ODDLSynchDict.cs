/*
 * Map of ODDLSynchItem values keyed by each item's getKey(), stored in an ObjectRecord held in a
 * readonly field. put and remove wrap the record returned by ObjectRecord.put or removeKey in a
 * new dict, and create returns the shared EMPTY dict built on ObjectRecord.ZERO. Lookups go
 * through hasKey and tryGet, while eq, getAll, ToString and GetHashCode walk the record's entries
 * with its iterator.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.misc
{
	public class ODDLSynchDict : ImmObject
	{
		private const int TYPE_HASH = 1300330982;
		private readonly ObjectRecord map;
		private int hash = 0;

		/// <summary>
		/// Shared empty dict, returned by every call to create.
		/// </summary>
		public static readonly ODDLSynchDict EMPTY = new ODDLSynchDict();

		private ODDLSynchDict(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		private ODDLSynchDict() : this(ObjectRecord.ZERO)
		{
		}

		public static ODDLSynchDict create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Two dicts match when their sizes are equal and each item of this one is found under the
		/// same key in obj and is eq to the item there. A null from tryGet counts as a missing key.
		/// </summary>
		public virtual bool eq(ODDLSynchDict obj)
		{
			ODDLSynchDict h;
			java.util.Iterator iter;
			System.Object value;
			ODDLSynchItem o1;
			ODDLSynchItem o2;
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			h = this;
			if (map.size() != obj.map.size())
			{
				return false;
			}
			iter = map.iterator();
			while (iter.hasNext())
			{
				value = ((ObjectRecord.Entry)iter.next()).value;
				o1 = castElem(value);
				o2 = obj.tryGet(h.getKey(o1));
				if (o2 == null)
				{
					return false;
				}
				if (!eqElem(o1, o2))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(ODDLSynchItem o1, ODDLSynchItem o2)
		{
			return (o1 == null)?(o2 == null):(o2 != null && o1.eq(o2));
		}

		public override bool Equals(System.Object obj)
		{
			if (!(obj is ODDLSynchDict) || !eq((ODDLSynchDict)obj))
			{
				return false;
			}
			return true;
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static ODDLSynchItem castElem(System.Object obj)
		{
			return (ODDLSynchItem)obj;
		}

		public virtual ODDLSynchItem tryGet(System.String key)
		{
			return (ODDLSynchItem)map.get(key);
		}

		/// <summary>
		/// Copies the values into a new array in the record's iteration order; an empty dict gives
		/// a zero-length array.
		/// </summary>
		public virtual ODDLSynchItem[] getAll()
		{
			ODDLSynchItem[] a;
			int i;
			java.util.Iterator iter;
			System.Object value;
			int size;
			size = map.size();
			if (size < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			a = new ODDLSynchItem[size];
			i = 0;
			iter = map.iterator();
			while (iter.hasNext())
			{
				value = ((ObjectRecord.Entry)iter.next()).value;
				a[(i++)] = castElem(value);
			}
			return a;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Stores elem under its own key. A null elem, or one whose getKey() is null, is sent to
		/// SchemaException.ensure(false), and the || short-circuit keeps that check from calling
		/// getKey on a null elem.
		/// </summary>
		public virtual ODDLSynchDict put(ODDLSynchItem elem)
		{
			ODDLSynchDict h = this;
			if (elem == null || h.getKey(elem) == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchDict(map.put(h.getKey(elem), elem));
		}

		private System.String getKey(ODDLSynchItem elem)
		{
			return elem.getKey();
		}

		/// <summary>
		/// A null key is sent to SchemaException.ensure(false) before removeKey is called.
		/// </summary>
		public virtual ODDLSynchDict remove(System.String key)
		{
			if (key == null)
			{
				SchemaException.ensure(false);
			}
			return new ODDLSynchDict(map.removeKey(key));
		}

		public override System.String ToString()
		{
			ODDLSynchItem[] elems = getAll();
			StringBuffer b = new StringBuffer();
			b.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				b.append((System.Object) elems[i]);
				// Puts a separator after every element except the last: items x and y give "[x,
				// y]", and an empty dict gives "[]".
				if (i < size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			java.util.Iterator iter;
			System.Object value;
			if (hash == 0)
			{
				// hash is still 0 in this branch, so the fold starts from 0. XOR makes the result
				// independent of iteration order, and only the values are mixed in; each item's
				// own hash already depends on its key.
				int aggrHash = hash;
				iter = map.iterator();
				while (iter.hasNext())
				{
					value = ((ObjectRecord.Entry)iter.next()).value;
					aggrHash ^= (!(value is System.String) ? value.GetHashCode() 
						: StringImpl.hashCode((System.String)value));
				}
				// An empty dict folds to 0 and so caches TYPE_HASH.
				hash = (aggrHash != 0)?aggrHash:TYPE_HASH;
			}
			return (int) hash;
		}
	}
}
