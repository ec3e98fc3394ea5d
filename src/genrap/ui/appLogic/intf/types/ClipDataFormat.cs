/*
 * Enumerates five clipboard data formats as immutable singletons. Each is identified by a variant
 * number from 0 (own) to 4 (image) and handed out by its create method. The isX tests compare the
 * variant, ToString gives the lower-case name, and equality is by variant alone since there is no
 * payload. Unlike the payload-carrying types, the hash is not cached and is recomputed on each
 * call.
 */
namespace genrap.ui.appLogic.intf.types
{
    
    using System;
    using schema.runtime.@internal.datatypes;

    using com.ms.vjsharp.cor;
    using System.Runtime.CompilerServices;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ClipDataFormat : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1263053871;
        /// <summary>
        /// The private constructor is called only here, so every ClipDataFormat is one of these
        /// five.
        /// </summary>
        private static readonly ClipDataFormat CONST_OWN = new ClipDataFormat(0);
        private static readonly ClipDataFormat CONST_HTML = new ClipDataFormat(1);
        private static readonly ClipDataFormat CONST_RTF = new ClipDataFormat(2);
        private static readonly ClipDataFormat CONST_TXT = new ClipDataFormat(3);
        private static readonly ClipDataFormat CONST_IMAGE = new ClipDataFormat(4);
        private readonly int variant;
        private ClipDataFormat(int variant) : base()
        {
            this.variant = variant;
        }

        public static ClipDataFormat createOwn()
        {
            return CONST_OWN;
        }

        public static ClipDataFormat createHtml()
        {
            return CONST_HTML;
        }

        public static ClipDataFormat createRtf()
        {
            return CONST_RTF;
        }

        public static ClipDataFormat createTxt()
        {
            return CONST_TXT;
        }

        public static ClipDataFormat createImage()
        {
            return CONST_IMAGE;
        }

        /// <summary>
        /// Throws for a variant outside 0 to 4, which none of the five constants hold.
        /// </summary>
        public virtual void match()
        {
            if (!isOwn() && !isHtml() && !isRtf() && !isTxt() && !isImage())
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isOwn()
        {
            return (variant == 0);
        }

        public virtual bool isHtml()
        {
            return (variant == 1);
        }

        public virtual bool isRtf()
        {
            return (variant == 2);
        }

        public virtual bool isTxt()
        {
            return (variant == 3);
        }

        public virtual bool isImage()
        {
            return (variant == 4);
        }

        /// <summary>
        /// Maps the variants in order to own, html, rtf, txt and image.
        /// </summary>
        public override String ToString()
        {
            if (isOwn())
            {
                return "own";
            }
            else
            {
                if (isHtml())
                {
                    return "html";
                }
                else
                {
                    if (isRtf())
                    {
                        return "rtf";
                    }
                    else
                    {
                        if (isTxt())
                        {
                            return "txt";
                        }
                        else
                        {
                            if (isImage())
                            {
                                return "image";
                            }
                            else
                            {
                                throw schema.runtime.err.SchemaException.err();
                            }
                        }
                    }
                }
            }
        }

        public virtual bool eq(ClipDataFormat obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Values are equal exactly when their variants match, so equality does not depend on
            // identity.
            return (variant == obj.variant);
        }

        public override bool Equals(Object obj)
        {
            return (((obj is ClipDataFormat) 
                        && this.eq((ClipDataFormat) obj)));
        }

        public override int GetHashCode()
        {
            // Addition binds tighter than ^, so this computes (variant*(variant-79)+1601) XOR
            // TYPE_HASH. For example, html (variant 1) gives 1523 ^ TYPE_HASH, and txt (variant 3)
            // gives 3*(3-79)+1601 = 1373 ^ TYPE_HASH.
            return (variant * (variant - 79)) + 1601 ^ TYPE_HASH;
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
