/*
 * Holds an immutable pair of long coordinates. Instances come only from create or the two setters.
 * Each setter returns a new Point with one coordinate replaced and leaves the receiver unchanged.
 * eq compares x and then y through static helpers, and ToString renders the pair as {x=...,
 * y=...}.
 */
using schema.runtime.datatypes;

namespace genrap.geom.intf.types
{
	public class Point : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 77292912;
		private int hash;
		private readonly long x;
		private readonly long y;

		private Point(long x, long y)
		{
			hash = 0;
			this.x = x;
			this.y = y;
		}

		public static Point create(long x, long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Point(x, y);
		}

		public virtual long getX()
		{
			return x;
		}

		public virtual long getY()
		{
			return y;
		}

		/// <summary>
		/// Returns a copy instead of mutating, so a Point held elsewhere keeps its value; for
		/// example, setX(7) on a point at (3, 4) yields a new (7, 4) while the original stays (3,
		/// 4).
		/// </summary>
		public virtual Point setX(long x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Point(x, y);
		}

		public virtual Point setY(long y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Point(x, y);
		}

		public override bool Equals(object obj)
		{
			return ((obj is Point) && eq((Point)obj)) ? true : false;
		}

		/// <summary>
		/// Returns false for null and true for the same reference before it reads any coordinates.
		/// Only then does it compare x and y in turn.
		/// </summary>
		public virtual bool eq(Point obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return (eqX(this, obj) && eqY(this, obj)) ? true : false;
		}

		 private static bool eqX(Point o1, Point o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			return ((v1 == v2) ? true : false);
		}

		 private static bool eqY(Point o1, Point o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			return ((v1 == v2) ? true : false);
		}

		public override string ToString()
		{
			var b = new java.lang.StringBuffer();
			b.append("{");
			b.append("x=");
			b.append(getX());
			b.append(", ");
			b.append("y=");
			b.append(getY());
			b.append("}");
			return b.ToString();
		}

		/// <summary>
		/// base.MemberwiseClone yields a shallow copy, so the clone has the same x and y.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
