/*
 * Handles the union-column dialog's commands as state transitions: each method takes the dialog
 * state, returns an updated state and posts view or result commands to the deliverer. initCmd
 * pushes every field to the view, edits to the name, type, key flag and selected columns change
 * the state, and closeCmd posts the outcome and then closes the dialog. Name and selection edits
 * end in validate, which rebuilds the error table and enables OK only when that table is empty;
 * setTypeCmd and setPrimaryKeyCmd do not revalidate.
 */
using System;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.mgrs.dialogs.union.helpers;
using genrap.ui.appLogic.mgrs.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.dialogs.union.nianio {
	
	public class UnionColumnCommandInvoker : UnionColumnCmd.NianioMMFunc {
			
		public virtual UnionColumnDialogState closeCmd(UnionColumnDialogState state, DialogResult result, UnionColumnExtCmds.AccIntfFunc deliverer) {
			if (result.isOK()) {	
				// The column's type comes from the selected columns through
				// UnionNianioHelperFunc.getType; the type held in the state is used only when no
				// column is selected.
				UnionColumn column = UnionColumn.create(state.getColName(), UnionNianioHelperFunc.getType(state.getSelectedCols(), state.getColType()), state.getColSqlType(), state.getIsPrimaryKey());
				UnionSelectedColumns selCols = state.getSelectedCols();
				UnionColumnResult res = UnionColumnResult.create(column, selCols);				
				deliverer.post(UnionColumnExtCmd.createCreateUnionColumnResult(UnionColumnResultType.createColumn(res)));
			}
			else if (result.isCANCEL()) {
				deliverer.post(UnionColumnExtCmd.createCreateUnionColumnResult(UnionColumnResultType.createNone()));
			}
			else {
				throw Err.errM(result);
			}
			
			// Posted after the result in both the OK and the cancel case, so the receiver gets the
			// outcome before the close.
			deliverer.post(UnionColumnExtCmd.createCloseDialogExtCmd());
			return state;
		}
		
		public virtual UnionColumnDialogState initCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer) {
			deliverer.post(UnionColumnExtCmd.createSetNameExtCmd(state.getColName()));
			deliverer.post(UnionColumnExtCmd.createSetTypeExtCmd(state.getColType()));
			deliverer.post(UnionColumnExtCmd.createSetPrimaryKeyExtCmd(state.getIsPrimaryKey()));
			deliverer.post(UnionColumnExtCmd.createSetSelectedColsExtCmd(state.getSelectedCols()));
			deliverer.post(UnionColumnExtCmd.createSetOkEnabledExtCmd(state.getOkEnabled()));
			// The header shows the errors held before validation runs at the end of this method,
			// and only the first of them.
			if (state.getErrors().size() == 0) {
				deliverer.post(UnionColumnExtCmd.createSetHeaderExtCmd(UnionColumnHeader.createNormal()));
			}
			else {
				deliverer.post(UnionColumnExtCmd.createSetHeaderExtCmd(UnionColumnHeader.createError(state.getErrors().get(0))));
			}
			return this.validate(state);
		}
		
		public virtual UnionColumnDialogState setNameCmd(UnionColumnDialogState state, string name, UnionColumnExtCmds.AccIntfFunc deliverer) {
			state = state.setColName(name);
			return this.validate(state);
		}
		
		public virtual UnionColumnDialogState setTypeCmd(UnionColumnDialogState state, DataType dataType, UnionColumnExtCmds.AccIntfFunc deliverer) {
			state = state.setColType(dataType);
			return state;
		}
		
		public virtual UnionColumnDialogState setPrimaryKeyCmd(UnionColumnDialogState state, UnionColumnExtCmds.AccIntfFunc deliverer) {
			bool isPrimaryKey = true;
			bool stateIsPrimaryKey = state.getIsPrimaryKey();
			// XOR with true flips the flag on each call: false becomes true and true becomes
			// false.
			state = state.setIsPrimaryKey(stateIsPrimaryKey ^ isPrimaryKey);
			return state;
		}
		
		public virtual UnionColumnDialogState setSelectedColsCmd(UnionColumnDialogState state, UnionSelectedColumn selectedColumn, bool first, UnionColumnExtCmds.AccIntfFunc deliverer) {
			UnionSelectedColumns newSelectedCols = state.getSelectedCols();
			// Removing by key first keeps at most one selected column per key; the put then stores
			// a fresh copy of the chosen column.
			newSelectedCols = newSelectedCols.remove(selectedColumn.getKey());
			newSelectedCols = newSelectedCols.put(UnionSelectedColumn.create((selectedColumn).getKey(), (selectedColumn).getEntName(), (selectedColumn).getColName(), (selectedColumn).getColType(), (selectedColumn).getColSqlType()));
			// Only a first selection triggers auto-matching: the chosen column's name from
			// UFNHelpers.getAttrUFName is used to pick same-named columns in the other entities.
			if (first) {
				newSelectedCols = this.matchColumnName(state.getCols().getAll(), newSelectedCols, UFNHelpers.getAttrUFName(state.getUfnNames(), (selectedColumn).getEntName(), (selectedColumn).getColName()), state.getUfnNames());
			}
			state = state.setSelectedCols(newSelectedCols);
			return this.validate(state);
		}
		
		/// <summary>
		/// Starts at index 1, so ents[0] is never changed; an entity with no match keeps whatever
		/// column it already had selected.
		/// </summary>
		private UnionSelectedColumns matchColumnName(UnionEntity[] ents, UnionSelectedColumns selectedCols, string colName, UFNames ufNames) {
			for (int entNo = 1; entNo < ents.Length; entNo++) {
				UnionEntity ent = ents[entNo];
				Err.errN(ent);
				UnionSelectedColumn matchedColumn = this.tryMatchColumnName(ent, colName, ufNames);
				
				if (matchedColumn != null) {
					selectedCols = selectedCols.remove(ent.getKey());
					selectedCols = selectedCols.put(matchedColumn);
				}
			}
			
			return selectedCols;
		}
		
		/// <summary>
		/// Compares trimmed names case-insensitively, so " Price" matches "price"; the first
		/// matching column in order wins, and null means none matched.
		/// </summary>
		private UnionSelectedColumn tryMatchColumnName(UnionEntity ent, string colName, UFNames ufNames) {
			string entKey = ent.getKey();
			string entName = ent.getEntName();
			UnionEntityColumns entCols = ent.getCols();
			
			for (int colNo = 0; colNo < entCols.size(); colNo++) {
				UnionEntityColumn entColumn = entCols.get(colNo);
				if (string.Equals(UFNHelpers.getAttrUFName(ufNames, entName, entColumn.getColName()).Trim(), colName.Trim(), StringComparison.OrdinalIgnoreCase)) {
					return UnionSelectedColumn.create(entKey, entName, entColumn.getColName(), entColumn.getColType(), entColumn.getColSqlType());
				}
			}		
			
			return null;
		}
		
		/// <summary>
		/// Name checks run before type checks, and OK is enabled exactly when both leave the error
		/// table empty.
		/// </summary>
		private UnionColumnDialogState validate(UnionColumnDialogState state) {
			state = this.validateName(state);
			state = this.validateRelatedColumnsType(state);
			
			if (state.getErrors().size() == 0) {
				state = state.setOkEnabled(true);
			}
			else {
				state = state.setOkEnabled(false);
			}
			
			return state;
		}
		
		private UnionColumnDialogState validateName(UnionColumnDialogState state) {
			string name = state.getColName();
			UnionColumnErrorTable errors = state.getErrors();
			// Positions are looked up once, before any change; -1 means the error is absent, and
			// adding only when absent keeps each error in the table at most once.
			int positionOfEN = errors.find(UnionColumnErrorHeader.createEmptyName());
			int positionOfEXN = errors.find(UnionColumnErrorHeader.createExistingName());
			
			// A name made only of spaces counts as empty here. The uniqueness check trims it.
			if (name.Trim().Equals("")) {
				if (positionOfEN == -1) {
					errors = errors.add(UnionColumnErrorHeader.createEmptyName());
				}
				if (positionOfEXN != -1) {
					errors = errors.remove(positionOfEXN);
				}
			}
			else {
				if (positionOfEN != -1) {
					errors = errors.remove(positionOfEN);
				}
				if (!this.isUniqueName(state.getUnionCols(), name)) {
					if (positionOfEXN == -1) {
						errors = errors.add(UnionColumnErrorHeader.createExistingName());
					}
				}
				else {
					if (positionOfEXN != -1) {
						errors = errors.remove(positionOfEXN);
					}
				}
			}
			
			state = state.setErrors(errors);
			return state;
		}
		
		private bool isUniqueName(UnionColumns columns, string name) {
			// The name counts as taken when tryGet finds a column under the trimmed name.
			UnionColumn column = columns.tryGet(name.Trim());
			
			if (column != null) {
				return false;
			}
			
			return true;
		}
		
		private UnionColumnDialogState validateRelatedColumnsType(UnionColumnDialogState state) {
			UnionSelectedColumns selectedCols = state.getSelectedCols();
			
			// With nothing selected, the check is skipped and any DifferentTypes error already in
			// the table stays.
			if (selectedCols.size() > 0) {
				bool hasEqualTypes = true;
				UnionColumnErrorTable errors = state.getErrors();
				hasEqualTypes = this.checkType(selectedCols.getAll());
				int hasDifferentTypes = errors.find(UnionColumnErrorHeader.createDifferentTypes());
				
				if (!hasEqualTypes) {
					if(hasDifferentTypes == -1) {
						errors = errors.add(UnionColumnErrorHeader.createDifferentTypes());
					}
				}
				else {
					if(hasDifferentTypes != -1) {
						errors = errors.remove(hasDifferentTypes);
					}
				}
				state = state.setErrors(errors);
			}
			
			return state;
		}

		/// <summary>
		/// Expects a non-empty array, which validateRelatedColumnsType ensures. Each column is
		/// compared with the first one, so for types [A, B, C] only the pairs A–B and A–C are
		/// checked.
		/// </summary>
		private bool checkType(UnionSelectedColumn[] selectedCols) {
			UnionSelectedColumn sc1 = selectedCols[0];
			Err.errN(sc1);
			DataType dataType = sc1.getColType();
			
			for (int i = 1; i < selectedCols.Length; i++) {
				UnionSelectedColumn sc = selectedCols[i];
				Err.errN(sc);
				if (!DatatypeComparator.isMatchingType(sc.getColType(), dataType)) {
					return false;
				}
			}

			return true;
		}
		
	}
	
}
