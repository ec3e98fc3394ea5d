/*
 * A tagged union of eight validation problem cases, keyed by an int tag from 0 to 7. Five cases
 * carry no data and are served from shared static instances. notValidType, notValidEntityType and
 * staticListErr (tags 4, 5, 7) carry a DataType, DataTypeArray or InvalidStaticList payload, and
 * each call builds a new instance. isX test the tag, asX return the checked payload for the three
 * data-carrying cases, and match, matchUnpack and ToString walk all eight cases in tag order.
 * Equality compares tag and payload, and the hash mixes both and is cached.
 */
using System;
using System.Text;

using ocean.common;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptingValidationProblem : ImmObject
    {

        /// <summary>
        /// The payload-free cases are singletons, so createRequiredNotSet() returns the same object
        /// every time, and eq succeeds at its reference check.
        /// </summary>
        private static readonly PromptingValidationProblem CONST_REQUIREDNOTSET = new PromptingValidationProblem(0);
        private static readonly PromptingValidationProblem CONST_NOTONLIST = new PromptingValidationProblem(1);
        private static readonly PromptingValidationProblem CONST_NOENTRYSELECTED = new PromptingValidationProblem(2);
        private static readonly PromptingValidationProblem CONST_WRONGPKCOUNT = new PromptingValidationProblem(3);
        /// <summary>
        /// Tag 6 comes after the data-carrying tags 4 and 5, so these constants are not numbered
        /// consecutively; each number must agree with its isX test below.
        /// </summary>
        private static readonly PromptingValidationProblem CONST_NOTVALIDENTITY = new PromptingValidationProblem(6);
        const int TYPE_HASH = 1856031656;
        private int hash;

        readonly int variant;
        readonly object value;

        /// <summary>
        /// This constructor leaves value null, and the two-argument one rejects null. value is
        /// therefore null for exactly tags 0, 1, 2, 3 and 6.
        /// </summary>
        private PromptingValidationProblem(int variant)
        {
            this.hash    = 0;
            this.variant = variant;
            this.value   = null;
        }

        private PromptingValidationProblem(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value   = value;
        }

        public static PromptingValidationProblem createRequiredNotSet()
        { return CONST_REQUIREDNOTSET; }

        public static PromptingValidationProblem createNotOnList()
        { return CONST_NOTONLIST; }

        public static PromptingValidationProblem createNoEntrySelected()
        { return CONST_NOENTRYSELECTED; }

        public static PromptingValidationProblem createWrongPKCount()
        { return CONST_WRONGPKCOUNT; }

        /// <summary>
        /// Each call returns a new instance, so two problems built from the same DataType are
        /// separate objects; eq still compares them through value.Equals instead of by reference.
        /// </summary>
        public static PromptingValidationProblem createNotValidType(DataType value)
        { return new PromptingValidationProblem(4, value); }

        public static PromptingValidationProblem createNotValidEntityType(DataTypeArray value)
        { return new PromptingValidationProblem(5, value); }

        public static PromptingValidationProblem createNotValidEntity()
        { return CONST_NOTVALIDENTITY; }

        public static PromptingValidationProblem createStaticListErr(InvalidStaticList value)
        { return new PromptingValidationProblem(7, value); }

        public virtual bool isRequiredNotSet()
        { return this.variant == 0; }

        public virtual bool isNotOnList()
        { return this.variant == 1; }

        public virtual bool isNoEntrySelected()
        { return this.variant == 2; }

        public virtual bool isWrongPKCount()
        { return this.variant == 3; }

        public virtual bool isNotValidType()
        { return this.variant == 4; }

        public virtual DataType asNotValidType()
        { SchemaException.ensure(isNotValidType()); return ((DataType)this.value); }

        public virtual bool isNotValidEntityType()
        { return this.variant == 5; }

        public virtual DataTypeArray asNotValidEntityType()
        { SchemaException.ensure(isNotValidEntityType()); return ((DataTypeArray)this.value); }

        public virtual bool isNotValidEntity()
        { return this.variant == 6; }

        public virtual bool isStaticListErr()
        { return this.variant == 7; }

        public virtual InvalidStaticList asStaticListErr()
        { SchemaException.ensure(isStaticListErr()); return ((InvalidStaticList)this.value); }

        public virtual void match()
        {
            if (isRequiredNotSet()) { return; }
            if (isNotOnList()) { return; }
            if (isNoEntrySelected()) { return; }
            if (isWrongPKCount()) { return; }
            if (isNotValidType()) { return; }
            if (isNotValidEntityType()) { return; }
            if (isNotValidEntity()) { return; }
            if (isStaticListErr()) { return; }
            throw Err.errM(this);
        }

        /// <summary>
        /// Follows the same order as match but also calls asX for tags 4, 5 and 7, so their tag
        /// checks and casts run; the returned payloads are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isRequiredNotSet()) { return; }
            if (isNotOnList()) { return; }
            if (isNoEntrySelected()) { return; }
            if (isWrongPKCount()) { return; }
            if (isNotValidType()) { asNotValidType(); return; }
            if (isNotValidEntityType()) { asNotValidEntityType(); return; }
            if (isNotValidEntity()) { return; }
            if (isStaticListErr()) { asStaticListErr(); return; }
            throw Err.errM(this);
        }

        public override String ToString()
        {
            if (isRequiredNotSet()) { return "requiredNotSet"; }
            if (isNotOnList()) { return "notOnList"; }
            if (isNoEntrySelected()) { return "noEntrySelected"; }
            if (isWrongPKCount()) { return "wrongPKCount"; }
            if (isNotValidType()) { return new StringBuilder("notValidType(").Append(asNotValidType()).Append(")").ToString(); }
            if (isNotValidEntityType()) { return new StringBuilder("notValidEntityType(").Append(asNotValidEntityType()).Append(")").ToString(); }
            if (isNotValidEntity()) { return "notValidEntity"; }
            if (isStaticListErr()) { return new StringBuilder("staticListErr(").Append(asStaticListErr()).Append(")").ToString(); }
            // Reached only for a tag outside 0 to 7, which none of the factories produce.
            throw SchemaException.err();
        }

        public virtual bool eq(PromptingValidationProblem obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }

            // The null branch covers the payload-free tags: two notOnList problems both have null
            // values and equal tags, so they are equal.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        { return obj is PromptingValidationProblem && eq(((PromptingValidationProblem)obj)); }

        public override int GetHashCode()
        { return this.hash == 0 ? this.initHashCode() : this.hash; }

        private int initHashCode()
        {
            {
                // The seed comes from the tag alone: tag 0 gives 1601, tag 1 gives 1523, and tag 6
                // gives 6*(6-79)+1601 = 1163. Payload-free tags then XOR with TYPE_HASH, and
                // payload tags XOR with the payload's hash.
                int hash = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    int hashTmp = hash;
                    Object valueTmp = this.value;
                    hash = hashTmp ^ valueTmp.GetHashCode();
                } else {
                    hash ^= PromptingValidationProblem.TYPE_HASH;
                }
                // Zero is kept as the not-yet-computed marker, so a zero result is stored as
                // TYPE_HASH.
                return this.hash = hash == 0 ? PromptingValidationProblem.TYPE_HASH : hash;
            }
        }

    }
}
