/*
 * Holds one of three parameter prompt kinds as an immutable tagged value: an entity prompt, a
 * single-value prompt or a value-list prompt. The integer variant 0, 1 or 2 records which kind the
 * stored payload is. The create* factories wrap a payload that is already built, while the mk*
 * factories first build the payload through its type's create and then wrap it. Callers test the
 * kind with an is* method before calling the matching as* accessor, which otherwise fails through
 * SchemaException.ensure. Equality compares variant and payload, and the hash is computed on first
 * use and then cached.
 */
using System;
using System.Text;

namespace genrap.reportschema.document
{
    public class ParamPromptType : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Mixed into the hash, and used in place of a computed hash that comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -480040181;

        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode fills it on first call.
        /// </summary>
        private int hash;

        /// <summary>
        /// 0 is entity, 1 is single value and 2 is value list; only the create* factories choose
        /// it, so it always matches the payload's runtime type.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private ParamPromptType(int variant, object value)
        {
            hash = 0;
            // Rejects a null payload, so every instance carries a payload that the as* casts can
            // return.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ParamPromptType createEntity(genrap.reportschema.document.EntityParamPrompt value)
        {
            return new ParamPromptType(0, value);
        }

        public static ParamPromptType createSingleValue(genrap.reportschema.document.SingleValueParamPrompt value)
        {
            return new ParamPromptType(1, value);
        }

        public static ParamPromptType createValueList(genrap.reportschema.document.ListValueParamPrompt value)
        {
            return new ParamPromptType(2, value);
        }

        /// <summary>
        /// Passes all three arguments unchanged to EntityParamPrompt.create; any checks on them are
        /// made there.
        /// </summary>
        public static ParamPromptType mkEntity(genrap.odl.intf.types.expr.EntityRef type, genrap.odl.intf.types.expr.ValueExpr displayValueFilterOrNull, genrap.odl.intf.types.expr.ValueExpr displayExprOrNull)
        {
            return createEntity(genrap.reportschema.document.EntityParamPrompt.create(type, displayValueFilterOrNull, displayExprOrNull));
        }

        public static ParamPromptType mkSingleValue(genrap.odl.intf.types.datatypes.DataType type, genrap.reportschema.document.ValueFromList fromListOrNull, genrap.reportschema.document.SingleValueParamDefault defaultValue)
        {
            return createSingleValue(genrap.reportschema.document.SingleValueParamPrompt.create(type, fromListOrNull, defaultValue));
        }

        public static ParamPromptType mkValueList(genrap.odl.intf.types.datatypes.DataType type, genrap.reportschema.document.ListValueParamInKind inputKind, genrap.reportschema.document.ListValueParamDefault defaultValue, genrap.reportschema.document.NewListValueDefault defaultValueForNewField)
        {
            return createValueList(genrap.reportschema.document.ListValueParamPrompt.create(type, inputKind, defaultValue, defaultValueForNewField));
        }

        public virtual bool isEntity()
        {
            return (variant == 0);
        }

        public virtual genrap.reportschema.document.EntityParamPrompt asEntity()
        {
            // Calling asEntity on another kind fails here with a SchemaException rather than later
            // with an invalid cast.
            schema.runtime.err.SchemaException.ensure(isEntity());
            return (genrap.reportschema.document.EntityParamPrompt)value;
        }

        public virtual bool isSingleValue()
        {
            return (variant == 1);
        }

        public virtual genrap.reportschema.document.SingleValueParamPrompt asSingleValue()
        {
            schema.runtime.err.SchemaException.ensure(isSingleValue());
            return (genrap.reportschema.document.SingleValueParamPrompt)value;
        }

        public virtual bool isValueList()
        {
            return (variant == 2);
        }

        public virtual genrap.reportschema.document.ListValueParamPrompt asValueList()
        {
            schema.runtime.err.SchemaException.ensure(isValueList());
            return (genrap.reportschema.document.ListValueParamPrompt)value;
        }

        /// <summary>
        /// Only confirms that the variant is one of the three known ones; the branches are empty,
        /// and any other variant throws through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isEntity())
            {
            }
            else if (isSingleValue())
            {
            }
            else if (isValueList())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Works like match, but each branch also pulls the payload out through its typed accessor.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isEntity())
            {
                genrap.reportschema.document.EntityParamPrompt p = asEntity();
            }
            else if (isSingleValue())
            {
                genrap.reportschema.document.SingleValueParamPrompt p = asSingleValue();
            }
            else if (isValueList())
            {
                genrap.reportschema.document.ListValueParamPrompt p = asValueList();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the kind name followed by the payload's own text in parentheses, so a
        /// single-value prompt prints as singleValue(...).
        /// </summary>
        public override string ToString()
        {
            if (isEntity())
            {
                return new System.Text.StringBuilder().Append("entity").Append("(").Append(asEntity()).Append(")").ToString();
            }
            else if (isSingleValue())
            {
                return new System.Text.StringBuilder().Append("singleValue").Append("(").Append(asSingleValue()).Append(")").ToString();
            }
            else if (isValueList())
            {
                return new System.Text.StringBuilder().Append("valueList").Append("(").Append(asValueList()).Append(")").ToString();
            }
            else
            {
                throw schema.runtime.err.SchemaException.err();
            }
        }

        public virtual bool eq(genrap.reportschema.document.ParamPromptType obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Same reference is equal without comparing the payloads.
            if ((object)this == (object)obj)
            {
                return true;
            }
            // Instances of different kinds are never equal; instances of the same kind are equal
            // when the payloads' Equals says so.
            return (variant == obj.variant) && ((value == null) ? (obj.value == null) : ((obj.value == null)?false:(value.Equals(obj.value))));
        }

        public override bool Equals(object obj)
        {
            return (obj is genrap.reportschema.document.ParamPromptType && eq((genrap.reportschema.document.ParamPromptType)obj));
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Spreads the variants apart: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2
                // gives 2*(-77)+1601 = 1447.
                int h = (variant * (variant - 79) + 1601);
                if (value != null)
                {
                    // String payloads are hashed with StringImpl.hashCode, and all other payloads
                    // with ObjectImpl.hashCode.
                    if (value is System.String)
                    {
                        h ^= (com.ms.vjsharp.lang.StringImpl.hashCode((string)value));
                    }
                    else
                    {
                        h ^= (com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                    }
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH so that the cache check above does not
                // mistake it for "not computed" and recompute on every call.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
