/*
 * Names which pages a folio sum covers, as an immutable three-way choice with no payload: current
 * page, before page, or before next page. Each factory returns one of three shared constants, so
 * repeated calls give the same instance. Because there is nothing but a tag, equality is tag
 * comparison and the hash is computed directly from the tag with no cache.
 */
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;


namespace genrap.reportschema.document
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FolioSumKind : ImmObject
    {
        private const int TYPE_HASH = -2015602890;
        
        /// <summary>
        /// The shared instances handed out by the three factories.
        /// </summary>
        private static readonly FolioSumKind CONST_CURPAGE = new FolioSumKind(0);
        private static readonly FolioSumKind CONST_BEFOREPAGE = new FolioSumKind(1);
        private static readonly FolioSumKind CONST_BEFORENEXTPAGE = new FolioSumKind(2);
        
        /// <summary>
        /// Tag: 0 current page, 1 before page, 2 before next page.
        /// </summary>
        private readonly int variant;
        
        private FolioSumKind(int variant)
        {
			
            this.variant = variant;
        }
        
        public static FolioSumKind createCurPage()
        {
            return CONST_CURPAGE;
        }
        
        public static FolioSumKind createBeforePage()
        {
            return CONST_BEFOREPAGE;
        }
        
        public static FolioSumKind createBeforeNextPage()
        {
            return CONST_BEFORENEXTPAGE;
        }
        
        public /*virtual*/ void match()
        {
            // Checks that the tag is one of the three known values and throws via Err.errM
            // otherwise.
            if (isCurPage())
			{
				// if values used -> nothing
			}
			else if (isBeforePage())
			{
				// if values used -> nothing
			}
			else if (isBeforeNextPage())
			{
				// if values used -> nothing
			}
			else
			{
				throw Err.errM(this);
			}
        }
        
        public /*virtual*/ bool isCurPage()
        {
            return (this.variant == 0) ? true : false;
        }

        public /*virtual*/ bool isBeforePage()
        {
            return (this.variant == 1) ? true : false;
        }

        public /*virtual*/ bool isBeforeNextPage()
        {
            return (this.variant == 2) ? true : false;
        }
        
        public override String ToString()
        {
            if (isCurPage())
            {
                return "curPage";
            }
            else if (isBeforePage())
            {
                return "beforePage";
            }
            else if (isBeforeNextPage())
            {
                return "beforeNextPage";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public /*virtual*/ bool eq(FolioSumKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            // With no payload, equality is just tag equality, so a clone of a constant still
            // equals the constant.
            return (this.variant == obj.variant) ? true : false;
        }

        public override bool Equals(Object obj)
        {
            return ((obj is FolioSumKind) && eq((FolioSumKind)obj)) ? true : false;
        }

        public override int GetHashCode()
        {
            // Addition binds tighter than XOR, so the hash is the tag seed XOR TYPE_HASH. For
            // example, curPage gives 1601 ^ TYPE_HASH.
            return (this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH);
        }

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public /*virtual*/ Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
