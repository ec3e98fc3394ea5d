/*
 * Holds the state of a static value list as an immutable record with five fields: a flag for
 * whether entries can be set, a default value string, a selected int, the current entries and a
 * lastValid list, the last two both StaticValueList. create and the setters check that
 * defaultValue, entries and lastValid are non-null. Each setX returns a new record that differs in
 * one field, so changes are made by chaining setters and keeping the returned object. eq compares
 * all five fields in order, using string content for defaultValue and StaticValueList.eq for the
 * lists, and GetHashCode folds the same fields into a cached value.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetFromStaticList : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = 999840596;
        /// <summary>
        /// Cached hash, filled on the first GetHashCode call; 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly bool canSetEntries;
        private readonly string defaultValue;
        /// <summary>
        /// Any int is accepted; create and setSelected do not relate it to entries.
        /// </summary>
        private readonly int selected;
        private readonly genrap.reportschema.document.StaticValueList entries;
        /// <summary>
        /// Second list kept alongside entries; the two are set and compared independently, and no
        /// code here copies one into the other.
        /// </summary>
        private readonly genrap.reportschema.document.StaticValueList lastValid;

        private PromptSetFromStaticList(bool canSetEntries, string defaultValue, int selected, genrap.reportschema.document.StaticValueList entries, genrap.reportschema.document.StaticValueList lastValid)
        {
            this.canSetEntries = canSetEntries;
            this.defaultValue = defaultValue;
            this.selected = selected;
            this.entries = entries;
            this.lastValid = lastValid;
        }

        /// <summary>
        /// Entry point for a new record; fails its SchemaException check when defaultValue, entries
        /// or lastValid is null, while canSetEntries and selected take any value.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList create(bool canSetEntries, string defaultValue, int selected, genrap.reportschema.document.StaticValueList entries, genrap.reportschema.document.StaticValueList lastValid)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(defaultValue != null);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(entries != null);
            schema.runtime.err.SchemaException.ensure(lastValid != null);
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(canSetEntries, defaultValue, selected, entries, lastValid);
        }

        public virtual bool getCanSetEntries()
        {
            return this.canSetEntries;
        }

        public virtual string getDefaultValue()
        {
            return this.defaultValue;
        }

        public virtual int getSelected()
        {
            return this.selected;
        }

        public virtual genrap.reportschema.document.StaticValueList getEntries()
        {
            return this.entries;
        }

        public virtual genrap.reportschema.document.StaticValueList getLastValid()
        {
            return this.lastValid;
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList setCanSetEntries(bool canSetEntries)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Returns a new record with only canSetEntries changed; this instance is left as it
            // was.
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(canSetEntries, this.defaultValue, this.selected, this.entries, this.lastValid);
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList setDefaultValue(string defaultValue)
        {
            schema.runtime.err.SchemaException.ensure(defaultValue != null);
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(this.canSetEntries, defaultValue, this.selected, this.entries, this.lastValid);
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList setSelected(int selected)
        {
            schema.runtime.err.SchemaException.ensure(true);
            // Same pattern for selected, with no check on the value.
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(this.canSetEntries, this.defaultValue, selected, this.entries, this.lastValid);
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList setEntries(genrap.reportschema.document.StaticValueList entries)
        {
            schema.runtime.err.SchemaException.ensure(entries != null);
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(this.canSetEntries, this.defaultValue, this.selected, entries, this.lastValid);
        }

        public virtual genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList setLastValid(genrap.reportschema.document.StaticValueList lastValid)
        {
            schema.runtime.err.SchemaException.ensure(lastValid != null);
            return new genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList(this.canSetEntries, this.defaultValue, this.selected, this.entries, lastValid);
        }

        /// <summary>
        /// Accepts only PromptSetFromStaticList instances; anything else, including null, compares
        /// unequal without reaching eq.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return obj is genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList && eq((genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList)obj);
        }

        public virtual Boolean eq(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (Object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // Fields compare in declaration order and the chain stops at the first mismatch, so
            // the list comparisons run only when the three scalar fields already match.
            return eqCanSetEntries(this, obj) && eqDefaultValue(this, obj) && eqSelected(this, obj) && eqEntries(this, obj) && eqLastValid(this, obj);
        }

        private static Boolean eqCanSetEntries(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o2)
        {
            bool a = o1.getCanSetEntries();
            bool b = o2.getCanSetEntries();
            return a == b;
        }

        private static Boolean eqDefaultValue(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o2)
        {
            string a = o1.getDefaultValue();
            string b = o2.getDefaultValue();
            // defaultValue is compared by content through StringImpl.equals, not by reference, and
            // two nulls count as equal.
            return a == null ? b == null : b != null && com.ms.vjsharp.lang.StringImpl.equals(a, b);
        }

        private static Boolean eqSelected(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o2)
        {
            int a = o1.getSelected();
            int b = o2.getSelected();
            return a == b;
        }

        private static Boolean eqEntries(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o2)
        {
            genrap.reportschema.document.StaticValueList a = o1.getEntries();
            genrap.reportschema.document.StaticValueList b = o2.getEntries();
            // The lists compare through StaticValueList.eq, so that type's rules decide;
            // eqLastValid below works the same way.
            return a == null ? b == null : b != null && a.eq(b);
        }

        private static Boolean eqLastValid(genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o1, genrap.ui.appLogic.mgrs.prompting.types.PromptSetFromStaticList o2)
        {
            genrap.reportschema.document.StaticValueList a = o1.getLastValid();
            genrap.reportschema.document.StaticValueList b = o2.getLastValid();
            return a == null ? b == null : b != null && a.eq(b);
        }

        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("canSetEntries=");
            sb.Append(getCanSetEntries() ? "true" : "false");
            sb.Append(", ");
            sb.Append("defaultValue=");
            // Example: {canSetEntries=false, defaultValue=abc, selected=2, entries=...,
            // lastValid=...}; the lists print through their own ToString.
            sb.Append(getDefaultValue());
            sb.Append(", ");
            sb.Append("selected=");
            sb.Append(getSelected());
            sb.Append(", ");
            sb.Append("entries=");
            sb.Append(getEntries());
            sb.Append(", ");
            sb.Append("lastValid=");
            sb.Append(getLastValid());
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hashCode = TYPE_HASH;
                // canSetEntries contributes one of two constants, so true and false give different
                // terms.
                hashCode ^= (canSetEntries ? 969835118 : -969835119);
                // Each field's term is offset by its own constant before the XOR. defaultValue is
                // hashed through StringImpl.hashCode without a null check, because create and
                // setDefaultValue refuse null.
                hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(getDefaultValue()) + 907843840;
                // selected enters directly: selected 0 contributes -307812373 and selected 1
                // contributes -307812372. Large values wrap around under C#'s default unchecked
                // arithmetic.
                hashCode ^= getSelected() + -307812373;
                hashCode ^= getEntries().GetHashCode() + 299722048;
                hashCode ^= getLastValid().GetHashCode() + -1526812746;
                // A final 0 becomes TYPE_HASH, so the cached value is never mistaken for "not yet
                // computed".
                hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy from base.MemberwiseClone shares defaultValue and both lists with
            // this instance.
            return base.MemberwiseClone();
        }
    }
}
