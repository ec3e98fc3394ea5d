/*
 * Tagged value that is either none (variant 0, no payload) or path (variant 1, carrying a non-null
 * FSPath). createNone returns one shared instance, while createPath and mkPath build new ones. The
 * is methods test the tag, and asPath fails through ensure unless the tag is path. Equality needs
 * the same tag and equal payloads, and the hash mixes the tag with the payload's hash on first
 * use.
 */
using System;

namespace genrap.config
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FSPathOption : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 39481767;

        private int hash;
        /// <summary>
        /// Single shared none value. Its payload is null, which only the one-argument constructor
        /// permits.
        /// </summary>
        private static readonly FSPathOption CONST_NONE = new FSPathOption(0);
        private readonly int variant;
        private readonly Object value;
        
        private FSPathOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Every instance that carries a payload is built here, so a null FSPath passed to
        /// createPath fails this check.
        /// </summary>
        private FSPathOption(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static FSPathOption createNone()
        {
            return CONST_NONE;
        }
        
        public static FSPathOption createPath(FSPath value)
        {
            return new FSPathOption(1, value);
        }
        
        /// <summary>
        /// Builds the FSPath through FSPath.create first, so a null string is rejected there before
        /// any option exists.
        /// </summary>
        public static FSPathOption mkPath(String path)
        {
            return createPath(FSPath.create(path));
        }

        public virtual bool isNone()
        {
            return (variant == 0);
        }

        public virtual bool isPath()
        {
            return (variant == 1);
        }

        public virtual FSPath asPath()
        {
            SchemaException.ensure(isPath());
            return (FSPath) value;
        }

        /// <summary>
        /// Returns for tags 0 and 1 and throws through Err.errM for any other variant; within this
        /// class only 0 and 1 are ever assigned.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
            {
                return ;
            }
            else
            {
                if (isPath())
                {
                    return ;
                }
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Same as match, except that the path case also calls asPath, which repeats its tag check,
        /// and the result is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
            {
            }
            else
            {
                if (isPath())
                {
                    asPath();
                    return ;
                }
                throw ocean.common.Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (isNone())
            {
                return "none";
            }
            if (isPath())
            {
                return "path(" + asPath() + ")";
            }
            // Reached only for a variant other than 0 or 1.
            throw SchemaException.err();
        }

        /// <summary>
        /// Tags must match first. Then two null payloads are equal, and otherwise the payload's
        /// Equals decides, which for FSPath compares the path strings.
        /// </summary>
        public virtual bool eq(FSPathOption obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if ((variant == obj.variant))
            {
                if (value == null)
                {
                    return obj.value == null;
                }
                return obj.value != null && value.Equals(obj.value);
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is FSPathOption && eq((FSPathOption) obj);
        }

        /// <summary>
        /// Seeds with variant*(variant-79)+1601, so none gives 0*(-79)+1601 = 1601 and path gives
        /// 1*(-78)+1601 = 1523. A present payload's hash is XORed in, through StringImpl for
        /// strings and ObjectImpl otherwise; with no payload, TYPE_HASH is XORed in instead.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int a = h;
                    Object obj = value;
                    h = a ^ ((!(obj is String))?ObjectImpl.hashCode(obj):StringImpl.hashCode((String) obj));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so that the zero check above means only
                // "not computed".
                hash = h != 0?h:TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
