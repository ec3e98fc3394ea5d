/*
 * Represents a background as a tagged union holding exactly one of three kinds: a solid fill
 * (Color), a gradient fill (Gradient) or an image background (RSWallpaper). The private
 * constructor pairs a variant tag with its payload and refuses a null payload; the three create
 * factories are its only callers, and they fix the tag at 0, 1 or 2. Callers test the kind with an
 * is method and then read the payload with the matching as method, which checks the tag first.
 * Equality, hashing and ToString all branch on the same tag.
 */
namespace genrap.geom.geom_doc
{
    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
#pragma warning disable 108  // Disable warning about hiding 'inherited' members.
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomBackgroundStyle : ImmObject
    {
        /// <summary>
        /// Tag values are 0 for solid fill, 1 for gradient fill and 2 for image background; each is
        /// method compares against one of them.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload whose runtime type follows the tag; the as methods cast it back, so tag and
        /// stored type must always agree.
        /// </summary>
        private readonly System.Object value;
        private const int TYPE_HASH = -1363105241;
        private int hash = 0;
        private GeomBackgroundStyle(int variant, System.Object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static GeomBackgroundStyle createSolidFill(Color value)
        {
            return new GeomBackgroundStyle(0, value);
        }
        public static GeomBackgroundStyle createGradientFill(Gradient value)
        {
            return new GeomBackgroundStyle(1, value);
        }
        public static GeomBackgroundStyle createImageBackground(RSWallpaper value)
        {
            return new GeomBackgroundStyle(2, value);
        }
        /// <summary>
        /// Builds the RSWallpaper from image, positioning and regions first, then stores it as
        /// variant 2 through createImageBackground.
        /// </summary>
        public static GeomBackgroundStyle mkImageBackground(RSImage image, Positioning positioning, ImageRgns regions)
        {
            return createImageBackground(RSWallpaper.create(image, positioning, regions));
        }
        public virtual System.Boolean isSolidFill()
        {
            return variant == 0;
        }
        public virtual bool isGradientFill()
        {
            return variant == 1;
        }
        public virtual bool isImageBackground()
        {
            return variant == 2;
        }
        /// <summary>
        /// The ensure on the tag comes before the cast, so a call that does not match the current
        /// kind meets that check instead of the cast.
        /// </summary>
        public virtual Color asSolidFill()
        {
            SchemaException.ensure(isSolidFill());
            return (Color) value;
        }
        public virtual Gradient asGradientFill()
        {
            SchemaException.ensure(isGradientFill());
            return (Gradient) value;
        }
        public virtual RSWallpaper asImageBackground()
        {
            SchemaException.ensure(isImageBackground());
            return (RSWallpaper) value;
        }
        // Pattern matching
        public virtual void match()
        {
            if (isSolidFill())
            {
            }
            else if (isGradientFill())
            {
            }
            else if (isImageBackground())
            {
            }
            else
                throw Err.errM(this);
        }
        // Pattern matching with parameter unpacking
        public virtual void matchUnpack()
        {
            // Each branch calls the as method for the tag it has just tested, so that method's
            // ensure holds; the payload is read and then discarded.
            if (isSolidFill())  // Pattern matching
                asSolidFill();
            else if (isGradientFill())  // Pattern matching
                asGradientFill();
            else if (isImageBackground())  // Pattern matching
                asImageBackground();
            else
                throw Err.errM(this);
        }
        /// <summary>
        /// Prints kind(payload), for example solidFill(...) for variant 0, with the payload in its
        /// own string form.
        /// </summary>
        public override System.String ToString()
        {
            if (isSolidFill())  // Pattern matching
                return new java.lang.StringBuffer().append("solidFill(").append(asSolidFill()).append(")").ToString();
            else if (isGradientFill())  // Pattern matching
                return new java.lang.StringBuffer().append("gradientFill(").append(asGradientFill()).append(")").ToString();
            else if (isImageBackground())  // Pattern matching
                return new java.lang.StringBuffer().append("imageBackground(").append(asImageBackground()).append(")").ToString();
            else
                throw SchemaException.err();
        }
        public virtual bool eq(GeomBackgroundStyle obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // Equal only when the tags match and the payloads are equal by Equals, so a solid fill
            // never equals a gradient even if their payloads compared equal.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        public override bool Equals(System.Object obj)
        {
            return obj is GeomBackgroundStyle && eq((GeomBackgroundStyle) obj);
        }
        public override System.Int32 GetHashCode()
        {
            if (hash == 0)
            {
                // Mixes the tag into the seed: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2
                // gives 2*(2-79)+1601 = 1447, before the payload's hash is XORed in.
                int variantH = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                    variantH ^= this.value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value);
                else
                    variantH ^= TYPE_HASH;
                // Zero marks the cache as empty, so a computed zero is stored as TYPE_HASH;
                // otherwise such a value would be recomputed on every call.
                hash = variantH != 0 ? variantH : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
#pragma warning restore 108
}
