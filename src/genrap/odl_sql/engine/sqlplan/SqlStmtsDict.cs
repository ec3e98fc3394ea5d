/*
 * Keeps an immutable map from string keys to PlanSelectStmt values on top of an ObjectRecord. put
 * and remove leave the current instance's map field alone and wrap the record returned by the
 * ObjectRecord call in a new dictionary, so callers must keep the returned value. Equality walks
 * this map and looks each key up in the other dictionary through tryGetEntry. The hash is computed
 * once from keys and values and cached in hash. Entry pairs a key with its typed value for getAll
 * and tryGetEntry.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace genrap.odl_sql.engine.sqlplan
{
	
	using schema.runtime.datatypes;
	
	using schema.runtime.@internal.datatypes;
	
	using schema.runtime.err;
	
	//----------------------------------------------------------------------
	// dictionary class
	//----------------------------------------------------------------------
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlStmtsDict:ImmObject
	{
		private SqlStmtsDict(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		public SqlStmtsDict() : this(ObjectRecord.ZERO)
		{
		}
		/// <summary>
		/// Shared empty dictionary over ObjectRecord.ZERO; start from it and chain put calls.
		/// </summary>
		public static readonly SqlStmtsDict EMPTY = new SqlStmtsDict();
		public virtual bool eq(SqlStmtsDict obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different sizes return false before any key lookup is made.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			//iterate over elements of this dictionary
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				// tryGetEntry returns null when obj lacks the key, which ends the comparison as
				// unequal.
				Entry other = obj.tryGetEntry(entry.key);
				//if key not found or elements are not equal -> false
				if (other == null)
				{
					return false;
				}
				if (!eqElem(castElem(entry.value), other.value))
				{
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(PlanSelectStmt o1, PlanSelectStmt o2)
		{
			// Two nulls compare equal and a single null does not; otherwise PlanSelectStmt.eq
			// decides.
			return o1 == null?o2 == null:o2 == null?false:o1.eq(o2);
		}
		public override bool Equals(Object obj)
		{
			return (obj is SqlStmtsDict) && eq((SqlStmtsDict) obj);
		}
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		private static PlanSelectStmt castElem(Object obj)
		{
			return (PlanSelectStmt) (obj);
		}
		public virtual PlanSelectStmt tryGet(String key)
		{
			return (PlanSelectStmt) (map.get(key));
		}
		public virtual Entry tryGetEntry(String key)
		{
			// hasKey is checked first, so a missing key yields null rather than an Entry.
			return hasKey(key)?new Entry(key, castElem(map.get(key))):null;
		}
		public virtual Entry[] getAll()
		{
			// The array is sized from map.size() and filled in the order the ObjectRecord iterator
			// returns entries.
			Entry[] result = new Entry[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				result[i++] = new Entry(entry.key, castElem(entry.value));
			}
			return result;
		}
		public virtual PlanSelectStmt[] getAllValues()
		{
			PlanSelectStmt[] result = new PlanSelectStmt[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				Object entry = ((ObjectRecord.Entry) it.next()).value;
				result[i++] = castElem(entry);
			}
			return result;
		}
		public virtual SqlStmtsDict put(String key, PlanSelectStmt elem)
		{
			// Null keys and values are rejected through SchemaException.ensure, so any value
			// stored through put is non-null.
			SchemaException.ensure(elem != null && key != null);
			return new SqlStmtsDict(map.put(key, elem));
		}
		public virtual SqlStmtsDict remove(String key)
		{
			SchemaException.ensure(key != null);
			return new SqlStmtsDict(map.removeKey(key));
		}
		public virtual int size()
		{
			return map.size();
		}
		public override System.String ToString()
		{
			Entry[] entries = getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < entries.Length; i++)
			{
				sb.append((new java.lang.StringBuffer()).append(entries[i].key).append(" = ").append(entries[i].value).toString());
				// A separator goes after every entry but the last, giving for example [a = x, b =
				// y] for two entries and [] for none.
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.toString();
		}
		
		private const int TYPE_HASH = - 1121058317;
		
		private readonly ObjectRecord map;
		
		private int hash;
		
		[JavaFlags(57)]
		public sealed class Entry
		{
			public Entry(String key, PlanSelectStmt value)
			{
				this.key = key;
				this.value = value;
			}
			public readonly String key;
			public readonly PlanSelectStmt value;
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
			, JavaFlags(4227077)]
			public System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = 1;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
					int keyHash = StringImpl.hashCode(entry.key);
					Object elem = entry.value;
					int elemHash = elem is String?StringImpl.hashCode((String) elem):ObjectImpl.hashCode(elem);
					// Entries are folded with XOR, so the result does not depend on iteration
					// order. keyHash ^ ~0 is the bitwise complement of keyHash: keyHash 0 gives
					// -1, and ORing with -1 makes that entry contribute -1 whatever elemHash is.
					h ^= elemHash | (keyHash ^ ~ 0);
				}
				// Zero marks the cache as empty, so a computed zero is replaced by TYPE_HASH to
				// keep later calls from recomputing.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")
		, JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
