/*
 * Runs the commands of the union dialog's first step. Each handler takes the step state, reassigns
 * it through setters and returns the resulting state. createInvoke runs one command through an
 * invoker and then forwards any external commands it collected. Adding entities to the union gives
 * each one a unique key and fills in its columns from the ER schema and the SQL mapping. The add,
 * remove and name handlers end in validate, which keeps the shared step error table in step with
 * the state. Each error header is added only when it is absent and removed once its condition no
 * longer holds.
 */
#pragma warning disable 1591

namespace genrap.ui.appLogic.mgrs.dialogs.union.nianio
{
using StringBuffer = System.Text.StringBuilder;
using UnionFirstStepCmd = genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd;
using UnionFirstStepCmdNianioMMFunc = genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.NianioMMFunc;
using UnionFirstStepCmdInvokerST = genrap.ui.appLogic.mgrs.types.UnionFirstStepCmd.InvokerST;
using UnionSelectedEntity = genrap.ui.appLogic.mgrs.types.UnionSelectedEntity;
using UnionEntities = genrap.ui.appLogic.mgrs.types.UnionEntities;
using UnionEntity = genrap.ui.appLogic.mgrs.types.UnionEntity;
using UnionErrorHeader = genrap.ui.appLogic.mgrs.types.UnionErrorHeader;
using UnionErrorTable = genrap.ui.appLogic.mgrs.types.UnionErrorTable;
using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using EntityDefs = genrap.odl.intf.types.erschema.EntityDefs;
using Entity = genrap.odl.intf.types.erschema.Entity;
using FunctionDefs = genrap.odl.intf.types.erschema.FunctionDefs;
using SQLMapping = genrap.odl.intf.types.erschema.SQLMapping;
using EntitySQLMapping = genrap.odl.intf.types.erschema.EntitySQLMapping;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
using AttrSQLMapping = genrap.odl.intf.types.erschema.AttrSQLMapping;
using AttrsSQLMapping = genrap.odl.intf.types.erschema.AttrsSQLMapping;
using UnionFirstStepState = genrap.ui.appLogic.mgrs.types.UnionFirstStepState;
using UnionFirstStepExtCmds = genrap.ui.appLogic.mgrs.types.UnionFirstStepExtCmds;
using UnionEntityColumn = genrap.ui.appLogic.mgrs.types.UnionEntityColumn;
using UnionEntityColumns = genrap.ui.appLogic.mgrs.types.UnionEntityColumns;
using MultiKind = genrap.ui.appLogic.mgrs.types.MultiKind;
using UFNames = genrap.ufn.intf.types.UFNames;
using UFAttrDictDict = genrap.ufn.intf.types.UFAttrDictDict;
using UFAttrDict = genrap.ufn.intf.types.UFAttrDict;
using UFEntityArray = genrap.ufn.intf.types.UFEntityArray;
using ErrStatics = ocean.common.Err;
using UnionExtCmd = genrap.ui.appLogic.mgrs.types.UnionExtCmd;
using UnionExtCmds = genrap.ui.appLogic.mgrs.types.UnionExtCmds;
using UnionNianioHelperFunc = genrap.ui.appLogic.mgrs.dialogs.union.helpers.UnionNianioHelperFunc;

/// <summary>
/// Handler set for UnionFirstStepCmd. A fresh instance is wrapped by the invoker for each command
/// in createInvoke.
/// </summary>
public class UnionFirstStepCommandInvoker : UnionFirstStepCmdNianioMMFunc
{
	/// <summary>
	/// Order matters here: the command is invoked first, its external commands are then posted to
	/// the deliverer, and only after that is the updated state returned.
	/// </summary>
	public static UnionFirstStepState createInvoke(UnionFirstStepState state, UnionFirstStepCmd value, UnionExtCmds.AccIntfFunc deliverer)
	{
		UnionFirstStepCmdInvokerST cmd_invoker = UnionFirstStepCmdInvokerST.create(state, new genrap.ui.appLogic.mgrs.dialogs.union.nianio.UnionFirstStepCommandInvoker());
		cmd_invoker.getIntf().invoke(value);
		invokeFirstStepExternal(deliverer, cmd_invoker.getExternalCmds());
		return cmd_invoker.getResult();
	}
	
	
	/// <summary>
	/// Wraps each collected first-step external command as a UnionExtCmd and posts them in list
	/// order. An empty list posts nothing.
	/// </summary>
	private static void invokeFirstStepExternal(UnionExtCmds.AccIntfFunc deliverer, UnionFirstStepExtCmds result)
	{
		for (int i = 0; i < result.size(); i++)
		{
			deliverer.post(UnionExtCmd.createFirstStepExtCmd(result.get(i)));
		}
		
	}
	
	/// <summary>
	/// Validating right after the name is stored refreshes the empty-name and existing-name errors
	/// at once. Outside edit mode only, since validate skips the name check in edit mode.
	/// </summary>
	public virtual UnionFirstStepState setNameCmd(UnionFirstStepState state, string name, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		state = state.setName(name);
		return this.validate(state);
	}
	
	
	/// <summary>
	/// Changes only the multi-kind. No validation runs, so the error table is left as it was.
	/// </summary>
	public virtual UnionFirstStepState setDistinctCmd(UnionFirstStepState state, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		state = state.setMultiKind(MultiKind.createDistinct());
		UnionFirstStepState result = state;
		
		return result;
	}
	
	public virtual UnionFirstStepState setAllCmd(UnionFirstStepState state, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		state = state.setMultiKind(MultiKind.createAll());
		UnionFirstStepState result = state;
		
		return result;
	}
	
	/// <summary>
	/// Selection in the available list and in the union list are kept exclusive: the union
	/// selection is cleared before the available one is set.
	/// </summary>
	public virtual UnionFirstStepState setSelectedAvailableCmd(UnionFirstStepState unionFirstStepState, UnionSelectedEntity selected, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		unionFirstStepState = unionFirstStepState.setSelectedUnion(UnionSelectedEntity.createNone());
		UnionFirstStepState result = unionFirstStepState.setSelectedAvailable(selected);
		
		return result;
	}
	
	/// <summary>
	/// Mirror of setSelectedAvailableCmd: the available selection is cleared first.
	/// </summary>
	public virtual UnionFirstStepState setSelectedUnionCmd(UnionFirstStepState unionFirstStepState, UnionSelectedEntity selected, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		unionFirstStepState = unionFirstStepState.setSelectedAvailable(UnionSelectedEntity.createNone());
		UnionFirstStepState result = unionFirstStepState.setSelectedUnion(selected);
		
		return result;
	}
	
	/// <summary>
	/// When the available selection is None, tryGetSelectedDataSet gives null and only validation
	/// runs. The available list is written back unchanged, so the chosen entity stays available;
	/// adding it again produces a new entry under a suffixed key.
	/// </summary>
	public virtual UnionFirstStepState addButtonPressedCmd(UnionFirstStepState unionFirstStepState, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		UnionEntity ent = this.tryGetSelectedDataSet(unionFirstStepState.getSelectedAvailable());
		if (ent != null)
		{
			UnionEntities available = unionFirstStepState.getAvailable();
			UnionEntities union = unionFirstStepState.getUnion();
			
			ent = this.setUniqueKey(union, ent);
			ent = this.setColumns(unionFirstStepState, ent);
			union = union.put(ent);
			
			unionFirstStepState = unionFirstStepState.setAvailable(available);
			unionFirstStepState = unionFirstStepState.setUnion(union);
		}
		
		return this.validate(unionFirstStepState);
	}
	
	
	/// <summary>
	/// Returns a copy-through of the entity whose key is made unique against the entities already
	/// in the union.
	/// </summary>
	private UnionEntity setUniqueKey(UnionEntities union, UnionEntity selected)
	{
		string key = this.getKey(union, selected.getEntName());
		selected = selected.setKey(key);
		UnionEntity result = selected;
		
		return result;
	}
	
	/// <summary>
	/// Appends a counter to the original name, not to the previous attempt. Example: with "Orders"
	/// and "Orders1" in the union, "Orders" is taken, "Orders1" is taken, and "Orders2" is
	/// returned. A name not yet present is returned as is.
	/// </summary>
	private string getKey(UnionEntities ents, string entName)
	{
		string _name = entName;
		int i;
		
		if (ents.tryGet(entName) == null)
		{
			return entName;
		}
		
		i = 1;
		while (ents.tryGet(entName) != null)
		{
			entName = _name + i;
			i++;
		}
		string result = entName;
		
		return result;
	}

	/// <summary>
	/// Columns are built only when the entity has none, so columns already set are kept. The entity
	/// must be found in the ER schema and in the SQL mapping; both lookups are checked with
	/// ErrStatics.errN before use.
	/// </summary>
	private UnionEntity setColumns(UnionFirstStepState state, UnionEntity selected)
	{
		if (selected.getCols().size() <= 0)
		{
			ODDLSchema schema = state.getSchema();
			EntityDefs entities = schema.getEr().getEntities();
			Entity ent = entities.tryGet(selected.getEntName());
			ErrStatics.errN(ent);
			
			EntitySQLMapping sqlMapping = this.tryGetSqlMapping(schema.getMapping(), selected.getEntName());
			ErrStatics.errN(sqlMapping);
			
			selected = selected.setCols(this.getUnionColumns(ent, state, selected.getEntName(), sqlMapping));
		}
		UnionEntity result = selected;
		
		return result;
	}

	/// <summary>
	/// For an SQL mapping, the entity's mapping is looked up by key and may be null. For an XML
	/// mapping, null is returned. Any other mapping kind throws through ErrStatics.errM.
	/// </summary>
	private EntitySQLMapping tryGetSqlMapping(genrap.odl.intf.types.erschema.Mapping mapping, string entKey)
	{
		EntitySQLMapping result;
		
		if (mapping.isSql())
		{
			result = mapping.asSql().getEntities().tryGet(entKey);
		}
		else if (mapping.isXml())
		{
			result = null;
		}
		else
		{
			throw ErrStatics.errM(mapping);
		}
		
		return result;
	}

	/// <summary>
	/// In user mode the entity is first cut down to the attributes listed for it in the UF
	/// attribute dictionary. Every remaining attribute becomes one column, in getAll order,
	/// carrying its name, its attribute type and the SQL type from its attribute mapping. That
	/// mapping is required for each attribute.
	/// </summary>
	private UnionEntityColumns getUnionColumns(Entity ent, UnionFirstStepState state, string entKey, EntitySQLMapping sqlMapping)
	{
		UnionEntityColumns result = UnionEntityColumns.EMPTY;
		
		if (state.getIsUserMode())
		{
			UFNames ufNames = state.getUfnNames();
			UFAttrDictDict ufAttrsByName = ufNames.getAttr().getByEntAttr();
			UFAttrDict ufattrs = ufAttrsByName.tryGet(entKey);
			
			ent = cropEntAttrsToUF(ent, ufattrs);
		}
		
		
		RecAttrType.Entry[] attributes = ent.getAttr().getAll();
		AttrsSQLMapping sqlMappingAttrs = sqlMapping.getAttrs();
		
		for (int attributes_i = 0; attributes_i < attributes.Length; attributes_i++)
		{
			RecAttrType.Entry attribute = attributes[attributes_i];
			ErrStatics.errN(attribute);
			
			AttrSQLMapping attrSQLMapping = sqlMappingAttrs.tryGet(attribute.key);
			ErrStatics.errN(attrSQLMapping);
			
			result = result.add(UnionEntityColumn.create(attribute.key, attribute.value.getType(), attrSQLMapping.getSqlType()));
		}
		
		return result;
	}

	/// <summary>
	/// A missing dictionary leaves the entity with no attributes. Otherwise, attributes whose key
	/// is absent from the dictionary are removed. The loop walks the array taken before any removal
	/// while removing from recAttrs, so each original attribute is checked exactly once. A null
	/// entry throws.
	/// </summary>
	private static Entity cropEntAttrsToUF(Entity ent, UFAttrDict ufattrsOrNull)
	{
		if (ufattrsOrNull == null)
		{
			ent = ent.setAttr(RecAttrType.EMPTY);
		}
		else
		{
			RecAttrType recAttrs = ent.getAttr();
			RecAttrType.Entry[] all = recAttrs.getAll();
			
			
			int i = 0;
			while (i < all.Length)
			{
				RecAttrType.Entry elem = all[i];
				
				if (elem == null)
				{
					throw ErrStatics.err();
				}
				
				string key = elem.key;
				
				if (ufattrsOrNull.tryGet(key) == null)
				{
					recAttrs = recAttrs.remove(key);
				}
				
				i = i + 1;
			}
			ent = ent.setAttr(recAttrs);
		}
		return ent;
	}

	/// <summary>
	/// Chooses what to select once the given entity leaves the list, matching by key. The previous
	/// entry is preferred; the next one is used only when the entity is first. Example: for [A, B,
	/// C], removing A selects B and removing C selects B. A single-element list, or a key that is
	/// not found, gives None.
	/// </summary>
	private UnionSelectedEntity selectElem(UnionEntity[] ents, UnionEntity selected)
	{
		for (int ents_i = 0; ents_i < ents.Length; ents_i++)
		{
			UnionEntity elem = ents[ents_i];
			ErrStatics.errN(elem);
			
			if (elem.getKey().Equals(selected.getKey()))
			{
				if (ents_i != 0)
				{
					UnionEntity prev = ents[ents_i - 1];
					ErrStatics.errN(prev);
					
					return UnionSelectedEntity.createDataSet(prev);
				}
				else if (ents_i != ents.Length - 1)
				{
					UnionEntity next = ents[ents_i + 1];
					ErrStatics.errN(next);
					
					return UnionSelectedEntity.createDataSet(next);
				}
			}
		}
		return UnionSelectedEntity.createNone();
	}
	
	
	private UnionEntity tryGetSelectedDataSet(UnionSelectedEntity dataSet)
	{
		UnionEntity result;
		
		if (dataSet.isDataSet())
		{
			result = dataSet.asDataSet();
		}
		else if (dataSet.isNone())
		{
			result = null;
		}
		else
		{
			throw ErrStatics.errM(dataSet);
		}
		
		return result;
	}

	/// <summary>
	/// The new selection is computed before the removal because selectElem needs the entity's
	/// position in the current list. The unknown-dataset error for the removed entity's name is
	/// dropped before revalidation.
	/// </summary>
	public virtual UnionFirstStepState removeButtonPressedCmd(UnionFirstStepState state, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		UnionEntity ent = this.tryGetSelectedDataSet(state.getSelectedUnion());
		if (ent != null)
		{
			UnionEntities union = state.getUnion();
			
			state = state.setSelectedUnion(this.selectElem(union.getAll(), ent));
			union = union.remove(ent.getKey());
			
			state = state.setUnion(union);
			
			UnionErrorTable errors = state.getStepErrors();
			errors = this.removeFromUnknownDatasetErrors(errors, ent.getEntName());
			state = state.setStepErrors(errors);
		}
		
		return this.validate(state);
	}
	
	
	/// <summary>
	/// find returns -1 when the header is absent, and in that case the table is returned unchanged.
	/// Otherwise one matching entry is removed.
	/// </summary>
	private UnionErrorTable removeFromUnknownDatasetErrors(UnionErrorTable errors, string name)
	{
		UnionErrorTable result;
		int unknownDatasetIdx = errors.find(UnionErrorHeader.createUnknownDataset(name));
		
		if (unknownDatasetIdx != -1)
		{
			result = errors.remove(unknownDatasetIdx);
		}
		else
		{
			result = errors;
		}
		
		return result;
	}

	/// <summary>
	/// Adds every available entity to the union. Keys are checked against the union as it grows, so
	/// two entities with the same name become Name and Name1. The available list is not changed.
	/// </summary>
	public virtual UnionFirstStepState addAllButtonPressedCmd(UnionFirstStepState unionFirstStepState, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		UnionEntity[] ents = unionFirstStepState.getAvailable().getAll();
		UnionEntities union = unionFirstStepState.getUnion();
		
		for (int ents_i = 0; ents_i < ents.Length; ents_i++)
		{
			UnionEntity ent = ents[ents_i];
			ErrStatics.errN(ent);
			
			ent = this.setUniqueKey(union, ent);
			ent = this.setColumns(unionFirstStepState, ent);
			union = union.put(ent);
		}
		
		unionFirstStepState = unionFirstStepState.setUnion(union);
		return this.validate(unionFirstStepState);
	}
	
	
	/// <summary>
	/// Drops the unknown-dataset error of every entity currently in the union before emptying it.
	/// validate then adds the empty-datasets error.
	/// </summary>
	public virtual UnionFirstStepState removeAllButtonPressedCmd(UnionFirstStepState state, UnionFirstStepExtCmds.AccIntfFunc deliverer)
	{
		UnionErrorTable errors = state.getStepErrors();
		errors = this.removeAllFromUnknownDatasetErrors(errors, state.getUnion().getAll());
		
		state = state.setStepErrors(errors);
		state = state.setUnion(UnionEntities.EMPTY);
		return this.validate(state);
	}
	
	/// <summary>
	/// Each entity removes at most one matching unknown-dataset entry.
	/// </summary>
	private UnionErrorTable removeAllFromUnknownDatasetErrors(UnionErrorTable errors, UnionEntity[] ents)
	{
		for (int ents_i = 0; ents_i < ents.Length; ents_i++)
		{
			UnionEntity ent = ents[ents_i];
			ErrStatics.errN(ent);
			
			int unknownDatasetIdx = errors.find(UnionErrorHeader.createUnknownDataset(ent.getEntName()));
			if (unknownDatasetIdx != -1)
			{
				errors = errors.remove(unknownDatasetIdx);
			}
		}
		
		UnionErrorTable result = errors;
		
		return result;
	}

	/// <summary>
	/// Runs the checks in order: name (skipped in edit mode), schema consistency, then a non-empty
	/// union. Each check reads the step errors and writes them back into the state.
	/// </summary>
	private UnionFirstStepState validate(UnionFirstStepState state)
	{
		if (!state.getIsEdit())
		{
			state = this.validateNameField(state);
		}
		state = this.validateSchema(state);
		state = this.validateDataSets(state);
		
		return state;
	}

	/// <summary>
	/// Skipped for an empty union, and then the schema errors are left as they were. The first
	/// union entity is the reference, and an SQL mapping is required. When the first entity is
	/// unknown, its error is added and no comparison runs, so any different-schema error stays
	/// unchanged.
	/// </summary>
	private UnionFirstStepState validateSchema(UnionFirstStepState state)
	{
		if (state.getUnion().size() > 0)
		{
			ODDLSchema schema = state.getSchema();
			ERSchema er = schema.getEr();
			EntityDefs entities = er.getEntities();
			SQLMapping sqlMapping = UnionNianioHelperFunc.tryGetSqlMapping(schema.getMapping());
			ErrStatics.errN(sqlMapping);
			
			genrap.odl.intf.types.erschema.EntitiesSQLMapping sqlEntities = sqlMapping.getEntities();
			UnionErrorTable errors = state.getStepErrors();
			
			UnionEntity[] ents = state.getUnion().getAll();
			
			UnionEntity firstEnt = ents[0];
			ErrStatics.errN(firstEnt);
			
			Entity firstEntErSchema = entities.tryGet(firstEnt.getEntName());
			
			int unknownDatasetIdx = errors.find(UnionErrorHeader.createUnknownDataset(firstEnt.getEntName()));
			if (firstEntErSchema == null)
			{
				if (unknownDatasetIdx == -1)
				{
					errors = errors.add(UnionErrorHeader.createUnknownDataset(firstEnt.getEntName()));
				}
			}
			else
			{
				if (unknownDatasetIdx != -1)
				{
					errors = errors.remove(unknownDatasetIdx);
				}
				
				// Reached only when the first entity exists in the ER schema.
				errors = this.haveEntsTheSameSchema(entities, sqlEntities, ents, firstEntErSchema, errors);
			}
			
			state = state.setStepErrors(errors);
		}
		return state;
	}

	/// <summary>
	/// Compares each later entity with the first one. The first unknown entity adds its error and
	/// returns at once, leaving the different-schema error untouched for that pass.
	/// </summary>
	private UnionErrorTable haveEntsTheSameSchema(EntityDefs entities, genrap.odl.intf.types.erschema.EntitiesSQLMapping sqlEntities, UnionEntity[] ents, Entity ent1, UnionErrorTable errors)
	{
		int diffrentSchemaIdx = errors.find(UnionErrorHeader.createDiffrentSchema());
		bool sameSchema = true;
		
		for (int ents_i = 1; ents_i < ents.Length; ents_i++)
		{
			UnionEntity ent2 = ents[ents_i];
			ErrStatics.errN(ent2);
			
			Entity er_ent2 = entities.tryGet(ent2.getEntName());
			int unknownDatasetIdx = errors.find(UnionErrorHeader.createUnknownDataset(ent2.getEntName()));
			if (er_ent2 == null)
			{
				if (unknownDatasetIdx == -1)
				{
					errors = errors.add(UnionErrorHeader.createUnknownDataset(ent2.getEntName()));
				}
				
				return errors;
			}
			else
			{
				if (unknownDatasetIdx != -1)
				{
					errors = errors.remove(unknownDatasetIdx);
				}
			}
			
			if (!UnionNianioHelperFunc.isTheSameEnt(ent1, er_ent2))
			{
				sameSchema = false;
				if (errors.find(UnionErrorHeader.createDiffrentSchema()) == -1)
				{
					errors = errors.add(UnionErrorHeader.createDiffrentSchema());
				}
			}
		}
		// The index is looked up again because adds and removes inside the loop can shift
		// positions in the table.
		diffrentSchemaIdx = errors.find(UnionErrorHeader.createDiffrentSchema());
		// The different-schema error is cleared only when every compared entity matched the
		// reference.
		if (sameSchema && diffrentSchemaIdx != -1)
		{
			errors = errors.remove(diffrentSchemaIdx);
		}
		
		return errors;
	}

	/// <summary>
	/// An empty name ensures the empty-name error and drops the existing-name error. A non-empty
	/// name drops the empty-name error and adds or removes the existing-name error according to
	/// isUniqueName. Both indices are taken before any change.
	/// </summary>
	private UnionFirstStepState validateNameField(UnionFirstStepState state)
	{
		string name = state.getName();
		UnionErrorTable errors = state.getStepErrors();
		
		int alreadyThereIsEmptyNameErr = errors.find(UnionErrorHeader.createEmptyName());
		int alreadyThereIsExistingNameErr = errors.find(UnionErrorHeader.createExistingName());
		
		if (name.Equals(""))
		{
			if (alreadyThereIsEmptyNameErr == -1)
			{
				errors = errors.add(UnionErrorHeader.createEmptyName());
			}
			if (alreadyThereIsExistingNameErr != -1)
			{
				errors = errors.remove(alreadyThereIsExistingNameErr);
			}
		}
		else
		{
			if (alreadyThereIsEmptyNameErr != -1)
			{
				errors = errors.remove(alreadyThereIsEmptyNameErr);
			}
			if (!isUniqueName(state.getSchema().getEr(), state.getUfnNames(), name))
			{
				if (alreadyThereIsExistingNameErr == -1)
				{
					errors = errors.add(UnionErrorHeader.createExistingName());
				}
			}
			else if (alreadyThereIsExistingNameErr != -1)
			{
				errors = errors.remove(alreadyThereIsExistingNameErr);
			}
		}
		state = state.setStepErrors(errors);
		UnionFirstStepState result = state;
		
		return result;
	}

	/// <summary>
	/// A name counts as taken if it is an ER entity key, an ER function key, or names a non-empty
	/// list of UF entities. A null or empty UF list leaves it unique.
	/// </summary>
	private static bool isUniqueName(ERSchema er, UFNames ufNames, string name)
	{
		EntityDefs entities = er.getEntities();
		
		if (entities.hasKey(name))
		{
			return false;
		}
		FunctionDefs funcs = er.getFunctions();
		if (funcs.hasKey(name))
		{
			return false;
		}
		UFEntityArray ufEntities = ufNames.getEnt().getByName().tryGet(name);
		
		if (ufEntities == null || ufEntities.size() == 0)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Keeps exactly one empty-datasets error while the union is empty, and removes it once the
	/// union has at least one entity.
	/// </summary>
	private UnionFirstStepState validateDataSets(UnionFirstStepState state)
	{
		UnionErrorTable errors = state.getStepErrors();
		int alreadyThereIsEmptyDataSetErr = errors.find(UnionErrorHeader.createEmptyDatasets());
		if (state.getUnion().size() <= 0)
		{
			if (alreadyThereIsEmptyDataSetErr == -1)
			{
				errors = errors.add(UnionErrorHeader.createEmptyDatasets());
			}
		}
		else if (alreadyThereIsEmptyDataSetErr != -1)
		{
			errors = errors.remove(alreadyThereIsEmptyDataSetErr);
		}
		state = state.setStepErrors(errors);
		
		UnionFirstStepState result = state;
		
		return result;
	}
	
	
}


} // namespace nianio
