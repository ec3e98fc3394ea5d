/*
 * Keeps a dictionary of NamedExpr values keyed by each value's getId(), on top of an ObjectRecord.
 * put and remove return a new ExprDict built over the record that the ObjectRecord call hands
 * back, and this instance keeps its own map reference. Lookups go through tryGet and hasKey, while
 * eq, getAll, GetHashCode and ToString all walk the record's iterator. Equality ignores iteration
 * order: eq matches sizes, then looks each element up by id in the other dictionary. The XOR-based
 * hash is order-independent too, and it is computed lazily and cached.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;
using System.Text;
using com.ms.vjsharp.lang;
namespace genrap.odl.intf.types.query
{
	/// <summary>
	/// <tt>final[<i>obj</i>]</tt> denotes a constructed non-isolated immutable object.
	/// </summary>
	/// <seealso cref="schema.runtime.datatypes.ImmObject">ImmObject</seealso>
	public class ExprDict : ImmObject
	{
		private const int TYPE_HASH = -1860002965;
	
		private readonly ObjectRecord map;
	
		/// <summary>
		/// Cached hash where 0 means not yet computed, which is why GetHashCode stores TYPE_HASH
		/// when the XOR comes out as 0.
		/// </summary>
		private int hash;
	
		private ExprDict(ObjectRecord map):base()
		{
			this.hash = 0;
		
			this.map = map;
		}
	
		private ExprDict():this(ObjectRecord.ZERO)
		{
		}
	
		public static ExprDict create()
		{
			// Hands back the shared EMPTY instance instead of allocating a new one.
			return EMPTY;
		}
	
		public virtual  bool eq(ExprDict obj)
		{
			ExprDict h = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Once the sizes are equal, finding each of this dictionary's keys in obj means both
			// hold the same key set, so only the values are left to compare.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator i = map.iterator();
			while (i.hasNext())
			{
				System.Object o1 = ((ObjectRecord.Entry) i.next()).value;
				NamedExpr e1 = castElem(o1);
				// The key is re-derived from the element's id, the same key that put stored it
				// under.
				NamedExpr e2 = obj.tryGet(h.getKey(e1));
			
				if (e2 == null)
				{
					return false;
				}
				if (!eqElem(e1, e2))
				{
					return false;
				}
			}
			return true;
		}
	
		private static bool eqElem(NamedExpr o1, NamedExpr o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			return o2 != null && o1.eq(o2);
		}
	
		public  override bool Equals(System.Object obj)
		{
			return obj is ExprDict && eq((ExprDict) obj);
		}
	
		public  virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
	
		private static NamedExpr castElem(System.Object obj)
		{
			return (NamedExpr) obj;
		}
	
	
		public  virtual NamedExpr tryGet(System.String key)
		{
			System.Object v = map.get(key);
			return (NamedExpr) v;
		}
	
		public  virtual NamedExpr[] getAll()
		{
			int n = map.size();
			NamedExpr[] elems = new NamedExpr[n];
			int i = 0;
			for (java.util.Iterator k = map.iterator(); k.hasNext(); )
			{
				System.Object v = ((ObjectRecord.Entry) k.next()).value;
				elems[i++] = castElem(v);
			}
			return elems;
		}
	
		public  virtual int size()
		{
			return map.size();
		}
	
		public  virtual ExprDict put(NamedExpr elem)
		{
			ExprDict g = this;
			// Rejects a null element or an element whose id is null, since the id becomes the map
			// key.
			SchemaException.ensure(elem != null && g.getKey(elem) != null);
			ObjectRecord nmap = map.put(g.getKey(elem), elem);
			return new ExprDict(nmap);
		}
	
		private System.String getKey(NamedExpr elem)
		{
			return elem.getId();
		}
	
	
		public  virtual ExprDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			ObjectRecord nmap = map.removeKey(key);
			return new ExprDict(nmap);
		}
	
		public  override System.String ToString()
		{
			NamedExpr[] elems = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				sb.Append(SupportClass.StringSupport.valueOf(elems[i]));
				// size() equals elems.Length here, so the separator is left off only after the
				// last element.
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
	
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				// h starts from this.hash, which is 0 inside this branch. Example: an empty
				// dictionary leaves h at 0, so TYPE_HASH is cached and returned.
				int h = this.hash;
				for (java.util.Iterator i = map.iterator(); i.hasNext(); )
				{
					System.Object o = ((ObjectRecord.Entry) i.next()).value;
					int a = (int) (!(o is System.String)?ObjectImpl.hashCode(o):StringImpl.hashCode((System.String) o));
					int b = h;
					h = b ^ a;
				}
				hash = (h == 0)?TYPE_HASH:h;
			}
			return hash;
		}
	
			public readonly static ExprDict EMPTY = new ExprDict(ObjectRecord.ZERO);
	}
}
