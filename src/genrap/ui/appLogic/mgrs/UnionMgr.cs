/*
 * Creates and edits union entities in a document's ODDL schema. doCreateUnion or doEditUnion
 * validates the chosen entities, shows UnionDialog, and on a result calls execute. execute builds
 * the union entity, rebuilds the schema, sends logic commands and then pushes the new schema
 * through docMM. The oddl field holds the working schema: it is read from docM at construction and
 * replaced on each successful execute. Only SQL mappings are acted on. XML mappings are refused or
 * ignored, and any other mapping kind is thrown via Err.errM.
 */
namespace genrap.ui.appLogic.mgrs {
	using System;
	
	
	public class UnionMgr {
		
		/// <summary>
		/// Owner component for the union dialog and the information message boxes.
		/// </summary>
		private readonly genrap.ui.framework.ParentComp parentComp;
		
		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
		
		/// <summary>
		/// Its value is cast to ExtLogic at each use to reach the UFS, so every operation reads the
		/// current logic rather than a copy taken at construction.
		/// </summary>
		private readonly ocean.models.Model logicM;
		
		/// <summary>
		/// Receives the logic commands from addToUfn and the final setODDL call in doExecute.
		/// </summary>
		private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM;
		
		/// <summary>
		/// Its value must be a DocumentOption; the schema, the server state and getODDLModel all
		/// derive from it.
		/// </summary>
		private readonly ocean.models.Model docM;
		
		private readonly genrap.ui.lang.Dictionary dictionary;
		
		/// <summary>
		/// Its value is cast to UFSCompConfig in notEmptyColumns and is also handed to
		/// UnionEntitiesHelper.
		/// </summary>
		private readonly ocean.models.Model ufsConfM;
		
		/// <summary>STORE MODEL</summary>
		private readonly ocean.models.Model stateSM;
		
		/// <summary>
		/// Passed unchanged to UnionEntitiesHelper and UnionDialog.
		/// </summary>
		private readonly bool userMode;

		/// <summary>
		/// Not readonly: doExecute replaces it with the rebuilt schema, so later calls on this
		/// instance work from that schema rather than re-reading docM.
		/// </summary>
		private genrap.odl.intf.types.erschema.ODDLSchema oddl;
		
		/// <summary>
		/// The schema is read from docM right away, so docM must already hold a DocumentOption
		/// whose store has an ODDL value when the manager is built.
		/// </summary>
		public UnionMgr(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, ocean.models.Model docM, genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM, ocean.models.Model logicM, genrap.ui.lang.Dictionary dictionary, ocean.models.Model ufsConfM, bool userMode) {
			this.parentComp = pc;
			this.cFactory = cFactory;
			this.oddl = UnionMgr.getOddlSchema(docM);
			this.logicM = logicM;
			this.docMM = docMM;
			this.docM = docM;
			this.dictionary = dictionary;
			this.ufsConfM = ufsConfM;
			this.stateSM = getStoreModel(docM);
			this.userMode = userMode;
		}
		
		//UTIL
		public static genrap.odl.intf.types.erschema.ODDLSchema getOddlSchema(ocean.models.Model docM) {
			// The cast fails with InvalidCastException if the model value is not a DocumentOption.
			genrap.logic.intf.appliers.DocumentOption opt = ((genrap.logic.intf.appliers.DocumentOption)(docM.get()));
			return opt.getStore().getOddlValue().getSchema().getSchema();
		}
		
		/// <summary>
		/// Wraps docM with the State filter, so each get() on the result yields the server state at
		/// the time of the read.
		/// </summary>
		private static ocean.models.Model getStoreModel(ocean.models.Model docM) {
			ocean.models.Filter filter = new UnionMgr.State();
			return new ocean.models.FilterModel(docM, filter);
		}

		/// <summary>
		/// Keeps the first occurrence of each entity name and preserves order; for example [A, B,
		/// A, C] becomes [A, B, C]. Empty input returns EMPTY.
		/// </summary>
		public static genrap.odl.intf.types.expr.EntityRefs removeRepeatingEnts(genrap.odl.intf.types.expr.EntityRefs ents) {
			genrap.odl.intf.types.expr.EntityRefs result = genrap.odl.intf.types.expr.EntityRefs.EMPTY;
			for (int ii = 0; ii < ents.size(); ii++) {
				if (!includeEnt(result, ents.get(ii))) {
					result = result.add(ents.get(ii));
				}
			}
			return result;
		}

		/// <summary>
		/// Linear scan comparing entity names with Equals; the union is rebuilt for every input
		/// item, so deduplication is quadratic in the count.
		/// </summary>
		private static bool includeEnt(genrap.odl.intf.types.expr.EntityRefs ents, genrap.odl.intf.types.expr.EntityRef ent) {
			for (int ii = 0; ii < ents.size(); ii++) {
				if ((ents.get(ii).getEntityName().Equals(ent.getEntityName())))
                {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Unlike the cached oddl field, this model reads the schema from docM each time it is
		/// queried.
		/// </summary>
		private ocean.models.Model getODDLModel() {
			return new ocean.models.FilterModel(this.docM, new UnionMgr.OddlSchemaFilter(this));
		}
		
		/// <summary>
		/// Duplicates are removed first, so both checks and the dialog see each entity once. A
		/// failed column check or a failed compatibility check shows an information box with its
		/// own message instead of the dialog.
		/// </summary>
		public virtual void doCreateUnion(genrap.odl.intf.types.expr.EntityRefs ents) {
			UnionMgr _this = this;
			ents = UnionMgr.removeRepeatingEnts(ents);
			if ((_this.notEmptyColumns(ents)) != false) {
				if ((_this.canUnion(ents)) != false) {
					// The add kind causes execute to be called with isAdd true, so the schema
					// gains a new entry and the entity is registered as a user-defined entity.
					genrap.ui.appLogic.mgrs.types.UnionOpKind newType = genrap.ui.appLogic.mgrs.types.UnionOpKind.createAdd(ents);
					genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionEntitiesHelper entsHelper = new genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionEntitiesHelper(_this.oddl, ((genrap.logic.intf.appliers.ExtLogic)(_this.logicM.get())).getUfs(), _this.ufsConfM, _this.userMode, _this.getODDLModel(), newType);
					genrap.ui.appLogic.mgrs.types.UnionEntity[] entities = ((genrap.ui.appLogic.mgrs.types.UnionEntity[])(entsHelper.createEntities().get()));
					// The dialog gets two arrays: entities from the helper and unionEnts built
					// from the helper's entity definitions and mapping for the same operation
					// kind.
					genrap.ui.appLogic.mgrs.types.UnionEntity[] unionEnts = genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionHelper.getUnionEnts(entsHelper.getEntityDefs(_this.oddl), entsHelper.getEntitiesMapping(_this.oddl), newType);
					genrap.ui.appLogic.mgrs.types.UnionResultType result = genrap.ui.appLogic.mgrs.dialogs.union.UnionDialog.show(_this.parentComp, _this.cFactory, _this.dictionary, _this.oddl, ((genrap.logic.intf.appliers.ExtLogic)(_this.logicM.get())).getUfs(), newType, entities, unionEnts, _this.userMode);
					// A result is applied, a "none" result returns quietly, and any other result
					// kind is thrown via Err.errM.
					if ((result.isResult())) {
						_this.execute(result.asResult(),true);
					} else if ((!result.isNone())) {
						throw ocean.common.Err.errM(result);
					}
				} else {
					genrap.ui.appLogic.dialogs.MsgBox.show(_this.parentComp, _this.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createINFORMATION(), _this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getUnion()), _this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getUnionInvalidDatasetSchemas()), genrap.ui.appLogic.dialogs.ButtonsConsts.OK, genrap.ui.appLogic.dialogs.MsgBoxButton.createOK(), _this.dictionary);
				}
			} else {
				genrap.ui.appLogic.dialogs.MsgBox.show(_this.parentComp, _this.cFactory, genrap.ui.appLogic.dialogs.MsgBoxIcon.createINFORMATION(), _this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getUnion()), _this.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getUnionNoColumn()), genrap.ui.appLogic.dialogs.ButtonsConsts.OK, genrap.ui.appLogic.dialogs.MsgBoxButton.createOK(), _this.dictionary);
			}
		}

		/// <summary>
		/// Returns without a dialog unless the entity's SQL mapping is a union entity (see
		/// tryGetUnionEnt).
		/// </summary>
		public virtual void doEditUnion(genrap.odl.intf.types.expr.EntityRef ent) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.UnionEnt unionEnt = _this.tryGetUnionEnt(ent);
			if (unionEnt == null) {
				return ;
			}
			// The edit kind carries the existing union definition into the helper and dialog.
			genrap.ui.appLogic.mgrs.types.UnionOpKind newType = genrap.ui.appLogic.mgrs.types.UnionOpKind.createEdit(unionEnt);
			genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionEntitiesHelper entsHelper = new genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionEntitiesHelper(_this.oddl, ((genrap.logic.intf.appliers.ExtLogic)(_this.logicM.get())).getUfs(), _this.ufsConfM, _this.userMode, _this.getODDLModel(), newType);
			genrap.ui.appLogic.mgrs.types.UnionEntity[] entities = ((genrap.ui.appLogic.mgrs.types.UnionEntity[])(entsHelper.createEntities().get()));
			genrap.ui.appLogic.mgrs.types.UnionEntity[] unionEnts = genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionHelper.getUnionEnts(entsHelper.getEntityDefs(_this.oddl), entsHelper.getEntitiesMapping(_this.oddl), newType);
			genrap.ui.appLogic.mgrs.types.UnionResultType result = genrap.ui.appLogic.mgrs.dialogs.union.UnionDialog.show(_this.parentComp, _this.cFactory, _this.dictionary, _this.oddl, ((genrap.logic.intf.appliers.ExtLogic)(_this.logicM.get())).getUfs(), newType, entities, unionEnts, _this.userMode);
			if ((result.isResult())) {
				// isAdd false makes rebuildODDLSchema remove the old entry before putting the new
				// one, and makes addToUfn send an EditUnionEnt command.
				_this.execute(result.asResult(),false);
			} else if ((!result.isNone())) {
				throw ocean.common.Err.errM(result);
			}
		}

		/// <summary>
		/// For each entity, drops the attributes that helper.checkAttr rejects under the current
		/// privilege group, and returns false as soon as one entity is left with none. For example,
		/// an entity with attributes x and y that are both rejected gives size 0 and false. An
		/// empty list returns true.
		/// </summary>
		private bool notEmptyColumns(genrap.odl.intf.types.expr.EntityRefs ents) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.ERSchema er = _this.oddl.getEr();
			genrap.odl.intf.types.erschema.EntityDefs defs = er.getEntities();
			genrap.melvoro.intf.MelvoRoIntfFunc helper = genrap.melvoro.factory.MelvoRoFactoryFunc.createMelvoRoIntf(genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionHelper.getUFNames(((genrap.logic.intf.appliers.ExtLogic)(_this.logicM.get())).getUfs()), er, ((genrap.melvoro.types.UFSCompConfig)(_this.ufsConfM.get())));
			// The privilege group comes from the UFS schema privileges and is passed to checkAttr
			// as returned, even if the try-lookup found nothing.
			genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroup = genrap.ufn.UFNFactory.create().tryGetGroup(_this.tryGetSchemaPrivileges());
			for (int ii = 0; ii < ents.size(); ii++) {
				genrap.odl.intf.types.erschema.Entity entity = defs.tryGet(ents.get(ii).getEntityName());
				ocean.common.Err.errN(entity);
				genrap.odl.intf.types.erschema.RecAttrType partition = entity.getAttr();
				foreach (genrap.odl.intf.types.erschema.RecAttrType.Entry pair in partition.getAll()) {
					ocean.common.Err.errN(pair);
					if (!helper.checkAttr(privilegeGroup, genrap.odl.intf.types.expr.EntityRef.create(ents.get(ii).getEntityName()), genrap.odl.intf.types.expr.AttrRef.create(pair.key))) {
						partition = partition.remove(pair.key);
					}
				}
				// Only the count of permitted attributes matters; the reduced record is discarded
				// after this test.
				if (partition.size() <= 0) {
					return false;
				}
			}
			return true;
		}
		
		private genrap.odl.intf.types.erschema.SchemaPrivileges tryGetSchemaPrivileges() {
			return ((genrap.logic.intf.appliers.ExtLogic)(this.logicM.get())).getUfs().tryGetPrivileges();
		}
		
		/// <summary>
		/// Only SQL-mapped schemas can be unioned; an XML mapping yields false, which shows the
		/// invalid-schemas message.
		/// </summary>
		private bool canUnion(genrap.odl.intf.types.expr.EntityRefs ents) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.Mapping mapping = _this.oddl.getMapping();
			if ((mapping.isSql())) {
				return _this.canUnion(mapping.asSql(), ents);
			} else if ((mapping.isXml())) {
				return false;
			} else {
				throw ocean.common.Err.errM(mapping);
			}
		}
		
		/// <summary>
		/// The first entity is the reference. Each later entity needs an SQL mapping, a definition
		/// and a pass from isTheSameEnt against it. For [A, B, C], B and C are each compared with
		/// A. A single mapped entity passes, and an empty list fails.
		/// </summary>
		private bool canUnion(genrap.odl.intf.types.erschema.SQLMapping sqlMapping, genrap.odl.intf.types.expr.EntityRefs ents) {
			genrap.odl.intf.types.erschema.ERSchema er = this.oddl.getEr();
			genrap.odl.intf.types.erschema.EntityDefs defs = er.getEntities();
			genrap.odl.intf.types.erschema.EntitiesSQLMapping entsMapping = sqlMapping.getEntities();
			if (ents.size() > 0) {
				genrap.odl.intf.types.erschema.EntitySQLMapping entSQLMapping = entsMapping.tryGet(ents.get(0).getEntityName());
				genrap.odl.intf.types.erschema.Entity entity = defs.tryGet(ents.get(0).getEntityName());
				// A missing mapping or definition for the reference entity rejects the whole set.
				if ((entSQLMapping == null || entity == null)) {
					return false;
				} else {
					for (int ii = 1; ii < ents.size(); ii++) {
						genrap.odl.intf.types.erschema.EntitySQLMapping entSQLMapping_ii = entsMapping.tryGet(ents.get(ii).getEntityName());
						genrap.odl.intf.types.erschema.Entity entity_ii = defs.tryGet(ents.get(ii).getEntityName());
						if ((entSQLMapping_ii == null || entity_ii == null || !genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionNianioHelperFunc.isTheSameEnt(entity,entity_ii))) {
							return false;
						}
					}
					return true;
				}
			} else {
				return false;
			}
		}
		
		private genrap.odl.intf.types.erschema.UnionEnt tryGetUnionEnt(genrap.odl.intf.types.expr.EntityRef ent) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.Mapping mapping = _this.oddl.getMapping();
			if ((mapping.isSql())) {
				return _this.tryGetUnionEnt(mapping.asSql().getEntities(), ent);
			} else if ((mapping.isXml())) {
				return null;
			} else {
				throw ocean.common.Err.errM(mapping);
			}
		}
		
		/// <summary>
		/// A plain table name, a query or a filtered entity yields null, so doEditUnion does
		/// nothing. A union entity is returned, and any other table kind is thrown.
		/// </summary>
		private genrap.odl.intf.types.erschema.UnionEnt tryGetUnionEnt(genrap.odl.intf.types.erschema.EntitiesSQLMapping entsSQLMapping, genrap.odl.intf.types.expr.EntityRef ent) {
			genrap.odl.intf.types.erschema.EntitySQLMapping entSQLMapping = entsSQLMapping.tryGet(ent.getEntityName());
			genrap.odl.intf.types.erschema.SQLTableDef sqlDef;
			if (entSQLMapping == null) {
				return null;
			} else {
				sqlDef = entSQLMapping.getSqlTable();
				if ((sqlDef.isSqlTableName() || sqlDef.isSqlQuery() || sqlDef.isEntWithFilter())) {
					return null;
				}
				if ((sqlDef.isUnionEnt())) {
					return sqlDef.asUnionEnt();
				} else {
					throw ocean.common.Err.errM(sqlDef);
				}
			}
		}
		
		/// <summary>
		/// Pairs the union definition with per-column mappings and primary-key columns built from
		/// the same dialog result, using the default table driver.
		/// </summary>
		private static genrap.odl.intf.types.erschema.EntitySQLMapping createESM(genrap.odl.intf.types.erschema.UnionEnt unionEnt, genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.odl.intf.types.erschema.SQLTableDef table = genrap.odl.intf.types.erschema.SQLTableDef.createUnionEnt(unionEnt);
			genrap.odl.intf.types.erschema.AttrsSQLMapping mapping = UnionMgr.createAttrsSQLMapping(result);
			genrap.odl.intf.types.erschema.PKColumns pkCols = UnionMgr.createPKColumns(result);
			return genrap.odl.intf.types.erschema.EntitySQLMapping.create(table, mapping, pkCols, true, genrap.odl.intf.types.erschema.SQLTableDriver.createDefault());
		}
		
		/// <summary>
		/// Collects only the columns flagged as primary key, in dialog order; if none is flagged
		/// the result is EMPTY.
		/// </summary>
		private static genrap.odl.intf.types.erschema.PKColumns createPKColumns(genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.odl.intf.types.erschema.PKColumns pkCols = genrap.odl.intf.types.erschema.PKColumns.EMPTY;
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult cols = result.getColumns();
			for (int ii = 0; ii < cols.size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionColumn unionCol = cols.get(ii).getColumn();
				if (unionCol.getIsPK()) {
					pkCols = pkCols.add(genrap.odl.intf.types.erschema.PKColumn.create(genrap.odl.intf.types.expr.AttrRef.create(unionCol.getColName()), unionCol.getColType(), unionCol.getColSqlType()));
				}
			}
			return pkCols;
		}
		
		/// <summary>
		/// Maps each column to its name wrapped in double quotes, its SQL type and its position.
		/// For example, a column Total at index 2 maps to "\"Total\"" with ordinal 2.
		/// </summary>
		private static genrap.odl.intf.types.erschema.AttrsSQLMapping createAttrsSQLMapping(genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.odl.intf.types.erschema.AttrsSQLMapping mapping = genrap.odl.intf.types.erschema.AttrsSQLMapping.EMPTY;
			for (int ii = 0; ii < result.getColumns().size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionColumn column = result.getColumns().get(ii).getColumn();
				mapping = mapping.put(column.getColName(), genrap.odl.intf.types.erschema.AttrSQLMapping.create((new System.Text.StringBuilder().Append("\"").Append(column.getColName()).Append("\"").ToString()), column.getColSqlType(), new java.lang.Integer(ii)));
			}
			return mapping;
		}
		
		/// <summary>
		/// SQL mappings are executed; XML mappings are ignored silently, and other kinds are
		/// thrown.
		/// </summary>
		private void execute(genrap.ui.appLogic.mgrs.types.UnionResult result, bool isAdd) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.Mapping mapping = _this.oddl.getMapping();
			if ((mapping.isSql())) {
				_this.doExecute(mapping.asSql(), result, isAdd);
			} else if ((!mapping.isXml())) {
				throw ocean.common.Err.errM(mapping);
			}
		}
		
		/// <summary>
		/// The order matters: the rebuilt schema is stored in oddl before the index and the
		/// entities without primary key are derived from it. The server state is read from stateSM
		/// just before setODDL, so the current state is used.
		/// </summary>
		private void doExecute(genrap.odl.intf.types.erschema.SQLMapping sqlMapping, genrap.ui.appLogic.mgrs.types.UnionResult result, bool isAdd) {
			UnionMgr _this = this;
			// odczytanie struktury UNION ENT
			genrap.odl.intf.types.erschema.UnionEnt unionEnt = UnionMgr.createUnionEnt(result);
			genrap.odl.intf.types.erschema.EntitySQLMapping esqlMapping = createESM(unionEnt, result);

			// uaktualnienie schematu
			_this.oddl = _this.rebuildODDLSchema(sqlMapping, result.getEntName(), getEntity(result), esqlMapping, isAdd);

			// dodanie encji union do zmiennych ufn
			_this.addToUfn(unionEnt, result, isAdd);

			// przeprowadzenie operacji edycji/dodawania encji unijnej
			genrap.odl.intf.types.erschema.ODDLIndex odslIndex = genrap.odl.ODLFactory.create().getIndex(_this.oddl);
			// Computed from the rebuilt mapping, so the new or edited union entity is included.
			genrap.odl.intf.types.erschema.EntsWithoutPK entsWithoutPK = genrap.odl.helpers.PrimaryKeyHelper.createEntsWithoutPK(_this.oddl.getMapping());

			genrap.logic.intf.appliers.ServerState state = ((genrap.logic.intf.appliers.ServerState)(stateSM.get()));
			_this.docMM.setODDL(state, genrap.logic.intf.appliers.ODDLValue.create(genrap.odl.intf.types.erschema.AppODDLSchema.create(_this.oddl, entsWithoutPK), odslIndex), true);
		}
		
		/// <summary>
		/// Copies each temporary related entity into the schema type, keeping its name and column
		/// pairs and dropping its key; order is preserved.
		/// </summary>
		private static genrap.odl.intf.types.erschema.UnionRelatedEnts convert(genrap.ui.appLogic.mgrs.types.UnionRelatedEntsTemp tempEnts) {
			genrap.odl.intf.types.erschema.UnionRelatedEnts ents = genrap.odl.intf.types.erschema.UnionRelatedEnts.EMPTY;
			for (int ii = 0; ii < tempEnts.size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionRelatedEntTemp entTemp = tempEnts.get(ii);
				ents = ents.add(genrap.odl.intf.types.erschema.UnionRelatedEnt.create(entTemp.getEntName(), entTemp.getCols()));
			}
			return ents;
		}
		
		/// <summary>
		/// The related entities come from the first column's selections, each with its key and
		/// entity name and no columns yet; setRelatedCols then fills them. With no columns, the
		/// union has no related entities.
		/// </summary>
		public static genrap.odl.intf.types.erschema.UnionEnt createUnionEnt(genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.ui.appLogic.mgrs.types.UnionRelatedEntsTemp entsTemp = genrap.ui.appLogic.mgrs.types.UnionRelatedEntsTemp.EMPTY;
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = result.getColumns();
			if (columns.size() > 0) {
				foreach (genrap.ui.appLogic.mgrs.types.UnionSelectedColumn pair in columns.get(0).getRelatedColumns().getAll()) {
					ocean.common.Err.errN(pair);
					entsTemp = entsTemp.add(genrap.ui.appLogic.mgrs.types.UnionRelatedEntTemp.create(pair.getKey(), pair.getEntName(), genrap.odl.intf.types.erschema.UnionRelatedCols.EMPTY));
				}
			}
			entsTemp = UnionMgr.setRelatedCols(columns, entsTemp);
			return genrap.odl.intf.types.erschema.UnionEnt.create(result.getEntName(), result.getDistinct(), UnionMgr.convert(entsTemp));
		}
		
		/// <summary>
		/// For each result column and each related entity, looks up that entity's selected source
		/// column by key and records the pair (union column name, source column name). For example,
		/// columns id and name over keys k1 (A) and k2 (B) give A and B two pairs each. Every
		/// column must have a selection for every key taken from column 0.
		/// </summary>
		private static genrap.ui.appLogic.mgrs.types.UnionRelatedEntsTemp setRelatedCols(genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns, genrap.ui.appLogic.mgrs.types.UnionRelatedEntsTemp unionEnts) {
			for (int ii = 0; ii < columns.size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionSelectedColumns relCols = columns.get(ii).getRelatedColumns();
				for (int jj = 0; jj < unionEnts.size(); jj++) {
					genrap.ui.appLogic.mgrs.types.UnionRelatedEntTemp unionEnt = unionEnts.get(jj);
					genrap.ui.appLogic.mgrs.types.UnionSelectedColumn relCol = relCols.tryGet(unionEnt.getEntKey());
					ocean.common.Err.errN(relCol);
					unionEnt = unionEnt.setCols(unionEnt.getCols().put(genrap.odl.intf.types.erschema.UnionRelatedCol.create(columns.get(ii).getColumn().getColName(), relCol.getColName())));
					// setCols yields the updated entry, which is written back at the same index.
					unionEnts = unionEnts.put(jj, unionEnt);
				}
			}
			return unionEnts;
		}
		
		/// <summary>
		/// Builds the union entity's definition with one attribute per result column, using the
		/// column's type and a false flag for each attribute and for the entity.
		/// </summary>
		private static genrap.odl.intf.types.erschema.Entity getEntity(genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.odl.intf.types.erschema.RecAttrType attrs = genrap.odl.intf.types.erschema.RecAttrType.EMPTY;
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = result.getColumns();
			for (int ii = 0; ii < columns.size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionColumn column = columns.get(ii).getColumn();
				genrap.odl.intf.types.erschema.FieldAttrType fieldGeneralUface = genrap.odl.intf.types.erschema.FieldAttrType.create(column.getColType(), false);
				attrs = attrs.put(column.getColName(), fieldGeneralUface);
			}
			return genrap.odl.intf.types.erschema.Entity.create(attrs, false);
		}
		
		/// <summary>
		/// On add, the entity and its SQL mapping are put under the result name. On edit, the
		/// existing entries under that name are removed first. A new schema is returned from the
		/// updated ER and SQL mapping, and the caller stores it in oddl.
		/// </summary>
		private genrap.odl.intf.types.erschema.ODDLSchema rebuildODDLSchema(genrap.odl.intf.types.erschema.SQLMapping sqlMapping, string name, genrap.odl.intf.types.erschema.Entity entity, genrap.odl.intf.types.erschema.EntitySQLMapping mapping, bool isAdd) {
			UnionMgr _this = this;
			// usuniêcie stutuktury encji unijnej ze schematu
			genrap.odl.intf.types.erschema.ERSchema er = _this.oddl.getEr();
			genrap.odl.intf.types.erschema.EntityDefs defs = er.getEntities();
			genrap.odl.intf.types.erschema.EntitiesSQLMapping mappings = sqlMapping.getEntities();
			if (!isAdd) {
				defs = defs.remove(name);
			}
			defs = defs.put(name, entity);
			er = er.setEntities(defs);
			if (!isAdd) {
				mappings = mappings.remove(name);
			}
			mappings = mappings.put(name, mapping);
			sqlMapping = sqlMapping.setEntities(mappings);

			return genrap.odl.intf.types.erschema.ODDLSchema.create(er, genrap.odl.intf.types.erschema.Mapping.createSql(sqlMapping));
		}
		
		/// <summary>
		/// An edit sends only EditUnionEnt. An add sends PutUserDefEnt with a result definition
		/// built from the columns, the union kind, the default driver and null function params,
		/// then AutoSetUFNames, so the entity is registered before its names are set.
		/// </summary>
		private void addToUfn(genrap.odl.intf.types.erschema.UnionEnt unionEnt, genrap.ui.appLogic.mgrs.types.UnionResult result, bool isAdd) {
			UnionMgr _this = this;
			genrap.odl.intf.types.erschema.SPResultColArray cols = UnionMgr.createSPResultColArray(result);
			if (!isAdd) {
				_this.docMM.logicCmd(genrap.logic.intf.appliers.LogicCmd.createEditUnionEnt(genrap.logic.intf.appliers.EditUnionEnt.create(unionEnt)));
			} else {
				_this.docMM.logicCmd(genrap.logic.intf.appliers.LogicCmd.createPutUserDefEnt(genrap.ufn.intf.types.UFUserDefEnt.create(unionEnt.getEntName(), genrap.odl.intf.types.erschema.SPResultDef.create(cols), genrap.ufn.intf.types.EntKind.createUnionEnt(unionEnt), genrap.odl.intf.types.erschema.SQLTableDriver.createDefault(), ((genrap.odl.intf.types.erschema.FunctionParams)(null)))));
				_this.docMM.logicCmd(genrap.logic.intf.appliers.LogicCmd.createAutoSetUFNames(genrap.logic.intf.appliers.AutoSetUFNamesCmd.create(_this.createUFSchemaElems(result))));
			}
		}
		
		/// <summary>
		/// The entity element comes first, then one attribute element per column in order; for
		/// example, entity U with columns a and b gives [U, U.a, U.b].
		/// </summary>
		private genrap.ufn.intf.types.UFSchemaElems createUFSchemaElems(genrap.ui.appLogic.mgrs.types.UnionResult unionEnt) {
			genrap.ufn.intf.types.UFSchemaElems ufes = genrap.ufn.intf.types.UFSchemaElems.EMPTY;
			ufes = ufes.add(genrap.ufn.intf.types.UFSchemaElem.createEntity(genrap.odl.intf.types.expr.EntityRef.create(unionEnt.getEntName())));
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult cols = unionEnt.getColumns();
			for (int ii = 0; ii < cols.size(); ii++) {
				string colName = cols.get(ii).getColumn().getColName();
				ufes = ufes.add(genrap.ufn.intf.types.UFSchemaElem.createAttr(genrap.odl.intf.types.erschema.EntityAttrRef.create(genrap.odl.intf.types.expr.EntityRef.create(unionEnt.getEntName()), genrap.odl.intf.types.expr.AttrRef.create(colName))));
			}
			return ufes;
		}
		
		/// <summary>
		/// One result column per union column, carrying its name, field type with a false flag, SQL
		/// type and primary-key flag, in dialog order.
		/// </summary>
		public static genrap.odl.intf.types.erschema.SPResultColArray createSPResultColArray(genrap.ui.appLogic.mgrs.types.UnionResult result) {
			genrap.odl.intf.types.erschema.SPResultColArray cols = genrap.odl.intf.types.erschema.SPResultColArray.EMPTY;
			genrap.ui.appLogic.mgrs.types.UnionColumnsResult columns = result.getColumns();
			for (int ii = 0; ii < columns.size(); ii++) {
				genrap.ui.appLogic.mgrs.types.UnionColumn column = columns.get(ii).getColumn();
				genrap.odl.intf.types.erschema.SPResultCol col = genrap.odl.intf.types.erschema.SPResultCol.create(column.getColName(), genrap.odl.intf.types.erschema.FieldAttrType.create(column.getColType(), false), column.getColSqlType(), column.getIsPK());
				cols = cols.add(col);
			}
			return cols;
		}
		
		/// <summary>
		/// Filter that maps a DocumentOption model value to its store's server state; used by
		/// stateSM.
		/// </summary>
		public class State : ocean.models.Filter {
			public virtual object filter(object o) {
				genrap.logic.intf.appliers.DocumentOption opt = ((genrap.logic.intf.appliers.DocumentOption)(o));
				return opt.getStore().getServerState();
			}

			public State() {}
		}

		/// <summary>
		/// Filter that maps a DocumentOption to its store's ODDL schema, the same path as
		/// getOddlSchema; used by getODDLModel.
		/// </summary>
		public class OddlSchemaFilter : ocean.models.Filter {
			private UnionMgr owner;

			public virtual object filter(object o) {
				genrap.logic.intf.appliers.DocumentOption opt = ((genrap.logic.intf.appliers.DocumentOption)(o));
				return opt.getStore().getOddlValue().getSchema().getSchema();
			}

			public OddlSchemaFilter(UnionMgr owner) {
				this.owner = owner;
			}
		}
	}
}
