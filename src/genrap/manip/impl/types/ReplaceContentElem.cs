/*
 * Holds one integer position as an immutable value with value equality and a lazily cached hash.
 * setPos builds a fresh instance rather than changing this one, and equality compares pos alone.
 */
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReplaceContentElem : ImmObject
	{
		private const int TYPE_HASH = -1994585996;
		/// <summary>
		/// Zero means the hash is not yet computed; the field is not readonly so that GetHashCode
		/// can fill it on first use.
		/// </summary>
		private int hash;
		private readonly int pos;
		private ReplaceContentElem(int pos)
		{
			this.hash = 0;
			this.pos = pos;
		}
		/// <summary>
		/// No range is enforced on pos, so negative values are accepted.
		/// </summary>
		public static ReplaceContentElem create(int pos)
		{
			SchemaException.ensure(true);
			return new ReplaceContentElem(pos);
		}
		public virtual int getPos()
		{
			return pos;
		}
		public virtual ReplaceContentElem setPos(int pos)
		{
			SchemaException.ensure(true);
			return new ReplaceContentElem(pos);
		}
		public override bool Equals(object obj)
		{
			return (obj is ReplaceContentElem) ? this.eq((ReplaceContentElem)obj) : false;
		}
		public virtual bool eq(ReplaceContentElem obj)
		{
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			return ReplaceContentElem.eqPos(this, obj);
		}
		private static bool eqPos(ReplaceContentElem o1, ReplaceContentElem o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			return v1 == v2;
		}
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("pos=");
			s.append(this.getPos());
			s.append("}");
			return s.ToString();
		}
		public override int GetHashCode()
		{
			// If the mixed value comes out as 0, TYPE_HASH is stored instead. A real zero result
			// therefore never looks uncomputed, which would force the mixing to run again on every
			// call.
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= pos + 1227385604;
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
