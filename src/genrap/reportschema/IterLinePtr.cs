/*
 * Holds an immutable pair of an int item and a non-null RSLinePtr position. New instances come
 * from create, setItem and setPos, each of which builds a fresh object instead of changing this
 * one. Equality compares item by value and pos through RSLinePtr.eq, and the hash is computed once
 * from both fields and then cached.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;

namespace genrap.reportschema
{
	public class IterLinePtr : ImmObject
	{
		private const long TYPE_HASH = 1434955778;		
		/// <summary>
		/// Cached hash, where zero means not yet computed, which is why GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash = 0;

		private readonly int item;
		private readonly RSLinePtr pos;

		private IterLinePtr(int item, RSLinePtr pos) 
		{
			
			this.item = item;
			this.pos = pos;
		}

		public static IterLinePtr create(int item, RSLinePtr pos)
		{
			SchemaException.ensure(true);
			// pos must be non-null, while item has no range restriction.
			SchemaException.ensure(pos != null);
			return new IterLinePtr(item, pos);
		}

		public virtual int getItem() 
		{
			return item;
		}

		public virtual RSLinePtr getPos() 
		{
			return pos;
		}

		public virtual IterLinePtr setItem(int item)
		{
			SchemaException.ensure(true);
			return new IterLinePtr(item, pos);
		}

		public virtual IterLinePtr setPos(RSLinePtr pos)
		{
			SchemaException.ensure(pos != null);
			return new IterLinePtr(item, pos);
		}

		public override bool Equals(Object obj) 
		{
			return obj is IterLinePtr && eq((IterLinePtr)obj);
		}

		public virtual bool eq(IterLinePtr obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqItem(this, obj) && eqPos(this, obj);
		}

		private static bool eqItem(IterLinePtr o1, IterLinePtr o2) 
		{
			int x1 = o1.getItem();
			int x2 = o2.getItem();
			return x1 == x2;
		}

		private static bool eqPos(IterLinePtr o1, IterLinePtr o2) 
		{
			RSLinePtr x1 = o1.getPos();
			RSLinePtr x2 = o2.getPos();
			return x1 == null ? x2 == null : x2 != null && x1.eq(x2);
		}

		public override String ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("item=");
			sb.append(getItem());
			sb.append(", ");
			sb.append("pos=");
			sb.append(getPos()); 
			sb.append("}");
			return sb.ToString();
		}

		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int tempHash = (int)TYPE_HASH;
				tempHash ^= item	+ (-605955997);
				// pos is dereferenced without a null check, relying on create and setPos having
				// rejected null.
				tempHash ^= pos.GetHashCode()	+ 1227385604;
				// A result of zero is replaced by TYPE_HASH so the next call finds a filled cache
				// rather than recomputing.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
