/*
 * An immutable wrapper around an optional RSImage. setImage builds a new instance instead of
 * changing this one. Equality treats two null images as equal and otherwise delegates to
 * RSImage.eq. The hash is cached lazily, as in Background.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
namespace genrap.geom.clipboard.html.importHtml.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BgImage : ImmObject
    {
        private const int TYPE_HASH = 1465264118;
        private int hash;

        private readonly genrap.reportschema.@base.RSImage image;

        /// <summary>
        /// There is no null check, so a null image is a valid state. Callers read it through
        /// tryGetImage.
        /// </summary>
        private BgImage(genrap.reportschema.@base.RSImage image)
        {
            hash = 0;
            this.image = image;
        }

        public static BgImage create(genrap.reportschema.@base.RSImage imageOrNull)
        {
            return new BgImage(imageOrNull);
        }

        public virtual genrap.reportschema.@base.RSImage tryGetImage()
        {
            return image;
        }

        /// <summary>
        /// Returns a fresh BgImage and leaves the receiver unchanged. Nothing from the receiver is
        /// carried over.
        /// </summary>
        public virtual BgImage setImage(genrap.reportschema.@base.RSImage imageOrNull)
        {
            return new BgImage(imageOrNull);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is BgImage && eq((BgImage)obj);
        }

        public virtual bool eq(BgImage obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqImage(this, obj);
        }

        private static bool eqImage(BgImage o1, BgImage o2)
        {
            genrap.reportschema.@base.RSImage v1 = o1.tryGetImage();
            genrap.reportschema.@base.RSImage v2 = o2.tryGetImage();
            // A null image matches only another null image. Otherwise both must be non-null and
            // RSImage.eq decides.
            bool result;
            if (v1 == null)
                result = v2 == null;
            else
                result = v2 != null && v1.eq(v2);
            
            return result;
        }

        public override System.String ToString()
        {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("image=");
            result.append(tryGetImage());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = TYPE_HASH;
                // The constant -1604979189 is added to the image's hash, or used alone when the
                // image is null, and the result is XORed into TYPE_HASH.
                h ^= image != null ? (image.GetHashCode()) + -1604979189 : -1604979189;
                // 0 is replaced by TYPE_HASH so the cached field never reads as uncomputed.
                hash = h == 0 ? TYPE_HASH : h;
            }

            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
