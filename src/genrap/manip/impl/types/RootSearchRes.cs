/*
 * Carries the outcome of a root search: a required next LinkPath and an optional boxed stack
 * position, where null means no position. Only nextPath is checked for null, in create and in its
 * setter. Equality compares the path by eq and the position by value, treating two nulls as equal.
 * The hash covers both parts and is cached.
 */
using genrap.odl.intf.types.expr;
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootSearchRes : ImmObject
	{
		private const int TYPE_HASH = -572602634;
		private int hash;
		private readonly LinkPath nextPath;
		/// <summary>
		/// This is a java.lang.Integer rather than an int, so it can be null; tryGetNextStackPos
		/// passes that null through to callers.
		/// </summary>
		private readonly Integer nextStackPos;
		private RootSearchRes(LinkPath nextPath, Integer nextStackPos)
		{
			this.hash = 0;
			this.nextPath = nextPath;
			this.nextStackPos = nextStackPos;
		}
		/// <summary>
		/// The OrNull suffix marks the second argument as optional; no range check is made on a
		/// non-null position.
		/// </summary>
		public static RootSearchRes create(LinkPath nextPath, Integer nextStackPosOrNull)
		{
			SchemaException.ensure(nextPath != null);
			return new RootSearchRes(nextPath, nextStackPosOrNull);
		}
		public virtual LinkPath getNextPath()
		{
			return nextPath;
		}
		public virtual Integer tryGetNextStackPos()
		{
			return nextStackPos;
		}
		public virtual RootSearchRes setNextPath(LinkPath nextPath)
		{
			SchemaException.ensure(nextPath != null);
			return new RootSearchRes(nextPath, nextStackPos);
		}
		/// <summary>
		/// Unlike setNextPath, this performs no check, so it can clear the position by passing
		/// null.
		/// </summary>
		public virtual RootSearchRes setNextStackPos(Integer nextStackPosOrNull)
		{
			return new RootSearchRes(nextPath, nextStackPosOrNull);
		}
		public override bool Equals(object obj)
		{
			return (obj is RootSearchRes) ? this.eq((RootSearchRes)obj) : false;
		}
		public virtual bool eq(RootSearchRes obj)
		{
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			bool eqNextPath = RootSearchRes.eqNextPath(this, obj);
			bool eqNextStackPos = RootSearchRes.eqNextStackPos(this, obj);
			return eqNextPath && eqNextStackPos;
		}
		private static bool eqNextPath(RootSearchRes o1, RootSearchRes o2)
		{
			LinkPath v1 = o1.getNextPath();
			LinkPath v2 = o2.getNextPath();
			return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		}
		private static bool eqNextStackPos(RootSearchRes o1, RootSearchRes o2)
		{
			Integer v1 = o1.tryGetNextStackPos();
			Integer v2 = o2.tryGetNextStackPos();
			// The casts to object make the null tests compare references rather than use any
			// operator the type defines. Two nulls are equal, a null and a value are not, and two
			// values are equal through Integer.Equals.
			return (object)v1 == null ? (object)v2 == null : (object)v2 != null && v1.Equals((object)v2);
		}
		public override string ToString()
		{
			StringBuffer s = new StringBuffer();
			s.append("{");
			s.append("nextPath=");
			s.append((object)this.getNextPath());
			s.append(", ");
			s.append("nextStackPos=");
			s.append((object)this.tryGetNextStackPos());
			s.append("}");
			return s.ToString();
		}
		/// <summary>
		/// A null position contributes just the constant offset, while a value adds its hash to
		/// that offset, so null and non-null positions usually hash differently. A mixed result of
		/// 0 is stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (nextPath).GetHashCode() + -75110648;
				h ^= ((object)nextStackPos != null) ? (nextStackPos).GetHashCode() + 1826907151 : 1826907151;
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
