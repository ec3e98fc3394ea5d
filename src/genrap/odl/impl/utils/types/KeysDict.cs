/*
 * Maps string keys to KeyEntry values through an ObjectRecord, storing each entry under its own
 * key. Every dict starts from the shared EMPTY that create returns. put and remove return a new
 * KeysDict around the record the operation gives back. Equality compares contents regardless of
 * iteration order. The hash is an order-independent XOR over the entries' hashes and is cached
 * after its first use.
 */
using System;

namespace genrap.odl.impl.utils.types
{
	public class KeysDict : schema.runtime.datatypes.ImmObject
	{
		public static readonly KeysDict EMPTY = new KeysDict();
		private const int TYPE_HASH = 582809578;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash = 0;

		private KeysDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private KeysDict()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		public static KeysDict create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Two dicts are equal when their sizes match and every entry here is found under the same
		/// key in obj and is eq to it; with equal sizes this also covers obj's entries. For {a, b}
		/// against {a, c} both sizes are 2, but looking up b in obj returns null, so the result is
		/// false.
		/// </summary>
		public virtual bool eq(KeysDict obj)
		{
			KeysDict o1 = this;
			if (obj == null)
			{
				 return false;
			}
			if ((object) this == (object) obj)
			{
				 return true;
			}
			if (map.size() != obj.map.size())
			{
				 return false;
			}
            java.util.Iterator _enum_ = map.iterator();
			while (_enum_.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) _enum_.next()).value;
				KeyEntry elem1 = (KeyEntry) castElem(val);
				KeyEntry elem2 = obj.tryGet(o1.getKey(elem1));
				if (elem2 == null)
				{
					return false;
				}
				if (!(eqElem(elem1, elem2)))
				{
					return false;
				}
			}
			return true;
		}

		private static bool eqElem(KeyEntry o1, KeyEntry o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			else
			{
				return (o2 == null ? false : o1.eq(o2));
			}
		}

		public override bool Equals(object obj)
		{
			if (!(obj is KeysDict) || !this.eq((KeysDict) obj))
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static KeyEntry castElem(System.Object obj)
		{
			return (KeyEntry) ((KeyEntry)obj);
		}

		public virtual KeyEntry tryGet(System.String key)
		{
			return (KeyEntry) map.get(key);
		}

		/// <summary>
		/// Entries come out in the order map.iterator yields them, filling one slot per entry.
		/// </summary>
		public virtual KeyEntry[] getAll()
		{
			KeyEntry[] elems;
			int size = this.map.size();
			if (size < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			elems = new KeyEntry[size];
            int i = 0;
            java.util.Iterator _enum_ = map.iterator();
			while (_enum_.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) _enum_.next()).value;
				KeyEntry key = castElem(val);
				elems[i++] = key;
			}
			return elems;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Rejects a null entry or one with a null key, then stores it under getKey(elem), the same
		/// key that eq and tryGet use to find it again.
		/// </summary>
		public virtual KeysDict put(KeyEntry elem)
		{
			KeysDict o = this;
			schema.runtime.err.SchemaException.ensure((elem != null && o.getKey(elem) != null ? 1 : 0) != 0);
			return new KeysDict(map.put(o.getKey(elem), (System.Object)elem));
		}

		private System.String getKey(KeyEntry elem)
		{
			return elem.getKey();
		}

		public virtual KeysDict remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
			return new KeysDict(map.removeKey(key));
		}

		public override System.String ToString()
		{
			KeyEntry[] elems = this.getAll();
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("[");
			int i = 0;
			while (i < elems.Length)
			{
				_sb_.Append(elems[i]);
				if (i < this.size() - 1)
				{
					_sb_.Append(", ");
				}
				i++;
			}
			_sb_.Append("]");
			return _sb_.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash != 0)
			{
				return this.hash;
			}
            int h = this.hash;
            java.util.Iterator _enum_ = map.iterator();
			while (_enum_.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) _enum_.next()).value;
                // XOR ignores order, so dicts holding equal entries in a different iteration order
                // get the same hash. An empty dict leaves h at 0, which becomes TYPE_HASH,
                // 582809578.
                h = h ^ (val is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
			}
			this.hash = h != 0 ? h : KeysDict.TYPE_HASH;
			return this.hash;
		}
	}
}
