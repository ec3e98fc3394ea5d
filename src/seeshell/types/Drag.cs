/*
 * Holds a three-valued immutable choice (left, right or none), with each case kept as one static
 * instance so that the factories never allocate. Every method branches on the integer variant tag.
 * Equality compares only that tag, and the hash is recomputed on each call because there is no
 * cache field.
 */
namespace seeshell.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Drag : ImmObject
    {
        
        /// <summary>
        /// XORed into every hash this type returns.
        /// </summary>
        private const int TYPE_HASH = 2138452;
        
        /// <summary>
        /// Tags 0, 1 and 2 on these three instances are exactly what isLeft, isRight and isNone
        /// test.
        /// </summary>
        private static readonly Drag CONST_LEFT = new Drag(0);
        
        private static readonly Drag CONST_RIGHT = new Drag(1);
        
        private static readonly Drag CONST_NONE = new Drag(2);
        
        private readonly int variant;
        
        private Drag(int variant)
        {
            this.variant = variant;
        }
        
        public static Drag createLeft()
        {
            return Drag.CONST_LEFT;
        }
        
        public static Drag createRight()
        {
            return Drag.CONST_RIGHT;
        }
        
        public static Drag createNone()
        {
            return Drag.CONST_NONE;
        }
        
        public virtual void match()
        {
            if (this.isLeft())
            {
                return;
            }
            if (this.isRight())
            {
                return;
            }
            if (this.isNone())
            {
                return;
            }
            // Reached only for a tag outside 0 to 2, which none of the shared instances has.
            throw Err.errM(((Drag)(this)));
        }
        
        public virtual bool isLeft()
        {
            return (this.variant == 0);
        }
        
        public virtual bool isRight()
        {
            return (this.variant == 1);
        }
        
        public virtual bool isNone()
        {
            return (this.variant == 2);
        }
        
        public override string ToString()
        {
            if (this.isLeft())
            {
                return "left";
            }
            else
            {
                if (this.isRight())
                {
                    return "right";
                }
                else
                {
                    if (this.isNone())
                    {
                        return "none";
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }
        }
        
        public virtual bool eq(Drag obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // With no payload, matching tags is the whole test, so two instances with the same tag
            // count as equal even when they are different objects.
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj)
        {
            return ((obj is Drag) 
                        && this.eq(((Drag)(obj))));
        }
        
        public override int GetHashCode()
        {
            // Worked seeds: left gives 1601, right gives 1*(1-79)+1601 = 1523, and none gives
            // 2*(2-79)+1601 = 1447. Each seed is then XORed with TYPE_HASH.
            int result = ((((int)(this.variant)) * (this.variant - 79)) 
                        + 1601);
            result = (result ^ Drag.TYPE_HASH);
            return result;
        }
    }
}
