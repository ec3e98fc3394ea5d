/*
 * An immutable value that holds either a Color (variant 0) or a BgImage (variant 1) in one untyped
 * field, with the variant number recording which it is. The factories set the variant, the is*
 * methods test it, and the as* methods check it before casting. Equality compares the variant and
 * then the held value. The hash is computed on first use and cached.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.geom.clipboard.html.importHtml.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Background : ImmObject
    {
        private const int TYPE_HASH = 733815303;
        /// <summary>
        /// Cached hash, where 0 means "not computed yet". GetHashCode never stores 0, so a cached
        /// value is never mistaken for a missing one.
        /// </summary>
        private int hash;

        private readonly int variant;
        private readonly System.Object value;

        /// <summary>
        /// Both factories pass through here, so a null Color or a null BgImage is rejected with a
        /// SchemaException and every instance holds a non-null value.
        /// </summary>
        private Background(int variant, System.Object value)
        {
            hash = 0;
            {
                bool result = value != null;
                SchemaException.ensure(result);
            }
            this.variant = variant;
            this.value = value;
        }

        public static Background createBgColor(genrap.reportschema.@base.Color value)
        {
            return new Background(0, value);
        }

        public static Background createBgImage(BgImage value)
        {
            return new Background(1, value);
        }

        /// <summary>
        /// Unlike createBgColor, this accepts a null image, because BgImage.create returns an
        /// object even then, so the constructor's non-null check still passes.
        /// </summary>
        public static Background mkBgImage(genrap.reportschema.@base.RSImage imageOrNull)
        {
            return createBgImage(BgImage.create(imageOrNull));
        }

        public virtual bool isBgColor()
        {
            return variant == 0;
        }

        public virtual genrap.reportschema.@base.Color asBgColor()
        {
            // Checking the variant first means a call on the wrong variant fails with a
            // SchemaException instead of an invalid cast.
            SchemaException.ensure(isBgColor());
            genrap.reportschema.@base.Color value = (genrap.reportschema.@base.Color)this.value;
            return value;
        }

        public virtual bool isBgImage()
        {
            return variant == 1;
        }

        public virtual BgImage asBgImage()
        {
            SchemaException.ensure(isBgImage());
            return (BgImage)this.value;
        }

        /// <summary>
        /// Returns quietly for both variants. The throw is reached only if variant is neither 0 nor
        /// 1, which no factory here produces.
        /// </summary>
        public virtual void match()
        {
            if (isBgColor())
                return;
            if (isBgImage())
                return;
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Same dispatch as match, but it also runs the matching as* accessor, so the variant check
        /// and cast are exercised. The value itself is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isBgColor())
                asBgColor();
            else if (isBgImage())
                asBgImage();
            else
                throw ocean.common.Err.errM(this);
        }

        public override System.String ToString()
        {
            if (isBgColor())
            {
                return new java.lang.StringBuffer().append("bgColor(").append(asBgColor()).append(")").ToString();
            }

            if (isBgImage())
            {
                return new java.lang.StringBuffer().append("bgImage(").append(asBgImage()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        public virtual bool eq(Background obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            bool result;
            // Instances are equal only if both the variant and the held value agree. A Color and a
            // BgImage are never equal, even if their values compare equal.
            if (variant == obj.variant)
            {
                bool result1;
                // The null branch mirrors the generic pattern, although the constructor keeps
                // value non-null.
                if (value == null)
                    result1 = obj.value == null;
                else
                    result1 = obj.value != null && value.Equals(obj.value);
                
                if (result1)
                {
                    result = true;
                    return result;
                }
            }
            result = false;
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is Background && eq((Background)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The variant is mixed in first. Variant 0 gives 0*(0-79)+1601 = 1601 and variant
                // 1 gives 1*(1-79)+1601 = 1523, so the two variants start from different seeds
                // before the value's hash is XORed in.
                int h = variant * (variant - 79) + 1601;
                if (value == null)
                    h ^= TYPE_HASH;
                else
                {
                    System.Object valueb = value;
                    // Strings are hashed with the Java string hash, and any other value with
                    // ObjectImpl.hashCode.
                    h ^= !(valueb is System.String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(valueb) : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valueb);
                }

                // A computed 0 is replaced by TYPE_HASH so the cache stays valid.
                hash = h == 0 ? TYPE_HASH : h;
            }

            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone is called for its effect and its result is discarded. The returned
            // copy comes from base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
