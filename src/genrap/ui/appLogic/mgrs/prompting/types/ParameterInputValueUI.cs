/*
 * Holds the display-side form of a prompt input as an immutable tag-plus-payload value, with tags
 * 0 to 4 in the same order as ParameterInputValue. The create factories store a BooleanValue, a
 * string, a SingleValueFromListUI, a StaticListUI or an EntityInputUI under their tag after the
 * constructor's non-null check. The three mk builders build the list and entity payloads first.
 * Callers branch with the is methods and read with the as methods. ParameterInputUI keeps one of
 * these as its input and compares and hashes it through eq and GetHashCode.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.reportschema.document;
using ocean.common;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Five-variant display union mirroring ParameterInputValue, but with UI payloads. Variant 1
    /// holds a plain string rather than a wrapper object.
    /// </summary>
    public class ParameterInputValueUI : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Cached hash. 0 means not computed, and GetHashCode never stores 0.
        /// </summary>
        private int hash;

        /// <summary>
        /// Tag from 0 to 4, chosen by the create factory. It must match the runtime type of value
        /// for the as casts to succeed.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload whose runtime type follows the tag. Only tag 1 stores a string, so the string
        /// branch in GetHashCode is taken only for that tag.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// GetHashCode uses this value as the null-payload salt and as the replacement for a zero
        /// result, written there as the literal.
        /// </summary>
        private const int TYPE_HASH = 2026827460;

        /// <summary>
        /// A null payload is rejected, so createSingleValue(null) throws. An empty string is
        /// accepted.
        /// </summary>
        private ParameterInputValueUI(int variant, object value)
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

            // The fields are assigned only after this check, so no object is returned with a null
            // payload.
            schema.runtime.err.SchemaException.ensure(retValNotNull0);
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI createBooleanValue(genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value)
        {
            // Tag 0 holds a BooleanValue itself, whereas tag 0 in ParameterInputValue holds a
            // BooleanValueInput wrapper.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI(0, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI createSingleValue(string value)
        {
            // Tag 1 stores the text directly, with no enabled or default flags around it.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI(1, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI createSingleValueFromList(genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI value)
        {
            // Tag 2 holds a SingleValueFromListUI.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI(2, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI createEditableValueList(genrap.ui.appLogic.mgrs.prompting.types.StaticListUI value)
        {
            // Tag 3 holds a StaticListUI.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI(3, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI createEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI value)
        {
            // Tag 4 holds an EntityInputUI.
            return new genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI(4, value);
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI mkSingleValueFromList(genrap.ui.appLogic.mgrs.types.ListItem selected, genrap.ui.appLogic.mgrs.types.ListItems values)
        {
            // selected and values are passed unchanged to SingleValueFromListUI.create, which
            // decides any rules between the selected item and the list.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI.createSingleValueFromList(genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI.create(selected, values));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI mkEditableValueList(bool addEnabled, bool removeEnabled, bool inputEnabled, string inputValue, bool listEnabled, genrap.ui.appLogic.mgrs.types.ListItem selected, genrap.reportschema.document.StaticValueList entries)
        {
            // All seven arguments go in order to StaticListUI.create. entries has the same
            // StaticValueList type that ParameterInputValue.mkEditableValueList accepts.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI.createEditableValueList(genrap.ui.appLogic.mgrs.prompting.types.StaticListUI.create(addEnabled, removeEnabled, inputEnabled, inputValue, listEnabled, selected, entries));
        }

        public static genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI mkEntityValue(bool inputKindChangerEnabled, genrap.ui.appLogic.mgrs.prompting.types.EntityValueInputKind inputKind, string inputFieldValue, genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI comboUI)
        {
            // The combo payload is a finished SingleValueFromListUI, so a caller can build it
            // first with SingleValueFromListUI.create.
            return genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI.createEntityValue(genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI.create(inputKindChangerEnabled, inputKind, inputFieldValue, comboUI));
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

        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValue asBooleanValue()
        {
            bool anyBool0 = this.isBooleanValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Throws unless the tag is 0. The cast matches the parameter type of
            // createBooleanValue.
            return (genrap.ui.appLogic.mgrs.prompting.types.BooleanValue)this.value;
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

        /// <summary>
        /// Throws unless the variant is 1. The payload is a string, so equality and hashing use
        /// string value semantics.
        /// </summary>
        public virtual string asSingleValue()
        {
            bool anyBool0 = this.isSingleValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            return (string)this.value;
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

        public virtual genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI asSingleValueFromList()
        {
            bool anyBool0 = this.isSingleValueFromList();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Throws unless the tag is 2, and then returns the SingleValueFromListUI stored by
            // createSingleValueFromList.
            return (genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI)this.value;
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

        public virtual genrap.ui.appLogic.mgrs.prompting.types.StaticListUI asEditableValueList()
        {
            bool anyBool0 = this.isEditableValueList();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Throws unless the tag is 3, and then returns the StaticListUI stored by
            // createEditableValueList.
            return (genrap.ui.appLogic.mgrs.prompting.types.StaticListUI)this.value;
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

        public virtual genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI asEntityValue()
        {
            bool anyBool0 = this.isEntityValue();
            schema.runtime.err.SchemaException.ensure(anyBool0);
            // Throws unless the tag is 4, and then returns the EntityInputUI stored by
            // createEntityValue.
            return (genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI)this.value;
        }

        /// <summary>
        /// Passes for the five known tags. Any other tag throws.
        /// </summary>
        public virtual void match()
        {
            // The tests run in tag order 0 to 4 and return on the first hit. Only a tag outside
            // that range reaches the throw.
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

            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            // Same order as match, written as nested else chains. Each branch's as call repeats a
            // tag test that has already passed.
            bool anyBool0 = this.isBooleanValue();
            if (anyBool0)
            {
                genrap.ui.appLogic.mgrs.prompting.types.BooleanValue bannedLocal0 = this.asBooleanValue();
            }
            else
            {
                bool anyBool1 = this.isSingleValue();
                if (anyBool1)
                {
                    string bannedLocal1 = this.asSingleValue();
                }
                else
                {
                    bool anyBool2 = this.isSingleValueFromList();
                    if (anyBool2)
                    {
                        genrap.ui.appLogic.mgrs.prompting.types.SingleValueFromListUI bannedLocal2 = this.asSingleValueFromList();
                    }
                    else
                    {
                        bool anyBool3 = this.isEditableValueList();
                        if (anyBool3)
                        {
                            genrap.ui.appLogic.mgrs.prompting.types.StaticListUI bannedLocal3 = this.asEditableValueList();
                        }
                        else
                        {
                            bool anyBool4 = this.isEntityValue();
                            if (anyBool4)
                            {
                                genrap.ui.appLogic.mgrs.prompting.types.EntityInputUI bannedLocal4 = this.asEntityValue();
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

        public override string ToString()
        {
            // For tag 1 the text is appended as it is, with no quotes, so a payload of abc prints
            // singleValue(abc).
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
        /// Tags must match and payloads must be equal by Equals. For variant 1 this is ordinary
        /// string equality.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI obj)
        {
            // A null argument is unequal. Identity is tested next, which skips the payload
            // comparison for the same object.
            if (obj == null)
            {
                return false;
            }

            if ((object)this == (object)obj)
            {
                return true;
            }

            // When the tags differ, the method falls through to the final false, so a string
            // payload is never compared with a UI object.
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
            if (!(obj is genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI) || !this.eq((genrap.ui.appLogic.mgrs.prompting.types.ParameterInputValueUI)obj))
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
        /// Same seed as ParameterInputValue: 1601, 1523, 1447, 1373 and 1301 for variants 0 to 4. A
        /// string payload uses the string hash, so equal strings hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    int tmp = h;
                    object tmp5 = this.value;
                    // Only tag 1 takes the StringImpl.hashCode branch. The other four payload
                    // types go through ObjectImpl.hashCode, and the result is XORed with the tag
                    // seed.
                    h = tmp ^ ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp5) : com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp5));
                }
                else
                {
                    h = h ^ 2026827460;
                }

                // Zero is swapped for the type constant so the cached value stays nonzero.
                this.hash = ((h != 0) ? h : 2026827460);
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
