// PDF colour: red, green and blue channels in [0, 255], read from the report's colour strings.
namespace genrap.pdfgenerator.utils
{
	public class Color
	{
		public Color(int red, int green, int blue)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
		}

		/// <summary>
		/// Creates Color from a colour string "#RRGGBB" or one of the names red, green, blue;
		/// anything else gives black.
		/// </summary>
		public static Color create(string color)
		{
			if (color != null && color.Length >= 7 && color[0] == '#')
			{
				int red = System.Convert.ToInt32(color.Substring(1, 2), 16);
				int green = System.Convert.ToInt32(color.Substring(3, 2), 16);
				int blue = System.Convert.ToInt32(color.Substring(5, 2), 16);
				return new Color(red, green, blue);
			}
			string name = color == null ? "" : color.ToLower();
			if (name.Equals("red"))
				return new Color(255, 0, 0);
			if (name.Equals("green"))
				return new Color(0, 255, 0);
			if (name.Equals("blue"))
				return new Color(0, 0, 255);
			return new Color(0, 0, 0);
		}

		public virtual bool eq(Color other)
		{
			return red == other.red && green == other.green && blue == other.blue;
		}

		public readonly int red;
		public readonly int green;
		public readonly int blue;
	}
}
