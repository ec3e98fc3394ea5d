/*
 * Holds an immutable set of twelve filter settings: nine BoolOption values and three plain bool
 * flags. New instances come from create or from one of the set methods, and each set method
 * returns a fresh copy that differs in one field. Every path that builds an instance passes each
 * BoolOption argument through SchemaException.ensure as a non-null check, because the private
 * constructor stores its arguments as given. Equality is decided field by field through
 * BoolOption.eq. GetHashCode computes its value on first use and caches it in the only field that
 * is not readonly.
 */
namespace genrap.ui.appLogic.ufscomp.types {
    using System;

    using schema.runtime.datatypes;
	using schema.runtime.err;

    /// <summary>
    /// Instances cannot be changed once built, so they can be shared and compared by value. Two
    /// instances built from equal settings compare equal even though they are distinct objects.
    /// </summary>
    public class UFSFilterConfigurationInput
        : ImmObject
    {
        /// <summary>
        /// Seed for the hash fold, and also the value cached in place of a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -959341554;

        /// <summary>
        /// Cached hash code, where 0 means not yet computed. It is the only mutable field, and it
        /// is written just once per instance unless two threads both find it zero first.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Each BoolOption field is non-null whenever the instance was built by create or a set
        /// method, since every one of those paths checks it first.
        /// </summary>
        private readonly genrap.ui.framework.types.BoolOption caseSensitive;
        private readonly genrap.ui.framework.types.BoolOption filterEnts;
        private readonly genrap.ui.framework.types.BoolOption filterAttrs;
        private readonly genrap.ui.framework.types.BoolOption filterRels;
        private readonly genrap.ui.framework.types.BoolOption filterFuncs;
        private readonly genrap.ui.framework.types.BoolOption allNamesSel;
        private readonly genrap.ui.framework.types.BoolOption ufnOnlySel;
        private readonly genrap.ui.framework.types.BoolOption schemaOnlySel;
        /// <summary>
        /// Plain bools cannot be null, so these three need no check. They are printed and hashed on
        /// their own paths rather than through BoolOption.
        /// </summary>
        private readonly bool allNamesSelEnabled;
        private readonly bool ufnOnlySelEnabled;
        private readonly bool schemaOnlySelEnabled;
        private readonly genrap.ui.framework.types.BoolOption prefixMode;

        /// <summary>
        /// The constructor does no checking of its own. Keeping it private means that only create
        /// and the set methods, which run the non-null checks, can build instances.
        /// </summary>
        private UFSFilterConfigurationInput(genrap.ui.framework.types.BoolOption caseSensitive, genrap.ui.framework.types.BoolOption filterEnts, genrap.ui.framework.types.BoolOption filterAttrs, genrap.ui.framework.types.BoolOption filterRels, genrap.ui.framework.types.BoolOption filterFuncs, genrap.ui.framework.types.BoolOption allNamesSel, genrap.ui.framework.types.BoolOption ufnOnlySel, genrap.ui.framework.types.BoolOption schemaOnlySel, bool allNamesSelEnabled, bool ufnOnlySelEnabled, bool schemaOnlySelEnabled, genrap.ui.framework.types.BoolOption prefixMode) {
            this.caseSensitive = caseSensitive;
            this.filterEnts = filterEnts;
            this.filterAttrs = filterAttrs;
            this.filterRels = filterRels;
            this.filterFuncs = filterFuncs;
            this.allNamesSel = allNamesSel;
            this.ufnOnlySel = ufnOnlySel;
            this.schemaOnlySel = schemaOnlySel;
            this.allNamesSelEnabled = allNamesSelEnabled;
            this.ufnOnlySelEnabled = ufnOnlySelEnabled;
            this.schemaOnlySelEnabled = schemaOnlySelEnabled;
            this.prefixMode = prefixMode;
        }

        /// <summary>
        /// Factory that validates all twelve arguments before constructing. Passing a null for any
        /// BoolOption stops at its ensure call, and no instance is returned.
        /// </summary>
        public static UFSFilterConfigurationInput create(genrap.ui.framework.types.BoolOption caseSensitive, genrap.ui.framework.types.BoolOption filterEnts, genrap.ui.framework.types.BoolOption filterAttrs, genrap.ui.framework.types.BoolOption filterRels, genrap.ui.framework.types.BoolOption filterFuncs, genrap.ui.framework.types.BoolOption allNamesSel, genrap.ui.framework.types.BoolOption ufnOnlySel, genrap.ui.framework.types.BoolOption schemaOnlySel, bool allNamesSelEnabled, bool ufnOnlySelEnabled, bool schemaOnlySelEnabled, genrap.ui.framework.types.BoolOption prefixMode) {
            SchemaException.ensure(caseSensitive != null);
            SchemaException.ensure(filterEnts != null);
            SchemaException.ensure(filterAttrs != null);
            SchemaException.ensure(filterRels != null);
            SchemaException.ensure(filterFuncs != null);
            SchemaException.ensure(allNamesSel != null);
            SchemaException.ensure(ufnOnlySel != null);
            SchemaException.ensure(schemaOnlySel != null);
            // These three checks stand for the bool arguments, which have no null state, so their
            // conditions are constant.
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(prefixMode != null);

            // At this point every BoolOption argument has passed its check, which establishes the
            // non-null rule that GetHashCode relies on.
            return (new UFSFilterConfigurationInput(caseSensitive, filterEnts, filterAttrs, filterRels, filterFuncs, allNamesSel, ufnOnlySel, schemaOnlySel, allNamesSelEnabled, ufnOnlySelEnabled, schemaOnlySelEnabled, prefixMode));
        }

        /// <summary>
        /// The getters hand out the stored references directly. Because the object has no setters
        /// that mutate it, callers see the same values for the instance's lifetime.
        /// </summary>
        public virtual genrap.ui.framework.types.BoolOption getCaseSensitive() {
            return caseSensitive;
        }

        public virtual genrap.ui.framework.types.BoolOption getFilterEnts() {
            return filterEnts;
        }

        public virtual genrap.ui.framework.types.BoolOption getFilterAttrs() {
            return filterAttrs;
        }

        public virtual genrap.ui.framework.types.BoolOption getFilterRels() {
            return filterRels;
        }

        public virtual genrap.ui.framework.types.BoolOption getFilterFuncs() {
            return filterFuncs;
        }

        public virtual genrap.ui.framework.types.BoolOption getAllNamesSel() {
            return allNamesSel;
        }

        public virtual genrap.ui.framework.types.BoolOption getUfnOnlySel() {
            return ufnOnlySel;
        }

        public virtual genrap.ui.framework.types.BoolOption getSchemaOnlySel() {
            return schemaOnlySel;
        }

        /// <summary>
        /// Returns the plain flag, kept separately from the BoolOption selection value allNamesSel.
        /// </summary>
        public virtual bool getAllNamesSelEnabled() {
            return allNamesSelEnabled;
        }

        public virtual bool getUfnOnlySelEnabled() {
            return ufnOnlySelEnabled;
        }

        public virtual bool getSchemaOnlySelEnabled() {
            return schemaOnlySelEnabled;
        }

        public virtual genrap.ui.framework.types.BoolOption getPrefixMode() {
            return prefixMode;
        }

        /// <summary>
        /// Copy-on-write update: the receiver is left unchanged, and a new instance carries the new
        /// value plus the other eleven fields. Callers must use the returned object, because
        /// discarding it loses the change. The new instance starts with hash 0, so its hash is
        /// computed fresh.
        /// </summary>
        public virtual UFSFilterConfigurationInput setCaseSensitive(genrap.ui.framework.types.BoolOption caseSensitive) {
            SchemaException.ensure(caseSensitive != null);

            return (new UFSFilterConfigurationInput(caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setFilterEnts(genrap.ui.framework.types.BoolOption filterEnts) {
            SchemaException.ensure(filterEnts != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setFilterAttrs(genrap.ui.framework.types.BoolOption filterAttrs) {
            SchemaException.ensure(filterAttrs != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setFilterRels(genrap.ui.framework.types.BoolOption filterRels) {
            SchemaException.ensure(filterRels != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setFilterFuncs(genrap.ui.framework.types.BoolOption filterFuncs) {
            SchemaException.ensure(filterFuncs != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setAllNamesSel(genrap.ui.framework.types.BoolOption allNamesSel) {
            SchemaException.ensure(allNamesSel != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setUfnOnlySel(genrap.ui.framework.types.BoolOption ufnOnlySel) {
            SchemaException.ensure(ufnOnlySel != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setSchemaOnlySel(genrap.ui.framework.types.BoolOption schemaOnlySel) {
            SchemaException.ensure(schemaOnlySel != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        /// <summary>
        /// Same copy-with-one-change pattern as the other setters. The argument is a bool and so
        /// needs no real check.
        /// </summary>
        public virtual UFSFilterConfigurationInput setAllNamesSelEnabled(bool allNamesSelEnabled) {
            SchemaException.ensure(true);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setUfnOnlySelEnabled(bool ufnOnlySelEnabled) {
            SchemaException.ensure(true);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, ufnOnlySelEnabled, this.schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setSchemaOnlySelEnabled(bool schemaOnlySelEnabled) {
            SchemaException.ensure(true);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, schemaOnlySelEnabled, this.prefixMode));
        }

        public virtual UFSFilterConfigurationInput setPrefixMode(genrap.ui.framework.types.BoolOption prefixMode) {
            SchemaException.ensure(prefixMode != null);

            return (new UFSFilterConfigurationInput(this.caseSensitive, this.filterEnts, this.filterAttrs, this.filterRels, this.filterFuncs, this.allNamesSel, this.ufnOnlySel, this.schemaOnlySel, this.allNamesSelEnabled, this.ufnOnlySelEnabled, this.schemaOnlySelEnabled, prefixMode));
        }

        /// <summary>
        /// The is test rejects null and unrelated types before the cast, so eq is never given
        /// something it cannot handle. A subclass instance would also pass the test.
        /// </summary>
        public override bool Equals(Object obj) {

            return ((obj is UFSFilterConfigurationInput)
                        && eq((UFSFilterConfigurationInput) obj));
        }

        /// <summary>
        /// Typed equality used by Equals. It can also be called directly to skip the type test.
        /// </summary>
        public virtual bool eq(UFSFilterConfigurationInput obj) {

            // A null argument is never equal.
            if (obj == null) {
                return false;
            }

            // Identical references are equal without inspecting any field.
            if (this == obj) {
                return true;
            }

            // Fields are compared in declaration order, and the && chain stops at the first
            // mismatch. For example, two instances that differ only in filterRels run just four
            // comparisons and return false.
            return (
                eqCaseSensitive(this, obj) &&
                eqFilterEnts(this, obj) &&
                eqFilterAttrs(this, obj) &&
                eqFilterRels(this, obj) &&
                eqFilterFuncs(this, obj) &&
                eqAllNamesSel(this, obj) &&
                eqUfnOnlySel(this, obj) &&
                eqSchemaOnlySel(this, obj) &&
                eqAllNamesSelEnabled(this, obj) &&
                eqUfnOnlySelEnabled(this, obj) &&
                eqSchemaOnlySelEnabled(this, obj) &&
                eqPrefixMode(this, obj)
            );
        }

        /// <summary>
        /// Null-tolerant comparison: two nulls count as equal, and one null against a value counts
        /// as unequal. Otherwise the result comes from BoolOption.eq on the first value. With
        /// create's checks in place the null branches are not reached, but the helpers do not
        /// depend on that.
        /// </summary>
        private static bool eqCaseSensitive(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption caseSensitive1 = o1.getCaseSensitive();
            genrap.ui.framework.types.BoolOption caseSensitive2 = o2.getCaseSensitive();
            return (caseSensitive1 == null ? caseSensitive2 == null : (caseSensitive2 != null && caseSensitive1.eq(caseSensitive2)));
        }

        private static bool eqFilterEnts(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption filterEnts1 = o1.getFilterEnts();
            genrap.ui.framework.types.BoolOption filterEnts2 = o2.getFilterEnts();
            return (filterEnts1 == null ? filterEnts2 == null : (filterEnts2 != null && filterEnts1.eq(filterEnts2)));
        }

        private static bool eqFilterAttrs(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption filterAttrs1 = o1.getFilterAttrs();
            genrap.ui.framework.types.BoolOption filterAttrs2 = o2.getFilterAttrs();
            return (filterAttrs1 == null ? filterAttrs2 == null : (filterAttrs2 != null && filterAttrs1.eq(filterAttrs2)));
        }

        private static bool eqFilterRels(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption filterRels1 = o1.getFilterRels();
            genrap.ui.framework.types.BoolOption filterRels2 = o2.getFilterRels();
            return (filterRels1 == null ? filterRels2 == null : (filterRels2 != null && filterRels1.eq(filterRels2)));
        }

        private static bool eqFilterFuncs(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption filterFuncs1 = o1.getFilterFuncs();
            genrap.ui.framework.types.BoolOption filterFuncs2 = o2.getFilterFuncs();
            return (filterFuncs1 == null ? filterFuncs2 == null : (filterFuncs2 != null && filterFuncs1.eq(filterFuncs2)));
        }

        private static bool eqAllNamesSel(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption allNamesSel1 = o1.getAllNamesSel();
            genrap.ui.framework.types.BoolOption allNamesSel2 = o2.getAllNamesSel();
            return (allNamesSel1 == null ? allNamesSel2 == null : (allNamesSel2 != null && allNamesSel1.eq(allNamesSel2)));
        }

        private static bool eqUfnOnlySel(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption ufnOnlySel1 = o1.getUfnOnlySel();
            genrap.ui.framework.types.BoolOption ufnOnlySel2 = o2.getUfnOnlySel();
            return (ufnOnlySel1 == null ? ufnOnlySel2 == null : (ufnOnlySel2 != null && ufnOnlySel1.eq(ufnOnlySel2)));
        }

        private static bool eqSchemaOnlySel(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption schemaOnlySel1 = o1.getSchemaOnlySel();
            genrap.ui.framework.types.BoolOption schemaOnlySel2 = o2.getSchemaOnlySel();
            return (schemaOnlySel1 == null ? schemaOnlySel2 == null : (schemaOnlySel2 != null && schemaOnlySel1.eq(schemaOnlySel2)));
        }

        /// <summary>
        /// The plain flags are compared directly with ==, since a bool has no null case.
        /// </summary>
        private static bool eqAllNamesSelEnabled(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            bool allNamesSelEnabled1 = o1.getAllNamesSelEnabled();
            bool allNamesSelEnabled2 = o2.getAllNamesSelEnabled();
            return (allNamesSelEnabled1 == allNamesSelEnabled2);
        }

        private static bool eqUfnOnlySelEnabled(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            bool ufnOnlySelEnabled1 = o1.getUfnOnlySelEnabled();
            bool ufnOnlySelEnabled2 = o2.getUfnOnlySelEnabled();
            return (ufnOnlySelEnabled1 == ufnOnlySelEnabled2);
        }

        private static bool eqSchemaOnlySelEnabled(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            bool schemaOnlySelEnabled1 = o1.getSchemaOnlySelEnabled();
            bool schemaOnlySelEnabled2 = o2.getSchemaOnlySelEnabled();
            return (schemaOnlySelEnabled1 == schemaOnlySelEnabled2);
        }

        /// <summary>
        /// This is the same null-tolerant pattern used for the other BoolOption fields, applied
        /// here to prefixMode.
        /// </summary>
        private static bool eqPrefixMode(UFSFilterConfigurationInput o1, UFSFilterConfigurationInput o2) {
            genrap.ui.framework.types.BoolOption prefixMode1 = o1.getPrefixMode();
            genrap.ui.framework.types.BoolOption prefixMode2 = o2.getPrefixMode();
            return (prefixMode1 == null ? prefixMode2 == null : (prefixMode2 != null && prefixMode1.eq(prefixMode2)));
        }

        /// <summary>
        /// Builds a one-line description listing every field in declaration order, for example
        /// {caseSensitive=..., filterEnts=..., allNamesSelEnabled=true, ...}.
        /// </summary>
        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("{");
            sb.Append("caseSensitive=");
            // Each BoolOption is appended through StringBuilder.Append(object), which uses the
            // value's own ToString.
            sb.Append(getCaseSensitive());
            sb.Append(", ");
            sb.Append("filterEnts=");
            sb.Append(getFilterEnts());
            sb.Append(", ");
            sb.Append("filterAttrs=");
            sb.Append(getFilterAttrs());
            sb.Append(", ");
            sb.Append("filterRels=");
            sb.Append(getFilterRels());
            sb.Append(", ");
            sb.Append("filterFuncs=");
            sb.Append(getFilterFuncs());
            sb.Append(", ");
            sb.Append("allNamesSel=");
            sb.Append(getAllNamesSel());
            sb.Append(", ");
            sb.Append("ufnOnlySel=");
            sb.Append(getUfnOnlySel());
            sb.Append(", ");
            sb.Append("schemaOnlySel=");
            sb.Append(getSchemaOnlySel());
            sb.Append(", ");
            sb.Append("allNamesSelEnabled=");
            // Bools are written as lowercase true or false. Plain Append(bool) would produce True
            // or False instead.
            sb.Append(getAllNamesSelEnabled() ? "true" : "false");
            sb.Append(", ");
            sb.Append("ufnOnlySelEnabled=");
            sb.Append(getUfnOnlySelEnabled() ? "true" : "false");
            sb.Append(", ");
            sb.Append("schemaOnlySelEnabled=");
            sb.Append(getSchemaOnlySelEnabled() ? "true" : "false");
            sb.Append(", ");
            sb.Append("prefixMode=");
            sb.Append(getPrefixMode());
            // The closing brace follows prefixMode directly, with no trailing separator.
            sb.Append("}");

            return sb.ToString();
        }

        /// <summary>
        /// Equal instances get equal hashes only if BoolOption.GetHashCode agrees with
        /// BoolOption.eq, because eq compares the same fields that are folded in here.
        /// </summary>
        public override int GetHashCode() {
            // Zero marks an uncomputed cache, so the fold runs only on the first call, or again if
            // two threads race before the write.
            if (hash == 0) {
                // The fold starts from TYPE_HASH, and each field's contribution is then XORed in.
                int h = TYPE_HASH;
                // Each BoolOption hash is shifted by its own constant before the XOR, so that
                // equal values sitting in different fields do not simply cancel out. In C#'s
                // default unchecked context, the sum wraps on overflow rather than throwing. These
                // calls assume the fields are non-null, which create and the set methods
                // guarantee.
                h ^= this.caseSensitive.GetHashCode() + 1295787510;
                h ^= this.filterEnts.GetHashCode() + 647002576;
                h ^= this.filterAttrs.GetHashCode() + -1421271878;
                h ^= this.filterRels.GetHashCode() + 647380962;
                h ^= this.filterFuncs.GetHashCode() + -1416630713;
                h ^= this.allNamesSel.GetHashCode() + 1511685475;
                h ^= this.ufnOnlySel.GetHashCode() + -206904415;
                h ^= this.schemaOnlySel.GetHashCode() + -567440163;
                // Each bool flag adds one of two different constants, so flipping the flag changes
                // the hash.
                h ^= this.allNamesSelEnabled == false ? -384524383 : 384524382;
                h ^= this.ufnOnlySelEnabled == false ? -2076514401 : 2076514400;
                h ^= this.schemaOnlySelEnabled == false ? -443077541 : 443077540;
                h ^= this.prefixMode.GetHashCode() + 860022949;
                // A computed result of 0 is replaced by TYPE_HASH (-959341554). Otherwise it would
                // look like an empty cache, and the fold would repeat on every call.
                hash = h == 0 ? TYPE_HASH : h;
            }

            // Returns the cached value. For a given instance this is the same number on every
            // call, because none of the folded fields can change.
            return hash;
        }
    }
}
