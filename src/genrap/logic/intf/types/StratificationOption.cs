/*
 * Immutable pair of a checked flag and a non-null text, created through create and changed only by
 * building new instances with setChecked or setText. Equality compares both fields, with ordinal
 * string comparison for the text. GetHashCode mixes the two fields with fixed constants and caches
 * the result in a mutable field.
 */
using System;

namespace genrap.logic.intf.types
{
    public class StratificationOption : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 2141622767;
        /// <summary>
        /// Lazily filled hash cache; 0 marks it as empty.
        /// </summary>
        private int hash;
        private readonly bool @checked;
        private readonly String text;

        private StratificationOption(bool @checked, String text)
        {
            this.hash = 0;
            this.@checked = @checked;
            this.text = text;
        }

        public static StratificationOption create(bool @checked, String text)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // The text must not be null; the flag needs no check, because a bool always has a
            // value.
            schema.runtime.err.SchemaException.ensure(text != null);
            return new StratificationOption(@checked, text);
        }

        public virtual bool getChecked()
        {
            return @checked;
        }

        public virtual String getText()
        {
            return text;
        }

        /// <summary>
        /// Returns a new option with the same text and the given flag; this instance is left
        /// unchanged.
        /// </summary>
        public virtual StratificationOption setChecked(bool @checked)
        {
            schema.runtime.err.SchemaException.ensure(true);
            return new StratificationOption(@checked, text);
        }

        /// <summary>
        /// Returns a new option with the same flag and the given non-null text.
        /// </summary>
        public virtual StratificationOption setText(String text)
        {
            schema.runtime.err.SchemaException.ensure(text != null);
            return new StratificationOption(@checked, text);
        }

        public override bool Equals(Object obj)
        {
            return (obj is StratificationOption) && eq((StratificationOption)obj) ? true : false;
        }

        public virtual bool eq(StratificationOption obj)
        {
            if (obj == null)
            {
                return false;
            } //fi
            if (this == obj)
            {
                return true;
            } //fi
            // Both field comparisons must hold; the reference check above skips them when an
            // instance is compared with itself.
            return eqChecked(this, obj) && eqText(this, obj) ? true : false;
        }

        private static bool eqChecked(StratificationOption o1, StratificationOption o2)
        {
            bool x1 = o1.getChecked();
            bool x2 = o2.getChecked();
            return (x1 == x2) ? true : false;
        }

        private static bool eqText(StratificationOption o1, StratificationOption o2)
        {
            String x1 = o1.getText();
            String x2 = o2.getText();
            if (x1 == null)
            {
                if (x2 != null)
                {
                }
                else
                {
                    return true;
                } //fi
            }
            else
            {
                // String.Equals is ordinal, so any difference in case or whitespace makes two
                // options unequal.
                if ((x2 == null) || !x1.Equals(x2))
                {
                }
                else
                {
                    return true;
                } //fi
            } //fi
            return false;
        }

        /// <summary>
        /// Builds the form {checked=..., text=...}, with the flag and the raw text written between
        /// the braces.
        /// </summary>
        public override String ToString()
        {
            java.lang.StringBuffer _strBuff = new java.lang.StringBuffer();
            _strBuff.append("{");
            _strBuff.append("checked=");
            _strBuff.append(getChecked());
            _strBuff.append(", ");
            _strBuff.append("text=");
            _strBuff.append(getText());
            _strBuff.append("}");
            return _strBuff.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int _hash = TYPE_HASH;
                // Each flag value XORs a different constant into the hash, so two options that
                // differ only in the flag get different contributions.
                _hash ^= @checked ? -1661357993 : 1661357992;
                // The text hash is taken with StringImpl.hashCode and offset by a constant before
                // it is mixed in.
                _hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
                // A computed 0 becomes TYPE_HASH, so that 0 keeps meaning "not yet computed".
                hash = (_hash == 0) ? TYPE_HASH : _hash;
            } //fi
            return hash;
        }
    } //class StratificationOption
}
