/*
 * A three-case tagged union of single, list and entity, stored as an int tag plus a payload object
 * that the constructor requires to be non-null. createX wrap a ready payload, and mkX first build
 * the payload from its parts and then delegate to createX. isX test the tag, and asX check the tag
 * before casting the payload to that case's type. match, matchUnpack and ToString test the cases
 * in tag order. Equality and the cached hash combine the tag with the payload's own Equals and
 * GetHashCode.
 */
using System;
using System.Text;

using ocean.common;

using schema.runtime.datatypes;
using schema.runtime.err;

using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    public class PromptingTypeDataFetchResult : ImmObject
    {

        const int TYPE_HASH = 631085589;
        private int hash;

        /// <summary>
        /// 0 is single, 1 is list, 2 is entity. Only the three createX factories set it, since the
        /// constructor is private, so no other value arises.
        /// </summary>
        readonly int variant;
        readonly object value;

        private PromptingTypeDataFetchResult(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value   = value;
        }

        public static PromptingTypeDataFetchResult createSingle(PromptingSVTypeDataFetchResult value)
        { return new PromptingTypeDataFetchResult(0, value); }

        public static PromptingTypeDataFetchResult createList(StaticListData value)
        { return new PromptingTypeDataFetchResult(1, value); }

        public static PromptingTypeDataFetchResult createEntity(PromptingEVTypeDataFetchResult value)
        { return new PromptingTypeDataFetchResult(2, value); }

        public static PromptingTypeDataFetchResult mkSingle(string defaultValueOrNull, ListFetchResult fromListOrNull)
        { return createSingle(PromptingSVTypeDataFetchResult.create(defaultValueOrNull, fromListOrNull)); }

        public static PromptingTypeDataFetchResult mkList(string defaultNewOrNull, StaticValueList defaultSelectedOrNull)
        { return createList(StaticListData.create(defaultNewOrNull, defaultSelectedOrNull)); }

        public static PromptingTypeDataFetchResult mkEntity(EVDataFetchResult comboValuesOrNull)
        { return createEntity(PromptingEVTypeDataFetchResult.create(comboValuesOrNull)); }

        public virtual bool isSingle()
        { return this.variant == 0; }

        /// <summary>
        /// Checking the tag first makes a wrong-case access fail with a SchemaException rather than
        /// an InvalidCastException from the cast.
        /// </summary>
        public virtual PromptingSVTypeDataFetchResult asSingle()
        { SchemaException.ensure(isSingle()); return ((PromptingSVTypeDataFetchResult)this.value); }

        public virtual bool isList()
        { return this.variant == 1; }

        public virtual StaticListData asList()
        { SchemaException.ensure(isList()); return ((StaticListData)this.value); }

        public virtual bool isEntity()
        { return this.variant == 2; }

        public virtual PromptingEVTypeDataFetchResult asEntity()
        { SchemaException.ensure(isEntity()); return ((PromptingEVTypeDataFetchResult)this.value); }

        public virtual void match()
        {
            if (isSingle()) { return; }
            if (isList()) { return; }
            if (isEntity()) { return; }
            throw Err.errM(this);
        }

        /// <summary>
        /// Follows the same order as match but also calls asX, so both the tag check and the
        /// payload cast run; the returned payload is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSingle()) { asSingle(); return; }
            if (isList()) { asList(); return; }
            if (isEntity()) { asEntity(); return; }
            throw Err.errM(this);
        }

        public override String ToString()
        {
            if (isSingle()) { return new StringBuilder("single(").Append(asSingle()).Append(")").ToString(); }
            if (isList()) { return new StringBuilder("list(").Append(asList()).Append(")").ToString(); }
            if (isEntity()) { return new StringBuilder("entity(").Append(asEntity()).Append(")").ToString(); }
            throw SchemaException.err();
        }

        public virtual bool eq(PromptingTypeDataFetchResult obj)
        {
            if (obj == null) { return false; }
            if (this == obj) { return true; }

            // The tag is compared first, so payloads of different cases never compare equal.
            // Same-case payloads go through their Equals override; for
            // PromptingSVTypeDataFetchResult that leads to its field-wise eq.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        { return obj is PromptingTypeDataFetchResult && eq(((PromptingTypeDataFetchResult)obj)); }

        public override int GetHashCode()
        { return this.hash == 0 ? this.initHashCode() : this.hash; }

        private int initHashCode()
        {
            {
                // The seed depends only on the tag: variant 0 gives 1601, variant 1 gives
                // 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447. The payload hash
                // is then XORed onto that distinct seed.
                int hash = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    int hashTmp = hash;
                    Object valueTmp = this.value;
                    hash = hashTmp ^ valueTmp.GetHashCode();
                } else {
                    hash ^= PromptingTypeDataFetchResult.TYPE_HASH;
                }
                // Zero marks the cache as empty, so a computed zero is stored as TYPE_HASH
                // instead.
                return this.hash = hash == 0 ? PromptingTypeDataFetchResult.TYPE_HASH : hash;
            }
        }

    }
}
