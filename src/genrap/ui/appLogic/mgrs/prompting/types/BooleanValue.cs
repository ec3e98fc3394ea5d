/*
 * Defines immutable value types for prompting inputs. BooleanValue is a two-tag value and
 * ConditionalInputCtrlId a two-tag control id. BooleanValueInput is a record of a default-allowed
 * flag, a BooleanValue and an enabled flag, and ConditionalInputCmd is a one-tag command that
 * carries a ConditionalInputCtrlId. The tag types keep a private variant number and shared static
 * instances, while the record and the command compute their hash once and cache it.
 * BooleanValueInput has no mutators: each set method returns a new instance with one field
 * replaced, so updates must be reassigned. Equality is structural, by variant or by fields.
 */
#pragma warning disable 1591, 0108, 0114
namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BooleanValue : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -882974135;
        /// <summary>
        /// True is variant 0 and false is variant 1, so the stored number is not a 1-for-true
        /// encoding; read it only through isTrue and isFalse.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.prompting.types.BooleanValue CONST_TRUE = new genrap.ui.appLogic.mgrs.prompting.types.BooleanValue(0);
        private static readonly genrap.ui.appLogic.mgrs.prompting.types.BooleanValue CONST_FALSE = new genrap.ui.appLogic.mgrs.prompting.types.BooleanValue(1);
        private readonly int variant;
        private BooleanValue(int variant)
        {
            this.variant = variant;
        }
        public static genrap.ui.appLogic.mgrs.prompting.types.BooleanValue createTrue()
        {
            return CONST_TRUE;
        }
        public static genrap.ui.appLogic.mgrs.prompting.types.BooleanValue createFalse()
        {
            return CONST_FALSE;
        }
        /// <summary>
        /// Checks that the variant is true or false and throws through Err.errM for any other
        /// number.
        /// </summary>
        public virtual void match()
        {
            if (isTrue()) { }
            else if (isFalse()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isTrue()
        {
            return variant == 0;
        }
        public virtual bool isFalse()
        {
            return variant == 1;
        }
        public override string ToString()
        {
            // Prints true or false, and BooleanValueInput.ToString embeds this text for its value
            // field.
            if (isTrue()) return "true";
            if (isFalse()) return "false";
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.BooleanValue obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.prompting.types.BooleanValue) && eq(((genrap.ui.appLogic.mgrs.prompting.types.BooleanValue)obj)));
        }
        public override int GetHashCode()
        {
            // True gives 1601 and false gives 1*(-78)+1601 = 1523, each then XORed with TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BooleanValueInput : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -949449983;
        /// <summary>
        /// Lazily computed hash cache. Zero marks "not yet computed", and a new instance built by
        /// any set method starts at zero again.
        /// </summary>
        private int hash;
        private readonly bool canSetDefaultVal;
        /// <summary>
        /// Never null, because both create and setValue reject null through ensure.
        /// </summary>
        private readonly genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value;
        private readonly bool enabled;
        private BooleanValueInput(bool canSetDefaultVal, genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value, bool enabled)
        {
            hash = 0;
            this.canSetDefaultVal = canSetDefaultVal;
            this.value = value;
            this.enabled = enabled;
        }
        /// <summary>
        /// The only public way to build an instance. The ensure(true) checks for the two bool
        /// fields always pass, so only a null value is rejected.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput create(bool canSetDefaultVal, genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value, bool enabled)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(!(value == null));
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput(canSetDefaultVal, value, enabled);
        }
        public virtual bool getCanSetDefaultVal()
        {
            return this.canSetDefaultVal;
        }
        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValue getValue()
        {
            return this.value;
        }
        public virtual bool getEnabled()
        {
            return this.enabled;
        }
        /// <summary>
        /// Copy-with: returns a new instance with this flag replaced and the other two fields
        /// copied. The receiver is left unchanged.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput setCanSetDefaultVal(bool canSetDefaultVal)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput(canSetDefaultVal, this.value, this.enabled);
        }
        /// <summary>
        /// Rejects null the same way create does, and keeps the two flags.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput setValue(genrap.ui.appLogic.mgrs.prompting.types.BooleanValue value)
        {
            schema.runtime.err.SchemaException.ensure(!(value == null));
            return new genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput(this.canSetDefaultVal, value, this.enabled);
        }
        /// <summary>
        /// Returns a new instance with enabled replaced; canSetDefaultVal and value are copied.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput setEnabled(bool enabled)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput(this.canSetDefaultVal, this.value, enabled);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput) && eq(((genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput)obj)));
        }
        /// <summary>
        /// Takes an identity shortcut, then requires all three field comparisons to hold. The value
        /// field is compared through BooleanValue.eq, that is, by variant.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput obj)
        {
            if (obj == null) return false;
            if (((object)this == (object)obj)) return true;
            if (eqCanSetDefaultVal(this, obj) && eqValue(this, obj) && eqEnabled(this, obj)) { }
            else return false;
            return true;
        }
        private static bool eqCanSetDefaultVal(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o1, genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o2)
        {
            return o1.getCanSetDefaultVal() == o2.getCanSetDefaultVal();
        }
        private static bool eqValue(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o1, genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o2)
        {
            return (o1.getValue()==null)?(o2.getValue()==null):((o2.getValue()!=null) && o1.getValue().eq(o2.getValue()));
        }
        private static bool eqEnabled(genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o1, genrap.ui.appLogic.mgrs.prompting.types.BooleanValueInput o2)
        {
            return o1.getEnabled() == o2.getEnabled();
        }
        /// <summary>
        /// For example, create(true, createFalse(), false) prints {canSetDefaultVal=true,
        /// value=false, enabled=false}. The value part comes from BooleanValue.ToString through
        /// StringBuilder.Append(object).
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("canSetDefaultVal=");
            sb.Append(getCanSetDefaultVal() ? "true" : "false");
            sb.Append(", ");
            sb.Append("value=");
            sb.Append(getValue());
            sb.Append(", ");
            sb.Append("enabled=");
            sb.Append(getEnabled() ? "true" : "false");
            sb.Append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            // Computes the hash once from all three fields and caches it in hash.
            if (hash == 0)
            {
                int localHash = TYPE_HASH;
                // The two constants are bitwise complements (~1085336957 == -1085336958), so
                // toggling the flag flips every bit of this term.
                localHash = localHash ^ ((!this.canSetDefaultVal)?1085336957:-1085336958);
                // Subtraction binds tighter than ^, so this XORs localHash with (value hash -
                // 1593319903). The value is non-null by construction, so its GetHashCode is called
                // without a check.
                localHash = localHash ^ this.value.GetHashCode()-1593319903;
                // Another complement pair, ~281701361 == -281701362, chosen by the enabled flag.
                localHash = localHash ^ ((!this.enabled)?-281701362:281701361);
                // A zero result is stored as TYPE_HASH so it cannot be mistaken for the
                // not-computed marker.
                hash = (localHash != 0) ? localHash : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    /// <summary>
    /// Command with the single tag transferFocus, whose payload is a ConditionalInputCtrlId. Each
    /// create call allocates a new instance.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConditionalInputCmd : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 1760758166;
        private int hash;
        private readonly int variant;
        private readonly object value;
        private ConditionalInputCmd(int variant, object value)
        {
            this.hash = 0;
            // Rejects a null control id, so createTransferFocus(null) fails here.
            schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        public static genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCmd createTransferFocus(genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId value)
        {
            return new genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCmd(0, value);
        }
        public virtual bool isTransferFocus()
        {
            return variant == 0;
        }
        /// <summary>
        /// Checks the tag and then casts the stored payload back to ConditionalInputCtrlId.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId asTransferFocus()
        {
            schema.runtime.err.SchemaException.ensure(isTransferFocus());
            return (genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId)value;
        }
        public virtual void match()
        {
            if (isTransferFocus()) { }
            else throw ocean.common.Err.errM(this);
        }
        /// <summary>
        /// Runs asTransferFocus for its check and cast and discards the result; an unknown variant
        /// goes to Err.errM.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isTransferFocus()) asTransferFocus();
            else throw ocean.common.Err.errM(this);
        }
        public override string ToString()
        {
            // For example, createTransferFocus(createCombo()) prints transferFocus(combo).
            if (isTransferFocus()) return "transferFocus("+asTransferFocus()+")";
            throw schema.runtime.err.SchemaException.err();
        }
        /// <summary>
        /// The payloads are compared with Equals, which for ConditionalInputCtrlId compares variant
        /// numbers.
        /// </summary>
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCmd obj)
        {
            if (obj == null) return false;
            if (((object)this == (object)obj)) return true;
            if ((variant == obj.variant) && (((value == null) ? (obj.value == null) : (!(obj.value == null) && value.Equals(obj.value))))) { }
            else return false;
            return true;
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCmd) && eq(((genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCmd)obj)));
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The only variant is 0, so the base is 1601. That base is XORed with
                // ObjectImpl.hashCode of the control id, then cached, and a zero result becomes
                // TYPE_HASH.
                int localHash = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    int valueHash = localHash;
                    object valueAny = value;
                    localHash = valueHash ^ ((valueAny is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)valueAny)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valueAny));
                }
                else localHash = localHash ^ TYPE_HASH;
                this.hash = (localHash != 0) ? localHash : TYPE_HASH;
            }
            return this.hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ConditionalInputCtrlId : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 317925130;
        /// <summary>
        /// Shared instances: input is 0 and combo is 1.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId CONST_INPUT = new genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId(0);
        private static readonly genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId CONST_COMBO = new genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId(1);
        private readonly int variant;
        private ConditionalInputCtrlId(int variant)
        {
            this.variant = variant;
        }
        public static genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId createInput()
        {
            return CONST_INPUT;
        }
        public static genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId createCombo()
        {
            return CONST_COMBO;
        }
        public virtual void match()
        {
            if (isInput()) { }
            else if (isCombo()) { }
            else throw ocean.common.Err.errM(this);
        }
        public virtual bool isInput()
        {
            return variant == 0;
        }
        public virtual bool isCombo()
        {
            return variant == 1;
        }
        public override string ToString()
        {
            // Prints input or combo, the text that ConditionalInputCmd.ToString wraps.
            if (isInput()) return "input";
            if (isCombo()) return "combo";
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId obj)
        {
            if (obj == null) return false;
            return (variant == obj.variant);
        }
        public override bool Equals(object obj)
        {
            return ((obj is genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId) && eq(((genrap.ui.appLogic.mgrs.prompting.types.ConditionalInputCtrlId)obj)));
        }
        public override int GetHashCode()
        {
            // Input gives 1601 and combo 1523, each then XORed with TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            // The vjsharp clone call runs first and its result is discarded; the value returned is
            // the shallow copy from base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
