/*
 * Immutable value that pairs an integer count with a boolean hit flag. Instances are built through
 * create, and the setters return new instances instead of changing the receiver. Equality compares
 * both fields, and the hash is computed on first use and cached.
 */
using System;
using System.Text;

namespace seeshell.tree.intf.types
{
	public class Found : 
		schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 68069218;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed; GetHashCode stores TYPE_HASH instead of
		/// a zero mix so the cache still takes effect.
		/// </summary>
		private int hash;
		private readonly int count;
		private readonly bool hit;
		
		private Found(int count, bool hit)
			
		{
			this.count = count;
			this.hit = hit;
		}
		
		public static Found create(int count, bool hit)
		{
			schema.runtime.err.SchemaException.ensure((true));
			
			
			schema.runtime.err.SchemaException.ensure((true));
			
			return new Found(count, hit);
		}

		public virtual int getCount()
		{
			return this.count;
		}

		public virtual bool getHit()
		{
			return this.hit;
		}

		/// <summary>
		/// Returns a copy with the new count and the current hit flag; the receiver keeps its old
		/// count, so callers must use the result.
		/// </summary>
		public virtual Found setCount(int count)
		{
			schema.runtime.err.SchemaException.ensure((true));
			
			return new Found(count, hit);
		}

		public virtual Found setHit(bool hit)
		{
			schema.runtime.err.SchemaException.ensure((true));
			
			return new Found(count, hit);
		}

		public override bool Equals(object obj)
		{
			return (obj is Found) && eq((Found) obj);
		}

		public virtual bool eq(Found obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			// Reference-equal instances return true before any field is compared.
			if (this == obj)
			{
				return true;
			}
			
			return eqCount(this, obj) && 
				eqHit(this, obj);
		}

		private static bool eqCount(Found o1, Found o2)
		{
			int m1 = (o1.getCount());
			
			int m2 = (o2.getCount());
			
			return ((m1 == m2)? 1: 0) != 0;
		}

		private static bool eqHit(Found o1, Found o2)
		{
			bool m1 = (o1.getHit());
			
			bool m2 = (o2.getHit());
			
			return ((m1 == m2)? 1: 0) != 0;
		}

		public override String ToString()
		{
			StringBuilder sb = new StringBuilder(String.Empty);
			
			sb.Append("{");
			sb.Append("count=");
			sb.Append(getCount());
			sb.Append(", ");
			sb.Append("hit=");
			sb.Append(getHit()? "true": "false");
			sb.Append("}");
			
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				
				h ^= (this.count + -1610441281);
				// The two constants are bitwise complements, so true and false flip every bit of
				// the mixed value; for example, count 1 first gives TYPE_HASH ^ -1610441280, then
				// this step XORs in one constant or the other.
				h ^= (hit? 1227377731: -1227377732);
				
				this.hash = h != 0? h: TYPE_HASH;
			}
			
			return this.hash;
		}

        public new virtual Object MemberwiseClone(){
            return base.MemberwiseClone();
        }
	}
}
