// Missing type written for the build: the red, green and blue channels (0-255) of a "#rrggbb" colour.
namespace genrap.geom.converter.rtfimport.impl
{
    using System;

    using schema.runtime.datatypes;

    public class RGB : ImmObject
    {
        private readonly int red;
        private readonly int green;
        private readonly int blue;

        private RGB(int red, int green, int blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        public static RGB create(int red, int green, int blue)
        {
            return new RGB(red, green, blue);
        }

        public virtual int getRed()
        {
            return this.red;
        }

        public virtual int getGreen()
        {
            return this.green;
        }

        public virtual int getBlue()
        {
            return this.blue;
        }

        public override bool Equals(Object obj)
        {
            return obj is RGB && ((RGB)obj).red == this.red && ((RGB)obj).green == this.green && ((RGB)obj).blue == this.blue;
        }

        public override int GetHashCode()
        {
            return (this.red << 16) | (this.green << 8) | this.blue;
        }

        public override String ToString()
        {
            return "{red=" + this.red + ", green=" + this.green + ", blue=" + this.blue + "}";
        }
    }
}
