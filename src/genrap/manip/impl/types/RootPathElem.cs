/*
 * Pairs an EntityRef element type with a cut LinkPath as one immutable value. Both parts are
 * checked for non-null in create and in their setters. Equality compares both parts through their
 * own eq. The hash is mixed from both parts' hashes and kept after the first computation.
 */
using genrap.odl.intf.types.expr;
using schema.runtime.err;
using java.lang;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootPathElem : ImmObject
	{
		private const int TYPE_HASH = 1850867830;
		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly EntityRef elemType;
		private readonly LinkPath cutPath;
		private RootPathElem(EntityRef elemType, LinkPath cutPath)
		{
			this.hash = 0;
			this.elemType = elemType;
			this.cutPath = cutPath;
		}
		/// <summary>
		/// Rejects a null element type or path before construction, so the fields are never null
		/// afterwards.
		/// </summary>
		public static RootPathElem create(EntityRef elemType, LinkPath cutPath)
		{
			SchemaException.ensure(elemType != null);
			SchemaException.ensure(cutPath != null);
			return new RootPathElem(elemType, cutPath);
		}
		public virtual EntityRef getElemType()
		{
			return elemType;
		}
		public virtual LinkPath getCutPath()
		{
			return cutPath;
		}
		/// <summary>
		/// Returns a copy with the new element type and the existing cutPath; this instance keeps
		/// its old value.
		/// </summary>
		public virtual RootPathElem setElemType(EntityRef elemType)
		{
			SchemaException.ensure(elemType != null);
			return new RootPathElem(elemType, cutPath);
		}
		public virtual RootPathElem setCutPath(LinkPath cutPath)
		{
			SchemaException.ensure(cutPath != null);
			return new RootPathElem(elemType, cutPath);
		}
		public override bool Equals(object obj)
		{
			return (obj is RootPathElem) ? this.eq((RootPathElem)obj) : false;
		}
		/// <summary>
		/// Both comparisons are always evaluated, and the result is true only when the element type
		/// and the path both match by eq.
		/// </summary>
		public virtual bool eq(RootPathElem obj)
		{
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			bool eqElemType = RootPathElem.eqElemType(this, obj);
			bool eqCutPath = RootPathElem.eqCutPath(this, obj);
			return eqElemType && eqCutPath;
		}
		private static bool eqElemType(RootPathElem o1, RootPathElem o2)
		{
			EntityRef v1 = o1.getElemType();
			EntityRef v2 = o2.getElemType();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static bool eqCutPath(RootPathElem o1, RootPathElem o2)
		{
			LinkPath v1 = o1.getCutPath();
			LinkPath v2 = o2.getCutPath();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("elemType=");
			s.append((object)this.getElemType());
			s.append(", ");
			s.append("cutPath=");
			s.append((object)this.getCutPath());
			s.append("}");
			return s.ToString();
		}
		/// <summary>
		/// elemType and cutPath are dereferenced directly, which relies on the non-null rule from
		/// create and the setters. A zero result is replaced by TYPE_HASH so that the cache does
		/// not recompute.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (elemType).GetHashCode() + -1508219719;
				h ^= (cutPath).GetHashCode() + -1275901385;
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
