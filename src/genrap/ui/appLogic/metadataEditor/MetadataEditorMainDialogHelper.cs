/*
 * Applies the results of the metadata editor's entity, relationship and function dialogs to a
 * MetadataMainDialogState, and answers the lookups the main dialog needs. Each change is written
 * twice under the same key: once in the ER schema and once in the SQL mapping. After that, the
 * selection moves to the item just written. Every setter's result is reassigned, so callers must
 * keep the state that is returned. Removals pick the next selection from the sorted list before
 * deleting anything. A function that returns a table also carries a return entity, which
 * updateReturnTableForFunction keeps in both maps.
 */
namespace genrap.ui.appLogic.metadataEditor {
    using com.ms.vjsharp.lang;
    using ocean.common;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    
    
    /// <summary>
    /// ns: genrap.ui.appLogic.metadataEditor
    /// </summary>
    public class MetadataEditorMainDialogHelper {
        
        /// <summary>
        /// Replaces the relationship stored as relName with the edited one, which may have a new
        /// ref. The old key is removed before the put, so a rename leaves no stale entry; when the
        /// ref is unchanged, the put simply overwrites. Example: editing "r1" into "r2" removes
        /// "r1" from both the ER rels and the SQL rels, then adds "r2" to each. The SQL side is
        /// rebuilt from the dialog's equality conditions instead of being copied from the old
        /// mapping.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState applyEditedRelResult(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string relName, genrap.ui.appLogic.metadataEditor.types.RelationData relationData) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            er = er.setRels(er.getRels().remove(relName));
            er = er.setRels(er.getRels().put(relationData.getRelRef(), relationData.getRel()));
            state = state.setEr(er);
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            sqlMapping = sqlMapping.setRels(sqlMapping.getRels().remove(relName));
            // The SQL mapping of a relationship holds only its equality conditions, so it is
            // rebuilt from relationData each time.
            sqlMapping = sqlMapping.setRels(sqlMapping.getRels().put(relationData.getRelRef(), genrap.odl.intf.types.erschema.RelSQLMapping.create(relationData.getEqConds())));
            state = state.setMapping(sqlMapping);
            state = state.setSelectedRelRef(relationData.getRelRef());
            return state;
        }
        
        /// <summary>
        /// Deletes the currently selected relationship from both the ER schema and the SQL mapping,
        /// then selects a neighbour. A selection must exist, and it is checked with Err.errN first.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState removeSelectedRel(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state) {
            string selectedRelRef = state.tryGetSelectedRelRef();
            Err.errN(selectedRelRef);
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            genrap.odl.intf.types.erschema.RelationshipDefs relDefs = er.getRels();
            // The next selection must be computed from relDefs before the removal, because
            // tryUpdateSelectedRel finds the neighbour by locating the removed ref in the sorted
            // list. A null result means the removed relationship was the only one, so nothing
            // stays selected.
            string nextRelRefOrNull = MetadataEditorMainDialogHelper.tryUpdateSelectedRel(relDefs, selectedRelRef);
            er = er.setRels(relDefs.remove(selectedRelRef));
            state = state.setEr(er);
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            sqlMapping = sqlMapping.setRels(sqlMapping.getRels().remove(selectedRelRef));
            state = state.setMapping(sqlMapping);
            state = state.setSelectedRelRef(nextRelRefOrNull);
            return state;
        }
        
        /// <summary>
        /// Function counterpart of applyEditedRelResult. The definition under oldFunName is removed
        /// and resFun's definition and SQL function are put under resFun's ref, in both maps. Then
        /// any table-return entity is refreshed, and the edited function is selected.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState applyEditedFunResult(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string oldFunName, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState resFun) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            er = er.setFunctions(er.getFunctions().remove(oldFunName));
            er = er.setFunctions(er.getFunctions().put(resFun.getFunRef(), resFun.getDef()));
            state = state.setEr(er);
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            sqlMapping = sqlMapping.setFunctions(sqlMapping.getFunctions().remove(oldFunName));
            sqlMapping = sqlMapping.setFunctions(sqlMapping.getFunctions().put(resFun.getFunRef(), resFun.getMapping()));
            state = state.setMapping(sqlMapping);
            // The er and sqlMapping passed here are the values just stored in state.
            // updateReturnTableForFunction writes them back, so passing older copies would undo
            // the lines above. oldFunName lets it drop the return entity kept under the previous
            // name.
            state = MetadataEditorMainDialogHelper.updateReturnTableForFunction(state, resFun, er, sqlMapping, oldFunName);
            state = state.setSelectedFunRef(resFun.getFunRef());
            return state;
        }
        
        /// <summary>
        /// Adds the entity and its SQL mapping produced by the entity dialog. No key is passed to
        /// put; the entity and its mapping carry their own names. The new entity becomes the
        /// selected one.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState addTableEntity(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState resultEntity) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            genrap.ui.appLogic.metadataEditor.types.EntityDefs entDefs = er.getEntities();
            entDefs = entDefs.put(resultEntity.getEntity());
            state = state.setEr(er.setEntities(entDefs));
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = sqlMapping.getEntities();
            entitiesMapping = entitiesMapping.put(resultEntity.getMapping());
            state = state.setMapping(sqlMapping.setEntities(entitiesMapping));
            state = state.setSelectedEntityName(resultEntity.getEntity().getEntityName());
            return state;
        }
        
        /// <summary>
        /// Same as applyEditedRelResult without removing anything first. If the ref already exists,
        /// put replaces both the relationship and its equality-condition mapping.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState addRelation(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, genrap.ui.appLogic.metadataEditor.types.RelationData relationData) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            er = er.setRels(er.getRels().put(relationData.getRelRef(), relationData.getRel()));
            state = state.setEr(er);
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            sqlMapping = sqlMapping.setRels(sqlMapping.getRels().put(relationData.getRelRef(), genrap.odl.intf.types.erschema.RelSQLMapping.create(relationData.getEqConds())));
            state = state.setMapping(sqlMapping);
            state = state.setSelectedRelRef(relationData.getRelRef());
            return state;
        }
        
        /// <summary>
        /// Stores an edited entity that was opened under entityName and may have been renamed. The
        /// old name is removed from the entity defs and the entity mappings before the result is
        /// put, so a rename keeps no copy under the old name.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState addNewEntity(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string entityName, genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState resultEntity) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            genrap.ui.appLogic.metadataEditor.types.EntityDefs entDefs = er.getEntities();
            entDefs = entDefs.remove(entityName);
            entDefs = entDefs.put(resultEntity.getEntity());
            state = state.setEr(er.setEntities(entDefs));
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = sqlMapping.getEntities();
            entitiesMapping = entitiesMapping.remove(entityName);
            entitiesMapping = entitiesMapping.put(resultEntity.getMapping());
            state = state.setMapping(sqlMapping.setEntities(entitiesMapping));
            state = state.setSelectedEntityName(resultEntity.getEntity().getEntityName());
            // The whole relationship SQL mapping is replaced by the dialog's copy, so condition
            // edits made inside the entity editor take effect.
            state = state.setMapping(state.getMapping().setRels(resultEntity.getRels()));
            // Relationships in the ER schema still point at the old entity name, so updateRels
            // rewrites their endpoints to the new name. When the name did not change, it re-puts
            // only the relationships touching that entity, with equal endpoints.
            state = MetadataEditorMainDialogHelper.updateRels(state, entityName, resultEntity.getEntity().getEntityName());
            return state;
        }
        
        /// <summary>
        /// Returns the key of the first function in the order MetadataEditorHelper.sortFunsArr
        /// gives, or null when there are none. Used to choose a default selection.
        /// </summary>
        public static string tryGetFirstFun(genrap.ui.appLogic.metadataEditor.types.ERSchema curEr) {
            genrap.odl.intf.types.erschema.FunctionDefs defs = curEr.getFunctions();
            if ((defs.size() == 0)) {
                return null;
            }
            genrap.odl.intf.types.erschema.FunctionDefs.Entry[] functionsArr = defs.getAll();
            MetadataEditorHelper.sortFunsArr(functionsArr);
            genrap.odl.intf.types.erschema.FunctionDefs.Entry fun = functionsArr[0];
            Err.errN(fun);
            return fun.key;
        }
        
        /// <summary>
        /// Relationship counterpart of tryGetFirstFun: the first key after sortRelsArr, or null on
        /// an empty set.
        /// </summary>
        public static string tryGetFirstRel(genrap.ui.appLogic.metadataEditor.types.ERSchema curEr) {
            genrap.odl.intf.types.erschema.RelationshipDefs rels = curEr.getRels();
            if ((rels.size() == 0)) {
                return null;
            }
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] relsArr = rels.getAll();
            MetadataEditorHelper.sortRelsArr(relsArr);
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry rel = relsArr[0];
            Err.errN(rel);
            return rel.key;
        }
        
        /// <summary>
        /// Entity counterpart of tryGetFirstFun: returns the first entity's name after
        /// sortEntitiesArr, or null when no entities exist.
        /// </summary>
        public static string tryGetFirstEntity(genrap.ui.appLogic.metadataEditor.types.ERSchema curEr) {
            genrap.ui.appLogic.metadataEditor.types.EntityDefs entitiesDefs = curEr.getEntities();
            if ((entitiesDefs.size() == 0)) {
                return null;
            }
            genrap.ui.appLogic.metadataEditor.types.Entity[] entitiesArr = entitiesDefs.getAll();
            MetadataEditorHelper.sortEntitiesArr(entitiesArr);
            genrap.ui.appLogic.metadataEditor.types.Entity ent = entitiesArr[0];
            Err.errN(ent);
            return ent.getEntityName();
        }
        
        /// <summary>
        /// Each call returns a new filter instance; the same holds for the relationship and
        /// function filters below.
        /// </summary>
        public static genrap.ui.compLib.@base.ListFilter createEntitiesListDisplayFilter() {
            genrap.ui.compLib.@base.ListFilter result = new EntitiesListFilter();
            return result;
        }
        
        public static genrap.ui.compLib.@base.ListFilter createRelListDisplayFilter() {
            genrap.ui.compLib.@base.ListFilter result = new RelListFilter();
            return result;
        }
        
        public static genrap.ui.compLib.@base.ListFilter createFunListDisplayFilter() {
            genrap.ui.compLib.@base.ListFilter result = new FunListFilter();
            return result;
        }
        
        /// <summary>
        /// Rewrites every relationship endpoint that names oldName so it names newName. Only the ER
        /// relationships change; the SQL relationship mapping is left as it is. Example: r1(A→B)
        /// and r2(B→B), renaming B to C, gives r1(A→C) and r2(C→C).
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState updateRels(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string oldName, string newName) {
            genrap.odl.intf.types.erschema.RelationshipDefs rels = state.getEr().getRels();
            // The array from getAll is taken once, before the loop. Reassigning rels inside the
            // loop therefore does not change which entries are visited.
            foreach (genrap.odl.intf.types.erschema.RelationshipDefs.Entry entry in rels.getAll()) {
                Err.errN(entry);
                genrap.odl.intf.types.expr.Relationship rel = entry.value;
                // A self-relationship can match on both ends; the flag makes such an entry be put
                // once, with both ends changed.
                bool wasModified = false;
                if (StringImpl.equals(rel.getEntFrom().getEntityName(), (object)oldName)) {
                    rel = rel.setEntFrom(genrap.odl.intf.types.expr.EntityRef.create(newName));
                    wasModified = true;
                }
                if (StringImpl.equals(rel.getEntTo().getEntityName(), (object)oldName)) {
                    rel = rel.setEntTo(genrap.odl.intf.types.expr.EntityRef.create(newName));
                    wasModified = true;
                }
                if (wasModified) {
                    rels = rels.put(entry.key, rel);
                }
            }
            return state.setEr(state.getEr().setRels(rels));
        }
        
        /// <summary>
        /// True only when the entity's SQL source is an entity with a filter. It is false for a
        /// table name, an SQL query or a union, and Err.errM is thrown for any other kind. The
        /// entity must have a mapping, because find checks the lookup with Err.errN.
        /// </summary>
        public static bool isEntityWithFilter(string entityName, genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state) {
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = state.getMapping().getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping sqlMapping = MetadataEditorMainDialogHelper.find(entitiesMapping, entityName);
            genrap.odl.intf.types.erschema.SQLTableDef sqlTable = sqlMapping.getSqlTable();
            if ((sqlTable.isSqlTableName() || (sqlTable.isSqlQuery() || sqlTable.isUnionEnt()))) {
                return false;
            }
            else {
                if (sqlTable.isEntWithFilter()) {
                    return true;
                }
            }
            throw Err.errM(sqlTable);
        }
        
        /// <summary>
        /// Same four-way test as isEntityWithFilter, but true only for an SQL query source.
        /// </summary>
        public static bool isSQLDefEntity(string entityName, genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state) {
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = state.getMapping().getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping sqlMapping = MetadataEditorMainDialogHelper.find(entitiesMapping, entityName);
            genrap.odl.intf.types.erschema.SQLTableDef sqlTable = sqlMapping.getSqlTable();
            if ((sqlTable.isSqlTableName() || (sqlTable.isEntWithFilter() || sqlTable.isUnionEnt()))) {
                return false;
            }
            else {
                if (sqlTable.isSqlQuery()) {
                    return true;
                }
            }
            throw Err.errM(sqlTable);
        }
        
        /// <summary>
        /// Same four-way test, true only for a union entity source.
        /// </summary>
        public static bool isSQLUnionEntity(string entityName, genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state) {
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = state.getMapping().getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping sqlMapping = MetadataEditorMainDialogHelper.find(entitiesMapping, entityName);
            genrap.odl.intf.types.erschema.SQLTableDef sqlTable = sqlMapping.getSqlTable();
            if ((sqlTable.isSqlTableName() || (sqlTable.isEntWithFilter() || sqlTable.isSqlQuery()))) {
                return false;
            }
            else {
                if (sqlTable.isUnionEnt()) {
                    return true;
                }
            }
            throw Err.errM(sqlTable);
        }
        
        /// <summary>
        /// Builds the entity editor input for a function's return table. Simple and unknown return
        /// types get a fresh, empty input. A table return edits the existing entity stored under
        /// the function's name, or starts a new one if none exists yet. Any other return kind
        /// throws Err.errM.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput createEntityEditorInputForFunction(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string funName) {
            genrap.odl.intf.types.erschema.Function fun = MetadataEditorMainDialogHelper.find(state.getEr().getFunctions(), funName);
            genrap.odl.intf.types.erschema.ReturnType retType = fun.getReturnType();
            if ((retType.isSimple() || retType.isUnknown())) {
                return genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput.createNew();
            }
            else {
                if (retType.isTable()) {
                    // The return entity is looked up by the function's name, the same key
                    // updateReturnTableForFunction removes when a function is renamed.
                    if (state.getEr().getEntities().hasKey(funName)) {
                        return createEntityEditorInput(state, funName);
                    }
                    return genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput.createNew();
                }
            }
            throw Err.errM(retType);
        }
        
        /// <summary>
        /// Drops every relationship whose from-entity or to-entity is entityName, and removes the
        /// SQL mappings of exactly those relationships. Example: rels r1(A→B) and r2(B→C); removing
        /// B leaves none, while removing A keeps only r2. The kept relationships are copied into a
        /// set that starts from EMPTY instead of being removed from the old one.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState removeRelsForRemovedEntity(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string entityName) {
            genrap.odl.intf.types.erschema.RelationshipDefs rels = state.getEr().getRels();
            genrap.odl.intf.types.erschema.RelationshipDefs newRels = genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY;
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] relsArr = rels.getAll();
            genrap.odl.intf.types.erschema.RelsSQLMapping sqlMapping = state.getMapping().getRels();
            for (int i = 0; (i < relsArr.Length); i++) {
                genrap.odl.intf.types.erschema.RelationshipDefs.Entry ent = relsArr[i];
                Err.errN(ent);
                genrap.odl.intf.types.expr.Relationship relDef = ent.value;
                if ((StringImpl.equals(relDef.getEntFrom().getEntityName(), (object)entityName) || StringImpl.equals(relDef.getEntTo().getEntityName(), (object)entityName))) {
                    sqlMapping = sqlMapping.remove(ent.key);
                }
                else {
                    newRels = newRels.put(ent.key, relDef);
                }
            }
            state = state.setMapping(state.getMapping().setRels(sqlMapping));
            return state.setEr(state.getEr().setRels(newRels));
        }
        
        /// <summary>
        /// Chooses which entity to select after entityName is removed, working on the list sorted
        /// by sortEntitiesArr. It returns null when only one entity exists, since nothing would
        /// remain. Otherwise it picks the previous entity, or the second one when the removed
        /// entity is first. Example: sorted [A, B, C] gives A when removing B, and B when removing
        /// A. A name that is not found leaves the index at 0, so the second entity is returned.
        /// </summary>
        public static string tryUpdateSelectedEntity(genrap.ui.appLogic.metadataEditor.types.EntityDefs entityDefs, string entityName) {
            genrap.ui.appLogic.metadataEditor.types.Entity[] entitiesArr = entityDefs.getAll();
            MetadataEditorHelper.sortEntitiesArr(entitiesArr);
            int itemsCount = entitiesArr.Length;
            if ((itemsCount == 1)) {
                return null;
            }
            int selCandidateIdx = 0;
            int targetIdx = 0;
            for (int i = 0; (i < itemsCount); i++) {
                genrap.ui.appLogic.metadataEditor.types.Entity availEntity = entitiesArr[i];
                Err.errN(availEntity);
                string availEntityName = availEntity.getEntityName();
                if (StringImpl.equals(availEntityName, (object)entityName)) {
                    selCandidateIdx = i;
                    break;
                }
            }
            // At index 0 there is no previous item, so the following one is taken instead.
            if ((selCandidateIdx == 0)) {
                targetIdx = 1;
            }
            else {
                targetIdx = (selCandidateIdx - 1);
            }
            genrap.ui.appLogic.metadataEditor.types.Entity target = entitiesArr[targetIdx];
            Err.errN(target);
            return target.getEntityName();
        }
        
        /// <summary>
        /// Relationship version of tryUpdateSelectedEntity, matching on the entry key after
        /// sortRelsArr. Example: sorted [r1, r2, r3] gives r2 when removing r3. A single
        /// relationship gives null.
        /// </summary>
        public static string tryUpdateSelectedRel(genrap.odl.intf.types.erschema.RelationshipDefs relDefs, string relName) {
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] relationshipsArr = relDefs.getAll();
            MetadataEditorHelper.sortRelsArr(relationshipsArr);
            int itemsCount = relationshipsArr.Length;
            if ((itemsCount == 1)) {
                return null;
            }
            int selCandidateIdx = 0;
            int targetIdx = 0;
            for (int i = 0; (i < itemsCount); i++) {
                genrap.odl.intf.types.erschema.RelationshipDefs.Entry availEntity = relationshipsArr[i];
                Err.errN(availEntity);
                string availEntityName = availEntity.key;
                if (StringImpl.equals(availEntityName, (object)relName)) {
                    selCandidateIdx = i;
                    break;
                }
            }
            if ((selCandidateIdx == 0)) {
                targetIdx = 1;
            }
            else {
                targetIdx = (selCandidateIdx - 1);
            }
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry target = relationshipsArr[targetIdx];
            Err.errN(target);
            return target.key;
        }
        
        /// <summary>
        /// Function version of the same neighbour choice, after sortFunsArr. Removing the first
        /// function selects the second; removing any other selects the one before it.
        /// </summary>
        public static string tryUpdateSelectedFun(genrap.odl.intf.types.erschema.FunctionDefs funDefs, string funName) {
            genrap.odl.intf.types.erschema.FunctionDefs.Entry[] functionsArr = funDefs.getAll();
            MetadataEditorHelper.sortFunsArr(functionsArr);
            int itemsCount = functionsArr.Length;
            if ((itemsCount == 1)) {
                return null;
            }
            int selCandidateIdx = 0;
            int targetIdx = 0;
            for (int i = 0; (i < itemsCount); i++) {
                genrap.odl.intf.types.erschema.FunctionDefs.Entry availEntity = functionsArr[i];
                Err.errN(availEntity);
                string availEntityName = availEntity.key;
                if (StringImpl.equals(availEntityName, (object)funName)) {
                    selCandidateIdx = i;
                    break;
                }
            }
            if ((selCandidateIdx == 0)) {
                targetIdx = 1;
            }
            else {
                targetIdx = (selCandidateIdx - 1);
            }
            genrap.odl.intf.types.erschema.FunctionDefs.Entry target = functionsArr[targetIdx];
            Err.errN(target);
            return target.key;
        }
        
        /// <summary>
        /// Opens the function editor on an existing function. The function's definition and its SQL
        /// function are looked up by name, and both must exist. The function name and the SQL
        /// function's name are passed as already-valid inputs, with the first parameter
        /// preselected. The final argument is null.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogInput getFunctionEditorInput(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string funName) {
            genrap.odl.intf.types.erschema.Function fun = MetadataEditorMainDialogHelper.find(state.getEr().getFunctions(), funName);
            genrap.odl.intf.types.erschema.SQLFunction sqlFun = MetadataEditorMainDialogHelper.find(state.getMapping().getFunctions(), funName);
            return genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogInput.createEdit(genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState.create(funName, fun, sqlFun, genrap.ui.appLogic.dialog.types.StringInput.createValid(funName), genrap.ui.appLogic.dialog.types.StringInput.createValid(sqlFun.getName()), MetadataEditorMainDialogHelper.tryGetFirstParam(fun), null));
        }
        
        /// <summary>
        /// Returns the first parameter in declared order, without sorting, or null when the
        /// function has no parameters.
        /// </summary>
        public static string tryGetFirstParam(genrap.odl.intf.types.erschema.Function fun) {
            genrap.odl.intf.types.erschema.FunctionParams paramsList = fun.getParams();
            if ((paramsList.size() == 0)) {
                return null;
            }
            return paramsList.get(0).getName();
        }
        
        /// <summary>
        /// Looks up the SQL side of a function by name and checks the result with Err.errN. It is
        /// private, unlike the public FunctionDefs overload below.
        /// </summary>
        private static genrap.odl.intf.types.erschema.SQLFunction find(genrap.odl.intf.types.erschema.FunctionMapping functions, string funName) {
            genrap.odl.intf.types.erschema.SQLFunction found = functions.tryGet(funName);
            Err.errN(found);
            return found;
        }
        
        public static genrap.odl.intf.types.erschema.Function find(genrap.odl.intf.types.erschema.FunctionDefs functions, string funName) {
            genrap.odl.intf.types.erschema.Function found = functions.tryGet(funName);
            Err.errN(found);
            return found;
        }
        
        /// <summary>
        /// Returns only the equality conditions of the relationship's SQL mapping. The mapping
        /// itself is checked with Err.errN.
        /// </summary>
        public static genrap.odl.intf.types.expr.EqConds findRelMapping(string relName, genrap.odl.intf.types.erschema.RelsSQLMapping rels) {
            genrap.odl.intf.types.erschema.RelSQLMapping found = rels.tryGet(relName);
            Err.errN(found);
            return found.getConds();
        }
        
        public static genrap.odl.intf.types.expr.Relationship findRel(string relName, genrap.odl.intf.types.erschema.RelationshipDefs rels) {
            genrap.odl.intf.types.expr.Relationship found = rels.tryGet(relName);
            Err.errN(found);
            return found;
        }
        
        /// <summary>
        /// Gathers all entities plus the relationship SQL mapping for a dialog. When removeCurrent
        /// is set and an entity is selected, that entity is left out of the returned defs. The
        /// relationship mapping is always passed whole.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.EntitiesData getEntitiesData(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, bool removeCurrent) {
            if (removeCurrent) {
                string selectedEntityName = state.tryGetSelectedEntityName();
                if ((selectedEntityName != null)) {
                    return genrap.ui.appLogic.metadataEditor.types.EntitiesData.create(state.getEr().getEntities().remove(selectedEntityName), state.getMapping().getRels());
                }
            }
            return genrap.ui.appLogic.metadataEditor.types.EntitiesData.create(state.getEr().getEntities(), state.getMapping().getRels());
        }
        
        /// <summary>
        /// Function counterpart of getEntitiesData: leaves out the selected function when
        /// removeCurrent is set and one is selected.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.FunctionsData getFunsData(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, bool removeCurrent) {
            if (removeCurrent) {
                string selectedFunRef = state.tryGetSelectedFunRef();
                if ((selectedFunRef != null)) {
                    return genrap.ui.appLogic.metadataEditor.types.FunctionsData.create(state.getEr().getFunctions().remove(selectedFunRef));
                }
            }
            return genrap.ui.appLogic.metadataEditor.types.FunctionsData.create(state.getEr().getFunctions());
        }
        
        /// <summary>
        /// Only acts when the function returns a table. In that case resFun must carry a return
        /// entity, which is marked as a return entity and stored in both the ER entities and the
        /// entity mappings. The er and mapping parameters replace the state's own values, so they
        /// must be the current ones. A non-table function returns the state unchanged.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState updateReturnTableForFunction(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState resFun, genrap.ui.appLogic.metadataEditor.types.ERSchema er, genrap.ui.appLogic.metadataEditor.types.SQLMapping mapping, string oldFunNameOrNull) {
            if (MetadataEditorMainDialogHelper.functionReturnsTable(resFun.getDef())) {
                genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState entEditorState = resFun.tryGetReturnEntity();
                Err.errN(entEditorState);
                genrap.ui.appLogic.metadataEditor.types.Entity entity = entEditorState.getEntity().setIsReturnEntity(true);
                entEditorState = entEditorState.setEntity(entity);
                // On an edit, the entity stored under the old function name is removed first, so a
                // renamed function leaves no orphaned return entity; addFunction passes null to
                // skip this.
                if ((oldFunNameOrNull != null)) {
                    er = er.setEntities(er.getEntities().remove(oldFunNameOrNull));
                    mapping = mapping.setEntities(mapping.getEntities().remove(oldFunNameOrNull));
                }
                er = er.setEntities(er.getEntities().put(entEditorState.getEntity()));
                state = state.setEr(er);
                mapping = mapping.setEntities(mapping.getEntities().put(entEditorState.getMapping()));
                state = state.setMapping(mapping);
            }
            return state;
        }
        
        /// <summary>
        /// Builds the edit input for an existing entity, which must be present in both the entity
        /// defs and the entity mappings. It contains the entity name, the SQL-side name from
        /// getMappingEntityName, and the driver name. It also holds the mapping, the entity, the
        /// first attribute as the initial selection, the relationship mappings, and an empty set of
        /// removed attributes.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput createEntityEditorInput(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, string entityName) {
            genrap.ui.appLogic.metadataEditor.types.EntityDefs entityDefs = state.getEr().getEntities();
            genrap.ui.appLogic.metadataEditor.types.Entity entity = MetadataEditorMainDialogHelper.find(entityDefs, entityName);
            genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping = state.getMapping().getEntities();
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping entityMapping = MetadataEditorMainDialogHelper.find(entitiesMapping, entityName);
            return genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogInput.createEdit(genrap.ui.appLogic.metadataEditor.types.EntityEditorDialogState.create(genrap.ui.appLogic.dialog.types.StringInput.createValid(entityName), genrap.ui.appLogic.dialog.types.StringInput.createValid(MetadataEditorMainDialogHelper.getMappingEntityName(entityMapping, entityName)), genrap.ui.appLogic.dialog.types.StringInput.createValid(MetadataEditorMainDialogHelper.getInputDriverName(entityMapping)), entityMapping, entity, MetadataEditorMainDialogHelper.tryGetFirstAttrName(entity), state.getMapping().getRels(), genrap.ui.appLogic.metadataEditor.types.RemovedAttrs.EMPTY));
        }
        
        /// <summary>
        /// A default driver gives the empty input text, and a named driver gives its name. Any
        /// other driver kind throws Err.errM.
        /// </summary>
        private static string getInputDriverName(genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping entityMapping) {
            genrap.odl.intf.types.erschema.SQLTableDriver driver = entityMapping.getDriver();
            if (driver.isDefault()) {
                return "";
            }
            else {
                if (driver.isNamed()) {
                    return driver.asNamed();
                }
            }
            throw Err.errM(driver);
        }
        
        /// <summary>
        /// Returns the first attribute's field name in declared order, or null when the entity has
        /// no attributes.
        /// </summary>
        private static string tryGetFirstAttrName(genrap.ui.appLogic.metadataEditor.types.Entity ent) {
            genrap.ui.appLogic.metadataEditor.types.RecAttrType attrTypes = ent.getAttr();
            if ((attrTypes.size() == 0)) {
                return null;
            }
            else {
                return attrTypes.get(0).getFieldName();
            }
        }
        
        /// <summary>
        /// Chooses the name shown as the entity's SQL source. A table name gives the SQL table
        /// name; a query gives the mapping's entity name; a filtered entity gives the name from its
        /// filter definition; a union gives entityName back unchanged. Other kinds throw Err.errM.
        /// </summary>
        public static string getMappingEntityName(genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping entMapping, string entityName) {
            genrap.odl.intf.types.erschema.SQLTableDef sqlTable = entMapping.getSqlTable();
            if (sqlTable.isSqlTableName()) {
                return sqlTable.asSqlTableName();
            }
            else {
                if (sqlTable.isSqlQuery()) {
                    return entMapping.getEntityName();
                }
                else {
                    if (sqlTable.isEntWithFilter()) {
                        return sqlTable.asEntWithFilter().getName();
                    }
                    else if (sqlTable.isUnionEnt()) {
                        return entityName;
                    }
                }
            }
            throw Err.errM(sqlTable);
        }
        
        public static genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping find(genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping entitiesMapping, string entityName) {
            genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping found = entitiesMapping.tryGet(entityName);
            Err.errN(found);
            return found;
        }
        
        public static genrap.ui.appLogic.metadataEditor.types.Entity find(genrap.ui.appLogic.metadataEditor.types.EntityDefs entityDefs, string entityName) {
            genrap.ui.appLogic.metadataEditor.types.Entity found = entityDefs.tryGet(entityName);
            Err.errN(found);
            return found;
        }
        
        /// <summary>
        /// Simple and unknown return types count as not returning a table, and only a table return
        /// counts as returning one. Any other kind throws Err.errM with the function.
        /// </summary>
        public static bool functionReturnsTable(genrap.odl.intf.types.erschema.Function fun) {
            genrap.odl.intf.types.erschema.ReturnType retType = fun.getReturnType();
            if (retType.isSimple()) {
                return false;
            }
            else if (retType.isUnknown()) {
                return false;
            }
            else if (retType.isTable()) {
                return true;
            }
            throw Err.errM(fun);
        }
        
        /// <summary>
        /// Adds a new function to both the definitions and the SQL function mapping under resFun's
        /// ref. Null is passed as the old name because no earlier return entity exists to remove.
        /// The new function becomes selected.
        /// </summary>
        public static genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState addFunction(genrap.ui.appLogic.metadataEditor.types.MetadataMainDialogState state, genrap.ui.appLogic.metadataEditor.types.FunctionEditorDialogState resFun) {
            genrap.ui.appLogic.metadataEditor.types.ERSchema er = state.getEr();
            er = er.setFunctions(er.getFunctions().put(resFun.getFunRef(), resFun.getDef()));
            state = state.setEr(er);
            genrap.ui.appLogic.metadataEditor.types.SQLMapping sqlMapping = state.getMapping();
            sqlMapping = sqlMapping.setFunctions(sqlMapping.getFunctions().put(resFun.getFunRef(), resFun.getMapping()));
            state = state.setMapping(sqlMapping);
            state = MetadataEditorMainDialogHelper.updateReturnTableForFunction(state, resFun, er, sqlMapping, null);
            state = state.setSelectedFunRef(resFun.getFunRef());
            return state;
        }
        
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
        
        public class EntitiesListFilter : genrap.ui.compLib.@base.ListFilter {
            
            /// <summary>
            /// Turns a list element into a ListItem whose text is the element converted to a
            /// string. The other three ListItem fields are null. The relationship and function
            /// filters below do the same.
            /// </summary>
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                string name = com.ms.vjsharp.lang.VerifierFix.genCastToString(o);
                return genrap.ui.compLib.types.ListItem.create(name, null, null, null);
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
        
        public class RelListFilter : genrap.ui.compLib.@base.ListFilter {
            
            /// <summary>
            /// Same conversion as EntitiesListFilter.convert, written as a single expression.
            /// </summary>
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                return genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(o), null, null, null);
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
        
        public class FunListFilter : genrap.ui.compLib.@base.ListFilter {
            
            /// <summary>
            /// Same conversion again, used for the functions list.
            /// </summary>
            public virtual genrap.ui.compLib.types.ListItem convert(object o) {
                return genrap.ui.compLib.types.ListItem.create(com.ms.vjsharp.lang.VerifierFix.genCastToString(o), null, null, null);
            }
            
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
