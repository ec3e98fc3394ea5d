/*
 * Wraps one of five prompt input payloads together with an integer tag, as an immutable value. The
 * create factories set the tag from the argument type (0 to 4). The mk builders first build the
 * payload with that payload's own create and then call the matching create factory, and the
 * private constructor checks that the payload is non-null. Readers test the tag with the is
 * methods and take the payload with the as methods, which cast value after checking the tag;
 * match, matchUnpack and ToString run the same five tests in the same order. eq, Equals and
 * GetHashCode combine the tag with the payload's own equality and hash, and the hash is cached in
 * hash.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Tagged union of five prompt input kinds. variant 0 is boolean, 1 single value, 2 single
    /// value from list, 3 editable value list and 4 entity. value holds the instance matching that
    /// tag.
    /// </summary>
    public class ParameterInputValue : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Cached hash. 0 means not computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Tag from 0 to 4, set by the factory that built the object. The is methods compare
        /// against it, and eq requires equal tags.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload typed as object. Its runtime type follows the tag, so each as method can cast it
        /// directly once the tag check passes.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// GetHashCode uses this value as the salt for a null payload and as the replacement for a
        /// zero result, written there as the literal.
        /// </summary>
        private const int TYPE_HASH = -1231409104;

        /// <summary>
        /// value must be non-null for every variant. Because of this, the null branches in eq and
        /// GetHashCode are never reached.
        /// </summary>
        private ParameterInputValue(int variant, object value)
            : base()
        {
            this.hash = 0;
            bool retValNotNull0;
            if (value == null)
            {
                retValNotNull0 = false;
            }
            else
            {
                retValNotNull0 = true;
            }

            // The fields are assigned only after this check, so a null payload never produces a
            // returned object.
            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createBooleanValue(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput value)
        {
            // Each create factory hard-codes its tag, and here a BooleanValueInput gets 0. The
            // parameter type is the only link between tag and payload, and the as casts depend on
            // that link.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue(0, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createSingleValue(genrap.ui.appLogic.mgrs.prompting.types.SingleValueInput value)
        {
            // Tag 1 holds a SingleValueInput. isSingleValue and asSingleValue read it back.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue(1, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createSingleValueFromList(genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListInput value)
        {
            // Tag 2 holds a SingleValueFromListInput.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue(2, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createEditableValueList(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList value)
        {
            // Tag 3 holds a PromptSetFromStaticList, even though the accessor names call it an
            // editable value list.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue(3, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue createEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityInput value)
        {
            // Tag 4 holds an EntityInput.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue(4, value);
        }

        /// <summary>
        /// Convenience builders that construct the payload and wrap it with the matching variant
        /// tag.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue mkBooleanValue(bool canSetDefaultVal, genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value, bool enabled)
        {
            // Any rules on canSetDefaultVal, value and enabled come from BooleanValueInput.create.
            // This method adds only the constructor's non-null payload check.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.createBooleanValue(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput.create(canSetDefaultVal, value, enabled));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue mkSingleValue(bool canSetDefaultVal, bool enabled, string value, string lastValidOrNull, string defaultValue)
        {
            // The parameter order here is canSetDefaultVal, enabled, value, and the arguments go
            // to SingleValueInput.create in that same order. The strings, including
            // lastValidOrNull, are passed unchanged.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.createSingleValue(genrap.ui.appLogic.mgrs.prompting.types.SingleValueInput.create(canSetDefaultVal, enabled, value, lastValidOrNull, defaultValue));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue mkSingleValueFromList(bool canSetDefaultVal, int selected, genrap.reportschema.document.StaticValueList values, bool hasMoreData)
        {
            // selected is passed unchanged with values to SingleValueFromListInput.create. No
            // range check against values happens at this level.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.createSingleValueFromList(genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListInput.create(canSetDefaultVal, selected, values, hasMoreData));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue mkEditableValueList(bool canSetEntries, string defaultValue, int selected, genrap.reportschema.document.StaticValueList entries, genrap.reportschema.document.StaticValueList lastValid)
        {
            // All five arguments, including both StaticValueList objects, go to
            // PromptSetFromStaticList.create unchanged.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.createEditableValueList(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList.create(canSetEntries, defaultValue, selected, entries, lastValid));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue mkEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind inputKind, string inputFieldValue, bool autoKindChangeAvl, int comboBoxValue, genrap.ui.appLogic.mgrs.prompting.types.PromptingEntityValues comboBoxValues, bool hasMoreValues, genrap.ui.appLogic.mgrs.prompting.types.PrimaryKeyCombination lastValidValue)
        {
            // All seven arguments go straight to EntityInput.create in the same order.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue.createEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityInput.create(inputKind, inputFieldValue, autoKindChangeAvl, comboBoxValue, comboBoxValues, hasMoreValues, lastValidValue));
        }

        public virtual bool isBooleanValue()
        {
            bool result;
            // Compares only the tag. The payload is not examined.
            if (this.variant != 0)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Throws unless the variant is 0, so call isBooleanValue first or use match.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput asBooleanValue()
        {
            // The tag check runs before the cast, so a mismatched variant fails in ensure rather
            // than reaching the cast.
            bool anyBool0 = this.isBooleanValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            return (genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput)this.value;
        }

        public virtual bool isSingleValue()
        {
            bool result;
            if (this.variant != 1)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.SingleValueInput asSingleValue()
        {
            bool anyBool0 = this.isSingleValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // The cast matches the payload because only createSingleValue stores tag 1, and
            // mkSingleValue goes through it.
            return (genrap.ui.appLogic.mgrs.prompting.types.SingleValueInput)this.value;
        }

        public virtual bool isSingleValueFromList()
        {
            bool result;
            if (this.variant != 2)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListInput asSingleValueFromList()
        {
            bool anyBool0 = this.isSingleValueFromList();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Tag 2 guarantees a SingleValueFromListInput, because createSingleValueFromList is
            // the only source of that tag.
            return (genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListInput)this.value;
        }

        public virtual bool isEditableValueList()
        {
            bool result;
            if (this.variant != 3)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList asEditableValueList()
        {
            bool anyBool0 = this.isEditableValueList();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Returns the PromptSetFromStaticList stored by createEditableValueList.
            return (genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList)this.value;
        }

        public virtual bool isEntityValue()
        {
            bool result;
            if (this.variant != 4)
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.EntityInput asEntityValue()
        {
            bool anyBool0 = this.isEntityValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Returns the EntityInput stored by createEntityValue.
            return (genrap.ui.appLogic.mgrs.prompting.types.EntityInput)this.value;
        }

        /// <summary>
        /// Checks the variant against the five known tags. Any other tag, which no factory
        /// produces, throws.
        /// </summary>
        public virtual void match()
        {
            // The tests run in tag order 0 to 4 and return on the first hit. Since variant holds
            // one value, exactly one test can succeed.
            bool anyBool0 = this.isBooleanValue();
            if (anyBool0)
            {
                return;
            }

            bool anyBool1 = this.isSingleValue();
            if (anyBool1)
            {
                return;
            }

            bool anyBool2 = this.isSingleValueFromList();
            if (anyBool2)
            {
                return;
            }

            bool anyBool3 = this.isEditableValueList();
            if (anyBool3)
            {
                return;
            }

            bool anyBool4 = this.isEntityValue();
            if (anyBool4)
            {
                return;
            }

            // Err.errM receives the whole object whose tag matched none of the five tests.
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Extracts the payload for the current variant and discards it. This shows the dispatch
        /// shape a caller would fill in.
        /// </summary>
        public virtual void matchUnpack()
        {
            // Uses nested else chains instead of the early returns in match, but keeps the same
            // order. The as call in each branch repeats a tag test that has already passed.
            bool anyBool0 = this.isBooleanValue();
            if (anyBool0)
            {
                genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput bannedLocal0 = this.asBooleanValue();
            }
            else
            {
                bool anyBool1 = this.isSingleValue();
                if (anyBool1)
                {
                    genrap.ui.appLogic.mgrs.prompting.types.SingleValueInput bannedLocal1 = this.asSingleValue();
                }
                else
                {
                    bool anyBool2 = this.isSingleValueFromList();
                    if (anyBool2)
                    {
                        genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListInput bannedLocal2 = this.asSingleValueFromList();
                    }
                    else
                    {
                        bool anyBool3 = this.isEditableValueList();
                        if (anyBool3)
                        {
                            genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList bannedLocal3 = this.asEditableValueList();
                        }
                        else
                        {
                            bool anyBool4 = this.isEntityValue();
                            if (anyBool4)
                            {
                                genrap.ui.appLogic.mgrs.prompting.types.EntityInput bannedLocal4 = this.asEntityValue();
                            }
                            else
                            {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the variant name around the payload, for example "singleValue(...)".
        /// </summary>
        public override string ToString()
        {
            // Each branch formats the payload through its as accessor, so the payload's own
            // ToString supplies the text inside the parentheses.
            bool anyBool0 = this.isBooleanValue();
            if (anyBool0)
            {
                return new java.lang.StringBuffer().append("booleanValue(").append(this.asBooleanValue()).append(")").ToString();
            }

            bool anyBool1 = this.isSingleValue();
            if (anyBool1)
            {
                return new java.lang.StringBuffer().append("singleValue(").append(this.asSingleValue()).append(")").ToString();
            }

            bool anyBool2 = this.isSingleValueFromList();
            if (anyBool2)
            {
                return new java.lang.StringBuffer().append("singleValueFromList(").append(this.asSingleValueFromList()).append(")").ToString();
            }

            bool anyBool3 = this.isEditableValueList();
            if (anyBool3)
            {
                return new java.lang.StringBuffer().append("editableValueList(").append(this.asEditableValueList()).append(")").ToString();
            }

            bool anyBool4 = this.isEntityValue();
            if (anyBool4)
            {
                return new java.lang.StringBuffer().append("entityValue(").append(this.asEntityValue()).append(")").ToString();
            }

            // The fallback here throws SchemaException.err(), not the Err.errM used by match and
            // matchUnpack.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when the tags match and the payloads are equal by Equals. Payloads of different
        /// kinds are never equal.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue obj)
        {
            // A null argument is unequal, and the identity test below returns true without
            // comparing payloads.
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // When the tags differ, the method goes straight to the final false without calling
            // the payload's Equals.
            if (this.variant == obj.variant)
            {
                bool retVal0;
                if (this.value == null)
                {
                    if (obj.value != null)
                    {
                        retVal0 = false;
                    }
                    else
                    {
                        retVal0 = true;
                    }
                }
                else if (obj.value == null || !this.value.Equals(obj.value))
                {
                    retVal0 = false;
                }
                else
                {
                    retVal0 = true;
                }

                if (retVal0)
                {
                    return true;
                }
            }

            // Reached when the tags differ or the payloads are unequal.
            return false;
        }

        public override bool Equals(object obj)
        {
            bool result;
            // null and objects of other types fail the is test before eq runs.
            if (!(obj is genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue) || !this.eq((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValue)obj))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// The tag seed is variant*(variant-79)+1601. That gives 1601, 1523, 1447, 1373 and 1301
        /// for variants 0 to 4, so each tag starts from a different value before the payload hash
        /// is XORed in.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int tmp = h;
                    object tmp3 = this.value;
                    // None of this class's factories stores a string, so the ObjectImpl.hashCode
                    // branch is the one taken. For a tag 1 payload whose hash is p, h becomes 1523
                    // ^ p.
                    h = tmp ^ ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp3) : com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp3));
                }
                else
                {
                    h = h ^ -1231409104;
                }

                // Zero is swapped for the type constant so the cache check at the top still works.
                this.hash = ((h != 0) ? h : -1231409104);
            }

            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            // The copy from base.MemberwiseClone is shallow: it shares the payload reference and
            // also copies variant and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
