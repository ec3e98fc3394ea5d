/*
 * Adds, edits and removes union entities in the metadata editor's dialog state. Add and edit both
 * run tryDoShowDialog. It checks that the selected entity has visible columns, builds a
 * UnionOpKind, shows the union dialog and hands any result to execute. execute turns the result
 * into a UnionEnt, an entity definition and an SQL mapping, writes them into the ER schema and
 * mapping, and then registers a user-defined entity and its default UF names in the UF schema.
 * Each step reassigns what setters, puts and removes return, so callers must use the returned
 * state.
 */
namespace genrap.ui.appLogic.metadataEditor
{
	using System;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.expr;
	using ocean.common;
	using genrap.ui.appLogic.dialogs;
	using genrap.ui.appLogic.metadataEditor.types;
	using genrap.ui.appLogic.mgrs;
	using genrap.ui.appLogic.mgrs.dialogs.union.helpers;
	using genrap.ui.appLogic.mgrs.types;
	using genrap.ui.compLib.@base;
	using genrap.ui.framework;
	using genrap.ui.lang;
	using genrap.lang.helpers;
	using genrap.ufn;
	using genrap.ufn.helpers;
	using genrap.ufn.intf;
	using genrap.ufn.intf.types;
	using genrap.melvoro.factory;
	using genrap.melvoro.intf;
	using genrap.melvoro.types;
	using ocean.models;
	using ERSchema = genrap.ui.appLogic.metadataEditor.types.ERSchema;
	using EntityDefs = genrap.ui.appLogic.metadataEditor.types.EntityDefs;
	using Entity = genrap.ui.appLogic.metadataEditor.types.Entity;
	using RecAttrType = genrap.ui.appLogic.metadataEditor.types.RecAttrType;
	using AttrSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrSQLMapping;
	using AttrsSQLMapping = genrap.ui.appLogic.metadataEditor.types.AttrsSQLMapping;
	using EntitiesSQLMapping = genrap.ui.appLogic.metadataEditor.types.EntitiesSQLMapping;
	using EntitySQLMapping = genrap.ui.appLogic.metadataEditor.types.EntitySQLMapping;
	using FieldAttrType = genrap.ui.appLogic.metadataEditor.types.FieldAttrType;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using SQLMapping = genrap.ui.appLogic.metadataEditor.types.SQLMapping;

	public class MainDialogUnionEntHelper
	{
		/// <summary>
		/// Starts a new union whose initial member list holds only the selected entity.
		/// </summary>
		public static MetadataMainDialogState tryAddUnionEnt(MetadataMainDialogState state, ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model ufsConfM, bool userMode)
		{
			return tryDoShowDialog(state, pc, cFactory, dictionary, oddlM, ufsConfM, userMode, true);
		}

		/// <summary>
		/// Only works when the selected entity is already mapped to a union; otherwise the result
		/// is null.
		/// </summary>
		public static MetadataMainDialogState tryEditUnionEnt(MetadataMainDialogState state, ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model ufsConfM, bool userMode)
		{
			return tryDoShowDialog(state, pc, cFactory, dictionary, oddlM, ufsConfM, userMode, false);
		}

		/// <summary>
		/// Returns null when nothing is selected, when no attribute is visible, when edit finds no
		/// union mapping, or when the dialog ends with no result. Any other non-result outcome
		/// throws.
		/// </summary>
		private static MetadataMainDialogState tryDoShowDialog(MetadataMainDialogState state, ParentComp pc, CompsFactory cFactory, Dictionary dictionary, Model oddlM, Model ufsConfM, bool userMode, bool isAdd)
		{
			string selectedEntity = state.tryGetSelectedEntityName();
			if (selectedEntity == null)
			{
				return null;
			}
			// The schema is converted once from the state and reused for the column check, the
			// helper and the dialog.
			ODDLSchema oddlSchema = MetadataEditorHelper.convertToODDLSchema(state);
			if (hasColumns(selectedEntity, oddlSchema.getEr(), ufsConfM, state.getUfs()) == false)
			{
				MsgBox.show(pc, cFactory, MsgBoxIcon.createINFORMATION(), dictionary.get(TitleDictLabelKeys.getUnion()), dictionary.get(MessageDictLabelKeys.getUnionNoColumn()), ButtonsConsts.OK, MsgBoxButton.createOK(), dictionary);
				return null;
			}
			UnionOpKind kind;
			if (isAdd)
			{
				// For example, selecting "Orders" gives an add kind whose entity refs contain just
				// "Orders".
				kind = UnionOpKind.createAdd(EntityRefs.EMPTY.add(EntityRef.create(selectedEntity)));
			}
			else
			{
				UnionEnt unionEnt = MainDialogUnionEntHelper.tryGetUnionEnt(state.getMapping().getEntities(), selectedEntity);
				if (unionEnt == null)
				{
					return null;
				}
				kind = UnionOpKind.createEdit(unionEnt);
			}
			UnionEntitiesHelper helper = new UnionEntitiesHelper(oddlSchema, state.getUfs(), ufsConfM, userMode, oddlM, kind);
			UnionEntity[] entities = (UnionEntity[])helper.createEntities().get();
			// Computed from the helper's entity definitions and mappings for this kind, and passed
			// to the dialog alongside the candidate entities.
			UnionEntity[] exclEntities = UnionHelper.getUnionEnts(helper.getEntityDefs(oddlSchema), helper.getEntitiesMapping(oddlSchema), kind);
			UnionResultType ret = genrap.ui.appLogic.mgrs.dialogs.union.UnionDialog.show(pc, cFactory, dictionary, oddlSchema, state.getUfs(), kind, entities, exclEntities, userMode);
			if (ret.isResult())
			{
				return MainDialogUnionEntHelper.execute(state, ret.asResult(), isAdd);
			}
			else if (ret.isNone())
			{
			}
			else
			{
				throw Err.errM(ret);

			}
			return null;
		}

		/// <summary>
		/// Returns null when the entity has no mapping, or when it maps to a plain table name, a
		/// query or a filtered entity. A union mapping yields its UnionEnt, and any other table
		/// kind throws.
		/// </summary>
		private static UnionEnt tryGetUnionEnt(EntitiesSQLMapping entsSQLMapping, string ent)
		{
			EntitySQLMapping mapping = entsSQLMapping.tryGet(ent);
			if (mapping == null)
			{
				return null;
			}
			SQLTableDef sqlTable = mapping.getSqlTable();
			if (sqlTable.isSqlTableName() || sqlTable.isSqlQuery() || sqlTable.isEntWithFilter())
			{
				return null;
			}
			else if (sqlTable.isUnionEnt())
			{
				return sqlTable.asUnionEnt();
			}
			else
			{
				throw Err.errM(sqlTable);

			}
		}

		/// <summary>
		/// Checks each attribute against the view function for the user's privilege group and drops
		/// the ones that fail from a local copy. It is true if at least one attribute is left. The
		/// loop walks the collection taken from getAll before any removal. For example, an entity
		/// with three attributes that all fail the check ends with size 0, so the caller shows the
		/// no-column message.
		/// </summary>
		private static bool hasColumns(string ent, genrap.odl.intf.types.erschema.ERSchema er, Model ufsConfM, UFSchema ufs)
		{
			genrap.odl.intf.types.erschema.EntityDefs entityDefs = er.getEntities();
			MelvoRoIntfFunc viewFunc = MelvoRoFactoryFunc.createMelvoRoIntf(UnionHelper.getUFNames(ufs), er, (UFSCompConfig)ufsConfM.get());
			PrivilegeGroup privGroup = UFNFactory.create().tryGetGroup(ufs.tryGetPrivileges());
			genrap.odl.intf.types.erschema.Entity entity = entityDefs.tryGet(ent);
			Err.errN(entity);
			genrap.odl.intf.types.erschema.RecAttrType attrs = entity.getAttr();
			foreach (genrap.odl.intf.types.erschema.RecAttrType.Entry attr in attrs.getAll())
			{
				Err.errN(attr);
				if (viewFunc.checkAttr(privGroup, EntityRef.create(ent), AttrRef.create(attr.key)) == false)
				{
					attrs = attrs.remove(attr.key);
				}
			}
			return attrs.size() > 0;
		}

		/// <summary>
		/// The ER schema and mapping are rebuilt before the UF schema is changed. This is because
		/// addToUfn reads the relations from the updated ER schema when it updates favorites.
		/// </summary>
		private static MetadataMainDialogState execute(MetadataMainDialogState state, UnionResult result, bool isAdd)
		{
			UnionEnt unionEnt = UnionMgr.createUnionEnt(result);
			EntitySQLMapping esm = MainDialogUnionEntHelper.createESM(unionEnt, result);
			state = MainDialogUnionEntHelper.rebuildODDLSchema(state, result.getEntName(), MainDialogUnionEntHelper.getEntity(result), esm, isAdd);
			return MainDialogUnionEntHelper.addToUfn(state, unionEnt, result);
		}

		private static MetadataMainDialogState addToUfn(MetadataMainDialogState state, UnionEnt unionEnt, UnionResult result)
		{
			SPResultColArray resultCols = UnionMgr.createSPResultColArray(result);
			UFSchema ufs = state.getUfs();

			// The user-defined entity takes the union's name, the result columns as its result
			// definition, the default driver and no function parameters.
			UFUserDefEnt newUserDefEnt = UFUserDefEnt.create(unionEnt.getEntName(), SPResultDef.create(resultCols), EntKind.createUnionEnt(unionEnt), SQLTableDriver.createDefault(), (FunctionParams)null);
			UFNIntf ufnIntf = UFNFactory.create();
			ufs = ufnIntf.updateFavoritesForUserDefEnt(ufs, newUserDefEnt, state.getEr().getRels());
			// Replaces an existing user-defined entity of the same name, or appends one, so
			// editing does not create duplicates.
			ufs = ufs.setUserDefEnts(MainDialogUnionEntHelper.change(ufs.getUserDefEnts(), newUserDefEnt));
			ufs = MainDialogUnionEntHelper.setUFName(ufnIntf, ufs, result);
			return state.setUfs(ufs);
		}

		/// <summary>
		/// Sets a default UF name, format and fields for each element in turn. The names are read
		/// again on every pass, because the previous setUFName call returns a schema whose names
		/// may have changed.
		/// </summary>
		private static UFSchema setUFName(UFNIntf ufnIntf, UFSchema ufs, UnionResult result)
		{
			UFSchemaElems elems = MainDialogUnionEntHelper.createUFSchemaElems(result);
			for (int i = 0; i < elems.size(); ++i)
			{
				UFNames names = ufs.getNames();
				UFSchemaElem elem = elems.get(i);
				UFName name = UFNHelpers.getDefaultUFName(elem);
				ExprFormat format = ufnIntf.getUFFormat(names, elem);
				DefaultFields fields = UFNHelpers.getEntityUFFields(names, elem);
				ufs = ufnIntf.setUFName(ufs, elem, name, format, fields);
			}
			return ufs;
		}

		/// <summary>
		/// The entity element comes first, followed by one attribute element per column in column
		/// order. For example, union "U" with columns a and b yields U, U.a, U.b.
		/// </summary>
		private static UFSchemaElems createUFSchemaElems(UnionResult unionEnt)
		{
			UFSchemaElems elems = UFSchemaElems.EMPTY;
			elems = elems.add(UFSchemaElem.createEntity(EntityRef.create(unionEnt.getEntName())));
			UnionColumnsResult columnsResult = unionEnt.getColumns();
			for (int i = 0; i < columnsResult.size(); ++i)
			{
				string columnName = columnsResult.get(i).getColumn().getColName();
				elems = elems.add(UFSchemaElem.createAttr(EntityAttrRef.create(EntityRef.create(unionEnt.getEntName()), AttrRef.create(columnName))));
			}
			return elems;
		}

		/// <summary>
		/// The first entry whose name matches exactly is overwritten at its index. If none matches,
		/// the new entry is appended at the end.
		/// </summary>
		private static UFUserDefEntArray change(UFUserDefEntArray userDefEnts, UFUserDefEnt userDefEnt)
		{
			string name = userDefEnt.getName();
			for (int i = 0; i < userDefEnts.size(); ++i)
			{
				if (userDefEnts.get(i).getName().Equals(name))
				{
					return userDefEnts.put(i, userDefEnt);
				}
			}
			return userDefEnts.add(userDefEnt);
		}

		/// <summary>
		/// For edit, the old entry under this name is removed from both the entity definitions and
		/// the SQL mapping before the new one is put. The entity is renamed to the given name
		/// before insertion.
		/// </summary>
		private static MetadataMainDialogState rebuildODDLSchema(MetadataMainDialogState state, string name, Entity entity, EntitySQLMapping mapping, bool isAdd)
		{
			ERSchema er = state.getEr();
			EntityDefs entityDefs = er.getEntities();
			SQLMapping sqlMapping = state.getMapping();
			EntitiesSQLMapping entSQLMapping = sqlMapping.getEntities();

			if (isAdd == false)
			{
				entityDefs = entityDefs.remove(name);
			}
			entity = entity.setEntityName(name);
			entityDefs = entityDefs.put(entity);
			er = er.setEntities(entityDefs);

			if (isAdd == false)
			{
				entSQLMapping = entSQLMapping.remove(name);
			}
			entSQLMapping = entSQLMapping.put(mapping);
			sqlMapping = sqlMapping.setEntities(entSQLMapping);

			state = state.setMapping(sqlMapping);
			state = state.setEr(er);
			return state;
		}

		/// <summary>
		/// Every union column becomes a field attribute of the same name and type, in column order.
		/// </summary>
		private static Entity getEntity(UnionResult result)
		{
			RecAttrType attrs = RecAttrType.EMPTY;
			UnionColumnsResult columns = result.getColumns();
			for (int i = 0; i < columns.size(); ++i)
			{
				UnionColumn column = columns.get(i).getColumn();
				FieldAttrType fAttr = FieldAttrType.create(column.getColName(), column.getColType(), false);
				attrs = attrs.add(fAttr);
			}
			return Entity.create(result.getEntName(), attrs, false);
		}

		private static EntitySQLMapping createESM(UnionEnt unionEnt, UnionResult result)
		{
			SQLTableDef sqlTable = SQLTableDef.createUnionEnt(unionEnt);
			AttrsSQLMapping attrs = createAttrsSQLMapping(result);
			// Only columns flagged as primary key are included, so a union with no flagged column
			// gets an empty PK list.
			PKColumns pkColumns = createPKColumns(result);
			return EntitySQLMapping.create(unionEnt.getEntName(), sqlTable, attrs, pkColumns, true, SQLTableDriver.createDefault());
		}

		private static PKColumns createPKColumns(UnionResult result)
		{
			PKColumns pkColumns = PKColumns.EMPTY;
			UnionColumnsResult columns = result.getColumns();
			for (int i = 0; i < columns.size(); ++i)
			{
				UnionColumn column = columns.get(i).getColumn();
				if (column.getIsPK())
				{
					pkColumns = pkColumns.add(PKColumn.create(AttrRef.create(column.getColName()), column.getColType(), column.getColSqlType()));
				}
			}
			return pkColumns;
		}

		private static AttrsSQLMapping createAttrsSQLMapping(UnionResult result)
		{
			AttrsSQLMapping attrsSQLMapping = AttrsSQLMapping.EMPTY;
			for (int i = 0; i < result.getColumns().size(); ++i)
			{
				UnionColumn column = result.getColumns().get(i).getColumn();
				// The SQL expression is the column name wrapped in double quotes, and the loop
				// index is its position. For example, column Total at index 2 maps to "Total" with
				// position 2.
				attrsSQLMapping = attrsSQLMapping.add(AttrSQLMapping.create(column.getColName(), "\"" + column.getColName() + "\"", column.getColSqlType(), new java.lang.Integer(i)));
			}
			return attrsSQLMapping;
		}

		/// <summary>
		/// Removes the named entity from the entity definitions and the SQL mapping, then removes
		/// its user-defined entity from the UF schema. Each change is stored back into the state
		/// before the next one reads it.
		/// </summary>
		public static MetadataMainDialogState removeUnionEnt(MetadataMainDialogState state, string name)
		{
			ERSchema er = state.getEr();
			SQLMapping sqlMapping = state.getMapping();

			EntityDefs entityDefs = er.getEntities();
			entityDefs = entityDefs.remove(name);
			er = er.setEntities(entityDefs);
			state = state.setEr(er);

			EntitiesSQLMapping entSQLMapping = sqlMapping.getEntities();
			entSQLMapping = entSQLMapping.remove(name);
			sqlMapping = sqlMapping.setEntities(entSQLMapping);
			state = state.setMapping(sqlMapping);

			UFSchema ufs = state.getUfs();
			ufs = UFNFactory.create().removeUserDefEnt(ufs, name);
			state = state.setUfs(ufs);
			return state;
		}

	}

}
