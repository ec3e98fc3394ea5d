// zalvoza.ocean.geom.Rect: an immutable rectangle with double origin and size.
using System;

namespace zalvoza.ocean.geom
{
	/// <summary>
	/// A rectangle stored as origin x, y and size w, h, all doubles; the fields are private and
	/// read through the getters, and Equals compares all four exactly.
	/// </summary>
	public class Rect
	{
		private readonly double x;
		private readonly double y;
		private readonly double w;
		private readonly double h;

		public Rect(double x, double y, double w, double h)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

		public virtual double getX()
		{
			return x;
		}

		public virtual double getY()
		{
			return y;
		}

		public virtual double getWidth()
		{
			return w;
		}

		public virtual double getHeight()
		{
			return h;
		}

		public override bool Equals(object obj)
		{
			Rect r = obj as Rect;
			return r != null && r.x == x && r.y == y && r.w == w && r.h == h;
		}

		public override int GetHashCode()
		{
			// Folds the four hashes in the order x, y, w, h, multiplying by 31 before adding each
			// next one.
			return ((x.GetHashCode() * 31 + y.GetHashCode()) * 31 + w.GetHashCode()) * 31 + h.GetHashCode();
		}

		public override string ToString()
		{
			return "Rect[" + x + "," + y + "," + w + "," + h + "]";
		}
	}
}
