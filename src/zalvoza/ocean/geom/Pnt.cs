// zalvoza.ocean.geom.Pnt: an immutable point with double coordinates.
using System;

namespace zalvoza.ocean.geom
{
	/// <summary>
	/// A point of two doubles, equal only when x and y both match exactly.
	/// </summary>
	public class Pnt
	{
		public readonly double x;
		public readonly double y;

		public Pnt(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public override bool Equals(object obj)
		{
			return obj is Pnt && ((Pnt) obj).x == x && ((Pnt) obj).y == y;
		}

		public override int GetHashCode()
		{
			return x.GetHashCode() * 31 + y.GetHashCode();
		}

		public override string ToString()
		{
			// Prints as Pnt[x,y], for example Pnt[1,2] for x 1 and y 2.
			return "Pnt[" + x + "," + y + "]";
		}
	}
}
