/*
 * Reports the outcome of an image check as an immutable tagged value. The outcome is either ok,
 * carrying an RSImage (variant 0), or one of two payload-less failures: file not existing (variant
 * 1) or wrong image (variant 2). The two failures are shared singletons returned by their
 * factories, while createOk builds a new instance through the constructor that requires a non-null
 * image. Callers test isOk, isFileNotExists or isWrongImage, and only asOk reads a payload, after
 * checking the variant with SchemaException.ensure. Equality compares variant and payload, and the
 * hash is cached after its first computation.
 */
namespace genrap.ui.appLogic.images.types
{
    
    using System;
    using schema.runtime.@internal.datatypes;
    
    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CheckImageResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -45629616;
        private int hash;
        /// <summary>
        /// Shared failure instances, so each failure factory always returns the same reference.
        /// </summary>
        private static readonly CheckImageResult CONST_FILENOTEXISTS = new CheckImageResult(1);
        private static readonly CheckImageResult CONST_WRONGIMAGE = new CheckImageResult(2);
        private readonly int variant;
        private readonly Object value;
        /// <summary>
        /// Sets value to null with no payload check; only the two failure singletons are built this
        /// way.
        /// </summary>
        private CheckImageResult(int variant) : base()
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used only by createOk; a null image fails SchemaException.ensure.
        /// </summary>
        private CheckImageResult(int variant, Object value) : base()
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static CheckImageResult createOk(genrap.reportschema.@base.RSImage value)
        {
            return new CheckImageResult(0, value);
        }

        public static CheckImageResult createFileNotExists()
        {
            return CONST_FILENOTEXISTS;
        }

        public static CheckImageResult createWrongImage()
        {
            return CONST_WRONGIMAGE;
        }

        public virtual bool isOk()
        {
            return (variant == 0);
        }

        /// <summary>
        /// Variant 0 is only made by createOk, so the stored payload is the RSImage given there.
        /// </summary>
        public virtual genrap.reportschema.@base.RSImage asOk()
        {
            schema.runtime.err.SchemaException.ensure(isOk());
            return (genrap.reportschema.@base.RSImage) value;
        }

        public virtual bool isFileNotExists()
        {
            return (variant == 1);
        }

        public virtual bool isWrongImage()
        {
            return (variant == 2);
        }

        /// <summary>
        /// Throws for a variant outside 0 to 2; the factories only produce those.
        /// </summary>
        public virtual void match()
        {
            if (!isOk() && !isFileNotExists() && !isWrongImage())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Only ok has a payload to unpack. The two failure cases pass silently, and any other
        /// variant throws.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isOk())
            {
                asOk();
            }
            else
            {
                if (!isFileNotExists() && !isWrongImage())
                {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Renders ok(...) with the image's string form, or the plain words fileNotExists or
        /// wrongImage.
        /// </summary>
        public override String ToString()
        {
            if (isOk())
            {
                return (new System.Text.StringBuilder("").Append("ok(").Append(asOk()).Append(")")).ToString();
            }
            else
            {
                if (isFileNotExists())
                {
                    return "fileNotExists";
                }
                else
                {
                    if (isWrongImage())
                    {
                        return "wrongImage";
                    }
                    else
                    {
                        throw schema.runtime.err.SchemaException.err();
                    }
                }
            }
        }

        public virtual bool eq(CheckImageResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((Object) this == (Object) obj)
            {
                return true;
            }
            if ((variant == obj.variant))
            {
                // The failure cases have null payloads, so equal variants with no payload compare
                // equal.
                if ((this.value == null))
                {
                    return (obj.value == null);
                }
                return ((obj.value != null) && this.value.Equals(obj.value));
            }
            return false;
        }

        public override bool Equals(Object obj)
        {
            return (((obj is CheckImageResult) 
                        && this.eq((CheckImageResult) obj)));
        }

        public override int GetHashCode()
        {
            if ((this.hash == 0))
            {
                // Worked example: ok seeds 1601 and XORs in the image hash. fileNotExists seeds
                // 1*(1-79)+1601 = 1523 and wrongImage seeds 2*(2-79)+1601 = 1447, and each of
                // these is XORed with TYPE_HASH.
                int hash = ((variant * (variant - 79)) + 1601);
                if ((value != null))
                {
                    hash = (hash ^ ((value is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value)));
                }
                else
                {
                    hash = (hash ^ TYPE_HASH);
                }
                // Zero is replaced by TYPE_HASH so the zero check above still means "not
                // computed".
                this.hash = ((hash != 0) ? hash : TYPE_HASH);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is dropped, and the copy handed back comes
            // from base.MemberwiseClone.
            object tempObject=this;
            com.ms.vjsharp.lang.ObjectImpl.clone(tempObject);
			return base.MemberwiseClone();
        }
    }
}
