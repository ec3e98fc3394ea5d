/*
 * A modal dialog that defines one union column: the user enters a name, ticks a primary-key box
 * and picks one matching column from each data set. Every user action becomes a UnionColumnCmd
 * that is run against the dialog state held in unionColumnNianioStateSM. invokeNianioCmd stores
 * the new state, then turns the invoker's external commands and the old-versus-new state changes
 * into writes on the SimpleModels that the widgets are bound to. The models must exist before the
 * state and the widgets are built, because both read them. show builds the dialog, runs it
 * modally, disposes it and returns the result kept by the last create-result command, or none.
 */
using genrap.lang.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.ufn;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.dialogs.union.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;
using ListItem = genrap.ui.compLib.types.ListItem;
namespace genrap.ui.appLogic.mgrs.dialogs.union.nianio
{
	public class UnionColumnDialog
	{
		private readonly ParentComp pc;

		private readonly CompsFactory cFactory;

		private readonly Dictionary dictionary;

		private readonly Monitor _lock;

		private readonly MultiDisposer disposer;

		private readonly DialogHandle dialog;

		private readonly Panel mainPanel;

		private readonly Panel contentPanel;

		private readonly CompHandle okButton;

		/// <summary>
		/// Number of data sets, equal to the length of the entity array; columnsSM and
		/// selectedColumnSM each hold one entry per data set, indexed the same way as ents.
		/// </summary>
		private readonly int dsCount;

		private readonly UnionEntity[] ents;

		private readonly UFSchema ufs;

		/// <summary>
		/// Starts as none and is replaced only when doPost receives a create-result command; doShow
		/// returns whatever it holds once the modal loop ends.
		/// </summary>
		private UnionColumnResultType result;

		/// <summary>
		/// Starts as an empty proc; createColumnPropertiesPanel replaces it with the name text
		/// box's focus transfer before the constructor hands it to the dialog.
		/// </summary>
		private Proc initialFocusTransfer;

		/// <summary>
		/// The whole dialog state; it is read and replaced only inside invokeNianioCmd while _lock
		/// is held.
		/// </summary>
		private readonly SimpleModel unionColumnNianioStateSM;

		private readonly SimpleModel colorSM;

		private readonly SimpleModel headerSM;

		private readonly SimpleModel okEnabledSM;

		private readonly SimpleModel nameSM;

		private readonly SimpleModel pkSM;

		/// <summary>
		/// Per data set, the column currently chosen, or null when that data set has no columns;
		/// each entry is the selection model of one combo box.
		/// </summary>
		private readonly SimpleModel[] selectedColumnSM;

		/// <summary>
		/// Per data set, the array of UnionSelectedColumn choices offered by that data set's combo
		/// box.
		/// </summary>
		private readonly SimpleModel[] columnsSM;

		private readonly SimpleModel typeSM;

		private UnionColumnDialog(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, UnionEntity[] columns, UnionColumnResult[] unionColumns, UnionColumnResult columnOrNull, UFSchema ufs)
		{
			UnionColumnDialog unionColumnDialog = this;
			this.result = UnionColumnResultType.createNone();
			this.initialFocusTransfer = CompsHelper.EMPTY_PROC;
			this.colorSM = new SimpleModel(ColorHelper.BLACK);
			this.headerSM = new SimpleModel("");
			this.okEnabledSM = new SimpleModel(java.lang.Boolean.FALSE);
			this.nameSM = new SimpleModel("");
			this.pkSM = new SimpleModel(BoolOption.createFalse());
			this.typeSM = new SimpleModel(DataType.createInteger());
			this.pc = pc;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this._lock = new Monitor();
			this.disposer = new MultiDisposer();
			this.dsCount = columns.Length;
			this.ents = columns;
			this.ufs = ufs;
			// columnsSM must be built first: createSelectedColumnsSM reads it, and the initial
			// state at the next steps receives selectedColumnSM.
			this.columnsSM = unionColumnDialog.createColumnsSM(columns);
			this.selectedColumnSM = unionColumnDialog.createSelectedColumnsSM();
			this.unionColumnNianioStateSM = new SimpleModel(UnionNianioHelper.createUnionColumnDialogState(this.selectedColumnSM, unionColumns, columnOrNull, columns, unionColumnDialog.getUFNames(), ((string)dictionary.get(ControlconstDictLabelKeys.getUnionColumnNew()).get())));
			this.mainPanel = FrameworkCreator.createPanel(new GridLayout());
			this.mainPanel.add(unionColumnDialog.getHeader(), GridLayout.createLocation(GridLocation.createTop()));
			this.okButton = unionColumnDialog.createOkButton();
			this.mainPanel.add(unionColumnDialog.createButtonsPanel(this.okButton), GridLayout.createLocation(GridLocation.createBottom()));
			this.contentPanel = FrameworkCreator.createPanel(new NewGridLayout());
			// Builds the property rows and data-set list and sets initialFocusTransfer, so it has
			// to run before setFocusTransfer below.
			unionColumnDialog.createContentPanel();
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, new UniLayout(1, 0));
			panel.add(this.contentPanel.getHandle(), ImmOption.createNone());
			this.mainPanel.add(panel.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			this.dialog = cFactory.createDialog(dictionary.get(TitleDictLabelKeys.getUnionColumn()));
			this.dialog.setFocusTransfer(this.initialFocusTransfer);
			this.dialog.setCloseHandler(new UnionColumnDialog.MyCloseHandler(this, unionColumnDialog));
			this.dialog.setCompWithDefaultButton(this.mainPanel.getHandle().getComp(), this.okButton.getComp(), null);
			// Runs only after every widget is bound, so the external commands the init command
			// produces update models the widgets already display.
			unionColumnDialog.invokeNianioCmd(UnionColumnCmd.createInitCmd());
		}

		/// <summary>
		/// For each data set, preselects the first available column. A data set with no columns
		/// gets null, which its combo box shows as no selection.
		/// </summary>
		private SimpleModel[] createSelectedColumnsSM()
		{
			SimpleModel[] result = new SimpleModel[this.dsCount];
			for (int i = 0; i < this.dsCount; i++)
			{
				SimpleModel simpleModel = this.columnsSM[i];
				Err.errN(simpleModel);
				UnionSelectedColumn[] array = (UnionSelectedColumn[])simpleModel.get();
				if (array.Length > 0)
				{
					UnionSelectedColumn unionSelectedColumn = array[0];
					Err.errN(unionSelectedColumn);
					result[i] = new SimpleModel(unionSelectedColumn);
					continue;
				}
				result[i] = new SimpleModel(null);
			}
			return result;
		}

		/// <summary>
		/// Turns each entity's columns into UnionSelectedColumn values that carry the entity key,
		/// entity name, column name, type and SQL type; an entity with three columns yields a
		/// three-element array, and one with none yields an empty array.
		/// </summary>
		private SimpleModel[] createColumnsSM(UnionEntity[] ents)
		{
			SimpleModel[] result = new SimpleModel[this.dsCount];
			for (int num = 0; num < ents.Length; num++)
			{
				UnionEntity unionEntity = ents[num];
				Err.errN(unionEntity);
				UnionEntityColumns unionEntityColumns = unionEntity.getCols();
				UnionSelectedColumn[] array = new UnionSelectedColumn[unionEntityColumns.size()];
				for (int k = 0; k < unionEntityColumns.size(); k++)
				{
					UnionEntityColumn unionEntityColumn = unionEntityColumns.get(k);
					array[k] = UnionSelectedColumn.create(unionEntity.getKey(), unionEntity.getEntName(), unionEntityColumn.getColName(), unionEntityColumn.getColType(), unionEntityColumn.getColSqlType());
				}
				result[num] = new SimpleModel(array);
			}
			return result;
		}

		private CompHandle createButtonsPanel(CompHandle okButton)
		{
			UnionColumnDialog unionColumnDialog = this;
			// The wizard layout receives OK first and Cancel second.
			Panel panel = FrameworkCreator.createPanelWithInsets(LayoutConstsFunc.MAIN_PANEL_MARGINS, ButtonsLayout.createWizardLayout());
			CompsHelper.addToPanel(panel, okButton);
			CompsHelper.addToPanel(panel, unionColumnDialog.createCancelButton());
			return panel.getHandle();
		}

		private CompHandle createOkButton()
		{
			UnionColumnDialog unionColumnDialog = this;
			// OK's enabled flag follows okEnabledSM, which changes only through set-OK-enabled
			// external commands.
			return unionColumnDialog.createButton(new UnionColumnDialog.OkProc(unionColumnDialog), (Model)this.okEnabledSM.getModel(), (Model)this.dictionary.get(ButtonDictLabelKeys.getOk()));
		}

		private CompHandle createCancelButton()
		{
			UnionColumnDialog unionColumnDialog = this;
			// Cancel is always enabled.
			return unionColumnDialog.createButton(new UnionColumnDialog.CancelProc(unionColumnDialog), CompsHelper.MODEL_TRUE, (Model)this.dictionary.get(ButtonDictLabelKeys.getCancel()));
		}

		private CompHandle createButton(Proc fire, Model enabled, Model label)
		{
			UnionColumnDialog unionColumnDialog = this;
			return CompsHelper.createButton(this.cFactory, unionColumnDialog.createAction(fire, enabled, label, null));
		}

		private Action createAction(Proc fire, Model enabled, Model label, Model selectedOrNull)
		{
			return new Action(fire, ImageOption.createNone(), Shortcut.createNone(), label, enabled, selectedOrNull);
		}

		private void createContentPanel()
		{
			UnionColumnDialog unionColumnDialog = this;
			unionColumnDialog.createColumnPropertiesPanel();
			// The divider's row range 3–4 places it below the three property rows (0–3) and above
			// the data-set list at row 4.
			this.contentPanel.add(this.cFactory.createDivider(this.dictionary.get(OtherlabelDictLabelKeys.getUnionColumnDatasets())), NewGridLayout.createConstrain(0, 2, 3, 4, LayoutConstsFunc.DIVIDER_INSETS));
			unionColumnDialog.createRelatedColumnsPanel();
		}

		private CompHandle getHeader()
		{
			Panel panel = FrameworkCreator.createHeader(new UniLayout(0, 0));
			// The header's text and colour come from headerSM and colorSM, which setHeader writes.
			CompsHelper.addToPanel(panel, this.cFactory.createRichTextLabel(-1, this.colorSM.getModel(), new ConstModel(Color.createTransparent()), false, this.headerSM.getModel(), null, false));
			return panel.getHandle();
		}

		private void doClose()
		{
			this.dialog.close();
		}

		/// <summary>
		/// A normal header is shown in black with the standard label. An error header is red, with
		/// a message for an empty name, an existing name or differing types. Any other header kind
		/// or error kind throws via Err.errM.
		/// </summary>
		private void setHeader(UnionColumnHeader header)
		{
			if (header.isNormal())
			{
				this.colorSM.set(ColorHelper.BLACK);
				this.headerSM.set(((string)this.dictionary.get(HeaderDictLabelKeys.getUnionColumn()).get()));
			}
			else if (header.isError())
			{
				this.colorSM.set(ColorHelper.RED);
				UnionColumnErrorHeader unionColumnErrorHeader = header.asError();
				if (unionColumnErrorHeader.isEmptyName())
				{
					this.headerSM.set(((string)this.dictionary.get(ErrorDictLabelKeys.getEmpty(), this.dictionary.get(OtherDictLabelKeys.getUnionColumnObject())).get()));
				}
				else if (unionColumnErrorHeader.isExistingName())
				{
					this.headerSM.set(((string)this.dictionary.get(ErrorDictLabelKeys.getUnionColumnInvalidName()).get()));
				}
				else
				{
					if (!unionColumnErrorHeader.isDifferentTypes())
					{
						throw Err.errM(unionColumnErrorHeader);
					}
					this.headerSM.set(((string)this.dictionary.get(ErrorDictLabelKeys.getUnionColumnInvalidType()).get()));
				}
			}
			else
			{
				throw Err.errM(header);
			}
		}

		private Proc createInvokeNianioCmdProc(UnionColumnCmd cmd)
		{
			return new UnionColumnDialog.InvokeCmdProc(this, cmd);
		}

		/// <summary>
		/// Each call runs the command through a fresh invoker on the current state. It stores the
		/// result, then posts the invoker's external commands, followed by the commands derived
		/// from comparing the old and new state. System.Threading.Monitor is re-entrant on one
		/// thread, so the nested call made from setSelectedColumn during posting goes through.
		/// </summary>
		private void invokeNianioCmd(UnionColumnCmd cmd)
		{
			UnionColumnDialog unionColumnDialog = this;
			object lockObj;
			System.Threading.Monitor.Enter(lockObj = this._lock);
			try
			{
				UnionColumnDialogState unionColumnDialogState = (UnionColumnDialogState)this.unionColumnNianioStateSM.get();
				UnionColumnCmd.InvokerST iST;
				(iST = UnionColumnCmd.InvokerST.create(unionColumnDialogState, new UnionColumnCommandInvoker())).getIntf().invoke(cmd);
				UnionColumnDialogState result;
				UnionColumnDialogState unionColumnDialogState2 = result = iST.getResult();
				// The new state is stored before anything is posted, so a nested invocation
				// triggered while posting starts from this state and not the old one.
				this.unionColumnNianioStateSM.set(result);
				unionColumnDialog.sendExternal(iST.getExternalCmds());
				unionColumnDialog.sendExternal(UnionNianioHelper.getChanges(unionColumnDialogState, unionColumnDialogState2));
			}
			finally
			{
				System.Threading.Monitor.Exit(lockObj);
			}
		}

		private void sendExternal(UnionColumnExtCmds result)
		{
			UnionColumnDialog unionColumnDialog = this;
			for (int i = 0; i < result.size(); i++)
			{
				unionColumnDialog.doPost(result.get(i));
			}
		}

		/// <summary>
		/// Maps each external command kind to a model write or an action. Only a create-result
		/// command changes result, and a close command closes the dialog. Any kind not listed
		/// throws via Err.errM.
		/// </summary>
		private void doPost(UnionColumnExtCmd cmd)
		{
			UnionColumnDialog unionColumnDialog = this;
			if (cmd.isSetNameExtCmd())
			{
				this.nameSM.set(cmd.asSetNameExtCmd());
				return;
			}
			if (cmd.isSetPrimaryKeyExtCmd())
			{
				this.pkSM.set(BoolOptionHelper.getOption(cmd.asSetPrimaryKeyExtCmd()));
				return;
			}
			if (cmd.isSetTypeExtCmd())
			{
				this.typeSM.set(cmd.asSetTypeExtCmd());
				return;
			}
			if (cmd.isSetSelectedColsExtCmd())
			{
				unionColumnDialog.setSelectedColumn(cmd.asSetSelectedColsExtCmd());
				return;
			}
			if (cmd.isSetHeaderExtCmd())
			{
				unionColumnDialog.setHeader(cmd.asSetHeaderExtCmd());
				return;
			}
			if (cmd.isSetOkEnabledExtCmd())
			{
				// The value is boxed as java.lang.Boolean because okEnabledSM was created holding
				// that type.
				this.okEnabledSM.set(new java.lang.Boolean(cmd.asSetOkEnabledExtCmd()));
				return;
			}
			if (cmd.isCloseDialogExtCmd())
			{
				unionColumnDialog.doClose();
				return;
			}
			if (!cmd.isCreateUnionColumnResult())
			{
				throw Err.errM(cmd);
			}
			this.result = cmd.asCreateUnionColumnResult();
		}

		/// <summary>
		/// For each data set with a current selection, finds the replacement by that selection's
		/// key; Err.errN requires every such key to be present. Data sets whose selection is null
		/// are skipped.
		/// </summary>
		private void setSelectedColumn(UnionSelectedColumns selectedColumns)
		{
			UnionColumnDialog unionColumnDialog = this;
			for (int i = 0; i < this.dsCount; i++)
			{
				SimpleModel simpleModel = this.selectedColumnSM[i];
				Err.errN(simpleModel);
				UnionSelectedColumn unionSelectedColumn = (UnionSelectedColumn)simpleModel.get();
				if (unionSelectedColumn == null)
				{
					continue;
				}
				UnionSelectedColumn unionSelectedColumn2 = selectedColumns.tryGet(unionSelectedColumn.getKey());
				Err.errN(unionSelectedColumn2);
				simpleModel.set(unionSelectedColumn2);
			}
			// The column type always comes from the first data set's selection. It is written into
			// the model and also sent back as a command, so the state and the label stay in
			// agreement. A first data set with no columns leaves the type as it is.
			if (this.dsCount > 0 && this.selectedColumnSM[0].get() != null)
			{
				SimpleModel simpleModel2 = this.selectedColumnSM[0];
				Err.errN(simpleModel2);
				UnionSelectedColumn unionSelectedColumn3 = (UnionSelectedColumn)simpleModel2.get();
				this.typeSM.set(unionSelectedColumn3.getColType());
				unionColumnDialog.invokeNianioCmd(UnionColumnCmd.createSetTypeCmd(unionSelectedColumn3.getColType()));
			}
		}

		/// <summary>
		/// Static entry point. unionColumns, columnOrNull and the dictionary label for a new union
		/// column go into the initial state that the constructor builds.
		/// </summary>
		public static UnionColumnResultType show(ParentComp pc, CompsFactory cFactory, Dictionary dictionary, UnionEntity[] columns, UnionColumnResult[] unionColumns, UnionColumnResult columnOrNull, UFSchema ufs)
		{
			return new UnionColumnDialog(pc, cFactory, dictionary, columns, unionColumns, columnOrNull, ufs).doShow();
		}

		/// <summary>
		/// Blocks in showModal, then disposes the main panel and the disposer before returning the
		/// stored result.
		/// </summary>
		private UnionColumnResultType doShow()
		{
			this.dialog.showModal(this.pc, true);
			this.mainPanel.getHandle().dispose();
			this.disposer.dispose();
			return this.result;
		}

		private void createColumnPropertiesPanel()
		{
			UnionColumnDialog unionColumnDialog = this;
			CompHandle c = this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getUnionColumnName()));
			// The box displays nameSM; edits go through NameSetter as set-name commands, and the
			// name comes back to nameSM only through a set-name external command.
			CompHandle nameTextBox = this.cFactory.createTextBox(RowGraphicUnit.create(1), CharGraphicUnit.create(20), (Model)this.nameSM.getModel(), unionColumnDialog.getNameSetter(), CompsHelper.MODEL_TRUE);
			CompHandle c2 = this.cFactory.createTextLabel(this.dictionary.get(LabelDictLabelKeys.getUnionColumnType()));
			// A read-only label that shows typeSM converted to a type name by TypeNameFilter.
			CompHandle compHandle = this.cFactory.createTextLabel(unionColumnDialog.createTypesM());
			// The check box's selected state reads pkSM. A click sends a set-primary-key command
			// that carries no value, and the new flag returns through a set-primary-key external
			// command.
			CompHandle c3 = this.cFactory.createCheckBox(unionColumnDialog.getPKAction(), CompsHelper.EMPTY_PROC);
			this.initialFocusTransfer = nameTextBox.getFocusTransfer();
			this.contentPanel.add(c, NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			this.contentPanel.add(nameTextBox, NewGridLayout.createConstrain(1, 2, 0, 1, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS.setRight(5)));
			this.contentPanel.add(c2, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_GROUP_HORIZ_CONN_INSETS));
			this.contentPanel.add(compHandle, NewGridLayout.createConstrain(1, 2, 1, 2, LayoutConstsFunc.VERT_GROUP_HORIZ_ZERO_INSETS.setRight(5)));
			this.contentPanel.add(c3, NewGridLayout.createConstrain(0, 2, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS.setRight(5)));
		}

		private ArgProc getNameSetter()
		{
			return new UnionColumnDialog.NameSetter(this);
		}

		private Model createTypesM()
		{
			return new FilterModel((Model)this.typeSM.getModel(), new UnionColumnDialog.TypeNameFilter(this));
		}

		private Action getPKAction()
		{
			UnionColumnDialog unionColumnDialog = this;
			return new Action(unionColumnDialog.getPKSetter(), ImageOption.createNone(), Shortcut.createNone(), (Model)this.dictionary.get(OtherlabelDictLabelKeys.getUnionColumnPrimaryKey()), CompsHelper.MODEL_TRUE, (Model)this.pkSM.getModel());
		}

		private Proc getPKSetter()
		{
			return new UnionColumnDialog.PrimaryKeySetter(this);
		}

		private void createRelatedColumnsPanel()
		{
			UnionColumnDialog unionColumnDialog = this;
			// The data-set list scrolls inside a 350 by 250 area placed in row 4, below the
			// divider.
			this.contentPanel.add(this.cFactory.createScrollPanel(unionColumnDialog.createDataSets(), 350, 250), NewGridLayout.createConstrain(0, 2, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_ZERO_INSETS.setRight(5)));
		}

		/// <summary>
		/// Builds two columns (caption and combo box) with one row per data set. The caption is the
		/// entity's name, so a data set with no columns gets its row too.
		/// </summary>
		private CompHandle createDataSets()
		{
			UnionColumnDialog unionColumnDialog = this;
			Panel result = FrameworkCreator.createPanel(new UniLayout(2, this.dsCount, 2, 5));
			for (int i = 0; i < this.dsCount; i++)
			{
				UnionEntity unionEntity = this.ents[i];
				Err.errN(unionEntity);
				genrap.ufn.intf.UFNIntf uFNIntf = UFNFactory.create();
				// The caption is the entity's UF name followed by ": ".
				CompHandle c = this.cFactory.createTextLabel(new ConstModel(((string)uFNIntf.getEntityUFName(unionColumnDialog.getUFNames(), EntityRef.create(unionEntity.getEntName()))) + ": "));
				CompHandle c2 = this.cFactory.createComboBox(unionColumnDialog.createAction(i), CompsHelper.EMPTY_PROC);
				CompsHelper.addToPanel(result, c);
				CompsHelper.addToPanel(result, c2);
			}
			return result.getHandle();
		}

		/// <summary>
		/// The combo box for data set i selects from selectedColumnSM[i], lists the options in
		/// columnsSM[i] and renders them with ColumnItemFilter. A choice is sent through
		/// SelectedColumnSetter with index i.
		/// </summary>
		private ListAction createAction(int i)
		{
			UnionColumnDialog unionColumnDialog = this;
			ArgProc setter = new UnionColumnDialog.SelectedColumnSetter(this, i);
			ListFilter filter = new UnionColumnDialog.ColumnItemFilter(unionColumnDialog);
			SimpleModel simpleModel = this.selectedColumnSM[i];
			Err.errN(simpleModel);
			SimpleModel simpleModel2 = this.columnsSM[i];
			Err.errN(simpleModel2);
			return new ListAction(setter, CompsHelper.MODEL_TRUE, (Model)simpleModel.getModel(), (Model)simpleModel2.getModel(), filter);
		}

		/// <summary>
		/// The names are computed again from ufs on every call; the captions, list items and
		/// initial state each ask for them separately.
		/// </summary>
		private UFNames getUFNames()
		{
			return UFNHelpers.getEnhancedUFNames(this.ufs);
		}

		/// <summary>
		/// Close handler given to the dialog; its close returns true for every request and sends no
		/// command to the state.
		/// </summary>
		private class MyCloseHandler : CloseHandler
		{
			private UnionColumnDialog parent;

			private UnionColumnDialog owner;

			public MyCloseHandler(UnionColumnDialog a, UnionColumnDialog parent)
			{
				this.owner = a;
				this.parent = parent;
			}

			public virtual bool close()
			{
				return true;
			}
		}

		/// <summary>
		/// Sends a close command with OK; the invoker decides through external commands whether a
		/// result is stored and whether the dialog closes.
		/// </summary>
		public class OkProc : Proc
		{
			private UnionColumnDialog owner;

			public virtual void run()
			{
				this.owner.invokeNianioCmd(UnionColumnCmd.createCloseCmd(DialogResult.createOK()));
			}

			public OkProc(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}

		/// <summary>
		/// Sends a close command with CANCEL; as with OK, any closing happens through the external
		/// commands the invoker returns.
		/// </summary>
		public class CancelProc : Proc
		{
			private UnionColumnDialog owner;

			public virtual void run()
			{
				this.owner.invokeNianioCmd(UnionColumnCmd.createCloseCmd(DialogResult.createCANCEL()));
			}

			public CancelProc(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}

		/// <summary>
		/// Wraps a fixed command so that it can run later as a Proc; createInvokeNianioCmdProc
		/// creates instances of it.
		/// </summary>
		public class InvokeCmdProc : Proc
		{
			private UnionColumnDialog owner;

			public readonly UnionColumnCmd cmd;

			public virtual void run()
			{
				this.owner.invokeNianioCmd(this.cmd);
			}

			public InvokeCmdProc(UnionColumnDialog a, UnionColumnCmd b)
			{
				this.owner = a;
				this.cmd = b;
			}
		}

		/// <summary>
		/// Receives the text box's string and forwards it unchanged as a set-name command.
		/// </summary>
		public class NameSetter : ArgProc
		{
			private UnionColumnDialog owner;

			public virtual void run(object o)
			{
				this.owner.invokeNianioCmd(UnionColumnCmd.createSetNameCmd(((string)o)));
			}

			public NameSetter(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}

		/// <summary>
		/// Converts the DataType held in typeSM into its display name using the dialog's
		/// dictionary.
		/// </summary>
		public class TypeNameFilter : Filter
		{
			private UnionColumnDialog owner;

			public virtual object filter(object o)
			{
				DataType dataType = (DataType)o;
				return TypeHelper.getDataTypeName(dataType, this.owner.dictionary);
			}

			public TypeNameFilter(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}

		public class PrimaryKeySetter : Proc
		{
			private UnionColumnDialog owner;

			public virtual void run()
			{
				this.owner.invokeNianioCmd(UnionColumnCmd.createSetPrimaryKeyCmd());
			}

			public PrimaryKeySetter(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}

		/// <summary>
		/// Sets the flag only for data set 0. A choice in row 0 sends true and a choice in row 2
		/// sends false, which marks the first data set's pick as the one that carries the type.
		/// </summary>
		public class SelectedColumnSetter : ArgProc
		{
			private UnionColumnDialog owner;

			public readonly int index;

			public virtual void run(object o)
			{
				bool selectedFlg = false;
				if (this.index == 0)
				{
					selectedFlg = true;
				}
				this.owner.invokeNianioCmd(UnionColumnCmd.createSetSelectedColsCmd(UnionSelCol.create((UnionSelectedColumn)o, selectedFlg)));
			}

			public SelectedColumnSetter(UnionColumnDialog a, int b)
			{
				this.owner = a;
				this.index = b;
			}
		}

		/// <summary>
		/// Renders each option as the attribute's UF name, then ": ", then the name of the column's
		/// data type.
		/// </summary>
		public class ColumnItemFilter : ListFilter
		{
			private UnionColumnDialog owner;

			public virtual ListItem convert(object o)
			{
				UnionSelectedColumn unionSelectedColumn = (UnionSelectedColumn)o;
				return ListItem.create(((string)UFNHelpers.getAttrUFName(this.owner.getUFNames(), unionSelectedColumn.getEntName(), unionSelectedColumn.getColName())) + ": " + TypeHelper.getDataTypeName(unionSelectedColumn.getColType(), this.owner.dictionary), null, null, null);
			}

			public ColumnItemFilter(UnionColumnDialog a)
			{
				this.owner = a;
			}
		}
	}
}
