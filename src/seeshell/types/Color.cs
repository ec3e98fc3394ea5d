/*
 * Holds an immutable color value with two cases: transparent, with no payload and shared as one
 * static instance, and rgb, which wraps a non-null RGBColor. The variant tag is 0 for transparent
 * and 1 for rgb, and it selects the branch in the predicates, the accessor, matching, the text
 * form, equality and the hash. Callers build instances either by passing a ready RGBColor to
 * createRgb or by passing components to mkRgb, which forwards to createRgb. The hash is computed
 * once, then cached.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using System;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Color : ImmObject
    {
        
        /// <summary>
        /// XORed into the hash of the payload-free case, and stored in place of a computed 0 so
        /// that the cache can use 0 as "unset".
        /// </summary>
        private const int TYPE_HASH = 65290051;
        
        /// <summary>
        /// Hash cache; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The shared transparent instance. Its value is null, so every transparent color is equal
        /// to every other.
        /// </summary>
        private static readonly Color CONST_TRANSPARENT = new Color(0);
        
        private readonly int variant;
        
        private readonly object value;
        
        private Color(int variant)
        {
			this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private Color(int variant, object value)
        {
			this.hash = 0;
            // The rgb case must carry a color; only the one-argument constructor leaves value
            // null.
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static Color createTransparent()
        {
            return Color.CONST_TRANSPARENT;
        }
        
        public static Color createRgb(RGBColor value)
        {
            return new Color(1, ((object)(value)));
        }
        
        /// <summary>
        /// Builds the RGBColor through RGBColor.create and then wraps it. Whatever RGBColor.create
        /// accepts or rejects decides which r, g and b values are allowed.
        /// </summary>
        public static Color mkRgb(int r, int g, int b)
        {
            return Color.createRgb(RGBColor.create(r, g, b));
        }
        
        public virtual bool isTransparent()
        {
            return (this.variant == 0);
        }
        
        public virtual bool isRgb()
        {
            return (this.variant == 1);
        }
        
        public virtual RGBColor asRgb()
        {
            // Guarded by isRgb, so transparent colors go through SchemaException.ensure instead of
            // yielding the null payload.
            SchemaException.ensure(this.isRgb());
            return ((RGBColor)(this.value));
        }
        
        public virtual void match()
        {
            if (this.isTransparent())
            {
                return;
            }
            if (this.isRgb())
            {
                return;
            }
            // Reached only for a tag other than 0 or 1, which no factory here creates.
            throw Err.errM(((Color)(this)));
        }
        
        public virtual void matchUnpack()
        {
            if (this.isTransparent())
            {
                return;
            }
            else
            {
                if (this.isRgb())
                {
                    // Reads the payload through the guarded accessor; the result is not kept.
                    this.asRgb();
                    return;
                }
                else
                {
                    throw Err.errM(((Color)(this)));
                }
            }
        }
        
        public override string ToString()
        {
            if (this.isTransparent())
            {
                return "transparent";
            }
            else
            {
                if (this.isRgb())
                {
                    // The RGBColor's own text goes between "rgb(" and ")".
                    return new StringBuffer().append("rgb(").append(((object)(this.asRgb()))).append(")").ToString();
                }
                else
                {
                    throw SchemaException.err();
                }
            }
        }
        
        public virtual bool eq(Color obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if ((this == obj))
            {
                return true;
            }
            if ((this.variant == obj.variant))
            {
                // With the same tag, two transparent values (both null) are equal, and two rgb
                // values are compared with RGBColor's Equals.
                return ((this.value == null) 
                            ? (obj.value == null) 
                            : ((obj.value != null) 
                                && this.value.Equals(obj.value)));
            }
            return false;
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is Color) 
                        && this.eq(((Color)(obj))));
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Worked seeds: transparent gives 0*(0-79)+1601 = 1601, and rgb gives
                // 1*(1-79)+1601 = 1523.
                int result = ((((int)(this.variant)) * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null))
                {
                    object valueObj = this.value;
                    // An RGBColor is not a string, so rgb payloads take the ObjectImpl.hashCode
                    // branch.
                    result = (result ^ ((valueObj is string) 
                                ? StringImpl.hashCode(((string)(valueObj))) 
                                : ObjectImpl.hashCode(valueObj)));
                }
                else
                {
                    // Transparent has no payload, so the type constant is mixed in instead.
                    result = (result ^ Color.TYPE_HASH);
                }
                // A 0 result is replaced so that the cache is not mistaken for unset and
                // recomputed on each call.
                this.hash = ((result != 0) 
                            ? result 
                            : Color.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
