/*
 * Defines an immutable three-way choice between stretched, centered and tiled positioning. Each
 * choice is one shared instance held in a static field, and the create* methods return that
 * instance instead of allocating a new one. Because the constructor is private, variants 0 to 2
 * are the only values that can exist. Equality and hashing depend only on the variant.
 */
namespace genrap.reportschema.document
{
    public class Positioning : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 733815305;

        /// <summary>
        /// Shared instances for each choice; eq still compares variant numbers, not references.
        /// </summary>
        private static readonly genrap.reportschema.document.Positioning CONST_STRETCHED = new Positioning(0);

        private static readonly genrap.reportschema.document.Positioning CONST_CENTERED = new Positioning(1);

        private static readonly genrap.reportschema.document.Positioning CONST_TILED = new Positioning(2);

        private readonly int variant;

        private Positioning(int variant)
        {
            this.variant = variant;
        }

        public static genrap.reportschema.document.Positioning createStretched()
        {
            return CONST_STRETCHED;
        }

        public static genrap.reportschema.document.Positioning createCentered()
        {
            return CONST_CENTERED;
        }

        public static genrap.reportschema.document.Positioning createTiled()
        {
            return CONST_TILED;
        }

        /// <summary>
        /// Only confirms that the variant is one of the three known ones; any other value throws
        /// through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isStretched())
            {
            }
            else if (isCentered())
            {
            }
            else if (isTiled())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isStretched()
        {
            return (variant == 0);
        }

        public virtual bool isCentered()
        {
            return (variant == 1);
        }

        public virtual bool isTiled()
        {
            return (variant == 2);
        }

        public override string ToString()
        {
            if (isStretched())
            {
                return "stretched";
            }
            else if (isCentered())
            {
                return "centered";
            }
            else if (isTiled())
            {
                return "tiled";
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(genrap.reportschema.document.Positioning obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Null compares unequal; otherwise two instances are equal exactly when their variant
            // numbers match.
            return (variant == obj.variant);
        }

        public override bool Equals(object obj)
        {
            return (obj is genrap.reportschema.document.Positioning && eq((genrap.reportschema.document.Positioning)obj));
        }

        public override int GetHashCode()
        {
            // + binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH:
            // stretched gives 1601 ^ TYPE_HASH, centered gives 1523 ^ TYPE_HASH, and tiled gives
            // 1447 ^ TYPE_HASH.
            return (variant * (variant - 79) + 1601 ^ TYPE_HASH);
        }
    }
}
