/*
 * Shows a modal dialog that edits a GroupByDialogM, which is a list of group items, each with
 * expression text and a kind, and returns the edited value on OK or null on Cancel. The static
 * tryShow builds an instance whose constructor wraps the input in a SimpleModel and lays out a
 * label over a scroll area with one row per item. Each row has a delete button, a text box and an
 * expression-creator button, all bound to that row's index. Typing and the creator both write
 * through per-index filters and setters into the shared model. Adding or removing an item rebuilds
 * every row, and closing parses the value, showing any error in the header and keeping the dialog
 * open.
 */
using System.Runtime.CompilerServices;

namespace genrap.ui.appLogic.mgrs.analysis
{
	public class DuplicateDetectionDialog
	{
		/// <summary>
		/// Fixed size of the scroll area that wraps itemsPanel, passed to createScrollPanel
		/// together with SCROLL_PANEL_WIDTH.
		/// </summary>
		private const int SCROLL_PANEL_HEIGHT = 100;

		private const int SCROLL_PANEL_WIDTH = 350;

		/// <summary>
		/// The empty proc createDelButton passes as the toolbar button's second argument;
		/// mkExprCreatorButton uses CompsHelper.EMPTY_PROC directly.
		/// </summary>
		private static readonly ocean.common.Proc EMPTY_PROC = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;

		private readonly genrap.ui.compLib.@base.CompsFactory cf;

		private readonly genrap.ui.lang.Dictionary dictionary;

		/// <summary>
		/// The one holder of the edited value. Every row filter and setter reads or replaces it,
		/// checkClose parses it, and tryShow returns its contents on OK.
		/// </summary>
		private readonly ocean.models.SimpleModel gbSM;

		private readonly genrap.ui.framework.ParentComp pc;

		/// <summary>
		/// Stays inside the scroll panel for the dialog's lifetime. Its only content is the current
		/// rows panel, which is swapped out on each refresh.
		/// </summary>
		private readonly genrap.ui.framework.Panel itemsPanel;

		private readonly genrap.ui.framework.Panel mainPanel;

		/// <summary>
		/// Handle returned when the current rows panel was added to itemsPanel. refreshItemsPanel
		/// disposes it before adding the replacement.
		/// </summary>
		private ocean.common.Disposable itemsPanelDisposerOrNull;

		/// <summary>
		/// Environment given to the expression creator of each row. The separate env field is used
		/// only when parsing the result in checkClose.
		/// </summary>
		private readonly genrap.odl.intf.types.query.ExtendedEnv itemsEnv;

		private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;

		private readonly genrap.odl.intf.types.query.ExtendedEnv env;

		private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextIntf;

		private readonly genrap.odl.intf.types.erschema.ERSchema erschema;

		private readonly genrap.ufn.intf.types.UFNames ufn;

		/// <summary>
		/// Runs the dialog content. It is kept so checkClose and ItemSetter can switch the header
		/// between error and normal text.
		/// </summary>
		private readonly genrap.ui.appLogic.dialog.DialogEngine engine;

		private readonly ocean.models.Model ufsConfM;

		// DuplicateDetectionDialog(ParentComp pc, CompsFactory cf, Dictionary dictionary, GroupByDialogM gb, ExtendedEnv env, ExtendedEnv itemsEnv, ExpressionCreatorFactory ecFactory, ExprTextIntf exprTextIntf, ERSchema erschema, UFNames ufn, Model ufsConfM)
		public DuplicateDetectionDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.GroupByDialogM gb, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv itemsEnv, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.ExprTextIntf exprTextIntf, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.ufn.intf.types.UFNames ufn, ocean.models.Model ufsConfM) : 
			base()
		{
			this.itemsPanelDisposerOrNull = null;
			this.cf = cf;
			this.pc = pc;
			this.dictionary = dictionary;
			this.env = env;
			this.itemsEnv = itemsEnv;
			this.ecFactory = ecFactory;
			this.exprTextIntf = exprTextIntf;
			this.erschema = erschema;
			this.ufn = ufn;
			this.ufsConfM = ufsConfM;
			// Must be set before createPanel runs, because addPanelItems reads the item list from
			// gbSM to build the first rows.
			gbSM = new ocean.models.SimpleModel(gb);
			// Created before createPanel because that method wraps this panel's handle in the
			// scroll panel and adds the first rows to it.
			itemsPanel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 1, 0, 0));
			mainPanel = this.createPanel();
			// The header starts as the info text. checkClose replaces it with error text, and
			// ItemSetter resets it on the next edit.
			genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getAnalysisDuplicateDetectionDialogInfo()), mainPanel.getHandle());
			engine = new genrap.ui.appLogic.dialog.DialogEngine(cf, content);
		}

		// Panel createPanel()
		private genrap.ui.framework.Panel createPanel()
		{
			// Outer panel that holds the heading label followed by the scroll panel.
			genrap.ui.framework.Panel panel = this.createItemsPanel();
			this.addToPanel(panel, this.createLabel(dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisDuplicateDetectionDialog())));
			genrap.ui.framework.CompHandle sp = cf.createScrollPanel(itemsPanel.getHandle(), SCROLL_PANEL_WIDTH, SCROLL_PANEL_HEIGHT, false);
			this.addToPanel(panel, sp);
			// The first rows panel is built here rather than through refreshItemsPanel, which
			// would otherwise dispose a still-null handle.
			genrap.ui.framework.Panel itemsPnl = this.createItemsPanel();
			this.addPanelItems(itemsPnl);
			itemsPanelDisposerOrNull = this.addToPanel(itemsPanel, itemsPnl.getHandle());
			return panel;
		}

		// void refreshItemsPanel()
		private void refreshItemsPanel()
		{
			// On the first call after construction the handle is already set by createPanel. The
			// null check only guards the field's initial value.
			ocean.common.Disposable itemsPanelDisposerResolved = itemsPanelDisposerOrNull;
			if (itemsPanelDisposerResolved != null)
			{
				itemsPanelDisposerResolved.dispose();
			}

			// Rows are rebuilt from scratch because each row captured a fixed index. For example,
			// after removing item 0 of 3, rows are recreated for indices 0 and 1 of the new
			// two-item list.
			genrap.ui.framework.Panel itemsPnl = this.createItemsPanel();
			this.addPanelItems(itemsPnl);
			itemsPanelDisposerOrNull = this.addToPanel(itemsPanel, itemsPnl.getHandle());
		}

		// Panel createItemsPanel()
		private genrap.ui.framework.Panel createItemsPanel()
		{
			return genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(1, 0, 10, 4));
		}

		// void addPanelItems(Panel panel)
		private void addPanelItems(genrap.ui.framework.Panel panel)
		{
			// One row is added per item, in list order. Loop index i becomes the index that row's
			// models and buttons are bound to.
			genrap.ui.appLogic.mgrs.types.GroupByDialogM gbM = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)gbSM.get();
			for (int i = 0; i < gbM.getItems().size(); i++)
			{
				this.addToPanel(panel, this.createGroupItemPanel(i));
			}
		}

		// CompHandle createGroupItemPanel(int i)
		private genrap.ui.framework.CompHandle createGroupItemPanel(int i)
		{
			// Builds the row's data chain. itemM picks item i out of gbSM, and itemS writes a
			// replacement item back at i.
			ocean.models.Model itemM = this.getItemModel(gbSM.getModel(), i);
			ocean.common.ArgProc itemS = this.getItemSetter(gbSM, i);
			genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.UniLayout(0, 1, 10, 4));
			this.addToPanel(panel, this.createDelButton(i));
			ocean.models.Model itemTextM = this.getItemTextModel(itemM);
			// Both the text box and the creator button write through this setter, so either path
			// replaces only the text of item i and keeps its kind.
			ocean.common.ArgProc exprTextS = this.getExprTextSetter(itemM, itemS);
			this.addToPanel(panel, this.createGroupItemTextBox(itemTextM, exprTextS));
			// Tells the expression creator which result type to expect: a value for Expr items, an
			// entity for Link items.
			ocean.models.Model exprTypeM = this.getExprType(itemM);
			this.addToPanel(panel, this.mkExprCreatorButton(exprTypeM, itemTextM, exprTextS));
			return panel.getHandle();
		}

		// Model getExprType(Model itemM)
		private ocean.models.Model getExprType(ocean.models.Model itemM)
		{
			// Wraps itemM in a FilterModel whose value is the return type derived from the item's
			// kind.
			ocean.models.Filter foo = new genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.ExprTypeFilter(this, itemM);
			return new ocean.models.FilterModel(itemM, (ocean.models.Filter)foo);
		}

		// Model getItemTextModel(Model itemM)
		private ocean.models.Model getItemTextModel(ocean.models.Model itemM)
		{
			// Derives the row's text from the current item at its index.
			ocean.models.Filter foo = new genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.ItemTextFilter(this, itemM);
			return new ocean.models.FilterModel(itemM, (ocean.models.Filter)foo);
		}

		// ArgProc getExprTextSetter(Model itemM, ArgProc itemS)
		private ocean.common.ArgProc getExprTextSetter(ocean.models.Model itemM, ocean.common.ArgProc itemS)
		{
			return new genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.ExprTextSetter(this, itemM, itemS);
		}

		// CompHandle mkExprCreatorButton(Model typeM, Model exprModel, ArgProc exprSetter)
		private genrap.ui.framework.CompHandle mkExprCreatorButton(ocean.models.Model typeM, ocean.models.Model exprModel, ocean.common.ArgProc exprSetter)
		{
			// A finished expression goes to exprSetter, so it updates the item exactly as typing
			// into the text box would.
			genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM expressionCreatorMM = new genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.ExprCreatedHandler(this, exprSetter);
			// Each row gets its own creator, built over a constant model of itemsEnv.
			genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorIntf ecIntf = ecFactory.create(new ocean.models.ConstModel(itemsEnv), ufsConfM);
			genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr ecMgr = new genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMgr(exprModel, expressionCreatorMM, pc, cf, genrap.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, dictionary, ecIntf, typeM);
			genrap.ui.compLib.@base.Action mainAction = ecMgr.creatorAction;
			// Copies every field of the manager's creator action into a new Action, and the
			// toolbar button is built from this copy.
			genrap.ui.compLib.@base.Action dbAct = new genrap.ui.compLib.@base.Action(mainAction.handler, mainAction.image, mainAction.shortcut, mainAction.label, mainAction.enabled, mainAction.selectedOrNull);
			return cf.createToolbarButton(dbAct, genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC);
		}

		// CompHandle createGroupItemTextBox(Model itemTextM, ArgProc itemTextS)
		private genrap.ui.framework.CompHandle createGroupItemTextBox(ocean.models.Model itemTextM, ocean.common.ArgProc itemTextS)
		{
			// Single-row text box 25 characters wide, reading from itemTextM and writing through
			// itemTextS. The last argument is a constant TRUE model.
			return cf.createTextBox(genrap.ui.framework.types.RowGraphicUnit.create(1), genrap.ui.framework.types.CharGraphicUnit.create(25), itemTextM, itemTextS, new ocean.models.ConstModel(java.lang.Boolean.TRUE));
		}

		// ArgProc getItemSetter(SimpleModel gbSM, int ix)
		private ocean.common.ArgProc getItemSetter(ocean.models.SimpleModel gbSM, int ix)
		{
			// The setter captures gbSM and the row index, so it always writes into the same slot
			// of the shared model.
			return new genrap.ui.appLogic.mgrs.analysis.DuplicateDetectionDialog.ItemSetter(this, gbSM, ix);
		}

		// Model getItemModel(Model model, int ix)
		private ocean.models.Model getItemModel(ocean.models.Model model, int ix)
		{
			// The filter is applied to gbSM's model, so the row's item is recomputed from the
			// whole dialog value.
			ocean.models.Filter filt = new DuplicateDetectionDialog.ItemFilter(this, ix);
			return new ocean.models.FilterModel(model, filt);
		}

		// void addGroupItem()
		private void addGroupItem()
		{
			genrap.ui.appLogic.mgrs.types.GroupByDialogM gbM = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)gbSM.get();
			// setItems and add return new values, so the result must be stored back into gbSM for
			// the change to take effect. The new item has empty text and the Expr kind.
			gbM = gbM.setItems(gbM.getItems().add(genrap.ui.appLogic.mgrs.types.GroupByDialogItem.create("", genrap.ui.appLogic.mgrs.types.GroupItemKind.createExpr())));
			gbSM.set(gbM);
			this.refreshItemsPanel();
		}

		// void removeGroupItem(int ix)
		private void removeGroupItem(int ix)
		{
			genrap.ui.appLogic.mgrs.types.GroupByDialogM gbM = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)gbSM.get();
			// Keeps at least one item and ignores an index past the end. For example, deleting
			// with a single item does nothing, and with 3 items an ix of 3 returns without change.
			if (gbM.getItems().size() <= 1 || ix >= gbM.getItems().size())
			{
				return;
			}
			
			gbM = gbM.setItems(gbM.getItems().remove(ix));
			gbSM.set(gbM);
			this.refreshItemsPanel();
		}

		// CompHandle createDelButton(int ix)
		private genrap.ui.framework.CompHandle createDelButton(int ix)
		{
			// The delete button of each row carries its own RemoveItemProc bound to that row's
			// index.
			genrap.ui.framework.types.ImageOption image = genrap.ui.appLogic.helpers.ImageHelper.getImage(genrap.ui.appLogic.resources.IconsFunc.DELETE);
			genrap.ui.compLib.@base.Action delAction = new genrap.ui.compLib.@base.Action(new DuplicateDetectionDialog.RemoveItemProc(this, ix), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getDel()), image);
			return cf.createToolbarButton(delAction, EMPTY_PROC);
		}

		// CompHandle createLabel(Model labelM)
		private genrap.ui.framework.CompHandle createLabel(ocean.models.Model labelM)
		{
			return cf.createTextLabel(labelM);
		}

		// Disposable addToPanel(Panel panel, CompHandle handle)
		private ocean.common.Disposable addToPanel(genrap.ui.framework.Panel panel, genrap.ui.framework.CompHandle handle)
		{
			// Returns the Disposable from panel.add, which refreshItemsPanel keeps so the rows
			// panel can be disposed later.
			return panel.add(handle, genrap.ui.framework.types.ImmOption.createNone());
		}

		// GroupByDialogM tryShow(ParentComp pc, CompsFactory cf, Dictionary dictionary, GroupByDialogM gb, ExtendedEnv env, ExtendedEnv itemsEnv, ExpressionCreatorFactory ecFactory, ExprTextIntf exprTextIntf, ERSchema erschema, UFNames ufn, Model ufsConfM)
		public static genrap.ui.appLogic.mgrs.types.GroupByDialogM tryShow(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cf, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.GroupByDialogM gb, genrap.odl.intf.types.query.ExtendedEnv env, genrap.odl.intf.types.query.ExtendedEnv itemsEnv, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.ExprTextIntf exprTextIntf, genrap.odl.intf.types.erschema.ERSchema erschema, genrap.ufn.intf.types.UFNames ufn, ocean.models.Model ufsConfM)
		{
			// Each call builds a fresh dialog and model from gb, so no state carries over between
			// showings.
			DuplicateDetectionDialog duplDD = new DuplicateDetectionDialog(pc, cf, dictionary, gb, env, itemsEnv, ecFactory, exprTextIntf, erschema, ufn, ufsConfM);
			return duplDD.tryShow(pc);
		}

		// GroupByDialogM tryShow(ParentComp pc)
		private genrap.ui.appLogic.mgrs.types.GroupByDialogM tryShow(genrap.ui.framework.ParentComp pc)
		{
			// The left-side button area holds only the Add button, which appends an item and
			// rebuilds the rows.
			genrap.ui.appLogic.dialog.DialogLeftButtons leftBtns = new genrap.ui.appLogic.dialog.DialogLeftButtons(cf);
			// OkCancelDialog consults this handler on close. A false result from checkClose keeps
			// the dialog open.
			genrap.ui.compLib.@base.CloseHandler closeHandler = new DuplicateDetectionDialog.DialogCloseHandler(this);
			leftBtns.addButton(new genrap.ui.compLib.@base.Action(new DuplicateDetectionDialog.AddItemProc(this), dictionary.get(genrap.lang.helpers.ButtonDictLabelKeys.getGroupByDialogAdd()), genrap.ui.framework.types.ImageOption.createNone()));
			genrap.ui.appLogic.dialog.types.DialogResult result = genrap.ui.appLogic.dialog.OkCancelDialog.showWithLeftButtons(pc, cf, dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getAnalysisDuplicateDetectionDialog()), engine, dictionary, closeHandler, leftBtns.getHandle());
			// The value is read after the dialog returns, so it includes every edit made while the
			// dialog was shown.
			genrap.ui.appLogic.mgrs.types.GroupByDialogM gbM = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)gbSM.get();
			genrap.ui.appLogic.mgrs.types.GroupByDialogM ret;
			if (result.isOK())
			{
				ret = gbM;
			}
			else
			{
				if (result.isCANCEL())
				{
					ret = null;
				}
				else
				{
					// Any result other than OK or Cancel is reported as an error rather than
					// returned.
					throw ocean.common.Err.errM(result);
				}
			}

			return ret;
		}

		// boolean checkClose(DialogEngine engine)
		private bool checkClose(genrap.ui.appLogic.dialog.DialogEngine engine)
		{
			genrap.ui.appLogic.mgrs.types.GroupByDialogM gbM = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)gbSM.get();
			// Parses the current value against env, ufn and erschema. Only a successful parse lets
			// the dialog close.
			genrap.ui.appLogic.mgrs.types.GroupByParseRes result = genrap.ui.appLogic.mgrs.analysis.AnalysisTextUtils.parseGroupByDialogResult(gbM, exprTextIntf, env, this.ufn, this.erschema);
			bool checkClose;
			if (result.isOk())
			{
				checkClose = true;
			}
			else
			{
				if (result.isFail())
				{
					genrap.ui.appLogic.mgrs.types.GroupByFailReason reason = result.asFail();
					if (reason.isForexpr())
					{
						engine.setHeaderError((string)dictionary.get(genrap.lang.helpers.OtherlabelDictLabelKeys.getAnalysisDuplicateDetectionDialog()).get());
					}
					else
					{
						if (reason.isItem())
						{
							// The failure names an item index. Zero selects the no-items message,
							// and any other index is passed as a string argument to the item
							// message; for example, index 2 becomes the parameter "2".
							int ix = reason.asItem();
							if (ix == 0)
							{
								engine.setHeaderError((string)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getAnalysisDuplicateDetectionDialogNoItems()).get());
							}
							else
							{
								engine.setHeaderError((string)dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getAnalysisDuplicateDetectionDialogItem(), new ocean.models.ConstModel(ix.ToString())).get());
							}
						}
						else
						{
							throw ocean.common.Err.errM(reason);
						}
					}

					// Every handled failure sets a header error and returns false, so the user
					// stays in the dialog to correct the item.
					checkClose = false;
				}
				else
				{
					throw ocean.common.Err.errM(result);
				}
			}

			return checkClose;
		}

		public class EmptyProc : ocean.common.Proc
		{
			public virtual void run()
			{
				return;
			}
		}

		public class ExprTypeFilter : ocean.models.Filter
		{
			private DuplicateDetectionDialog owner;

			public readonly ocean.models.Model itemM;

			public virtual object filter(object o)
			{
				// Reads the kind from itemM directly rather than from the filtered argument. A
				// kind other than Expr or Link raises an error.
				genrap.ui.appLogic.mgrs.types.GroupItemKind kind = ((genrap.ui.appLogic.mgrs.types.GroupByDialogItem)itemM.get()).getKind();
				object expr;
				if (kind.isExpr())
				{
					expr = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createValue();
				}
				else
				{
					if (kind.isLink())
					{
						expr = genrap.ui.appLogic.ctrls.exprcreator.types.ExpressionCreatorReturnType.createEntity();
					}
					else
					{
						throw ocean.common.Err.errM(kind);
					}
				}

				return expr;
			}

			public ExprTypeFilter(DuplicateDetectionDialog owner, ocean.models.Model itemM) : 
				base()
			{
				this.owner = owner;
				this.itemM = itemM;
			}
		}

		public class ItemTextFilter : ocean.models.Filter
		{
			private DuplicateDetectionDialog owner;

			public readonly ocean.models.Model itemM;

			public virtual object filter(object o)
			{
				// Returns the expression text of the item currently at this row's index.
				genrap.ui.appLogic.mgrs.types.GroupByDialogItem item = (genrap.ui.appLogic.mgrs.types.GroupByDialogItem)itemM.get();
				return item.getExprText();
			}

			public ItemTextFilter(DuplicateDetectionDialog owner, ocean.models.Model itemM) : 
				base()
			{
				this.owner = owner;
				this.itemM = itemM;
			}
		}

		public class ExprTextSetter : ocean.common.ArgProc
		{
			private DuplicateDetectionDialog owner;

			public readonly ocean.models.Model itemM;

			public readonly ocean.common.ArgProc itemS;

			public virtual void run(object param)
			{
				// Reads the current item so that only its text changes, then passes the new item
				// to itemS to be stored at the row's index.
				string text = (string)param;
				genrap.ui.appLogic.mgrs.types.GroupByDialogItem item = (genrap.ui.appLogic.mgrs.types.GroupByDialogItem)itemM.get();
				itemS.run(item.setExprText(text));
			}

			public ExprTextSetter(DuplicateDetectionDialog owner, ocean.models.Model itemM, ocean.common.ArgProc itemS) : 
				base()
			{
				this.owner = owner;
				this.itemM = itemM;
				this.itemS = itemS;
			}
		}

		public class ExprCreatedHandler : genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorMM
		{
			private DuplicateDetectionDialog owner;

			public readonly ocean.common.ArgProc exprSetter;

			public virtual void created(string expression)
			{
				// Forwards the expression produced by the creator to the row's text setter.
				exprSetter.run(expression);
			}

			public ExprCreatedHandler(DuplicateDetectionDialog owner, ocean.common.ArgProc exprSetter) : 
				base()
			{
				this.owner = owner;
				this.exprSetter = exprSetter;
			}
		}

		public class ItemSetter : ocean.common.ArgProc
		{
			private DuplicateDetectionDialog owner;

			public readonly ocean.models.SimpleModel gbSM;

			public readonly int ix;

			public virtual void run(object param)
			{
				genrap.ui.appLogic.mgrs.types.GroupByDialogItem item = (genrap.ui.appLogic.mgrs.types.GroupByDialogItem)param;
				genrap.ui.appLogic.mgrs.types.GroupByDialogM gb = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)this.gbSM.get();
				// An index beyond the current list, such as a row left over from before a removal,
				// is ignored instead of writing past the end.
				if (ix >= gb.getItems().size())
				{
					return;
				}
				
				// put replaces the item at ix and returns a new list, and the rebuilt value is
				// then stored in gbSM.
				gb = gb.setItems(gb.getItems().put(ix, item));
				gbSM.set(gb);
				// Each successful edit resets the header to normal text, clearing any error left
				// by a failed close.
				owner.engine.setHeaderNormal((string)owner.dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getGroupByDialog()).get());
			}

			public ItemSetter(DuplicateDetectionDialog owner, ocean.models.SimpleModel gbSM, int ix) : 
				base()
			{
				this.owner = owner;
				this.gbSM = gbSM;
				this.ix = ix;
			}
		}

		public class ItemFilter : ocean.models.Filter
		{
			private DuplicateDetectionDialog owner;

			public readonly int ix;

			// Object filter(Object o)
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.GroupByDialogM gb = (genrap.ui.appLogic.mgrs.types.GroupByDialogM)o;
				object item;
				// An index past the end yields a fresh empty Expr item, so a row bound to a
				// removed index reads a blank value rather than failing.
				if (ix >= gb.getItems().size())
				{
					item = genrap.ui.appLogic.mgrs.types.GroupByDialogItem.create("", genrap.ui.appLogic.mgrs.types.GroupItemKind.createExpr());
				}
				else
				{
					item = gb.getItems().get(ix);
				}

				return item;
			}

			public ItemFilter(DuplicateDetectionDialog owner, int ix) : 
				base()
			{
				this.owner = owner;
				this.ix = ix;
			}
		}

		public class RemoveItemProc : ocean.common.Proc
		{
			private DuplicateDetectionDialog owner;

			public readonly int ix;

			public virtual void run()
			{
				// Delegates to removeGroupItem with this row's index, which applies the
				// minimum-one and range checks.
				this.owner.removeGroupItem(ix);
			}

			public RemoveItemProc(DuplicateDetectionDialog owner, int ix) : 
				base()
			{
				this.owner = owner;
				this.ix = ix;
			}
		}

		public class DialogCloseHandler : genrap.ui.compLib.@base.CloseHandler
		{
			private DuplicateDetectionDialog owner;

			public virtual bool close()
			{
				// Validates the current value, and may set a header error, before the dialog is
				// allowed to close.
				return owner.checkClose(owner.engine);
			}

			public DialogCloseHandler(DuplicateDetectionDialog owner) : 
				base()
			{
				this.owner = owner;
			}
		}

		public class AddItemProc : ocean.common.Proc
		{
			private DuplicateDetectionDialog owner;

			public virtual void run()
			{
				// Appends an empty item and rebuilds all rows.
				this.owner.addGroupItem();
			}

			public AddItemProc(DuplicateDetectionDialog owner) : 
				base()
			{
				this.owner = owner;
			}
		}
	}
}
