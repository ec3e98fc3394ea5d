// zalvoza.ocean.geom.DimInt: an immutable int size.
using System;

namespace zalvoza.ocean.geom
{
	public class DimInt
	{
		public readonly int width;
		public readonly int height;

		public DimInt(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override bool Equals(object obj)
		{
			// Only a DimInt with the same width and height is equal. An instance of a subclass
			// also passes the is test.
			return obj is DimInt && ((DimInt) obj).width == width && ((DimInt) obj).height == height;
		}

		public override int GetHashCode()
		{
			// For example, width 2 and height 3 give 2*31+3 = 65.
			return width * 31 + height;
		}

		public override string ToString()
		{
			return "DimInt[" + width + "," + height + "]";
		}
	}
}
