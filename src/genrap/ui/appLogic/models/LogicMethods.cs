/*
 * Adapts the editor's queries to the report logic layer: each public method builds a LogicIntf
 * from the stored font metrics and schema, passes it the editor state held in els together with
 * its own arguments, and returns the answer. Most methods catch any exception, wrap it through
 * ThrowableWrapper, log it with Err.info and return null. A few methods have no handler and let
 * exceptions through. The two checkExprCorrect overloads fall back to an EmptyLogicMethods answer
 * instead of null. Paste and drag-and-drop remapping can build the logic over a schema cropped to
 * the user-facing names, and they also receive a user schema rebuilt from the full schema, the
 * user-defined relationships and entsWPK. Every field is readonly and set once in the constructor.
 */
namespace genrap.ui.appLogic.models {
    /// <summary>
    /// Wraps each editing query in a LogicIntf created fresh from fontMS and schema on every call;
    /// no logic object is kept between calls. Most methods catch any exception, log it through
    /// Err.info and return null. A null result therefore means "failed", not a legitimate empty
    /// answer.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/models/LogicMethodsIntf;")]
    public class LogicMethods : LogicMethodsIntf {
        /// <summary>
        /// Font metrics handed to every logic object and to the print factory. The constructor
        /// checks them together with schema.
        /// </summary>
        private readonly genrap.logic.intf.FontMS fontMS;
        /// <summary>
        /// Editor state that almost every query passes on. Conversions also read the report through
        /// getState().getReport() and the report data through getData().getData().
        /// </summary>
        private readonly genrap.logic.intf.types.ELState els;
        /// <summary>
        /// Full schema used to build every logic object. Cropping starts from it, and getUschema
        /// builds the user schema from it.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema schema;
        /// <summary>
        /// Source of the plain names, of the enhanced names through UFNHelpers, of the user-defined
        /// relationships and of the name dictionaries used for cropping.
        /// </summary>
        private readonly genrap.ufn.intf.types.UFSchema ufSchema;
        private readonly genrap.ui.lang.Dictionary dictionary;
        /// <summary>
        /// Passed into every user schema built by getUschema and into the EmptyLogicMethods
        /// fallback of both checkExprCorrect overloads.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.EntsWithoutPK entsWPK;
        /// <summary>
        /// Read only by the paste and drag-and-drop remappers, where it decides between the full
        /// and the cropped schema.
        /// </summary>
        private readonly bool cropToUFN;
        /// <summary>
        /// Read only by the two remappers, which pass its negation on.
        /// </summary>
        private readonly bool readOnlyParamMode;
        /// <summary>
        /// The fields are readonly, so state, schema, names and flags stay fixed for the life of
        /// the object. Working with a different state needs a new LogicMethods.
        /// </summary>
        public LogicMethods(genrap.logic.intf.types.ELState els, genrap.ufn.intf.types.UFSchema ufSchema, genrap.logic.intf.FontMS fontMS, genrap.odl.intf.types.erschema.ERSchema schema, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.erschema.EntsWithoutPK entsWPK, bool cropToUFN, bool readOnlyParamMode) {
            this.ufSchema = ufSchema;
            // Only fontMS and schema go to this check; the other arguments are stored as given.
            // ufSchema is assigned before the check runs, so it is already set whatever the check
            // does.
            ocean.common.Err.errN(fontMS, schema);
            this.fontMS = fontMS;
            this.els = els;
            this.schema = schema;
            this.dictionary = dictionary;
            this.entsWPK = entsWPK;
            this.cropToUFN = cropToUFN;
            // Last assignment. Nothing in the class writes any field after this point.
            this.readOnlyParamMode = readOnlyParamMode;
        }
        /// <summary>
        /// Not wrapped in try/catch: any exception from the factory reaches the caller despite the
        /// "try" prefix.
        /// </summary>
        public virtual genrap.logic.intf.PrintIntf tryCreatePrintIntf() {
            // Only the font metrics go to the print factory. Neither the schema nor the state
            // takes part.
            return genrap.logic.factory.LogicFactory.createPrintFunc(this.fontMS);
        }
        /// <summary>
        /// Every public query goes through here, so each call builds a new logic object from the
        /// shared font metrics and schema.
        /// </summary>
        private static genrap.logic.intf.LogicIntf createLogicFunc(genrap.logic.intf.FontMS fontMS, genrap.odl.intf.types.erschema.ERSchema schema) {
            // The factory is asked again on every call, so two queries in a row never share a
            // LogicIntf instance made here.
            return genrap.logic.factory.LogicFactory.createFunc(fontMS, schema);
        }
        private genrap.logic.intf.LogicIntf createLogicFunc() {
            // Instance shortcut used by every query that does not crop.
            return createLogicFunc(this.fontMS, this.schema);
        }
        /// <summary>
        /// Builds the logic object over the schema cropped to the user-facing names rather than the
        /// full schema.
        /// </summary>
        private genrap.logic.intf.LogicIntf createLogicFuncCroppedToUF() {
            // self is simply this. The crop is computed again on each call and no result is
            // cached.
            LogicMethods self = this;
            genrap.odl.intf.types.erschema.ERSchema croppedSchema = self.cropSchemaToUF(this.schema);
            // Only the schema differs from createLogicFunc(). The font metrics are the same stored
            // value.
            return createLogicFunc(this.fontMS, croppedSchema);
        }
        /// <summary>
        /// Crops entities using both the entity and the per-entity attribute dictionaries, then
        /// relationships, then functions. The cropped parts are applied to ers through chained
        /// setters, and the value the last setter returns is the result.
        /// </summary>
        private genrap.odl.intf.types.erschema.ERSchema cropSchemaToUF(genrap.odl.intf.types.erschema.ERSchema ers) {
            // Looks up four name dictionaries from the user-facing names: entities, relationships,
            // attributes keyed by entity and attribute, and functions.
            genrap.ufn.intf.types.UFEntityDict entDict = this.ufSchema.getNames().getEnt().getByEnt();
            genrap.ufn.intf.types.UFRelDict relDict = this.ufSchema.getNames().getRel().getByRel();
            genrap.ufn.intf.types.UFAttrDictDict attrDict = this.ufSchema.getNames().getAttr().getByEntAttr();
            genrap.ufn.intf.types.UFFunDict funDict = this.ufSchema.getNames().getFun().getByFun();
            // The only caller passes this.schema, so these parts always come from the stored full
            // schema.
            genrap.odl.intf.types.erschema.EntityDefs entityDefs = ers.getEntities();
            genrap.odl.intf.types.erschema.RelationshipDefs relationshipDefs = ers.getRels();
            genrap.odl.intf.types.erschema.FunctionDefs functionDefs = ers.getFunctions();
            // Entities and their attributes are cropped in a single call. Relationships and
            // functions are each cropped against their own dictionary only.
            entityDefs = genrap.ui.appLogic.helpers.EntityHelper.cropEnts(entityDefs, entDict, attrDict);
            relationshipDefs = genrap.ui.appLogic.helpers.EntityHelper.cropRels(relationshipDefs, relDict);
            functionDefs = genrap.ui.appLogic.helpers.EntityHelper.cropFuncs(functionDefs, funDict);
            // createLogicFuncCroppedToUF uses only the value returned here, whatever the setters
            // do to ers itself.
            return ers.setEntities(entityDefs).setRels(relationshipDefs).setFunctions(functionDefs);
        }
        /// <summary>
        /// Rebuilt on every call from the full schema, the user-defined relationships and entsWPK.
        /// Even when remapping uses the cropped schema, this user schema is based on the full one.
        /// </summary>
        private genrap.odl.intf.types.erschema.UserdefERSchema getUschema() {
            // Callers invoke this inside their try blocks, so a failure while building the user
            // schema is logged and gives null, like a failure of the query itself.
            return genrap.odl.intf.types.erschema.UserdefERSchema.create(this.schema, LogicMethods.toUserDefRels(this.ufSchema.getUserDefRels()), this.entsWPK);
        }
        /// <summary>
        /// Keeps the order of userDefRels. An empty array yields UserDefRels.EMPTY. add returns a
        /// value that is reassigned each step, so dropping the assignment would lose every
        /// relationship.
        /// </summary>
        private static genrap.odl.intf.types.erschema.UserDefRels toUserDefRels(genrap.ufn.intf.types.UFUserDefRelArray userDefRels) {
            genrap.odl.intf.types.erschema.UserDefRels rels = genrap.odl.intf.types.erschema.UserDefRels.EMPTY;
            int i;
            // Walks indices 0 to size()-1. For three entries A, B and C, rels goes EMPTY, then A,
            // then A and B, then A, B and C.
            for (i = 0; i < userDefRels.size(); i++) {
                // Only the getRel() part of each entry is kept.
                rels = rels.add(userDefRels.get(i).getRel());
            }
            return rels;
        }
        /// <summary>
        /// Border style of the current state. Its try/catch shape is shared by most queries below.
        /// </summary>
        public virtual genrap.logic.intf.types.BorderModify tryGetBorderStyle() {
            LogicMethods self = this;
            try {
                // A logic object is built for this single call and then dropped, so nothing
                // carries over to the next query.
                return self.createLogicFunc().getBorderStyle(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                // The exception is converted through ThrowableWrapper before logging, and Err.info
                // receives the converted value, not ex.
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                // null is the only failure signal, so callers must check for it before using the
                // result. If the logic itself ever returns null, the two cases look the same.
                return null;
            }
        }
        /// <summary>
        /// Background counterpart of tryGetBorderStyle. It reads the same state and fails the same
        /// way, to null.
        /// </summary>
        public virtual genrap.logic.intf.types.BackgroundStyleModify tryGetBackgroundStyle() {
            LogicMethods self = this;
            try {
                // Uses the state alone. No names or schema argument go to the logic call.
                return self.createLogicFunc().getBackgroundStyle(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Reads the expression and its environments from the current state. Any exception from the
        /// logic call is still caught here.
        /// </summary>
        public virtual genrap.reportschema.ExprWithEnvs tryGetExprWithEnvs() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetExprWithEnvs(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// The sort order is resolved against the enhanced user-facing names, not the plain names
        /// from ufSchema.getNames().
        /// </summary>
        public virtual genrap.odl.intf.types.query.SortOrderOption tryGetSortOrder() {
            LogicMethods self = this;
            try {
                // The enhanced names are computed again on every call from ufSchema, so changes
                // made through ufSchema show up at once.
                return self.createLogicFunc().getBaseRefOrderExpr(this.els, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Only the state is passed. No names take part in reading the filter expression.
        /// </summary>
        public virtual genrap.logic.intf.types.FilterExprsOption tryGetFilterExpr() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getBaseRefFilterExpr(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Group-by of the base reference in the current state.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetGroupByExpr() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetBaseRefGroupByExpr(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Fields offered for filtering in the current state. Compare tryGetAvailableSortFields for
        /// sorting.
        /// </summary>
        public virtual genrap.logic.intf.types.FilterAvailableFields tryGetAvailableFilterFields() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetAvailableFilterFields(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Expression the filter editor currently works on, taken from the state.
        /// </summary>
        public virtual genrap.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetCurrentExprForFilter(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Does not read els. The result depends only on filterExpr and on the logic built from the
        /// stored font metrics and schema.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr tryConvertFilterExpr(genrap.logic.intf.types.FilterExpr filterExpr) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().convertFilterExpr(filterExpr);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// The caller's er goes to the extraction instead of the stored schema. The stored schema
        /// still builds the logic object.
        /// </summary>
        public virtual genrap.logic.intf.types.FilterExpr tryExtractValueExprForFilter(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.expr.ValueExpr expr) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().extractValueExprForFilter(er, env, expr);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Selected content of the current state as an RSClipboard.
        /// </summary>
        public virtual genrap.reportschema.clipboard.RSClipboard tryGetSelectedContent() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getSelectedContent(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Returns a boxed Boolean so that null (failure, already logged) can be told apart from a
        /// real false. The same holds for every Boolean-returning method here.
        /// </summary>
        public virtual java.lang.Boolean tryIsInsideSelection(genrap.logic.intf.types.Loc loc) {
            LogicMethods self = this;
            bool result;
            try {
                // loc is passed unchanged with the state. The selection itself comes from els.
                result = self.createLogicFunc().isInsideSelection(this.els, loc);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Same boxing and failure rule as tryIsInsideSelection.
        /// </summary>
        public virtual java.lang.Boolean tryIsOnSpecialPlace(genrap.logic.intf.types.Loc loc) {
            LogicMethods self = this;
            bool result;
            try {
                result = self.createLogicFunc().isOnSpecialPlace(this.els, loc);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// special and data are passed through unchanged to the paste remapper.
        /// </summary>
        public virtual genrap.reportschema.DataRemapperArray tryGetRemapperData(genrap.convertschema.ClipboardDataToPaste data, bool special) {
            LogicMethods self = this;
            genrap.logic.intf.LogicIntf logicIntf;
            try {
                // When cropToUFN is set, the paste remapper sees a schema reduced to the entities,
                // attributes, relationships and functions listed in the user-facing names.
                // Otherwise it sees the full schema. The negated readOnlyParamMode is passed as
                // the last argument, so read-only parameter mode turns that flag off.
                logicIntf = (!this.cropToUFN ? self.createLogicFunc() : self.createLogicFuncCroppedToUF());
                // Worked case: with cropToUFN true and readOnlyParamMode true, the remapper
                // receives the cropped logic object and false as its last argument. With both
                // false, it gets the full-schema logic and true.
                return logicIntf.getPasteRemapper(this.els, data, special, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema), self.getUschema(), !this.readOnlyParamMode);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Type of expr in env. The state is not consulted.
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.DataType tryGetDataType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetDataType(expr, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Checks the expression in the context of the current editor state, using the enhanced
        /// user-facing names.
        /// </summary>
        public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr) {
            LogicMethods self = this;
            try {
                // The state comes first, then the text, then the enhanced names. The other
                // overload takes two environments instead of the state.
                return self.createLogicFunc().checkExprCorrect(this.els, expr, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                ocean.common.Err.errN(expr);
                // On any failure this overload never returns null. It logs the exception, passes
                // expr to Err.errN, and then answers from an EmptyLogicMethods built from the same
                // ufSchema, fontMS, schema and entsWPK. The current editor state, the dictionary
                // and both flags are not passed to it.
                return ((LogicMethodsIntf)new EmptyLogicMethods(this.ufSchema, this.fontMS, this.schema, this.entsWPK)).checkExprCorrect(expr);
            }
        }
        /// <summary>
        /// Delegates to isInsideGridOrIter with the current state and boxes the answer.
        /// </summary>
        public virtual java.lang.Boolean tryIsInsideGrid() {
            LogicMethods self = this;
            bool result;
            try {
                result = self.createLogicFunc().isInsideGridOrIter(this.els);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Boxes isGridSelected for the current state.
        /// </summary>
        public virtual java.lang.Boolean tryIsGridSelected() {
            LogicMethods self = this;
            bool result;
            try {
                result = self.createLogicFunc().isGridSelected(this.els);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// paramName is passed as given. If the logic throws for an unknown name, the caller gets
        /// null instead of false.
        /// </summary>
        public virtual java.lang.Boolean tryCanRemoveEntityParam(string paramName) {
            LogicMethods self = this;
            bool result;
            try {
                // Asks about the report held in the current state, not the selection.
                result = self.createLogicFunc().canRemoveEntityParam(this.els.getState().getReport(), paramName);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Parses text in env with the caller's ufn, not the stored names. A parse failure that
        /// throws becomes null.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr tryParseValueExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryParseValueExpr(text, env, ufn);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Prints with the caller's ufn and env. The argument order here is ufn, env, while
        /// tryPrettyPrintExpr takes the names last.
        /// </summary>
        public virtual string tryPrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyPrintExpr(expr, ufn, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Same inputs as tryPrettyPrintValueExpr, but it calls prettyNicePrintExpr.
        /// </summary>
        public virtual string tryNicePrettyPrintValueExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyNicePrintExpr(expr, ufn, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Prints an ExprKind with both an ordinary and a folio environment and the caller's names.
        /// </summary>
        public virtual string tryPrettyPrintExpr(genrap.reportschema.document.ExprKind expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv, genrap.ufn.intf.types.UFNames ufn) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyPrintExpr(expr, env, folioEnv, ufn);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// ForExpr printing. Callers give env before ufn here, while tryNicePrettyPrintForExpr
        /// takes ufn before env.
        /// </summary>
        public virtual string tryPrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyPrintForExpr(expr, env, ufn);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Clipboard context of the current state. A failure gives null rather than any
        /// ClipContextOption value.
        /// </summary>
        public virtual genrap.reportschema.ClipContextOption tryGetClipboardDataContext() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getClipboardDataContext(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        public virtual genrap.reportschema.DataRemapperArray tryGetRemapperDataForLoc(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard data, bool special) {
            LogicMethods self = this;
            genrap.logic.intf.LogicIntf logicIntf;
            try {
                // Same choice as paste: drag-and-drop remapping uses the cropped schema only when
                // cropToUFN is set, and passes !readOnlyParamMode as its final flag. Keep the two
                // remappers in step if either changes.
                logicIntf = (!this.cropToUFN ? self.createLogicFunc() : self.createLogicFuncCroppedToUF());
                // loc and data come from the caller. The enhanced names and the user schema are
                // built again on each call, as in tryGetRemapperData.
                return logicIntf.tryGetDragDropRemapper(this.els, loc, data, special, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema), self.getUschema(), !this.readOnlyParamMode);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// isFolio is passed on unchanged with the state.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentExprEnv(bool isFolio) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getCurrentExprEnv(this.els, isFolio);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// id is passed on unchanged. If the lookup throws for an id, the result is null after
        /// logging.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnv(string id, bool isFolio) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getExprEnv(this.els, id, isFolio);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// inside is passed unchanged to the logic's grid environment lookup.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(bool inside) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetCurrentGridEnv(this.els, inside);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Environment for the filter expression of the current state.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetCurrentFilterExprEnv(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// expr and tail go to the logic together with the state. A failure yields null, not empty
        /// content.
        /// </summary>
        public virtual genrap.reportschema.clipboard.RSClipboard tryGetUFExprContent(genrap.ufn.intf.types.UFExpr expr, genrap.reportschema.clipboard.EntityTail tail) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetUFExprContent(this.els, expr, tail);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Sort fields available in the current state.
        /// </summary>
        public virtual genrap.odl.intf.types.query.SortAvailableFields tryGetAvailableSortFields() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getAvailableSortFields(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// The simple data dictionary is built inside the try, so a failure while building it is
        /// also logged and gives null.
        /// </summary>
        public virtual genrap.convertschema.ConvertCellResult tryConvertReportToConvertCell(genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.TreeDataOption dataOpt) {
            LogicMethods self = this;
            try {
                // Converts the report and its data from the current state. The dictionary
                // argument, not the stored field, is turned into the simple data dictionary.
                return self.createLogicFunc().convertReportToConvertCell(this.els.getState().getReport(), this.els.getData().getData(), dataOpt, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Search in the current state. text and the direction, case and data-search flags are
        /// passed straight through, and the result is boxed like the other Boolean queries.
        /// </summary>
        public virtual java.lang.Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData) {
            LogicMethods self = this;
            bool result;
            try {
                result = self.createLogicFunc().isFound(this.els, text, dirFwd, caseSens, searchInData);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Link expression printing with the caller's ufn and env.
        /// </summary>
        public virtual string tryPrettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyPrintLinkExpr(expr, ufn, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Parses text into a LinkPath. The argument order ufn, env matches tryPrettyPrintLinkExpr.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.LinkPath tryParseLinkPath(string text, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryParseLinkPath(text, ufn, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Checks expr against the group-by of the base reference in the current state and boxes
        /// the answer.
        /// </summary>
        public virtual java.lang.Boolean tryCanChangeBaseRefGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr expr) {
            LogicMethods self = this;
            bool result;
            try {
                result = self.createLogicFunc().canChangeBaseRefGroupByExpr(this.els, expr);
                return new java.lang.Boolean(result);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Group items taken from the current selection. tryGetItemsFromSelection below calls a
        /// different logic method.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetGroupItemsFromSelection() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetGroupItemsFromSelection(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Maximum horizontal table-grid margin for the current state. The Y variant below differs
        /// only in its logic call.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetTableGridMaxXMargin() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getMaxTableGridXMargin(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Vertical counterpart of tryGetTableGridMaxXMargin.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetTableGridMaxYMargin() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getMaxTableGridYMargin(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Uses the full schema even when cropToUFN is set.
        /// </summary>
        public virtual genrap.reportschema.document.ChartDesc tryGetCurrentChartDesc() {
            LogicMethods self = this;
            try {
                // The full schema and the enhanced names are passed along with the state.
                return self.createLogicFunc().tryGetCurrentChartDesc(this.els, this.schema, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// No try/catch: failures propagate to the caller instead of returning null.
        /// </summary>
        public virtual genrap.reportschema.document.ChartDesc tryCreateChartDescFromGrid() {
            LogicMethods self = this;
            // Same inputs as tryGetCurrentChartDesc: state, full schema and enhanced names.
            return self.createLogicFunc().createChartDescFromGrid(this.els, this.schema, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
        }
        /// <summary>
        /// All five arguments come from the caller. Only the logic object comes from this instance.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr tryRemapExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.expr.EntityRef entityRef, genrap.odl.intf.types.expr.EnvRef envRef, genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryRemapExpr(expr, entityRef, envRef, path, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Mappings are built with the enhanced names and a freshly built user schema. The
        /// cropToUFN setting is not applied here.
        /// </summary>
        public virtual genrap.reportschema.DataRemapperArray tryGetMappings(genrap.reportschema.document.RSEntityParams @params) {
            LogicMethods self = this;
            try {
                // params is passed with the state. The enhanced names and the user schema are
                // rebuilt on each call.
                return self.createLogicFunc().getMappings(this.els, @params, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema), self.getUschema());
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Active linked report of the current state.
        /// </summary>
        public virtual genrap.reportschema.LinkedReposedReport tryGetActiveLinkedReport() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetActiveLinkedReport(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// imgsDir and the dictionary go straight to the converter; any failure is logged and
        /// yields null rather than a partial page.
        /// </summary>
        public virtual genrap.logic.intf.types.HTMLPageResult tryConvertReportToHtml(string imgsDir, genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.TreeDataOption dataOpt) {
            LogicMethods self = this;
            try {
                // The dictionary argument is turned into a simple data dictionary before
                // conversion. Here dataOpt comes last, unlike in the ConvertCell conversion.
                return self.createLogicFunc().convertReportToHtml(this.els, imgsDir, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict), dataOpt);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// RTF export. The caller's options go to convertToRtf along with the simple data
        /// dictionary and dataOpt.
        /// </summary>
        public virtual genrap.renderschema.RtfElems tryConvertReportToRtf(genrap.ui.lang.Dictionary dict, genrap.logic.intf.types.RtfExportDialogOptions options, genrap.logic.intf.types.TreeDataOption dataOpt) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().convertToRtf(this.els, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict), options, dataOpt);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Imports HTML without reading the state. Only the stored font metrics and schema shape
        /// the logic object.
        /// </summary>
        public virtual genrap.reportschema.document.ReportSchema tryImportHtml(genrap.convertschema.HtmlData htmlData) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryImportHtml(htmlData);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// RTF counterpart of tryImportHtml, with the same failure rule.
        /// </summary>
        public virtual genrap.reportschema.document.ReportSchema tryImportRtf(genrap.convertschema.rtf.RtfDocument rtfData) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryImportRtf(rtfData);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Unlike most lookups here, this passes the plain names from ufSchema.getNames(), not the
        /// enhanced names.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForBaseRef(string baseRef) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getExprEnvForBaseRef(this.els, this.ufSchema.getNames(), baseRef);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Depends only on the two environments passed in, not on the state.
        /// </summary>
        public virtual genrap.logic.intf.types.GridAccessibleExprs tryGetGridAccessibleExprs(genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getGridAccessibleExprs(env, folioEnv);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// ix and ixx are passed through unchecked; an out-of-range pair surfaces as a logged
        /// exception and a null result.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getExprEnvForCondSel(this.els, ix, ixx);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Same index handling as tryGetExprEnvForCondSel: bad indices end in null after logging.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetExprEnvForLink(int ix, int ixx) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getExprEnvForLink(this.els, ix, ixx);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// No try/catch: any exception from the drop-environment lookup reaches the caller.
        /// </summary>
        public virtual genrap.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clipboard) {
            LogicMethods self = this;
            // loc and clipboard describe the drop, and els supplies the current state.
            return self.createLogicFunc().tryGetDropExprEnv(this.els, loc, clipboard);
        }
        /// <summary>
        /// Checks expr against the caller's environments instead of the state. The enhanced names
        /// come from ufSchema.
        /// </summary>
        public virtual genrap.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv folioEnv) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().checkExprCorrect(expr, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema), env, folioEnv);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                ocean.common.Err.errN(expr, env, folioEnv);
                // Same fallback as the single-argument overload, but env and folioEnv go to
                // Err.errN and on to the EmptyLogicMethods answer, so the caller always gets an
                // ExprCorrectOption.
                return ((LogicMethodsIntf)new EmptyLogicMethods(this.ufSchema, this.fontMS, this.schema, this.entsWPK)).checkExprCorrect(expr, env, folioEnv);
            }
        }
        /// <summary>
        /// Uses the schema argument for inlining, not the stored schema, and lets exceptions
        /// propagate.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ValueExpr inline(genrap.odl.intf.types.expr.ValueExpr vExpr, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.erschema.ERSchema schema) {
            LogicMethods self = this;
            // The stored schema still builds the logic object. Only the inlining itself receives
            // the schema argument.
            return self.createLogicFunc().inline(vExpr, env, schema);
        }
        /// <summary>
        /// Barcode description of the current state, read with the full schema and the enhanced
        /// names.
        /// </summary>
        public virtual genrap.reportschema.document.BarcodeDesc tryGetBarcodeDesc() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetBarcodeDesc(this.els, this.schema, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Text of the current expression, read with the full schema and the enhanced names.
        /// </summary>
        public virtual string tryGetExprStr() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetExprStr(this.els, this.schema, genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(this.ufSchema));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Items from the current selection, through the logic's tryGetItemsFromSelection.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.GroupByExpr tryGetItemsFromSelection() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetItemsFromSelection(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// No try/catch. A CanSplit that is neither No nor Yes makes tryConvert throw, and that
        /// exception reaches the caller.
        /// </summary>
        public virtual genrap.logic.intf.types.SplitInfo tryGetSplitInfo() {
            LogicMethods self = this;
            return LogicMethods.tryConvert(self.createLogicFunc().canSplitCell(this.els));
        }
        /// <summary>
        /// No maps to null, Yes maps to its SplitInfo. Any other state throws the value returned by
        /// Err.errM(s), so a new CanSplit case must be handled here.
        /// </summary>
        private static genrap.logic.intf.types.SplitInfo tryConvert(genrap.logic.intf.types.CanSplit s) {
            genrap.logic.intf.types.SplitInfo splitInfo;
            // Example: a No state returns null, so a null from tryGetSplitInfo means "cannot
            // split", not a logged failure.
            if (s.isNo()) {
                splitInfo = null;
            }
            else {
                if (s.isYes()) {
                    // The SplitInfo is the value asYes returns for the Yes state.
                    splitInfo = s.asYes();
                }
                else {
                    throw ocean.common.Err.errM(s);
                }
            }
            return splitInfo;
        }
        /// <summary>
        /// Parses text into a ForExpr in env with the caller's names.
        /// </summary>
        public virtual genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryParseForExpr(text, env, ufn);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Parses text into an ExprKind. The logic method has no try prefix, but its exceptions
        /// still become null here.
        /// </summary>
        public virtual genrap.reportschema.document.ExprKind tryParseExprKind(string text, genrap.odl.intf.types.query.ExtendedEnv env, genrap.ufn.intf.types.UFNames ufn) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().parseExprKind(text, env, ufn);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Nice-printing variant for ForExpr, with ufn before env.
        /// </summary>
        public virtual string tryNicePrettyPrintForExpr(genrap.odl.intf.types.expr.ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExtendedEnv env) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyNicePrintForExpr(forExpr, ufn, env);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Prints a Functions value without using the state or any names.
        /// </summary>
        public virtual string prettyPrintFunction(genrap.odl.intf.types.fixer.Functions function) {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().prettyPrintFunction(function);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Image size for the current state.
        /// </summary>
        public virtual genrap.logic.intf.types.ImageSize tryGetImageSize() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetImageSize(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Margin the selected cells have in common.
        /// </summary>
        public virtual genrap.logic.intf.types.CommonMargin tryGetCellSelCommonMargin() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getCellSelCommonMargin(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Column widths of the current table grid.
        /// </summary>
        public virtual genrap.reportschema.document.RSColsWidth tryGetTableGridColsWidth() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getTableGridColsWidth(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Total width of the current table grid.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetTableGridWidth() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getTableGridWidth(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Largest column width the logic reports for the current state.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetMaxColWidth() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getMaxColWidth(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Largest row height, the counterpart of tryGetMaxColWidth.
        /// </summary>
        public virtual genrap.reportschema.@base.Length tryGetMaxRowHeight() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().getMaxRowHeight(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Row heights of the current table.
        /// </summary>
        public virtual genrap.reportschema.document.RSRowsHeightArray tryGetTableRowHeight() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetTableRowHeight(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Anchor data of the current state.
        /// </summary>
        public virtual genrap.reportschema.document.RSAnchorData tryGetAnchor() {
            LogicMethods self = this;
            try {
                return self.createLogicFunc().tryGetAnchor(this.els);
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        public virtual java.lang.Boolean tryGetIsFontAvailable() {
            LogicMethods self = this;
            try {
                // The boxing happens inside the try, so a failure returns null and never false.
                return new java.lang.Boolean(self.createLogicFunc().isFontAvailable(this.els));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// The selection in every clipboard format the logic offers: own, HTML, text and RTF (no
        /// image). Copying as RTF leaves the own format out, so a paste, even back into the
        /// designer, takes the rich text.
        /// </summary>
        public virtual genrap.logic.intf.types.RSClipboardData tryGetClipboardData(bool asRtf) {
            LogicMethods self = this;
            try {
                genrap.logic.intf.LogicIntf logicIntf = self.createLogicFunc();
                genrap.reportschema.clipboard.RSClipboard own = asRtf ? null : logicIntf.tryGetSelectedContentDataAsOwn(this.els);
                // The getters run in order: own, HTML, text, RTF. If any one throws, the whole
                // result is null rather than a partial set of formats.
                return genrap.logic.intf.types.RSClipboardData.create(own, logicIntf.tryGetSelectedContentDataAsHtml(this.els), logicIntf.tryGetSelectedContentDataAsTxt(this.els), null, logicIntf.getSelectedContentDataAsRtf(this.els));
            } catch (System.Exception ex) {
                System.Exception throwable;
                throwable = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(ex);
                ocean.common.Err.info(throwable);
                return null;
            }
        }
        /// <summary>
        /// Declared to throw CloneNotSupportedException. The copy is a shallow memberwise copy, so
        /// the clone shares the same readonly references to state, schema and font metrics.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Runs before the copy is made, so if it throws, no clone is produced.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The text comes from ObjectImpl.jloToString, not from any field of this class.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
