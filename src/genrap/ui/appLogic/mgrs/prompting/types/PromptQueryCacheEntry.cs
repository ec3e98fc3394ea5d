/*
 * Pairs a FetchDataQueryCmd key with the LimitedTreeData value it maps to, as one immutable record
 * whose equality and hash cover both parts. create is the only public entry point, and it rejects
 * null for either part. setKey and setValue return new entries and leave the receiver unchanged.
 * GetHashCode builds its result from both fields on first use and caches it in hash.
 */
using System;
using System.Text;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.odl.intf.types.datatypes;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptQueryCacheEntry : ImmObject
    {

        const int TYPE_HASH = 2081529556;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; initHashCode never stores 0, so a computed
        /// hash is never mistaken for a missing one.
        /// </summary>
        private int hash;

        readonly FetchDataQueryCmd key;
        readonly LimitedTreeData value;

        /// <summary>
        /// Private, so every instance goes through create, setKey or setValue, each of which
        /// null-checks its argument first; key and value are therefore non-null in every instance.
        /// </summary>
        private PromptQueryCacheEntry(FetchDataQueryCmd key, LimitedTreeData value)
        {
            this.hash = 0;
            this.key  = key;
            this.value= value;
        }

        public static PromptQueryCacheEntry create(FetchDataQueryCmd key, LimitedTreeData value)
        {
            SchemaException.ensure(key != null);
            SchemaException.ensure(value != null);
            return new PromptQueryCacheEntry(key, value);
        }

        public virtual FetchDataQueryCmd getKey()
        { return this.key; }

        public virtual LimitedTreeData getValue()
        { return this.value; }

        /// <summary>
        /// Builds a fresh copy whose cached hash starts at 0, so the copy's hash is recomputed from
        /// the new key instead of reusing this entry's.
        /// </summary>
        public virtual PromptQueryCacheEntry setKey(FetchDataQueryCmd key)
        {
            SchemaException.ensure(key != null);
            return new PromptQueryCacheEntry(key, this.value);
        }

        public virtual PromptQueryCacheEntry setValue(LimitedTreeData value)
        {
            SchemaException.ensure(value != null);
            return new PromptQueryCacheEntry(this.key, value);
        }

        public override bool Equals(Object obj)
        { return obj is PromptQueryCacheEntry && eq(((PromptQueryCacheEntry)obj)); }

        /// <summary>
        /// Reference identity short-circuits; otherwise the key and the value must both match
        /// through their own eq methods, key first.
        /// </summary>
        public virtual bool eq(PromptQueryCacheEntry obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }

            return eqKey(this, obj)
                && eqValue(this, obj)
                ;
        }

        private static bool eqKey(PromptQueryCacheEntry o1, PromptQueryCacheEntry o2)
        {
            FetchDataQueryCmd v1 = o1.getKey();
            FetchDataQueryCmd v2 = o2.getKey();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        private static bool eqValue(PromptQueryCacheEntry o1, PromptQueryCacheEntry o2)
        {
            LimitedTreeData v1 = o1.getValue();
            LimitedTreeData v2 = o2.getValue();

            if (v1 == null) { return v2 == null; }
            if (v2 == null) { return false; }

            return v1.eq(v2);
        }

        public override String ToString()
        {
            StringBuilder ret = new StringBuilder();
            ret.Append("{");
                ret.Append("key"); ret.Append("="); ret.Append(this.getKey());
                ret.Append(", ");
                ret.Append("value"); ret.Append("="); ret.Append(this.getValue());
            ret.Append("}");
            return ret.ToString();
        }

        public override int GetHashCode()
        { return this.hash == 0 ? this.initHashCode() : this.hash; }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each field's hash shifted by its own constant. A
        /// result of 0 is replaced by TYPE_HASH, so the next GetHashCode call still sees a nonzero
        /// cache and does not recompute. The fields need no null checks here because construction
        /// forbids null.
        /// </summary>
        private int initHashCode()
        {
            {
                int hash = PromptQueryCacheEntry.TYPE_HASH;
                hash ^= this.key.GetHashCode() + 1227380495;
                hash ^= this.value.GetHashCode() - 1593319903;
                return this.hash = hash == 0 ? PromptQueryCacheEntry.TYPE_HASH : hash;
            }
        }

    }
}
