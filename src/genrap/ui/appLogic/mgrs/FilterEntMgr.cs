/*
 * Manages filter entities: derived entities made of a base entity plus a boolean filter
 * expression, stored in the document's schema and mirrored in the user-friendly names layer.
 * Read-only views of the document model (schema, schema value, server state, and a sorted list of
 * eligible base entities) are built once in the constructor and read on demand. Add and edit open
 * FilterEntDialog, and remove works from a list of names. Each change builds a new schema by
 * reassigning the results of put/remove/set calls, sends a logic command through docMM, then
 * stores the result with docMM.setODDL. SQL and XML mappings are handled by parallel code paths,
 * and any other mapping kind throws.
 */
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.melvoro.factory;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using System;
using System.Windows.Forms;
using ufn = genrap.ufn;
using ufnintf = genrap.ufn.intf;
using ui = genrap.ui;
using uilang = genrap.ui.lang;
using gi = genrap.logic.intf;
using static genrap.logic.intf.appliers.DocumentCmd;
using genrap.ui.appLogic.dialogs;
using genrap.ufn.intf;
using genrap.odl.intf;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.filterEntHelper;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
using StringArray = genrap.logic.intf.types.StringArray;

namespace genrap.ui.appLogic.mgrs {
    /// <summary>
    /// Every schema-level decision branches on whether the mapping is SQL or XML, and an
    /// unrecognised kind or SQL table kind raises an error instead of being ignored.
    /// </summary>
    public class FilterEntMgr {

        private readonly CompsFactory cf;
        private readonly ParentComp pc;
        private readonly ErrorDialog errDialog;
        private readonly ExprTextIntf textExpr;
        private readonly Dictionary dictionary;
        /// <summary>
        /// Receives both the logic commands that update user-friendly names and the setODDL calls
        /// that store the rebuilt schema.
        /// </summary>
        private readonly MMIntf docMM;
        private readonly Model logicM;
        /// <summary>
        /// View of the document model that yields the current ODDLSchema, read through
        /// getOddlSchema.
        /// </summary>
        private readonly Model oddlM;
        /// <summary>
        /// View yielding the ServerState, which is passed back unchanged to every setODDL call.
        /// </summary>
        private readonly Model stateM;
        /// <summary>
        /// View yielding the sorted EntityRef array of entities that may serve as a filter base;
        /// the dialog receives this model itself.
        /// </summary>
        private readonly Model entitiesM;
        /// <summary>
        /// Created once and used for link and entity user-friendly name lookups, including from the
        /// nested comparator.
        /// </summary>
        private readonly genrap.ufn.intf.UFNIntf ufnIntf;
        /// <summary>
        /// When true, the base entity list is also passed through cropEnts.
        /// </summary>
        private readonly bool userMode;
        private readonly Model oddlValueM;
        /// <summary>
        /// Its value is cast to UFSCompConfig when entity privileges are checked.
        /// </summary>
        private readonly Model ufsConfM;
        private readonly ExpressionCreatorFactory ecFactory;

        public FilterEntMgr(
            CompsFactory cf,
            ParentComp pc,
            ErrorDialog errDialog,
            Dictionary dictionary,
            ExprTextIntf textExpr,
            MMIntf docMM,
            Model docM,
            Model logicM,
            Model ufsConfM,
            bool userMode,
            ExpressionCreatorFactory ecFactory) {
            this.cf = cf;
            this.pc = pc;
            this.errDialog = errDialog;
            this.dictionary = dictionary;
            this.docMM = docMM;
            this.logicM = logicM;
            this.ufsConfM = ufsConfM;
            // oddlM must be assigned before createEntitiesM runs, because the entities view is
            // layered on this.oddlM rather than on docM.
            this.oddlM = createODDLSchemaM(docM);
            this.oddlValueM = createODDLValueM(docM);
            this.stateM = getStoreModel(docM);
            this.entitiesM = createEntitiesM();
            this.ufnIntf = ufn.UFNFactory.create();
            this.textExpr = textExpr;
            this.userMode = userMode;
            this.ecFactory = ecFactory;
        }

        /// <summary>
        /// The value view keeps the entities-without-PK list, which every setODDL call copies
        /// forward.
        /// </summary>
        private Model createODDLValueM(Model docM) {
            return new FilterModel(docM, new ODDLValueFilter(this));
        }

        /// <summary>
        /// Layered on the schema view, so the base entity list is derived from whatever schema that
        /// view currently yields.
        /// </summary>
        private Model createEntitiesM() {
            return new FilterModel(this.oddlM, new ProperEntitiesFilter(this));
        }

        /// <summary>
        /// Sorts the given array in place and returns that same array.
        /// </summary>
        private EntityRef[] sortByUFName(EntityRef[] ents) {
            Sorter.sort((object[])ents, this.getUFEntityNameComparator());
            return ents;
        }

        private FullComparator getUFEntityNameComparator() {
            return new UFEntityNameComparator(this);
        }

        /// <summary>
        /// Delegates to EntityHelper.cropEnts with the entity dictionary and the per-entity
        /// attribute dictionary of the current user-friendly names.
        /// </summary>
        private EntityDefs cropEnts(EntityDefs ents) {
            UFNames ufn = this.getUFNames();
            UFEntityDict byName = ufn.getEnt().getByEnt();
            UFAttrDictDict byEntAttr = ufn.getAttr().getByEntAttr();
            return EntityHelper.cropEnts(ents, byName, byEntAttr);
        }

        private ERSchema getEr() {
            return this.getOddlSchema().getEr();
        }


        private SchemaPrivileges tryGetSchemaPrivileges() {
            return this.getUFSchema().tryGetPrivileges();
        }

        /// <summary>
        /// Recomputed from the current UF schema on every call, so results follow the latest logic
        /// model; the comparator calls this once per comparison.
        /// </summary>
        private UFNames getUFNames() {
            return UFNHelpers.getEnhancedUFNames(this.getUFSchema());
        }

        private UFSchema getUFSchema() {
            // The logic model must hold an ExtLogic; any other value makes the cast throw.
            return ((ExtLogic)this.logicM.get()).getUfs();
        }

        /// <summary>
        /// Converts each entry key into an EntityRef, preserving order; each entry is passed to
        /// Err.errN before use.
        /// </summary>
        private EntityRef[] asEntityRefsArray(EntityDefs.Entry[] all) {
            EntityRef[] refsArray = new EntityRef[all.Length];
            for (int i = 0; i < all.Length; i++) {
                EntityDefs.Entry entry = all[i];
                Err.errN(entry);
                string key = entry.key;
                refsArray[i] = EntityRef.create(key);
            }
            return refsArray;
        }

        /// <summary>
        /// Iterates the array returned by getAll while ents is reassigned, so removals go into a
        /// new value and do not disturb the loop. A null entry throws.
        /// </summary>
        private EntityDefs extractProperBaseEnts(EntityDefs ents) {
            foreach (EntityDefs.Entry entry in ents.getAll()) {
                if (entry == null) {
                    throw Err.err();
                }
                string key = entry.key;
                Entity value = entry.value;
                if (!this.isProperEntity(value, key)) {
                    ents = ents.remove(key);
                }
            }
            return ents;
        }

        /// <summary>
        /// An entity qualifies as a filter base only if it is not a return entity, not a user
        /// query, not already a filter or union entity, has a mapping, and passes the privilege
        /// check. The mapping-based tests run before a privilege group and a MelvoRo checker are
        /// built for checkEntity.
        /// </summary>
        private bool isProperEntity(Entity ent, string entKey) {
            if (ent.getIsReturnEntity()) {
                return false;
            }
            if (this.isUserQuery(entKey)) {
                return false;
            }
            if (this.isEntWithFilter(entKey)) {
                return false;
            }
            if (this.isUnionEnt(entKey)) {
                return false;
            }
            if (!this.mappingExists(entKey)) {
                return false;
            }
            PrivilegeGroup group = ufn.UFNFactory.create().tryGetGroup(this.tryGetSchemaPrivileges());
            MelvoRoIntfFunc func = MelvoRoFactoryFunc.createMelvoRoIntf(this.getUFNames(), this.getEr(), (UFSCompConfig)this.ufsConfM.get());
            return func.checkEntity(group, EntityRef.create(entKey));
        }

        /// <summary>
        /// For SQL, true only when the entity's table definition is a SQL query, and false for an
        /// absent key or entry. For XML, true whenever the entity's mapping carries a filter.
        /// </summary>
        private bool isUserQuery(string key) {
            Mapping mapping = this.getOddlSchema().getMapping();
            if (mapping.isSql()) {
                EntitiesSQLMapping entities = mapping.asSql().getEntities();
                if (!entities.hasKey(key)) {
                    return false;
                }
                EntitiesSQLMapping.Entry entry = entities.tryGetEntry(key);
                if (entry == null) {
                    return false;
                }
                SQLTableDef sqlTable = entry.value.getSqlTable();
                if (sqlTable.isSqlTableName()) {
                    return false;
                }
                if (sqlTable.isSqlQuery()) {
                    return true;
                }
                if (sqlTable.isEntWithFilter() || sqlTable.isUnionEnt()) {
                    return false;
                }
                // A table definition that is none of the four known kinds stops here.
                throw Err.errM(sqlTable);
            }
            if (mapping.isXml()) {
                EntitiesXMLMapping entities2 = mapping.asXml().getEntities();
                if (!entities2.hasKey(key)) {
                    return false;
                }
                EntityXMLMapping mapping3 = entities2.tryGet(key);
                return ((mapping3 != null) && (mapping3.tryGetFilter() != null));
            }
            throw Err.errM(mapping);
        }

        /// <summary>
        /// Same structure as isUserQuery, but for SQL only the filter-entity table kind yields
        /// true. The XML branch applies the identical filter test, so an XML entity with a filter
        /// is reported by isUserQuery, isEntWithFilter and isUnionEnt alike.
        /// </summary>
        private bool isEntWithFilter(string key) {
            Mapping mapping = this.getOddlSchema().getMapping();
            if (mapping.isSql()) {
                EntitiesSQLMapping entities = mapping.asSql().getEntities();
                if (!entities.hasKey(key)) {
                    return false;
                }
                EntitiesSQLMapping.Entry entry = entities.tryGetEntry(key);
                if (entry == null) {
                    return false;
                }
                SQLTableDef sqlTable = entry.value.getSqlTable();
                if (sqlTable.isSqlTableName() || sqlTable.isSqlQuery()) {
                    return false;
                }
                if (sqlTable.isEntWithFilter()) {
                    return true;
                }
                if (sqlTable.isUnionEnt()) {
                    return false;
                }
                throw Err.errM(sqlTable);
            }
            if (mapping.isXml()) {
                EntitiesXMLMapping entities2 = mapping.asXml().getEntities();
                if (!entities2.hasKey(key)) {
                    return false;
                }
                EntityXMLMapping mapping3 = entities2.tryGet(key);
                return ((mapping3 != null) && (mapping3.tryGetFilter() != null));
            }
            throw Err.errM(mapping);
        }

        /// <summary>
        /// For SQL, true only for the union table kind. For XML, the result is the same filter test
        /// used by the two checks above.
        /// </summary>
        private bool isUnionEnt(string key) {
            Mapping mapping = this.getOddlSchema().getMapping();
            if (mapping.isSql()) {
                EntitiesSQLMapping entities = mapping.asSql().getEntities();
                if (!entities.hasKey(key)) {
                    return false;
                }
                EntitiesSQLMapping.Entry entry = entities.tryGetEntry(key);
                if (entry == null) {
                    return false;
                }
                SQLTableDef sqlTable = entry.value.getSqlTable();
                if (sqlTable.isSqlTableName() || (sqlTable.isSqlQuery() || sqlTable.isEntWithFilter())) {
                    return false;
                }
                if (sqlTable.isUnionEnt()) {
                    return true;
                }
                throw Err.errM(sqlTable);
            }
            if (!mapping.isXml()) {
                throw Err.errM(mapping);
            }
            EntitiesXMLMapping entities2 = mapping.asXml().getEntities();
            if (!entities2.hasKey(key)) {
                return false;
            }
            EntityXMLMapping mapping3 = entities2.tryGet(key);
            return ((mapping3 != null) && (mapping3.tryGetFilter() != null));
        }

        /// <summary>
        /// For SQL this is true for any key, so the test only narrows XML schemas, where the key
        /// must appear in the XML entity mappings.
        /// </summary>
        private bool mappingExists(string key) {
            Mapping mapping = this.getOddlSchema().getMapping();
            if (mapping.isSql()) {
                return true;
            }
            if (mapping.isXml()) {
                return mapping.asXml().getEntities().hasKey(key);
            }
            throw Err.errM(mapping);
        }


        private ODDLSchema getOddlSchema() {
            return (ODDLSchema)this.oddlM.get();
        }

        private ODDLValue getOddlValue() {
            return (ODDLValue)this.oddlValueM.get();
        }

        private static Model createODDLSchemaM(Model docM) {
            return new FilterModel(docM, new ODDLSchemaFilter());
        }

        private static Model getStoreModel(Model docM) {
            return new FilterModel(docM, new ServerStateFilter());
        }

        /// <summary>
        /// Add mode: a null second argument tells doShowDialog and applyResult that no existing
        /// filter entity is being edited. The given entity only preselects a base and may be null.
        /// </summary>
        public virtual void addFilterEnt(EntityRef entOrNull) {
            this.doShowDialog(entOrNull, null);
        }

        /// <summary>
        /// Does nothing if the entity is not a filter entity, so no dialog opens for ordinary
        /// tables or queries.
        /// </summary>
        public virtual void editFilterEnt(EntityRef ent) {
            EntWithFilter filterEnt = this.tryGetEntWithFilter(ent);
            if (filterEnt != null) {
                this.doShowDialog(ent, filterEnt);
            }
        }

        /// <summary>
        /// Removes each named entity from the ER entities and from the entity mappings, then sends
        /// a command that removes the user-defined entities from the logic layer before storing the
        /// schema. Relationships are not touched here.
        /// </summary>
        public virtual void removeFilterEnts(StringArray names) {
            ServerState state = (ServerState)this.stateM.get();
            ODDLSchema schema = this.getOddlSchema();
            ODDLValue val = this.getOddlValue();
            for (int i = 0; i < names.size(); i++) {
                schema = removeFilterEnt(schema, names.get(i));
            }
            // The index is built from the schema after all removals, so it matches what is stored.
            ODDLIndex index = ODLFactory.create().getIndex(schema);
            this.docMM.logicCmd(LogicCmd.createRemoveUserDefEnts(names));
            this.docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(schema, val.getSchema().getEntsWithoutPK()), index), true);
        }

        /// <summary>
        /// For SQL the stored EntWithFilter is returned as is. For XML a new one is built from the
        /// entity name and the mapping's filter. Null means the entity is absent or is not a filter
        /// entity.
        /// </summary>
        private EntWithFilter tryGetEntWithFilter(EntityRef entRef) {
            ODDLSchema schema = this.getOddlSchema();
            Mapping mapping = schema.getMapping();
            if (mapping.isSql()) {
                EntitySQLMapping mapping3 = mapping.asSql().getEntities().tryGet(entRef.getEntityName());
                if (mapping3 == null) {
                    return null;
                }
                SQLTableDef sqlTable = mapping3.getSqlTable();
                if (sqlTable.isSqlTableName() || sqlTable.isSqlQuery()) {
                    return null;
                }
                if (sqlTable.isEntWithFilter()) {
                    return sqlTable.asEntWithFilter();
                }
                if (sqlTable.isUnionEnt()) {
                    return null;
                }
                throw Err.errM(sqlTable);
            }
            if (!mapping.isXml()) {
                throw Err.errM(mapping);
            }
            EntityXMLMapping mapping4 = mapping.asXml().getEntities().tryGet(entRef.getEntityName());
            if (mapping4 == null) {
                return null;
            }
            BaseEntFilter filter = mapping4.tryGetFilter();
            if (filter != null) {
                return EntWithFilter.create(entRef.getEntityName(), filter);
            }
            return null;
        }

        /// <summary>
        /// Removes the name from both the ER entity definitions and the mapping entities, keeping
        /// the two in step. Static, so it works only on the schema passed in.
        /// </summary>
        private static ODDLSchema removeFilterEnt(ODDLSchema schema, string name) {
            ERSchema er = schema.getEr();
            Mapping mapping = schema.getMapping();
            EntityDefs entities = er.getEntities();
            entities = entities.remove(name);
            er = er.setEntities(entities);
            if (mapping.isSql()) {
                SQLMapping mapping3 = mapping.asSql();
                EntitiesSQLMapping sql = mapping3.getEntities();
                sql = sql.remove(name);
                mapping3 = mapping3.setEntities(sql);
                return ODDLSchema.create(er, Mapping.createSql(mapping3));
            }
            if (!mapping.isXml()) {
                throw Err.errM(mapping);
            }
            XMLMapping mapping4 = mapping.asXml();
            EntitiesXMLMapping xml = mapping4.getEntities();
            xml = xml.remove(name);
            mapping4 = mapping4.setEntities(xml);
            return ODDLSchema.create(er, Mapping.createXml(mapping4));
        }

        /// <summary>
        /// A preselected entity that is no longer a proper base is dropped rather than rejected. If
        /// no entity is eligible, no dialog appears and nothing changes. An OK result is applied,
        /// Cancel does nothing, and any other result kind throws.
        /// </summary>
        private void doShowDialog(EntityRef entOrNull, EntWithFilter filterEntOrNull) {
            if ((entOrNull != null) && !this.checkProperEntity(entOrNull.getEntityName())) {
                entOrNull = null;
            }
            EntityRef[] arrRef = (EntityRef[])this.entitiesM.get();
            if (arrRef.Length != 0) {
                FilterEntResult result = FilterEntDialog.show(this.pc, this.cf, new ExprHelper(this), this.errDialog, this.entitiesM, this.dictionary, entOrNull, this.getUFNames(), this.ufsConfM, filterEntOrNull, this.isXml(), this.ecFactory);
                if (result.isOk()) {
                    // Edit versus add is decided by whether an existing filter was supplied, not
                    // by anything in the dialog result.
                    this.applyResult(result.asOk(), filterEntOrNull != null);
                } else {
                    if (!result.isCancel()) {
                        throw Err.errM(result);
                    }
                }
            }
        }

        /// <summary>
        /// Tells the dialog which mapping kind it is working with; only SQL and XML are accepted.
        /// </summary>
        private bool isXml() {
            Mapping mapping = this.getOddlSchema().getMapping();
            if (mapping.isSql()) {
                return false;
            }
            if (!mapping.isXml()) {
                throw Err.errM(mapping);
            }
            return true;
        }

        private void applyResult(FilterEnt filterEnt, bool isEdit) {
            if (isEdit) {
                this.applyEdit(filterEnt);
            } else {
                this.applyAdd(filterEnt);
            }
        }

        /// <summary>
        /// The logic command goes out before the schema is rebuilt. The index is taken from the
        /// pre-edit schema, and the edit replaces only the filter entity's mapping.
        /// </summary>
        private void applyEdit(FilterEnt filterEnt) {
            this.editUfn(filterEnt);
            ServerState state = (ServerState)this.stateM.get();
            ODDLSchema schema = this.getOddlSchema();
            ODDLValue val = this.getOddlValue();
            ODDLIndex index = ODLFactory.create().getIndex(schema);
            schema = this.doApplyEdit(filterEnt, schema);
            this.docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(schema, val.getSchema().getEntsWithoutPK()), index), true);
        }

        /// <summary>
        /// Dispatches to the SQL or XML overload and installs the returned mapping with setMapping.
        /// The ER entities and relationships are left as they are.
        /// </summary>
        private ODDLSchema doApplyEdit(FilterEnt filterEnt, ODDLSchema sch) {
            Mapping mapping = sch.getMapping();
            if (mapping.isSql()) {
                sch = sch.setMapping(Mapping.createSql(this.doApplyEdit(filterEnt, mapping.asSql())));
            } else {
                if (!mapping.isXml()) {
                    throw Err.errM(mapping);
                }
                sch = sch.setMapping(Mapping.createXml(this.doApplyEdit(filterEnt, mapping.asXml())));
            }
            return sch;
        }

        /// <summary>
        /// Replaces the filter on the entity's existing XML mapping and rebuilds the XMLMapping
        /// with its other parts carried over. If the entity has no XML mapping, the input is
        /// returned unchanged.
        /// </summary>
        private XMLMapping doApplyEdit(FilterEnt filterEnt, XMLMapping mapping) {
            EntitiesXMLMapping entities = mapping.getEntities();
            EntityXMLMapping mapping2 = entities.tryGet(filterEnt.getName());
            if (mapping2 != null) {
                BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
                mapping2 = mapping2.setFilter(filter);
                entities = entities.put(mapping2);
                return XMLMapping.create(mapping.getEntitiesAsRels(), mapping.getChangedAttributeNames(), entities, mapping.tryGetXmlSchema());
            }
            return mapping;
        }

        /// <summary>
        /// Replaces the table definition with a new filter-entity definition. Because setSqlTable
        /// is applied to the existing entry, its attributes and other settings are kept. If the
        /// entity is not mapped, the mapping is returned unchanged.
        /// </summary>
        private SQLMapping doApplyEdit(FilterEnt filterEnt, SQLMapping mapping) {
            EntitiesSQLMapping entities = mapping.getEntities();
            EntitySQLMapping mapping2 = entities.tryGet(filterEnt.getName());
            if (mapping2 != null) {
                BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
                EntWithFilter filter2 = EntWithFilter.create(filterEnt.getName(), filter);
                mapping2 = mapping2.setSqlTable(SQLTableDef.createEntWithFilter(filter2));
                entities = entities.put(filterEnt.getName(), mapping2);
                return SQLMapping.create(entities, mapping.getRels(), mapping.getFunctions());
            }
            return mapping;
        }

        /// <summary>
        /// Sends only the entity name and the new filter expression. The base name is not part of
        /// the logic-layer edit.
        /// </summary>
        private void editUfn(FilterEnt filterEnt) {
            this.docMM.logicCmd(LogicCmd.createEditEntFilter(EditFilterEnt.create(filterEnt.getName(), filterEnt.getFilterExpr())));
        }

        /// <summary>
        /// If the chosen base entity is not in the ER schema, nothing is added and no command is
        /// sent.
        /// </summary>
        private void applyAdd(FilterEnt filterEnt) {
            ODDLSchema schema = this.getOddlSchema();
            Entity baseEntity = tryGetEntity(schema, filterEnt.getBaseName());
            if (baseEntity != null) {
                Mapping mapping = schema.getMapping();
                if (mapping.isSql()) {
                    this.doApplyAdd(mapping.asSql(), filterEnt, baseEntity);
                } else {
                    if (!mapping.isXml()) {
                        throw Err.errM(mapping);
                    }
                    this.doApplyAdd(mapping.asXml(), filterEnt, baseEntity);
                }
            }
        }

        /// <summary>
        /// The new entity is a copy of the base Entity stored under the new name, with the base's
        /// SQL mapping converted into a filter-entity mapping. The order is: rebuild the schema,
        /// send the UFN command (which reads the unchanged logic model), then store the schema with
        /// an index built from the rebuilt schema. A base without an SQL mapping adds nothing.
        /// </summary>
        private void doApplyAdd(SQLMapping mapping, FilterEnt filterEnt, Entity baseEntity) {
            ServerState state = (ServerState)this.stateM.get();
            ODDLSchema schema = this.getOddlSchema();
            ODDLValue val = this.getOddlValue();
            EntitiesSQLMapping entities = mapping.getEntities();
            EntitySQLMapping mapping3 = entities.tryGet(filterEnt.getBaseName());
            if (mapping3 != null) {
                mapping3 = this.convertToFilterEnt(mapping3, filterEnt);
                schema = rebuildODDlSchema(schema, mapping, filterEnt.getName(), baseEntity, mapping3, false);
                this.addToUfn(filterEnt, baseEntity, mapping3, mapping);
                ODDLIndex index = ODLFactory.create().getIndex(schema);
                this.docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(schema, val.getSchema().getEntsWithoutPK()), index), true);
            }
        }

        /// <summary>
        /// Only the table definition changes. Attributes, PK columns, user-defined columns and
        /// driver are copied from the base mapping, so the filter entity exposes the same columns.
        /// </summary>
        private EntitySQLMapping convertToFilterEnt(EntitySQLMapping baseMapping, FilterEnt filterEnt) {
            BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
            EntWithFilter entWithFilter = EntWithFilter.create(filterEnt.getName(), filter);
            return EntitySQLMapping.create(SQLTableDef.createEntWithFilter(entWithFilter), baseMapping.getAttrs(), baseMapping.getPkCols(), baseMapping.getUserDefCols(), baseMapping.getDriver());
        }

        /// <summary>
        /// XML counterpart of the SQL add: the same order of rebuild, UFN command and store, with
        /// nothing done if the base has no XML mapping.
        /// </summary>
        private void doApplyAdd(XMLMapping mapping, FilterEnt filterEnt, Entity baseEntity) {
            ServerState state = (ServerState)this.stateM.get();
            ODDLSchema schema = this.getOddlSchema();
            ODDLValue val = this.getOddlValue();
            EntitiesXMLMapping entities = mapping.getEntities();
            EntityXMLMapping mapping2 = entities.tryGet(filterEnt.getBaseName());
            if (mapping2 != null) {
                mapping2 = this.convertToFilterEnt(mapping2, filterEnt);
                schema = rebuildODDlSchema(schema, mapping, filterEnt.getName(), baseEntity, mapping2, false);
                this.addToUfn(filterEnt, baseEntity, mapping2);
                ODDLIndex index = ODLFactory.create().getIndex(schema);
                this.docMM.setODDL(state, ODDLValue.create(AppODDLSchema.create(schema, val.getSchema().getEntsWithoutPK()), index), true);
            }
        }

        /// <summary>
        /// The XML mapping for the new entity keeps only the base's PK columns and the new filter.
        /// </summary>
        private EntityXMLMapping convertToFilterEnt(EntityXMLMapping baseMapping, FilterEnt filterEnt) {
            BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
            return EntityXMLMapping.create(filterEnt.getName(), baseMapping.getPkCols(), filter);
        }

        /// <summary>
        /// Builds one PutUserDefEntExt command that registers the entity and copies base-entity
        /// data onto it. That data is the column list, default UF fields, relationships re-pointed
        /// to the new entity, folders, expressions and a default key. The copyProperties and
        /// copyRelations flags from the dialog travel with the command.
        /// </summary>
        private void addToUfn(FilterEnt filterEnt, Entity baseEntity, EntitySQLMapping baseMapping, SQLMapping sqlMapping) {
            SPResultColArray cols = convert(baseEntity, baseMapping);
            BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
            UFUserDefEnt userDefEnt = UFUserDefEnt.create(filterEnt.getName(), SPResultDef.create(cols), EntKind.createBaseEntFilter(filter), baseMapping.getDriver(), (FunctionParams)null);
            DefaultFields entityUFFields = UFNHelpers.getEntityUFFields(this.getUFNames(), UFSchemaElem.createEntity(EntityRef.create(filterEnt.getBaseName())));
            UFUserDefRelArray rels = this.createNewUserDefRels(filterEnt.getBaseName(), filterEnt.getName(), true, false, sqlMapping);
            UFFolderArray newFolders = this.createNewFolders(filterEnt.getBaseName(), filterEnt.getName());
            // Expressions are built after the relationships so that links inside copied
            // expressions can be redirected to the newly created relationships.
            UFExprs exprs = this.createNewExprs(filterEnt.getBaseName(), filterEnt.getName(), rels);
            UFDefKey key = this.tryCreateNewDefKey(filterEnt.getBaseName(), filterEnt.getName());
            this.docMM.logicCmd(LogicCmd.createPutUserDefEntExt(PutUserDefEntExt.create(userDefEnt, filterEnt.getCopyProperties(), filterEnt.getCopyRelations(), entityUFFields, rels, filterEnt.getBaseName(), newFolders, exprs, key)));
        }

        /// <summary>
        /// Same as the SQL version except that the driver is the default one and relationships come
        /// only from existing user-defined relationships, not from SQL relationship mappings.
        /// </summary>
        private void addToUfn(FilterEnt filterEnt, Entity baseEntity, EntityXMLMapping baseMapping) {
            SPResultColArray cols = convert(baseEntity, baseMapping);
            BaseEntFilter filter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
            UFUserDefEnt userDefEnt = UFUserDefEnt.create(filterEnt.getName(), SPResultDef.create(cols), EntKind.createBaseEntFilter(filter), SQLTableDriver.createDefault(), (FunctionParams)null);
            DefaultFields entityUFFields = UFNHelpers.getEntityUFFields(this.getUFNames(), UFSchemaElem.createEntity(EntityRef.create(filterEnt.getBaseName())));
            UFUserDefRelArray rels = this.createNewUserDefRels(filterEnt.getBaseName(), filterEnt.getName(), true, true);
            UFFolderArray newFolders = this.createNewFolders(filterEnt.getBaseName(), filterEnt.getName());
            UFExprs exprs = this.createNewExprs(filterEnt.getBaseName(), filterEnt.getName(), rels);
            UFDefKey key = this.tryCreateNewDefKey(filterEnt.getBaseName(), filterEnt.getName());
            this.docMM.logicCmd(LogicCmd.createPutUserDefEntExt(PutUserDefEntExt.create(userDefEnt, filterEnt.getCopyProperties(), filterEnt.getCopyRelations(), entityUFFields, rels, filterEnt.getBaseName(), newFolders, exprs, key)));
        }

        /// <summary>
        /// Only the first user-defined key whose entity is the base is copied and renamed to the
        /// new entity. Null means the base has no such key.
        /// </summary>
        private UFDefKey tryCreateNewDefKey(string baseName, string name) {
            UFSchema schema = this.getUFSchema();
            UFUserDefKeysArray userDefKeys = schema.getUserDefKeys();
            for (int i = 0; i < userDefKeys.size(); i++) {
                UFDefKey key = userDefKeys.get(i);
                if (string.Equals(baseName, key.getEntName())) {
                    return key.setEntName(name);
                }
            }
            return null;
        }

        /// <summary>
        /// Every folder whose parent is the base entity is copied with its parent re-pointed to the
        /// new entity; the originals stay in place.
        /// </summary>
        private UFFolderArray createNewFolders(string baseName, string name) {
            UFFolderArray array = UFFolderArray.EMPTY;
            UFSchema schema = this.getUFSchema();
            UFFolderArray folders = schema.getFolders();
            EntityRef entityRef = EntityRef.create(name);
            for (int i = 0; i < folders.size(); i++) {
                UFFolder folder = folders.get(i);
                if (string.Equals(baseName, folder.getParent().getEntityName())) {
                    folder = folder.setParent(entityRef);
                    array = array.add(folder);
                }
            }
            return array;
        }

        /// <summary>
        /// Copies each expression attached to the base entity, attaches the copy to the new entity
        /// and rewrites its links against the new relationships.
        /// </summary>
        private UFExprs createNewExprs(string baseName, string name, UFUserDefRelArray rels) {
            UFExprs array = UFExprs.EMPTY;
            UFSchema schema = this.getUFSchema();
            UFExprs exprs = schema.getExprs();
            EntityRef entityRef = EntityRef.create(name);
            for (int i = 0; i < exprs.size(); i++) {
                UFExpr expr = exprs.get(i);
                if (string.Equals(baseName, expr.getEntity().getEntityName())) {
                    expr = expr.setEntity(entityRef);
                    expr = this.updateLink(expr, name, rels);
                    array = array.add(expr);
                }
            }
            return array;
        }

        /// <summary>
        /// LinkUpdater receives the new entity name and the relationships created for it, and the
        /// rewritten expression replaces the old one.
        /// </summary>
        private UFExpr updateLink(UFExpr expr, string name, UFUserDefRelArray rels) {
            ValueExpr expr2 = expr.getExpr();
            expr2 = LinkUpdater.update(expr2, name, this.ufnIntf, rels, this.getUFNames());
            return expr.setExpr(expr2);
        }

        /// <summary>
        /// XML overload. The xmlSource flag is not consulted here, and the result holds only copies
        /// of existing user-defined relationships.
        /// </summary>
        private UFUserDefRelArray createNewUserDefRels(string baseName, string name, bool createBkwRels, bool xmlSource) {
            UFSchema schema = this.getUFSchema();
            UFNames ufn = UFNHelpers.getEnhancedUFNames(schema);
            UFUserDefRelArray baseRels = schema.getUserDefRels();
            return this.addUserDefRels(baseRels, ufn, baseName, name, createBkwRels);
        }

        /// <summary>
        /// User-defined relationships are copied first and appended to baseRels. This lets the SQL
        /// relationship pass avoid their identifiers when it calls getUniqueId. SQL relationships
        /// are added only when xmlSource is false.
        /// </summary>
        private UFUserDefRelArray createNewUserDefRels(string baseName, string name, bool createBkwRels, bool xmlSource, SQLMapping sqlMapping) {
            ODDLSchema schema = this.getOddlSchema();
            UFSchema iufSchema = this.getUFSchema();
            UFNames ufn = UFNHelpers.getEnhancedUFNames(iufSchema);
            UFUserDefRelArray baseRels = iufSchema.getUserDefRels();
            UFUserDefRelArray array = this.addUserDefRels(baseRels, ufn, baseName, name, createBkwRels);
            baseRels = baseRels.concat(array);
            if (!xmlSource) {
                UFUserDefRelArray array2 = this.addSQLRels(schema, baseRels, ufn, baseName, name, createBkwRels, sqlMapping);
                array = array.concat(array2);
            }
            return array;
        }

        /// <summary>
        /// The loop bound is re-read on each pass and baseRels grows inside the loop, so
        /// relationships appended here are also visited. Growing baseRels also makes later
        /// getUniqueId calls see identifiers already issued in this call.
        /// </summary>
        private UFUserDefRelArray addUserDefRels(UFUserDefRelArray baseRels, UFNames ufn, string baseName, string name, bool createBkwRels) {
            UFUserDefRelArray array = UFUserDefRelArray.EMPTY;
            for (int i = 0; i < baseRels.size(); i++) {
                UFUserDefRel rel = baseRels.get(i);
                UserDefRel rel2 = rel.getRel();
                Relationship rel3 = rel2.getRel();
                EqConds eqConds = rel2.getEqConds();
                rel = this.tryCreateRel(baseRels, ufn, baseName, name, rel3, eqConds, rel.getIdent(), rel.getName(), rel.getNameBkw(), createBkwRels);
                if (rel != null) {
                    baseRels = baseRels.add(rel);
                    array = array.add(rel);
                }
            }
            return array;
        }

        /// <summary>
        /// Walks the ER relationships and skips any without an SQL relationship mapping. Each
        /// candidate is passed an empty UF name, so getUFRelName falls back to the link's UF name
        /// or the raw key. Additions to baseRels stay local to this call.
        /// </summary>
        private UFUserDefRelArray addSQLRels(ODDLSchema schema, UFUserDefRelArray baseRels, UFNames ufn, string baseName, string name, bool createBkwRels, SQLMapping sqlMapping) {
            UFUserDefRelArray array = UFUserDefRelArray.EMPTY;

            ERSchema original = schema.getEr();
            RelsSQLMapping rm = sqlMapping.getRels();
            RelationshipDefs rels = original.getRels();
            foreach (RelationshipDefs.Entry entry in rels.getAll()) {
                Err.errN(entry);
                Relationship rel = entry.value;
                RelSQLMapping mrel = rm.tryGet(entry.key);
                if (mrel == null) {
                    continue;
                }
                EqConds conds = mrel.getConds();
                UFUserDefRel rel2 = this.tryCreateRel(baseRels, ufn, baseName, name, rel, conds, entry.key, "", "", createBkwRels);
                if (rel2 != null) {
                    baseRels = baseRels.add(rel2);
                    array = array.add(rel2);
                }
            }
            return array;
        }

        /// <summary>
        /// Returns a copy of the relationship re-pointed from the base to the new entity, or null
        /// when neither end names the base. Example with base Order, new entity BigOrder and key r
        /// from Order to Customer with no UF name: both names become r_BigOrder. For a
        /// self-relationship on Order with backward relationships enabled, the second step finds a
        /// non-empty name and appends again, giving r_BigOrder_BigOrder.
        /// </summary>
        private UFUserDefRel tryCreateRel(UFUserDefRelArray rels, UFNames ufn, string baseName, string name, Relationship rp, EqConds eqConds, string relKey, string ufName, string ufNameBkw, bool createBkwRels) {
            Relationship relationship = rp;
            if (string.Equals(baseName, rp.getEntFrom().getEntityName())) {
                rp = rp.setEntFrom(EntityRef.create(name));
                ufName = this.getUFRelName(relKey, ufName, ufn, true) + "_" + name;
                ufNameBkw = this.getUFRelName(relKey, ufNameBkw, ufn, false) + "_" + name;
            }
            // The target end is re-pointed only when backward relationships are requested; both
            // current callers request them.
            if (createBkwRels && string.Equals(baseName, rp.getEntTo().getEntityName())) {
                rp = rp.setEntTo(EntityRef.create(name));
                ufName = createDerivedRelName(this.getUFRelName(relKey, ufName, ufn, true), name);
                ufNameBkw = this.getUFRelName(relKey, ufNameBkw, ufn, false) + "_" + name;
            }
            // Compared against the untouched original, so an unchanged relationship is not
            // duplicated.
            if (rp.eq(relationship)) {
                return null;
            }
            UserDefRel rel = UserDefRel.create(rp, eqConds);
            // The identifier is derived from the UF name, not from the relationship key, and is
            // made unique against the given array.
            return UFUserDefRel.create(this.getUniqueId(rels, ufName), ufName, ufNameBkw, rel);
        }

        private static string createDerivedRelName(string baseRelName, string entName) {
            return baseRelName + "_" + entName;
        }


        /// <summary>
        /// Returns the id if it is free, otherwise appends the smallest free counter from 1. For
        /// example, with rel and rel1 taken, the result is rel2.
        /// </summary>
        private string getUniqueId(UFUserDefRelArray array, string id) {
            if (!this.existsIdent(id, array)) {
                return id;
            }
            int num = 1;
            while (true) {
                if (!this.existsIdent(id + num, array)) {
                    return (id + num);
                }
                num++;
            }
        }

        private bool existsIdent(string id, UFUserDefRelArray array) {
            for (int i = 0; i < array.size(); i++) {
                if (string.Equals(array.get(i).getIdent(), id)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A non-empty explicit name wins. Otherwise the link's UF name in the requested direction
        /// is used, and if there is none, the raw relationship key.
        /// </summary>
        private string getUFRelName(string relKey, string ufName, UFNames ufn, bool fwd) {
            if (ufName.Length > 0) {
                return ufName;
            }
            string linkUFName = this.ufnIntf.tryGetLinkUFName(ufn, RelRef.create(relKey), fwd);
            return ((linkUFName == null) ? relKey : linkUFName);
        }

        /// <summary>
        /// Every attribute must have an SQL attribute mapping, since each lookup result goes
        /// through Err.errN. Each column gets the mapped SQL type and a primary-key flag.
        /// </summary>
        private static SPResultColArray convert(Entity entity, EntitySQLMapping mapping) {
            SPResultColArray cols = SPResultColArray.EMPTY;
            RecAttrType.Entry[] entryArray = entity.getAttr().getAll();
            AttrsSQLMapping attrs = mapping.getAttrs();
            foreach (RecAttrType.Entry entry in entryArray) {
                Err.errN(entry);
                AttrSQLMapping mapping2 = attrs.tryGet(entry.key);
                Err.errN(mapping2);
                bool pk = isPkCol(mapping, entry.key);
                SPResultCol col = SPResultCol.create(entry.key, entry.value, mapping2.getSqlType(), pk);
                cols = cols.add(col);
            }
            return cols;
        }

        /// <summary>
        /// XML attributes carry no SQL type, so every column is declared VARCHAR.
        /// </summary>
        private static SPResultColArray convert(Entity entity, EntityXMLMapping mapping) {
            SPResultColArray cols = SPResultColArray.EMPTY;
            foreach (RecAttrType.Entry entry in entity.getAttr().getAll()) {
                Err.errN(entry);
                bool pk = isPkCol(mapping, entry.key);
                SPResultCol col = SPResultCol.create(entry.key, entry.value, "VARCHAR", pk);
                cols = cols.add(col);
            }

            return cols;
        }

        /// <summary>
        /// Matches the attribute's SQL column against the key of each PK column's attribute
        /// reference. An attribute without an SQL mapping is never a key.
        /// </summary>
        private static bool isPkCol(EntitySQLMapping mapping, string name) {
            AttrsSQLMapping attrs = mapping.getAttrs();
            AttrSQLMapping mapping2 = attrs.tryGet(name);
            if (mapping2 == null) {
                return false;
            }
            PKColumns pkCols = mapping.getPkCols();
            for (int i = 0; i < pkCols.size(); i++) {
                if (string.Equals(mapping2.getSqlColumn(), pkCols.get(i).getAttrRef().getKey())) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An XML mapping has a single PK column, compared directly against the attribute name.
        /// </summary>
        private static bool isPkCol(EntityXMLMapping mapping, string name) {
            PKColumn pkCols = mapping.getPkCols();
            return string.Equals(pkCols.getAttrRef().getKey(), name);
        }

        /// <summary>
        /// Registers the base Entity and the converted mapping under the new name in both the ER
        /// entities and the SQL mapping. Existing entries with that name are overwritten by put.
        /// Both callers pass false for deleteRels.
        /// </summary>
        private static ODDLSchema rebuildODDlSchema(ODDLSchema schema, SQLMapping sqlMapping, string name, Entity baseEntity, EntitySQLMapping baseMapping, bool deleteRels) {
            ERSchema er = schema.getEr();
            EntityDefs entities = er.getEntities();
            EntitiesSQLMapping sql = sqlMapping.getEntities();

            entities = entities.put(name, baseEntity);
            er = er.setEntities(entities);
            sql = sql.put(name, baseMapping);
            sqlMapping = sqlMapping.setEntities(sql);
            schema = ODDLSchema.create(er, Mapping.createSql(sqlMapping));
            if (deleteRels) {
                schema = removeSQLRels(schema, name);
            }
            return schema;
        }

        /// <summary>
        /// The XML mapping is recreated under the new name from the given mapping's PK columns and
        /// filter. After convertToFilterEnt that filter is the new one.
        /// </summary>
        private static ODDLSchema rebuildODDlSchema(ODDLSchema schema, XMLMapping xmlMapping, string name, Entity baseEntity, EntityXMLMapping baseMapping, bool deleteRels) {
            ERSchema er = schema.getEr();
            EntityDefs entities = er.getEntities();
            EntitiesXMLMapping xml = xmlMapping.getEntities();

            entities = entities.put(name, baseEntity);
            er = er.setEntities(entities);
            xml = xml.put(EntityXMLMapping.create(name, baseMapping.getPkCols(), baseMapping.tryGetFilter()));
            xmlMapping = xmlMapping.setEntities(xml);
            schema = ODDLSchema.create(er, Mapping.createXml(xmlMapping));
            if (deleteRels) {
                schema = removeSQLRels(schema, name);
            }
            return schema;
        }

        /// <summary>
        /// Removes every relationship whose source or target is the named entity; it is used for
        /// both mapping kinds. Removals go into a new value while the loop walks the snapshot from
        /// getAll.
        /// </summary>
        private static ODDLSchema removeSQLRels(ODDLSchema schema, string name) {
            ERSchema er = schema.getEr();
            RelationshipDefs rels = er.getRels();
            foreach (RelationshipDefs.Entry entry in rels.getAll()) {
                Err.errN(entry);
                Relationship rel = entry.value;
                if (string.Equals(name, rel.getEntFrom().getEntityName()) || string.Equals(name, rel.getEntTo().getEntityName())) {
                    rels = rels.remove(entry.key);
                }
            }
            er = er.setRels(rels);
            return schema.setEr(er);
        }

        /// <summary>
        /// Null when the schema has no entity with this key.
        /// </summary>
        private static Entity tryGetEntity(ODDLSchema schema, string name) {
            ERSchema er = schema.getEr();
            EntityDefs entities = er.getEntities();
            return entities.tryGet(name);
        }

        /// <summary>
        /// A name is rejected if it is already an ER entity key or the UF name of any entity. An
        /// empty or missing UF match counts as free.
        /// </summary>
        private bool doCheckUniqueEntName(string entName) {
            ODDLSchema schema = this.getOddlSchema();
            ERSchema er = schema.getEr();
            EntityDefs entities = er.getEntities();
            if (entities.hasKey(entName)) {
                return false;
            }
            UFNames ufn = this.getUFNames();
            UFEntityArray array = ufn.getEnt().getByName().tryGet(entName);
            return ((array == null) || (array.size() == 0));
        }

        /// <summary>
        /// A failed pretty-print becomes an empty string, so the dialog never receives null.
        /// </summary>
        public virtual string doPrettyPrintValueExpr(ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env) {
            string text = this.textExpr.tryPrettyPrintValueExpr(expr, this.getUFNames(), env);
            return ((text == null) ? "" : text);
        }

        /// <summary>
        /// Unlike isProperEntity, first confirms that the key exists in the current schema; a
        /// missing entity is simply not proper.
        /// </summary>
        private bool checkProperEntity(string entKey) {
            ODDLSchema schema = (ODDLSchema)this.oddlM.get();
            EntityDefs entities = schema.getEr().getEntities();
            Entity ent = entities.tryGet(entKey);
            if (ent == null) {
                return false;
            }
            return this.isProperEntity(ent, entKey);
        }

        /// <summary>
        /// Null means rejection, whether because the text is empty, fails to parse, has no
        /// determinable type or is not boolean. Only a boolean expression is returned to the
        /// dialog.
        /// </summary>
        private ValueExpr tryDoCheckExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env) {
            if (text.Length == 0) {
                return null;
            }
            UFNames ufn = this.getUFNames();
            ValueExpr expr = this.textExpr.tryParseValueExpr(text, env, ufn);
            if (expr == null) {
                return null;
            }
            genrap.odl.intf.types.datatypes.DataType type = this.textExpr.tryGetDataType(expr, env);
            if (type == null) {
                return null;
            }
            return (this.isBoolean(type) ? expr : null);
        }

        /// <summary>
        /// Integer, decimal, string, datetime and error types are rejected, while boolean is
        /// accepted. Any other data type kind throws rather than being treated as non-boolean.
        /// </summary>
        private bool isBoolean(genrap.odl.intf.types.datatypes.DataType dt) {
            if (dt.isInteger()) {
                return false;
            }
            if (dt.isBoolean()) {
                return true;
            }
            if (dt.isDecimal() || (dt.isString() || dt.isDatetime() || dt.isError())) {
                return false;
            }
            throw Err.errM(dt);
        }




        /// <summary>
        /// Maps a DocumentOption to its ODDLValue. The constructor throws on a null manager.
        /// </summary>
        public class ODDLValueFilter : Filter {

            private FilterEntMgr mgr;

            public ODDLValueFilter(FilterEntMgr mgr) {
                if (mgr == null) {
                    throw new NullReferenceException();
                }
                this.mgr = mgr;
            }
            public virtual object filter(object o) {
                DocumentOption option = (DocumentOption)o;
                return ODDLHelper.getODDLValue(option);
            }
        }

        /// <summary>
        /// For each schema, keeps the proper base entities, crops them in user mode, converts them
        /// to references and sorts them by UF name. This array is what entitiesM yields.
        /// </summary>
        public class ProperEntitiesFilter : Filter {

            private FilterEntMgr mgr;

            public ProperEntitiesFilter(FilterEntMgr mgr) {
                if (mgr == null) {
                    throw new NullReferenceException();
                }
                this.mgr = mgr;
            }
            public virtual object filter(object o) {
                ODDLSchema schema = (ODDLSchema)o;
                EntityDefs entities = schema.getEr().getEntities();
                entities = this.mgr.extractProperBaseEnts(entities);
                if (this.mgr.userMode) {
                    entities = this.mgr.cropEnts(entities);
                }
                EntityRef[] array = this.mgr.asEntityRefsArray(entities.getAll());
                array = this.mgr.sortByUFName(array);
                return array;
            }
        }

        /// <summary>
        /// Orders entity references by UF name, ignoring case through ToLower and then comparing
        /// ordinally. For example, apple sorts before Banana. Names are fetched anew on each
        /// comparison.
        /// </summary>
        public class UFEntityNameComparator : FullComparator {

            private FilterEntMgr mgr;

            public UFEntityNameComparator(FilterEntMgr mgr) {
                if (mgr == null) {
                    throw new NullReferenceException();
                }
                this.mgr = mgr;
            }
            public virtual int compare(object o1, object o2) {
                UFNames ufn = this.mgr.getUFNames();
                EntityRef ref2 = (EntityRef)o1;
                EntityRef ref3 = (EntityRef)o2;
                string str = this.mgr.ufnIntf.getEntityUFName(ufn, ref2);
                string str2 = this.mgr.ufnIntf.getEntityUFName(ufn, ref3);
                return string.CompareOrdinal(str.ToLower(), str2.ToLower());
            }
        }

        /// <summary>
        /// Unwraps the document option down to the ODDLSchema, passing through the ODDL value and
        /// its application schema.
        /// </summary>
        public class ODDLSchemaFilter : Filter {

            public ODDLSchemaFilter() {
            }
            public virtual object filter(object o) {
                DocumentOption option = (DocumentOption)o;
                return ODDLHelper.getODDLValue(option).getSchema().getSchema();
            }
        }

        /// <summary>
        /// Extracts the server state from the document's store so it can be handed back on setODDL.
        /// </summary>
        public class ServerStateFilter : Filter {

            public ServerStateFilter() {
            }
            public virtual object filter(object o) {
                DocumentOption option = (DocumentOption)o;
                return option.getStore().getServerState();
            }
        }

        /// <summary>
        /// Gives the dialog access to the manager's private expression check, name-uniqueness check
        /// and pretty-printer without exposing the manager itself.
        /// </summary>
        public class ExprHelper : FilterEntDialog.FilterEntExprHelper {

            private FilterEntMgr mgr;

            public ExprHelper(FilterEntMgr mgr) {
                if (mgr == null) {
                    throw new NullReferenceException();
                }
                this.mgr = mgr;
            }
            public virtual ValueExpr tryCheckExpr(string text, genrap.odl.intf.types.query.ExtendedEnv env) {
                return this.mgr.tryDoCheckExpr(text, env);
            }

            public virtual bool checkUniqueEntName(string entName) {
                return this.mgr.doCheckUniqueEntName(entName);
            }

            public virtual string prettyPrintValueExpr(ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env) {
                return this.mgr.doPrettyPrintValueExpr(expr, env);
            }
        }
    }
}
