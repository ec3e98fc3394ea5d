// J# runtime replacement (stand-in for vjslib): java.awt.Rectangle (the public x, y, width, height fields).

namespace java.awt
{
	public class Rectangle
	{
		public int x;
		public int y;
		public int width;
		public int height;

		public Rectangle()
		{
		}

		public Rectangle(int x, int y, int width, int height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override bool Equals(object obj)
		{
			Rectangle r = obj as Rectangle;
			return r != null && x == r.x && y == r.y && width == r.width && height == r.height;
		}

		public override int GetHashCode()
		{
			// Hash values differ from Java's, which mixes the double bit patterns of the four
			// coordinates.
			return ((x * 31 + y) * 31 + width) * 31 + height;
		}

		public override string ToString()
		{
			return "java.awt.Rectangle[x=" + x + ",y=" + y + ",width=" + width + ",height=" + height + "]";
		}
	}
}
