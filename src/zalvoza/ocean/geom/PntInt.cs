// zalvoza.ocean.geom.PntInt: an immutable point with int coordinates.
using System;

namespace zalvoza.ocean.geom
{
	public class PntInt
	{
		public static readonly PntInt ZERO = new PntInt(0, 0);

		public readonly int x;
		public readonly int y;

		public PntInt(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public virtual int getX()
		{
			return x;
		}

		public virtual int getY()
		{
			return y;
		}

		/// <summary>
		/// The point moved by a size: (2,3) plus 4x5 gives (6,8).
		/// </summary>
		public virtual PntInt add(DimInt d)
		{
			return new PntInt(x + d.width, y + d.height);
		}

		public override bool Equals(object obj)
		{
			return obj is PntInt && ((PntInt) obj).x == x && ((PntInt) obj).y == y;
		}

		public override int GetHashCode()
		{
			return x * 31 + y;
		}

		public override string ToString()
		{
			return "PntInt[" + x + "," + y + "]";
		}
	}
}
