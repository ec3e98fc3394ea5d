/*
 * Keeps an immutable map of CachedProcQuery entries wrapped around an ObjectRecord, keyed by each
 * entry's query text. The empty collection is the shared EMPTY instance. put and remove return a
 * new wrapper around the record that the ObjectRecord call gives back, and tryGet, hasKey, getAll
 * and size read this wrapper's record. Equality ignores order: the sizes must match, and every
 * entry must have an equal entry under the same key on the other side. The hash XORs the entry
 * hashes, so it also ignores iteration order.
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
	public class CachedProcQueries : ImmObject
	{
		public static readonly CachedProcQueries EMPTY = new CachedProcQueries();
		private const int TYPE_HASH = - 2114618226;
		/// <summary>
		/// Maps query text to CachedProcQuery; put always stores an entry under its own getQuery
		/// value.
		/// </summary>
		private readonly ObjectRecord map;
		private int hash = 0;
		private CachedProcQueries(ObjectRecord map)
		{
			this.map = map;
		}
		private CachedProcQueries():this(ObjectRecord.ZERO)
		{
		}
		/// <summary> Create a new, persistent, structure.
		/// This structure has initially no elements.
		/// </summary>
		[JavaFlags(25)]
		public static CachedProcQueries create()
		{
			// Returns the shared empty instance, so every collection obtained from create is the
			// same object.
			return EMPTY;
		}
		public virtual bool eq(CachedProcQueries obj)
		{
			CachedProcQueries h = this;
			if ((System.Object) obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// Equal sizes, plus each key here being found in the other map, imply identical key
			// sets, so no reverse pass is needed.
			if (map.size() != obj.map.size())
				return false;
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				object o1Raw = ((ObjectRecord.Entry) (System.Object) iter.next()).value;
				CachedProcQuery o1 = castElem(o1Raw);
				// Looks up by this entry's key; a null result counts as a missing key, and the
				// collections then differ.
				CachedProcQuery o2 = obj.tryGet(h.getKey(o1));
				if (o2 == null)
					return false;
				if (!eqElem(o1, o2))
					return false;
			}
			return true;
		}
		private static bool eqElem(CachedProcQuery o1, CachedProcQuery o2)
		{
			if (o1 == null?o2 != null:o2 == null || !o1.eq(o2))
				return false;
			return true;
		}
		/// <summary> Indicates whether some other object is "equal to" this one. </summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CachedProcQueries && eq((CachedProcQueries) obj);
		}
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		private static CachedProcQuery castElem(System.Object obj)
		{
			return (CachedProcQuery) obj;
		}
		public virtual CachedProcQuery tryGet(System.String key)
		{
			return (CachedProcQuery) map.get(key);
		}
		public virtual CachedProcQuery[] getAll()
		{
			CachedProcQuery[] ret;
			int ii;
			int count = map.size();
			// The array length comes from size(), and it is filled in the record's iteration
			// order.
			ret = new CachedProcQuery[count];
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
		public virtual CachedProcQueries put(CachedProcQuery elem)
		{
			CachedProcQueries that = this;
			// The element and its query text must be non-null because that text becomes the key;
			// two entries with the same query text go under the same key.
			SchemaException.ensure(elem != null && that.getKey(elem) != null);
			return new CachedProcQueries(map.put(that.getKey(elem), elem));
		}
		private System.String getKey(CachedProcQuery elem)
		{
			return elem.getQuery();
		}
		public virtual CachedProcQueries remove(System.String key)
		{
			SchemaException.ensure(key != null);
			// Only the key must be non-null here.
			return new CachedProcQueries(map.removeKey(key));
		}
		/// <summary> Returns a String that represents the value of this object.</summary>
		public override System.String ToString()
		{
			CachedProcQuery[] ret = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int ii = 0; ii < ret.Length; ii++)
			{
				sb.Append(ret[ii]);
				// The separator goes only between items, so three entries print as "[a, b, c]" and
				// an empty collection prints as "[]".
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
				// Starts from the cache field, which is zero inside this branch. Each entry's hash
				// is then XORed in, so order does not matter. An empty map yields 0, which becomes
				// TYPE_HASH.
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
				hash = (result_Renamed != 0?result_Renamed:- 2114618226);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object  MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return (CachedProcQueries) base.MemberwiseClone();
		}
	}
}
