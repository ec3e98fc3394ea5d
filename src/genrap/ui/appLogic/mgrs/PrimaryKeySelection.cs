/*
 * Builds a panel for splitting a set of result columns into key columns and non-key columns, with
 * two lists, four move buttons, an optional rename box above each list and a checkbox that adds
 * each column's data type to its list label. All state lives in one SimpleModel holding a
 * PKColsInputs value: the columns with their key flags, the key count, the two list selections and
 * the display-type flag. Each widget reads that state through a FilterModel paired with a nested
 * Filter that projects one piece of it. Each widget writes back through a nested Proc or ArgProc
 * that builds a new PKColsInputs and sets it as a whole. The constructor must fill the model
 * before building the panel, and getResult reads the columns back out.
 */
using System;

using ocean.common;
using ocean.models;

using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;

using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.comps;
using genrap.lang.helpers;
using ListItem = genrap.ui.compLib.types.ListItem;

namespace genrap.ui.appLogic.mgrs
{
	public class PrimaryKeySelection
	{
		private readonly Dictionary dictionary;
		private readonly CompsFactory cf;

		/// <summary>
		/// Shared state for every nested filter and handler. Handlers never change it in place;
		/// they read it, derive a new PKColsInputs through its setters and set the result.
		/// </summary>
		private readonly SimpleModel pkColsSM;
		/// <summary>
		/// When true, createMainPanel puts a rename edit box above each list's label; otherwise
		/// only the labels are shown.
		/// </summary>
		private readonly Boolean editable;

		private readonly CompHandle mainPanelHandle;
		/// <summary>
		/// Starts as the empty proc and is replaced with the non-key list's focus transfer while
		/// createMainPanel runs.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

		public PrimaryKeySelection(CompsFactory cf, Dictionary dictionary, SPResultColArray cols, Boolean editable)
		{
			this.cf = cf;
			this.dictionary = dictionary;
			this.editable = editable;

			// The key count is computed from the column flags so that it agrees with them; the
			// list filters size their arrays from this count. This must run before
			// createMainPanel, because the panel's models and the shared list filter read
			// pkColsSM.
			this.pkColsSM = new SimpleModel(PKColsInputs.create(cols, true, this.countPKCols(cols), null, null));

			this.mainPanelHandle = this.createMainPanel();
		}

		/// <summary>
		/// Replaces the whole state with a freshly built value from the same create call the
		/// constructor uses, so the old columns, selections and renames are dropped rather than
		/// merged.
		/// </summary>
		public virtual void refreshCols(SPResultColArray cols)
		{
			this.pkColsSM.getSetter().run(PKColsInputs.create(cols, true, this.countPKCols(cols), null, null));
		}

		/// <summary>
		/// Counts the columns whose key flag is set; for flags [true, false, true] it returns 2.
		/// </summary>
		private Int32 countPKCols(SPResultColArray cols)
		{
			Int32 res = 0;
			for (Int32 i = 0; i < cols.size(); i++)
			{
				if (cols.get(i).getIsKeyCol())
				{
					res++;
				}
			}
			return res;
		}

		/// <summary>
		/// Grid placement: the non-key label (with an edit box above it when editable) goes
		/// top-left, the non-key list left, the buttons center, the key label (with its edit box)
		/// top-right, the key list right and the checkbox bottom-left. Both lists share one display
		/// filter.
		/// </summary>
		public virtual CompHandle createMainPanel()
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout());

			ListFilter displayFilter = new ListFilterBattery(this);

			CompHandle nonKeyColsLabel = this.cf.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getNonPrimaryKeyCols()));
			if (this.editable)
			{
				Panel nonPKLabelsPanel = FrameworkCreator.createPanel(new GridLayout());

				nonPKLabelsPanel.add(this.createNonKeyColEditPanel(panel), GridLayout.createLocation(GridLocation.createTop()));
				nonPKLabelsPanel.add(nonKeyColsLabel, GridLayout.createLocation(GridLocation.createBottom()));
				panel.add(nonPKLabelsPanel.getHandle(), GridLayout.createLocation(GridLocation.createTopLeft()));
			}
			else
			{
				panel.add(nonKeyColsLabel, GridLayout.createLocation(GridLocation.createTopLeft()));
			}

			CompHandle nonPrimaryKeyList = this.createNonPrimaryKeyList(displayFilter);
			// Callers can use getInitialFocusTransfer to put focus on the non-key list first.
			this.initialFocusTransfer = nonPrimaryKeyList.getFocusTransfer();
			panel.add(nonPrimaryKeyList, GridLayout.createLocation(GridLocation.createLeft()));

			panel.add(this.createButtonsPanel(), GridLayout.createLocation(GridLocation.createCenter()));

			CompHandle pkColsLabel = this.cf.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getPrimaryKeyCols()));
			if (this.editable)
			{
				Panel pkLabelsPanel = FrameworkCreator.createPanel(new GridLayout());

				pkLabelsPanel.add(this.createKeyColEditPanel(panel), GridLayout.createLocation(GridLocation.createTop()));
				pkLabelsPanel.add(pkColsLabel, GridLayout.createLocation(GridLocation.createBottom()));
				panel.add(pkLabelsPanel.getHandle(), GridLayout.createLocation(GridLocation.createTopRight()));
			}
			else
			{
				panel.add(pkColsLabel, GridLayout.createLocation(GridLocation.createTopRight()));
			}

			panel.add(this.createPrimaryKeyList(displayFilter), GridLayout.createLocation(GridLocation.createRight()));

			panel.add(this.createDisplayTypeOption(), GridLayout.createLocation(GridLocation.createBottomLeft()));

			return panel.getHandle();
		}

		public virtual Proc getInitialFocusTransfer()
		{
			return this.initialFocusTransfer;
		}

		public virtual CompHandle getMainPanelHandle()
		{
			return this.mainPanelHandle;
		}


		private CompHandle createNonKeyColEditPanel(Panel panel)
		{
			// The edit box shows the selected non-key column's name, or an empty string when
			// nothing is selected. Edits go to ProcSetSelectedCol with key false, and the box is
			// enabled only while a non-key column is selected.
			Model pkColsModel = new FilterModel(pkColsSM.getModel(), new PKColsToNonKeySelectedCol(this));
			DialogContent dialogContent = new DialogContent(new ConstModel(""), panel.getHandle());
			InputField input = InputField.createStr(pkColsModel, this.getSelectedColSetter(false), this.dictionary.get(LabelDictLabelKeys.getPrimaryKeyColName()), ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getColumnSubject()), this.dictionary), CharGraphicUnit.create(20), this.getSelectedNonPKEnabled(), ToStringFilterHelper.getFromAny(), dialogContent);
			CompHandle res = EditBox.create(this.cf, input);

			Panel regularPanel = FrameworkCreator.createPanel(new UniLayout(0, 0));
			regularPanel.add(res, ImmOption.createNone());
			return regularPanel.getHandle();
		}

		private CompHandle createKeyColEditPanel(Panel panel)
		{
			// Mirror of the non-key edit panel: it shows and renames the selected key column, and
			// is enabled only while a key column is selected.
			Model pkColsModel = new FilterModel(pkColsSM.getModel(), new PKColsToKeySelectedCol(this));
			DialogContent dialogContent = new DialogContent(new ConstModel(""), panel.getHandle());
			InputField input = InputField.createStr(pkColsModel, this.getSelectedColSetter(true), this.dictionary.get(LabelDictLabelKeys.getPrimaryKeyColName()), ValidatorHelper.getStringValidator(this.dictionary.get(OtherlabelDictLabelKeys.getColumnSubject()), this.dictionary), CharGraphicUnit.create(20), this.getSelectedPKEnabled(), ToStringFilterHelper.getFromAny(), dialogContent);
			CompHandle res = EditBox.create(this.cf, input);

			Panel regularPanel = FrameworkCreator.createPanel(new UniLayout(0, 0));
			regularPanel.add(res, ImmOption.createNone());
			return regularPanel.getHandle();
		}

		private Model getSelectedNonPKEnabled()
		{
			return new FilterModel(pkColsSM.getModel(), new PKColsHaveSelectedNonKeyCol(this));
		}

		private Model getSelectedPKEnabled()
		{
			return new FilterModel(pkColsSM.getModel(), new PKColsHaveSelectedKeyCol(this));
		}

		/// <summary>
		/// Returns the current columns with their key flags and any renames applied; the selections
		/// and the display-type flag are not part of the result.
		/// </summary>
		public virtual SPResultColArray getResult()
		{
			SPResultColArray cols = ((PKColsInputs) this.pkColsSM.get()).getCols();

			return cols;
		}

		private CompHandle createButtonsPanel()
		{
			// The four buttons are stacked in one column: move selected right, move selected left,
			// move all right, move all left.
			Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(0, 0, 5, 5), new TableLayout(1));
			CompsHelper.addToPanel(panel, this.createAddSelToPrimaryKey());
			CompsHelper.addToPanel(panel, this.createRemoveSelFromPrimaryKey());
			CompsHelper.addToPanel(panel, this.createAddAllToPrimaryKey());
			CompsHelper.addToPanel(panel, this.createRemoveAllFromPrimaryKey());

			CompHandle result = panel.getHandle();

			return result;
		}

		private CompHandle createAddSelToPrimaryKey()
		{
			// Enabled only while a non-key column is selected, which the handler's check relies
			// on.
			Model enabled = new FilterModel(pkColsSM.getModel(), new PKColsHaveSelectedNonKeyCol(this));
			Proc handler = new ProcAddSelToPrimaryKey(this);

			CompHandle result = this.createButton(handler, this.dictionary.get(ButtonDictLabelKeys.getMoveSelRight()), enabled);

			return result;
		}

		private CompHandle createAddAllToPrimaryKey()
		{
			// Enabled while the key count differs from the column count, that is, while at least
			// one column is still non-key. For example, with 5 columns and 5 keys it is disabled.
			Model enabled = new FilterModel(pkColsSM.getModel(), new PKColsHaveAnyNonPrimaryKey(this));
			Proc handler = new ProcAllNonPKtoPK(this);

			CompHandle result = this.createButton(handler, this.dictionary.get(ButtonDictLabelKeys.getMoveAllRight()), enabled);

			return result;
		}

		private CompHandle createRemoveSelFromPrimaryKey()
		{
			Model enabled = new FilterModel(pkColsSM.getModel(), new PKColsHaveSelectedKeyCol(this));
			Proc handler = new ProcRemoveSelFromPrimaryKey(this);

			CompHandle result = this.createButton(handler, this.dictionary.get(ButtonDictLabelKeys.getMoveSelLeft()), enabled);

			return result;
		}

		private CompHandle createRemoveAllFromPrimaryKey()
		{
			// Enabled while at least one column is a key column.
			Model enabled = new FilterModel(pkColsSM.getModel(), new PKColsHaveAnyPrimaryKey(this));
			Proc handler = new ProcAllPKtoNonPK(this);

			CompHandle result = this.createButton(handler, this.dictionary.get(ButtonDictLabelKeys.getMoveAllLeft()), enabled);

			return result;
		}

		private CompHandle createDisplayTypeOption()
		{
			// The checkbox reads the flag as a java.lang.Boolean through the filter and writes it
			// through ProcSetDoDisplayType.
			Model model = new FilterModel(pkColsSM.getModel(), new PKColsToDoDisplayType(this));
			ArgProc setDisplayType = new ProcSetDoDisplayType(this);

			CheckBoxGroup.CheckBox CBdisplayType = new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(model, setDisplayType, dictionary.get(OtherlabelDictLabelKeys.getDisplayType()), CompsHelper.MODEL_TRUE), null);
			Panel panel = FrameworkCreator.createPanelWithInsets(Insets.create(5, 0, 0, 0), new UniLayout(0, 0));
			CompsHelper.addToPanel(panel, CheckBoxGroup.create(this.cf, null, CBdisplayType));
			return panel.getHandle();
		}

		private CompHandle createButton(Proc handler, Model label, Model enabled)
		{
			// Buttons get no image and no shortcut; the label and enabled state come from models,
			// so they follow the shared state.
			genrap.ui.compLib.@base.Action buttonAction = new genrap.ui.compLib.@base.Action(handler, ImageOption.createNone(), Shortcut.createNone(), label, enabled, null);
			return this.cf.createButton(buttonAction, CompsHelper.EMPTY_PROC);
		}

		private CompHandle createPrimaryKeyList(ListFilter displayFilter)
		{
			// The key list's items are the flagged columns. Its selection is read as an
			// ObjectOption and written back through ProcSetSelectedKeyCol.
			Model values = new FilterModel(pkColsSM.getModel(), new PKColsToKeyCols(this));
			ArgProc setter = new ProcSetSelectedKeyCol(this);
			Model getter = new FilterModel(pkColsSM.getModel(), new PKColsToSelectedKeyColOption(this));

			return this.createList(setter, getter, values, displayFilter);
		}

		private CompHandle createNonPrimaryKeyList(ListFilter displayFilter)
		{
			Model values = new FilterModel(pkColsSM.getModel(), new PKColsToNonKeyCols(this));
			ArgProc setter = new ProcSetSelectedNonKeyCol(this);
			Model getter = new FilterModel(pkColsSM.getModel(), new PKColsToSelectedNonKeyColOption(this));

			return this.createList(setter, getter, values, displayFilter);
		}

		/// <summary>
		/// Returns true at the first unflagged column. It returns false when every column is
		/// flagged or the array is empty.
		/// </summary>
		private Boolean hasNonPKCols(PKColsInputs uqi)
		{
			SPResultColArray cols = uqi.getCols();
			for (Int32 i = 0; i < cols.size(); i++)
			{
				SPResultCol c = cols.get(i);
				if (!c.getIsKeyCol())
				{
					return true;
				}
			}
			return false;
		}

		private CompHandle createList(ArgProc setter, Model getter, Model values, ListFilter filter)
		{
			ListAction action = new ListAction(setter, CompsHelper.MODEL_TRUE, getter, values, filter);
			// Both lists are 10 rows high and 32 characters wide.
			return this.cf.createNewList(RowGraphicUnit.create(10), CharGraphicUnit.create(32), action, null);
		}

		private ArgProc getSelectedColSetter(Boolean key)
		{
			return new ProcSetSelectedCol(this, key);
		}

		/// <summary>
		/// Finds the first column whose name equals the old name of selectedCol, removes it and
		/// adds a copy with the new name. Its position therefore follows what add does rather than
		/// staying at index i. Because of the break, only the first match is renamed, and the array
		/// comes back unchanged when no name matches.
		/// </summary>
		private SPResultColArray setColName(SPResultColArray cols, SPResultCol selectedCol, String validName)
		{
			for (Int32 i = 0; i < cols.size(); i++)
			{
				SPResultCol col = cols.get(i);
				if (col.getName().Equals(selectedCol.getName()))
				{
					cols = cols.remove(i);
					cols = cols.add(col.setName(validName));
					break;
				}
			}
			return cols;
		}

		/// <summary>
		/// Turns each column into its list label. The flag is read from the current state at
		/// conversion time, giving either "name" or "name : typeName", where the type name is
		/// looked up through the dictionary.
		/// </summary>
		public class ListFilterBattery : ListFilter
		{
			private readonly PrimaryKeySelection owner;

			public ListFilterBattery(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual ListItem convert(Object o)
			{
				SPResultCol col = (SPResultCol) o;

				String itemName = col.getName();

				if (((PKColsInputs)this.owner.pkColsSM.get()).getDoDisplayType())
				{
					itemName += " : " + TypeHelper.getDataTypeName(col.getType().getType(), this.owner.dictionary);
				}

				return ListItem.create(itemName, null, null, null);
			}
		}

		/// <summary>
		/// Projects the state into an always-valid StringInput for the non-key edit box, with an
		/// empty string when no non-key column is selected.
		/// </summary>
		public class PKColsToNonKeySelectedCol : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToNonKeySelectedCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultCol selectedNonKeyCol = inputs.tryGetSelectedNonKeyCol();
				StringInput result;
				if (selectedNonKeyCol == null)
				{
					result = StringInput.createValid("");
				}
				else
				{
					result = StringInput.createValid(selectedNonKeyCol.getName());
				}

				return result;
			}
		}

		/// <summary>
		/// Same projection for the key edit box, using the selected key column.
		/// </summary>
		public class PKColsToKeySelectedCol : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToKeySelectedCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultCol selectedKeyCol = inputs.tryGetSelectedKeyCol();
				StringInput result;
				if (selectedKeyCol == null)
				{
					result = StringInput.createValid("");
				}
				else
				{
					result = StringInput.createValid(selectedKeyCol.getName());
				}

				return result;
			}
		}

		/// <summary>
		/// Exposes the display-type flag as a java.lang.Boolean for the checkbox model.
		/// </summary>
		public class PKColsToDoDisplayType : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToDoDisplayType(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				return new java.lang.Boolean(inputs.getDoDisplayType());
			}
		}

		/// <summary>
		/// Reports whether a non-key column is selected; this drives both the move-right button and
		/// the non-key edit box.
		/// </summary>
		public class PKColsHaveSelectedNonKeyCol : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsHaveSelectedNonKeyCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				return new java.lang.Boolean(inputs.tryGetSelectedNonKeyCol() != null);
			}
		}

		public class PKColsHaveSelectedKeyCol : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsHaveSelectedKeyCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				return new java.lang.Boolean(inputs.tryGetSelectedKeyCol() != null);
			}
		}

		/// <summary>
		/// Compares the column count with the stored key count rather than scanning the flags, so
		/// it relies on the two staying in step.
		/// </summary>
		public class PKColsHaveAnyNonPrimaryKey : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsHaveAnyNonPrimaryKey(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				return new java.lang.Boolean(inputs.getCols().size() != inputs.getPrimaryKeySize());
			}
		}

		/// <summary>
		/// Moves the selected non-key column into the key set. The selection is cleared because
		/// that column leaves the non-key list, the column's flag is set in place at its found
		/// index, and the key count goes up by one, for example from 2 to 3.
		/// </summary>
		public class ProcAddSelToPrimaryKey : Proc
		{
			private readonly PrimaryKeySelection owner;

			public ProcAddSelToPrimaryKey(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				SPResultCol selectedCol = inputs.tryGetSelectedNonKeyCol();
				Err.errN(selectedCol);
				inputs = inputs.setSelectedNonKeyCol(null);
				inputs = inputs.setCols(inputs.getCols().put(inputs.getCols().find(selectedCol), selectedCol.setIsKeyCol(true)));
				inputs = inputs.setPrimaryKeySize(inputs.getPrimaryKeySize() + 1);
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// Flags every column as a key and sets the key count to the column count. The non-key
		/// selection is cleared; the key selection is left as it was.
		/// </summary>
		public class ProcAllNonPKtoPK : Proc
		{
			private readonly PrimaryKeySelection owner;

			public ProcAllNonPKtoPK(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				inputs = inputs.setSelectedNonKeyCol(null);
				for (Int32 i = 0; i < inputs.getCols().size(); i++)
				{
					inputs = inputs.setCols(inputs.getCols().put(i, inputs.getCols().get(i).setIsKeyCol(true)));
				}
				inputs = inputs.setPrimaryKeySize(inputs.getCols().size());
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// Mirror of ProcAddSelToPrimaryKey: it clears the key selection, unflags the selected
		/// column at its found index and lowers the key count by one.
		/// </summary>
		public class ProcRemoveSelFromPrimaryKey : Proc
		{
			private readonly PrimaryKeySelection owner;

			public ProcRemoveSelFromPrimaryKey(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				SPResultCol selectedCol = inputs.tryGetSelectedKeyCol();
				Err.errN(selectedCol);
				inputs = inputs.setSelectedKeyCol(null);
				inputs = inputs.setCols(inputs.getCols().put(inputs.getCols().find(selectedCol), selectedCol.setIsKeyCol(false)));
				inputs = inputs.setPrimaryKeySize(inputs.getPrimaryKeySize() - 1);
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// True while the stored key count is nonzero.
		/// </summary>
		public class PKColsHaveAnyPrimaryKey : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsHaveAnyPrimaryKey(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				return new java.lang.Boolean(inputs.getPrimaryKeySize() != 0);
			}
		}

		/// <summary>
		/// Unflags every column and resets the key count to 0. The key selection is cleared; the
		/// non-key selection is left as it was.
		/// </summary>
		public class ProcAllPKtoNonPK : Proc
		{
			private readonly PrimaryKeySelection owner;

			public ProcAllPKtoNonPK(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run()
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				inputs = inputs.setSelectedKeyCol(null);
				for (Int32 i = 0; i < inputs.getCols().size(); i++)
				{
					inputs = inputs.setCols(inputs.getCols().put(i, inputs.getCols().get(i).setIsKeyCol(false)));
				}
				inputs = inputs.setPrimaryKeySize(0);
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// Stores the checkbox value, expected to be a java.lang.Boolean, as the display-type flag.
		/// </summary>
		public class ProcSetDoDisplayType : ArgProc
		{
			private readonly PrimaryKeySelection owner;

			public ProcSetDoDisplayType(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				inputs = inputs.setDoDisplayType(((java.lang.Boolean) o).booleanValue());
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// Builds the key list's items in column order. The array is sized from the stored key
		/// count, so that count must equal the number of flagged columns. Example: for [a key, b, c
		/// key] with a count of 2, it returns [a, c].
		/// </summary>
		public class PKColsToKeyCols : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToKeyCols(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultColArray cols = inputs.getCols();
				Object[] result = new Object[inputs.getPrimaryKeySize()];
				Int32 k = 0;
				for (Int32 i = 0; i < cols.size(); i++)
				{
					if (cols.get(i).getIsKeyCol())
					{
						result[k++] = cols.get(i);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Stores a chosen key column only while the key count is nonzero; a None option clears the
		/// selection, and any other option kind throws. The state is set again even when nothing
		/// changed.
		/// </summary>
		public class ProcSetSelectedKeyCol : ArgProc
		{
			private readonly PrimaryKeySelection owner;

			public ProcSetSelectedKeyCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				ObjectOption res = (ObjectOption) o;
				if (res.isValue())
				{
					SPResultCol newSelected = (SPResultCol) res.asValue();
					if (inputs.getPrimaryKeySize() != 0)
					{
						inputs = inputs.setSelectedKeyCol(newSelected);
					}
				}
				else if (res.isNone())
				{
					inputs = inputs.setSelectedKeyCol(null);
				}
				else
				{
					throw Err.errM(res);
				}
				this.owner.pkColsSM.set(inputs);
			}
		}

		public class PKColsToSelectedKeyColOption : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToSelectedKeyColOption(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultCol selectedKeyCol = inputs.tryGetSelectedKeyCol();
				Object result;
				if (selectedKeyCol == null)
				{
					result = ObjectOption.createNone();
				}
				else
				{
					result = ObjectOption.createValue(selectedKeyCol);
				}
				return result;
			}
		}

		/// <summary>
		/// Builds the non-key list's items, sized as the column count minus the key count. Using
		/// the same example, 3 − 2 = 1, and the result is [b].
		/// </summary>
		public class PKColsToNonKeyCols : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToNonKeyCols(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultColArray cols = inputs.getCols();
				Object[] result = new Object[cols.size() - inputs.getPrimaryKeySize()];
				Int32 k = 0;
				for (Int32 i = 0; i < cols.size(); i++)
				{
					if (!cols.get(i).getIsKeyCol())
					{
						result[k++] = cols.get(i);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Like ProcSetSelectedKeyCol, but it guards with a scan of the flags (hasNonPKCols)
		/// instead of the stored count.
		/// </summary>
		public class ProcSetSelectedNonKeyCol : ArgProc
		{
			private readonly PrimaryKeySelection owner;

			public ProcSetSelectedNonKeyCol(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual void run(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				ObjectOption res = (ObjectOption) o;
				if (res.isValue())
				{
					SPResultCol newSelected = (SPResultCol) res.asValue();
					if (this.owner.hasNonPKCols(inputs))
					{
						inputs = inputs.setSelectedNonKeyCol(newSelected);
					}
				}
				else if (res.isNone())
				{
					inputs = inputs.setSelectedNonKeyCol(null);
				}
				else
				{
					throw Err.errM(res);
				}
				this.owner.pkColsSM.set(inputs);
			}
		}

		/// <summary>
		/// Wraps the selected non-key column as an ObjectOption for the non-key list, or None when
		/// nothing is selected.
		/// </summary>
		public class PKColsToSelectedNonKeyColOption : ocean.models.Filter
		{
			private readonly PrimaryKeySelection owner;

			public PKColsToSelectedNonKeyColOption(PrimaryKeySelection owner)
			{
				this.owner = owner;
			}

			public virtual Object filter(Object o)
			{
				PKColsInputs inputs = (PKColsInputs) o;
				SPResultCol selectedNonKeyCol = inputs.tryGetSelectedNonKeyCol();
				Object result;
				if (selectedNonKeyCol == null)
				{
					result = ObjectOption.createNone();
				}
				else
				{
					result = ObjectOption.createValue(selectedNonKeyCol);
				}
				return result;
			}
		}

		/// <summary>
		/// Renames the selected column from the edit box text; key chooses whether the key or the
		/// non-key selection is renamed.
		/// </summary>
		public class ProcSetSelectedCol : ArgProc
		{
			private readonly PrimaryKeySelection owner;
			public readonly Boolean key;

			public ProcSetSelectedCol(PrimaryKeySelection owner, Boolean key)
			{
				this.owner = owner;
				this.key = key;
			}

			public virtual void run(Object o)
			{
				StringInput uqi = (StringInput) o;
				PKColsInputs inputs = (PKColsInputs) this.owner.pkColsSM.get();
				if (uqi.isValid())
				{
					String newName = uqi.asValid();
					SPResultCol selectedCol;
					if (this.key)
					{
						selectedCol = inputs.tryGetSelectedKeyCol();
					}
					else
					{
						selectedCol = inputs.tryGetSelectedNonKeyCol();
					}
					// Nothing is set when there is no selection or the name is unchanged, so an
					// edit that keeps the same name causes no model update.
					if ((selectedCol != null) && (!newName.Equals(selectedCol.getName())))
					{
						if (this.key)
						{
							inputs = inputs.setSelectedKeyCol(selectedCol.setName(newName));
						}
						else
						{
							inputs = inputs.setSelectedNonKeyCol(selectedCol.setName(newName));
						}
						// Both the selection and the matching column in the array get the new
						// name, so the two still agree by name. The old name in selectedCol is
						// what setColName uses to find the column.
						inputs = inputs.setCols(this.owner.setColName(inputs.getCols(), selectedCol, newName));
						this.owner.pkColsSM.set(inputs);
					}
				}
				else
				{
					// Semantically or syntactically invalid text is ignored and leaves the state
					// as it was; any other non-valid StringInput throws.
					if ((!uqi.isSemInvalid()) && (!uqi.isSynInvalid()))
					{
						throw Err.errM(uqi);
					}
				}
			}
		}
	}
}
