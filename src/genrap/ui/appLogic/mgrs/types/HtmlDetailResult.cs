/*
 * Holds the outcome of an HTML detail operation as a tagged value. Variant 0 is success with no
 * payload, and variants 1 to 4 each carry a non-null string for one kind of save or directory
 * error. The constructors are private, so instances come only from the static create methods.
 * Callers test the kind with an is method, then read the string through the matching as method,
 * which checks the variant first. Equality, hashing and ToString all dispatch on the variant plus
 * the stored value, and the hash is computed once and kept in a mutable field.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class HtmlDetailResult : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash when there is no value, and used in place of a computed hash that
        /// comes out as zero.
        /// </summary>
        private const int TYPE_HASH = 435618617;
        /// <summary>
        /// Lazy cache for GetHashCode, where 0 means not computed yet.
        /// </summary>
        private int hash;
        /// <summary>
        /// Built once when the class loads and handed out by createOK, so every OK result is the
        /// same reference and eq returns early through its this == obj check.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.HtmlDetailResult CONST_OK = new HtmlDetailResult(0);
        /// <summary>
        /// 0 is OK, 1 file save, 2 directory create, 3 image save and 4 chart save; each factory
        /// and its is method must use the same number.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        /**
      * Creates instance of the class HtmlDetailResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private HtmlDetailResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /**
      *      * Creates instance of the class HtmlDetailResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private HtmlDetailResult(int variant, Object value)
        {
            // Every variant built here carries a payload, and the ensure call demands it is
            // non-null. As a result only the OK singleton ever holds a null value.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static HtmlDetailResult createOK()
        {
            return CONST_OK;
        }
        public static HtmlDetailResult createFileSaveError(String value)
        {
            // The 0 + 1 here must stay equal to the comparison in isFileSaveError, and likewise
            // for the three factories below.
            return new HtmlDetailResult(0 + 1, (Object)value);
        }
        public static HtmlDetailResult createDirCreateError(String value)
        {
            return new HtmlDetailResult(1 + 1, (Object)value);
        }
        public static HtmlDetailResult createImageSaveError(String value)
        {
            return new HtmlDetailResult(2 + 1, (Object)value);
        }
        public static HtmlDetailResult createChartSaveError(String value)
        {
            return new HtmlDetailResult(3 + 1, (Object)value);
        }
        public virtual bool isOK()
        {
            return variant == 0;
        }
        public virtual bool isFileSaveError()
        {
            return variant == 0 + 1;
        }
        public virtual String asFileSaveError()
        {
            // The variant check comes before the cast, so calling this on another kind fails in
            // ensure rather than returning a different error's string.
            schema.runtime.err.SchemaException.ensure(isFileSaveError());
            return ((String)value);
        }
        public virtual bool isDirCreateError()
        {
            return variant == 1 + 1;
        }
        public virtual String asDirCreateError()
        {
            schema.runtime.err.SchemaException.ensure(isDirCreateError());
            return ((String)value);
        }
        public virtual bool isImageSaveError()
        {
            return variant == 2 + 1;
        }
        public virtual String asImageSaveError()
        {
            schema.runtime.err.SchemaException.ensure(isImageSaveError());
            return ((String)value);
        }
        public virtual bool isChartSaveError()
        {
            return variant == 3 + 1;
        }
        public virtual String asChartSaveError()
        {
            schema.runtime.err.SchemaException.ensure(isChartSaveError());
            return ((String)value);
        }
        public virtual void match()
        {
            // Tests the variants in factory order. Any variant outside 0–4 falls through to the
            // throw.
            if (isOK())
            {
            }

            else if (isFileSaveError())
            {
            }

            else if (isDirCreateError())
            {
            }

            else if (isImageSaveError())
            {
            }

            else if (isChartSaveError())
            {
            }

            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual void matchUnpack()
        {
            // Dispatches like match, but for the error kinds it also calls the accessor, which
            // rechecks the variant and casts the value. The returned strings are discarded.
            if (isOK())
            {
            }

            else if (isFileSaveError())
            {
                this.asFileSaveError();
            }

            else if (isDirCreateError())
            {
                this.asDirCreateError();
            }

            else if (isImageSaveError())
            {
                this.asImageSaveError();
            }

            else if (isChartSaveError())
            {
                this.asChartSaveError();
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
                return "OK";
            }

            if (isFileSaveError())
            {
                // For example, createFileSaveError("a.htm") prints as "fileSaveError(a.htm)".
                return new java.lang.StringBuffer().append("fileSaveError(").append(this.asFileSaveError()).append(")").ToString();
            }

            if (isDirCreateError())
            {
                return new java.lang.StringBuffer().append("dirCreateError(").append(this.asDirCreateError()).append(")").ToString();
            }

            if (isImageSaveError())
            {
                return new java.lang.StringBuffer().append("imageSaveError(").append(this.asImageSaveError()).append(")").ToString();
            }

            if (isChartSaveError())
            {
                return new java.lang.StringBuffer().append("chartSaveError(").append(this.asChartSaveError()).append(")").ToString();
            }
            // Reached only by a variant outside 0–4.
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.HtmlDetailResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }

            // The variants must match first. OK compares through the null branch, and error kinds
            // compare their strings with Equals, so two separate createDirCreateError("x") results
            // are equal.
            if (this.variant == obj.variant)
            {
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
            return obj is HtmlDetailResult && this.eq((HtmlDetailResult)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seed depends only on the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523,
                // 2 gives 1447, 3 gives 1373 and 4 gives 1301.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }

                else
                {
                    h ^= HtmlDetailResult.TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so that the cache field never stays at
                // its "not computed" value.
                hash = (h != 0 ? h : HtmlDetailResult.TYPE_HASH);
            }
            return hash;
        }
    }
}
