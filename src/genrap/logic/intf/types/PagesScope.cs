/*
 * Tagged union holding either a SinglePageScope (variant 0) or a MultiplePagesScope (variant 1) in
 * one Object field. The createX factories pick the tag, and the mkX helpers first build the
 * payload from page numbers. Callers test with isX before reading the payload with asX. Equality
 * needs the same tag and payloads equal under their Equals, and the hash is cached after the first
 * call.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace genrap.logic.intf.types
{
    /** 
     *  Use SinglePageScope/MultiplePagesScope, like schema.xml
     * 
     **/
    public class PagesScope : ImmObject
    {
        /// <summary>
        /// The tag is not checked here; only the two factories call this constructor, passing 0 or
        /// 1, and a null payload fails the ensure check.
        /// </summary>
        private PagesScope(int variant, Object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        static public PagesScope createSinglePage(SinglePageScope value)
        {
            return new PagesScope(0, value);
        }

        static public PagesScope createMultiplePages(MultiplePagesScope value)
        {
            return new PagesScope(1, value);
        }
        

        static public PagesScope mkSinglePage(int pageNr)
        {
            return createSinglePage(SinglePageScope.create(pageNr));
        }

        /// <summary>
        /// Passes both page numbers unchanged to MultiplePagesScope.create; no range checking
        /// happens at this level.
        /// </summary>
        static public PagesScope mkMultiplePages(int beginAtPageNr, int endAtPageNr)
        {
            return createMultiplePages(MultiplePagesScope.create(beginAtPageNr, endAtPageNr));
        }
        public virtual bool isSinglePage()
        {
            return variant == 0;
        }

        public virtual SinglePageScope asSinglePage()
        {
            // Checking the tag first turns a wrong-variant call into a SchemaException.ensure
            // failure instead of a cast exception.
            SchemaException.ensure(isSinglePage());
            return (SinglePageScope)(value);
        }

        public virtual bool isMultiplePages()
        {
            return variant == 1;
        }

        public virtual MultiplePagesScope asMultiplePages()
        {
            SchemaException.ensure(isMultiplePages());
            return (MultiplePagesScope)(value);
        }

        /// <summary>
        /// Tests the variants in tag order; a tag other than 0 or 1 is reported through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isSinglePage())
            {
            }
            else if (isMultiplePages())
            {
            }
            else throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (isSinglePage())
            {
                SinglePageScope singlePage = asSinglePage();
            }
            else if (isMultiplePages())
            {
                MultiplePagesScope multiplePages = asMultiplePages();
            }
            else throw Err.errM(this);
        }

        /** {@inheritDoc} */
        public override String ToString()
        {
            if (isSinglePage()) {
                return "singlePage(" + asSinglePage() + ")";
            } else if (isMultiplePages()) {
                return "multiplePages(" + asMultiplePages() + ")";
            } else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(PagesScope obj)
        {
            if (obj == null)
                return false;
            if ((Object)this == (Object)obj)
                return true;
            // Payloads are compared with Equals rather than eq, so the payload types' Equals
            // overrides decide.
            return variant == obj.variant && ((value == null) ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override Boolean Equals(Object obj)
        {
            return obj is PagesScope && eq((PagesScope)obj);
        }

        private const int TYPE_HASH = -129141488;
        private int hash = 0;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Tag-dependent seed: variant 0 gives 0*(-79)+1601 = 1601 and variant 1 gives
                // 1*(-78)+1601 = 1523, so the two kinds start from different values before the
                // payload hash is XORed in.
                int result = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    result ^= value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                }
                else
                {
                    result ^= TYPE_HASH;
                }
                // Zero is mapped to TYPE_HASH so that a zero in hash keeps meaning not yet
                // computed.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }

        /** {@inheritDoc} */
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private readonly int variant/*#,required*/;

        private readonly Object value/*#,required*/;
    }

}
