/*
 * Holds, as an immutable value, the state of one typed-in value: flags for setting a default and
 * for being enabled, the current text, the last text that was valid, and the default text. value
 * and defaultValue must be non-null, which create and their set methods check. lastValid alone may
 * be null; it is read through tryGetLastValid and cleared by passing null to setLastValid. Each
 * set method returns a new instance with one field replaced. Equality compares all five fields,
 * and the hash is computed once and cached.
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
    /// Immutable input state of a single typed value: the current text, the last valid text (may be
    /// null) and the default.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SingleValueInput : ImmObject
    {
        private const int TYPE_HASH = -304218271;
        /// <summary>
        /// Hash cache; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly bool canSetDefaultVal;
        private readonly bool enabled;
        private readonly String value;
        /// <summary>
        /// The only nullable field; null means no valid text is recorded.
        /// </summary>
        private readonly String lastValid;
        private readonly String defaultValue;
        /// <summary>
        /// Private, so instances come only from create and the set methods, which keep value and
        /// defaultValue non-null.
        /// </summary>
        private SingleValueInput(bool canSetDefaultVal, bool enabled, String value, String lastValidOrNull, String defaultValue)
        {
            this.hash = 0;
            this.canSetDefaultVal = canSetDefaultVal;
            this.enabled = enabled;
            this.value = value;
            this.lastValid = lastValidOrNull;
            this.defaultValue = defaultValue;
        }
        /// <summary>
        /// Checks value and defaultValue with SchemaException.ensure before building;
        /// lastValidOrNull and the flags are taken as given.
        /// </summary>
        public static SingleValueInput create(bool canSetDefaultVal, bool enabled, String value, String lastValidOrNull, String defaultValue)
        {
            {
                SchemaException.ensure(value != null);
            }
            ;
            {
                SchemaException.ensure(defaultValue != null);
            }
            ;
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValidOrNull, defaultValue);
        }
        public virtual bool getCanSetDefaultVal()
        {
            return canSetDefaultVal;
        }
        public virtual bool getEnabled()
        {
            return enabled;
        }
        public virtual String getValue()
        {
            return value;
        }
        /// <summary>
        /// May return null when no valid text is recorded.
        /// </summary>
        public virtual String tryGetLastValid()
        {
            return lastValid;
        }
        public virtual String getDefaultValue()
        {
            return defaultValue;
        }
        public virtual SingleValueInput setCanSetDefaultVal(bool canSetDefaultVal)
        {
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValid, defaultValue);
        }
        public virtual SingleValueInput setEnabled(bool enabled)
        {
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValid, defaultValue);
        }
        public virtual SingleValueInput setValue(String value)
        {
            {
                SchemaException.ensure(value != null);
            }
            ;
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValid, defaultValue);
        }
        /// <summary>
        /// Has no null check, so passing null clears the last valid text.
        /// </summary>
        public virtual SingleValueInput setLastValid(String lastValidOrNull)
        {
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValidOrNull, defaultValue);
        }
        public virtual SingleValueInput setDefaultValue(String defaultValue)
        {
            {
                SchemaException.ensure(defaultValue != null);
            }
            ;
            return new SingleValueInput(canSetDefaultVal, enabled, value, lastValid, defaultValue);
        }
        public override bool Equals(Object obj)
        {
            return obj is SingleValueInput && this.eq((SingleValueInput)obj);
        }
        public virtual bool eq(SingleValueInput obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Fields are compared in declaration order, and the first mismatch ends the check.
            return eqCanSetDefaultVal(this, obj) && eqEnabled(this, obj) && eqValue(this, obj) && eqLastValid(this, obj) && eqDefaultValue(this, obj);
        }
        private static bool eqCanSetDefaultVal(SingleValueInput o1, SingleValueInput o2)
        {
            return o1.getCanSetDefaultVal() == o2.getCanSetDefaultVal();
        }
        private static bool eqEnabled(SingleValueInput o1, SingleValueInput o2)
        {
            return o1.getEnabled() == o2.getEnabled();
        }
        private static bool eqValue(SingleValueInput o1, SingleValueInput o2)
        {
            String v1 = o1.getValue();
            String v2 = o2.getValue();
            // Compares text with StringImpl.equals, so two distinct strings with the same
            // characters are equal.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqLastValid(SingleValueInput o1, SingleValueInput o2)
        {
            String v1 = o1.tryGetLastValid();
            String v2 = o2.tryGetLastValid();
            // Both null counts as equal; one null and one text does not.
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        private static bool eqDefaultValue(SingleValueInput o1, SingleValueInput o2)
        {
            String v1 = o1.getDefaultValue();
            String v2 = o2.getDefaultValue();
            return v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, (Object)v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("canSetDefaultVal=");
            v.append(this.getCanSetDefaultVal());
            v.append(", ");
            v.append("enabled=");
            v.append(this.getEnabled());
            v.append(", ");
            v.append("value=");
            v.append(this.getValue());
            v.append(", ");
            v.append("lastValid=");
            v.append(this.tryGetLastValid());
            v.append(", ");
            v.append("defaultValue=");
            v.append(this.getDefaultValue());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            // Computed on the first call and reused afterwards.
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                v ^= (this.canSetDefaultVal ? 1231 : 1237) + -82010081;
                v ^= (this.enabled ? 1231 : 1237) + 1675798964;
                // value is never null, so it is hashed without a check, as is defaultValue below.
                v ^= StringImpl.hashCode(this.value) + 160084132;
                // A null lastValid contributes 0 before its offset is added. So null and a text
                // whose hash is 0 give the same term.
                v ^= (this.lastValid == null ? 0 : StringImpl.hashCode(this.lastValid)) + -1828812615;
                v ^= StringImpl.hashCode(this.defaultValue) + 1986231581;
                // A zero result is stored as TYPE_HASH so that 0 stays the "not computed" mark.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
