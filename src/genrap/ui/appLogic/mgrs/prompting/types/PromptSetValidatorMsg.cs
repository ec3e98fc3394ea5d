/*
 * Holds one validation message as a tagged value: variant says whether it came from the basic or
 * the advanced settings page, and value holds that page's error. Callers build it only through
 * createBasic or createAdvanced, test it with the is methods, and then read the payload with the
 * matching as method, which fails on the other variant. Equality and the cached hash both come
 * from the variant and the payload, so two messages with the same variant and equal errors count
 * as equal.
 */
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable validation message of the prompting settings, from the basic or the advanced page.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetValidatorMsg : ImmObject
    {
        private const int TYPE_HASH = 304108077;

        /// <summary>
        /// The variant tags also act as the ordinal that GetHashCode mixes in, so renumbering them
        /// changes every hash.
        /// </summary>
        private const int VARIANT_BASIC = 0;
        private const int VARIANT_ADVANCED = 1;


        /// <summary>
        /// A null error fails SchemaException.ensure in the two-argument constructor, so a basic
        /// message always carries an error, and the same holds for advanced.
        /// </summary>
        public static PromptSetValidatorMsg createBasic(PromptSetBasicError value)
        {
            return new PromptSetValidatorMsg(PromptSetValidatorMsg.VARIANT_BASIC, value);
        }

        public static PromptSetValidatorMsg createAdvanced(PromptSetAdvancedError value)
        {
            return new PromptSetValidatorMsg(PromptSetValidatorMsg.VARIANT_ADVANCED, value);
        }

        /// <summary>
        /// Zero means the hash is not computed yet; GetHashCode fills it on first use, which is why
        /// this field is assigned outside the constructor.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private PromptSetValidatorMsg(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private PromptSetValidatorMsg(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isBasic()
        {
            return this.variant == VARIANT_BASIC;
        }

        public virtual PromptSetBasicError asBasic()
        {
            // Asking an advanced message for its basic error fails here rather than returning a
            // wrongly cast object.
            SchemaException.ensure(this.isBasic());
            return (PromptSetBasicError)this.value;
        }

        public virtual bool isAdvanced()
        {
            return this.variant == VARIANT_ADVANCED;
        }

        public virtual PromptSetAdvancedError asAdvanced()
        {
            SchemaException.ensure(this.isAdvanced());
            return (PromptSetAdvancedError)this.value;
        }

        /// <summary>
        /// Checks only that the variant is a known one; an unknown tag throws Err.errM with the
        /// message itself.
        /// </summary>
        public virtual void match()
        {
            if (this.isBasic())
            {
                return;
            }
            if (this.isAdvanced())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but it also goes through the as accessor of the chosen variant, so that
        /// accessor's check and cast run too.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isBasic())
            {
                this.asBasic();
            }
            else if (this.isAdvanced())
            {
                this.asAdvanced();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isBasic())
            {
                // Renders as basic(...) or advanced(...), with the payload's own string inside the
                // parentheses.
                return new java.lang.StringBuffer().append("basic(").append((Object)this.asBasic()).append(")").ToString();
            }
            if (this.isAdvanced())
            {
                return new java.lang.StringBuffer().append("advanced(").append((Object)this.asAdvanced()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(PromptSetValidatorMsg obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // The variant and the payload must both agree; payloads are compared with Equals, and
            // two null payloads count as equal.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            // The is test is false for null and for other types, so eq only ever receives a
            // message of this class.
            return obj is PromptSetValidatorMsg && this.eq((PromptSetValidatorMsg)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds the hash from the variant alone: variant 0 gives 0*(0-79)+1601 = 1601 and
                // variant 1 gives 1*(1-79)+1601 = 1523, so the two pages start apart before the
                // payload's hash is XORed in.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH, because 0 would read as "not computed"
                // and force a recompute on every call.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // ObjectImpl.clone runs before the base copy; the copy keeps the cached hash along
            // with variant and value.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
