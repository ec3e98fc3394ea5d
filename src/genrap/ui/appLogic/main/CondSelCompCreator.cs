/*
 * Builds the control that shows and edits the list of conditional selections: a panel with a
 * toolbar at the top and a list in the center, with a context menu of condition-selection actions.
 * The list's rows and its current selection are both derived from the single model condSelM, whose
 * value is a CondSelComp, through GetListModelFilter and GetListSelectedItemFilter.
 * CondSelListLabelFilter turns each row into the text the list shows. When the user picks a row,
 * CSListActionProc maps the row index back to the list item and passes the selection to both the
 * logic command interface and the condition-selection command interface.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.models;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.lang;
using genrap.ui.framework;

namespace genrap.ui.appLogic.main
{
	/// <summary>
	/// Keeps the factories and models handed in by the constructor so that createCondSelListControl
	/// and the nested helpers, which reach back through their owner field, can use them.
	/// </summary>
	public class CondSelCompCreator
	{
		private readonly ActionsFactory actionsFactory;

		private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;

		/// <summary>
		/// Its value is cast to CondSelComp wherever it is read, so it must hold one. The row list
		/// and the selected row are both filtered from it, which keeps the two in step.
		/// </summary>
		private readonly Model condSelM;

		private readonly genrap.logic.intf.appliers.CondSelCompCmd.MMIntf condSelMM;

		/// <summary>
		/// Passed to the ListAction, which ties the list's enabled state to this model.
		/// </summary>
		private readonly Model enabled;

		private readonly CompsFactory cFactory;

		private readonly Dictionary dictionary;

		private readonly ToolbarCompsFactory toolbarsCompsFactory;

		private readonly Model toolbarViewM;

		private readonly Model toolbarVisM;

		public CondSelCompCreator(CompsFactory cFactory, genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM, Model condSelM, genrap.logic.intf.appliers.CondSelCompCmd.MMIntf condSelMM, Model enabled, Dictionary dictionary, Model toolbarsViewM, Model toolbarVisibilityM, ActionsFactory actionsFactory, ToolbarCompsFactory toolbarCompsFactory)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			toolbarViewM = toolbarsViewM;
			toolbarVisM = toolbarVisibilityM;
			toolbarsCompsFactory = toolbarCompsFactory;
			this.actionsFactory = actionsFactory;
			this.logicMM = logicMM;
			this.condSelM = condSelM;
			this.condSelMM = condSelMM;
			this.enabled = enabled;
		}

		/// <summary>
		/// Adds actions in fixed groups split by separators: add and paste; show dialog, delete and
		/// copy; go to; move up and move down; show condition. An action goes in only if it reports
		/// itself available, so a group can end up empty and leave separators next to each other.
		/// </summary>
		public virtual CompHandle createCondSelListControl()
		{
			CondSelCompCreator condSelCompCreator = this;
			Menu.SimpleCreator simpleCreator = new Menu.SimpleCreator();
			Action action = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createAdd()));
			if (action.getIsAvailable())
			{
				simpleCreator.add(action);
			}
			Action action2 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createPaste()));
			if (action2.getIsAvailable())
			{
				simpleCreator.add(action2);
			}
			// Separators are added whether or not the group before them added anything.
			// removeUnusedSeparators cleans them up below.
			simpleCreator.addSeparator();
			Action action3 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createShowDialog()));
			if (action3.getIsAvailable())
			{
				simpleCreator.add(action3);
			}
			Action action4 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createDelete()));
			if (action4.getIsAvailable())
			{
				simpleCreator.add(action4);
			}
			Action action5 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createCopy()));
			if (action5.getIsAvailable())
			{
				simpleCreator.add(action5);
			}
			simpleCreator.addSeparator();
			Action action6 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createGotoCondSel()));
			if (action6.getIsAvailable())
			{
				simpleCreator.add(action6);
			}
			simpleCreator.addSeparator();
			Action action7 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createMoveUp()));
			if (action7.getIsAvailable())
			{
				simpleCreator.add(action7);
			}
			Action action8 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createMoveDown()));
			if (action8.getIsAvailable())
			{
				simpleCreator.add(action8);
			}
			simpleCreator.addSeparator();
			Action action9 = actionsFactory.getContextMenuAction(genrap.config.ui.types.ActionType.createCondSel(genrap.config.ui.types.CondSelAction.createShowCondition()));
			if (action9.getIsAvailable())
			{
				simpleCreator.add(action9);
			}
			// Example: if only Add and ShowCondition are available, the raw menu is Add, four
			// separators, ShowCondition, and the cleaned menu is Add, separator, ShowCondition.
			Menu menu = condSelCompCreator.removeUnusedSeparators(simpleCreator.getMenu()).getMenu();
			ArgProc proc = new CondSelCompCreator.CSListActionProc(this);
			// The list reads its rows from geListModel and its selection from
			// getListSelectedModel, labels them with the label filter, and reports user picks to
			// CSListActionProc.
			ListAction action10 = new ListAction(proc, enabled, condSelCompCreator.getListSelectedModel(), condSelCompCreator.geListModel(), condSelCompCreator.getLebelFilter());
			// The toolbar is given CompsHelper.EMPTY_PROC as its proc.
			AppToolbar appToolbar = new AppToolbar(cFactory, dictionary, CompsHelper.EMPTY_PROC, toolbarViewM, toolbarVisM, actionsFactory, toolbarsCompsFactory);
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			panel.add(appToolbar.getHandle(), GridLayout.createLocation(GridLocation.createTop()));
			CompHandle compHandle = cFactory.createList(UnitConfigHelper.LIST_FIELD_VISIBLE_ROWS, UnitConfigHelper.LIST_WIDTH, action10, menu);
			panel.add(compHandle, GridLayout.createLocation(GridLocation.createCenter()));
			return panel.getHandle();
		}

		/// <summary>
		/// Copies the actions in order. The flag is true while nothing has been kept yet or the
		/// last kept item was a separator. A separator is copied only while the flag is false, so
		/// leading separators and repeated separators are dropped. A submenu is not expected here
		/// and raises Err.err().
		/// </summary>
		private Menu.SimpleCreator removeUnusedSeparators(Menu menu)
		{
			Menu.SimpleCreator simpleCreator = new Menu.SimpleCreator();
			bool flag = true;
			Menu.ItemArray items = menu.getItems();
			for (int i = 0; i < items.size(); i++)
			{
				Menu.Item item = items.get(i);
				if (item.isAction())
				{
					simpleCreator.add(item.asAction());
					flag = false;
					continue;
				}
				if (item.isSubMenu())
				{
					throw Err.err();
				}
				if (item.isSeparator() && !flag)
				{
					simpleCreator.addSeparator();
					flag = true;
				}
			}
			return simpleCreator;
		}

		/// <summary>
		/// Rows shown in the list are whatever GetListModelFilter makes from condSelM's current
		/// CondSelComp.
		/// </summary>
		private Model geListModel()
		{
			return new FilterModel(condSelM, new CondSelCompCreator.GetListModelFilter(this));
		}

		/// <summary>
		/// Reads the current list straight from condSelM's value. CSListActionProc uses it to find
		/// the item behind a picked row.
		/// </summary>
		private genrap.logic.intf.appliers.CondSelList getCondSelList()
		{
			return ((genrap.logic.intf.appliers.CondSelComp)condSelM.get()).getList();
		}

		/// <summary>
		/// The selected row comes from GetListSelectedItemFilter applied to condSelM's value.
		/// </summary>
		private Model getListSelectedModel()
		{
			return new FilterModel(condSelM, new CondSelCompCreator.GetListSelectedItemFilter(this));
		}

		private ListFilter getLebelFilter()
		{
			return new CondSelCompCreator.CondSelListLabelFilter(this);
		}

		/// <summary>
		/// The label is the item's title, with the condition in brackets when showCondition is set.
		/// For example, title "A" and condition "x&gt;1" give "A [x&gt;1]". The selected argument
		/// is the row index stored with the label, which CSListActionProc later reads back with
		/// getI.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.CondSelListItem convert(genrap.logic.intf.appliers.CondSelItem item, int selected, bool showCondition)
		{
			genrap.ui.appLogic.mgrs.types.CondSelListItem condSelListItem;
			if (showCondition)
			{
				condSelListItem = genrap.ui.appLogic.mgrs.types.CondSelListItem.create(selected, item.getTitle() + " [" + item.getCondition() + "]");
			}
			else
			{
				condSelListItem = genrap.ui.appLogic.mgrs.types.CondSelListItem.create(selected, item.getTitle());
			}
			return condSelListItem;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;ocean/common/ArgProc;")]
		public class CSListActionProc : ArgProc
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private CondSelCompCreator owner;

			/// <summary>
			/// Expects an ObjectOption. With a value, the row's index picks the item from the
			/// current list. The logic interface is then told that item's getIx and getIxx, and
			/// after that the condition-selection interface is told the row index. None does
			/// nothing, and any other state raises Err.errM.
			/// </summary>
			public virtual void run(object o)
			{
				ObjectOption objectOption = (ObjectOption)o;
				if (objectOption.isValue())
				{
					genrap.ui.appLogic.mgrs.types.CondSelListItem condSelListItem = (genrap.ui.appLogic.mgrs.types.CondSelListItem)objectOption.asValue();
					genrap.logic.intf.appliers.CondSelList condSelList = owner.getCondSelList();
					// The index must still be valid for the list as it is now, because it is
					// looked up again here rather than carried with the row.
					genrap.logic.intf.appliers.CondSelItem condSelItem = condSelList.getItems().get(condSelListItem.getI());
					owner.logicMM.selectCondSel(condSelItem.getIx(), condSelItem.getIxx());
					owner.condSelMM.select(condSelListItem.getI());
				}
				else if (!objectOption.isNone())
				{
					throw Err.errM(objectOption);
				}
			}

			public CSListActionProc(CondSelCompCreator creator)
			{
				owner = creator;
				if (creator == null)
				{
					ObjectImpl.getClass(creator);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32)]
		[JavaInterfaces("1;ocean/models/Filter;")]
		[InnerAttribute]
		public class GetListModelFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private CondSelCompCreator owner;

			/// <summary>
			/// Returns one CondSelListItem per list item, each tagged with its position. The list's
			/// showCondition setting applies to every row alike. An empty list gives an empty
			/// array.
			/// </summary>
			public virtual object filter(object o)
			{
				genrap.logic.intf.appliers.CondSelComp condSelComp = (genrap.logic.intf.appliers.CondSelComp)o;
				genrap.logic.intf.appliers.CondSelList list = condSelComp.getList();
				genrap.logic.intf.appliers.CondSelItems items = list.getItems();
				int num = items.size();
				genrap.ui.appLogic.mgrs.types.CondSelListItem[] array = new genrap.ui.appLogic.mgrs.types.CondSelListItem[num];
				for (int i = 0; i < array.Length; i++)
				{
					array[i] = owner.convert(list.getItems().get(i), i, list.getShowCondition());
				}
				return array;
			}

			public GetListModelFilter(CondSelCompCreator creator)
			{
				owner = creator;
				if (creator == null)
				{
					ObjectImpl.getClass(creator);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;ocean/models/Filter;")]
		public class GetListSelectedItemFilter : Filter
		{
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private CondSelCompCreator owner;

			/// <summary>
			/// A negative selection yields a placeholder row with index -1 and an empty label. This
			/// is still wrapped as a value, not as none. Otherwise the selected item is converted
			/// with its own index.
			/// </summary>
			public virtual object filter(object o)
			{
				genrap.logic.intf.appliers.CondSelComp condSelComp = (genrap.logic.intf.appliers.CondSelComp)o;
				genrap.logic.intf.appliers.CondSelList list = condSelComp.getList();
				int selected = list.getSelected();
				object result;
				if (list.getSelected() < 0)
				{
					// Because this placeholder is a value with index -1, a listener that gets it
					// back would look up item -1.
					result = ObjectOption.createValue(genrap.ui.appLogic.mgrs.types.CondSelListItem.create(-1, ""));
				}
				else
				{
					result = ObjectOption.createValue(owner.convert(list.getItems().get(selected), selected, list.getShowCondition()));
				}
				return result;
			}

			public GetListSelectedItemFilter(CondSelCompCreator creator)
			{
				owner = creator;
				if (creator == null)
				{
					ObjectImpl.getClass(creator);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(32)]
		[InnerAttribute]
		[JavaInterfaces("1;genrap/ui/compLib/base/ListFilter;")]
		public class CondSelListLabelFilter : ListFilter
		{
			[JavaFlags(32770)]
			[EditorBrowsable(EditorBrowsableState.Never)]
			private CondSelCompCreator owner;

			/// <summary>
			/// Only the label is carried over, and the other ListItem fields are passed as null.
			/// </summary>
			public virtual ListItem convert(object o)
			{
				genrap.ui.appLogic.mgrs.types.CondSelListItem condSelListItem = (genrap.ui.appLogic.mgrs.types.CondSelListItem)o;
				return ListItem.create(condSelListItem.getLabel(), null, null, null);
			}

			public CondSelListLabelFilter(CondSelCompCreator creator)
			{
				owner = creator;
				if (creator == null)
				{
					ObjectImpl.getClass(creator);
				}
			}

			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227077)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
	}
}
