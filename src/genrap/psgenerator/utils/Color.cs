using com.ms.vjsharp.util;
using com.ms.vjsharp.lang;
using genrap.pdfgenerator.utils;
using System;

namespace genrap.psgenerator.utils
{
    /// <summary>
    /// Channels are stored as fractions in [0, 1], ready for the RGB string.
    /// </summary>
    public class Color
    {
        /// <param name="red">in range [0, 255]</param>
        /// <param name="green">in range [0, 255]</param>
        /// <param name="blue">in range [0, 255]</param>
        public Color(int red, int green, int blue)
        {
            // Example: a channel value of 128 becomes 128 / 255, about 0.502.
            this.red = red / 255.0;
            this.green = green / 255.0;
            this.blue = blue / 255.0;
        }

        /// <summary>
        /// Creates Color from color String with format:
        ///  - #RRGGBB
        ///  - red
        ///  - blue,
        ///  - green
        /// </summary>
        public static Color create(String color)
        {
            // A '#' string needs six hex digits after the '#'. Shorter input makes Substring
            // throw, and non-hex digits make parseInt throw.
            if (color[0] == '#')
            {
                int red = java.lang.Integer.parseInt(color.Substring(1, 2), 16);
                int green = java.lang.Integer.parseInt(color.Substring(3, 2), 16);
                int blue = java.lang.Integer.parseInt(color.Substring(5, 2), 16);
                return new Color(red, green, blue);
            }

            // Names match case-insensitively, and any other name yields black.
            if (color.ToLower().Equals("red"))
                return new Color(255, 0, 0);
            if (color.ToLower().Equals("blue"))
                return new Color(0, 0, 255);
            if (color.ToLower().Equals("green"))
                return new Color(0, 255, 0);

            return new Color(0, 0, 0);
        }

        /// <summary>
        /// Is rgb of this equal to rgb of other.
        /// </summary>
        public virtual bool eq(Color other)
        {
            // The comparison is exact on doubles. Equal integer inputs always give equal
            // fractions.
            return !(this.red != other.red || this.green != other.green || this.blue != other.blue);
        }

        /// <returns>
        /// RGB String, e.g. "1 0.3 0.4", where each RGB value is in range [0,1].
        /// </returns>
        public virtual String toRGBString()
        {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append(TextUtils.roundNumber(red)).append(' ');
            buffer.append(TextUtils.roundNumber(green)).append(' ');
            buffer.append(TextUtils.roundNumber(blue));
            return buffer.ToString();
        }

        public readonly double red;
        public readonly double green;
        public readonly double blue;
    }
}
