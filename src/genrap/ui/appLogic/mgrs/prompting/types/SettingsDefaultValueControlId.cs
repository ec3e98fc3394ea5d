/*
 * Names which control of the default-value settings should hold the focus: the plain input or the
 * expression input. The two factories hand out shared instances built once, so each variant exists
 * as one object with no payload. Callers tell the variants apart with the is methods, eq or
 * Equals. match and ToString fail on an unknown variant.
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
    /// Immutable enumeration of the controls of the default-value settings that can take the focus.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SettingsDefaultValueControlId : ImmObject
    {
        private const int TYPE_HASH = 852577541;

        private const int VARIANT_INPUT = 0;
        private const int VARIANT_EXPRESSIONINPUT = 1;

        /// <summary>
        /// Built with the payload-free constructor, so value stays null; createInput and
        /// createExpressionInput return these same objects on every call.
        /// </summary>
        private static readonly SettingsDefaultValueControlId CONST_INPUT = new SettingsDefaultValueControlId(SettingsDefaultValueControlId.VARIANT_INPUT);
        private static readonly SettingsDefaultValueControlId CONST_EXPRESSIONINPUT = new SettingsDefaultValueControlId(SettingsDefaultValueControlId.VARIANT_EXPRESSIONINPUT);

        public static SettingsDefaultValueControlId createInput()
        {
            return CONST_INPUT;
        }

        public static SettingsDefaultValueControlId createExpressionInput()
        {
            return CONST_EXPRESSIONINPUT;
        }

        /// <summary>
        /// Zero means the hash is not computed yet; GetHashCode stores its result here on first
        /// use.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private SettingsDefaultValueControlId(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SettingsDefaultValueControlId(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isInput()
        {
            return this.variant == VARIANT_INPUT;
        }

        public virtual bool isExpressionInput()
        {
            return this.variant == VARIANT_EXPRESSIONINPUT;
        }

        public virtual void match()
        {
            if (this.isInput())
            {
                return;
            }
            if (this.isExpressionInput())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Neither variant carries a payload, so both branches are empty, and only an unknown
        /// variant does anything, by throwing.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isInput())
            {
            }
            else if (this.isExpressionInput())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isInput())
            {
                // These strings appear nested inside the string of a command that carries this id,
                // for example transferFocus(input).
                return "input";
            }
            if (this.isExpressionInput())
            {
                return "expressionInput";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(SettingsDefaultValueControlId obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Because value is null in both shared instances, this comparison reduces to comparing
            // variants.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is SettingsDefaultValueControlId && this.eq((SettingsDefaultValueControlId)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // With no payload, the hash is the variant seed XORed with TYPE_HASH; input starts
                // from 1601 and expressionInput from 1523 before that XOR.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // Zero cannot be told apart from "not computed", so a zero result is swapped for
                // TYPE_HASH.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // A clone is a second object with the same variant; eq and Equals still treat it as
            // equal, but reference checks against the shared constants will not.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
