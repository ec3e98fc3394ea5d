/*
 * Adds, edits and removes filter entities in the metadata editor state, where a filter entity is a
 * base entity restricted by a boolean filter expression. Adding and editing go through
 * tryDoShowDialog, which opens MetadataFilterEntDialog with a nested helper that checks
 * expressions and names; on OK, applyResult picks applyEdit or applyAdd. Every step threads the
 * state along by reassigning what each set, put or remove call returns, so the updated state
 * exists only in the returned value. Adding copies the base entity's ER definition and SQL mapping
 * under the new name, then copies its UF relationships, folders, expressions and default key. A
 * null result means nothing was applied.
 */
using com.ms.vjsharp.lang;
using java.lang;
using genrap.odl.intf.types.erschema;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.filterEntHelper;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;
using ocean.models;
using AttrSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping;
using AttrsSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping;
using ERSchema = genrap.ui.appLogic.metadataEditor.types.ERSchema;
using EntitiesSQLMapping = genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping;
using Entity = genrap.ui.appLogic.metadataEditor.types.Entity;
using EntityDefs = genrap.ui.appLogic.metadataEditor.types.EntityDefs;
using EntitySQLMapping = genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping;
using FieldAttrType = genrap.ui.appLogic.metadataEditor.types.FieldAttrType;
using RecAttrType = genrap.ui.appLogic.metadataEditor.types.RecAttrType;
using SQLMapping = genrap.ui.appLogic.metadataEditor.types.SQLMapping;

namespace genrap.ui.appLogic.metadataEditor
{
	public class MainDialogFilterEntHelper
	{
		/// <summary>
		/// Callback object handed to the dialog; it keeps the expression functions, the UF names
		/// and the state as they were when the dialog opened and forwards each call to the static
		/// methods below.
		/// </summary>
		public class FilterEntExprHelperAnonInProcessRootInCtorField: MetadataFilterEntDialog.FilterEntExprHelper
		{
			public readonly MetadataMainDialogState state;
			public readonly MetadataFilterEntExprFunctions textExpr;
			public readonly UFNames ufn;
			
			public FilterEntExprHelperAnonInProcessRootInCtorField(MetadataFilterEntExprFunctions textExpr, UFNames ufn, MetadataMainDialogState state)
			{
				this.textExpr = textExpr;
				this.ufn = ufn;
				this.state = state;
			}
			
			/// <summary>
			/// Yields null for empty, unparseable, untyped or non-boolean text, so the dialog can
			/// treat null as an invalid filter.
			/// </summary>
			public virtual ValueExpr tryCheckExpr(string text, ExtendedEnv env)
			{
				return MainDialogFilterEntHelper.tryDoCheckExpr(textExpr, ufn, text, env);
			}
			
			/// <summary>
			/// Checks against the ER schema of the captured state, the one that existed when the
			/// dialog was opened.
			/// </summary>
			public virtual bool checkUniqueEntName(string entName)
			{
				return MainDialogFilterEntHelper.doCheckUniqueEntName(state.getEr(), ufn, entName);
			}
			
			/// <summary>
			/// Maps a null pretty-print result to an empty string so the dialog always receives
			/// text.
			/// </summary>
			public virtual string prettyPrintValueExpr(ValueExpr expr, ExtendedEnv env)
			{
				return MainDialogFilterEntHelper.doPrettyPrintValueExpr(textExpr, ufn, expr, env);
			}
		}
		
		/// <summary>
		/// Passing a null filter entity makes tryDoShowDialog open the dialog in add mode and later
		/// route the result to applyAdd; entOrNull only preselects a base entity.
		/// </summary>
		public static MetadataMainDialogState tryAddFilterEnt(MetadataMainDialogState state, ParentComp pc, CompsFactory cf, Dictionary dictionary, ErrorDialog errDialog, MetadataFilterEntExprFunctions textExpr, Model entitiesM, EntityRef entOrNull)
		{
			return tryDoShowDialog(state, pc, cf, dictionary, errDialog, textExpr, entitiesM, entOrNull, null);
		}
		
		/// <summary>
		/// Only entities whose SQL table definition is an EntWithFilter can be edited; for any
		/// other entity null is returned and no dialog is shown.
		/// </summary>
		public static MetadataMainDialogState tryEditFilterEnt(MetadataMainDialogState state, ParentComp pc, CompsFactory cf, Dictionary dictionary, ErrorDialog errDialog, MetadataFilterEntExprFunctions textExpr, Model entitiesM, EntityRef ent)
		{
			SQLMapping sqlMapping = state.getMapping();
			EntWithFilter filterEnt = tryGetEntWithFilter(sqlMapping, ent);
			MetadataMainDialogState result;
			
			if (filterEnt != null)
			{
				result = tryDoShowDialog(state, pc, cf, dictionary, errDialog, textExpr, entitiesM, ent, filterEnt);
			}
			else
			{
				result = null;
			}
			
			return result;
		}
		/// <summary>
		/// Shared by add and edit: filterEntOrNull decides both the dialog's initial content and,
		/// on OK, whether the result is applied as an edit or an add.
		/// </summary>
		public static MetadataMainDialogState tryDoShowDialog(MetadataMainDialogState state, ParentComp pc, CompsFactory cf, Dictionary dictionary, ErrorDialog errDialog, MetadataFilterEntExprFunctions textExpr, Model entitiesM, EntityRef entOrNull, EntWithFilter filterEntOrNull)
		{
			// A preselected entity is kept only if it exists in the ER schema and maps to a plain
			// SQL table; otherwise it is dropped. A filter entity passed in from the edit path is
			// therefore passed to the dialog as null, and the entity being edited reaches the
			// dialog only through filterEntOrNull.
			if (entOrNull != null && ! checkProperEntity(state, entOrNull.getEntityName()))
			{
				entOrNull = null;
			}
			
			// The model is expected to hold an EntityRef array listing the entities the user can
			// pick from.
			EntityRef[] entitiesA = (EntityRef[]) entitiesM.get();
			MetadataMainDialogState result;
			
			// With no entities to choose from the dialog is not opened at all.
			if (entitiesA.Length == 0)
			{
				result = null;
			}
			else
			{
				UFNames ufn = getUFNames(state);
				FilterEntExprHelperAnonInProcessRootInCtorField entExprHelper = new FilterEntExprHelperAnonInProcessRootInCtorField(textExpr, ufn, state);
				FilterEntResult result2 = MetadataFilterEntDialog.show(pc, cf, entExprHelper, errDialog, entitiesM, dictionary, entOrNull, ufn, dictionary, filterEntOrNull, false);
				
				if (result2.isOk())
				{
					// The presence of an existing filter definition, not the entity argument,
					// selects edit over add.
					result = applyResult(state, result2.asOk(), filterEntOrNull != null);
				}
				else if (result2.isCancel())
				{
					result = null;
				}
				else
				{
					// Any dialog outcome other than OK or cancel is treated as an error.
					throw Err.errM(result2);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Deletes the name from the ER entity definitions, the SQL entity mappings and the UF
		/// schema's user-defined entities, in that order, and returns the combined state.
		/// </summary>
		public static MetadataMainDialogState removeFilterEnt(MetadataMainDialogState state, string name)
		{
			ERSchema erSchema = state.getEr();
			SQLMapping sqlMapping = state.getMapping();
			EntityDefs entities = erSchema.getEntities();
			entities = entities.remove(name);
			erSchema = erSchema.setEntities(entities);
			EntitiesSQLMapping entities2 = sqlMapping.getEntities();
			entities2 = entities2.remove(name);
			sqlMapping = sqlMapping.setEntities(entities2);
			state = state.setEr(erSchema);
			state = state.setMapping(sqlMapping);
			UFSchema ufs = state.getUfs();
			ufs = UFNFactory.create().removeUserDefEnt(ufs, name);
			state = state.setUfs(ufs);
			return state;
		}
		
		/// <summary>
		/// An entity missing from the ER schema is never proper, even if a SQL mapping exists under
		/// that key.
		/// </summary>
		private static bool checkProperEntity(MetadataMainDialogState state, string entKey)
		{
			EntityDefs entities = state.getEr().getEntities();
			Entity entity = entities.tryGet(entKey);
			bool result;
			
			if (entity != null)
			{
				result = isProperEntity(state, entKey);
			}
			else
			{
				result = false;
			}
			
			return result;
		}
		
		public static bool isProperEntity(MetadataMainDialogState state, string entKey)
		{
			return isTable(state, entKey);
		}
		
		/// <summary>
		/// True only when the key has a SQL mapping whose table definition is a plain table name;
		/// query, filter and union entities give false, and any other table kind raises an error.
		/// </summary>
		private static bool isTable(MetadataMainDialogState state, string key)
		{
			SQLMapping sqlMapping = state.getMapping();
			EntitiesSQLMapping entities = sqlMapping.getEntities();
			bool result;
			
			if (! entities.hasKey(key))
			{
				result = false;
			}
			else
			{
				EntitySQLMapping entitySqlMapping = entities.tryGet(key);
				
				if (entitySqlMapping == null)
				{
					result = false;
				}
				else
				{
					SQLTableDef sqlTableDef = entitySqlMapping.getSqlTable();
					
					if (sqlTableDef.isSqlTableName())
					{
						result = true;
					}
					else
					{
						if (sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter() || sqlTableDef.isUnionEnt())
						{
							result = false;
						}
						else
						{
							throw Err.errM(sqlTableDef);
						}
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// A name is unique only if it is absent both from the ER entity definitions and from the
		/// UF names' by-name entity index; a missing or empty index entry counts as free.
		/// </summary>
		private static bool doCheckUniqueEntName(ERSchema er, UFNames ufn, string entName)
		{
			EntityDefs entityDefs = er.getEntities();
			bool result;
			
			if (entityDefs.hasKey(entName))
			{
				result = false;
			}
			else
			{
				UFEntityArray ents = ufn.getEnt().getByName().tryGet(entName);
				
				if (ents == null || ents.size() == 0)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			
			return result;
		}
		
		private static string doPrettyPrintValueExpr(MetadataFilterEntExprFunctions textExpr, UFNames ufn, ValueExpr expr, ExtendedEnv env)
		{
			string str = textExpr.tryPrettyPrintValueExpr(expr, ufn, env);
			return str == null ? "" : str;
		}
		
		/// <summary>
		/// Validation runs in three stages (parse, type, boolean check), and a null at any stage
		/// makes the whole result null.
		/// </summary>
		private static ValueExpr tryDoCheckExpr(MetadataFilterEntExprFunctions textExpr, UFNames ufn, string text, ExtendedEnv env)
		{
			ValueExpr result;
			
			if (StringImpl.length(text) == 0)
			{
				result = null;
			}
			else
			{
				ValueExpr valueExpr = textExpr.tryParseValueExpr(text, env, ufn);
				
				if (valueExpr == null)
				{
					result = null;
				}
				else
				{
					DataType dataType = textExpr.tryGetDataType(valueExpr, env);
					
					if (dataType == null)
					{
						result = null;
					}
					else
					{
						result = ! isBoolean(dataType) ? null : valueExpr;
					}
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Only the boolean data type is accepted; integer, decimal, string, datetime and error
		/// types give false, and an unrecognised type raises an error instead of being silently
		/// rejected.
		/// </summary>
		private static bool isBoolean(DataType dt)
		{
			bool result;
			
			if (dt.isInteger())
			{
				result = false;
			}
			else if (dt.isBoolean())
			{
				result = true;
			}
			else if (dt.isDecimal() || dt.isString() || dt.isDatetime() || dt.isError())
			{
				result = false;
			}
			else
			{
				throw Err.errM(dt);
			}
			
			return result;
		}
		
		/// <summary>
		/// Returns the filter definition only when the entity's mapping is an EntWithFilter; a
		/// missing mapping, plain table, query or union all yield null, and an unknown table kind
		/// raises an error.
		/// </summary>
		private static EntWithFilter tryGetEntWithFilter(SQLMapping sqlMapping, EntityRef entRef)
		{
			EntitySQLMapping mapping = sqlMapping.getEntities().tryGet(entRef.getEntityName());
			EntWithFilter result;
			
			if (mapping == null)
			{
				result = null;
			}
			else
			{
				SQLTableDef sqlTable = mapping.getSqlTable();
				
				if (sqlTable.isSqlTableName() || sqlTable.isSqlQuery())
				{
					result = null;
				}
				else if (sqlTable.isEntWithFilter())
				{
					result = sqlTable.asEntWithFilter();
				}
				else if (sqlTable.isUnionEnt())
				{
					result = null;
				}
				else
				{
					throw Err.errM(sqlTable);
				}
			}
			
			return result;
		}
		
		private static MetadataMainDialogState applyResult(MetadataMainDialogState state, FilterEnt filterEnt, bool isEdit)
		{
			MetadataMainDialogState result;
			
			if (isEdit)
			{
				result = applyEdit(state, filterEnt);
			}
			else
			{
				result = applyAdd(state, filterEnt);
			}
			
			return result;
		}
		
		/// <summary>
		/// The UF schema is updated first; the SQL mapping is then rebuilt from the dialog's base
		/// name and filter expression. If the filter entity has no SQL mapping, only the UF change
		/// is kept. The ER entity definition is left as it is.
		/// </summary>
		private static MetadataMainDialogState applyEdit(MetadataMainDialogState state, FilterEnt filterEnt)
		{
			state = editUfn(state, filterEnt);
			EntitiesSQLMapping entities = state.getMapping().getEntities();
			EntitySQLMapping mapping = entities.tryGet(filterEnt.getName());
			MetadataMainDialogState result;
			
			if (mapping == null)
			{
				result = state;
			}
			else
			{
				BaseEntFilter baseEntFilter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
				EntWithFilter entWithFilter = EntWithFilter.create(filterEnt.getName(), baseEntFilter);
				mapping = mapping.setSqlTable(SQLTableDef.createEntWithFilter(entWithFilter));
				entities = entities.put(mapping);
				result = state.setMapping(state.getMapping().setEntities(entities));
			}
			
			return result;
		}
		
		private static MetadataMainDialogState editUfn(MetadataMainDialogState state, FilterEnt filterEnt)
		{
			UFSchema ufs = state.getUfs();
			ufs = ufs.setUserDefEnts(changeFilterEnt(ufs.getUserDefEnts(), filterEnt.getName(), filterEnt.getFilterExpr()));
			return state.setUfs(ufs);
		}
		
		/// <summary>
		/// Only the first user-defined entity with a matching name is considered. Its expression is
		/// replaced only if it is a base-entity filter; stored procedures, user queries and unions
		/// are returned unchanged, and an unknown kind raises an error. No match leaves the array
		/// unchanged.
		/// </summary>
		private static UFUserDefEntArray changeFilterEnt(UFUserDefEntArray userDefEnts, string name, ValueExpr filterExpr)
		{
			int i;
			
			for (i = 0; i < userDefEnts.size(); ++ i)
			{
				UFUserDefEnt ufUserDefEnt = userDefEnts.get(i);
				
				if (StringImpl.equals(ufUserDefEnt.getName(), name))
				{
					EntKind entKind = ufUserDefEnt.getEntKind();
					
					if (entKind.isStProc() || entKind.isUserQuery())
					{
						return userDefEnts;
					}
					
					if (entKind.isBaseEntFilter())
					{
						BaseEntFilter bef = entKind.asBaseEntFilter();
						bef = bef.setExpr(filterExpr);
						ufUserDefEnt = ufUserDefEnt.setEntKind(EntKind.createBaseEntFilter(bef));
						return userDefEnts.put(i, ufUserDefEnt);
					}
					
					if (entKind.isUnionEnt())
					{
						return userDefEnts;
					}
					
					throw Err.errM(entKind);
				}
			}
			
			return userDefEnts;
		}
		
		private static Entity tryGetEntity(MetadataMainDialogState state, string name)
		{
			ERSchema erSchema = state.getEr();
			EntityDefs entities = erSchema.getEntities();
			return entities.tryGet(name);
		}
		
		/// <summary>
		/// Without the base entity in the ER schema nothing is added and the state is returned
		/// unchanged.
		/// </summary>
		private static MetadataMainDialogState applyAdd(MetadataMainDialogState state, FilterEnt filterEnt)
		{
			Entity baseEntity = tryGetEntity(state, filterEnt.getBaseName());
			MetadataMainDialogState result;
			
			if (baseEntity == null)
			{
				result = state;
			}
			else
			{
				result = doApplyAdd(state, filterEnt, baseEntity);
			}
			
			return result;
		}
		
		/// <summary>
		/// Needs the base entity's SQL mapping as well. The ER and SQL side is rebuilt before
		/// addToUfn runs, so the relationship copying in addToUfn reads a mapping that already
		/// contains the new entity.
		/// </summary>
		private static MetadataMainDialogState doApplyAdd(MetadataMainDialogState state, FilterEnt filterEnt, Entity baseEntity)
		{
			EntitiesSQLMapping entities = state.getMapping().getEntities();
			EntitySQLMapping mapping = entities.tryGet(filterEnt.getBaseName());
			MetadataMainDialogState result;
			
			if (mapping == null)
			{
				result = state;
			}
			else
			{
				mapping = convertToFilterEnt(mapping, filterEnt);
				state = rebuildODDlSchema(state, filterEnt.getName(), baseEntity, mapping);
				result = addToUfn(filterEnt, baseEntity, state, mapping);
			}
			
			return result;
		}
		
		/// <summary>
		/// The baseMapping argument here is the converted filter mapping, which carries the base
		/// entity's attributes and driver. Relationships are built before the expressions because
		/// createNewExprs rewrites links using the newly created relationships. Default fields are
		/// taken from the base entity's UF fields.
		/// </summary>
		private static MetadataMainDialogState addToUfn(FilterEnt filterEnt, Entity baseEntity, MetadataMainDialogState state, EntitySQLMapping baseMapping)
		{
			SPResultColArray sPResultColArray = convert(baseEntity, baseMapping);
			BaseEntFilter baseEntFilter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
			SPResultDef sPResultDef = SPResultDef.create(sPResultColArray);
			EntKind entKind = EntKind.createBaseEntFilter(baseEntFilter);
			SQLTableDriver driver = baseMapping.getDriver();
			UFUserDefEnt newUdEnt = UFUserDefEnt.create(filterEnt.getName(), sPResultDef, entKind, driver, null);
			DefaultFields defaultFields = UFNHelpers.getEntityUFFields(getUFNames(state), UFSchemaElem.createEntity(EntityRef.create(filterEnt.getBaseName())));
			UFUserDefRelArray newUserDefRels = createNewUserDefRels(state, filterEnt.getBaseName(), filterEnt.getName(), true, false, state.getMapping());
			UFFolderArray newFolders = createNewFolders(state, filterEnt.getBaseName(), filterEnt.getName());
			UFExprs newExprs = createNewExprs(state, filterEnt.getBaseName(), filterEnt.getName(), newUserDefRels);
			UFDefKey newDefKey = tryCreateNewDefKey(state, filterEnt.getBaseName(), filterEnt.getName());
			UFSchema ufn = state.getUfs();
			ufn = UFNFactory.create().putUserDefEntExt(ufn, newUdEnt, filterEnt.getCopyProperties(), filterEnt.getCopyRelations(), defaultFields, newUserDefRels, filterEnt.getBaseName(), newFolders, newExprs, newDefKey);
			return state.setUfs(ufn);
		}
		
		/// <summary>
		/// Copies the first user-defined key that belongs to the base entity, renamed to the new
		/// entity; null when the base entity has none.
		/// </summary>
		private static UFDefKey tryCreateNewDefKey(MetadataMainDialogState state, string baseName, string name)
		{
			UFSchema ufn = state.getUfs();
			UFUserDefKeysArray userDefKeys = ufn.getUserDefKeys();
			int i;
			
			for (i = 0; i < userDefKeys.size(); ++ i)
			{
				UFDefKey ufDefKey = userDefKeys.get(i);
				
				if (StringImpl.equals(baseName, ufDefKey.getEntName()))
				{
					return ufDefKey.setEntName(name);
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Returns copies of the folders whose parent is the base entity, re-parented to the new
		/// entity; the base's own folders stay in the schema untouched.
		/// </summary>
		private static UFFolderArray createNewFolders(MetadataMainDialogState state, string baseName, string name)
		{
			UFFolderArray result = UFFolderArray.EMPTY;
			UFSchema ufn = state.getUfs();
			UFFolderArray folders = ufn.getFolders();
			EntityRef newParent = EntityRef.create(name);
			int i;
			
			for (i = 0; i < folders.size(); ++ i)
			{
				UFFolder folder = folders.get(i);
				
				if (StringImpl.equals(baseName, folder.getParent().getEntityName()))
				{
					folder = folder.setParent(newParent);
					result = result.add(folder);
				}
			}
			
			return result;
		}
		
		/// <summary>
		/// Like createNewFolders, but each copied expression also has its links rewritten against
		/// the new relationships so they point at the new entity's relationships.
		/// </summary>
		private static UFExprs createNewExprs(MetadataMainDialogState state, string baseName, string name, UFUserDefRelArray rels)
		{
			UFExprs result = UFExprs.EMPTY;
			UFSchema ufn = state.getUfs();
			UFExprs exprs = ufn.getExprs();
			EntityRef newParent = EntityRef.create(name);
			UFNIntf ufnIntf = UFNFactory.create();
			int i;
			
			for (i = 0; i < exprs.size(); ++ i)
			{
				UFExpr expr = exprs.get(i);
				
				if (StringImpl.equals(baseName, expr.getEntity().getEntityName()))
				{
					expr = expr.setEntity(newParent);
					expr = updateLink(state, ufnIntf, expr, name, rels);
					result = result.add(expr);
				}
			}
			
			return result;
		}
		
		private static UFExpr updateLink(MetadataMainDialogState state, UFNIntf ufnIntf, UFExpr expr, string name, UFUserDefRelArray rels)
		{
			ValueExpr valueExpr = expr.getExpr();
			UFNames ufn = getUFNames(state);
			valueExpr = LinkUpdater.update(valueExpr, name, ufnIntf, rels, ufn);
			return expr.setExpr(valueExpr);
		}
		
		/// <summary>
		/// First derives copies from the UF user-defined relationships, then, unless xmlSource is
		/// set, from the ER relationships that have SQL mappings. The second pass receives the
		/// first pass's copies appended to userDefRels, so getUniqueId avoids identifiers already
		/// handed out.
		/// </summary>
		private static UFUserDefRelArray createNewUserDefRels(MetadataMainDialogState state, string baseName, string name, bool createBkwRels, bool xmlSource, SQLMapping sqlMapping)
		{
			UFNames ufn = getUFNames(state);
			UFSchema ufs = state.getUfs();
			UFUserDefRelArray userDefRels = ufs.getUserDefRels();
			UFUserDefRelArray result = addUserDefRels(userDefRels, ufn, baseName, name, createBkwRels);
			userDefRels = userDefRels.concat(result);
			UFUserDefRelArray result2;
			
			if (! xmlSource)
			{
				result2 = addSQLRels(state, userDefRels, ufn, baseName, name, createBkwRels, sqlMapping);
				result = result.concat(result2);
			}
			
			return result;
		}
		
		/// <summary>
		/// baseRels grows as copies are added, and size() is re-read on every pass, so appended
		/// copies are also visited. The growing array is what getUniqueId checks for identifier
		/// clashes.
		/// </summary>
		private static UFUserDefRelArray addUserDefRels(UFUserDefRelArray baseRels, UFNames ufn, string baseName, string name, bool createBkwRels)
		{
			UFUserDefRelArray newRels = UFUserDefRelArray.EMPTY;
			UFNIntf nf = UFNFactory.create();
			int i;
			
			for (i = 0; i < baseRels.size(); ++ i)
			{
				UFUserDefRel rel = baseRels.get(i);
				UserDefRel userDefRel = rel.getRel();
				Relationship relationship = userDefRel.getRel();
				EqConds eqConds = userDefRel.getEqConds();
				rel = tryCreateRel(nf, baseRels, ufn, baseName, name, relationship, eqConds, rel.getIdent(), rel.getName(), rel.getNameBkw(), createBkwRels);
				
				if (rel != null)
				{
					baseRels = baseRels.add(rel);
					newRels = newRels.add(rel);
				}
			}
			
			return newRels;
		}
		
		/// <summary>
		/// For each ER relationship that has a SQL mapping, its equality conditions are reused, its
		/// key serves as the relation key, and empty UF names make getUFRelName derive the names.
		/// </summary>
		private static UFUserDefRelArray addSQLRels(MetadataMainDialogState state, UFUserDefRelArray baseRels, UFNames ufn, string baseName, string name, bool createBkwRels, SQLMapping sqlMapping)
		{
			UFUserDefRelArray newRels = UFUserDefRelArray.EMPTY;
			ERSchema erSchema = state.getEr();
			RelsSQLMapping sqlRels = sqlMapping.getRels();
			RelationshipDefs rels = erSchema.getRels();
			RelationshipDefs.Entry[] all = rels.getAll();
			UFNIntf ufnIntf = UFNFactory.create();
			int i;
			
			for (i = 0; i < all.Length; ++ i)
			{
				RelationshipDefs.Entry entry = all[i];
				// Err.errN is applied to each entry before entry.value and entry.key are read.
				Err.errN(entry);
				Relationship relationship = entry.value;
				RelSQLMapping mapping = sqlRels.tryGet(entry.key);
				
				if (mapping != null)
				{
					EqConds eqConds = mapping.getConds();
					UFUserDefRel relSQL = tryCreateRel(ufnIntf, baseRels, ufn, baseName, name, relationship, eqConds, entry.key, "", "", createBkwRels);
					
					if (relSQL != null)
					{
						baseRels = baseRels.add(relSQL);
						newRels = newRels.add(relSQL);
					}
				}
			}
			
			return newRels;
		}
		
		/// <summary>
		/// Redirects endpoints that name the base entity to the new entity and suffixes the names.
		/// Example: baseName "Orders", name "Big", a relationship from Orders keyed "R1" with empty
		/// names and no link UF name gives "R1_Big" for both names. A self-relationship also passes
		/// the second branch, so ufName becomes "R1_Big_Big". Returns null when neither endpoint
		/// changed.
		/// </summary>
		private static UFUserDefRel tryCreateRel(UFNIntf ufnIntf, UFUserDefRelArray rels, UFNames ufn, string baseName, string name, Relationship rp, EqConds eqConds, string relKey, string ufName, string ufNameBkw, bool createBkwRels)
		{
			Relationship origRp = rp;
			
			if (StringImpl.equals(baseName, rp.getEntFrom().getEntityName()))
			{
				rp = rp.setEntFrom(EntityRef.create(name));
				ufName = new StringBuffer().append(getUFRelName(ufnIntf, relKey, ufName, ufn, true)).append("_").append(name).ToString();
				ufNameBkw = new StringBuffer().append(getUFRelName(ufnIntf, relKey, ufNameBkw, ufn, false)).append("_").append(name).ToString();
			}
			
			if (createBkwRels && StringImpl.equals(baseName, rp.getEntTo().getEntityName()))
			{
				rp = rp.setEntTo(EntityRef.create(name));
				ufName = createDerivedRelName(getUFRelName(ufnIntf, relKey, ufName, ufn, true), name);
				ufNameBkw = new StringBuffer().append(getUFRelName(ufnIntf, relKey, ufNameBkw, ufn, false)).append("_").append(name).ToString();
			}
			
			UFUserDefRel result;
			
			if (! rp.eq(origRp))
			{
				UserDefRel userDefRel = UserDefRel.create(rp, eqConds);
				// The identifier is derived from the forward UF name, not from relKey, and made
				// unique against the current array.
				result = UFUserDefRel.create(getUniqueId(rels, ufName), ufName, ufNameBkw, userDefRel);
			}
			else
			{
				result = null;
			}
			
			return result;
		}
		
		private static string createDerivedRelName(string baseRelName, string entName)
		{
			return new StringBuffer().append(baseRelName).append("_").append(entName).ToString();
		}
		
		/// <summary>
		/// Appends 1, 2, 3 and so on until the identifier is free. For example, if "R1_Big" is
		/// taken, "R1_Big1" is tried next.
		/// </summary>
		private static string getUniqueId(UFUserDefRelArray array, string id)
		{
			string result;
			int i;
			
			if (! existsIdent(id, array))
			{
				result = id;
			}
			else
			{
				i = 1;
				
				for (; ; )
				{
					if (! existsIdent(new StringBuffer().append(id).append(i).ToString(), array))
					{
						result = new StringBuffer().append(id).append(i).ToString();
						break;
					}
					++ i;
				}
			}
			
			return result;
		}
		
		private static bool existsIdent(string id, UFUserDefRelArray array)
		{
			int i;
			
			for (i = 0; i < array.size(); ++ i)
			{
				if (StringImpl.equals(array.get(i).getIdent(), id))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// A non-empty UF name is kept. Otherwise the link's UF name in the requested direction is
		/// looked up, and relKey is the fallback when there is none.
		/// </summary>
		private static string getUFRelName(UFNIntf ufnIntf, string relKey, string ufName, UFNames ufn, bool fwd)
		{
			string result;
			
			if (StringImpl.length(ufName) > 0)
			{
				result = ufName;
			}
			else
			{
				string ufrn = ufnIntf.tryGetLinkUFName(ufn, RelRef.create(relKey), fwd);
				result = ufrn == null ? relKey : ufrn;
			}
			
			return result;
		}
		
		/// <summary>
		/// Recomputed from the current UF schema on each call, so later calls see changes already
		/// written into the state.
		/// </summary>
		private static UFNames getUFNames(MetadataMainDialogState state)
		{
			return UFNHelpers.getEnhancedUFNames(state.getUfs());
		}
		
		/// <summary>
		/// Builds one result column per base attribute, carrying the ER type, the SQL type from the
		/// attribute's mapping and a primary-key flag.
		/// </summary>
		private static SPResultColArray convert(Entity entity, EntitySQLMapping mapping)
		{
			SPResultColArray result = SPResultColArray.EMPTY;
			RecAttrType attr = entity.getAttr();
			AttrsSQLMapping asMapping = mapping.getAttrs();
			int i;
			
			for (i = 0; i < attr.size(); ++ i)
			{
				FieldAttrType attrType = attr.get(i);
				string name = attrType.getFieldName();
				bool pkCol = isPkCol(mapping, name);
				AttrSQLMapping asm = tryFind(asMapping, name);
				// Err.errN is applied to the attribute-mapping lookup before its SQL type is read.
				Err.errN(asm);
				SPResultCol col = SPResultCol.create(name, MetadataEditorHelper.convertToERSchema(attrType), asm.getSqlType(), pkCol);
				result = result.add(col);
			}
			
			return result;
		}
		
		/// <summary>
		/// Primary-key columns are stored by SQL column, so the attribute name is first mapped to
		/// its SQL column, then compared with each key; an unmapped attribute is never a key.
		/// </summary>
		private static bool isPkCol(EntitySQLMapping mapping, string name)
		{
			AttrsSQLMapping attrs = mapping.getAttrs();
			AttrSQLMapping asm = tryFind(attrs, name);
			
			if (asm == null)
			{
				return false;
			}
			
			PKColumns pkCols = mapping.getPkCols();
			int i;
			
			for (i = 0; i < pkCols.size(); ++ i)
			{
				if (StringImpl.equals(asm.getSqlColumn(), pkCols.get(i).getAttrRef().getKey()))
				{
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Linear search that returns the first mapping with the given attribute name, or null.
		/// </summary>
		private static AttrSQLMapping tryFind(AttrsSQLMapping asms, string name)
		{
			int i;
			
			for (i = 0; i < asms.size(); ++ i)
			{
				AttrSQLMapping mapping = asms.get(i);
				
				if (StringImpl.equals(mapping.getAttrName(), name))
				{
					return mapping;
				}
			}
			
			return null;
		}
		
		/// <summary>
		/// Stores a copy of the base entity renamed to the new name in the ER definitions and
		/// stores the filter mapping in the SQL entities.
		/// </summary>
		private static MetadataMainDialogState rebuildODDlSchema(MetadataMainDialogState state, string name, Entity baseEntity, EntitySQLMapping baseMapping)
		{
			ERSchema erSchema = state.getEr();
			EntityDefs entityDefs = erSchema.getEntities();
			SQLMapping sqlMapping = state.getMapping();
			EntitiesSQLMapping entitiesSQLMapping = sqlMapping.getEntities();
			baseEntity = baseEntity.setEntityName(name);
			entityDefs = entityDefs.put(baseEntity);
			erSchema = erSchema.setEntities(entityDefs);
			entitiesSQLMapping = entitiesSQLMapping.put(baseMapping);
			sqlMapping = sqlMapping.setEntities(entitiesSQLMapping);
			state = state.setMapping(sqlMapping);
			state = state.setEr(erSchema);
			return state;
		}
		
		/// <summary>
		/// The new mapping shares the base's attributes, primary-key columns, user-defined columns
		/// and driver; only its name and its table definition, now an EntWithFilter over the base,
		/// differ.
		/// </summary>
		private static EntitySQLMapping convertToFilterEnt(EntitySQLMapping baseMapping, FilterEnt filterEnt)
		{
			BaseEntFilter baseEntFilter = BaseEntFilter.create(filterEnt.getBaseName(), filterEnt.getFilterExpr());
			EntWithFilter entWithFilter = EntWithFilter.create(filterEnt.getName(), baseEntFilter);
			return EntitySQLMapping.create(filterEnt.getName(), SQLTableDef.createEntWithFilter(entWithFilter), baseMapping.getAttrs(), baseMapping.getPkCols(), baseMapping.getUserDefCols(), baseMapping.getDriver());
		}
	}
}
