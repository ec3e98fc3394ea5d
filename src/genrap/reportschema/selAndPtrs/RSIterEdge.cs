using System;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using static ocean.common.Err;

namespace genrap.reportschema.selAndPtrs
{
    public class RSIterEdge : ImmObject
    {
        /// <summary>
        /// Fallback hash used when the computed hash comes out as zero, so that a zero is never
        /// cached.
        /// </summary>
        const int TYPE_HASH = -1677742506;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode fills it in on first use.
        /// </summary>
        int hash;
        /// <summary>
        /// Case tag: 0 detail, 1 header, 2 footer, 3 page header, 4 page footer, as set by the
        /// factories and tested by the is* methods.
        /// </summary>
        readonly int variant;
        /// <summary>
        /// The payload for every case is an Integer box of the int passed to the factory.
        /// </summary>
        readonly object value;

        /// <summary>
        /// Private, so the factories are the only way in; the ensure rejects a null payload, which
        /// the factories never pass because they always box.
        /// </summary>
        RSIterEdge(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSIterEdge createDetail(int value)
        {
            // Tag 0; for example, createDetail(5) holds Integer 5 and prints as detail(5).
            return new RSIterEdge(0, new Integer(value));
        }

        public static RSIterEdge createHeader(int value)
        {
            return new RSIterEdge(1, new Integer(value));
        }

        public static RSIterEdge createFooter(int value)
        {
            return new RSIterEdge(2, new Integer(value));
        }

        public static RSIterEdge createPageHeader(int value)
        {
            return new RSIterEdge(3, new Integer(value));
        }

        public static RSIterEdge createPageFooter(int value)
        {
            return new RSIterEdge(4, new Integer(value));
        }

        public virtual bool isDetail()
        {
            return variant == 0;
        }

        public virtual int asDetail()
        {
            // Throws through ensure when the edge is another case, such as asDetail on a header
            // edge; otherwise it unboxes the stored Integer.
            SchemaException.ensure(this.isDetail());
            return ((Integer)value).intValue();
        }

        public virtual bool isHeader()
        {
            return variant == 1;
        }

        public virtual int asHeader()
        {
            SchemaException.ensure(this.isHeader());
            return ((Integer)value).intValue();
        }

        public virtual bool isFooter()
        {
            return variant == 2;
        }

        public virtual int asFooter()
        {
            SchemaException.ensure(this.isFooter());
            return ((Integer)value).intValue();
        }

        public virtual bool isPageHeader()
        {
            return variant == 3;
        }

        public virtual int asPageHeader()
        {
            SchemaException.ensure(this.isPageHeader());
            return ((Integer)value).intValue();
        }

        public virtual bool isPageFooter()
        {
            return variant == 4;
        }

        public virtual int asPageFooter()
        {
            SchemaException.ensure(this.isPageFooter());
            return ((Integer)value).intValue();
        }

        /// <summary>
        /// Checks only that the tag is one of the five known cases, and a tag outside 0 to 4 raises
        /// errM(this). The branch bodies are empty, so this is a pure exhaustiveness check.
        /// </summary>
        public virtual void match()
        {
            if (this.isDetail())
            {
            }
            else if (this.isHeader())
            {
            }
            else if (this.isFooter())
            {
            }
            else if (this.isPageHeader())
            {
            }
            else if (this.isPageFooter())
            {
            }
            else
            {
                throw errM(this);
            }
        }

        /// <summary>
        /// Calls the accessor for the current case and drops the result, so besides the tag check
        /// it also runs the ensure and the Integer cast of the payload.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isDetail())
            {
                this.asDetail();
            }
            else if (this.isHeader())
            {
                this.asHeader();
            }
            else if (this.isFooter())
            {
                this.asFooter();
            }
            else if (this.isPageHeader())
            {
                this.asPageHeader();
            }
            else if (this.isPageFooter())
            {
                this.asPageFooter();
            }
            else
            {
                throw errM(this);
            }

        }

        /// <summary>
        /// Renders name(number); for example, a page header edge holding 2 gives pageHeader(2). An
        /// unknown tag throws SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (this.isDetail())
            {
                return new StringBuffer().append("detail(").append(this.asDetail()).append(")").ToString();
            }

            if (this.isHeader())
            {
                return new StringBuffer().append("header(").append(this.asHeader()).append(")").ToString();
            }

            if (this.isFooter())
            {
                return new StringBuffer().append("footer(").append(this.asFooter()).append(")").ToString();
            }

            if (this.isPageHeader())
            {
                return new StringBuffer().append("pageHeader(").append(this.asPageHeader()).append(")").ToString();
            }

            if (this.isPageFooter())
            {
                return new StringBuffer().append("pageFooter(").append(this.asPageFooter()).append(")").ToString();
            }

            throw SchemaException.err();
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise both the tag and the
        /// payload must match, with payloads compared by Equals rather than by reference.
        /// </summary>
        public virtual bool eq(RSIterEdge obj)
        {
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }

        public override bool Equals(object obj)
        {
            // The is test turns a null argument into false before eq is reached.
            return obj is RSIterEdge && this.eq((RSIterEdge)obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // The base from the tag is variant*(variant-79)+1601, which gives 1601, 1523,
                // 1447, 1373 and 1301 for tags 0 to 4; the payload's hash is then XORed in.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    h ^= value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }

                // Substituting TYPE_HASH keeps a computed zero from looking like "not cached" and
                // being recomputed on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

    }
}
