/*
 * Holds the state of a data source dialog as one immutable value with seventeen fields: eight
 * per-step sub-states, the visible step, the supported sources, two server option lists, three
 * flags, the button info and the outer settings. Instances come only from create or from one of
 * the set methods, and every reference argument is checked non-null through SchemaException.ensure
 * first. Each set method returns a new object that copies the other sixteen fields, so the
 * original never changes. Equality runs through eq, which compares the fields one by one using
 * each field type's own eq. GetHashCode mixes the same fields and caches the result in the only
 * instance field that is not readonly.
 */
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types {
    /// <summary>
    /// Value type for the dialog: no field changes after construction except the cached hash, so a
    /// state can be shared and compared freely, and every change is made by building a new
    /// instance.
    /// </summary>
    public class DataSourceDialogState : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Same number that GetHashCode starts from and falls back to when the mixed value comes
        /// out as zero.
        /// </summary>
        private const int TYPE_HASH = 246955620;
        
        /// <summary>
        /// Lazily computed hash cache, written only by GetHashCode; 0 means not computed yet, which
        /// is why GetHashCode never stores 0 as a real result.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// First of eight per-step sub-states; like each of them it is required non-null by create
        /// and by its own setter, and takes part in eq, GetHashCode and ToString.
        /// </summary>
        private readonly DataSourceFirstStepState firstStepState;
        
        /// <summary>
        /// Shares the type DataSourceDBStepState with db2StepState, so passing the two in swapped
        /// order to create compiles without error; only the parameter position decides which field
        /// gets which value.
        /// </summary>
        private readonly DataSourceDBStepState mssqlStepState;
        
        private readonly OracleDBStepState oracleStepState;
        
        private readonly SQLCommandsStepState commandsStepState;
        
        private readonly DataSourceDBStepState db2StepState;
        
        private readonly DataSourceLotusStepState lotusStepState;
        
        private readonly DataSourceXmlStepState xmlStepState;
        
        private readonly DataSourceMultiDSStepState multiDSStepState;
        
        /// <summary>
        /// Which step is shown; kept apart from the per-step states, so moving between steps leaves
        /// the stored state of every step intact.
        /// </summary>
        private readonly DataSourceStep visibleStep;
        
        private readonly SupportedDataSources supportedSrcs;
        
        private readonly bool changesEnabled;
        
        /// <summary>
        /// wholeHistory and currentHistory are both DatabaseServerOptionList and are set
        /// independently; nothing here keeps one derived from or a subset of the other.
        /// </summary>
        private readonly DatabaseServerOptionList wholeHistory;
        
        private readonly DatabaseServerOptionList currentHistory;
        
        /// <summary>
        /// One of three plain flags; booleans need no null check and are compared and hashed by
        /// value.
        /// </summary>
        private readonly bool currentHistoryEnabled;
        
        private readonly DataSourceButtonInfo buttonInfo;
        
        private readonly bool retrieveMetaData;
        
        private readonly OuterSettings outerSettings;
        
        /// <summary>
        /// Private so that instances come only from create and the set methods, which do the null
        /// checks; the constructor itself checks nothing and just stores the references it is
        /// given.
        /// </summary>
        private DataSourceDialogState(DataSourceFirstStepState firstStepState, DataSourceDBStepState mssqlStepState, OracleDBStepState oracleStepState, SQLCommandsStepState commandsStepState, DataSourceDBStepState db2StepState, DataSourceLotusStepState lotusStepState, DataSourceXmlStepState xmlStepState, DataSourceMultiDSStepState multiDSStepState, DataSourceStep visibleStep, SupportedDataSources supportedSrcs, bool changesEnabled, DatabaseServerOptionList wholeHistory, DatabaseServerOptionList currentHistory, bool currentHistoryEnabled, DataSourceButtonInfo buttonInfo, bool retrieveMetaData, OuterSettings outerSettings) {
            
            // Starts the cache empty; each new instance, including one made by a setter, computes
            // its own hash on first use instead of inheriting a stale one.
            this.hash = 0;
            this.firstStepState = firstStepState;
            this.mssqlStepState = mssqlStepState;
            this.oracleStepState = oracleStepState;
            this.commandsStepState = commandsStepState;
            this.db2StepState = db2StepState;
            this.lotusStepState = lotusStepState;
            this.xmlStepState = xmlStepState;
            this.multiDSStepState = multiDSStepState;
            this.visibleStep = visibleStep;
            this.supportedSrcs = supportedSrcs;
            this.changesEnabled = changesEnabled;
            this.wholeHistory = wholeHistory;
            this.currentHistory = currentHistory;
            this.currentHistoryEnabled = currentHistoryEnabled;
            this.buttonInfo = buttonInfo;
            this.retrieveMetaData = retrieveMetaData;
            this.outerSettings = outerSettings;
        }
        
        /// <summary>
        /// Factory that checks all seventeen arguments in parameter order and then calls the
        /// private constructor, so a null anywhere means no object is built. Because of these
        /// checks and the setters' checks, every reference field of every instance is non-null.
        /// </summary>
        public static DataSourceDialogState create(DataSourceFirstStepState firstStepState, DataSourceDBStepState mssqlStepState, OracleDBStepState oracleStepState, SQLCommandsStepState commandsStepState, DataSourceDBStepState db2StepState, DataSourceLotusStepState lotusStepState, DataSourceXmlStepState xmlStepState, DataSourceMultiDSStepState multiDSStepState, DataSourceStep visibleStep, SupportedDataSources supportedSrcs, bool changesEnabled, DatabaseServerOptionList wholeHistory, DatabaseServerOptionList currentHistory, bool currentHistoryEnabled, DataSourceButtonInfo buttonInfo, bool retrieveMetaData, OuterSettings outerSettings) {
            SchemaException.ensure((firstStepState != null));
            SchemaException.ensure((mssqlStepState != null));
            SchemaException.ensure((oracleStepState != null));
            SchemaException.ensure((commandsStepState != null));
            SchemaException.ensure((db2StepState != null));
            SchemaException.ensure((lotusStepState != null));
            SchemaException.ensure((xmlStepState != null));
            SchemaException.ensure((multiDSStepState != null));
            SchemaException.ensure((visibleStep != null));
            SchemaException.ensure((supportedSrcs != null));
            // changesEnabled is a bool and cannot be null, so this condition is the constant true;
            // it keeps one check per parameter in step with the argument list.
            SchemaException.ensure(true);
            SchemaException.ensure((wholeHistory != null));
            SchemaException.ensure((currentHistory != null));
            // Same constant check, here for the currentHistoryEnabled flag.
            SchemaException.ensure(true);
            SchemaException.ensure((buttonInfo != null));
            // Same constant check, here for the retrieveMetaData flag.
            SchemaException.ensure(true);
            SchemaException.ensure((outerSettings != null));
            // Argument order must match the constructor's parameter order exactly, especially for
            // the two DataSourceDBStepState values, which the compiler cannot tell apart.
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Getters return the stored references themselves; callers share the sub-state objects
        /// with this instance rather than receiving copies.
        /// </summary>
        public virtual DataSourceFirstStepState getFirstStepState() {
            return this.firstStepState;
        }
        
        public virtual DataSourceDBStepState getMssqlStepState() {
            return this.mssqlStepState;
        }
        
        public virtual OracleDBStepState getOracleStepState() {
            return this.oracleStepState;
        }
        
        public virtual SQLCommandsStepState getCommandsStepState() {
            return this.commandsStepState;
        }
        
        public virtual DataSourceDBStepState getDb2StepState() {
            return this.db2StepState;
        }
        
        public virtual DataSourceLotusStepState getLotusStepState() {
            return this.lotusStepState;
        }
        
        public virtual DataSourceXmlStepState getXmlStepState() {
            return this.xmlStepState;
        }
        
        public virtual DataSourceMultiDSStepState getMultiDSStepState() {
            return this.multiDSStepState;
        }
        
        public virtual DataSourceStep getVisibleStep() {
            return this.visibleStep;
        }
        
        public virtual SupportedDataSources getSupportedSrcs() {
            return this.supportedSrcs;
        }
        
        /// <summary>
        /// Boolean getters also use the get prefix, and eq and ToString read every field through
        /// these getters.
        /// </summary>
        public virtual bool getChangesEnabled() {
            return this.changesEnabled;
        }
        
        public virtual DatabaseServerOptionList getWholeHistory() {
            return this.wholeHistory;
        }
        
        public virtual DatabaseServerOptionList getCurrentHistory() {
            return this.currentHistory;
        }
        
        public virtual bool getCurrentHistoryEnabled() {
            return this.currentHistoryEnabled;
        }
        
        public virtual DataSourceButtonInfo getButtonInfo() {
            return this.buttonInfo;
        }
        
        public virtual bool getRetrieveMetaData() {
            return this.retrieveMetaData;
        }
        
        public virtual OuterSettings getOuterSettings() {
            return this.outerSettings;
        }
        
        /// <summary>
        /// Copy-with-change: checks the new value, then builds a fresh instance carrying it plus
        /// the sixteen current fields. The receiver stays unchanged, so callers must use the
        /// returned object. Setting an equal value still allocates a new instance, which then
        /// compares equal through eq.
        /// </summary>
        public virtual DataSourceDialogState setFirstStepState(DataSourceFirstStepState firstStepState) {
            SchemaException.ensure((firstStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Replaces only the MSSQL slot; the db2 slot of the same type is left as it was.
        /// </summary>
        public virtual DataSourceDialogState setMssqlStepState(DataSourceDBStepState mssqlStepState) {
            SchemaException.ensure((mssqlStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setOracleStepState(OracleDBStepState oracleStepState) {
            SchemaException.ensure((oracleStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setCommandsStepState(SQLCommandsStepState commandsStepState) {
            SchemaException.ensure((commandsStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Replaces only the db2 slot; mssqlStepState is copied unchanged even though it has the
        /// same type.
        /// </summary>
        public virtual DataSourceDialogState setDb2StepState(DataSourceDBStepState db2StepState) {
            SchemaException.ensure((db2StepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setLotusStepState(DataSourceLotusStepState lotusStepState) {
            SchemaException.ensure((lotusStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setXmlStepState(DataSourceXmlStepState xmlStepState) {
            SchemaException.ensure((xmlStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setMultiDSStepState(DataSourceMultiDSStepState multiDSStepState) {
            SchemaException.ensure((multiDSStepState != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Changes which step is visible without touching any per-step state, so values already
        /// entered in other steps survive the switch.
        /// </summary>
        public virtual DataSourceDialogState setVisibleStep(DataSourceStep visibleStep) {
            SchemaException.ensure((visibleStep != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setSupportedSrcs(SupportedDataSources supportedSrcs) {
            SchemaException.ensure((supportedSrcs != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Constant-true check for a bool parameter; the new flag is copied in like any other
        /// field.
        /// </summary>
        public virtual DataSourceDialogState setChangesEnabled(bool changesEnabled) {
            SchemaException.ensure(true);
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Replaces only wholeHistory; currentHistory and currentHistoryEnabled are carried over as
        /// they are.
        /// </summary>
        public virtual DataSourceDialogState setWholeHistory(DatabaseServerOptionList wholeHistory) {
            SchemaException.ensure((wholeHistory != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Replaces only currentHistory; wholeHistory is not updated to match.
        /// </summary>
        public virtual DataSourceDialogState setCurrentHistory(DatabaseServerOptionList currentHistory) {
            SchemaException.ensure((currentHistory != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Toggles the flag alone; the currentHistory list is kept regardless of whether it is
        /// enabled.
        /// </summary>
        public virtual DataSourceDialogState setCurrentHistoryEnabled(bool currentHistoryEnabled) {
            SchemaException.ensure(true);
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setButtonInfo(DataSourceButtonInfo buttonInfo) {
            SchemaException.ensure((buttonInfo != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        /// <summary>
        /// Constant-true check for a bool parameter; the other sixteen fields are copied across.
        /// </summary>
        public virtual DataSourceDialogState setRetrieveMetaData(bool retrieveMetaData) {
            SchemaException.ensure(true);
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }
        
        public virtual DataSourceDialogState setOuterSettings(OuterSettings outerSettings) {
            SchemaException.ensure((outerSettings != null));
            return new DataSourceDialogState(firstStepState, mssqlStepState, oracleStepState, commandsStepState, db2StepState, lotusStepState, xmlStepState, multiDSStepState, visibleStep, supportedSrcs, changesEnabled, wholeHistory, currentHistory, currentHistoryEnabled, buttonInfo, retrieveMetaData, outerSettings);
        }

        /// <summary>
        /// The is test is false for null and for other types, so those return false before eq is
        /// reached; otherwise the comparison is the field-by-field one in eq.
        /// </summary>
        public override bool Equals(object obj) {
            if (((obj is DataSourceDialogState) && this.eq(((DataSourceDialogState)(obj))))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Typed equality used by Equals: false for null, true for the same reference, otherwise
        /// true only if all seventeen field comparisons pass.
        /// </summary>
        public virtual bool eq(DataSourceDialogState obj) {
            if ((obj == null)) {
                return false;
            }
            // Reference shortcut that skips the seventeen field comparisons when both sides are
            // one object.
            if ((this == obj)) {
                return true;
            }
            // The && chain stops at the first field that differs, so cheap and likely-to-differ
            // fields earlier in the chain save work; the order has no effect on the result.
            if (((((((((((((((((eqFirstStepState(this, obj) && eqMssqlStepState(this, obj)) && eqOracleStepState(this, obj)) && eqCommandsStepState(this, obj)) && eqDb2StepState(this, obj)) && eqLotusStepState(this, obj)) && eqXmlStepState(this, obj)) && eqMultiDSStepState(this, obj)) && eqVisibleStep(this, obj)) && eqSupportedSrcs(this, obj)) && eqChangesEnabled(this, obj)) && eqWholeHistory(this, obj)) && eqCurrentHistory(this, obj)) && eqCurrentHistoryEnabled(this, obj)) && eqButtonInfo(this, obj)) && eqRetrieveMetaData(this, obj)) && eqOuterSettings(this, obj))) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Null-aware comparison used for every reference field: both null counts as equal, one
        /// null as different, otherwise the field type's eq decides. Since create and the setters
        /// forbid nulls, in practice only the last case is reached.
        /// </summary>
        private static bool eqFirstStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceFirstStepState tmp1_1 = o1.getFirstStepState();
            DataSourceFirstStepState tmp1_2 = o2.getFirstStepState();
            // First value is null: equal only if the second is null too.
            if ((tmp1_1 == null)) {
                if ((tmp1_2 != null)) {
                    return false;
                }
            }
            else {
                // First value is non-null: a null second value is a mismatch, and the || stops
                // before eq would be called on it.
                if (((tmp1_2 == null) 
                            || !tmp1_1.eq(tmp1_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Same pattern for the MSSQL state, using DataSourceDBStepState.eq.
        /// </summary>
        private static bool eqMssqlStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceDBStepState tmp2_1 = o1.getMssqlStepState();
            DataSourceDBStepState tmp2_2 = o2.getMssqlStepState();
            if ((tmp2_1 == null)) {
                if ((tmp2_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp2_2 == null) 
                            || !tmp2_1.eq(tmp2_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqOracleStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            OracleDBStepState tmp3_1 = o1.getOracleStepState();
            OracleDBStepState tmp3_2 = o2.getOracleStepState();
            if ((tmp3_1 == null)) {
                if ((tmp3_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp3_2 == null) 
                            || !tmp3_1.eq(tmp3_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqCommandsStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            SQLCommandsStepState tmp4_1 = o1.getCommandsStepState();
            SQLCommandsStepState tmp4_2 = o2.getCommandsStepState();
            if ((tmp4_1 == null)) {
                if ((tmp4_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp4_2 == null) 
                            || !tmp4_1.eq(tmp4_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Same pattern for the db2 state; it compares db2 with db2 only, never against the MSSQL
        /// slot.
        /// </summary>
        private static bool eqDb2StepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceDBStepState tmp5_1 = o1.getDb2StepState();
            DataSourceDBStepState tmp5_2 = o2.getDb2StepState();
            if ((tmp5_1 == null)) {
                if ((tmp5_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp5_2 == null) 
                            || !tmp5_1.eq(tmp5_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqLotusStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceLotusStepState tmp6_1 = o1.getLotusStepState();
            DataSourceLotusStepState tmp6_2 = o2.getLotusStepState();
            if ((tmp6_1 == null)) {
                if ((tmp6_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp6_2 == null) 
                            || !tmp6_1.eq(tmp6_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqXmlStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceXmlStepState tmp7_1 = o1.getXmlStepState();
            DataSourceXmlStepState tmp7_2 = o2.getXmlStepState();
            if ((tmp7_1 == null)) {
                if ((tmp7_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp7_2 == null) 
                            || !tmp7_1.eq(tmp7_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqMultiDSStepState(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceMultiDSStepState tmp8_1 = o1.getMultiDSStepState();
            DataSourceMultiDSStepState tmp8_2 = o2.getMultiDSStepState();
            if ((tmp8_1 == null)) {
                if ((tmp8_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp8_2 == null) 
                            || !tmp8_1.eq(tmp8_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// The visible step is compared with its own eq, not by reference, so two equal step values
        /// from different objects count as the same step.
        /// </summary>
        private static bool eqVisibleStep(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceStep tmp9_1 = o1.getVisibleStep();
            DataSourceStep tmp9_2 = o2.getVisibleStep();
            if ((tmp9_1 == null)) {
                if ((tmp9_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp9_2 == null) 
                            || !tmp9_1.eq(tmp9_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqSupportedSrcs(DataSourceDialogState o1, DataSourceDialogState o2) {
            SupportedDataSources tmp10_1 = o1.getSupportedSrcs();
            SupportedDataSources tmp10_2 = o2.getSupportedSrcs();
            if ((tmp10_1 == null)) {
                if ((tmp10_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp10_2 == null) 
                            || !tmp10_1.eq(tmp10_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Flags are compared by value with ==; no null handling is needed for bool.
        /// </summary>
        private static bool eqChangesEnabled(DataSourceDialogState o1, DataSourceDialogState o2) {
            bool tmp11_1 = o1.getChangesEnabled();
            bool tmp11_2 = o2.getChangesEnabled();
            if ((tmp11_1 == tmp11_2)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Whole history lists are compared with DatabaseServerOptionList.eq, whatever that type
        /// treats as equal.
        /// </summary>
        private static bool eqWholeHistory(DataSourceDialogState o1, DataSourceDialogState o2) {
            DatabaseServerOptionList tmp12_1 = o1.getWholeHistory();
            DatabaseServerOptionList tmp12_2 = o2.getWholeHistory();
            if ((tmp12_1 == null)) {
                if ((tmp12_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp12_2 == null) 
                            || !tmp12_1.eq(tmp12_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Current history is compared on its own; a state with the same whole history but a
        /// different current history is not equal.
        /// </summary>
        private static bool eqCurrentHistory(DataSourceDialogState o1, DataSourceDialogState o2) {
            DatabaseServerOptionList tmp13_1 = o1.getCurrentHistory();
            DatabaseServerOptionList tmp13_2 = o2.getCurrentHistory();
            if ((tmp13_1 == null)) {
                if ((tmp13_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp13_2 == null) 
                            || !tmp13_1.eq(tmp13_2))) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Compares the flag even when the lists match, so enabling or disabling current history
        /// alone makes two states different.
        /// </summary>
        private static bool eqCurrentHistoryEnabled(DataSourceDialogState o1, DataSourceDialogState o2) {
            bool tmp14_1 = o1.getCurrentHistoryEnabled();
            bool tmp14_2 = o2.getCurrentHistoryEnabled();
            if ((tmp14_1 == tmp14_2)) {
                return true;
            }
            return false;
        }
        
        private static bool eqButtonInfo(DataSourceDialogState o1, DataSourceDialogState o2) {
            DataSourceButtonInfo tmp15_1 = o1.getButtonInfo();
            DataSourceButtonInfo tmp15_2 = o2.getButtonInfo();
            if ((tmp15_1 == null)) {
                if ((tmp15_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp15_2 == null) 
                            || !tmp15_1.eq(tmp15_2))) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqRetrieveMetaData(DataSourceDialogState o1, DataSourceDialogState o2) {
            bool tmp16_1 = o1.getRetrieveMetaData();
            bool tmp16_2 = o2.getRetrieveMetaData();
            if ((tmp16_1 == tmp16_2)) {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Last field in the chain; reaching here means all sixteen earlier comparisons already
        /// passed.
        /// </summary>
        private static bool eqOuterSettings(DataSourceDialogState o1, DataSourceDialogState o2) {
            OuterSettings tmp17_1 = o1.getOuterSettings();
            OuterSettings tmp17_2 = o2.getOuterSettings();
            if ((tmp17_1 == null)) {
                if ((tmp17_2 != null)) {
                    return false;
                }
            }
            else {
                if (((tmp17_2 == null) 
                            || !tmp17_1.eq(tmp17_2))) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Debug text listing every field as name=value in declaration order, wrapped in braces and
        /// separated by ", "; each value's text comes from the matching StringBuffer.append
        /// overload.
        /// </summary>
        public override string ToString() {
            // StringBuffer comes from the java.lang import, not from the .NET base library.
            StringBuffer str_0 = new StringBuffer();
            str_0.append("{");
            str_0.append("firstStepState=");
            str_0.append(this.getFirstStepState());
            str_0.append(", ");
            str_0.append("mssqlStepState=");
            str_0.append(this.getMssqlStepState());
            str_0.append(", ");
            str_0.append("oracleStepState=");
            str_0.append(this.getOracleStepState());
            str_0.append(", ");
            str_0.append("commandsStepState=");
            str_0.append(this.getCommandsStepState());
            str_0.append(", ");
            str_0.append("db2StepState=");
            str_0.append(this.getDb2StepState());
            str_0.append(", ");
            str_0.append("lotusStepState=");
            str_0.append(this.getLotusStepState());
            str_0.append(", ");
            str_0.append("xmlStepState=");
            str_0.append(this.getXmlStepState());
            str_0.append(", ");
            str_0.append("multiDSStepState=");
            str_0.append(this.getMultiDSStepState());
            str_0.append(", ");
            str_0.append("visibleStep=");
            str_0.append(this.getVisibleStep());
            str_0.append(", ");
            str_0.append("supportedSrcs=");
            str_0.append(this.getSupportedSrcs());
            str_0.append(", ");
            str_0.append("changesEnabled=");
            str_0.append(this.getChangesEnabled());
            str_0.append(", ");
            str_0.append("wholeHistory=");
            str_0.append(this.getWholeHistory());
            str_0.append(", ");
            str_0.append("currentHistory=");
            str_0.append(this.getCurrentHistory());
            str_0.append(", ");
            str_0.append("currentHistoryEnabled=");
            str_0.append(this.getCurrentHistoryEnabled());
            str_0.append(", ");
            str_0.append("buttonInfo=");
            str_0.append(this.getButtonInfo());
            str_0.append(", ");
            str_0.append("retrieveMetaData=");
            str_0.append(this.getRetrieveMetaData());
            str_0.append(", ");
            str_0.append("outerSettings=");
            str_0.append(this.getOuterSettings());
            // Closing brace is appended after the last field with no trailing separator, so the
            // separator count is one less than the field count.
            str_0.append("}");
            return str_0.ToString();
        }
        
        /// <summary>
        /// Computes the hash once and caches it in the hash field. It calls GetHashCode on each
        /// reference field directly, which relies on the non-null invariant from create and the
        /// setters. Equal states give equal hashes only as long as each field type's GetHashCode
        /// agrees with its eq.
        /// </summary>
        public override int GetHashCode() {
            // 0 marks an empty cache; the fallback below guarantees a computed hash is never 0, so
            // this block runs once per instance.
            if ((this.hash == 0)) {
                // Seed, the same value as TYPE_HASH and the fallback below.
                int tmp18_16 = 246955620;
                // Each field's hash plus a fixed per-field offset is XORed into the running value;
                // the distinct offsets make equal sub-hashes in different fields less likely to
                // cancel. The integer addition wraps rather than throws in the default unchecked
                // context.
                tmp18_16 = (tmp18_16 ^ (this.firstStepState.GetHashCode() + 910653861));
                tmp18_16 = (tmp18_16 ^ (this.mssqlStepState.GetHashCode() + -267193107));
                tmp18_16 = (tmp18_16 ^ (this.oracleStepState.GetHashCode() + -1013985801));
                tmp18_16 = (tmp18_16 ^ (this.commandsStepState.GetHashCode() + -1830068179));
                tmp18_16 = (tmp18_16 ^ (this.db2StepState.GetHashCode() + -610043551));
                tmp18_16 = (tmp18_16 ^ (this.lotusStepState.GetHashCode() + 1567594886));
                tmp18_16 = (tmp18_16 ^ (this.xmlStepState.GetHashCode() + 872133662));
                tmp18_16 = (tmp18_16 ^ (this.multiDSStepState.GetHashCode() + 514996173));
                tmp18_16 = (tmp18_16 ^ (this.visibleStep.GetHashCode() + -373101810));
                tmp18_16 = (tmp18_16 ^ (this.supportedSrcs.GetHashCode() + 853466509));
                // Booleans contribute one of two fixed constants instead of a field hash; for
                // example, changesEnabled adds -883402831 when false and 883402830 when true.
                tmp18_16 = (tmp18_16 ^ (!this.changesEnabled ? -883402831 : 883402830));
                tmp18_16 = (tmp18_16 ^ (this.wholeHistory.GetHashCode() + 2095619117));
                tmp18_16 = (tmp18_16 ^ (this.currentHistory.GetHashCode() + 1955876395));
                // Same two-constant scheme for currentHistoryEnabled, with its own pair so it does
                // not cancel the changesEnabled contribution when both flags match.
                tmp18_16 = (tmp18_16 ^ (!this.currentHistoryEnabled ? -246587031 : 246587030));
                tmp18_16 = (tmp18_16 ^ (this.buttonInfo.GetHashCode() + -1736230832));
                // Same two-constant scheme for retrieveMetaData, again with a distinct pair.
                tmp18_16 = (tmp18_16 ^ (!this.retrieveMetaData ? -1397193980 : 1397193979));
                tmp18_16 = (tmp18_16 ^ (this.outerSettings.GetHashCode() + 1993159278));
                // If the XOR chain lands exactly on 0, the seed is stored instead; without this, a
                // zero result would look like an empty cache and be recomputed on every call.
                this.hash = (tmp18_16 != 0 ? tmp18_16 : 246955620);
            }
            return this.hash;
        }
    }
}
