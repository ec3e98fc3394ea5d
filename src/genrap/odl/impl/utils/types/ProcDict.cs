/*
 * Keeps ProcEntry values in an ObjectRecord, each one stored under its own string key, starting
 * from the shared EMPTY that create returns. put and remove wrap the resulting record in a new
 * ProcDict. eq and GetHashCode both look at contents only, so two dicts with the same entries
 * compare and hash alike whatever order the record iterates in. The hash is computed on first
 * request and then cached.
 */
using System;

namespace genrap.odl.impl.utils.types
{
	public class ProcDict : schema.runtime.datatypes.ImmObject
	{
		public static readonly ProcDict EMPTY = new ProcDict();
		private const int TYPE_HASH = -941495220;
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cached hash; 0 is the not-yet-computed marker.
		/// </summary>
		private int hash = 0;

		private ProcDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		private ProcDict()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		public static ProcDict create()
		{
			return EMPTY;
		}

		/// <summary>
		/// Size check first, then each entry here must be present under its key in obj and be eq to
		/// it. Since ProcEntry.eq also compares isRetTable, an entry with the same key but the
		/// other flag value makes the dicts unequal even though the lookup succeeds.
		/// </summary>
		public virtual bool eq(ProcDict obj)
		{
			ProcDict o1 = this;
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
				ProcEntry elem1 = (ProcEntry) castElem(val);
				ProcEntry elem2 = obj.tryGet(o1.getKey(elem1));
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

		private static bool eqElem(ProcEntry o1, ProcEntry o2)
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
			if (!(obj is ProcDict) || !this.eq((ProcDict) obj))
			{
				 return false;
			}
			else
			{
				 return true;
			}
		}

		/// <summary>
		/// True when the record holds a field named key; tryGet returns the entry itself, and eq
		/// treats a null from tryGet as a missing key.
		/// </summary>
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static ProcEntry castElem(System.Object obj)
		{
			return (ProcEntry) ((ProcEntry)obj);
		}

		public virtual ProcEntry tryGet(System.String key)
		{
			return (ProcEntry) map.get(key);
		}

		/// <summary>
		/// The array is sized from map.size() and filled in the record's iteration order.
		/// </summary>
		public virtual ProcEntry[] getAll()
		{
			ProcEntry[] elems;
			int size = this.map.size();
			if (size < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			elems = new ProcEntry[size];
			int i = 0;
            java.util.Iterator _enum_ = map.iterator();
			while (_enum_.hasNext())
			{
				System.Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) _enum_.next()).value;
				ProcEntry key = castElem(val);
				elems[i++] = key;
			}
			return elems;
		}

		public virtual int size()
		{
			return map.size();
		}

		/// <summary>
		/// Guards against a null entry or a null key, then inserts under the entry's own key, which
		/// keeps tryGet(e.getKey()) and eq consistent.
		/// </summary>
		public virtual ProcDict put(ProcEntry elem)
		{
			ProcDict o = this;
			schema.runtime.err.SchemaException.ensure((elem != null && o.getKey(elem) != null ? 1 : 0) != 0);
			return new ProcDict(map.put(o.getKey(elem), (System.Object)elem));
		}

		private System.String getKey(ProcEntry elem)
		{
			return elem.getKey();
		}

		public virtual ProcDict remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure((key != null ? 1 : 0) != 0);
			return new ProcDict(map.removeKey(key));
		}

		public override System.String ToString()
		{
			ProcEntry[] elems = this.getAll();
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("[");
			int i = 0;
			while (i < elems.Length)
			{
				_sb_.Append(elems[i]);
				// Comparing against size() - 1 keeps the separator off the last entry, giving
				// output such as [{key=p, isRetTable=true}, {key=q, isRetTable=false}].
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
                // The entry hashes are combined by XOR, so the result does not depend on iteration
                // order.
                h = h ^ (val is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val));
			}
			// An empty dict or a zero XOR is stored as TYPE_HASH, -941495220, so a cached value is
			// never 0.
			this.hash = h != 0 ? h : ProcDict.TYPE_HASH;
			return this.hash;
		}
	}
}
