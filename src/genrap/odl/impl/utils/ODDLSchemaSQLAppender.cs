/*
 * Merges the entities, functions and relationships of a supplementary SQL-mapped schema into a
 * base SQL-mapped schema. Unless both schemas are SQL-mapped, the base is returned unchanged.
 * Otherwise the base's definitions and mappings are loaded into fields, and four passes copy only
 * keys listed in the synch structure. Each pass writes its put and remove results back to those
 * fields, and the merged schema is built from them.
 */
#define _USE_ORCAS_SQLSERVER_SUPPORT_CV_
#define _USE_ORCAS_XMLSERVER_SUPPORT_CV_

using System;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.misc;

using ocean.common;

namespace genrap.odl.impl.utils
{
	public class ODDLSchemaSQLAppender
	{
		/// <summary>
		/// Working copies of the base definitions and, below, their mappings; an item is put or
		/// removed in both, so each stays paired with its mapping.
		/// </summary>
		private EntityDefs ents;
		private RelationshipDefs rels;
		private FunctionDefs functs;

		private EntitiesSQLMapping entsMapp;
		private RelsSQLMapping relsMapp;
		private FunctionMapping functsMapp;

		/// <summary>
		/// A supplementary item whose key is absent from its dictionary is never merged.
		/// </summary>
		private readonly ODDLSynchDict entsForAdd;
		private readonly ODDLSynchDict funcsForAdd;
		private readonly ODDLSynchDict relsForAdd;

		public static ODDLSchema append(ODDLSchema baseOddl, ODDLSchema appOddl, ODDLSynchStruct synchStruct)
		{
			SQLMapping sqlBase = tryGetSqlMapping(baseOddl);
			ODDLSchema res;
			if (sqlBase == null) {
				res = baseOddl;
			} else {
				SQLMapping sqlApp = tryGetSqlMapping(appOddl);
				if (sqlApp == null) {
					res = baseOddl;
				} else {
					ODDLSchemaSQLAppender eventCtx = new ODDLSchemaSQLAppender(baseOddl.getEr(), sqlBase, synchStruct);
					res = eventCtx.append(appOddl.getEr(), sqlApp);
				}
			}
			return res;
		}

		/// <summary>
		/// Null for an XML mapping makes the caller return the base; any other non-SQL kind throws.
		/// </summary>
		private static SQLMapping tryGetSqlMapping(ODDLSchema oddl)
		{
			Mapping mapping = oddl.getMapping();
			SQLMapping res;
			if (mapping.isSql()) {
				res = mapping.asSql();
			}
			else {
				if (mapping.isXml()) {
					res = null;
				}
				else {
					throw Err.errM(mapping);
				}
			}
			return res;
		}

		private ODDLSchemaSQLAppender(ERSchema er, SQLMapping mapp, ODDLSynchStruct synchStruct)
		{
			this.ents = er.getEntities();
			this.rels = er.getRels();
			this.functs = er.getFunctions();
			this.entsMapp = mapp.getEntities();
			this.relsMapp = mapp.getRels();
			this.functsMapp = mapp.getFunctions();
			this.entsForAdd = synchStruct.getEnts();
			this.funcsForAdd = synchStruct.getFuncs();
			this.relsForAdd = synchStruct.getRels();
		}

		/// <summary>
		/// Functions follow entities so that a function's key overrides what the entity pass put
		/// there; filter entities go last so that a base entity added earlier can be found.
		/// </summary>
		private ODDLSchema append(ERSchema appEr, SQLMapping appSQLMapp)
		{
			ODDLSchemaSQLAppender doNotAssignVarCtx = this;
			doNotAssignVarCtx.appendEntities(appSQLMapp.getEntities(), appEr.getEntities());
			doNotAssignVarCtx.appendFunctions(appSQLMapp.getEntities(), appEr.getEntities(), appSQLMapp.getFunctions(), appEr.getFunctions());

			doNotAssignVarCtx.appendRels(appSQLMapp.getRels(), appEr.getRels());
			doNotAssignVarCtx.appendFilterEntities(appSQLMapp.getEntities(), appEr.getEntities());
			return ODDLSchema.create(ERSchema.create(ents, rels, functs), Mapping.createSql(SQLMapping.create(entsMapp, relsMapp, functsMapp)));
		}

		/// <summary>
		/// A mapping entry with no matching supplementary definition is skipped.
		/// </summary>
		private void appendRels(RelsSQLMapping appRelsMapp, RelationshipDefs appRels)
		{
			foreach (RelsSQLMapping.Entry e in appRelsMapp.getAll()) {
				Err.errN(e);
				String key = e.key;
				RelSQLMapping value = e.value;
				Relationship rel = appRels.tryGet(key);
				if (rel != null && relsForAdd.tryGet(key) != null) {
					rels = rels.put(key, rel);
					relsMapp = relsMapp.put(key, value);
				}
			}
		}

		/// <summary>
		/// XOR with true negates the flag, so this is true only for a base entity under the key
		/// that is not a return entity.
		/// </summary>
		private bool entityExist(String key)
		{
			bool guardForNonFunct1 = true;
			Entity ent = ents.tryGet(key);			
			return ent != null && ((ent.getIsReturnEntity() ^ guardForNonFunct1));
		}

		/// <summary>
		/// A listed function defined in the supplementary schema is put with its mapping. A
		/// table-valued one first brings its return entity and mapping under the same key, while
		/// any other removes a plain base entity and its mapping with that key.
		/// </summary>
		private void appendFunctions(EntitiesSQLMapping appEntsMapp, EntityDefs appEnts, FunctionMapping appFunctsMapp, FunctionDefs appFuncts)
		{
			ODDLSchemaSQLAppender doNotAssignVarCtx = this;
			foreach (FunctionMapping.Entry e in appFunctsMapp.getAll()) {
				Err.errN(e);
				
				String key = e.key;
				SQLFunction value = e.value;
				Function funct = appFuncts.tryGet(key);
				EntitySQLMapping retEntityMappOrNull = appEntsMapp.tryGet(key);
				Entity retEntityOrNull = appEnts.tryGet(key);
				if (funct != null && funcsForAdd.tryGet(key) != null) {
					// A table-valued function needs its return entity and mapping; if either is
					// missing, this function is skipped.
					if (retTable(value)) {
						if (retEntityMappOrNull == null || retEntityOrNull == null) {
							continue;
						}
						entsMapp = entsMapp.put(key, retEntityMappOrNull);
						ents = ents.put(key, retEntityOrNull);
					} else {
						if (doNotAssignVarCtx.entityExist(key)) {
							ents = ents.remove(key);
							entsMapp = entsMapp.remove(key);
						}
					}
					functsMapp = functsMapp.put(key, value);
					functs = functs.put(key, funct);
				}
			}
		}

		/// <summary>
		/// Simple and unknown return types count as not table-valued; any other kind throws.
		/// </summary>
		private static bool retTable(SQLFunction sf)
		{
			ReturnType retType = sf.getDef().getReturnType();
			bool res;
			if (retType.isSimple()) {
				res = false;
			} else {
				if (retType.isTable()) {
					res = true;
				} else {
					if (retType.isUnknown()) {
						res = false;
					} else {
						throw Err.errM(retType);
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Filter entities are left to appendFilterEntities.
		/// </summary>
		private void appendEntities(EntitiesSQLMapping appEntsMapp, EntityDefs appEnts)
		{
			ODDLSchemaSQLAppender doNotAssignVarCtx = this;
			foreach (EntitiesSQLMapping.Entry e in appEntsMapp.getAll()) {
				Err.errN(e);
				
				String key = e.key;
				EntitySQLMapping value = e.value;
				EntitySQLMapping entMapp = entsMapp.tryGet(key);
				Entity entOrNull = appEnts.tryGet(key);
				Entity tmpEntOrNull = ents.tryGet(key);
				if (entOrNull != null && entsForAdd.tryGet(key) != null && !doNotAssignVarCtx.isFilterEnt(value)) {
					doNotAssignVarCtx.append(key, entMapp, tmpEntOrNull, value, entOrNull);
				}
			}
		}

		/// <summary>
		/// A new key is added; an existing one is replaced only when neither side is a return
		/// entity, so function return entities are kept.
		/// </summary>
		private void append(String key, EntitySQLMapping baseEsmOrNull, Entity baseEntOrNull, EntitySQLMapping appEsm, Entity appEnt)
		{
			if (baseEsmOrNull == null) {
				entsMapp = entsMapp.put(key, appEsm);
				ents = ents.put(key, appEnt);
			} else {
				Err.errN(baseEntOrNull);
				if (!baseEntOrNull.getIsReturnEntity() && !appEnt.getIsReturnEntity()) {
					entsMapp = entsMapp.put(key, appEsm);
					ents = ents.put(key, appEnt);
				}
			}
		}

		/// <summary>
		/// Null for table names, queries and unions; any other kind that is not a filter throws.
		/// </summary>
		private EntWithFilter tryGetEntWithFilter(EntitySQLMapping ent)
		{
			SQLTableDef tableDef = ent.getSqlTable();
			EntWithFilter res;
			if ((tableDef.isSqlTableName()) || (tableDef.isSqlQuery()) || (tableDef.isUnionEnt())) {
				res = null;
			} else {
				if (tableDef.isEntWithFilter()) {
					res = tableDef.asEntWithFilter();
				} else {
					throw Err.errM(tableDef);
				}
			}
			return res;
		}

		/// <summary>
		/// Merged only when the supplementary schema defines the entity, its key is listed, and its
		/// base entity has both a definition and a mapping in the merged schema.
		/// </summary>
		private void appendFilterEntities(EntitiesSQLMapping appEntsMapp, EntityDefs appEnts)
		{
			ODDLSchemaSQLAppender doNotAssignVarCtx = this;
			foreach (EntitiesSQLMapping.Entry e in appEntsMapp.getAll()) {
				Err.errN(e);
				
				String key = e.key;
				EntitySQLMapping value = e.value;
				Entity appEntOrNull = appEnts.tryGet(key);
				EntWithFilter entWithFilter = doNotAssignVarCtx.tryGetEntWithFilter(value);
				if (entWithFilter == null) {
					continue;
				}
				BaseEntFilter baseEnt = entWithFilter.getBaseEntFilter();
				Entity ent = ents.tryGet(baseEnt.getBaseName());
				if (appEntOrNull != null && ent != null && entsForAdd.tryGet(key) != null) {
					EntitySQLMapping baseEsmOrNull = entsMapp.tryGet(baseEnt.getBaseName());
					if (baseEsmOrNull != null) {
						// Only the filter comes from the supplementary mapping; attributes, key
						// and user columns and driver come from the base mapping, and the entity
						// copies the base entity's attributes and return flag.
						value = EntitySQLMapping.create(SQLTableDef.createEntWithFilter(entWithFilter), baseEsmOrNull.getAttrs(), baseEsmOrNull.getPkCols(), baseEsmOrNull.getUserDefCols(), baseEsmOrNull.getDriver());
						appEntOrNull = Entity.create(ent.getAttr(), ent.getIsReturnEntity());
						ents = ents.put(key, appEntOrNull);
						entsMapp = entsMapp.put(key, value);
					}
				}
			}
		}

		/// <summary>
		/// Same test as tryGetEntWithFilter, returned as a flag.
		/// </summary>
		private bool isFilterEnt(EntitySQLMapping appEsm)
		{
			SQLTableDef tableDef = appEsm.getSqlTable();
			bool res;
			if ((tableDef.isSqlTableName()) || (tableDef.isSqlQuery()) || (tableDef.isUnionEnt())) {
				res = false;
			} else {
				if (tableDef.isEntWithFilter()) {
					res = true;
				} else {
					throw Err.errM(tableDef);
				}
			}
			return res;
		}
	}

} // namespace genrap.odl.impl.utils
