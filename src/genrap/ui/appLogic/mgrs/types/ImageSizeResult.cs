/*
 * Holds the result of an image sizing step as one of three variants. OK (0) carries a non-null
 * ImageScale, while CANCEL (1) and ERROR (2) carry nothing and are shared singletons. The is
 * methods test the variant, and asOK reads the scale after checking it. match and matchUnpack
 * dispatch in the order OK, CANCEL, ERROR and throw on any other variant. Equality compares the
 * variant and then the stored ImageScale with Equals, and the hash comes from the same two fields
 * and is cached.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class ImageSizeResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -149792999;
        private int hash;
        /// <summary>
        /// Built once when the class loads; createCANCEL and createERROR always return these same
        /// instances.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.ImageSizeResult CONST_CANCEL = new ImageSizeResult(0 + 1);
        private static readonly genrap.ui.appLogic.mgrs.types.ImageSizeResult CONST_ERROR = new ImageSizeResult(1 + 1);
        /// <summary>
        /// 0 is OK, 1 is CANCEL and 2 is ERROR, matching the numbers in the factories and is
        /// methods.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        /**
      * Creates instance of the class ImageSizeResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private ImageSizeResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /**
      *      * Creates instance of the class ImageSizeResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private ImageSizeResult(int variant, Object value)
        {
            // Reached only from createOK, so createOK(null) fails here. As a result the value is
            // null for CANCEL and ERROR only.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static ImageSizeResult createOK(genrap.logic.intf.types.ImageScale value)
        {
            // Unlike the other two kinds, each call returns a new instance, and eq treats two of
            // them as equal when their ImageScale values are Equal.
            return new ImageSizeResult(0, (Object)value);
        }
        public static ImageSizeResult createCANCEL()
        {
            return CONST_CANCEL;
        }
        public static ImageSizeResult createERROR()
        {
            return CONST_ERROR;
        }
        public virtual bool isOK()
        {
            return variant == 0;
        }
        public virtual genrap.logic.intf.types.ImageScale asOK()
        {
            // The variant check guards the cast, so calling this on CANCEL or ERROR fails in
            // ensure.
            schema.runtime.err.SchemaException.ensure(isOK());
            return ((genrap.logic.intf.types.ImageScale)value);
        }
        public virtual bool isCANCEL()
        {
            return variant == 0 + 1;
        }
        public virtual bool isERROR()
        {
            return variant == 1 + 1;
        }
        public virtual void match()
        {
            if (isOK())
            {
            }

            else if (isCANCEL())
            {
            }

            else if (isERROR())
            {
            }

            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual void matchUnpack()
        {
            if (isOK())
            {
                // Only OK has a payload to unpack; the returned scale is discarded.
                this.asOK();
            }

            else if (isCANCEL())
            {
            }

            else if (isERROR())
            {
            }

            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        public override String ToString()
        {
            if (isOK())
            {
                // The scale is appended through its own string form, giving "OK(...)".
                return new java.lang.StringBuffer().append("OK(").append((Object)this.asOK()).append(")").ToString();
            }

            if (isCANCEL())
            {
                return "CANCEL";
            }

            if (isERROR())
            {
                return "ERROR";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.ImageSizeResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }

            if (this.variant == obj.variant)
            {
                // A null value here means CANCEL or ERROR, and the other side must be null too.
                if (this.value == null)
                {
                    return obj.value == null;
                }
                return obj.value != null && this.value.Equals(obj.value);
            }
            return false;
        }
        public override bool Equals(Object obj)
        {
            return obj is ImageSizeResult && this.eq((ImageSizeResult)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // An OK result hashes to 1601 XOR ObjectImpl's hash of the scale. CANCEL gives
                // 1523 ^ TYPE_HASH, and ERROR gives 1447 ^ TYPE_HASH.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }

                else
                {
                    h ^= ImageSizeResult.TYPE_HASH;
                }
                // A zero result becomes TYPE_HASH so that the cache field never reads as "not
                // computed".
                hash = (h != 0 ? h : ImageSizeResult.TYPE_HASH);
            }
            return hash;
        }
    }
}
