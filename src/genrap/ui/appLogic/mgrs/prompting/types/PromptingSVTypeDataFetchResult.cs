/*
 * Holds the outcome of fetching data for a single-value prompt: an optional default value string
 * and an optional ListFetchResult. Either or both may be null, because create does no null checks.
 * Accessors, equality, ToString and hashing therefore each handle null explicitly. Setters return
 * modified copies, and the hash is computed once and then cached.
 */
using System;
using System.Text;

using schema.runtime.datatypes;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptingSVTypeDataFetchResult : ImmObject
    {

        const int TYPE_HASH = 116123218;
        private int hash;

        readonly string defaultValue;
        readonly ListFetchResult fromList;

        private PromptingSVTypeDataFetchResult(string defaultValue, ListFetchResult fromList)
        {
            this.hash           = 0;
            this.defaultValue          = defaultValue;
            this.fromList          = fromList;
        }

        /// <summary>
        /// Both arguments may be null; an instance with both null is valid and equals every other
        /// instance with both null.
        /// </summary>
        public static PromptingSVTypeDataFetchResult create(string defaultValueOrNull, ListFetchResult fromListOrNull)
        {
            return new PromptingSVTypeDataFetchResult(defaultValueOrNull, fromListOrNull);
        }

        public virtual string tryGetDefaultValue()
        {
            return this.defaultValue;
        }

        public virtual ListFetchResult tryGetFromList()
        {
            return this.fromList;
        }

        public virtual PromptingSVTypeDataFetchResult setDefaultValue(string defaultValueOrNull)
        {
            return new PromptingSVTypeDataFetchResult(defaultValueOrNull, this.fromList);
        }

        public virtual PromptingSVTypeDataFetchResult setFromList(ListFetchResult fromListOrNull)
        {
            return new PromptingSVTypeDataFetchResult(this.defaultValue, fromListOrNull);
        }

        public override bool Equals(Object obj)
        { return obj is PromptingSVTypeDataFetchResult && eq(((PromptingSVTypeDataFetchResult)obj)); }

        public virtual bool eq(PromptingSVTypeDataFetchResult obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }

            return eqDefaultValue(this, obj)
                && eqFromList(this, obj)
                ;
        }

        /// <summary>
        /// Null matches only null; otherwise String.Equals compares ordinally and case-sensitively,
        /// so "A" and "a" differ.
        /// </summary>
        private static bool eqDefaultValue(PromptingSVTypeDataFetchResult o1, PromptingSVTypeDataFetchResult o2)
        {
            string v1 = o1.tryGetDefaultValue();
            string v2 = o2.tryGetDefaultValue();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.Equals(v2);
        }

        private static bool eqFromList(PromptingSVTypeDataFetchResult o1, PromptingSVTypeDataFetchResult o2)
        {
            ListFetchResult v1 = o1.tryGetFromList();
            ListFetchResult v2 = o2.tryGetFromList();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        public override String ToString()
        {
            StringBuilder ret = new StringBuilder();
            ret.Append("{");
                // The ?? makes a missing default print as the word null, so a null default gives
                // {defaultValue=null, ...} while an empty string default gives {defaultValue=,
                // ...}.
                ret.Append("defaultValue"); ret.Append("="); ret.Append(this.tryGetDefaultValue() ?? "null");
                ret.Append(", ");
                // The (object) cast gives ?? a common type, so a ListFetchResult can fall back to
                // the "null" string.
                ret.Append("fromList"); ret.Append("="); ret.Append((object)this.tryGetFromList() ?? "null");
            ret.Append("}");
            return ret.ToString();
        }

        public override int GetHashCode()
        { return this.hash == 0 ? this.initHashCode() : this.hash; }

        private int initHashCode()
        {
            {
                int hash = PromptingSVTypeDataFetchResult.TYPE_HASH;
                // A null field still XORs in its offset constant. With both fields null the hash
                // is TYPE_HASH ^ 907843840 ^ 1550683320 instead of plain TYPE_HASH.
                hash ^= this.defaultValue == null ? 907843840 : this.defaultValue.GetHashCode() + 907843840;
                hash ^= this.fromList == null ? 1550683320 : this.fromList.GetHashCode() + 1550683320;
                // Zero is reserved to mean uncomputed, so a zero result is replaced by TYPE_HASH
                // before caching.
                return this.hash = hash == 0 ? PromptingSVTypeDataFetchResult.TYPE_HASH : hash;
            }
        }

    }
}
