/*
 * Five-valued enumeration of paragraph elements (new line, break, page break, non-breaking space,
 * horizontal tab) coded as an int tag from 0 to 4. Each createX returns one shared static
 * instance, the isX tests read the tag, and ToString maps the tag to a short name. eq and the hash
 * use only the tag, so two instances with the same tag compare equal even when they are distinct
 * objects, such as a copy made by MemberwiseClone.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.logic.intf.types
{
    /** 
     *  MasterReport - @paragraph elements
     * 
     **/
    public class ParElem : ImmObject
    {
        /// <summary>
        /// Private, so the five static constants are the only instances apart from clones.
        /// </summary>
        private ParElem(int variant)
        {
            this.variant = variant;
        }

        public static ParElem createNewLine()
        {
            return CONST_NEWLINE;
        }

        public static ParElem createBr()
        {
            return CONST_BR;
        }

        public static ParElem createPageBr()
        {
            return CONST_PAGEBR;
        }

        public static ParElem createNbsp()
        {
            return CONST_NBSP;
        }

        public static ParElem createHTab()
        {
            return CONST_HTAB;
        }

        /// <summary>
        /// Tests the tags in order 0 to 4; any other tag is reported through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isNewLine())
            {
            }
            else if (isBr())
            {
            }
            else if (isPageBr())
            {
            }
            else if (isNbsp())
            {
            }
            else if (isHTab())
            {
            }
            else throw Err.errM(this);
        }

        public virtual bool isNewLine()
        {
            return variant == 0;
        }

        public virtual bool isBr()
        {
            return variant == 1;
        }

        public virtual bool isPageBr()
        {
            return variant == 2;
        }

        public virtual bool isNbsp()
        {
            return variant == 3;
        }

        public virtual bool isHTab()
        {
            return variant == 4;
        }

        /** {@inheritDoc} */
        public override String ToString()
        {
            if (isNewLine()) {
                return "newLine";
            } else if (isBr()) {
                return "br";
            } else if (isPageBr()) {
                return "pageBr";
            } else if (isNbsp()) {
                return "nbsp";
            } else if (isHTab()) {
                return "hTab";
            } else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(ParElem obj)
        {
            if (obj == null)
                return false;
            // No identity check is needed because the tag alone defines the value.
            return variant == obj.variant;
        }

        public override Boolean Equals(Object obj)
        {
            return obj is ParElem && eq((ParElem)obj);
        }

        private const int TYPE_HASH = 870322096;
        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // The seeds are 1601, 1523, 1447, 1373 and 1301 for tags 0 to 4, all distinct. Nothing
            // is cached since the computation is cheap.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        /** {@inheritDoc} */
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private static readonly ParElem CONST_NEWLINE = new ParElem(0);

        private static readonly ParElem CONST_BR = new ParElem(1);

        private static readonly ParElem CONST_PAGEBR = new ParElem(2);

        private static readonly ParElem CONST_NBSP = new ParElem(3);

        private static readonly ParElem CONST_HTAB = new ParElem(4);

        private readonly int variant/*#,required*/;
    }

}
