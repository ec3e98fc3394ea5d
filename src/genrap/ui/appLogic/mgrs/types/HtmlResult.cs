/*
 * Holds the result of an HTML operation as one of two variants. Variant 0 is success with no
 * payload, and variant 1 is an error carrying a non-null string. Instances come only from
 * createOK, which returns a shared singleton, and from createError. The is methods test the
 * variant, and asError reads the string after checking it. Equality, hashing and ToString depend
 * on the variant and value, and the hash is cached after its first computation.
 */
using System;

namespace genrap.ui.appLogic.mgrs.types
{
    public class HtmlResult : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 22932424;
        private int hash;
        /// <summary>
        /// Shared by every createOK call, so OK results are reference-equal.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.HtmlResult CONST_OK = new HtmlResult(0);
        private readonly int variant;
        private readonly Object value;
        /**
      * Creates instance of the class HtmlResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private HtmlResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }
        /**
      *      * Creates instance of the class HtmlResult.
      * 
      * @param variant - internal variant identifier
      *
      */
        private HtmlResult(int variant, Object value)
        {
            // Only createError reaches this constructor, and the ensure call requires its string
            // to be non-null.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static HtmlResult createOK()
        {
            return CONST_OK;
        }
        public static HtmlResult createError(String value)
        {
            return new HtmlResult(0 + 1, (Object)value);
        }
        public virtual bool isOK()
        {
            return variant == 0;
        }
        public virtual bool isError()
        {
            return variant == 0 + 1;
        }
        public virtual String asError()
        {
            // Fails in ensure when called on OK, before the cast is reached.
            schema.runtime.err.SchemaException.ensure(isError());
            return ((String)value);
        }
        public virtual void match()
        {
            if (isOK())
            {
            }

            else if (isError())
            {
            }

            else
            {
                // Taken only for a variant other than 0 or 1.
                throw ocean.common.Err.errM(this);
            }
        }
        public virtual void matchUnpack()
        {
            if (isOK())
            {
            }

            else if (isError())
            {
                // Calls the accessor only so that its variant check and cast run; the string is
                // discarded.
                this.asError();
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

            if (isError())
            {
                // For example, createError("disk full") prints as "error(disk full)".
                return new java.lang.StringBuffer().append("error(").append(this.asError()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.HtmlResult obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }

            // Two error results with equal strings are equal even when they are distinct objects.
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
            return obj is HtmlResult && this.eq((HtmlResult)obj);
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Variant 0 gives 0*(-79)+1601 = 1601, and variant 1 gives 1*(-78)+1601 = 1523.
                // The seed is then XORed with the string's hash or with TYPE_HASH.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= (value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                }

                else
                {
                    h ^= HtmlResult.TYPE_HASH;
                }
                // A zero result is swapped for TYPE_HASH so that the cached value is never 0.
                hash = (h != 0 ? h : HtmlResult.TYPE_HASH);
            }
            return hash;
        }
    }
}
