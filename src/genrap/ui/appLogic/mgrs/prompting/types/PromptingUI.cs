/*
 * An immutable snapshot of a prompting dialog's state with seven fields: an okEnabled flag, a
 * header, the ParameterKeys order, an allHidden flag, the per-parameter input UI state, a
 * description string and a dsStatus value. create requires all five reference fields to be
 * non-null. Each setX returns a full copy with one field replaced, so an existing snapshot never
 * changes. eq compares all seven fields and stops at the first difference. GetHashCode folds all
 * seven into one int on first use and caches it.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptingUI : ImmObject
    {

        const int TYPE_HASH = -983580942;
        private int hash;

        readonly bool okEnabled;
        readonly PromptingHeader header;
        readonly ParameterKeys paramOrder;
        readonly bool allHidden;
        readonly ParameterInputsUI paramValues;
        readonly string description;
        readonly PromptingDialogDsStatus dsStatus;

        /// <summary>
        /// Private: create and the setters null-check before calling it, so header, paramOrder,
        /// paramValues, description and dsStatus are never null in any instance.
        /// </summary>
        private PromptingUI(bool okEnabled, PromptingHeader header, ParameterKeys paramOrder, bool allHidden, ParameterInputsUI paramValues, string description, PromptingDialogDsStatus dsStatus)
        {
            this.hash = 0;
            this.okEnabled = okEnabled;
            this.header    = header;
            this.paramOrder= paramOrder;
            this.allHidden = allHidden;
            this.paramValues= paramValues;
            this.description= description;
            this.dsStatus  = dsStatus;
        }

        public static PromptingUI create(bool okEnabled, PromptingHeader header, ParameterKeys paramOrder, bool allHidden, ParameterInputsUI paramValues, string description, PromptingDialogDsStatus dsStatus)
        {
            // okEnabled is a bool and cannot be null, so its check is ensure(true), which always
            // passes; allHidden gets the same treatment three lines below, and setOkEnabled and
            // setAllHidden do likewise.
            SchemaException.ensure(true);
            SchemaException.ensure(header != null);
            SchemaException.ensure(paramOrder != null);
            SchemaException.ensure(true);
            SchemaException.ensure(paramValues != null);
            // Only null is rejected; an empty description is accepted.
            SchemaException.ensure(description != null);
            SchemaException.ensure(dsStatus != null);
            return new PromptingUI(okEnabled, header, paramOrder, allHidden, paramValues, description, dsStatus);
        }

        public virtual bool getOkEnabled()
        { return this.okEnabled; }

        public virtual PromptingHeader getHeader()
        { return this.header; }

        public virtual ParameterKeys getParamOrder()
        { return this.paramOrder; }

        public virtual bool getAllHidden()
        { return this.allHidden; }

        public virtual ParameterInputsUI getParamValues()
        { return this.paramValues; }

        public virtual string getDescription()
        { return this.description; }

        public virtual PromptingDialogDsStatus getDsStatus()
        { return this.dsStatus; }

        /// <summary>
        /// The copy starts with hash 0, so its hash is recomputed on first use rather than taken
        /// from this instance.
        /// </summary>
        public virtual PromptingUI setOkEnabled(bool okEnabled)
        {
            SchemaException.ensure(true);
            return new PromptingUI(okEnabled, this.header, this.paramOrder, this.allHidden, this.paramValues, this.description, this.dsStatus);
        }

        public virtual PromptingUI setHeader(PromptingHeader header)
        {
            SchemaException.ensure(header != null);
            return new PromptingUI(this.okEnabled, header, this.paramOrder, this.allHidden, this.paramValues, this.description, this.dsStatus);
        }

        public virtual PromptingUI setParamOrder(ParameterKeys paramOrder)
        {
            SchemaException.ensure(paramOrder != null);
            return new PromptingUI(this.okEnabled, this.header, paramOrder, this.allHidden, this.paramValues, this.description, this.dsStatus);
        }

        public virtual PromptingUI setAllHidden(bool allHidden)
        {
            SchemaException.ensure(true);
            return new PromptingUI(this.okEnabled, this.header, this.paramOrder, allHidden, this.paramValues, this.description, this.dsStatus);
        }

        public virtual PromptingUI setParamValues(ParameterInputsUI paramValues)
        {
            SchemaException.ensure(paramValues != null);
            return new PromptingUI(this.okEnabled, this.header, this.paramOrder, this.allHidden, paramValues, this.description, this.dsStatus);
        }

        public virtual PromptingUI setDescription(string description)
        {
            SchemaException.ensure(description != null);
            return new PromptingUI(this.okEnabled, this.header, this.paramOrder, this.allHidden, this.paramValues, description, this.dsStatus);
        }

        public virtual PromptingUI setDsStatus(PromptingDialogDsStatus dsStatus)
        {
            SchemaException.ensure(dsStatus != null);
            return new PromptingUI(this.okEnabled, this.header, this.paramOrder, this.allHidden, this.paramValues, this.description, dsStatus);
        }

        public override bool Equals(Object obj)
        { return obj is PromptingUI && eq(((PromptingUI)obj)); }

        /// <summary>
        /// Fields are compared in declaration order joined by &amp;&amp;, so the first mismatching
        /// field ends the comparison and the later fields are never examined.
        /// </summary>
        public virtual bool eq(PromptingUI obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }

            return eqOkEnabled(this, obj)
                && eqHeader(this, obj)
                && eqParamOrder(this, obj)
                && eqAllHidden(this, obj)
                && eqParamValues(this, obj)
                && eqDescription(this, obj)
                && eqDsStatus(this, obj)
                ;
        }

        private static bool eqOkEnabled(PromptingUI o1, PromptingUI o2)
        {
            bool v1 = o1.getOkEnabled();
            bool v2 = o2.getOkEnabled();

            return v1 == v2;
        }

        private static bool eqHeader(PromptingUI o1, PromptingUI o2)
        {
            PromptingHeader v1 = o1.getHeader();
            PromptingHeader v2 = o2.getHeader();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        private static bool eqParamOrder(PromptingUI o1, PromptingUI o2)
        {
            ParameterKeys v1 = o1.getParamOrder();
            ParameterKeys v2 = o2.getParamOrder();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        private static bool eqAllHidden(PromptingUI o1, PromptingUI o2)
        {
            bool v1 = o1.getAllHidden();
            bool v2 = o2.getAllHidden();

            return v1 == v2;
        }

        private static bool eqParamValues(PromptingUI o1, PromptingUI o2)
        {
            ParameterInputsUI v1 = o1.getParamValues();
            ParameterInputsUI v2 = o2.getParamValues();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        private static bool eqDescription(PromptingUI o1, PromptingUI o2)
        {
            string v1 = o1.getDescription();
            string v2 = o2.getDescription();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            // The ordinal, case-sensitive string comparison makes descriptions "Run" and "run"
            // unequal, and with them the whole snapshots.
            return v1.Equals(v2);
        }

        private static bool eqDsStatus(PromptingUI o1, PromptingUI o2)
        {
            PromptingDialogDsStatus v1 = o1.getDsStatus();
            PromptingDialogDsStatus v2 = o2.getDsStatus();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        /// <summary>
        /// Produces a single line such as {okEnabled=true, header=..., paramOrder=...,
        /// allHidden=false, ...}, with the fields in declaration order.
        /// </summary>
        public override String ToString()
        {
            StringBuilder ret = new StringBuilder();
            ret.Append("{");
                // The bools are written out by hand as lowercase true/false; Append(bool) would
                // write True/False.
                ret.Append("okEnabled"); ret.Append("="); ret.Append(this.getOkEnabled() ? "true" : "false");
                ret.Append(", ");
                ret.Append("header"); ret.Append("="); ret.Append(this.getHeader());
                ret.Append(", ");
                ret.Append("paramOrder"); ret.Append("="); ret.Append(this.getParamOrder());
                ret.Append(", ");
                ret.Append("allHidden"); ret.Append("="); ret.Append(this.getAllHidden() ? "true" : "false");
                ret.Append(", ");
                ret.Append("paramValues"); ret.Append("="); ret.Append(this.getParamValues());
                ret.Append(", ");
                ret.Append("description"); ret.Append("="); ret.Append(this.getDescription());
                ret.Append(", ");
                ret.Append("dsStatus"); ret.Append("="); ret.Append(this.getDsStatus());
            ret.Append("}");
            return ret.ToString();
        }

        public override int GetHashCode()
        { return this.hash == 0 ? this.initHashCode() : this.hash; }

        private int initHashCode()
        {
            {
                // Each field's hash is shifted by its own constant before the XOR, so two fields
                // with equal hashes do not simply cancel each other out.
                int hash = PromptingUI.TYPE_HASH;
                      // The two branch values are bitwise complements (-443057547 is ~443057546),
                      // so toggling okEnabled flips every bit of this term; allHidden pairs
                      // 6749019 and -6749020 the same way.
                      hash ^= this.okEnabled ? -443057547 : 443057546;
                      hash ^= this.header.GetHashCode() + 1749232605;
                      hash ^= this.paramOrder.GetHashCode() - 1656098799;
                      hash ^= this.allHidden ? 6749019 : -6749020;
                      hash ^= this.paramValues.GetHashCode() + 385502399;
                      hash ^= this.description.GetHashCode() + 2066779308;
                      hash ^= this.dsStatus.GetHashCode() - 1841949007;
                // A zero result is stored as TYPE_HASH so that 0 keeps meaning the hash has not
                // been computed.
                return this.hash = hash == 0 ? PromptingUI.TYPE_HASH : hash;
            }
        }

    }
}
