/*
 * Carries one command for the default-value settings input; its only variant is transferFocus,
 * whose payload is the SettingsDefaultValueControlId of the control to focus. It is built with
 * createTransferFocus, recognised with isTransferFocus and unpacked with asTransferFocus. Equality
 * and the cached hash come from the variant plus the id's own Equals and hash, so two commands
 * that focus the same control compare equal.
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
    /// Immutable command to the default-value settings input; transferFocus names the control to focus.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SettingsDefaultValueInputCmd : ImmObject
    {
        private const int TYPE_HASH = 2034956739;

        /// <summary>
        /// The only tag is 0; match, matchUnpack and ToString throw for any other value.
        /// </summary>
        private const int VARIANT_TRANSFERFOCUS = 0;


        /// <summary>
        /// A null id fails the check in the two-argument constructor, so every command names a
        /// control.
        /// </summary>
        public static SettingsDefaultValueInputCmd createTransferFocus(SettingsDefaultValueControlId value)
        {
            return new SettingsDefaultValueInputCmd(SettingsDefaultValueInputCmd.VARIANT_TRANSFERFOCUS, value);
        }

        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private SettingsDefaultValueInputCmd(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SettingsDefaultValueInputCmd(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isTransferFocus()
        {
            return this.variant == VARIANT_TRANSFERFOCUS;
        }

        public virtual SettingsDefaultValueControlId asTransferFocus()
        {
            // Guards the cast below; with a single variant, it holds for every command the factory
            // builds.
            SchemaException.ensure(this.isTransferFocus());
            return (SettingsDefaultValueControlId)this.value;
        }

        public virtual void match()
        {
            if (this.isTransferFocus())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual void matchUnpack()
        {
            if (this.isTransferFocus())
            {
                this.asTransferFocus();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public override String ToString()
        {
            if (this.isTransferFocus())
            {
                // Nests the id's string, giving for example transferFocus(expressionInput).
                return new java.lang.StringBuffer().append("transferFocus(").append((Object)this.asTransferFocus()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(SettingsDefaultValueInputCmd obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Equal commands need equal ids, and the ids compare by variant, so two commands that
            // focus the same control are equal.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is SettingsDefaultValueInputCmd && this.eq((SettingsDefaultValueInputCmd)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Variant 0 seeds h with 1601, which is then XORed with the hash of the control
                // id.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // 0 is reserved for "not computed yet", so a zero result is replaced by TYPE_HASH.
                this.hash = h != 0 ? h : TYPE_HASH;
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
