/*
 * Holds the two colors of a gradient as an immutable pair of strings. create and both setters
 * reject null colors, and each setter returns a new Gradient with one color replaced. Colors are
 * compared and hashed with the StringImpl helpers, so two gradients are equal exactly when both
 * strings match slot by slot. Swapping the colors gives an unequal value.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using StringBuffer = java.lang.StringBuffer;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Gradient : ImmObject
    {
        private const int TYPE_HASH = 154295120;
        /// <summary>
        /// Lazily computed hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Color text is stored as given. No format check is made here, so any non-null string is
        /// accepted.
        /// </summary>
        private readonly String color1;
        private readonly String color2;
        
        private Gradient(String color1, String color2)
        {
            hash = 0;
			
            this.color1 = color1;
            this.color2 = color2;
        }
        
        public static Gradient create(String color1, String color2)
        {
            SchemaException.ensure(color1 != null);
            SchemaException.ensure(color2 != null);
            return new Gradient(color1, color2);
        }
        
        public /*virtual*/ String getColor1()
        {
            return this.color1;
        }
        
        public /*virtual*/ String getColor2()
        {
            return this.color2;
        }
        
        public /*virtual*/ Gradient setColor1(String color1)
        {
            SchemaException.ensure(color1 != null);
            // Keeps color2 and replaces color1 in a new instance; the receiver is unchanged.
            return new Gradient(color1, this.color2);
        }
        
        public /*virtual*/ Gradient setColor2(String color2)
        {
            SchemaException.ensure(color2 != null);
            return new Gradient(this.color1, color2);
        }
        
        public override bool Equals(Object obj)
        {
            return ((obj is Gradient) && eq((Gradient)obj)) ? true : false;
        }

        public /*virtual*/ bool eq(Gradient obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object)this == (Object)obj)
            {
                return true;
            }
            // Order matters: color1 is compared with color1 and color2 with color2, so (a, b) and
            // (b, a) are unequal.
            return (eqColor1(this, obj) && eqColor2(this, obj)) ? true : false;
        }

        private static bool eqColor1(Gradient o1, Gradient o2)
        {
            String e1 = o1.getColor1();
            String e2 = o2.getColor1();
            // StringImpl.equals compares string content, so distinct string instances with the
            // same text match.
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : StringImpl.equals(e1, e2))) ? true : false;
        }

        private static bool eqColor2(Gradient o1, Gradient o2)
        {
            String e1 = o1.getColor2();
            String e2 = o2.getColor2();
            return ((e1 == null) ? (e2 == null) : ((e2 == null) ? false : StringImpl.equals(e1, e2))) ? true : false;
        }
        
        public override String ToString()
        {
            StringBuffer result = new StringBuffer();
            
            result.append("{");
            result.append("color1=");
            // Colors are appended unquoted, for example {color1=red, color2=blue}.
            result.append(getColor1());
            result.append(", ");
            result.append("color2=");
            result.append(getColor2());
            result.append("}");
            
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int result1 = TYPE_HASH;
                // The two offsets differ by one. When both colors are the same string, the terms
                // h+c and h+c+1 still differ, so they do not cancel each other in the XOR.
                result1 ^= StringImpl.hashCode(this.color1) + 1615660670;
                result1 ^= StringImpl.hashCode(this.color2) + 1615660671;
                // Caches the hash, replacing a zero with TYPE_HASH.
                this.hash = (result1 == 0) ? TYPE_HASH : result1;
            }
            return this.hash;
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
