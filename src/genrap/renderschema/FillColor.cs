/*
 * Represents a fill as one of three alternatives, tagged by an integer variant and held in a
 * single object field. The create factories choose the tag, mkAlphaColor and mkGradient build the
 * payload first, and the private constructor checks the payload for null. Callers test the tag
 * with an is method and then read the payload with the matching as method, which checks the tag
 * before casting. Equality compares tag and payload, and the hash is cached after first use.
 */
namespace genrap.renderschema
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Text;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    // Implements class FillColor
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FillColor : schema.runtime.datatypes.ImmObject
    {
        
        private const int TYPE_HASH = 862086016;
        
        private int hash;
        
        /// <summary>
        /// 0 means a plain color string, 1 an AlphaColor and 2 a Gradient, as set by the three
        /// create factories.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Typed only as object; the as methods cast it back according to variant.
        /// </summary>
        private readonly object value;
        
        private FillColor(int variant, object value)
        {
            this.hash = 0;
            // The null check on the payload lives here, so it covers every factory.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static FillColor createColor(string value)
        {
            return new FillColor(0, value);
        }
        
        public static FillColor createAlphaColor(AlphaColor value)
        {
            return new FillColor(1, value);
        }
        
        public static FillColor createGradient(Gradient value)
        {
            return new FillColor(2, value);
        }
        
        public static FillColor mkAlphaColor(string color, int alpha)
        {
            return FillColor.createAlphaColor(AlphaColor.create(color, alpha));
        }
        
        public static FillColor mkGradient(string color1, string color2, Rect rect)
        {
            return FillColor.createGradient(Gradient.create(color1, color2, rect));
        }
        
        public virtual bool isColor()
        {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// The tag is checked through ensure before the cast, so reading a payload under the wrong
        /// tag is caught there rather than by the cast. The same pattern holds for asAlphaColor and
        /// asGradient.
        /// </summary>
        public virtual string asColor()
        {
            schema.runtime.err.SchemaException.ensure(this.isColor());
            return ((string)(this.value));
        }
        
        public virtual bool isAlphaColor()
        {
            return (this.variant == 1);
        }
        
        public virtual AlphaColor asAlphaColor()
        {
            schema.runtime.err.SchemaException.ensure(this.isAlphaColor());
            return ((AlphaColor)(this.value));
        }
        
        public virtual bool isGradient()
        {
            return (this.variant == 2);
        }
        
        public virtual Gradient asGradient()
        {
            schema.runtime.err.SchemaException.ensure(this.isGradient());
            return ((Gradient)(this.value));
        }
        
        /// <summary>
        /// Tests the tags in order 0, 1, 2 with empty branches. The only effect is throwing the
        /// result of Err.errM when variant matches none of them.
        /// </summary>
        public virtual void match()
        {
            if (this.isColor())
            {
            }
            else
            {
                if (this.isAlphaColor())
                {
                }
                else
                {
                    if (this.isGradient())
                    {
                    }
                    else
                    {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Calls the matching as method and discards its result, so beyond the dispatch the only
        /// effect is that method's tag check.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isColor())
            {
                this.asColor();
            }
            else
            {
                if (this.isAlphaColor())
                {
                    this.asAlphaColor();
                }
                else
                {
                    if (this.isGradient())
                    {
                        this.asGradient();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps the payload's own text in the tag name; for example, createColor("red") renders as
        /// color(red). A variant outside 0 to 2 throws what SchemaException.err returns.
        /// </summary>
        public override string ToString()
        {
            if (this.isColor())
            {
                return new StringBuilder().Append("color(").Append(this.asColor()).Append(")").ToString();
            }
            if (this.isAlphaColor())
            {
                return new StringBuilder().Append("alphaColor(").Append(this.asAlphaColor()).Append(")").ToString();
            }
            if (this.isGradient())
            {
                return new StringBuilder().Append("gradient(").Append(this.asGradient()).Append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Fills with different tags are never equal. With the same tag, color strings use string
        /// equality, while AlphaColor and Gradient payloads use their own Equals.
        /// </summary>
        public virtual bool eq(FillColor obj)
        {
            if ((obj == null))
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if ((this.variant != obj.variant))
            {
                return false;
            }
            if ((this.value == null))
            {
                return (obj.value == null);
            }
            return ((obj.value != null) 
                        && this.value.Equals(obj.value));
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is FillColor) 
                        && this.eq(((FillColor)(obj))));
        }
        
        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // The seed depends only on the tag: variant 0 gives 0*(0-79)+1601 = 1601, 1 gives
                // 1*(1-79)+1601 = 1523, and 2 gives 2*(2-79)+1601 = 1447.
                int hash = ((this.variant * (this.variant - 79)) 
                            + 1601);
                if ((this.value != null))
                {
                    int h1 = hash;
                    object o1 = this.value;
                    // The seed is XORed with the payload hash. String payloads are hashed with
                    // StringImpl.hashCode, and other payloads with ObjectImpl.hashCode.
                    hash = (h1 
                                ^ ((o1 is string) ? StringImpl.hashCode(((string)(o1))) : ObjectImpl.hashCode(o1)));
                }
                else
                {
                    hash ^= FillColor.TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so the cached field is nonzero after the
                // first call and later calls skip recomputation.
                this.hash = ((hash != 0) ? hash : FillColor.TYPE_HASH);
            }
            return this.hash;
        }

        /// <summary>
        /// Makes a shallow copy through base.MemberwiseClone after the ObjectImpl.clone call. The
        /// copy keeps the same variant, shares the payload reference and carries over the cached
        /// hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
