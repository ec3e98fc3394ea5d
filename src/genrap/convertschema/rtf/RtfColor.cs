/*
 * Holds an RGB colour as three int components in an immutable object. create and the three set
 * methods build new instances. eq, Equals and GetHashCode all compare or mix the same three
 * fields, so equal colours hash alike. The hash is computed once and kept in the hash field, the
 * only field that can change.
 */
namespace genrap.convertschema.rtf
{
    using System;
    using System.Text;
    
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    public class RtfColor: ImmObject
    {
        private const int TYPE_HASH = -261765249;
        /// <summary>
        /// Cache for GetHashCode; the value 0 means it has not been computed yet.
        /// </summary>
        private int hash;
    
        private readonly int red;
        private readonly int green;
        private readonly int blue;
    
        /// <summary>
        /// Stores the components exactly as passed; no range such as 0 to 255 is imposed here.
        /// </summary>
        private RtfColor(int red, int green, int blue)
        {
            this.hash = 0;
            this.red = red;
            this.green = green;
            this.blue = blue;
        }
    
        public static RtfColor create(int red, int green, int blue)
        {
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            SchemaException.ensure((true));
            return new RtfColor(red, green, blue);
        }
    
        public virtual int getRed()
        {
            return red;
        }
    
        public virtual int getGreen()
        {
            return green;
        }
    
        public virtual int getBlue()
        {
            return blue;
        }
    
        /// <summary>
        /// Returns a new colour with only red replaced; the receiver does not change.
        /// </summary>
        public virtual RtfColor setRed(int red)
        {
            SchemaException.ensure((true));
            return new RtfColor(red, this.green, this.blue);
        }
    
        public virtual RtfColor setGreen(int green)
        {
            SchemaException.ensure((true));
            return new RtfColor(this.red, green, this.blue);
        }
    
        public virtual RtfColor setBlue(int blue)
        {
            SchemaException.ensure((true));
            return new RtfColor(this.red, this.green, blue);
        }
    
        public override Boolean Equals(object obj)
        {
            return obj is RtfColor &&
                   eq((RtfColor) obj);
        }
    
        /// <summary>
        /// Checks red, then green, then blue, and returns false at the first component that
        /// differs.
        /// </summary>
        public virtual Boolean eq(RtfColor obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqRed(this, obj) &&
                   eqGreen(this, obj) &&
                   eqBlue(this, obj);
        }
    
        private static Boolean eqRed(RtfColor o1, RtfColor o2)
        {
            int a = o1.getRed();
            int b = o2.getRed();
            return (a == b);
        }
    
        private static Boolean eqGreen(RtfColor o1, RtfColor o2)
        {
            int a = o1.getGreen();
            int b = o2.getGreen();
            return (a == b);
        }
    
        private static Boolean eqBlue(RtfColor o1, RtfColor o2)
        {
            int a = o1.getBlue();
            int b = o2.getBlue();
            return (a == b);
        }
    
        /// <summary>
        /// Produces text such as {red=255, green=0, blue=0}.
        /// </summary>
        public override String ToString()
        {
            StringBuilder buf = new StringBuilder();
            buf.Append("{");
            buf.Append("red=");
            buf.Append(this.getRed());
            buf.Append(", ");
            buf.Append("green=");
            buf.Append(this.getGreen());
            buf.Append(", ");
            buf.Append("blue=");
            buf.Append(this.getBlue());
            buf.Append("}");
            return buf.ToString();
        }
    
        public override int GetHashCode()
        {
            if (this.hash == 0) {
                int r = RtfColor.TYPE_HASH;
                // Each component gets a different offset before the XOR, so the three channels do
                // not enter the hash in the same way; for example, red 0 contributes 1227387201
                // and red 1 contributes 1227387202.
                r ^= (this.red + 1227387201);
                r ^= (this.green + -1606673485);
                r ^= (this.blue + -606171734);
                // A zero mix is replaced by TYPE_HASH so that 0 stays free as the "not computed"
                // marker.
                this.hash = (r != 0 ? r : TYPE_HASH);
            }
            return this.hash;
        }
    }
}
