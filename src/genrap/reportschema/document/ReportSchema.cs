/*
 * Holds the nine parts of a report document behind a private constructor. create and the per-field
 * setters are the only callers of that constructor, and they run SchemaException.ensure on their
 * arguments first, so only the prompting settings can be null in a built schema. Equality walks
 * the parts in declaration order through one null-tolerant helper per part, each calling that
 * part's own eq. ToString lists every part by name, and GetHashCode mixes all nine part hashes
 * once and caches the result.
 */
using System.Text;

namespace genrap.reportschema.document
{
    /// <summary>
    /// Immutable root of a report document. Every part except the prompting settings is required;
    /// each setter returns a new schema with one part replaced.
    /// </summary>
    public class ReportSchema : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seeds the hash mix and stands in for a computed zero, so a cached hash is never zero.
        /// </summary>
        private const int TYPE_HASH = 751703061;

        /// <summary>
        /// Hash cache; zero means not computed yet.
        /// </summary>
        private int hash;

        /// <summary>
        /// The part fields are readonly and set only by the private constructor; every field before
        /// promptingSettings is non-null in any instance built through create or a setter.
        /// </summary>
        private readonly genrap.reportschema.document.PageDim pageSize;

        private readonly genrap.reportschema.document.RSMargin margin;

        private readonly genrap.reportschema.document.RSContent content;

        private readonly genrap.reportschema.document.RSReportHeaders headers;

        private readonly genrap.reportschema.document.RSEntityParams entityParams;

        private readonly genrap.reportschema.document.IdentGenSeed seed;

        private readonly genrap.reportschema.@base.Length defHTabSize;

        private readonly genrap.odl.intf.types.query.RSQueryValueParams valueParams;

        /// <summary>
        /// The one part that may be null; tryGetPromptingSettings, eqPromptingSettings, ToString
        /// and GetHashCode each handle that case.
        /// </summary>
        private readonly genrap.reportschema.document.ParameterPrompts promptingSettings;

        /// <summary>
        /// No validation here; callers are create and the setters, which check arguments first.
        /// </summary>
        private ReportSchema(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSContent content, genrap.reportschema.document.RSReportHeaders headers, genrap.reportschema.document.RSEntityParams entityParams, genrap.reportschema.document.IdentGenSeed seed, genrap.reportschema.@base.Length defHTabSize, genrap.odl.intf.types.query.RSQueryValueParams valueParams, genrap.reportschema.document.ParameterPrompts promptingSettings)
        {
            hash = 0;
            // Stores the references as given; the schema shares each part object with whoever
            // passed it in.
            this.pageSize = pageSize;
            this.margin = margin;
            this.content = content;
            this.headers = headers;
            this.entityParams = entityParams;
            this.seed = seed;
            this.defHTabSize = defHTabSize;
            this.valueParams = valueParams;
            this.promptingSettings = promptingSettings;
        }

        /// <summary>
        /// Only promptingSettingsOrNull may be null; any other null argument throws SchemaException
        /// before construction.
        /// </summary>
        public static genrap.reportschema.document.ReportSchema create(genrap.reportschema.document.PageDim pageSize, genrap.reportschema.document.RSMargin margin, genrap.reportschema.document.RSContent content, genrap.reportschema.document.RSReportHeaders headers, genrap.reportschema.document.RSEntityParams entityParams, genrap.reportschema.document.IdentGenSeed seed, genrap.reportschema.@base.Length defHTabSize, genrap.odl.intf.types.query.RSQueryValueParams valueParams, genrap.reportschema.document.ParameterPrompts promptingSettingsOrNull)
        {
            // The checks run in parameter order, so when several arguments are null the first one
            // listed is the one that fails.
            schema.runtime.err.SchemaException.ensure(pageSize != null);
            schema.runtime.err.SchemaException.ensure(margin != null);
            schema.runtime.err.SchemaException.ensure(content != null);
            schema.runtime.err.SchemaException.ensure(headers != null);
            schema.runtime.err.SchemaException.ensure(entityParams != null);
            schema.runtime.err.SchemaException.ensure(seed != null);
            schema.runtime.err.SchemaException.ensure(defHTabSize != null);
            schema.runtime.err.SchemaException.ensure(valueParams != null);
            // promptingSettingsOrNull is passed through unchecked, so null here yields a schema
            // without prompting settings.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettingsOrNull);
        }

        /// <summary>
        /// The getters return the stored references directly; the eq helpers read the parts through
        /// them rather than through the fields.
        /// </summary>
        public virtual genrap.reportschema.document.PageDim getPageSize()
        {
            return pageSize;
        }

        public virtual genrap.reportschema.document.RSMargin getMargin()
        {
            return margin;
        }

        public virtual genrap.reportschema.document.RSContent getContent()
        {
            return content;
        }

        public virtual genrap.reportschema.document.RSReportHeaders getHeaders()
        {
            return headers;
        }

        public virtual genrap.reportschema.document.RSEntityParams getEntityParams()
        {
            return entityParams;
        }

        public virtual genrap.reportschema.document.IdentGenSeed getSeed()
        {
            return seed;
        }

        public virtual genrap.reportschema.@base.Length getDefHTabSize()
        {
            return defHTabSize;
        }

        public virtual genrap.odl.intf.types.query.RSQueryValueParams getValueParams()
        {
            return valueParams;
        }

        /// <summary>
        /// May return null when no prompting settings were given; the try prefix marks that.
        /// </summary>
        public virtual genrap.reportschema.document.ParameterPrompts tryGetPromptingSettings()
        {
            return promptingSettings;
        }

        /// <summary>
        /// Each setter checks only its own argument, since the other fields were already validated
        /// when this instance was built.
        /// </summary>
        public virtual genrap.reportschema.document.ReportSchema setPageSize(genrap.reportschema.document.PageDim pageSize)
        {
            schema.runtime.err.SchemaException.ensure(pageSize != null);
            // Copies the other eight fields as they are, including a null promptingSettings, and
            // the new instance starts with an empty hash cache.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setMargin(genrap.reportschema.document.RSMargin margin)
        {
            schema.runtime.err.SchemaException.ensure(margin != null);
            // Only margin changes; passing the current margin still builds a new instance that is
            // eq-equal to this one.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setContent(genrap.reportschema.document.RSContent content)
        {
            schema.runtime.err.SchemaException.ensure(content != null);
            // A changed content makes the result unequal to this schema, since eq compares content
            // through RSContent.eq.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setHeaders(genrap.reportschema.document.RSReportHeaders headers)
        {
            schema.runtime.err.SchemaException.ensure(headers != null);
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setEntityParams(genrap.reportschema.document.RSEntityParams entityParams)
        {
            schema.runtime.err.SchemaException.ensure(entityParams != null);
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setSeed(genrap.reportschema.document.IdentGenSeed seed)
        {
            schema.runtime.err.SchemaException.ensure(seed != null);
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setDefHTabSize(genrap.reportschema.@base.Length defHTabSize)
        {
            schema.runtime.err.SchemaException.ensure(defHTabSize != null);
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        public virtual genrap.reportschema.document.ReportSchema setValueParams(genrap.odl.intf.types.query.RSQueryValueParams valueParams)
        {
            schema.runtime.err.SchemaException.ensure(valueParams != null);
            // Like the other required setters, a null valueParams throws before any instance is
            // built.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettings);
        }

        /// <summary>
        /// Accepts null to clear the prompting settings, unlike the other setters.
        /// </summary>
        public virtual genrap.reportschema.document.ReportSchema setPromptingSettings(genrap.reportschema.document.ParameterPrompts promptingSettingsOrNull)
        {
            // Builds a new instance even when the argument matches the current value; for example,
            // clearing settings that are already absent returns an eq-equal copy.
            return new ReportSchema(pageSize, margin, content, headers, entityParams, seed, defHTabSize, valueParams, promptingSettingsOrNull);
        }

        public override bool Equals(object obj)
        {
            // The type test rejects null and other types before the cast, so eq's own null check
            // matters only for direct callers.
            return (obj is genrap.reportschema.document.ReportSchema && eq((genrap.reportschema.document.ReportSchema)obj));
        }

        public virtual bool eq(genrap.reportschema.document.ReportSchema obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The casts make this a pure reference comparison, which skips all nine part
            // comparisons when both sides are the same object.
            if ((object)this == (object)obj)
            {
                return true;
            }
            // All nine parts must be equal; the short-circuit order means the cheaper leading
            // parts decide most mismatches first.
            return (eqPageSize(this, obj) && eqMargin(this, obj) && eqContent(this, obj) && eqHeaders(this, obj) && eqEntityParams(this, obj) && eqSeed(this, obj) && eqDefHTabSize(this, obj) && eqValueParams(this, obj) && eqPromptingSettings(this, obj));
        }

        /// <summary>
        /// Both null gives true, one null gives false, otherwise the part's eq decides; for
        /// required parts built through create both sides are non-null, so the result is f1.eq(f2).
        /// </summary>
        private static bool eqPageSize(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.PageDim f1 = o1.getPageSize();
            genrap.reportschema.document.PageDim f2 = o2.getPageSize();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqMargin(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.RSMargin f1 = o1.getMargin();
            genrap.reportschema.document.RSMargin f2 = o2.getMargin();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        /// <summary>
        /// A content mismatch here stops the chain in eq before headers and the later parts are
        /// compared.
        /// </summary>
        private static bool eqContent(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.RSContent f1 = o1.getContent();
            genrap.reportschema.document.RSContent f2 = o2.getContent();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqHeaders(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.RSReportHeaders f1 = o1.getHeaders();
            genrap.reportschema.document.RSReportHeaders f2 = o2.getHeaders();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqEntityParams(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.RSEntityParams f1 = o1.getEntityParams();
            genrap.reportschema.document.RSEntityParams f2 = o2.getEntityParams();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqSeed(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.document.IdentGenSeed f1 = o1.getSeed();
            genrap.reportschema.document.IdentGenSeed f2 = o2.getSeed();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        /// <summary>
        /// The tab size is compared with Length's own eq, not by reference.
        /// </summary>
        private static bool eqDefHTabSize(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.reportschema.@base.Length f1 = o1.getDefHTabSize();
            genrap.reportschema.@base.Length f2 = o2.getDefHTabSize();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqValueParams(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            genrap.odl.intf.types.query.RSQueryValueParams f1 = o1.getValueParams();
            genrap.odl.intf.types.query.RSQueryValueParams f2 = o2.getValueParams();
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        private static bool eqPromptingSettings(genrap.reportschema.document.ReportSchema o1, genrap.reportschema.document.ReportSchema o2)
        {
            // Read through the try getter because either schema may lack prompting settings.
            genrap.reportschema.document.ParameterPrompts f1 = o1.tryGetPromptingSettings();
            genrap.reportschema.document.ParameterPrompts f2 = o2.tryGetPromptingSettings();
            // Two schemas that both lack prompting settings compare equal here.
            return (f1 == null) ? (f2 == null) : ((f2 == null)?false:(f1.eq(f2)));
        }

        public override string ToString()
        {
            // Produces {pageSize=..., margin=..., ..., promptingSettings=...} in field order,
            // using each part's own ToString.
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("{");
            buf.Append("pageSize=");
            // The required parts are appended straight from their getters; they are non-null in
            // any schema built through create or a setter.
            buf.Append(getPageSize());
            buf.Append(", ");
            buf.Append("margin=");
            buf.Append(getMargin());
            buf.Append(", ");
            buf.Append("content=");
            buf.Append(getContent());
            buf.Append(", ");
            buf.Append("headers=");
            buf.Append(getHeaders());
            buf.Append(", ");
            buf.Append("entityParams=");
            buf.Append(getEntityParams());
            buf.Append(", ");
            buf.Append("seed=");
            buf.Append(getSeed());
            buf.Append(", ");
            buf.Append("defHTabSize=");
            buf.Append(getDefHTabSize());
            buf.Append(", ");
            buf.Append("valueParams=");
            buf.Append(getValueParams());
            buf.Append(", ");
            buf.Append("promptingSettings=");
            // Null prompting settings print as the text null.
            buf.Append((object)tryGetPromptingSettings() ?? "null");
            buf.Append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            // Computed once per instance; later calls return the cached value, which stays valid
            // because every field is readonly.
            if (hash == 0)
            {
                // Each field gets its own additive offset before xor so fields with equal hashes
                // do not cancel out. The unguarded calls rely on create's null checks.
                int h = TYPE_HASH;
                // Example: if pageSize and margin both hashed to 5, a bare xor would give 5 ^ 5 =
                // 0, but with offsets they contribute 5 + -639955840 = -639955835 and 5 +
                // 1889193726 = 1889193731, which differ.
                h ^= (pageSize.GetHashCode() + -639955840);
                h ^= (margin.GetHashCode() + 1889193726);
                h ^= (content.GetHashCode() + -1452141271);
                h ^= (headers.GetHashCode() + -1608363978);
                h ^= (entityParams.GetHashCode() + -2096881511);
                h ^= (seed.GetHashCode() + -605672511);
                h ^= (defHTabSize.GetHashCode() + -1115607165);
                h ^= (valueParams.GetHashCode() + -2031687929);
                // When prompting settings are absent the bare offset is mixed in, keeping absent
                // distinct from a settings object whose hash is zero.
                h ^= (promptingSettings != null) ? (promptingSettings.GetHashCode() + -2000086287) : -2000086287;
                // A computed zero becomes TYPE_HASH so the cache check still works.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            // Returns the cached hash; concurrent first calls may each compute it, but they store
            // the same value.
            return hash;
        }
    }
}
