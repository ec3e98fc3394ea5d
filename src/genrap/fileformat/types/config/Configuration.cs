/*
 * Holds an immutable application configuration of fifteen fields and lets a schema runtime read it
 * out and build it back field by field. Instances come from create(), which rejects null in every
 * field except the two optional ones, or from setters that copy every field and replace one.
 * FieldTraverser exposes the fields by index 0 to 14 for writing. It reports an absent optional
 * field as null and flags fields 12 to 14 when they equal the static defaults. Constr and its
 * FieldConstr run the reverse path: sub-constructors open one index at a time, each is finished
 * when the next one opens, and done() and then dispose() hand the collected values to create().
 */
using System;
using schema.runtime.err;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using schema.runtime.datatypes;
using schema.runtime.types;
using Configuration = genrap.fileformat.types.config.Configuration;
using DataLimit = genrap.fileformat.types.config.DataLimit;
using ExportPaths = genrap.fileformat.types.config.ExportPaths;
using FSPathHistory = genrap.fileformat.types.config.FSPathHistory;
using GrsHistory = genrap.fileformat.types.config.GrsHistory;
using ConfigMode = genrap.fileformat.types.config.ConfigMode;
using NewExportPaths = genrap.fileformat.types.config.NewExportPaths;
using RGBColors = genrap.fileformat.types.config.RGBColors;
using ServerHistory = genrap.fileformat.types.config.ServerHistory;
using ToolbarFlags = genrap.fileformat.types.config.ToolbarFlags;
using UFSCompConfig = genrap.fileformat.types.config.UFSCompConfig;
using UFSFilterConfig = genrap.fileformat.types.config.UFSFilterConfig;
using VisualFlags = genrap.fileformat.types.config.VisualFlags;
using WizardsConfig = genrap.fileformat.types.config.WizardsConfig;

namespace genrap.fileformat.types.config {
    /// <summary>
    /// After construction the only state that changes is the lazily filled hash cache, so instances
    /// can be shared and compared by value.
    /// </summary>
    public class Configuration : ImmObject {
        public static readonly Schema SCHEMA = new Schema(typeof(Configuration));
        public const String TYPE_NAME = "Configuration";
        /// <summary>
        /// Seeds the hash mix and also replaces a mixed result of zero, so the cached hash stored
        /// by GetHashCode is never zero once computed.
        /// </summary>
        const int TYPE_HASH = - 1563253546;
        /// <summary>
        /// Holds the cached hash code. Zero means it has not been computed yet, as explained in
        /// GetHashCode.
        /// </summary>
        int hash = 0;
        /// <summary>
        /// The fields are declared in field-index order, from deprecatedExportPaths at index 0 to
        /// ufsFilterConfig at index 14, the same numbering that FieldTraverser and FieldConstr use
        /// in their switches.
        /// </summary>
        readonly ExportPaths deprecatedExportPaths;
        /// <summary>
        /// Optional field, index 1. It may be null and is read through tryGetNewExportPaths.
        /// </summary>
        readonly NewExportPaths newExportPaths;
        readonly GrsHistory grsHistory;
        readonly FSPathHistory ufsHistory;
        readonly ServerHistory serverHistory;
        readonly VisualFlags visualFlags;
        readonly ToolbarFlags toolbarFlags;
        /// <summary>
        /// Optional field, index 7. It may be null and is read through tryGetCondSelFlags.
        /// </summary>
        readonly CondSelFlags condSelFlags;
        /// <summary>
        /// Index 8, the only field held as a plain string rather than as a schema type with its own
        /// traverser and builder.
        /// </summary>
        readonly String lang;
        readonly UFSCompConfig ufsCompConfig;
        readonly ConfigMode mode;
        readonly RGBColors colors;
        /// <summary>
        /// Fields 12 to 14 are never null in memory, but FieldTraverser.isDefault may flag them as
        /// equal to the static defaults, and the builder can fill them from those defaults through
        /// skipNextDefField.
        /// </summary>
        readonly WizardsConfig wizards;
        readonly DataLimit dataLimit;
        readonly UFSFilterConfig ufsFilterConfig;
        /// <summary>
        /// This is private so that every instance goes through create(), a setter or the
        /// constructor, all of which apply the null rules.
        /// </summary>
        private Configuration(ExportPaths deprecatedExportPaths, NewExportPaths newExportPaths, GrsHistory grsHistory,
            FSPathHistory ufsHistory, ServerHistory serverHistory, VisualFlags visualFlags, ToolbarFlags toolbarFlags,
            CondSelFlags condSelFlags, String lang, UFSCompConfig ufsCompConfig, ConfigMode mode, RGBColors colors,
            WizardsConfig wizards, DataLimit dataLimit,UFSFilterConfig ufsFilterConfig) {
            // Only assignments happen here. Any new code path that calls this constructor directly
            // must apply the null rules itself, as create() and the setters do.
            this.deprecatedExportPaths = deprecatedExportPaths;
            this.newExportPaths = newExportPaths;
            this.grsHistory = grsHistory;
            this.ufsHistory = ufsHistory;
            this.serverHistory = serverHistory;
            this.visualFlags = visualFlags;
            this.toolbarFlags = toolbarFlags;
            this.condSelFlags = condSelFlags;
            this.lang = lang;
            this.ufsCompConfig = ufsCompConfig;
            this.mode = mode;
            this.colors = colors;
            this.wizards = wizards;
            this.dataLimit = dataLimit;
            this.ufsFilterConfig = ufsFilterConfig;
        }
        /// <summary>
        /// Every field is required except newExportPaths and condSelFlags, which may be null. Any
        /// other null argument fails SchemaException.ensure before an instance is built.
        /// </summary>
        public static Configuration create(ExportPaths deprecatedExportPaths, NewExportPaths newExportPathsOrNull,
            GrsHistory grsHistory, FSPathHistory ufsHistory, ServerHistory serverHistory, VisualFlags visualFlags,
            ToolbarFlags toolbarFlags, CondSelFlags condSelFlagsOrNull, String lang, UFSCompConfig ufsCompConfig, ConfigMode mode,
            RGBColors colors, WizardsConfig wizards, DataLimit dataLimit, UFSFilterConfig ufsFilterConfig) {
            // Each ensure fails on the first null it meets, so when several required arguments are
            // null the error comes from the earliest one in this list.
            SchemaException.ensure(deprecatedExportPaths != null);
            SchemaException.ensure(grsHistory != null);
            SchemaException.ensure(ufsHistory != null);
            SchemaException.ensure(serverHistory != null);
            SchemaException.ensure(visualFlags != null);
            SchemaException.ensure(toolbarFlags != null);
            SchemaException.ensure(lang != null);
            SchemaException.ensure(ufsCompConfig != null);
            SchemaException.ensure(mode != null);
            SchemaException.ensure(colors != null);
            SchemaException.ensure(wizards != null);
            SchemaException.ensure(dataLimit != null);
            SchemaException.ensure(ufsFilterConfig != null);
            // The two OrNull arguments go through without a check, and that is how an absent
            // optional field is stored.
            return new Configuration(deprecatedExportPaths, newExportPathsOrNull, grsHistory, ufsHistory,serverHistory, visualFlags,
                toolbarFlags, condSelFlagsOrNull, lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        /// <summary>
        /// Required getters return the stored reference, which is non-null for any instance built
        /// through create() or a setter.
        /// </summary>
        public virtual ExportPaths getDeprecatedExportPaths() {
            return deprecatedExportPaths;
        }
        /// <summary>
        /// The try prefix marks an optional field: the result is null when the field is absent, so
        /// callers must test it before calling anything on it.
        /// </summary>
        public virtual NewExportPaths tryGetNewExportPaths() {
            return newExportPaths;
        }
        public virtual GrsHistory getGrsHistory() {
            return grsHistory;
        }
        public virtual FSPathHistory getUfsHistory() {
            return ufsHistory;
        }
        public virtual ServerHistory getServerHistory() {
            return serverHistory;
        }
        public virtual VisualFlags getVisualFlags() {
            return visualFlags;
        }
        public virtual ToolbarFlags getToolbarFlags() {
            return toolbarFlags;
        }
        public virtual CondSelFlags tryGetCondSelFlags() {
            return condSelFlags;
        }
        public virtual String getLang() {
            return this.lang;
        }
        public virtual UFSCompConfig getUfsCompConfig() {
            return ufsCompConfig;
        }
        public virtual ConfigMode getMode() {
            return mode;
        }
        public virtual RGBColors getColors() {
            return colors;
        }
        public virtual WizardsConfig getWizards() {
            return wizards;
        }
        public virtual DataLimit getDataLimit() {
            return dataLimit;
        }
        public virtual UFSFilterConfig getUfsFilterConfig() {
            return ufsFilterConfig;
        }
        /// <summary>
        /// These defaults are set in the static constructor. Both isDefault and skipNextDefField
        /// use them, so changing one changes both what is omitted and what is restored.
        /// </summary>
        static readonly WizardsConfig DEFAULT_WIZARDS_VALUE;
        static readonly DataLimit DEFAULT_DATALIMIT_VALUE;
        static readonly UFSFilterConfig DEFAULT_UFSFILTERCONFIG_VALUE;
        /// <summary>
        /// Each setter returns a new Configuration and leaves this one unchanged. The new instance
        /// starts with hash 0, so its hash is computed again.
        /// </summary>
        public virtual Configuration setDeprecatedExportPaths(ExportPaths deprecatedExportPaths) {
            // Only the replaced value is checked. The other fourteen come from this instance,
            // which already met the rules when it was built.
            SchemaException.ensure(deprecatedExportPaths != null);
            // Because the private constructor is called directly, the full set of checks in
            // create() is skipped, so the ensure above is the only guard on the new value.
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        /// <summary>
        /// newExportPaths is optional, so null is accepted here and clears the value.
        /// </summary>
        public virtual Configuration setNewExportPaths(NewExportPaths newExportPathsOrNull) {
            // Passing null gives a Configuration that equals any other with newExportPaths absent,
            // and whose traverser returns null for index 1.
            return new Configuration(deprecatedExportPaths, newExportPathsOrNull, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setGrsHistory(GrsHistory grsHistory) {
            SchemaException.ensure(grsHistory != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setUfsHistory(FSPathHistory ufsHistory) {
            SchemaException.ensure(ufsHistory != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setServerHistory(ServerHistory serverHistory) {
            SchemaException.ensure(serverHistory != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setVisualFlags(VisualFlags visualFlags) {
            SchemaException.ensure(visualFlags != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setToolbarFlags(ToolbarFlags toolbarFlags) {
            SchemaException.ensure(toolbarFlags != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        /// <summary>
        /// condSelFlags is optional, so null is accepted here and clears the value.
        /// </summary>
        public virtual Configuration setCondSelFlags(CondSelFlags condSelFlagsOrNull) {
            // Passing null makes index 7 absent: eq then matches only configurations that also
            // lack condSelFlags, and GetHashCode adds the bare constant for this field.
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlagsOrNull, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setLang(String lang) {
            // Only null is rejected. An empty string passes and is stored as the language.
            SchemaException.ensure(lang != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setUfsCompConfig(UFSCompConfig ufsCompConfig) {
            SchemaException.ensure(ufsCompConfig != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setMode(ConfigMode mode) {
            SchemaException.ensure(mode != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setColors(RGBColors colors) {
            SchemaException.ensure(colors != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setWizards(WizardsConfig wizards) {
            SchemaException.ensure(wizards != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setDataLimit(DataLimit dataLimit) {
            SchemaException.ensure(dataLimit != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        public virtual Configuration setUfsFilterConfig(UFSFilterConfig ufsFilterConfig) {
            SchemaException.ensure(ufsFilterConfig != null);
            return new Configuration(deprecatedExportPaths, newExportPaths, grsHistory, ufsHistory, serverHistory,
                visualFlags, toolbarFlags, condSelFlags, this.lang, ufsCompConfig, mode, colors, wizards, dataLimit,ufsFilterConfig);
        }
        /// <summary>
        /// Equality compares all 15 fields, including the two optional ones, where null equals only
        /// null. GetHashCode uses the same fields, so equal objects hash alike.
        /// </summary>
        public override bool Equals(Object obj) {
            // The is test also admits instances of any subclass, since the class is not sealed.
            // Comparison then goes through eq on the fields declared here.
            return ((obj is Configuration )&& eq((Configuration )obj));
        }
        public virtual bool eq(Configuration obj) {
            if ((obj == null)) {
                return false;
            }
            // Identity is checked first so that comparing an instance with itself skips the
            // per-field walk.
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first field that differs. Reordering the terms changes
            // only how much is compared, not the result.
            return ( eqDeprecatedExportPaths(this, obj)
                && eqNewExportPaths(this, obj)
                && eqGrsHistory(this, obj)
                && eqUfsHistory(this, obj)
                && eqServerHistory(this, obj)
                && eqVisualFlags(this, obj)
                && eqToolbarFlags(this, obj)
                && eqCondSelFlags(this, obj)
                && eqLang(this, obj)
                && eqUfsCompConfig(this, obj)
                && eqMode(this, obj)
                && eqColors(this, obj)
                && eqWizards(this, obj)
                && eqDataLimit(this, obj)
                && eqUfsFilterConfig(this, obj));
        }
        /// <summary>
        /// Every helper uses the same null handling, whether or not create() lets the field be
        /// null: two nulls are equal, null against a value is unequal, and otherwise the field
        /// type's eq decides.
        /// </summary>
        static bool eqDeprecatedExportPaths(Configuration o1, Configuration o2) {
            ExportPaths a = o1.getDeprecatedExportPaths();
            ExportPaths b = o2.getDeprecatedExportPaths();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        /// <summary>
        /// For this optional field the null handling matters. Two configurations that both lack
        /// newExportPaths match here without calling eq.
        /// </summary>
        static bool eqNewExportPaths(Configuration o1, Configuration o2) {
            NewExportPaths a = o1.tryGetNewExportPaths();
            NewExportPaths b = o2.tryGetNewExportPaths();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqGrsHistory(Configuration o1, Configuration o2) {
            GrsHistory a = o1.getGrsHistory();
            GrsHistory b = o2.getGrsHistory();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqUfsHistory(Configuration o1, Configuration o2) {
            FSPathHistory a = o1.getUfsHistory();
            FSPathHistory b = o2.getUfsHistory();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqServerHistory(Configuration o1, Configuration o2) {
            ServerHistory a = o1.getServerHistory();
            ServerHistory b = o2.getServerHistory();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqVisualFlags(Configuration o1, Configuration o2) {
            VisualFlags a = o1.getVisualFlags();
            VisualFlags b = o2.getVisualFlags();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqToolbarFlags(Configuration o1, Configuration o2) {
            ToolbarFlags a = o1.getToolbarFlags();
            ToolbarFlags b = o2.getToolbarFlags();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        /// <summary>
        /// CondSelFlags.eq returns true for the same instance and otherwise compares the single
        /// showConditions flag.
        /// </summary>
        static bool eqCondSelFlags(Configuration o1, Configuration o2) {
            CondSelFlags a = o1.tryGetCondSelFlags();
            CondSelFlags b = o2.tryGetCondSelFlags();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        /// <summary>
        /// The language compares with String.Equals, which is ordinal and case-sensitive, so "en"
        /// and "EN" are different settings.
        /// </summary>
        static bool eqLang(Configuration o1, Configuration o2) {
            // Example: a lang of "de" against "de" matches, while "de" against "de-DE" does not,
            // because the whole string must be equal.
            String a = o1.getLang();
            String b = o2.getLang();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.Equals((Object)b))));
        }
        static bool eqUfsCompConfig(Configuration o1, Configuration o2) {
            UFSCompConfig a = o1.getUfsCompConfig();
            UFSCompConfig b = o2.getUfsCompConfig();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        /// <summary>
        /// ConfigMode.eq compares only the variant code, so two references to the same mode
        /// singleton, or any two instances with the same code, match.
        /// </summary>
        static bool eqMode(Configuration o1, Configuration o2) {
            ConfigMode a = o1.getMode();
            ConfigMode b = o2.getMode();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqColors(Configuration o1, Configuration o2) {
            RGBColors a = o1.getColors();
            RGBColors b = o2.getColors();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqWizards(Configuration o1, Configuration o2) {
            WizardsConfig a = o1.getWizards();
            WizardsConfig b = o2.getWizards();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqDataLimit(Configuration o1, Configuration o2) {
            DataLimit a = o1.getDataLimit();
            DataLimit b = o2.getDataLimit();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        static bool eqUfsFilterConfig(Configuration o1, Configuration o2) {
            UFSFilterConfig a = o1.getUfsFilterConfig();
            UFSFilterConfig b = o2.getUfsFilterConfig();
            return (((a == null)) ? ((b == null))
                    : ((((b != null)) && a.eq(b))));
        }
        public override String ToString() {
            // Builds one line of the form {deprecatedExportPaths=..., newExportPaths=null,
            // grsHistory=...} with the fields in index order, each shown through its own ToString.
            System.Text.StringBuilder b = new System.Text.StringBuilder();
            b.Append("{");
            b.Append("deprecatedExportPaths=");
            b.Append(getDeprecatedExportPaths());
            b.Append(", ");
            b.Append("newExportPaths=");
            // Optional fields print "null" when absent. The required ones are non-null by
            // construction.
            b.Append((Object)tryGetNewExportPaths() ?? "null");
            b.Append(", ");
            b.Append("grsHistory=");
            b.Append(getGrsHistory());
            b.Append(", ");
            b.Append("ufsHistory=");
            b.Append(getUfsHistory());
            b.Append(", ");
            b.Append("serverHistory=");
            b.Append(getServerHistory());
            b.Append(", ");
            b.Append("visualFlags=");
            b.Append(getVisualFlags());
            b.Append(", ");
            b.Append("toolbarFlags=");
            b.Append(getToolbarFlags());
            b.Append(", ");
            b.Append("condSelFlags=");
            b.Append((Object)tryGetCondSelFlags() ?? "null");
            b.Append(", ");
            b.Append("lang=");
            // The language is appended as is, so an empty language shows as "lang=" followed
            // directly by the ", " separator.
            b.Append(getLang());
            b.Append(", ");
            b.Append("ufsCompConfig=");
            b.Append(getUfsCompConfig());
            b.Append(", ");
            b.Append("mode=");
            b.Append(getMode());
            b.Append(", ");
            b.Append("colors=");
            b.Append(getColors());
            b.Append(", ");
            b.Append("wizards=");
            b.Append(getWizards());
            b.Append(", ");
            b.Append("dataLimit=");
            b.Append(getDataLimit());
            b.Append(", ");
            b.Append("ufsFilterConfig=");
            b.Append(getUfsFilterConfig());
            b.Append("}");
            return b.ToString();
        }
        public override int GetHashCode() {
            // The hash is computed lazily and cached. Zero means "not yet computed", so a result
            // of 0 is replaced by TYPE_HASH to keep from recomputing on every call.
            if ((hash == 0)) {
                // Every term below is folded in with XOR, so the order of the lines does not
                // change the result, but each per-field constant does.
                int hc = TYPE_HASH;
                // Each field is offset by its own constant before XOR. This way two fields holding
                // equal hashes do not cancel each other out, and swapping values between fields
                // changes the result.
                hc ^= (deprecatedExportPaths.GetHashCode() + - 1392574825);
                // A null optional field still contributes its constant, so "absent" hashes
                // differently from a value whose hash is 0.
                hc ^= ((newExportPaths!=null) ? newExportPaths.GetHashCode() + 1012662570
                        : 1012662570);
                hc ^= (grsHistory.GetHashCode() + 399423452);
                hc ^= (ufsHistory.GetHashCode() + - 2137148542);
                hc ^= (serverHistory.GetHashCode() + - 1061304191);
                hc ^= (visualFlags.GetHashCode() + - 1849620521);
                // Sums such as a field hash plus 2009756956 can pass the int range. In C#'s
                // default unchecked context they wrap around rather than throw, and the mix relies
                // on that.
                hc ^= (toolbarFlags.GetHashCode() + 2009756956);
                hc ^= ((condSelFlags!=null) ? condSelFlags.GetHashCode() + 297519327
                        : 297519327);
                // lang, like the other required fields, is dereferenced without a check. This
                // relies on create() and the setters never allowing null.
                hc ^= (this.lang.GetHashCode() + - 605884610);
                hc ^= (ufsCompConfig.GetHashCode() + 1441069443);
                hc ^= (mode.GetHashCode() + - 605841677);
                hc ^= (colors.GetHashCode() + 1615660736);
                hc ^= (wizards.GetHashCode() + - 1043183336);
                hc ^= (dataLimit.GetHashCode() + 382474977);
                hc ^= (ufsFilterConfig.GetHashCode() + - 2000087380);
                // Once a nonzero value is stored, the zero test above is false on every later
                // call. The stored value is the same whichever call computes it, because every
                // input field is readonly.
                hash = ((hc!=0) ? hc
                        : TYPE_HASH);
            }
            return hash;
        }
        /// <summary>
        /// Each call wraps a new FieldTraverser around this instance. Nothing is cached between
        /// calls.
        /// </summary>
        public virtual SchemaTraverser traverser() {
            return new SchemaTraverser(new Configuration.FieldTraverser(this));
        }
        public class FieldTraverser : StructTraverser {
            /// <summary>
            /// The Configuration whose fields are exposed. The constructor sets it, and nothing
            /// else in the class assigns it.
            /// </summary>
            Configuration config;
            /// <summary>
            /// Field indices follow the order of the constructor parameters. Optional fields 1 and
            /// 7 return null when absent, and an index outside 0..14 throws.
            /// </summary>
            public virtual SchemaTraverser tryGetField(int fieldIndex) {
                {
                    // Each call asks the field for a fresh traverser. For example, index 10
                    // returns the ConfigMode traverser, which gives a variant name such as
                    // "readWrite" and no value.
                    switch (fieldIndex) {
                        case 0:
                            return config.getDeprecatedExportPaths().traverser();
                        case 1: {
                            // Returning null rather than throwing is how an absent optional field
                            // is reported to the reader of the traversal.
                            if ((config.tryGetNewExportPaths() == null)) {
                                return null;
                            }
                            return config.tryGetNewExportPaths().traverser();
                        }
                        case 2:
                            return config.getGrsHistory().traverser();
                        case 3:
                            return config.getUfsHistory().traverser();
                        case 4:
                            return config.getServerHistory().traverser();
                        case 5:
                            return config.getVisualFlags().traverser();
                        case 6:
                            return config.getToolbarFlags().traverser();
                        case 7: {
                            if ((config.tryGetCondSelFlags() == null)) {
                                return null;
                            }
                            return config.tryGetCondSelFlags().traverser();
                        }
                        case 8:
                            // The language string is wrapped as a simple value, because String has
                            // no traverser of its own.
                            return new SchemaTraverser(SimpleVal.createString(config.getLang()));
                        case 9:
                            return config.getUfsCompConfig().traverser();
                        case 10:
                            return config.getMode().traverser();
                        case 11:
                            return config.getColors().traverser();
                        case 12:
                            return config.getWizards().traverser();
                        case 13:
                            return config.getDataLimit().traverser();
                        case 14:
                            return config.getUfsFilterConfig().traverser();
                        default:
                            // Any index below 0 or above 14 ends here.
                            throw SchemaException.err();
                    }
                }
            }
            /// <summary>
            /// Only fields 12 to 14 have defaults. A field counts as default when it is equal to
            /// the static default value, and the null branches allow for a default that is itself
            /// null.
            /// </summary>
            public virtual bool isDefault(int fieldIndex) {
                {
                    // Fields 0 to 11 fall through to false, so none of them is ever reported as
                    // default.
                    switch (fieldIndex) {
                        case 12: {
                            // The default's eq is called with the field value as its argument, so
                            // whether a stored WizardsConfig counts as default follows
                            // WizardsConfig's own eq.
                            return ((Configuration.DEFAULT_WIZARDS_VALUE == null)
                                ? (config.getWizards() == null)
                                : (((config.getWizards() != null))
                                    && Configuration.DEFAULT_WIZARDS_VALUE.eq(config.getWizards())));
                        }
                        case 13: {
                            return ((Configuration.DEFAULT_DATALIMIT_VALUE == null)
                                ? (config.getDataLimit() == null)
                                : (((config.getDataLimit() != null))
                                    && Configuration.DEFAULT_DATALIMIT_VALUE.eq(config.getDataLimit())));
                        }
                        case 14: {
                            return ((Configuration.DEFAULT_UFSFILTERCONFIG_VALUE == null)
                                ? (config.getUfsFilterConfig() == null)
                                : (((config.getUfsFilterConfig() != null))
                                   && Configuration.DEFAULT_UFSFILTERCONFIG_VALUE.eq(config.getUfsFilterConfig())));
                        }
                        default:
                            return false;
                    }
                }
            }
            public FieldTraverser(Configuration outer) {
                config = outer;
                // The field is assigned before the null check, but the constructor still throws on
                // null, so a traverser is never left without a Configuration to read.
                if (( outer == null)) {
                    throw new NullReferenceException();
                }
            }
        }

        /// <summary>
        /// Returns a fresh, empty builder. A builder yields its Configuration only after one full
        /// pass over the fields, and nothing in it resets that state.
        /// </summary>
        public static Configuration.Constr constructor() {
            return new Configuration.Constr();
        }
        /// <summary>
        /// This is a stateful, single-use builder. Fields are filled strictly in index order
        /// through the FieldConstr returned by asUntyped(), and then done() and dispose() are
        /// called.
        /// </summary>
        public class Constr {
            /// <summary>
            /// Index of the next field to open, from 0 to 15.
            /// </summary>
            int next = 0;
            /// <summary>
            /// Set only by FieldConstr.done(). dispose() refuses to run until it is true.
            /// </summary>
            bool isDone = false;
            /// <summary>
            /// One slot per field holds that field's sub-constructor while the field is open. A
            /// non-null slot means the field was opened but not yet finished. disposePrevious reads
            /// the slot into the matching Val field and then clears it.
            /// </summary>
            ExportPaths.Constr deprecatedExportPathsConstrOrNull = null;
            NewExportPaths.Constr newExportPathsConstrOrNull = null;
            GrsHistory.Constr grsHistoryConstrOrNull = null;
            FSPathHistory.Constr ufsHistoryConstrOrNull = null;
            ServerHistory.Constr serverHistoryConstrOrNull = null;
            VisualFlags.Constr visualFlagsConstrOrNull = null;
            ToolbarFlags.Constr toolbarFlagsConstrOrNull = null;
            CondSelFlags.Constr condSelFlagsConstrOrNull = null;
            /// <summary>
            /// The language is built with a SimpleConstr, and its disposed value is turned into a
            /// string.
            /// </summary>
            SimpleConstr langConstrOrNull = null;
            UFSCompConfig.Constr ufsCompConfigConstrOrNull = null;
            ConfigMode.Constr modeConstrOrNull = null;
            RGBColors.Constr colorsConstrOrNull = null;
            WizardsConfig.Constr wizardsConstrOrNull = null;
            DataLimit.Constr dataLimitConstrOrNull = null;
            UFSFilterConfig.Constr ufsFilterConfigConstrOrNull = null;
            /// <summary>
            /// Collected values, filled as each field is finished or skipped. They stay null until
            /// then, and dispose() passes all of them to create(), which rejects any that are null
            /// in a required position.
            /// </summary>
            ExportPaths deprecatedExportPathsVal;
            NewExportPaths newExportPathsVal;
            GrsHistory grsHistoryVal;
            FSPathHistory ufsHistoryVal;
            ServerHistory serverHistoryVal;
            VisualFlags visualFlagsVal;
            ToolbarFlags toolbarFlagsVal;
            CondSelFlags condSelFlagsVal;
            String langVal;
            UFSCompConfig ufsCompConfigVal;
            ConfigMode modeVal;
            RGBColors colorsVal;
            WizardsConfig wizardsVal;
            DataLimit dataLimitVal;
            UFSFilterConfig ufsFilterConfigVal;
            /// <summary>
            /// All state starts from the field initialisers: next is 0, isDone is false and every
            /// slot is null.
            /// </summary>
            public Constr() {
            }
            public class FieldConstr : StructConstr {
                /// <summary>
                /// Every FieldConstr made by asUntyped on the same Constr shares this owner, so all
                /// of them advance one common next counter.
                /// </summary>
                Configuration.Constr owner;
                void disposePrevious() {
                    // next has already moved past the field most recently opened, so next - 1 is
                    // the field to finish. The value -1 appears only before the first field, when
                    // there is nothing to finish.
                    switch ((owner.next - 1)) {
                        // Example: on the first nextFieldConstr or skip call next is 0, so this
                        // case is hit and nothing is finished.
                        case - 1:
                            break;
                        // A required field must have an open sub-constructor at this point.
                        // Required fields cannot be skipped, so a null here means the calls came
                        // in the wrong order.
                        case 0: {
                            // Reached when next is 1, that is on the call after field 0 was
                            // opened. The sub-constructor's own dispose() supplies the ExportPaths
                            // value.
                            SchemaException.ensure(( owner.deprecatedExportPathsConstrOrNull != null));
                            owner.deprecatedExportPathsVal = owner.deprecatedExportPathsConstrOrNull.dispose();
                            owner.deprecatedExportPathsConstrOrNull = null;
                            break;
                        }
                        // Optional fields 1 and 7 and default fields 12 to 14 may have been
                        // skipped instead of opened. In that case no sub-constructor exists and
                        // the value set by the skip method has to stay as it is.
                        case 1: {
                            // Example: if field 1 was skipped, skipNextOptField set
                            // newExportPathsVal to null and created no sub-constructor, so this
                            // test is false and the null stays.
                            if ((owner.newExportPathsConstrOrNull != null)) {
                                owner.newExportPathsVal = owner.newExportPathsConstrOrNull.dispose();
                                owner.newExportPathsConstrOrNull = null;
                            }
                            break;
                        }
                        case 2: {
                            SchemaException.ensure(( owner.grsHistoryConstrOrNull != null));
                            owner.grsHistoryVal = owner.grsHistoryConstrOrNull.dispose();
                            owner.grsHistoryConstrOrNull = null;
                            break;
                        }
                        case 3: {
                            SchemaException.ensure(( owner.ufsHistoryConstrOrNull != null));
                            owner.ufsHistoryVal = owner.ufsHistoryConstrOrNull.dispose();
                            owner.ufsHistoryConstrOrNull = null;
                            break;
                        }
                        case 4: {
                            SchemaException.ensure(( owner.serverHistoryConstrOrNull != null));
                            owner.serverHistoryVal = owner.serverHistoryConstrOrNull.dispose();
                            owner.serverHistoryConstrOrNull = null;
                            break;
                        }
                        case 5: {
                            SchemaException.ensure(( owner.visualFlagsConstrOrNull != null));
                            owner.visualFlagsVal = owner.visualFlagsConstrOrNull.dispose();
                            owner.visualFlagsConstrOrNull = null;
                            break;
                        }
                        case 6: {
                            SchemaException.ensure(( owner.toolbarFlagsConstrOrNull != null));
                            owner.toolbarFlagsVal = owner.toolbarFlagsConstrOrNull.dispose();
                            owner.toolbarFlagsConstrOrNull = null;
                            break;
                        }
                        case 7: {
                            // CondSelFlags.Constr.dispose() requires its own done() to have run,
                            // so the flags sub-build must be closed before the next field opens,
                            // or this line throws.
                            if ((owner.condSelFlagsConstrOrNull != null)) {
                                owner.condSelFlagsVal = owner.condSelFlagsConstrOrNull.dispose();
                                owner.condSelFlagsConstrOrNull = null;
                            }
                            break;
                        }
                        case 8: {
                            SchemaException.ensure(( owner.langConstrOrNull != null));
                            // The language is read as a plain string value rather than through a
                            // typed sub-constructor.
                            owner.langVal = owner.langConstrOrNull.dispose().asString();
                            owner.langConstrOrNull = null;
                            break;
                        }
                        case 9: {
                            SchemaException.ensure(( owner.ufsCompConfigConstrOrNull != null));
                            owner.ufsCompConfigVal = owner.ufsCompConfigConstrOrNull.dispose();
                            owner.ufsCompConfigConstrOrNull = null;
                            break;
                        }
                        case 10: {
                            SchemaException.ensure(( owner.modeConstrOrNull != null));
                            // ConfigMode.Constr.dispose() fails unless ChoiceConstr.done() has
                            // run, so exactly one mode name must be chosen and closed before the
                            // next field opens.
                            owner.modeVal = owner.modeConstrOrNull.dispose();
                            owner.modeConstrOrNull = null;
                            break;
                        }
                        case 11: {
                            SchemaException.ensure(( owner.colorsConstrOrNull != null));
                            owner.colorsVal = owner.colorsConstrOrNull.dispose();
                            owner.colorsConstrOrNull = null;
                            break;
                        }
                        case 12: {
                            if ((owner.wizardsConstrOrNull != null)) {
                                owner.wizardsVal = owner.wizardsConstrOrNull.dispose();
                                owner.wizardsConstrOrNull = null;
                            }
                            break;
                        }
                        case 13: {
                            if ((owner.dataLimitConstrOrNull != null)) {
                                owner.dataLimitVal = owner.dataLimitConstrOrNull.dispose();
                                owner.dataLimitConstrOrNull = null;
                            }
                            break;
                        }
                        case 14: {
                            if ((owner.ufsFilterConfigConstrOrNull != null)) {
                                owner.ufsFilterConfigVal = owner.ufsFilterConfigConstrOrNull.dispose();
                                owner.ufsFilterConfigConstrOrNull = null;
                            }
                            break;
                        }
                        default: {
                            // Reached when next - 1 is 15 or more, after an earlier call past the
                            // last field had already moved next beyond 15.
                            throw SchemaException.err();
                        }
                    }
                }
                public virtual UntypedConstr nextFieldConstr() {
                    // Finishing the previous field first means at most one sub-constructor is open
                    // at any time.
                    disposePrevious();
                    // next is read and then incremented, so each call opens exactly one field,
                    // from index 0 up to 14. A sixteenth call reaches the default case and throws.
                    switch (owner.next++) {
                        case 0: {
                            // The sub-constructor is kept in owner so that disposePrevious can
                            // collect it later. The caller fills it through the returned untyped
                            // view.
                            owner.deprecatedExportPathsConstrOrNull = ExportPaths.constructor();
                            return owner.deprecatedExportPathsConstrOrNull.asUntyped();
                        }
                        case 1: {
                            owner.newExportPathsConstrOrNull = NewExportPaths.constructor();
                            return owner.newExportPathsConstrOrNull.asUntyped();
                        }
                        case 2: {
                            owner.grsHistoryConstrOrNull = GrsHistory.constructor();
                            return owner.grsHistoryConstrOrNull.asUntyped();
                        }
                        case 3: {
                            owner.ufsHistoryConstrOrNull = FSPathHistory.constructor();
                            return owner.ufsHistoryConstrOrNull.asUntyped();
                        }
                        case 4: {
                            owner.serverHistoryConstrOrNull = ServerHistory.constructor();
                            return owner.serverHistoryConstrOrNull.asUntyped();
                        }
                        case 5: {
                            owner.visualFlagsConstrOrNull = VisualFlags.constructor();
                            return owner.visualFlagsConstrOrNull.asUntyped();
                        }
                        case 6: {
                            owner.toolbarFlagsConstrOrNull = ToolbarFlags.constructor();
                            return owner.toolbarFlagsConstrOrNull.asUntyped();
                        }
                        case 7: {
                            owner.condSelFlagsConstrOrNull = CondSelFlags.constructor();
                            return owner.condSelFlagsConstrOrNull.asUntyped();
                        }
                        case 8: {
                            // The language slot wraps a SimpleConstr directly in UntypedConstr,
                            // because a string has no Configuration-specific builder.
                            owner.langConstrOrNull = SimpleConstr.create();
                            return new UntypedConstr(owner.langConstrOrNull);
                        }
                        case 9: {
                            owner.ufsCompConfigConstrOrNull = UFSCompConfig.constructor();
                            return owner.ufsCompConfigConstrOrNull.asUntyped();
                        }
                        case 10: {
                            owner.modeConstrOrNull = ConfigMode.constructor();
                            return owner.modeConstrOrNull.asUntyped();
                        }
                        case 11: {
                            owner.colorsConstrOrNull = RGBColors.constructor();
                            return owner.colorsConstrOrNull.asUntyped();
                        }
                        case 12: {
                            owner.wizardsConstrOrNull = WizardsConfig.constructor();
                            return owner.wizardsConstrOrNull.asUntyped();
                        }
                        case 13: {
                            owner.dataLimitConstrOrNull = DataLimit.constructor();
                            return owner.dataLimitConstrOrNull.asUntyped();
                        }
                        case 14: {
                            owner.ufsFilterConfigConstrOrNull = UFSFilterConfig.constructor();
                            return owner.ufsFilterConfigConstrOrNull.asUntyped();
                        }
                        default: {
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Only fields 1 (newExportPaths) and 7 (condSelFlags) may be left out as optional,
                /// and both are stored as null. Skipping any other index throws, and next still
                /// advances past it.
                /// </summary>
                public virtual void skipNextOptField() {
                    // Finishing the previous field first keeps a skip in step with
                    // nextFieldConstr, so a skip may follow an opened field.
                    disposePrevious();
                    switch (owner.next++) {
                        // Example: after field 0 is opened, next is 1. This call finishes field 0,
                        // matches this case, stores null and leaves next at 2.
                        case 1: {
                            owner.newExportPathsVal = null;
                            break;
                        }
                        case 7: {
                            owner.condSelFlagsVal = null;
                            break;
                        }
                        default: {
                            // Index 0 and every other required or default index throws here, but
                            // the switch expression has already incremented next.
                            throw SchemaException.err();
                        }
                    }
                }
                /// <summary>
                /// Only fields 12, 13 and 14 can be skipped as default. They receive the static
                /// defaults, for example a data limit of -1, so the finished object still passes
                /// create()'s non-null checks.
                /// </summary>
                public virtual void skipNextDefField() {
                    disposePrevious();
                    // Example: after field 11 is opened, next is 12. This call finishes the colors
                    // field, matches the first case and leaves next at 13.
                    switch (owner.next++) {
                        case 12: {
                            // The shared static value is stored by reference, so every
                            // Configuration built this way holds the same default object.
                            owner.wizardsVal = Configuration.DEFAULT_WIZARDS_VALUE;
                            break;
                        }
                        case 13: {
                            owner.dataLimitVal = Configuration.DEFAULT_DATALIMIT_VALUE;
                            break;
                        }
                        case 14: {
                            owner.ufsFilterConfigVal = Configuration.DEFAULT_UFSFILTERCONFIG_VALUE;
                            break;
                        }
                        default: {
                            // Any index other than 12 to 14 throws. As in skipNextOptField, next
                            // has already moved on.
                            throw SchemaException.err();
                        }
                    }
                }
                public virtual void done() {
                    // A second done() on the same builder fails here.
                    SchemaException.ensure(( ! owner.isDone));
                    // done() requires all 15 fields to have been visited, read, skipped as
                    // optional or skipped as default, in order. A constructor that stops early,
                    // say with next at 12, fails here instead of building a Configuration from
                    // half-set values.
                    SchemaException.ensure(( owner.next == 15));
                    // The last field's sub-constructor is still open when done() is called, so it
                    // has to be disposed here. Without this step field 14 would stay unset and
                    // create() would reject the null ufsFilterConfig.
                    disposePrevious();
                    // dispose() can run only after this line.
                    owner.isDone = true;
                }
                public FieldConstr(Configuration.Constr outer) {
                    owner = outer;
                    // As with FieldTraverser, a FieldConstr cannot exist without the Constr whose
                    // state it advances.
                    if (( outer == null)) {
                        throw new NullReferenceException();
                    }
                }
            }
            /// <summary>
            /// Each call wraps a new FieldConstr around this same builder, so calls made through
            /// different untyped views still share one position.
            /// </summary>
            public virtual UntypedConstr asUntyped() {
                return new UntypedConstr(new Configuration.Constr.FieldConstr(this));
            }
            /// <summary>
            /// This can only be called after done(). The collected values then go through create(),
            /// so a missing required value fails there rather than producing an invalid object.
            /// </summary>
            public virtual Configuration dispose() {
                // dispose() may be called more than once after done(). Each call passes the same
                // collected values to create() and returns a new, equal instance.
                SchemaException.ensure(isDone);
                // The arguments must follow create()'s parameter order, with the two optional
                // values in the second and eighth positions.
                return Configuration.create(deprecatedExportPathsVal, newExportPathsVal, grsHistoryVal, ufsHistoryVal,
                    serverHistoryVal, visualFlagsVal, toolbarFlagsVal, condSelFlagsVal, langVal, ufsCompConfigVal, modeVal,
                    colorsVal, wizardsVal, dataLimitVal,ufsFilterConfigVal);
            }
        }
        /// <summary>
        /// The defaults are: WizardsConfig with a null first part and both flags NONE, DataLimit
        /// -1, and UFSFilterConfig(true). They must match whatever the writing side treats as
        /// omissible.
        /// </summary>
        static Configuration() {
            // A static constructor runs before the first use of Configuration, so these defaults
            // exist before any builder or traverser reads them. The wizards default is built from
            // an ExpressionWizardConfig of four zeros and a PromptingDialogConfig of two zeros.
            Configuration.DEFAULT_WIZARDS_VALUE = WizardsConfig.create(ExpressionWizardConfig.create(0, 0, 0, 0),
                PromptingDialogConfig.create(0, 0));
            // The data limit default comes from DataLimit.createFetchAll(), and isDefault compares
            // stored values against it with DataLimit's eq.
            Configuration.DEFAULT_DATALIMIT_VALUE = DataLimit.createFetchAll();
            // The filter default passes true, a UFSGroupsToFilter of four true values, the
            // UfnAndSchema search names and false, so a stored filter config with exactly these
            // settings is reported as default.
            Configuration.DEFAULT_UFSFILTERCONFIG_VALUE = UFSFilterConfig.create(true, UFSGroupsToFilter.create(true, true, true, true), SearchNames.createUfnAndSchema(), false);
        } // static
    } // Configuration
}
