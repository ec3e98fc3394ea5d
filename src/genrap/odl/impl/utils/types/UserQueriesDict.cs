/*
 * Stores UserQueryEntry values in an ObjectRecord keyed by each entry's own string key. All dicts
 * grow from the shared EMPTY returned by create, and put and remove hand back a new
 * UserQueriesDict wrapping the changed record. Equality walks this dict's entries and looks each
 * one up in the other. The hash XORs the entry hashes so that it is independent of order, and it
 * is cached in the hash field once computed.
 */
using System;

namespace genrap.odl.impl.utils.types
{
	public class UserQueriesDict : schema.runtime.datatypes.ImmObject
	{
		public static readonly UserQueriesDict EMPTY = new UserQueriesDict();
		private const int TYPE_HASH = -1145509039;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Holds the computed hash, or 0 until GetHashCode first runs.
		/// </summary>
		private int hash = 0;

		private UserQueriesDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private UserQueriesDict()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		public static UserQueriesDict create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Fails fast on null or a size mismatch, then checks each entry here against the entry
		/// stored under the same key in obj. With equal sizes, a missing key or a differing entry
		/// is the only way to get false. For example, a key held as cpFromOld here but as
		/// rmFromCurr in obj fails eqElem.
		/// </summary>
		public virtual bool eq(UserQueriesDict obj)
		{
			UserQueriesDict o1 = this;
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
				UserQueryEntry elem1 = (UserQueryEntry) castElem(val);
				UserQueryEntry elem2 = obj.tryGet(o1.getKey(elem1));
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

		/// <summary>
		/// eqElem treats two nulls as equal and one null as unequal; otherwise it uses
		/// UserQueryEntry.eq, which compares both key and state.
		/// </summary>
		private static bool eqElem(UserQueryEntry o1, UserQueryEntry o2)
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
			if (!(obj is UserQueriesDict) || !this.eq((UserQueriesDict) obj))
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

		private static UserQueryEntry castElem(System.Object obj)
		{
			return (UserQueryEntry) ((UserQueryEntry)obj);
		}

		/// <summary>
		/// Casts whatever map.get returns; eq relies on a null result meaning the key is absent.
		/// </summary>
		public virtual UserQueryEntry tryGet(System.String key)
		{
			return (UserQueryEntry) map.get(key);
		}

		/// <summary>
		/// One slot per record entry, filled in the record's iteration order; an empty dict gives a
		/// zero-length array.
		/// </summary>
		public virtual UserQueryEntry[] getAll()
		{
			UserQueryEntry[] elems;
			int size = this.map.size();
			if (size < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			elems = new UserQueryEntry[size];
			int i = 0;
            java.util.Iterator _enum_ = map.iterator();
			while (_enum_.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) _enum_.next()).value;
				UserQueryEntry key = castElem(val);
				elems[i++] = key;
			}
			return elems;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Refuses a null entry or key, then stores elem under its own getKey() value, the same key
		/// that eq later uses to look entries up in the other dict.
		/// </summary>
		public virtual UserQueriesDict put(UserQueryEntry elem)
		{
			UserQueriesDict o = this;
			schema.runtime.err.SchemaException.ensure((elem != null && o.getKey(elem) != null ? 1 : 0) != 0);
			return new UserQueriesDict(map.put(o.getKey(elem), (System.Object)elem));
		}

		private System.String getKey(UserQueryEntry elem)
		{
			return elem.getKey();
		}

		/// <summary>
		/// Refuses a null key before asking the record to drop it; the result is a new
		/// UserQueriesDict around the returned record.
		/// </summary>
		public virtual UserQueriesDict remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
			return new UserQueriesDict(map.removeKey(key));
		}

		public override System.String ToString()
		{
			UserQueryEntry[] elems = this.getAll();
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("[");
			int i = 0;
			while (i < elems.Length)
			{
				_sb_.Append(elems[i]);
				// Since elems.Length equals size(), the comma lands between entries only, as in
				// [{key=q1, state=cpFromOld}, {key=q2, state=rmFromCurr}].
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
                // Combining by XOR keeps the hash equal for dicts whose entries iterate in
                // different orders.
                h = h ^ (val is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
			}
			// If the XOR comes out 0, as it does for an empty dict, TYPE_HASH is stored instead so
			// that the cache check above still sees a computed value.
			this.hash = h != 0 ? h : UserQueriesDict.TYPE_HASH;
			return this.hash;
		}
	}
}
