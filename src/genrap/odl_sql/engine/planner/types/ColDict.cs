/*
 * Keeps an immutable collection of SqlCol values stored in an ObjectRecord and keyed by each
 * column's full name. put and remove return new ColDict instances built on the updated record, and
 * create returns the shared EMPTY instance. Lookups by name go through hasKey and tryGet. getAll
 * copies the values out in iteration order, and equality and hashing walk the stored values.
 */
#pragma warning disable 108, 114, 439, 628, 1591

namespace genrap.odl_sql.engine.planner.types
{
	using java.lang;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using com.ms.vjsharp.cor;
	
	using genrap.odl.intf.types.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty dictionary over ObjectRecord.ZERO; create hands out this same instance each
		/// time.
		/// </summary>
		public new static readonly genrap.odl_sql.engine.planner.types.ColDict EMPTY = new ColDict();
		private static readonly int TYPE_HASH = -1682056906;
		private readonly ObjectRecord map;
		private int hash;

		private ColDict(ObjectRecord map):base()
		{
			this.hash = 0;
			this.map = map;
		}
		
		private ColDict():this(ObjectRecord.ZERO)
		{

		}
		
		[JavaFlags(25)]
		public static ColDict create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(ColDict obj)
		{
			
			ColDict h = this;
			if (obj == null) return false;
			if (this == obj) return true;
			// Sizes must match first. After that it is enough that every entry of this dictionary
			// is found in obj under the same full name with an eq-equal column.
			if (map.size() != obj.map.size()) return false;
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
				genrap.odl_sql.engine.planner.types.SqlCol e = castElem(v);
				// A column missing from obj under its full name makes the two dictionaries
				// unequal.
				genrap.odl_sql.engine.planner.types.SqlCol found = obj.tryGet(h.getKey(e));
				if (found == null) { return false; }
				else {
					genrap.odl_sql.engine.planner.types.SqlCol o = found;
					if (!eqElem(e, o)) return false;
					else {
						continue;
					}
				}
			}
			return true;
		}
		
		private static bool eqElem(SqlCol o1, SqlCol o2)
		{
			SqlCol first = o1;
			SqlCol second = o2;
			if (first == null) { if (second != null) { return false; } else { return true; } }
			else {
				if (second == null || !first.eq(second)) return false;
				else return true;
			}
		}
		
		public override bool Equals(object obj) { return obj is ColDict && eq((ColDict)obj); }
		
		public virtual bool hasKey(string key) { return map.hasField(key); }
		
		private static SqlCol castElem(object obj) { return (SqlCol)obj; }
		
		/// <summary>
		/// eq treats a null result as a missing key; the cast assumes every stored value is a
		/// SqlCol, as put ensures.
		/// </summary>
		public virtual SqlCol tryGet(string key) { return (SqlCol)map.get(key); }
		
		public virtual SqlCol[] getAll()
		{
			int count = map.size();
			SqlCol[] result;
			if (count < 0) throw new java.lang.NegativeArraySizeException();
			else result = new SqlCol[count];
			int i = 0;
			java.util.Iterator k = map.iterator();
			while (k.hasNext())
			{
				object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)k.next()).value;
				result[i++] = castElem(v);
			}
			return result;
		}
		
		public virtual int size() { return map.size(); }
		
		public virtual ColDict put(SqlCol elem)
		{
			ColDict self = this;
			// Both the column and its full name must be non-null, since the name is the key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// Stores the column under its full name and leaves the current dictionary unchanged.
			return new ColDict(map.put(self.getKey(elem), elem));
		}
		
		private string getKey(SqlCol elem) { return elem.getFullName(); }
		
		public virtual ColDict remove(string key)
		{
			SchemaException.ensure(key != null);
			return new ColDict(map.removeKey(key));
		}
		
		public override string ToString()
		{
			SqlCol[] all = getAll();
			StringBuffer buffer = new StringBuffer();
			buffer.append("[");
			for (int i = 0; i < all.Length; i++)
			{
				buffer.append(all[i]);
				if (i < size() - 1) buffer.append(", ");
			}
			buffer.append("]");
			return buffer.ToString();
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from the cached field, which is zero on this path, then XORs in each
				// value's hash; XOR makes the result independent of iteration order.
				int result = hash;
				java.util.Iterator i = map.iterator();
				while (i.hasNext())
				{
					object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
					result ^= v is string ? StringImpl.hashCode((string)v) : ObjectImpl.hashCode(v);
				}
				// An empty dictionary XORs nothing and would give 0, so it gets TYPE_HASH instead
				// and stays cached.
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
