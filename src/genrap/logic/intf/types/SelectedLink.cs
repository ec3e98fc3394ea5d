/*
 * Stores a pair of integer indices as an immutable value. create and the two setters accept any
 * int, including negatives, and each setter returns a new instance with one index replaced.
 * Equality compares both indices, and GetHashCode caches a value derived from them on first use.
 */
using System;
using genrap.logic.intf.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using Object = System.Object;

namespace genrap.logic.intf.types
{
	
	public class SelectedLink:ImmObject
	{
		public virtual int getPathIndex()
		{
			return pathIndex;
		}
		public virtual int getContentIndex()
		{
			return contentIndex;
		}
		public virtual SelectedLink setPathIndex(int pathIndex)
		{
			SchemaException.ensure(true);
			
			return new SelectedLink(pathIndex, contentIndex);
		}
		public virtual SelectedLink setContentIndex(int contentIndex)
		{
			SchemaException.ensure(true);
			
			return new SelectedLink(pathIndex, contentIndex);
		}
		public  override bool Equals(Object obj)
		{
			return obj is SelectedLink && eq((SelectedLink) obj);
		}
		public virtual bool eq(SelectedLink obj)
		{
			if (obj == null)
				return false;
			
			if (this == obj)
				return true;

		    // Both indices must match, so for example (1, 2) and (2, 1) are not equal.
		    return eqPathIndex(this, obj) && eqContentIndex(this, obj);
		}

	    private static bool eqPathIndex(SelectedLink o1, SelectedLink o2)
		{
			int left = o1.getPathIndex();
			int right = o2.getPathIndex();
			return left == right;
		}
		private static bool eqContentIndex(SelectedLink o1, SelectedLink o2)
		{
			int left = o1.getContentIndex();
			int right = o2.getContentIndex();
			return left == right;
		}
	    public override string ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("pathIndex=");
			sb.append(getPathIndex());
			sb.append(", ");
			sb.append("contentIndex=");
			sb.append(getContentIndex());
			sb.append("}");
			return sb.ToString();
		}
	    public override int GetHashCode()
		{
			if (hash == 0)
			{
			    int h = TYPE_HASH;
				// Each index is offset by its own constant before the XOR, so equal indices in the
				// two positions don't cancel out. For (0, 0), h is TYPE_HASH ^ 365631581 ^
				// -1916668631. In an unchecked context the additions wrap on overflow, which still
				// gives a deterministic hash.
				h ^= pathIndex + 365631581;
				h ^= contentIndex + - 1916668631;
			    hash = h != 0? h:TYPE_HASH;
			}
			return hash;
		}

	    private int hash;
		private const int TYPE_HASH = - 1590385323;
		private readonly int pathIndex;
		private readonly int contentIndex;
		
		private SelectedLink(int pathIndex, int contentIndex)
		{
            this.hash = 0;
			{
				this.pathIndex = pathIndex;
				this.contentIndex = contentIndex;
			}
		}
		public static SelectedLink create(int pathIndex, int contentIndex)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SelectedLink(pathIndex, contentIndex);
		}
	}
}
