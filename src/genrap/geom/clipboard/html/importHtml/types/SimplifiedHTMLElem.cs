/*
 * Holds one element of the simplified HTML model as a tagged union: either a table or a text,
 * recorded as an int variant (0 for table, 1 for text) plus a payload object that must not be
 * null. createTable and createText fix the variant, while mkTable and mkText first build the
 * payload with SimplifiedHTMLTable.create or SimplifiedHTMLText.create. Callers test the variant
 * with isTable or isText, then extract the payload with asTable or asText, which check the variant
 * again. Hashing and equality combine the variant with the payload.
 */
namespace genrap.geom.clipboard.html.importHtml.types
{
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SimplifiedHTMLElem : ImmObject
    {
        /// <summary>
        /// Folded into the hash when the payload is null, and stored instead of a zero hash.
        /// </summary>
        private const int TYPE_HASH = -767528622;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// 0 marks a table and 1 marks text. The private constructor is called only from
        /// createTable (0) and createText (1).
        /// </summary>
        private readonly int variant;
        private readonly object value;

        private SimplifiedHTMLElem(int variant, object value) : base()
        {
            this.hash = 0;
            int num;
            if (value != null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // Requires a non-null payload, so every element built here carries one.
            SchemaException.ensure(num != 0);
            this.variant = variant;
            this.value = value;
        }

        public static SimplifiedHTMLElem createTable(SimplifiedHTMLTable value)
        {
            return new SimplifiedHTMLElem(0, value);
        }

        public static SimplifiedHTMLElem createText(SimplifiedHTMLText value)
        {
            return new SimplifiedHTMLElem(1, value);
        }

        /// <summary>
        /// Builds the table from its style, column groups and rows, then wraps it as a table
        /// element.
        /// </summary>
        public static SimplifiedHTMLElem mkTable(
            SimplifiedHTMLTableStyle style, SimplifiedHTMLColGroups colGroups, SimplifiedHTMLTableRows cells)
        {
            return createTable(SimplifiedHTMLTable.create(style, colGroups, cells));
        }

        public static SimplifiedHTMLElem mkText(SimplifiedHTMLTextStyle style, SimplifiedHTMLTextElems textElems)
        {
            return createText(SimplifiedHTMLText.create(style, textElems));
        }

        public virtual bool isTable()
        {
            int num;
            if (this.variant != 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        /// <summary>
        /// Checks isTable before the cast, so calling this on a text element fails at the ensure
        /// rather than at the cast.
        /// </summary>
        public virtual SimplifiedHTMLTable asTable()
        {
            SchemaException.ensure(isTable());
            return (SimplifiedHTMLTable)value;
        }

        public virtual bool isText()
        {
            return 1 == this.variant;
        }

        public virtual SimplifiedHTMLText asText()
        {
            SchemaException.ensure(isText());
            return (SimplifiedHTMLText)value;
        }

        /// <summary>
        /// Returns for either known variant and throws Err.errM for any other variant value.
        /// </summary>
        public virtual void match()
        {
            if (isTable())
            {
                return;
            }
            if (isText())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Works like match, but also calls asTable or asText and discards the result, so the
        /// variant check and the cast both run.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isTable())
            {
                this.asTable();
                return;
            }
            if (isText())
            {
                this.asText();
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Renders table(...) or text(...) around the payload's own string form. Any other variant
        /// throws SchemaException.err.
        /// </summary>
        public override string ToString()
        {
            if (isTable())
            {
                return new java.lang.StringBuffer().append("table(").append(this.asTable()).append(")").ToString();
            }
            if (isText())
            {
                return new java.lang.StringBuffer()
                    .append("text(")
                    .append(this.asText())
                    .append(")")
                    .ToString();
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// A null argument is unequal and the same reference is equal. Otherwise the variants must
        /// match first, and then the payloads must be equal under Equals.
        /// </summary>
        public virtual bool eq(SimplifiedHTMLElem obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            if (this.variant != obj.variant)
            {
                return false;
            }
            int num;
            if (this.value == null)
            {
                if (obj.value != null)
                {
                    num = 0;
                }
                else
                {
                    num = 1;
                }
            }
            else if ((obj.value == null) || !this.value.Equals(obj.value))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            return num != 0;
        }

        public override bool Equals(object obj)
        {
            int num;
            if ((obj is SimplifiedHTMLElem) && this.eq((SimplifiedHTMLElem)obj))
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            return num != 0;
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The seed depends only on the variant. Variant 0 gives 0x641 (1601), and variant
                // 1 gives 1*(1-79)+1601 = 1523.
                int num = (this.variant*(this.variant - 79)) + 0x641;
                if (this.value != null)
                {
                    int num2 = num;
                    object value = this.value;
                    // The payload's hash is XORed in, using StringImpl.hashCode for a string
                    // payload and ObjectImpl.hashCode for anything else.
                    num = num2 ^
                          (!(value is string)
                              ? ObjectImpl.hashCode(value)
                              : StringImpl.hashCode((string)value));
                }
                else
                {
                    num ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so the cache keeps its "computed"
                // meaning.
                this.hash = (num != 0) ? num : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone before the base shallow copy, so the copy shares the same payload
        /// object and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
