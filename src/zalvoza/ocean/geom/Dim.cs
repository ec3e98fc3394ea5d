// zalvoza.ocean.geom.Dim: an immutable size with double width and height.
using System;

namespace zalvoza.ocean.geom
{
	/// <summary>
	/// A size of two doubles, compared by the exact value of both width and height.
	/// </summary>
	public class Dim
	{
		public readonly double width;
		public readonly double height;

		public Dim(double width, double height)
		{
			this.width = width;
			this.height = height;
		}

		public override bool Equals(object obj)
		{
			return obj is Dim && ((Dim) obj).width == width && ((Dim) obj).height == height;
		}

		public override int GetHashCode()
		{
			// Combines the two field hashes as width's times 31 plus height's, matching the fields
			// Equals compares.
			return width.GetHashCode() * 31 + height.GetHashCode();
		}

		public override string ToString()
		{
			return "Dim[" + width + "," + height + "]";
		}
	}
}
