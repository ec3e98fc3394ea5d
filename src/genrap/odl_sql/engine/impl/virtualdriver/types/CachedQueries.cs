/*
 * Keeps an immutable map of CachedQuery entries in an ObjectRecord, keyed by each entry's query
 * text. create hands out the shared EMPTY instance. put and remove wrap the record returned by the
 * matching ObjectRecord call in a new CachedQueries, so code that holds this instance keeps seeing
 * this wrapper's record. Two collections are equal when they have the same size and every entry
 * has an equal counterpart under the same key. The hash combines the entry hashes by XOR,
 * independent of order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace genrap.odl_sql.engine.impl.virtualdriver.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CachedQueries : ImmObject
	{
		public static readonly CachedQueries EMPTY = new CachedQueries();
		private const int TYPE_HASH = - 971295804;
		/// <summary>
		/// Maps query text to CachedQuery; put always stores an entry under its own getQuery value.
		/// </summary>
		private readonly ObjectRecord map;
		private int hash = 0;
		private CachedQueries(ObjectRecord map)
		{
			this.map = map;
		}
		private CachedQueries():this(ObjectRecord.ZERO)
		{
		}
		/// <summary> Create a new, persistent, structure.
		/// This structure has initially no elements.
		/// </summary>
		[JavaFlags(25)]
		public static CachedQueries create()
		{
			// No allocation here: all empty collections obtained from create are the same shared
			// object.
			return EMPTY;
		}
		public virtual bool eq(CachedQueries obj)
		{
			CachedQueries h = this;
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// With distinct keys, equal sizes plus a successful lookup for each of this side's
			// keys guarantee the same key set on both sides.
			if (map.size() != obj.map.size())
				return false;
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				object o1Raw = ((ObjectRecord.Entry) (System.Object) iter.next()).value;
				CachedQuery o1 = castElem(o1Raw);
				// tryGet returning null means the other collection has no entry for this query
				// text.
				CachedQuery o2 = obj.tryGet(h.getKey(o1));
				if (o2 == null)
					return false;
				if (!eqElem(o1, o2))
					return false;
			}
			return true;
		}
		private static bool eqElem(CachedQuery o1, CachedQuery o2)
		{
			if (o1 == null?o2 != null:o2 == null || !o1.eq(o2))
				return false;
			return true;
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CachedQueries && eq((CachedQueries) obj);
		}
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		private static CachedQuery castElem(System.Object obj)
		{
			return (CachedQuery) obj;
		}
		public virtual CachedQuery tryGet(System.String key)
		{
			return (CachedQuery) map.get(key);
		}
		public virtual CachedQuery[] getAll()
		{
			CachedQuery[] ret;
			int ii;
			int count = map.size();
			// Sized from the map before the loop, then filled in the record's iteration order.
			ret = new CachedQuery[count];
			ii = 0;
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				object valueRaw = ((ObjectRecord.Entry) (System.Object) iter.next()).value;
				ret[ii++] = castElem(valueRaw);
			}
			return ret;
		}
		public virtual int size()
		{
			return map.size();
		}
		public virtual CachedQueries put(CachedQuery elem)
		{
			CachedQueries that = this;
			// The query text is the key, so both the element and its query must be non-null;
			// entries that share query text share one key.
			SchemaException.ensure(elem != null && that.getKey(elem) != null);
			return new CachedQueries(map.put(that.getKey(elem), elem));
		}
		private System.String getKey(CachedQuery elem)
		{
			return elem.getQuery();
		}
		public virtual CachedQueries remove(System.String key)
		{
			SchemaException.ensure(key != null);
			// Only the key must be non-null here.
			return new CachedQueries(map.removeKey(key));
		}
		/// <summary> Returns a String that represents the value of this object.</summary>
		public override System.String ToString()
		{
			CachedQuery[] ret = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int ii = 0; ii < ret.Length; ii++)
			{
				sb.Append(ret[ii]);
				// Skips the separator after the last item: two entries print as "[a, b]", and an
				// empty map prints as "[]".
				if (ii < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The cached field is zero in this branch, so XOR starts from 0. XOR is
				// order-independent, so the same entries give the same hash in any iteration
				// order. An empty map gives 0, which is stored as TYPE_HASH.
				int result_Renamed = hash;
				for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
				{
					object valueRaw = ((ObjectRecord.Entry) (System.Object) iter.next()).value;
					int valueHash;
					if (valueRaw is System.String)
					{
						valueHash = StringImpl.hashCode((System.String) valueRaw);
					}
					else
					{
						valueHash = ObjectImpl.hashCode(valueRaw);
					}
					result_Renamed = result_Renamed ^ valueHash;
				}
				hash = (result_Renamed != 0?result_Renamed:- 971295804);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (CachedQueries) base.MemberwiseClone();
		}
	}
}
