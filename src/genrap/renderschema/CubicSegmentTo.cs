/*
 * Holds a cubic segment as six long coordinates in an immutable value object. create and the six
 * setters all go through the private constructor, so a setter yields a fresh copy with one
 * coordinate replaced. eq compares the coordinates one by one, and Equals wraps it for any object.
 * GetHashCode folds the coordinates into TYPE_HASH in field order and caches the result in hash,
 * which stays valid because no coordinate changes after construction. ToString renders all six
 * fields in the same order.
 */
using System;
using OC = com.ms.vjsharp.cor;
using VJ = com.ms.vjsharp;
namespace genrap.renderschema
{
	/// <summary>
	/// A cubic segment given as three points: (x1,y1), (x2,y2), (x3,y3), with fields compared in
	/// that order.
	/// </summary>
	[OC.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CubicSegmentTo : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1316035324;

		/// <summary>
		/// Cached hash code, computed from the coordinates on first use by GetHashCode; 0 means
		/// not yet computed.
		/// </summary>
		private int hash;
		/// <summary>
		/// Set only in the constructor; this immutability is what lets the cached hash never go
		/// stale.
		/// </summary>
		private readonly long x1;
		private readonly long y1;
		private readonly long x2;
		private readonly long y2;
		private readonly long x3;
		private readonly long y3;

		/// <summary>
		/// Resets hash to 0 so every new instance, including each setter's copy, computes its own
		/// hash instead of inheriting one.
		/// </summary>
		private CubicSegmentTo(long x1, long y1, long x2, long y2, long x3, long y3)
		{
			this.hash = 0;
			this.x1 = x1;
			this.y1 = y1;
			this.x2 = x2;
			this.y2 = y2;
			this.x3 = x3;
			this.y3 = y3;
		}

		public static CubicSegmentTo create(long x1, long y1, long x2, long y2, long x3, long y3)
		{
			// Every check here always passes; all six coordinates accept any long.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(x1, y1, x2, y2, x3, y3);
		}

		public virtual long getX1() { return this.x1; }
		public virtual long getY1() { return this.y1; }
		public virtual long getX2() { return this.x2; }
		public virtual long getY2() { return this.y2; }
		public virtual long getX3() { return this.x3; }
		public virtual long getY3() { return this.y3; }

		/// <summary>
		/// Each setX/setY copies the other five fields unchanged into a new instance.
		/// </summary>
		public virtual CubicSegmentTo setX1(long x1)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(x1, this.y1, this.x2, this.y2, this.x3, this.y3);
		}

		public virtual CubicSegmentTo setY1(long y1)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(this.x1, y1, this.x2, this.y2, this.x3, this.y3);
		}

		public virtual CubicSegmentTo setX2(long x2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(this.x1, this.y1, x2, this.y2, this.x3, this.y3);
		}

		public virtual CubicSegmentTo setY2(long y2)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(this.x1, this.y1, this.x2, y2, this.x3, this.y3);
		}

		public virtual CubicSegmentTo setX3(long x3)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(this.x1, this.y1, this.x2, this.y2, x3, this.y3);
		}

		public virtual CubicSegmentTo setY3(long y3)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new CubicSegmentTo(this.x1, this.y1, this.x2, this.y2, this.x3, y3);
		}

		public override bool Equals(Object obj)
		{
			// A null or any non-CubicSegmentTo argument fails the is test and gives false without
			// calling eq.
			return (obj is CubicSegmentTo) && (this.eq((CubicSegmentTo)obj));
		}

		public override int GetHashCode()
		{
			// A hash that happens to compute to exactly 0 is never seen as cached, so it is
			// recomputed on each call; the value returned is the same.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// Multiplying by 31 before each add makes field order matter: x1=1, y1=0 and x1=0,
				// y1=1 give different results, since the first contributes 31 after the y1 step
				// and the second adds 1. Int overflow wraps in the default unchecked context.
				h = h * 31 + this.x1.GetHashCode();
				h = h * 31 + this.y1.GetHashCode();
				h = h * 31 + this.x2.GetHashCode();
				h = h * 31 + this.y2.GetHashCode();
				h = h * 31 + this.x3.GetHashCode();
				h = h * 31 + this.y3.GetHashCode();
				this.hash = h;
			}
			return this.hash;
		}

		public virtual bool eq(CubicSegmentTo obj)
		{
			if (obj == null) { return false; }
			// The same reference short-circuits to true without reading any coordinate.
			if ((Object)this == (Object)obj) { return true; }

			// The && chain stops at the first coordinate that differs, so x1 is compared first.
			return eqX1(this, obj) &&
					eqY1(this, obj) &&
					eqX2(this, obj) &&
					eqY2(this, obj) &&
					eqX3(this, obj) &&
					eqY3(this, obj);
		}

		private static bool eqX1(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getX1();
			long c2 = o2.getX1();

			return (c1 == c2);
		}

		private static bool eqY1(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getY1();
			long c2 = o2.getY1();

			return (c1 == c2);
		}

		private static bool eqX2(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getX2();
			long c2 = o2.getX2();

			return (c1 == c2);
		}

		private static bool eqY2(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getY2();
			long c2 = o2.getY2();

			return (c1 == c2);
		}

		private static bool eqX3(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getX3();
			long c2 = o2.getX3();

			return (c1 == c2);
		}

		private static bool eqY3(CubicSegmentTo o1, CubicSegmentTo o2)
		{
			long c1 = o1.getY3();
			long c2 = o2.getY3();

			return (c1 == c2);
		}

		/// <summary>
		/// Gives text such as {x1=0, y1=0, x2=5, y2=5, x3=10, y3=0}.
		/// </summary>
		public override String ToString()
		{
			// append(long) writes each coordinate in decimal, with a leading minus sign for
			// negative values.
			java.lang.StringBuffer str = new java.lang.StringBuffer();
			str.append("{");
			str.append("x1=");
			str.append(this.getX1());
			str.append(", ");
			str.append("y1=");
			str.append(this.getY1());
			str.append(", ");
			str.append("x2=");
			str.append(this.getX2());
			str.append(", ");
			str.append("y2=");
			str.append(this.getY2());
			str.append(", ");
			str.append("x3=");
			str.append(this.getX3());
			str.append(", ");
			str.append("y3=");
			str.append(this.getY3());
			str.append("}");
			return str.ToString();
		}

		[OC.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[OC.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			VJ.lang.ObjectImpl.clone(this);

			// The shallow copy also carries the cached hash, which stays correct because the
			// copied coordinates are identical.
			return base.MemberwiseClone();
		}
	}
}
