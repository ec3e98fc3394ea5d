/*
 * Converts the file-format UI description into the configuration model through five public entry
 * points: main menu, toolbars, icon mappings, shortcuts and action definitions. Each entry point
 * walks its source by index from 0 to size() - 1, starting at the target's EMPTY value and keeping
 * what add returns, so source order is preserved. Private map and tryMap overloads, chosen by
 * argument type, call one another, so a null from a deep leaf climbs through every enclosing
 * tryMap until a list loop skips it. The ActionType, DynamicItem, IconType and GenRapShortcut
 * dispatchers each serve several of these paths. The class has no fields, so the calls need no
 * particular order.
 */
namespace genrap.fileformat.mapper.helpers
{
	using genrap.lang;
	using ocean.common;
	using cfgtypes = genrap.config.ui.types;
	using ui = genrap.fileformat.ui;

	/// <summary>
	/// Static mapper from the file-format UI model (genrap.fileformat.ui) to the in-memory
	/// configuration model (genrap.config.ui.types). Each "tryMap" returns null when the input, or
	/// any required part nested inside it, is of an unknown variant, and its caller drops that
	/// entry. Each "map" never returns null. Any variant that matches none of the is-checks, not
	/// even isUnknownVariant, throws through Err.errM.
	/// </summary>
	public class MapperExternalUIFromFF
	{
		/// <summary>
		/// Entry point for the main menu. Every submenu is kept, because a submenu itself cannot be
		/// dropped; only unknown items inside it vanish. An empty file view yields
		/// cfgtypes.MainMenuView.EMPTY.
		/// </summary>
		public static genrap.config.ui.types.MainMenuView map(genrap.fileformat.ui.MainMenuView ffView)
		{
			// The collection types are treated as immutable here: add returns a new instance, and
			// the result has to be reassigned, or the item is lost.
			cfgtypes.MainMenuView externalView = cfgtypes.MainMenuView.EMPTY;
			int ffIndex;
			// Indexes run from 0 to size() - 1, and size() is re-read on every pass, so get is
			// only called with indexes in that range. Every collection mapper in this class uses
			// this same index-loop shape.
			for (ffIndex = 0; ffIndex < ffView.size(); ffIndex++)
			{
				// The element is typed as the file-format SubMenuItem, so overload resolution
				// binds the map call below to the private map(ui.SubMenuItem) and not to this
				// public method.
				ui.SubMenuItem ffItem = ffView.get(ffIndex);
				// The submenu order of the file is kept, because items are appended in index
				// order.
				cfgtypes.MainMenuView externalViewWithItem = externalView.add(map(ffItem));
				externalView = externalViewWithItem;
			}
			// The loop appends one submenu for each source submenu and has no null check, because
			// map(ui.SubMenuItem) always builds a value. Filtering happens only one level down,
			// inside each submenu's item list.
			return externalView;
		}

		/// <summary>
		/// The submenu id is passed through unchanged. Only its item list is filtered for unknown
		/// variants.
		/// </summary>
		private static genrap.config.ui.types.SubMenuItem map(genrap.fileformat.ui.SubMenuItem subMenuItem)
		{
			// The id is read as a genrap.lang.DictLabelKey, which is the same type that create
			// accepts, so it needs no conversion step.
			genrap.lang.DictLabelKey subMenuId = subMenuItem.getId();
			ui.MenuItems subMenuItems = subMenuItem.getItems();
			// Here map resolves to the MenuItems overload. For example, a submenu that holds an
			// action with an unknown ActionType and two separators comes out with the same id and
			// only the two separators.
			return cfgtypes.SubMenuItem.create(subMenuId, map(subMenuItems));
		}

		/// <summary>
		/// Unknown items are skipped rather than failing the whole menu. A menu whose items are all
		/// unknown maps to an empty item list, not to null.
		/// </summary>
		private static genrap.config.ui.types.MenuItems map(genrap.fileformat.ui.MenuItems items)
		{
			// When the source list has zero items, or every item maps to null, the method returns
			// this starting value.
			cfgtypes.MenuItems externalItems = cfgtypes.MenuItems.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < items.size(); ffIndex++)
			{
				ui.MenuItem ffItem = items.get(ffIndex);
				// A null stands for an unknown part anywhere inside the item. Skipping it shifts
				// the later items down: inputs [A, unknown, B] give [A, B], and B moves from index
				// 2 to index 1. Positions in the result therefore cannot be used to look up source
				// items.
				cfgtypes.MenuItem externalItem = tryMap(ffItem);
				if (externalItem != null)
				{
					// add is only called with non-null items, and its return value replaces the
					// running list before the next index is read.
					cfgtypes.MenuItems externalItemsWithItem = externalItems.add(externalItem);
					externalItems = externalItemsWithItem;
				}
			}
			return externalItems;
		}

		/// <summary>
		/// Returns null for any item that is unknown at any level. For example, an action item
		/// whose ActionType is an unknown variant is dropped, and so is one whose nested
		/// AdvancedAction is unknown.
		/// </summary>
		private static genrap.config.ui.types.MenuItem tryMap(genrap.fileformat.ui.MenuItem menuItem)
		{
			// Every branch below either assigns this local or throws, so it is definitely assigned
			// at the return, as C# requires before a local is read.
			cfgtypes.MenuItem var_procBlockResult;
			// The order of the checks matters only if more than one is-check could be true at
			// once. The first match wins.
			if (menuItem.isAction())
			{
				// Each as-accessor is read only inside the branch whose is-check matched. The
				// ActionType dispatch returns null both for an unknown action kind and for a known
				// kind whose nested sub-action is unknown, so one null covers both depths.
				cfgtypes.ActionType externalAction = tryMap(menuItem.asAction());
				if (externalAction != null)
				{
					var_procBlockResult = cfgtypes.MenuItem.createAction(externalAction);
				}
				else
				{
					// No action item is built without a body. The null goes back to
					// map(ui.MenuItems), which leaves the item out.
					var_procBlockResult = null;
				}
			}
			else if (menuItem.isDynamic())
			{
				// Dynamic items use the same DynamicItem dispatch as dynamic action definitions,
				// so menus and definitions accept the same four kinds.
				cfgtypes.DynamicItem externalDynamic = tryMap(menuItem.asDynamic());
				if (externalDynamic != null)
				{
					var_procBlockResult = cfgtypes.MenuItem.createDynamic(externalDynamic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (menuItem.isSeparator())
			{
				// A separator carries nothing, so this branch never yields null and runs no nested
				// mapping.
				var_procBlockResult = cfgtypes.MenuItem.createSeparator();
			}
			else if (menuItem.isSubMenu())
			{
				// Submenus recurse through map, so a nested submenu is always kept even when all
				// of its items are filtered out.
				var_procBlockResult = cfgtypes.MenuItem.createSubMenu(map(menuItem.asSubMenu()));
			}
			else if (menuItem.isUnknownVariant())
			{
				// Unknown variants are dropped on purpose so that entries of newer kinds in the
				// file are ignored. The final else below is reserved for states that no is-check
				// recognises.
				var_procBlockResult = null;
			}
			else
			{
				// This is reached only when the item reports none of the known kinds and is also
				// not an unknown variant. That is treated as a broken model, not as newer data.
				throw Err.errM(menuItem);
			}
			// Null reaches the caller from three places: an action that could not be mapped, a
			// dynamic item that could not be mapped, or an item of unknown kind. Separators and
			// submenus never produce it.
			return var_procBlockResult;
		}

		/// <summary>
		/// Dynamic menu entries carry no payload, so each known kind maps to a fresh variant built
		/// through its factory.
		/// </summary>
		private static genrap.config.ui.types.DynamicItem tryMap(genrap.fileformat.ui.DynamicItem item)
		{
			cfgtypes.DynamicItem var_procBlockResult;
			// The four kinds are checked in the order GrsHistory, Lang, Toolbars, UfnHistory. Each
			// predicate names one kind, so a value gets as far as the unknown check only when none
			// of them is true.
			if (item.isGrsHistory())
			{
				var_procBlockResult = cfgtypes.DynamicItem.createGrsHistory();
			}
			else if (item.isLang())
			{
				var_procBlockResult = cfgtypes.DynamicItem.createLang();
			}
			else if (item.isToolbars())
			{
				var_procBlockResult = cfgtypes.DynamicItem.createToolbars();
			}
			else if (item.isUfnHistory())
			{
				var_procBlockResult = cfgtypes.DynamicItem.createUfnHistory();
			}
			else if (item.isUnknownVariant())
			{
				// This null drops the enclosing menu item in tryMap(ui.MenuItem) and the whole
				// definition in tryMap(ui.ActionDef), because neither caller has a fallback
				// dynamic kind.
				var_procBlockResult = null;
			}
			else
			{
				// This is reached only when the item answers false to all five predicates,
				// including isUnknownVariant. The exception built by Err.errM from the item goes
				// to the caller of the public entry point, since no catch exists anywhere in this
				// class.
				throw Err.errM(item);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// This dispatch is shared by menu items, toolbar buttons, toolbar combos and action
		/// definitions. A kind that is added here becomes available to all four at once. Most kinds
		/// wrap a sub-action, and a null from the nested tryMap drops the whole action.
		/// </summary>
		private static genrap.config.ui.types.ActionType tryMap(genrap.fileformat.ui.ActionType type)
		{
			cfgtypes.ActionType var_procBlockResult;
			// Of the 39 kinds checked below, 34 read a sub-action with their as-accessor and pass
			// it to the tryMap overload for that sub-action type. They then either wrap the result
			// with the matching create call or yield null. Register, ShowAbout, ShowHelp,
			// ShowSearchDialog and ShowToolbox build their variant directly.
			if (type.isAdvanced())
			{
				// For example, an Advanced action whose sub-action is ReplaceWithSum maps to the
				// configuration ReplaceWithSum and is then wrapped by createAdvanced. If the
				// sub-action were unknown, the null would skip the wrap and take the else branch,
				// and the whole Advanced action would be null.
				cfgtypes.AdvancedAction externalAdvanced = tryMap(type.asAdvanced());
				if (externalAdvanced != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createAdvanced(externalAdvanced);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAdvancedFormat())
			{
				// AdvancedFormat has its own predicate and its own sub-action type, separate from
				// Advanced. Its overload knows only LeftToRightPar and RightToLeftPar.
				cfgtypes.AdvancedFormatAction externalAdvancedFormat = tryMap(type.asAdvancedFormat());
				if (externalAdvancedFormat != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createAdvancedFormat(externalAdvancedFormat);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAnalysis())
			{
				// An analysis action survives only when its sub-action is one of the seven kinds
				// the AnalysisAction overload knows: three Benford variants, DetectGap,
				// DuplicateDetection and two Stratification variants.
				cfgtypes.AnalysisAction externalAnalysis = tryMap(type.asAnalysis());
				if (externalAnalysis != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createAnalysis(externalAnalysis);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAnchor())
			{
				cfgtypes.AnchorAction externalAnchor = tryMap(type.asAnchor());
				if (externalAnchor != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createAnchor(externalAnchor);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBackgroundStyle())
			{
				cfgtypes.BackgroundStyleAction externalBackgroundStyle = tryMap(type.asBackgroundStyle());
				if (externalBackgroundStyle != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createBackgroundStyle(externalBackgroundStyle);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBarcode())
			{
				cfgtypes.BarcodeAction externalBarcode = tryMap(type.asBarcode());
				if (externalBarcode != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createBarcode(externalBarcode);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBorders())
			{
				// Borders wraps one of eleven border choices. A border action in a toolbar is
				// rebuilt only when both its outer kind and that choice are known.
				cfgtypes.BordersAction externalBorders = tryMap(type.asBorders());
				if (externalBorders != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createBorders(externalBorders);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isCellAlignment())
			{
				cfgtypes.CellAlignmentAction externalCellAlignment = tryMap(type.asCellAlignment());
				if (externalCellAlignment != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createCellAlignment(externalCellAlignment);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isChart())
			{
				// Trace for an unknown chart sub-action inside a toolbar button:
				// tryMap(ui.ChartAction) returns null, this branch yields null, and
				// tryMap(ui.ToolbarElem) yields null too. map(ui.ToolbarElems) then skips the
				// button, and the toolbar and its other elements stay.
				cfgtypes.ChartAction externalChart = tryMap(type.asChart());
				if (externalChart != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createChart(externalChart);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isColumn())
			{
				cfgtypes.ColumnAction externalColumn = tryMap(type.asColumn());
				if (externalColumn != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createColumn(externalColumn);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isCondSel())
			{
				cfgtypes.CondSelAction externalCondSel = tryMap(type.asCondSel());
				if (externalCondSel != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createCondSel(externalCondSel);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isConfig())
			{
				cfgtypes.ConfigAction externalConfig = tryMap(type.asConfig());
				if (externalConfig != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createConfig(externalConfig);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isDataLimit())
			{
				cfgtypes.DataLimitAction externalDataLimit = tryMap(type.asDataLimit());
				if (externalDataLimit != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createDataLimit(externalDataLimit);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isDoc())
			{
				// Doc wraps a long list of document commands. If a command inside a Doc action is
				// reported as unknown, only the entry that holds that action is lost, and the
				// other Doc entries are unaffected.
				cfgtypes.DocAction externalDoc = tryMap(type.asDoc());
				if (externalDoc != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createDoc(externalDoc);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isExpression())
			{
				cfgtypes.ExpressionAction externalExpression = tryMap(type.asExpression());
				if (externalExpression != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createExpression(externalExpression);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isExternalLink())
			{
				cfgtypes.ExternalLinkAction externalExternalLink = tryMap(type.asExternalLink());
				if (externalExternalLink != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createExternalLink(externalExternalLink);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isFormat())
			{
				cfgtypes.FormatAction externalFormat = tryMap(type.asFormat());
				if (externalFormat != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createFormat(externalFormat);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isGroupBy())
			{
				cfgtypes.GroupByAction externalGroupBy = tryMap(type.asGroupBy());
				if (externalGroupBy != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createGroupBy(externalGroupBy);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isImage())
			{
				cfgtypes.ImageAction externalImage = tryMap(type.asImage());
				if (externalImage != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createImage(externalImage);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isIterManip())
			{
				cfgtypes.IterManipAction externalIterManip = tryMap(type.asIterManip());
				if (externalIterManip != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createIterManip(externalIterManip);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isKeys())
			{
				// Keys wraps key-movement actions. A key action that the KeysAction overload
				// reports as unknown becomes null here and removes the entry that encloses it.
				cfgtypes.KeysAction externalKeys = tryMap(type.asKeys());
				if (externalKeys != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createKeys(externalKeys);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isLogic())
			{
				cfgtypes.LogicAction externalLogic = tryMap(type.asLogic());
				if (externalLogic != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createLogic(externalLogic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isMargin())
			{
				cfgtypes.MarginAction externalMargin = tryMap(type.asMargin());
				if (externalMargin != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createMargin(externalMargin);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isMetadataEditor())
			{
				cfgtypes.MetadataEditorAction externalMetadataEditor = tryMap(type.asMetadataEditor());
				if (externalMetadataEditor != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createMetadataEditor(externalMetadataEditor);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isOddlParams())
			{
				// OddlParams wraps the six parameter operations. An unknown one removes only the
				// entry that carries it, not the other parameter actions beside it.
				cfgtypes.OddlParamsAction externalOddlParams = tryMap(type.asOddlParams());
				if (externalOddlParams != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createOddlParams(externalOddlParams);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isPrivileges())
			{
				cfgtypes.PrivilegesAction externalPrivileges = tryMap(type.asPrivileges());
				if (externalPrivileges != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createPrivileges(externalPrivileges);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isRegister())
			{
				// Register, ShowAbout, ShowHelp, ShowSearchDialog and ShowToolbox carry no
				// sub-action, so they can never be dropped except as unknown.
				var_procBlockResult = cfgtypes.ActionType.createRegister();
			}
			else if (type.isRepository())
			{
				// Repository wraps fifteen repository operations, and the same null rule applies:
				// an unknown operation removes the one Repository action that holds it.
				cfgtypes.RepositoryAction externalRepository = tryMap(type.asRepository());
				if (externalRepository != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createRepository(externalRepository);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isRow())
			{
				cfgtypes.RowAction externalRow = tryMap(type.asRow());
				if (externalRow != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createRow(externalRow);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isShowAbout())
			{
				var_procBlockResult = cfgtypes.ActionType.createShowAbout();
			}
			else if (type.isShowHelp())
			{
				var_procBlockResult = cfgtypes.ActionType.createShowHelp();
			}
			else if (type.isShowSearchDialog())
			{
				var_procBlockResult = cfgtypes.ActionType.createShowSearchDialog();
			}
			else if (type.isShowToolbox())
			{
				var_procBlockResult = cfgtypes.ActionType.createShowToolbox();
			}
			else if (type.isSort())
			{
				// Sort wraps only Ascending and Descending. Anything else inside a Sort action is
				// null or an exception, never a default direction.
				cfgtypes.SortAction externalSort = tryMap(type.asSort());
				if (externalSort != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createSort(externalSort);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isStyle())
			{
				cfgtypes.StyleAction externalStyle = tryMap(type.asStyle());
				if (externalStyle != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createStyle(externalStyle);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isTable())
			{
				cfgtypes.TableAction externalTable = tryMap(type.asTable());
				if (externalTable != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createTable(externalTable);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUFS())
			{
				// UFS wraps the twenty-one UFS operations. One unknown operation drops only the
				// entry that holds it.
				cfgtypes.UFSAction externalUFS = tryMap(type.asUFS());
				if (externalUFS != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createUFS(externalUFS);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUserQueries())
			{
				cfgtypes.UserQueriesAction externalUserQueries = tryMap(type.asUserQueries());
				if (externalUserQueries != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createUserQueries(externalUserQueries);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isViewport())
			{
				// Viewport wraps four page and zoom operations, and follows the same null rule as
				// the other wrapped kinds.
				cfgtypes.ViewportAction externalViewport = tryMap(type.asViewport());
				if (externalViewport != null)
				{
					var_procBlockResult = cfgtypes.ActionType.createViewport(externalViewport);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUnknownVariant())
			{
				// An unknown top-level action kind is dropped, and so is its menu item, toolbar
				// button or action definition.
				var_procBlockResult = null;
			}
			else
			{
				// This is reached only when the value answers false to all 40 predicates in this
				// chain, which are the 39 kinds plus isUnknownVariant.
				throw Err.errM(type);
			}
			// What a null here removes depends on the caller: a single menu item, a toolbar
			// button, one entry of a toolbar combo, or a whole normal action definition.
			return var_procBlockResult;
		}

		/// <summary>
		/// Key actions map one to one by name. Modifier combinations are separate variants, not
		/// flags, so each combination must be listed by itself.
		/// </summary>
		private static genrap.config.ui.types.KeysAction tryMap(genrap.fileformat.ui.KeysAction action)
		{
			cfgtypes.KeysAction var_procBlockResult;
			// Every key name in this list also appears in the GenRapShortcut dispatcher further
			// down, which mixes in commands such as Bold, Copy and Print. The two chains are
			// separate, so a key added to one is not accepted by the other.
			if (action.isBackspace())
			{
				var_procBlockResult = cfgtypes.KeysAction.createBackspace();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDelete();
			}
			else if (action.isDeleteWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDeleteWithShift();
			}
			else if (action.isDown())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDown();
			}
			else if (action.isDownWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDownWithCtrl();
			}
			else if (action.isDownWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDownWithCtrlShift();
			}
			else if (action.isDownWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createDownWithShift();
			}
			else if (action.isEnd())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEnd();
			}
			else if (action.isEndWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEndWithCtrl();
			}
			else if (action.isEndWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEndWithCtrlShift();
			}
			else if (action.isEndWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEndWithShift();
			}
			else if (action.isEnter())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEnter();
			}
			else if (action.isEnterWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEnterWithCtrl();
			}
			else if (action.isEnterWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createEnterWithShift();
			}
			else if (action.isHome())
			{
				var_procBlockResult = cfgtypes.KeysAction.createHome();
			}
			else if (action.isHomeWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createHomeWithCtrl();
			}
			else if (action.isHomeWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createHomeWithCtrlShift();
			}
			else if (action.isHomeWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createHomeWithShift();
			}
			else if (action.isInsertWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createInsertWithCtrl();
			}
			else if (action.isInsertWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createInsertWithShift();
			}
			else if (action.isKeyUp())
			{
				var_procBlockResult = cfgtypes.KeysAction.createKeyUp();
			}
			else if (action.isKeyUpWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createKeyUpWithCtrl();
			}
			else if (action.isKeyUpWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createKeyUpWithCtrlShift();
			}
			else if (action.isKeyUpWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createKeyUpWithShift();
			}
			else if (action.isLeft())
			{
				var_procBlockResult = cfgtypes.KeysAction.createLeft();
			}
			else if (action.isLeftWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createLeftWithCtrl();
			}
			else if (action.isLeftWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createLeftWithCtrlShift();
			}
			else if (action.isLeftWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createLeftWithShift();
			}
			else if (action.isPageDown())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageDown();
			}
			else if (action.isPageDownWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageDownWithCtrlShift();
			}
			else if (action.isPageDownWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageDownWithShift();
			}
			else if (action.isPageUp())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageUp();
			}
			else if (action.isPageUpWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageUpWithCtrlShift();
			}
			else if (action.isPageUpWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createPageUpWithShift();
			}
			else if (action.isRight())
			{
				var_procBlockResult = cfgtypes.KeysAction.createRight();
			}
			else if (action.isRightWithCtrl())
			{
				var_procBlockResult = cfgtypes.KeysAction.createRightWithCtrl();
			}
			else if (action.isRightWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createRightWithCtrlShift();
			}
			else if (action.isRightWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createRightWithShift();
			}
			else if (action.isSpacebarWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createSpacebarWithCtrlShift();
			}
			else if (action.isSpacebarWithoutShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createSpacebarWithoutShift();
			}
			else if (action.isSpacebarWithShift())
			{
				var_procBlockResult = cfgtypes.KeysAction.createSpacebarWithShift();
			}
			else if (action.isTab())
			{
				var_procBlockResult = cfgtypes.KeysAction.createTab();
			}
			else if (action.isUnknownVariant())
			{
				// This null empties the Keys branch of the ActionType dispatch. The menu item,
				// toolbar button, combo entry or definition that holds the key action is then
				// dropped.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The sub-action mappers from here on follow the same pattern. Each known variant maps to
		/// the matching factory, an unknown variant maps to null, and anything else throws.
		/// </summary>
		private static genrap.config.ui.types.ExternalLinkAction tryMap(genrap.fileformat.ui.ExternalLinkAction action)
		{
			// Three link operations, each rebuilt with its own factory. Nothing is read from the
			// value except its variant.
			cfgtypes.ExternalLinkAction var_procBlockResult;
			if (action.isAdd())
			{
				var_procBlockResult = cfgtypes.ExternalLinkAction.createAdd();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = cfgtypes.ExternalLinkAction.createDelete();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = cfgtypes.ExternalLinkAction.createEdit();
			}
			else if (action.isUnknownVariant())
			{
				// A null here removes the ExternalLink action that wraps it, because the
				// external-link sub-action has no default to fall back to.
				var_procBlockResult = null;
			}
			else
			{
				// The value that failed every predicate is passed to Err.errM, and what errM
				// returns is thrown unchanged. Every is-check chain in this class ends the same
				// way.
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Expand plus six ReplaceWith variants. The Logic actions use similar names such as AddAvg
		/// and Expand, but they belong to a different type and overload, so no value is ever routed
		/// between the two.
		/// </summary>
		private static genrap.config.ui.types.AdvancedAction tryMap(genrap.fileformat.ui.AdvancedAction action)
		{
			cfgtypes.AdvancedAction var_procBlockResult;
			if (action.isExpand())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createExpand();
			}
			else if (action.isReplaceWithAvg())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithAvg();
			}
			else if (action.isReplaceWithCount())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithCount();
			}
			else if (action.isReplaceWithExists())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithExists();
			}
			else if (action.isReplaceWithMax())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithMax();
			}
			else if (action.isReplaceWithMin())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithMin();
			}
			else if (action.isReplaceWithSum())
			{
				var_procBlockResult = cfgtypes.AdvancedAction.createReplaceWithSum();
			}
			else if (action.isUnknownVariant())
			{
				// A null here makes the Advanced branch of the ActionType dispatch null as well.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The same two names, LeftToRightPar and RightToLeftPar, reappear as IconType keys. That
		/// is a separate dispatch, so an action and an icon can each be known or unknown on their
		/// own.
		/// </summary>
		private static genrap.config.ui.types.AdvancedFormatAction tryMap(genrap.fileformat.ui.AdvancedFormatAction action)
		{
			cfgtypes.AdvancedFormatAction var_procBlockResult;
			if (action.isLeftToRightPar())
			{
				var_procBlockResult = cfgtypes.AdvancedFormatAction.createLeftToRightPar();
			}
			else if (action.isRightToLeftPar())
			{
				var_procBlockResult = cfgtypes.AdvancedFormatAction.createRightToLeftPar();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The Benford variants are checked in the order One, Three, Two. Each predicate names a
		/// single variant, so this order has no effect on which factory runs.
		/// </summary>
		private static genrap.config.ui.types.AnalysisAction tryMap(genrap.fileformat.ui.AnalysisAction action)
		{
			cfgtypes.AnalysisAction var_procBlockResult;
			if (action.isBenfordOne())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createBenfordOne();
			}
			else if (action.isBenfordThree())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createBenfordThree();
			}
			else if (action.isBenfordTwo())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createBenfordTwo();
			}
			else if (action.isDetectGap())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createDetectGap();
			}
			else if (action.isDuplicateDetection())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createDuplicateDetection();
			}
			else if (action.isStratification())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createStratification();
			}
			else if (action.isStratificationDate())
			{
				var_procBlockResult = cfgtypes.AnalysisAction.createStratificationDate();
			}
			else if (action.isUnknownVariant())
			{
				// An analysis sub-action of unknown kind gives null, so a menu item or button that
				// carries it is left out.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Two anchor operations. The Anchor icon key, which has a similar name, belongs to the
		/// IconType dispatch and not to this one.
		/// </summary>
		private static genrap.config.ui.types.AnchorAction tryMap(genrap.fileformat.ui.AnchorAction action)
		{
			cfgtypes.AnchorAction var_procBlockResult;
			if (action.isCreateAnchor())
			{
				var_procBlockResult = cfgtypes.AnchorAction.createCreateAnchor();
			}
			else if (action.isEditAnchor())
			{
				var_procBlockResult = cfgtypes.AnchorAction.createEditAnchor();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// There is one known variant, so the result is that dialog action, null for an unknown
		/// variant, or an exception.
		/// </summary>
		private static genrap.config.ui.types.BackgroundStyleAction tryMap(genrap.fileformat.ui.BackgroundStyleAction action)
		{
			cfgtypes.BackgroundStyleAction var_procBlockResult;
			if (action.isShowBackgroundStyleDialog())
			{
				var_procBlockResult = cfgtypes.BackgroundStyleAction.createShowBackgroundStyleDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The three barcode operations map one to one. A null here removes only the Barcode action
		/// that wraps it, not the toolbar or submenu around it.
		/// </summary>
		private static genrap.config.ui.types.BarcodeAction tryMap(genrap.fileformat.ui.BarcodeAction action)
		{
			cfgtypes.BarcodeAction var_procBlockResult;
			if (action.isBarcodeIntoExpression())
			{
				var_procBlockResult = cfgtypes.BarcodeAction.createBarcodeIntoExpression();
			}
			else if (action.isCreate())
			{
				var_procBlockResult = cfgtypes.BarcodeAction.createCreate();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = cfgtypes.BarcodeAction.createEdit();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Eleven border choices, including NoneBorders and ShowBordersDialog. Each becomes the
		/// factory of the same name, and none of them is treated as a default.
		/// </summary>
		private static genrap.config.ui.types.BordersAction tryMap(genrap.fileformat.ui.BordersAction action)
		{
			cfgtypes.BordersAction var_procBlockResult;
			if (action.isAllBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createAllBorders();
			}
			else if (action.isBottomBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createBottomBorders();
			}
			else if (action.isHorizBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createHorizBorders();
			}
			else if (action.isInnerBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createInnerBorders();
			}
			else if (action.isLeftBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createLeftBorders();
			}
			else if (action.isNoneBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createNoneBorders();
			}
			else if (action.isOuterBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createOuterBorders();
			}
			else if (action.isRightBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createRightBorders();
			}
			else if (action.isShowBordersDialog())
			{
				var_procBlockResult = cfgtypes.BordersAction.createShowBordersDialog();
			}
			else if (action.isTopBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createTopBorders();
			}
			else if (action.isVertBorders())
			{
				var_procBlockResult = cfgtypes.BordersAction.createVertBorders();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The nine alignment variants form a 3x3 grid of vertical position (Top, Middle, Bottom)
		/// by horizontal position (Left, Center, Right).
		/// </summary>
		private static genrap.config.ui.types.CellAlignmentAction tryMap(genrap.fileformat.ui.CellAlignmentAction action)
		{
			// The grid is not computed. Each of the nine predicates is tested in turn, Bottom row
			// first, and the first one that is true picks its factory.
			cfgtypes.CellAlignmentAction var_procBlockResult;
			if (action.isAlignBottomCenter())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignBottomCenter();
			}
			else if (action.isAlignBottomLeft())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignBottomLeft();
			}
			else if (action.isAlignBottomRight())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignBottomRight();
			}
			else if (action.isAlignMiddleCenter())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignMiddleCenter();
			}
			else if (action.isAlignMiddleLeft())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignMiddleLeft();
			}
			else if (action.isAlignMiddleRight())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignMiddleRight();
			}
			else if (action.isAlignTopCenter())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignTopCenter();
			}
			else if (action.isAlignTopLeft())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignTopLeft();
			}
			else if (action.isAlignTopRight())
			{
				var_procBlockResult = cfgtypes.CellAlignmentAction.createAlignTopRight();
			}
			else if (action.isUnknownVariant())
			{
				// An unknown alignment yields null. There is no fallback to a nearby cell of the
				// grid, such as MiddleCenter, so the CellAlignment action that wraps it is
				// removed.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// A chart action with an unknown variant drops only the menu item or button that uses it.
		/// It does not affect the rest of the chart actions.
		/// </summary>
		private static genrap.config.ui.types.ChartAction tryMap(genrap.fileformat.ui.ChartAction action)
		{
			cfgtypes.ChartAction var_procBlockResult;
			// The kinds here are the chart types BarType, LineType, PieType and StackedBarType;
			// edit and delete actions for each chart part; and ChartIntoGrid, GridIntoChart,
			// Create, Insert and Toogle3d. Every one maps to a factory without payload.
			if (action.isBarType())
			{
				var_procBlockResult = cfgtypes.ChartAction.createBarType();
			}
			else if (action.isChartIntoGrid())
			{
				var_procBlockResult = cfgtypes.ChartAction.createChartIntoGrid();
			}
			else if (action.isCreate())
			{
				var_procBlockResult = cfgtypes.ChartAction.createCreate();
			}
			else if (action.isDeleteBackground())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteBackground();
			}
			else if (action.isDeleteChartElem())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteChartElem();
			}
			else if (action.isDeleteDataArea())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteDataArea();
			}
			else if (action.isDeleteHGrid())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteHGrid();
			}
			else if (action.isDeleteHGridWall())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteHGridWall();
			}
			else if (action.isDeleteLegend())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteLegend();
			}
			else if (action.isDeleteTitle())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteTitle();
			}
			else if (action.isDeleteVGrid())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteVGrid();
			}
			else if (action.isDeleteVGridWall())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteVGridWall();
			}
			else if (action.isDeleteXAxis())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteXAxis();
			}
			else if (action.isDeleteXLabel())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteXLabel();
			}
			else if (action.isDeleteYAxis())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteYAxis();
			}
			else if (action.isDeleteYLabel())
			{
				var_procBlockResult = cfgtypes.ChartAction.createDeleteYLabel();
			}
			else if (action.isEditBackground())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditBackground();
			}
			else if (action.isEditCondSel())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditCondSel();
			}
			else if (action.isEditData())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditData();
			}
			else if (action.isEditDataArea())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditDataArea();
			}
			else if (action.isEditFormatting())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditFormatting();
			}
			else if (action.isEditHGrid())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditHGrid();
			}
			else if (action.isEditHGridWall())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditHGridWall();
			}
			else if (action.isEditLegend())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditLegend();
			}
			else if (action.isEditSeries())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditSeries();
			}
			else if (action.isEditTitle())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditTitle();
			}
			else if (action.isEditType())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditType();
			}
			else if (action.isEditVGrid())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditVGrid();
			}
			else if (action.isEditVGridWall())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditVGridWall();
			}
			else if (action.isEditXAxis())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditXAxis();
			}
			else if (action.isEditXAxisContext())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditXAxisContext();
			}
			else if (action.isEditXLabel())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditXLabel();
			}
			else if (action.isEditXLabelValues())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditXLabelValues();
			}
			else if (action.isEditYAxis())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditYAxis();
			}
			else if (action.isEditYAxisContext())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditYAxisContext();
			}
			else if (action.isEditYLabel())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditYLabel();
			}
			else if (action.isEditYLabelValues())
			{
				var_procBlockResult = cfgtypes.ChartAction.createEditYLabelValues();
			}
			else if (action.isGridIntoChart())
			{
				var_procBlockResult = cfgtypes.ChartAction.createGridIntoChart();
			}
			else if (action.isInsert())
			{
				var_procBlockResult = cfgtypes.ChartAction.createInsert();
			}
			else if (action.isLineType())
			{
				var_procBlockResult = cfgtypes.ChartAction.createLineType();
			}
			else if (action.isPieType())
			{
				var_procBlockResult = cfgtypes.ChartAction.createPieType();
			}
			else if (action.isStackedBarType())
			{
				var_procBlockResult = cfgtypes.ChartAction.createStackedBarType();
			}
			else if (action.isToogle3d())
			{
				// The factory name is spelled to match the file-format predicate, so the two must
				// stay in step if either is renamed.
				var_procBlockResult = cfgtypes.ChartAction.createToogle3d();
			}
			else if (action.isUnknownVariant())
			{
				// A null here passes up through the Chart branch of the ActionType dispatch. For a
				// toolbar button, the trace ends with map(ui.ToolbarElems) skipping the button,
				// while the toolbar and its other elements stay.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ChangeWidth is the only known column action. The row counterpart, ChangeRowHeight, lives
		/// in the RowAction overload.
		/// </summary>
		private static genrap.config.ui.types.ColumnAction tryMap(genrap.fileformat.ui.ColumnAction action)
		{
			cfgtypes.ColumnAction var_procBlockResult;
			if (action.isChangeWidth())
			{
				var_procBlockResult = cfgtypes.ColumnAction.createChangeWidth();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Nine operations. Names such as Add, Copy, Delete and Paste also occur in other action
		/// types, but each overload only ever receives its own type, so the names cannot clash.
		/// </summary>
		private static genrap.config.ui.types.CondSelAction tryMap(genrap.fileformat.ui.CondSelAction action)
		{
			cfgtypes.CondSelAction var_procBlockResult;
			if (action.isAdd())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createAdd();
			}
			else if (action.isCopy())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createCopy();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createDelete();
			}
			else if (action.isGotoCondSel())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createGotoCondSel();
			}
			else if (action.isMoveDown())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createMoveDown();
			}
			else if (action.isMoveUp())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createMoveUp();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createPaste();
			}
			else if (action.isShowCondition())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createShowCondition();
			}
			else if (action.isShowDialog())
			{
				var_procBlockResult = cfgtypes.CondSelAction.createShowDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Checked in the order Open, Edit, Reset, Save, SetSaveOnExit. Each predicate matches one
		/// variant, so reordering these branches would not change the output.
		/// </summary>
		private static genrap.config.ui.types.ConfigAction tryMap(genrap.fileformat.ui.ConfigAction action)
		{
			cfgtypes.ConfigAction var_procBlockResult;
			if (action.isOpen())
			{
				var_procBlockResult = cfgtypes.ConfigAction.createOpen();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = cfgtypes.ConfigAction.createEdit();
			}
			else if (action.isReset())
			{
				var_procBlockResult = cfgtypes.ConfigAction.createReset();
			}
			else if (action.isSave())
			{
				var_procBlockResult = cfgtypes.ConfigAction.createSave();
			}
			else if (action.isSetSaveOnExit())
			{
				var_procBlockResult = cfgtypes.ConfigAction.createSetSaveOnExit();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// There is a single known variant. Every other DataLimit value either is unknown and
		/// returns null, or makes this method throw.
		/// </summary>
		private static genrap.config.ui.types.DataLimitAction tryMap(genrap.fileformat.ui.DataLimitAction action)
		{
			cfgtypes.DataLimitAction var_procBlockResult;
			if (action.isShowDataLimitDialog())
			{
				var_procBlockResult = cfgtypes.DataLimitAction.createShowDataLimitDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The document actions include separate password-saving variants for Grs and Unf. They are
		/// mapped name for name, with no merging.
		/// </summary>
		private static genrap.config.ui.types.DocAction tryMap(genrap.fileformat.ui.DocAction action)
		{
			cfgtypes.DocAction var_procBlockResult;
			// Each document command, including the export and import ones, maps to the factory of
			// the same name. No variant here carries data, so nothing is read from the value
			// except its kind.
			if (action.isAssociateWithUfn())
			{
				var_procBlockResult = cfgtypes.DocAction.createAssociateWithUfn();
			}
			else if (action.isCloseGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createCloseGrs();
			}
			else if (action.isExit())
			{
				var_procBlockResult = cfgtypes.DocAction.createExit();
			}
			else if (action.isGenerateGrsVer2006())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateGrsVer2006();
			}
			else if (action.isGenerateHtml())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateHtml();
			}
			else if (action.isGeneratePdf())
			{
				var_procBlockResult = cfgtypes.DocAction.createGeneratePdf();
			}
			else if (action.isGeneratePdfAdvanced())
			{
				var_procBlockResult = cfgtypes.DocAction.createGeneratePdfAdvanced();
			}
			else if (action.isGeneratePs())
			{
				var_procBlockResult = cfgtypes.DocAction.createGeneratePs();
			}
			else if (action.isGenerateRtf())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateRtf();
			}
			else if (action.isGenerateRtfAdvanced())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateRtfAdvanced();
			}
			else if (action.isGenerateUfnVer2006())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateUfnVer2006();
			}
			else if (action.isGenerateXls())
			{
				var_procBlockResult = cfgtypes.DocAction.createGenerateXls();
			}
			else if (action.isGoOffline())
			{
				var_procBlockResult = cfgtypes.DocAction.createGoOffline();
			}
			else if (action.isImportHtml())
			{
				var_procBlockResult = cfgtypes.DocAction.createImportHtml();
			}
			else if (action.isImportRtf())
			{
				var_procBlockResult = cfgtypes.DocAction.createImportRtf();
			}
			else if (action.isMetaDataRetrieve())
			{
				var_procBlockResult = cfgtypes.DocAction.createMetaDataRetrieve();
			}
			else if (action.isNewGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createNewGrs();
			}
			else if (action.isNewUfn())
			{
				var_procBlockResult = cfgtypes.DocAction.createNewUfn();
			}
			else if (action.isOpenGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createOpenGrs();
			}
			else if (action.isOpenUfn())
			{
				var_procBlockResult = cfgtypes.DocAction.createOpenUfn();
			}
			else if (action.isRedo())
			{
				var_procBlockResult = cfgtypes.DocAction.createRedo();
			}
			else if (action.isReloadGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createReloadGrs();
			}
			else if (action.isSaveGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createSaveGrs();
			}
			else if (action.isSaveGrsAs())
			{
				var_procBlockResult = cfgtypes.DocAction.createSaveGrsAs();
			}
			else if (action.isSaveODDLInUfn())
			{
				var_procBlockResult = cfgtypes.DocAction.createSaveODDLInUfn();
			}
			else if (action.isSavePasswdInGrs())
			{
				var_procBlockResult = cfgtypes.DocAction.createSavePasswdInGrs();
			}
			else if (action.isSavePasswdInUnf())
			{
				var_procBlockResult = cfgtypes.DocAction.createSavePasswdInUnf();
			}
			else if (action.isSaveUfn())
			{
				var_procBlockResult = cfgtypes.DocAction.createSaveUfn();
			}
			else if (action.isSaveUfnAs())
			{
				var_procBlockResult = cfgtypes.DocAction.createSaveUfnAs();
			}
			else if (action.isSelectDataSource())
			{
				var_procBlockResult = cfgtypes.DocAction.createSelectDataSource();
			}
			else if (action.isShowPrintDialog())
			{
				var_procBlockResult = cfgtypes.DocAction.createShowPrintDialog();
			}
			else if (action.isShowPrintPreviewDialog())
			{
				var_procBlockResult = cfgtypes.DocAction.createShowPrintPreviewDialog();
			}
			else if (action.isUndo())
			{
				var_procBlockResult = cfgtypes.DocAction.createUndo();
			}
			else if (action.isXlsPreview())
			{
				var_procBlockResult = cfgtypes.DocAction.createXlsPreview();
			}
			else if (action.isUnknownVariant())
			{
				// An unknown document command yields null. Because Doc is one of the wrapped kinds
				// of ActionType, that removes the whole Doc action and the entry that holds it.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Checked in the order Accept, Create, ShowExprFormatDialog, Cancel. Each has its own
		/// factory, so Accept and Cancel never collapse into one variant.
		/// </summary>
		private static genrap.config.ui.types.ExpressionAction tryMap(genrap.fileformat.ui.ExpressionAction action)
		{
			cfgtypes.ExpressionAction var_procBlockResult;
			if (action.isAcceptExpression())
			{
				var_procBlockResult = cfgtypes.ExpressionAction.createAcceptExpression();
			}
			else if (action.isCreateExpression())
			{
				var_procBlockResult = cfgtypes.ExpressionAction.createCreateExpression();
			}
			else if (action.isShowExprFormatDialog())
			{
				var_procBlockResult = cfgtypes.ExpressionAction.createShowExprFormatDialog();
			}
			else if (action.isCancelExpression())
			{
				var_procBlockResult = cfgtypes.ExpressionAction.createCancelExpression();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ShowParDialog is the only known format action.
		/// </summary>
		private static genrap.config.ui.types.FormatAction tryMap(genrap.fileformat.ui.FormatAction action)
		{
			cfgtypes.FormatAction var_procBlockResult;
			if (action.isShowParDialog())
			{
				var_procBlockResult = cfgtypes.FormatAction.createShowParDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Eight operations: AddItemByEntity, AddItemByExpr, AddMultipleItems, GroupByEntity,
		/// GroupByExpr, RemoveItem, ShowDialog and Ungroup. Each maps to the factory of the same
		/// name.
		/// </summary>
		private static genrap.config.ui.types.GroupByAction tryMap(genrap.fileformat.ui.GroupByAction action)
		{
			cfgtypes.GroupByAction var_procBlockResult;
			if (action.isAddItemByEntity())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createAddItemByEntity();
			}
			else if (action.isAddItemByExpr())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createAddItemByExpr();
			}
			else if (action.isAddMultipleItems())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createAddMultipleItems();
			}
			else if (action.isGroupByEntity())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createGroupByEntity();
			}
			else if (action.isGroupByExpr())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createGroupByExpr();
			}
			else if (action.isRemoveItem())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createRemoveItem();
			}
			else if (action.isShowDialog())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createShowDialog();
			}
			else if (action.isUngroup())
			{
				var_procBlockResult = cfgtypes.GroupByAction.createUngroup();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ShowImageSizeDialog is the only known image action. InsertImage is a Logic action, so
		/// inserting an image and sizing one are mapped by different overloads.
		/// </summary>
		private static genrap.config.ui.types.ImageAction tryMap(genrap.fileformat.ui.ImageAction action)
		{
			cfgtypes.ImageAction var_procBlockResult;
			if (action.isShowImageSizeDialog())
			{
				var_procBlockResult = cfgtypes.ImageAction.createShowImageSizeDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Seven operations. ShowDetailsRow is tested last before the unknown check, which changes
		/// nothing, because each predicate names one variant.
		/// </summary>
		private static genrap.config.ui.types.IterManipAction tryMap(genrap.fileformat.ui.IterManipAction action)
		{
			cfgtypes.IterManipAction var_procBlockResult;
			if (action.isAvoidBreakingGridRows())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createAvoidBreakingGridRows();
			}
			else if (action.isInsertRowNumber())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createInsertRowNumber();
			}
			else if (action.isShowFilterDialog())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createShowFilterDialog();
			}
			else if (action.isShowFilterForExpressionDialog())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createShowFilterForExpressionDialog();
			}
			else if (action.isShowHeaderFooterDialog())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createShowHeaderFooterDialog();
			}
			else if (action.isShowSortDialog())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createShowSortDialog();
			}
			else if (action.isShowDetailsRow())
			{
				var_procBlockResult = cfgtypes.IterManipAction.createShowDetailsRow();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// AddAvg through AddSum, and the clipboard, insert and show operations, all map one to one
		/// with no payload.
		/// </summary>
		private static genrap.config.ui.types.LogicAction tryMap(genrap.fileformat.ui.LogicAction action)
		{
			cfgtypes.LogicAction var_procBlockResult;
			if (action.isAddAvg())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddAvg();
			}
			else if (action.isAddCount())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddCount();
			}
			else if (action.isAddExists())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddExists();
			}
			else if (action.isAddFolioSum())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddFolioSum();
			}
			else if (action.isAddMax())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddMax();
			}
			else if (action.isAddMin())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddMin();
			}
			else if (action.isAddSum())
			{
				var_procBlockResult = cfgtypes.LogicAction.createAddSum();
			}
			else if (action.isCopy())
			{
				var_procBlockResult = cfgtypes.LogicAction.createCopy();
			}
			else if (action.isCopyAsRtf())
			{
				var_procBlockResult = cfgtypes.LogicAction.createCopyAsRtf();
			}
			else if (action.isCut())
			{
				var_procBlockResult = cfgtypes.LogicAction.createCut();
			}
			else if (action.isEditHeaderFooter())
			{
				var_procBlockResult = cfgtypes.LogicAction.createEditHeaderFooter();
			}
			else if (action.isExpand())
			{
				var_procBlockResult = cfgtypes.LogicAction.createExpand();
			}
			else if (action.isExpandInner())
			{
				var_procBlockResult = cfgtypes.LogicAction.createExpandInner();
			}
			else if (action.isInsertColAfter())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertColAfter();
			}
			else if (action.isInsertColBefore())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertColBefore();
			}
			else if (action.isInsertDate())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertDate();
			}
			else if (action.isInsertImage())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertImage();
			}
			else if (action.isInsertPageNumber())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertPageNumber();
			}
			else if (action.isInsertRowAbove())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertRowAbove();
			}
			else if (action.isInsertRowUnder())
			{
				var_procBlockResult = cfgtypes.LogicAction.createInsertRowUnder();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = cfgtypes.LogicAction.createPaste();
			}
			else if (action.isPasteFromClip())
			{
				var_procBlockResult = cfgtypes.LogicAction.createPasteFromClip();
			}
			else if (action.isPasteSpecial())
			{
				var_procBlockResult = cfgtypes.LogicAction.createPasteSpecial();
			}
			else if (action.isSelectAll())
			{
				var_procBlockResult = cfgtypes.LogicAction.createSelectAll();
			}
			else if (action.isShowAllVars())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowAllVars();
			}
			else if (action.isShowFormulas())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowFormulas();
			}
			else if (action.isShowHTabPosDialog())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowHTabPosDialog();
			}
			else if (action.isShowPageSetupDialog())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowPageSetupDialog();
			}
			else if (action.isShowSpecialSigns())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowSpecialSigns();
			}
			else if (action.isShowTableLines())
			{
				var_procBlockResult = cfgtypes.LogicAction.createShowTableLines();
			}
			else if (action.isSplitCell())
			{
				var_procBlockResult = cfgtypes.LogicAction.createSplitCell();
			}
			else if (action.isMergeCells())
			{
				// SplitCell and MergeCells come after an otherwise alphabetical list. The order
				// does not matter, because each predicate tests one variant.
				var_procBlockResult = cfgtypes.LogicAction.createMergeCells();
			}
			else if (action.isUnknownVariant())
			{
				// A null here removes the Logic action, and with it the menu item, button, combo
				// entry or definition that holds it.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ChangeCellMargins is the only known margin action.
		/// </summary>
		private static genrap.config.ui.types.MarginAction tryMap(genrap.fileformat.ui.MarginAction action)
		{
			cfgtypes.MarginAction var_procBlockResult;
			if (action.isChangeCellMargins())
			{
				var_procBlockResult = cfgtypes.MarginAction.createChangeCellMargins();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ShowEditor is the only known metadata-editor action. Any other value is either unknown
		/// or throws.
		/// </summary>
		private static genrap.config.ui.types.MetadataEditorAction tryMap(genrap.fileformat.ui.MetadataEditorAction action)
		{
			cfgtypes.MetadataEditorAction var_procBlockResult;
			if (action.isShowEditor())
			{
				var_procBlockResult = cfgtypes.MetadataEditorAction.createShowEditor();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Six parameter operations: FirstParam, LastParam, NextParam, PrevParam, PromptAll and
		/// RefreshData. The IconType keys PromptForAll and Refresh use different names, so renaming
		/// one side does not affect the other.
		/// </summary>
		private static genrap.config.ui.types.OddlParamsAction tryMap(genrap.fileformat.ui.OddlParamsAction action)
		{
			cfgtypes.OddlParamsAction var_procBlockResult;
			if (action.isFirstParam())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createFirstParam();
			}
			else if (action.isLastParam())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createLastParam();
			}
			else if (action.isNextParam())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createNextParam();
			}
			else if (action.isPrevParam())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createPrevParam();
			}
			else if (action.isPromptAll())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createPromptAll();
			}
			else if (action.isRefreshData())
			{
				var_procBlockResult = cfgtypes.OddlParamsAction.createRefreshData();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ShowPrivilegesDialog is the only known privileges action.
		/// </summary>
		private static genrap.config.ui.types.PrivilegesAction tryMap(genrap.fileformat.ui.PrivilegesAction action)
		{
			cfgtypes.PrivilegesAction var_procBlockResult;
			if (action.isShowPrivilegesDialog())
			{
				var_procBlockResult = cfgtypes.PrivilegesAction.createShowPrivilegesDialog();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Fifteen repository operations. Save and SaveAs are separate variants, as are Open and
		/// OpenReport, and each one is rebuilt with its own factory.
		/// </summary>
		private static genrap.config.ui.types.RepositoryAction tryMap(genrap.fileformat.ui.RepositoryAction action)
		{
			cfgtypes.RepositoryAction var_procBlockResult;
			if (action.isAddLink())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createAddLink();
			}
			else if (action.isClose())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createClose();
			}
			else if (action.isCreateDir())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createCreateDir();
			}
			else if (action.isCreateReport())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createCreateReport();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createDelete();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createEdit();
			}
			else if (action.isEditLabel())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createEditLabel();
			}
			else if (action.isGotoLinked())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createGotoLinked();
			}
			else if (action.isMoveNode())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createMoveNode();
			}
			else if (action.isNew())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createNew();
			}
			else if (action.isOpen())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createOpen();
			}
			else if (action.isOpenReport())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createOpenReport();
			}
			else if (action.isPasteNode())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createPasteNode();
			}
			else if (action.isSave())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createSave();
			}
			else if (action.isSaveAs())
			{
				var_procBlockResult = cfgtypes.RepositoryAction.createSaveAs();
			}
			else if (action.isUnknownVariant())
			{
				// A null here removes the Repository action. A toolbar that holds it keeps its
				// other buttons.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// ChangeRowHeight is the only known row action.
		/// </summary>
		private static genrap.config.ui.types.RowAction tryMap(genrap.fileformat.ui.RowAction action)
		{
			cfgtypes.RowAction var_procBlockResult;
			if (action.isChangeRowHeight())
			{
				var_procBlockResult = cfgtypes.RowAction.createChangeRowHeight();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// There are two known directions and no default. An unknown direction removes the Sort
		/// action rather than falling back to Ascending.
		/// </summary>
		private static genrap.config.ui.types.SortAction tryMap(genrap.fileformat.ui.SortAction action)
		{
			cfgtypes.SortAction var_procBlockResult;
			if (action.isAscending())
			{
				var_procBlockResult = cfgtypes.SortAction.createAscending();
			}
			else if (action.isDescending())
			{
				var_procBlockResult = cfgtypes.SortAction.createDescending();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The alignment variants here (AlignCenter, AlignLeft, AlignRight and Justify) are
		/// separate from the nine CellAlignmentAction variants, so a Style action and a
		/// CellAlignment action never share a mapping.
		/// </summary>
		private static genrap.config.ui.types.StyleAction tryMap(genrap.fileformat.ui.StyleAction action)
		{
			cfgtypes.StyleAction var_procBlockResult;
			if (action.isAlignCenter())
			{
				var_procBlockResult = cfgtypes.StyleAction.createAlignCenter();
			}
			else if (action.isAlignLeft())
			{
				var_procBlockResult = cfgtypes.StyleAction.createAlignLeft();
			}
			else if (action.isAlignRight())
			{
				var_procBlockResult = cfgtypes.StyleAction.createAlignRight();
			}
			else if (action.isBold())
			{
				var_procBlockResult = cfgtypes.StyleAction.createBold();
			}
			else if (action.isDoubleStrike())
			{
				var_procBlockResult = cfgtypes.StyleAction.createDoubleStrike();
			}
			else if (action.isItalic())
			{
				var_procBlockResult = cfgtypes.StyleAction.createItalic();
			}
			else if (action.isJustify())
			{
				var_procBlockResult = cfgtypes.StyleAction.createJustify();
			}
			else if (action.isShade())
			{
				var_procBlockResult = cfgtypes.StyleAction.createShade();
			}
			else if (action.isShowFontDialog())
			{
				var_procBlockResult = cfgtypes.StyleAction.createShowFontDialog();
			}
			else if (action.isSingleStrike())
			{
				var_procBlockResult = cfgtypes.StyleAction.createSingleStrike();
			}
			else if (action.isSub())
			{
				var_procBlockResult = cfgtypes.StyleAction.createSub();
			}
			else if (action.isSup())
			{
				var_procBlockResult = cfgtypes.StyleAction.createSup();
			}
			else if (action.isUnderline())
			{
				var_procBlockResult = cfgtypes.StyleAction.createUnderline();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// CreateTable is the only known table action.
		/// </summary>
		private static genrap.config.ui.types.TableAction tryMap(genrap.fileformat.ui.TableAction action)
		{
			cfgtypes.TableAction var_procBlockResult;
			if (action.isCreateTable())
			{
				var_procBlockResult = cfgtypes.TableAction.createCreateTable();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Twenty-one UFS operations, each mapped one to one. AddUFExpr and AddUFExprFromReport are
		/// distinct predicates, as are Paste and SpecialPaste, so neither member of a pair is ever
		/// taken for the other.
		/// </summary>
		private static genrap.config.ui.types.UFSAction tryMap(genrap.fileformat.ui.UFSAction action)
		{
			cfgtypes.UFSAction var_procBlockResult;
			if (action.isAddFilterEnt())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddFilterEnt();
			}
			else if (action.isAddOddlParam())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddOddlParam();
			}
			else if (action.isAddUFExpr())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddUFExpr();
			}
			else if (action.isAddUFExprFromReport())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddUFExprFromReport();
			}
			else if (action.isAddUnion())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddUnion();
			}
			else if (action.isAddUserDefRel())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAddUserDefRel();
			}
			else if (action.isAutoAddUFNames())
			{
				var_procBlockResult = cfgtypes.UFSAction.createAutoAddUFNames();
			}
			else if (action.isClearFilterText())
			{
				var_procBlockResult = cfgtypes.UFSAction.createClearFilterText();
			}
			else if (action.isEditEntityUFFields())
			{
				var_procBlockResult = cfgtypes.UFSAction.createEditEntityUFFields();
			}
			else if (action.isEditUFFormat())
			{
				var_procBlockResult = cfgtypes.UFSAction.createEditUFFormat();
			}
			else if (action.isEditUFName())
			{
				var_procBlockResult = cfgtypes.UFSAction.createEditUFName();
			}
			else if (action.isMoveToFolder())
			{
				var_procBlockResult = cfgtypes.UFSAction.createMoveToFolder();
			}
			else if (action.isNewFolder())
			{
				var_procBlockResult = cfgtypes.UFSAction.createNewFolder();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = cfgtypes.UFSAction.createPaste();
			}
			else if (action.isProperties())
			{
				var_procBlockResult = cfgtypes.UFSAction.createProperties();
			}
			else if (action.isRemove())
			{
				var_procBlockResult = cfgtypes.UFSAction.createRemove();
			}
			else if (action.isSetPrimaryKeys())
			{
				var_procBlockResult = cfgtypes.UFSAction.createSetPrimaryKeys();
			}
			else if (action.isShowTreeFilterOptions())
			{
				var_procBlockResult = cfgtypes.UFSAction.createShowTreeFilterOptions();
			}
			else if (action.isShowTreeOptions())
			{
				var_procBlockResult = cfgtypes.UFSAction.createShowTreeOptions();
			}
			else if (action.isShowUFSPropertiesDialog())
			{
				var_procBlockResult = cfgtypes.UFSAction.createShowUFSPropertiesDialog();
			}
			else if (action.isSpecialPaste())
			{
				var_procBlockResult = cfgtypes.UFSAction.createSpecialPaste();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// AddUserQuery is the only known user-queries action.
		/// </summary>
		private static genrap.config.ui.types.UserQueriesAction tryMap(genrap.fileformat.ui.UserQueriesAction action)
		{
			cfgtypes.UserQueriesAction var_procBlockResult;
			if (action.isAddUserQuery())
			{
				var_procBlockResult = cfgtypes.UserQueriesAction.createAddUserQuery();
			}
			else if (action.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Four viewport operations: NextPage, PrevPage, ShowPageDialog and ShowZoomDialog.
		/// </summary>
		private static genrap.config.ui.types.ViewportAction tryMap(genrap.fileformat.ui.ViewportAction action)
		{
			cfgtypes.ViewportAction var_procBlockResult;
			if (action.isNextPage())
			{
				var_procBlockResult = cfgtypes.ViewportAction.createNextPage();
			}
			else if (action.isPrevPage())
			{
				var_procBlockResult = cfgtypes.ViewportAction.createPrevPage();
			}
			else if (action.isShowPageDialog())
			{
				var_procBlockResult = cfgtypes.ViewportAction.createShowPageDialog();
			}
			else if (action.isShowZoomDialog())
			{
				var_procBlockResult = cfgtypes.ViewportAction.createShowZoomDialog();
			}
			else if (action.isUnknownVariant())
			{
				// A null here removes the Viewport action. The IconType keys NextPage and PrevPage
				// are checked separately and stay valid.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(action);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Entry point for toolbars. A toolbar is dropped when its properties cannot be mapped,
		/// which happens only when its ToolbarType is unknown. An empty toolbar set maps to
		/// cfgtypes.ToolbarsView.EMPTY.
		/// </summary>
		public static genrap.config.ui.types.ToolbarsView map(genrap.fileformat.ui.ToolbarsView loadedToolbar)
		{
			// A set whose toolbars all have unknown types returns this EMPTY value unchanged.
			cfgtypes.ToolbarsView externalSet = cfgtypes.ToolbarsView.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < loadedToolbar.size(); ffIndex++)
			{
				ui.ToolbarView ffLoadedToolbarView = loadedToolbar.get(ffIndex);
				// For example, toolbars of type Standard, unknown and View give a set of two,
				// Standard then View. The elements of the unknown toolbar are never mapped.
				cfgtypes.ToolbarView externalView = tryMap(ffLoadedToolbarView);
				if (externalView != null)
				{
					cfgtypes.ToolbarsView externalSetWithItem = externalSet.add(externalView);
					externalSet = externalSetWithItem;
				}
			}
			return externalSet;
		}

		/// <summary>
		/// The properties are checked before the items. An unknown toolbar type discards the whole
		/// toolbar even when all of its elements are valid.
		/// </summary>
		private static genrap.config.ui.types.ToolbarView tryMap(genrap.fileformat.ui.ToolbarView toolbarView)
		{
			// Both parts are read up front, but the items are converted only after the properties
			// map successfully.
			genrap.fileformat.ui.ToolbarProperties toolbarProperties = toolbarView.getProperties();
			ui.ToolbarElems toolbarItems = toolbarView.getItems();
			cfgtypes.ToolbarView var_procBlockResult;
			// A null here can only come from the toolbar type, because
			// tryMap(ui.ToolbarProperties) has no other source of null.
			cfgtypes.ToolbarProperties externalProperties = tryMap(toolbarProperties);
			if (externalProperties != null)
			{
				// The items are mapped with map, so they are only filtered, never rejected. A
				// toolbar can therefore end up with no elements.
				var_procBlockResult = cfgtypes.ToolbarView.create(externalProperties, map(toolbarItems));
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// The name, the application menu name and the availability conditions are copied as they
		/// are. Only the toolbar type can cause the properties to be rejected.
		/// </summary>
		private static genrap.config.ui.types.ToolbarProperties tryMap(genrap.fileformat.ui.ToolbarProperties properties)
		{
			// If the type maps to null, the name, the application menu name and the conditions are
			// never converted.
			cfgtypes.ToolbarType externalToolbarType = tryMap(properties.getToolbarType());
			cfgtypes.ToolbarProperties var_procBlockResult;
			if (externalToolbarType != null)
			{
				// For example, a Formatting toolbar with two non-availability conditions becomes
				// create(name, appMenuName, Formatting, [both conditions in source order]).
				var_procBlockResult = cfgtypes.ToolbarProperties.create(properties.getName(), properties.getAppMenuName(), externalToolbarType, map(properties.getAvailable()));
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Non-availability conditions have no unknown variant at this level. Every condition is
		/// kept, and in its original order.
		/// </summary>
		private static genrap.config.ui.types.ToolbarNonAvailableConditions map(genrap.fileformat.ui.ToolbarNonAvailableConditions available)
		{
			// Each condition is converted with map and appended. With zero conditions, this EMPTY
			// value is returned.
			cfgtypes.ToolbarNonAvailableConditions externalAvailable = cfgtypes.ToolbarNonAvailableConditions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < available.size(); ffIndex++)
			{
				ui.ToolbarNonAvailableCondition ffCondition = available.get(ffIndex);
				cfgtypes.ToolbarNonAvailableConditions externalAvailableWithItem = externalAvailable.add(map(ffCondition));
				externalAvailable = externalAvailableWithItem;
			}
			return externalAvailable;
		}

		/// <summary>
		/// Copies the condition key without checking it.
		/// </summary>
		private static genrap.config.ui.types.ToolbarNonAvailableCondition map(genrap.fileformat.ui.ToolbarNonAvailableCondition condition)
		{
			// Unlike action and toolbar kinds, a condition has no variant to reject, so this
			// method returns a value for every input.
			return cfgtypes.ToolbarNonAvailableCondition.create(condition.getKey());
		}

		/// <summary>
		/// Unknown toolbar elements are skipped one at a time, and the relative order of the kept
		/// elements is preserved.
		/// </summary>
		private static genrap.config.ui.types.ToolbarElems map(genrap.fileformat.ui.ToolbarElems items)
		{
			// For example, elements [Separator, ColorChooser with an unknown target, Label] become
			// [Separator, Label].
			cfgtypes.ToolbarElems externalItems = cfgtypes.ToolbarElems.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < items.size(); ffIndex++)
			{
				ui.ToolbarElem ffItem = items.get(ffIndex);
				cfgtypes.ToolbarElem externalItem = tryMap(ffItem);
				if (externalItem != null)
				{
					cfgtypes.ToolbarElems externalItemsWithItem = externalItems.add(externalItem);
					externalItems = externalItemsWithItem;
				}
			}
			return externalItems;
		}

		/// <summary>
		/// The Label, Separator and ToolbarCombo elements can never be dropped here. The other
		/// element kinds depend on their nested variant.
		/// </summary>
		private static genrap.config.ui.types.ToolbarElem tryMap(genrap.fileformat.ui.ToolbarElem elem)
		{
			cfgtypes.ToolbarElem var_procBlockResult;
			if (elem.isColorChooser())
			{
				// ColorChooser, ComboBox and TextBox each go through a small dispatcher of their
				// own, while ToolbarButton goes through the full ActionType dispatcher.
				cfgtypes.ToolbarColorChooserElem externalColorChooser = tryMap(elem.asColorChooser());
				if (externalColorChooser != null)
				{
					var_procBlockResult = cfgtypes.ToolbarElem.createColorChooser(externalColorChooser);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isComboBox())
			{
				cfgtypes.ToolbarComboBoxElem externalComboBox = tryMap(elem.asComboBox());
				if (externalComboBox != null)
				{
					var_procBlockResult = cfgtypes.ToolbarElem.createComboBox(externalComboBox);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isLabel())
			{
				// The label payload is passed directly to createLabel without conversion.
				var_procBlockResult = cfgtypes.ToolbarElem.createLabel(elem.asLabel());
			}
			else if (elem.isSeparator())
			{
				var_procBlockResult = cfgtypes.ToolbarElem.createSeparator();
			}
			else if (elem.isTextBox())
			{
				cfgtypes.ToolbarTextBoxElem externalTextBox = tryMap(elem.asTextBox());
				if (externalTextBox != null)
				{
					var_procBlockResult = cfgtypes.ToolbarElem.createTextBox(externalTextBox);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isToolbarButton())
			{
				// A toolbar button reuses the full ActionType dispatch, so it follows the same
				// dropping rules as a menu action.
				cfgtypes.ActionType externalToolbarButton = tryMap(elem.asToolbarButton());
				if (externalToolbarButton != null)
				{
					var_procBlockResult = cfgtypes.ToolbarElem.createToolbarButton(externalToolbarButton);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isToolbarCombo())
			{
				// A combo is always created. Unknown actions inside it are removed, and if every
				// action in it is unknown, the combo is left empty.
				var_procBlockResult = cfgtypes.ToolbarElem.createToolbarCombo(map(elem.asToolbarCombo()));
			}
			else if (elem.isUnknownVariant())
			{
				// An element of unknown kind is dropped here, before any nested value is read from
				// it.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Three color targets. The IconType keys for the color choosers, such as
		/// ToolbarFontColorChooser, are checked in a separate dispatch, so an element and its icon
		/// are validated independently.
		/// </summary>
		private static genrap.config.ui.types.ToolbarColorChooserElem tryMap(genrap.fileformat.ui.ToolbarColorChooserElem elem)
		{
			cfgtypes.ToolbarColorChooserElem var_procBlockResult;
			if (elem.isBorderLineColor())
			{
				var_procBlockResult = cfgtypes.ToolbarColorChooserElem.createBorderLineColor();
			}
			else if (elem.isFontBackgroundColor())
			{
				var_procBlockResult = cfgtypes.ToolbarColorChooserElem.createFontBackgroundColor();
			}
			else if (elem.isFontColor())
			{
				var_procBlockResult = cfgtypes.ToolbarColorChooserElem.createFontColor();
			}
			else if (elem.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Eight combo boxes. ChartAction also has a LineType variant, but this overload only
		/// receives ToolbarComboBoxElem values, so the two are never confused.
		/// </summary>
		private static genrap.config.ui.types.ToolbarComboBoxElem tryMap(genrap.fileformat.ui.ToolbarComboBoxElem elem)
		{
			cfgtypes.ToolbarComboBoxElem var_procBlockResult;
			if (elem.isChartStyle())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createChartStyle();
			}
			else if (elem.isEntityName())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createEntityName();
			}
			else if (elem.isFontName())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createFontName();
			}
			else if (elem.isFontSize())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createFontSize();
			}
			else if (elem.isLineThickness())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createLineThickness();
			}
			else if (elem.isLineType())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createLineType();
			}
			else if (elem.isPageNumber())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createPageNumber();
			}
			else if (elem.isZoom())
			{
				var_procBlockResult = cfgtypes.ToolbarComboBoxElem.createZoom();
			}
			else if (elem.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Four text boxes. UfsFilter here is a text-box variant and is unrelated to the UfsFilter
		/// toolbar type, because each belongs to its own file-format type.
		/// </summary>
		private static genrap.config.ui.types.ToolbarTextBoxElem tryMap(genrap.fileformat.ui.ToolbarTextBoxElem elem)
		{
			cfgtypes.ToolbarTextBoxElem var_procBlockResult;
			if (elem.isEntityKey())
			{
				var_procBlockResult = cfgtypes.ToolbarTextBoxElem.createEntityKey();
			}
			else if (elem.isExpressionField())
			{
				var_procBlockResult = cfgtypes.ToolbarTextBoxElem.createExpressionField();
			}
			else if (elem.isExpressionId())
			{
				var_procBlockResult = cfgtypes.ToolbarTextBoxElem.createExpressionId();
			}
			else if (elem.isUfsFilter())
			{
				var_procBlockResult = cfgtypes.ToolbarTextBoxElem.createUfsFilter();
			}
			else if (elem.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(elem);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// An ordered list of actions. Null results from tryMap are filtered out. For example,
		/// three entries of which one is unknown produce a combo with two actions.
		/// </summary>
		private static genrap.config.ui.types.ToolbarComboElem map(genrap.fileformat.ui.ToolbarComboElem elem)
		{
			cfgtypes.ToolbarComboElem externalElem = cfgtypes.ToolbarComboElem.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < elem.size(); ffIndex++)
			{
				ui.ActionType ffActionType = elem.get(ffIndex);
				// Each entry goes through the full ActionType dispatch, the same one a toolbar
				// button uses, so one unknown sub-action removes only that entry.
				cfgtypes.ActionType externalActionType = tryMap(ffActionType);
				if (externalActionType != null)
				{
					cfgtypes.ToolbarComboElem externalElemWithItem = externalElem.add(externalActionType);
					externalElem = externalElemWithItem;
				}
			}
			return externalElem;
		}

		/// <summary>
		/// Both ufs toolbar kinds sit after the other kinds in the check order. Only variants that
		/// are really unknown fall through to null.
		/// </summary>
		private static genrap.config.ui.types.ToolbarType tryMap(genrap.fileformat.ui.ToolbarType toolbarType)
		{
			// Seventeen toolbar types, none of which carries a payload.
			cfgtypes.ToolbarType var_procBlockResult;
			if (toolbarType.isAdvFormatting())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createAdvFormatting();
			}
			else if (toolbarType.isAdvListingOper())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createAdvListingOper();
			}
			else if (toolbarType.isCharts())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createCharts();
			}
			else if (toolbarType.isCondSel())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createCondSel();
			}
			else if (toolbarType.isExpression())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createExpression();
			}
			else if (toolbarType.isFormatting())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createFormatting();
			}
			else if (toolbarType.isLinks())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createLinks();
			}
			else if (toolbarType.isListing())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createListing();
			}
			else if (toolbarType.isNavigation())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createNavigation();
			}
			else if (toolbarType.isOddl())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createOddl();
			}
			else if (toolbarType.isRepository())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createRepository();
			}
			else if (toolbarType.isRepositoryToolbox())
			{
				// RepositoryToolbox has its own predicate and is tested after Repository, so
				// neither is taken for the other.
				var_procBlockResult = cfgtypes.ToolbarType.createRepositoryToolbox();
			}
			else if (toolbarType.isStandard())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createStandard();
			}
			else if (toolbarType.isTableAndBorder())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createTableAndBorder();
			}
			else if (toolbarType.isView())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createView();
			}
			else if (toolbarType.isUfsMain())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createUfsMain();
			}
			else if (toolbarType.isUfsFilter())
			{
				var_procBlockResult = cfgtypes.ToolbarType.createUfsFilter();
			}
			else if (toolbarType.isUnknownVariant())
			{
				// A null here rejects the properties, and so removes the whole ToolbarView,
				// elements included, in map(ui.ToolbarsView).
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(toolbarType);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Entry point for icon mappings. A mapping is dropped only when its IconType key is
		/// unknown.
		/// </summary>
		public static genrap.config.ui.types.IconMappings map(genrap.fileformat.ui.IconMappings type)
		{
			// The result starts empty. When every key is unknown, this EMPTY value is returned.
			cfgtypes.IconMappings externalType = cfgtypes.IconMappings.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < type.size(); ffIndex++)
			{
				ui.IconMapping ffMapping = type.get(ffIndex);
				// For example, mappings keyed Bold, unknown and Italic give two mappings, Bold
				// then Italic, each with its own icon index and file.
				cfgtypes.IconMapping externalMapping = tryMap(ffMapping);
				if (externalMapping != null)
				{
					cfgtypes.IconMappings externalElemWithItem = externalType.add(externalMapping);
					externalType = externalElemWithItem;
				}
			}
			return externalType;
		}

		private static genrap.config.ui.types.IconMapping tryMap(genrap.fileformat.ui.IconMapping mapping)
		{
			cfgtypes.IconMapping var_procBlockResult;
			// The key is mapped first, so getIconIx and getIconFile are never read for a mapping
			// that is dropped.
			cfgtypes.IconType externalKey = tryMap(mapping.getKey());
			if (externalKey != null)
			{
				// The icon index and the icon file are passed through unvalidated. Only the key is
				// interpreted here.
				var_procBlockResult = cfgtypes.IconMapping.create(externalKey, mapping.getIconIx(), mapping.getIconFile());
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// This icon-key dispatch is reused by action definitions. A kind added here also becomes
		/// valid as an action icon.
		/// </summary>
		private static genrap.config.ui.types.IconType tryMap(genrap.fileformat.ui.IconType key)
		{
			cfgtypes.IconType var_procBlockResult;
			// The dispatch is long but flat: every known key maps to the payload-free factory of
			// the same name. The only possible outcomes are a new IconType, null, or an exception.
			if (key.isAddedColumn())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedColumn();
			}
			else if (key.isAddedGrid())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedGrid();
			}
			else if (key.isAddedGridWithUfname())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedGridWithUfname();
			}
			else if (key.isAddedRelatedGrid())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedRelatedGrid();
			}
			else if (key.isAddedRelatedGridOneMany())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedRelatedGridOneMany();
			}
			else if (key.isAddedRelatedGridOneOne())
			{
				var_procBlockResult = cfgtypes.IconType.createAddedRelatedGridOneOne();
			}
			else if (key.isAddLink())
			{
				var_procBlockResult = cfgtypes.IconType.createAddLink();
			}
			else if (key.isAddOddlParam())
			{
				var_procBlockResult = cfgtypes.IconType.createAddOddlParam();
			}
			else if (key.isAlignCenter())
			{
				var_procBlockResult = cfgtypes.IconType.createAlignCenter();
			}
			else if (key.isAlignJustify())
			{
				var_procBlockResult = cfgtypes.IconType.createAlignJustify();
			}
			else if (key.isAlignLeft())
			{
				var_procBlockResult = cfgtypes.IconType.createAlignLeft();
			}
			else if (key.isAlignRight())
			{
				var_procBlockResult = cfgtypes.IconType.createAlignRight();
			}
			else if (key.isAnchor())
			{
				var_procBlockResult = cfgtypes.IconType.createAnchor();
			}
			else if (key.isAvg())
			{
				var_procBlockResult = cfgtypes.IconType.createAvg();
			}
			else if (key.isAvgDel())
			{
				var_procBlockResult = cfgtypes.IconType.createAvgDel();
			}
			else if (key.isBarChart())
			{
				var_procBlockResult = cfgtypes.IconType.createBarChart();
			}
			else if (key.isBarcode())
			{
				var_procBlockResult = cfgtypes.IconType.createBarcode();
			}
			else if (key.isBold())
			{
				var_procBlockResult = cfgtypes.IconType.createBold();
			}
			else if (key.isBool())
			{
				var_procBlockResult = cfgtypes.IconType.createBool();
			}
			else if (key.isBorderAll())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderAll();
			}
			else if (key.isBorderBottom())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderBottom();
			}
			else if (key.isBorderHorizInner())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderHorizInner();
			}
			else if (key.isBorderInner())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderInner();
			}
			else if (key.isBorderLeft())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderLeft();
			}
			else if (key.isBorderNone())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderNone();
			}
			else if (key.isBorderOuter())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderOuter();
			}
			else if (key.isBorderRight())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderRight();
			}
			else if (key.isBorderTop())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderTop();
			}
			else if (key.isBorderVertInner())
			{
				var_procBlockResult = cfgtypes.IconType.createBorderVertInner();
			}
			else if (key.isBullet())
			{
				var_procBlockResult = cfgtypes.IconType.createBullet();
			}
			else if (key.isBulletArrow())
			{
				var_procBlockResult = cfgtypes.IconType.createBulletArrow();
			}
			else if (key.isCellAlignBottomCenter())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignBottomCenter();
			}
			else if (key.isCellAlignBottomLeft())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignBottomLeft();
			}
			else if (key.isCellAlignBottomRight())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignBottomRight();
			}
			else if (key.isCellAlignMiddleCenter())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignMiddleCenter();
			}
			else if (key.isCellAlignMiddleLeft())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignMiddleLeft();
			}
			else if (key.isCellAlignMiddleRight())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignMiddleRight();
			}
			else if (key.isCellAlignTopCenter())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignTopCenter();
			}
			else if (key.isCellAlignTopLeft())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignTopLeft();
			}
			else if (key.isCellAlignTopRight())
			{
				var_procBlockResult = cfgtypes.IconType.createCellAlignTopRight();
			}
			else if (key.isChart())
			{
				var_procBlockResult = cfgtypes.IconType.createChart();
			}
			else if (key.isChart3DChanger())
			{
				var_procBlockResult = cfgtypes.IconType.createChart3DChanger();
			}
			else if (key.isChartBackgroundDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartBackgroundDelete();
			}
			else if (key.isChartBackgroundEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartBackgroundEdit();
			}
			else if (key.isChartData())
			{
				var_procBlockResult = cfgtypes.IconType.createChartData();
			}
			else if (key.isChartDataAreaDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartDataAreaDelete();
			}
			else if (key.isChartDataAreaEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartDataAreaEdit();
			}
			else if (key.isChartHGridlinesDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartHGridlinesDelete();
			}
			else if (key.isChartHGridlinesEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartHGridlinesEdit();
			}
			else if (key.isChartHWallDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartHWallDelete();
			}
			else if (key.isChartHWallEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartHWallEdit();
			}
			else if (key.isChartLegendDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartLegendDelete();
			}
			else if (key.isChartLegendEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartLegendEdit();
			}
			else if (key.isChartProperties())
			{
				var_procBlockResult = cfgtypes.IconType.createChartProperties();
			}
			else if (key.isChartSeriesEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartSeriesEdit();
			}
			else if (key.isChartTitleDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartTitleDelete();
			}
			else if (key.isChartTitleEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartTitleEdit();
			}
			else if (key.isChartToListing())
			{
				var_procBlockResult = cfgtypes.IconType.createChartToListing();
			}
			else if (key.isChartVGridlinesDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartVGridlinesDelete();
			}
			else if (key.isChartVGridlinesEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartVGridlinesEdit();
			}
			else if (key.isChartVWallDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartVWallDelete();
			}
			else if (key.isChartVWallEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartVWallEdit();
			}
			else if (key.isChartXAxisDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartXAxisDelete();
			}
			else if (key.isChartXAxisEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartXAxisEdit();
			}
			else if (key.isChartXAxisLabelsDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartXAxisLabelsDelete();
			}
			else if (key.isChartXAxisLabelsEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartXAxisLabelsEdit();
			}
			else if (key.isChartYAxisDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartYAxisDelete();
			}
			else if (key.isChartYAxisEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartYAxisEdit();
			}
			else if (key.isChartYAxisLabelsDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createChartYAxisLabelsDelete();
			}
			else if (key.isChartYAxisLabelsEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createChartYAxisLabelsEdit();
			}
			else if (key.isColumn())
			{
				var_procBlockResult = cfgtypes.IconType.createColumn();
			}
			else if (key.isColumnWithUfname())
			{
				var_procBlockResult = cfgtypes.IconType.createColumnWithUfname();
			}
			else if (key.isCopy())
			{
				var_procBlockResult = cfgtypes.IconType.createCopy();
			}
			else if (key.isCount())
			{
				var_procBlockResult = cfgtypes.IconType.createCount();
			}
			else if (key.isCountDel())
			{
				var_procBlockResult = cfgtypes.IconType.createCountDel();
			}
			else if (key.isCut())
			{
				var_procBlockResult = cfgtypes.IconType.createCut();
			}
			else if (key.isDate())
			{
				var_procBlockResult = cfgtypes.IconType.createDate();
			}
			else if (key.isDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createDelete();
			}
			else if (key.isDetailsInfo())
			{
				var_procBlockResult = cfgtypes.IconType.createDetailsInfo();
			}
			else if (key.isDown())
			{
				var_procBlockResult = cfgtypes.IconType.createDown();
			}
			else if (key.isEdit())
			{
				var_procBlockResult = cfgtypes.IconType.createEdit();
			}
			else if (key.isExcelPreview())
			{
				var_procBlockResult = cfgtypes.IconType.createExcelPreview();
			}
			else if (key.isExists())
			{
				var_procBlockResult = cfgtypes.IconType.createExists();
			}
			else if (key.isExistsDel())
			{
				var_procBlockResult = cfgtypes.IconType.createExistsDel();
			}
			else if (key.isExpression())
			{
				var_procBlockResult = cfgtypes.IconType.createExpression();
			}
			else if (key.isExpressionCreator())
			{
				var_procBlockResult = cfgtypes.IconType.createExpressionCreator();
			}
			else if (key.isEye())
			{
				var_procBlockResult = cfgtypes.IconType.createEye();
			}
			else if (key.isFind())
			{
				var_procBlockResult = cfgtypes.IconType.createFind();
			}
			else if (key.isFirst())
			{
				var_procBlockResult = cfgtypes.IconType.createFirst();
			}
			else if (key.isFolder())
			{
				var_procBlockResult = cfgtypes.IconType.createFolder();
			}
			else if (key.isFormatFont())
			{
				var_procBlockResult = cfgtypes.IconType.createFormatFont();
			}
			else if (key.isFormatParagraph())
			{
				var_procBlockResult = cfgtypes.IconType.createFormatParagraph();
			}
			else if (key.isFunction())
			{
				var_procBlockResult = cfgtypes.IconType.createFunction();
			}
			else if (key.isFunctionGrid())
			{
				var_procBlockResult = cfgtypes.IconType.createFunctionGrid();
			}
			else if (key.isFunctionGridWithUfname())
			{
				var_procBlockResult = cfgtypes.IconType.createFunctionGridWithUfname();
			}
			else if (key.isGeneratePdf())
			{
				var_procBlockResult = cfgtypes.IconType.createGeneratePdf();
			}
			else if (key.isGeneratePs())
			{
				var_procBlockResult = cfgtypes.IconType.createGeneratePs();
			}
			else if (key.isGreenTick())
			{
				var_procBlockResult = cfgtypes.IconType.createGreenTick();
			}
			else if (key.isGrid())
			{
				var_procBlockResult = cfgtypes.IconType.createGrid();
			}
			else if (key.isGridWithUfname())
			{
				var_procBlockResult = cfgtypes.IconType.createGridWithUfname();
			}
			else if (key.isGroup())
			{
				var_procBlockResult = cfgtypes.IconType.createGroup();
			}
			else if (key.isGroupIcon())
			{
				var_procBlockResult = cfgtypes.IconType.createGroupIcon();
			}
			else if (key.isHeaderFooter())
			{
				var_procBlockResult = cfgtypes.IconType.createHeaderFooter();
			}
			else if (key.isHelp())
			{
				var_procBlockResult = cfgtypes.IconType.createHelp();
			}
			else if (key.isHtmlExport())
			{
				var_procBlockResult = cfgtypes.IconType.createHtmlExport();
			}
			else if (key.isHtmlImport())
			{
				var_procBlockResult = cfgtypes.IconType.createHtmlImport();
			}
			else if (key.isInsert())
			{
				var_procBlockResult = cfgtypes.IconType.createInsert();
			}
			else if (key.isInsertAs())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertAs();
			}
			else if (key.isInsertColumnAfter())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertColumnAfter();
			}
			else if (key.isInsertColumnBefore())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertColumnBefore();
			}
			else if (key.isInsertImage())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertImage();
			}
			else if (key.isInsertRowAbove())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertRowAbove();
			}
			else if (key.isInsertRowBelow())
			{
				var_procBlockResult = cfgtypes.IconType.createInsertRowBelow();
			}
			else if (key.isItalic())
			{
				var_procBlockResult = cfgtypes.IconType.createItalic();
			}
			else if (key.isLast())
			{
				var_procBlockResult = cfgtypes.IconType.createLast();
			}
			else if (key.isLbluePlus())
			{
				var_procBlockResult = cfgtypes.IconType.createLbluePlus();
			}
			else if (key.isLeftToRightPar())
			{
				var_procBlockResult = cfgtypes.IconType.createLeftToRightPar();
			}
			else if (key.isLineChart())
			{
				var_procBlockResult = cfgtypes.IconType.createLineChart();
			}
			else if (key.isList())
			{
				var_procBlockResult = cfgtypes.IconType.createList();
			}
			else if (key.isListingToChart())
			{
				var_procBlockResult = cfgtypes.IconType.createListingToChart();
			}
			else if (key.isMax())
			{
				var_procBlockResult = cfgtypes.IconType.createMax();
			}
			else if (key.isMaxDel())
			{
				var_procBlockResult = cfgtypes.IconType.createMaxDel();
			}
			else if (key.isMergeCells())
			{
				var_procBlockResult = cfgtypes.IconType.createMergeCells();
			}
			else if (key.isMin())
			{
				var_procBlockResult = cfgtypes.IconType.createMin();
			}
			else if (key.isMinDel())
			{
				var_procBlockResult = cfgtypes.IconType.createMinDel();
			}
			else if (key.isNewCondSel())
			{
				var_procBlockResult = cfgtypes.IconType.createNewCondSel();
			}
			else if (key.isNewFile())
			{
				var_procBlockResult = cfgtypes.IconType.createNewFile();
			}
			else if (key.isNext())
			{
				var_procBlockResult = cfgtypes.IconType.createNext();
			}
			else if (key.isNextPage())
			{
				var_procBlockResult = cfgtypes.IconType.createNextPage();
			}
			else if (key.isNum())
			{
				var_procBlockResult = cfgtypes.IconType.createNum();
			}
			else if (key.isOpenFile())
			{
				var_procBlockResult = cfgtypes.IconType.createOpenFile();
			}
			else if (key.isParamFromList())
			{
				var_procBlockResult = cfgtypes.IconType.createParamFromList();
			}
			else if (key.isPaste())
			{
				var_procBlockResult = cfgtypes.IconType.createPaste();
			}
			else if (key.isPieChart())
			{
				var_procBlockResult = cfgtypes.IconType.createPieChart();
			}
			else if (key.isPilcrowSign())
			{
				var_procBlockResult = cfgtypes.IconType.createPilcrowSign();
			}
			else if (key.isPreview())
			{
				var_procBlockResult = cfgtypes.IconType.createPreview();
			}
			else if (key.isPrevious())
			{
				var_procBlockResult = cfgtypes.IconType.createPrevious();
			}
			else if (key.isPrevPage())
			{
				var_procBlockResult = cfgtypes.IconType.createPrevPage();
			}
			else if (key.isPrint())
			{
				var_procBlockResult = cfgtypes.IconType.createPrint();
			}
			else if (key.isPromptForAll())
			{
				var_procBlockResult = cfgtypes.IconType.createPromptForAll();
			}
			else if (key.isRedo())
			{
				var_procBlockResult = cfgtypes.IconType.createRedo();
			}
			else if (key.isRefresh())
			{
				var_procBlockResult = cfgtypes.IconType.createRefresh();
			}
			else if (key.isRelatedGrid())
			{
				var_procBlockResult = cfgtypes.IconType.createRelatedGrid();
			}
			else if (key.isRelatedGridOneMany())
			{
				var_procBlockResult = cfgtypes.IconType.createRelatedGridOneMany();
			}
			else if (key.isRelatedGridOneOne())
			{
				var_procBlockResult = cfgtypes.IconType.createRelatedGridOneOne();
			}
			else if (key.isRelatedGridWithUfnameOneMany())
			{
				var_procBlockResult = cfgtypes.IconType.createRelatedGridWithUfnameOneMany();
			}
			else if (key.isRelatedGridWithUfnameOneOne())
			{
				var_procBlockResult = cfgtypes.IconType.createRelatedGridWithUfnameOneOne();
			}
			else if (key.isRepositoryDelete())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryDelete();
			}
			else if (key.isRepositoryEditReport())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryEditReport();
			}
			else if (key.isRepositoryGotoLink())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryGotoLink();
			}
			else if (key.isRepositoryNew())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryNew();
			}
			else if (key.isRepositoryNewDir())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryNewDir();
			}
			else if (key.isRepositoryNewReport())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryNewReport();
			}
			else if (key.isRepositoryOpen())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositoryOpen();
			}
			else if (key.isRepositorySave())
			{
				var_procBlockResult = cfgtypes.IconType.createRepositorySave();
			}
			else if (key.isRightToLeftPar())
			{
				var_procBlockResult = cfgtypes.IconType.createRightToLeftPar();
			}
			else if (key.isRtf())
			{
				var_procBlockResult = cfgtypes.IconType.createRtf();
			}
			else if (key.isSaveFile())
			{
				var_procBlockResult = cfgtypes.IconType.createSaveFile();
			}
			else if (key.isShowAggregation())
			{
				var_procBlockResult = cfgtypes.IconType.createShowAggregation();
			}
			else if (key.isShowBodies())
			{
				var_procBlockResult = cfgtypes.IconType.createShowBodies();
			}
			else if (key.isShowLines())
			{
				var_procBlockResult = cfgtypes.IconType.createShowLines();
			}
			else if (key.isSigma())
			{
				var_procBlockResult = cfgtypes.IconType.createSigma();
			}
			else if (key.isSigmaDel())
			{
				var_procBlockResult = cfgtypes.IconType.createSigmaDel();
			}
			else if (key.isSigmaFolio())
			{
				var_procBlockResult = cfgtypes.IconType.createSigmaFolio();
			}
			else if (key.isSortAscending())
			{
				var_procBlockResult = cfgtypes.IconType.createSortAscending();
			}
			else if (key.isSortDescending())
			{
				var_procBlockResult = cfgtypes.IconType.createSortDescending();
			}
			else if (key.isSplitCells())
			{
				var_procBlockResult = cfgtypes.IconType.createSplitCells();
			}
			else if (key.isStackedBarChart())
			{
				var_procBlockResult = cfgtypes.IconType.createStackedBarChart();
			}
			else if (key.isString())
			{
				var_procBlockResult = cfgtypes.IconType.createString();
			}
			else if (key.isTable())
			{
				var_procBlockResult = cfgtypes.IconType.createTable();
			}
			else if (key.isToolbarBorderLineColorChooser())
			{
				var_procBlockResult = cfgtypes.IconType.createToolbarBorderLineColorChooser();
			}
			else if (key.isToolbarFontBackgroundColorChooser())
			{
				var_procBlockResult = cfgtypes.IconType.createToolbarFontBackgroundColorChooser();
			}
			else if (key.isToolbarFontColorChooser())
			{
				var_procBlockResult = cfgtypes.IconType.createToolbarFontColorChooser();
			}
			else if (key.isToolbarSpace())
			{
				var_procBlockResult = cfgtypes.IconType.createToolbarSpace();
			}
			else if (key.isTorch())
			{
				var_procBlockResult = cfgtypes.IconType.createTorch();
			}
			else if (key.isUfsFilterCancelFiltering())
			{
				var_procBlockResult = cfgtypes.IconType.createUfsFilterCancelFiltering();
			}
			else if (key.isUfsFilterSettings())
			{
				var_procBlockResult = cfgtypes.IconType.createUfsFilterSettings();
			}
			else if (key.isUnderline())
			{
				var_procBlockResult = cfgtypes.IconType.createUnderline();
			}
			else if (key.isUndo())
			{
				var_procBlockResult = cfgtypes.IconType.createUndo();
			}
			else if (key.isUngroupIcon())
			{
				var_procBlockResult = cfgtypes.IconType.createUngroupIcon();
			}
			else if (key.isUp())
			{
				var_procBlockResult = cfgtypes.IconType.createUp();
			}
			else if (key.isValue())
			{
				var_procBlockResult = cfgtypes.IconType.createValue();
			}
			else if (key.isWorkaround())
			{
				var_procBlockResult = cfgtypes.IconType.createWorkaround();
			}
			else if (key.isXls())
			{
				var_procBlockResult = cfgtypes.IconType.createXls();
			}
			else if (key.isUnsupportedExpr())
			{
				// UnsupportedExpr, InternalExpr and ReportExpr come after Xls, outside the
				// alphabetical run. Each predicate names one key, so the order has no effect.
				var_procBlockResult = cfgtypes.IconType.createUnsupportedExpr();
			}
			else if (key.isInternalExpr())
			{
				var_procBlockResult = cfgtypes.IconType.createInternalExpr();
			}
			else if (key.isReportExpr())
			{
				var_procBlockResult = cfgtypes.IconType.createReportExpr();
			}
			else if (key.isUnknownVariant())
			{
				// A null here drops the icon mapping in map(ui.IconMappings), or the whole action
				// definition when the key came from tryGetIcon.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(key);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Entry point for keyboard shortcuts. A mapping is dropped when its shortcut or its
		/// primary key is unknown. Unknown extra keys only shrink the additional-keys list.
		/// </summary>
		public static genrap.config.ui.types.GenRapShortCutMappings map(genrap.fileformat.ui.GenRapShortCutMappings type)
		{
			// The result starts from EMPTY, which is returned unchanged when no mapping survives.
			cfgtypes.GenRapShortCutMappings resMappings = cfgtypes.GenRapShortCutMappings.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < type.size(); ffIndex++)
			{
				ui.GenRapShortcutMapping ffMapping = type.get(ffIndex);
				// For example, a Copy mapping with key Ctrl+C and extra keys [Ctrl+Insert,
				// unknown] is kept with one extra key. A mapping whose primary key is unknown is
				// skipped here.
				cfgtypes.GenRapShortcutMapping externalMapping = tryMap(ffMapping);
				if (externalMapping != null)
				{
					cfgtypes.GenRapShortCutMappings resWithItem = resMappings.add(externalMapping);
					resMappings = resWithItem;
				}
			}
			return resMappings;
		}

		/// <summary>
		/// The additional keys are optional. When the file has none, the result carries null rather
		/// than an empty list, so consumers can tell "absent" apart from "present but all unknown".
		/// </summary>
		private static genrap.config.ui.types.GenRapShortcutMapping tryMap(genrap.fileformat.ui.GenRapShortcutMapping mapping)
		{
			cfgtypes.GenRapShortcutMapping var_procBlockResult;
			// Reads the optional value up front. It is used only if both the shortcut and the
			// primary key map successfully.
			genrap.fileformat.ui.ShortcutKeys additionalKeys = mapping.tryGetAdditionalKeys();
			// Because the shortcut is mapped first, an unknown shortcut skips the key dispatch
			// altogether.
			cfgtypes.GenRapShortcut externalShortcut = tryMap(mapping.getShortcut());
			if (externalShortcut != null)
			{
				// The primary key is checked only after the shortcut has mapped. Either one being
				// unknown drops the mapping.
				cfgtypes.ShortcutKey externalKey = tryMap(mapping.getKey());
				if (externalKey != null)
				{
					// map(ui.ShortcutKeys) is called only when tryGetAdditionalKeys returned a
					// list. When it returned null, create receives null.
					var_procBlockResult = cfgtypes.GenRapShortcutMapping.create(externalShortcut, externalKey, (additionalKeys == null ? null : map(additionalKeys)));
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.GenRapShortcut tryMap(genrap.fileformat.ui.GenRapShortcut shortcut)
		{
			cfgtypes.GenRapShortcut var_procBlockResult;
			// Besides the key names, this list has commands such as Bold, Copy and Print, and the
			// alignments LeftAlign, RightAlign, Center and Justify. Those alignments are separate
			// from the StyleAction alignment variants.
			if (shortcut.isBackspace())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createBackspace();
			}
			else if (shortcut.isBold())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createBold();
			}
			else if (shortcut.isCenter())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCenter();
			}
			else if (shortcut.isCloseDocument())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCloseDocument();
			}
			else if (shortcut.isCopy())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCopy();
			}
			else if (shortcut.isCopyAsRtf())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCopyAsRtf();
			}
			else if (shortcut.isCreateChart())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCreateChart();
			}
			else if (shortcut.isCut())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createCut();
			}
			else if (shortcut.isDelete())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDelete();
			}
			else if (shortcut.isDeleteWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDeleteWithShift();
			}
			else if (shortcut.isDown())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDown();
			}
			else if (shortcut.isDownWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDownWithCtrl();
			}
			else if (shortcut.isDownWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDownWithCtrlShift();
			}
			else if (shortcut.isDownWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createDownWithShift();
			}
			else if (shortcut.isEnd())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEnd();
			}
			else if (shortcut.isEndWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEndWithCtrl();
			}
			else if (shortcut.isEndWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEndWithCtrlShift();
			}
			else if (shortcut.isEndWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEndWithShift();
			}
			else if (shortcut.isEnter())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEnter();
			}
			else if (shortcut.isEnterWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEnterWithCtrl();
			}
			else if (shortcut.isEnterWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createEnterWithShift();
			}
			else if (shortcut.isFont())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createFont();
			}
			else if (shortcut.isGoto())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createGoto();
			}
			else if (shortcut.isHelp())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createHelp();
			}
			else if (shortcut.isHome())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createHome();
			}
			else if (shortcut.isHomeWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createHomeWithCtrl();
			}
			else if (shortcut.isHomeWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createHomeWithCtrlShift();
			}
			else if (shortcut.isHomeWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createHomeWithShift();
			}
			else if (shortcut.isInsertWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createInsertWithCtrl();
			}
			else if (shortcut.isInsertWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createInsertWithShift();
			}
			else if (shortcut.isItalic())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createItalic();
			}
			else if (shortcut.isJustify())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createJustify();
			}
			else if (shortcut.isKeyUp())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createKeyUp();
			}
			else if (shortcut.isKeyUpWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createKeyUpWithCtrl();
			}
			else if (shortcut.isKeyUpWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createKeyUpWithCtrlShift();
			}
			else if (shortcut.isKeyUpWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createKeyUpWithShift();
			}
			else if (shortcut.isLeft())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createLeft();
			}
			else if (shortcut.isLeftAlign())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createLeftAlign();
			}
			else if (shortcut.isLeftWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createLeftWithCtrl();
			}
			else if (shortcut.isLeftWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createLeftWithCtrlShift();
			}
			else if (shortcut.isLeftWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createLeftWithShift();
			}
			else if (shortcut.isNewDocument())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createNewDocument();
			}
			else if (shortcut.isOpenDocument())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createOpenDocument();
			}
			else if (shortcut.isPageDown())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageDown();
			}
			else if (shortcut.isPageDownWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageDownWithCtrlShift();
			}
			else if (shortcut.isPageDownWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageDownWithShift();
			}
			else if (shortcut.isPageUp())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageUp();
			}
			else if (shortcut.isPageUpWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageUpWithCtrlShift();
			}
			else if (shortcut.isPageUpWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPageUpWithShift();
			}
			else if (shortcut.isPaste())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPaste();
			}
			else if (shortcut.isPrint())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPrint();
			}
			else if (shortcut.isPrintPreview())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPrintPreview();
			}
			else if (shortcut.isPromptAll())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createPromptAll();
			}
			else if (shortcut.isRedo())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRedo();
			}
			else if (shortcut.isRefresh())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRefresh();
			}
			else if (shortcut.isRight())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRight();
			}
			else if (shortcut.isRightAlign())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRightAlign();
			}
			else if (shortcut.isRightWithCtrl())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRightWithCtrl();
			}
			else if (shortcut.isRightWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRightWithCtrlShift();
			}
			else if (shortcut.isRightWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createRightWithShift();
			}
			else if (shortcut.isSaveAs())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSaveAs();
			}
			else if (shortcut.isSaveDocument())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSaveDocument();
			}
			else if (shortcut.isSearch())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSearch();
			}
			else if (shortcut.isSelectAll())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSelectAll();
			}
			else if (shortcut.isSpacebarWithCtrlShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSpacebarWithCtrlShift();
			}
			else if (shortcut.isSpacebarWithoutShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSpacebarWithoutShift();
			}
			else if (shortcut.isSpacebarWithShift())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createSpacebarWithShift();
			}
			else if (shortcut.isTab())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createTab();
			}
			else if (shortcut.isUnderline())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createUnderline();
			}
			else if (shortcut.isUndo())
			{
				var_procBlockResult = cfgtypes.GenRapShortcut.createUndo();
			}
			else if (shortcut.isUnknownVariant())
			{
				// A null here drops the shortcut mapping, or the whole action definition when the
				// shortcut came from tryGetShortcut.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(shortcut);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Unknown extra keys are skipped. For example, a list of [Ctrl+F5, &lt;unknown&gt;] maps
		/// to [Ctrl+F5].
		/// </summary>
		private static genrap.config.ui.types.ShortcutKeys map(genrap.fileformat.ui.ShortcutKeys keys)
		{
			// When every key in a present list is unknown, this EMPTY value is stored as the
			// mapping's additional keys.
			cfgtypes.ShortcutKeys resKeys = cfgtypes.ShortcutKeys.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < keys.size(); ffIndex++)
			{
				ui.ShortcutKey ffKey = keys.get(ffIndex);
				// This uses the same ShortcutKey dispatch as the primary key, but here a null
				// drops only this one extra key.
				cfgtypes.ShortcutKey externalKey = tryMap(ffKey);
				if (externalKey != null)
				{
					cfgtypes.ShortcutKeys resWithKey = resKeys.add(externalKey);
					resKeys = resWithKey;
				}
			}
			return resKeys;
		}

		/// <summary>
		/// The Alt, Ctrl and Shift flags are copied as they are. Only the special key can cause the
		/// shortcut key to be rejected.
		/// </summary>
		private static genrap.config.ui.types.ShortcutKey tryMap(genrap.fileformat.ui.ShortcutKey key)
		{
			cfgtypes.ShortcutKey var_procBlockResult;
			// For example, Ctrl+F5 arrives with ctrl true, alt and shift false, and key F5. The
			// three flags are copied, F5 maps to createF5, and the result keeps all four parts.
			cfgtypes.SpecialKey externalSpecialKey = tryMap(key.getKey());
			if (externalSpecialKey != null)
			{
				var_procBlockResult = cfgtypes.ShortcutKey.create(key.getAlt(), key.getCtrl(), key.getShift(), externalSpecialKey);
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.SpecialKey tryMap(genrap.fileformat.ui.SpecialKey key)
		{
			cfgtypes.SpecialKey var_procBlockResult;
			if (key.isBackspace())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createBackspace();
			}
			else if (key.isDelete())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createDelete();
			}
			else if (key.isDown())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createDown();
			}
			else if (key.isEnd())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createEnd();
			}
			else if (key.isEnter())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createEnter();
			}
			else if (key.isEscape())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createEscape();
			}
			else if (key.isF1())
			{
				// Function keys are tested in string order: F1, F10, F11, F12, F2 and so on. Each
				// predicate names one key, so F1 is never taken for F10.
				var_procBlockResult = cfgtypes.SpecialKey.createF1();
			}
			else if (key.isF10())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF10();
			}
			else if (key.isF11())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF11();
			}
			else if (key.isF12())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF12();
			}
			else if (key.isF2())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF2();
			}
			else if (key.isF3())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF3();
			}
			else if (key.isF4())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF4();
			}
			else if (key.isF5())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF5();
			}
			else if (key.isF6())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF6();
			}
			else if (key.isF7())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF7();
			}
			else if (key.isF8())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF8();
			}
			else if (key.isF9())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createF9();
			}
			else if (key.isHome())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createHome();
			}
			else if (key.isInsert())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createInsert();
			}
			else if (key.isLeft())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createLeft();
			}
			else if (key.isOrdinary())
			{
				// An ordinary key carries its character payload, which is passed through
				// unchanged. It is the only special key with a payload.
				var_procBlockResult = cfgtypes.SpecialKey.createOrdinary(key.asOrdinary());
			}
			else if (key.isPageDown())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createPageDown();
			}
			else if (key.isPageUp())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createPageUp();
			}
			else if (key.isRight())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createRight();
			}
			else if (key.isSpacebar())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createSpacebar();
			}
			else if (key.isTab())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createTab();
			}
			else if (key.isUp())
			{
				var_procBlockResult = cfgtypes.SpecialKey.createUp();
			}
			else if (key.isUnknownVariant())
			{
				// A null here rejects the ShortcutKey. For a primary key it drops the whole
				// shortcut mapping; for an additional key it drops only that entry.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(key);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Entry point for action definitions. A definition is dropped as a whole when any present
		/// part of it is unknown; the rules are listed on the method below.
		/// </summary>
		public static genrap.config.ui.types.ActionDefinitions map(genrap.fileformat.ui.ActionDefinitions actions)
		{
			// The result starts from EMPTY. A source in which every definition fails returns that
			// value.
			cfgtypes.ActionDefinitions externalActions = cfgtypes.ActionDefinitions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < actions.size(); ffIndex++)
			{
				ui.ActionDefinition ffAction = actions.get(ffIndex);
				// For example, a definition whose type and name are known but whose present icon
				// is unknown returns null and is skipped. Later definitions are still mapped.
				cfgtypes.ActionDefinition externalAction = tryMap(ffAction);
				if (externalAction != null)
				{
					cfgtypes.ActionDefinitions externalActionsWithAction = externalActions.add(externalAction);
					externalActions = externalActionsWithAction;
				}
			}
			return externalActions;
		}

		/// <summary>
		/// Required parts are the type and the name: either one being unknown drops the definition.
		/// The context-menu name, toolbar name, icon and shortcut are optional. When absent they
		/// stay null. When present but unknown they drop the whole definition through an early
		/// return. The context help and the availability conditions are never a cause for dropping.
		/// Context-menu sets with unknown menu types are removed one by one.
		/// </summary>
		private static genrap.config.ui.types.ActionDefinition tryMap(genrap.fileformat.ui.ActionDefinition definition)
		{
			cfgtypes.ActionDefinition var_procBlockResult;
			// The type is mapped first. When it is null, neither the name nor any optional part is
			// read.
			cfgtypes.ActionDef externalType = tryMap(definition.getType());
			if (externalType == null)
			{
				var_procBlockResult = null;
			}
			else
			{
				// The name is tried only after the type maps. A null name ends the method with
				// null, just as an unknown type does.
				cfgtypes.ActionName externalName = tryMap(definition.getName());
				if (externalName == null)
				{
					var_procBlockResult = null;
				}
				else
				{
					// An early return is used here instead of assigning var_procBlockResult. The
					// effect is the same: the caller receives null.
					genrap.fileformat.ui.ActionName ffContextMenuName = definition.tryGetContextMenuName();
					// This stays null for an absent value. A present value must map, or the method
					// returns at once.
					cfgtypes.ActionName externalContextMenuName = null;
					if (ffContextMenuName != null)
					{
						externalContextMenuName = tryMap(ffContextMenuName);
						if (externalContextMenuName == null)
						{
							// Returning here skips the toolbar name, icon and shortcut checks for
							// this definition.
							return null;
						}
					}
					genrap.fileformat.ui.ActionName ffToolbarName = definition.tryGetToolbarName();
					cfgtypes.ActionName externalToolbarName = null;
					if (ffToolbarName != null)
					{
						externalToolbarName = tryMap(ffToolbarName);
						if (externalToolbarName == null)
						{
							return null;
						}
					}
					// The context help is read now but converted only inside the create call
					// below, after every early return has been passed.
					genrap.fileformat.ui.ContextHelpKey ffContextHelp = definition.tryGetContextHelp();
					// The context menu is read with get rather than tryGet, so it is passed to map
					// without a null check.
					genrap.fileformat.ui.ContextMenuActivatorSets ffContextMenu = definition.getContextMenu();
					genrap.fileformat.ui.IconType ffIcon = definition.tryGetIcon();
					cfgtypes.IconType externalIconType = null;
					if (ffIcon != null)
					{
						// This uses the same IconType dispatch as the icon mappings, so a key that
						// is unknown there also ends this definition.
						externalIconType = tryMap(ffIcon);
						if (externalIconType == null)
						{
							return null;
						}
					}
					genrap.fileformat.ui.GenRapShortcut ffShortcut = definition.tryGetShortcut();
					cfgtypes.GenRapShortcut externalShortcut = null;
					if (ffShortcut != null)
					{
						// This uses the GenRapShortcut dispatch shared with the shortcut mappings.
						// Only the shortcut kind is checked here, and no key is attached.
						externalShortcut = tryMap(ffShortcut);
						if (externalShortcut == null)
						{
							return null;
						}
					}
					// The conditions are read with get, like the context menu, and are always
					// converted, because map(ui.ActionNonAvailableConditions) returns a list for
					// any input.
					genrap.fileformat.ui.ActionNonAvailableConditions ffAvailable = definition.getAvailable();
					// The context help is optional and stays null when absent. Unlike the other
					// optional parts, it cannot be unknown.
					var_procBlockResult = cfgtypes.ActionDefinition.create(externalType, externalName, externalContextMenuName, externalToolbarName, (ffContextHelp == null ? null : map(ffContextHelp)), map(ffContextMenu), externalIconType, externalShortcut, map(ffAvailable));
				}
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.ActionNonAvailableConditions map(genrap.fileformat.ui.ActionNonAvailableConditions available)
		{
			// Every condition is appended in source order. With none, this EMPTY value is
			// returned.
			cfgtypes.ActionNonAvailableConditions externalAvailable = cfgtypes.ActionNonAvailableConditions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < available.size(); ffIndex++)
			{
				ui.ActionNonAvailableCondition ffCondition = available.get(ffIndex);
				cfgtypes.ActionNonAvailableConditions externalAvailableWithItem = externalAvailable.add(map(ffCondition));
				externalAvailable = externalAvailableWithItem;
			}
			return externalAvailable;
		}

		private static genrap.config.ui.types.ActionNonAvailableCondition map(genrap.fileformat.ui.ActionNonAvailableCondition condition)
		{
			// The key is copied as it is. There is no variant check for action availability
			// conditions.
			return cfgtypes.ActionNonAvailableCondition.create(condition.getKey());
		}

		/// <summary>
		/// Sets whose menu type is unknown are removed, and the other sets keep their order.
		/// </summary>
		private static genrap.config.ui.types.ContextMenuActivatorSets map(genrap.fileformat.ui.ContextMenuActivatorSets contextMenu)
		{
			// For example, sets for Report, an unknown menu and UfTree become two sets, Report
			// then UfTree, each keeping its activators.
			cfgtypes.ContextMenuActivatorSets externalSets = cfgtypes.ContextMenuActivatorSets.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < contextMenu.size(); ffIndex++)
			{
				ui.ContextMenuActivatorSet ffSet = contextMenu.get(ffIndex);
				cfgtypes.ContextMenuActivatorSet externalSet = tryMap(ffSet);
				if (externalSet != null)
				{
					cfgtypes.ContextMenuActivatorSets externalSetsWithSet = externalSets.add(externalSet);
					externalSets = externalSetsWithSet;
				}
			}
			return externalSets;
		}

		/// <summary>
		/// The activators are copied through map without filtering. Only the menu type can cause
		/// the set to be rejected.
		/// </summary>
		private static genrap.config.ui.types.ContextMenuActivatorSet tryMap(genrap.fileformat.ui.ContextMenuActivatorSet set)
		{
			cfgtypes.ContextMenuActivatorSet var_procBlockResult;
			// The menu type is mapped before the activators are read, so a rejected set never
			// converts its activators.
			cfgtypes.ContextMenuType externalMenu = tryMap(set.getMenu());
			if (externalMenu != null)
			{
				var_procBlockResult = cfgtypes.ContextMenuActivatorSet.create(externalMenu, map(set.getActivators()));
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Activators are DictLabelKey values that are shared by both models, so they are appended
		/// as they are, with no variant check.
		/// </summary>
		private static genrap.config.ui.types.MenuItemActivators map(genrap.fileformat.ui.MenuItemActivators activators)
		{
			cfgtypes.MenuItemActivators externalActivators = cfgtypes.MenuItemActivators.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < activators.size(); ffIndex++)
			{
				// Each activator is a plain string handed to add with no conversion. This loop has
				// no check that could skip one.
				string ffActivator = activators.get(ffIndex);
				cfgtypes.MenuItemActivators externalActivatorsWithActivator = externalActivators.add(ffActivator);
				externalActivators = externalActivatorsWithActivator;
			}
			return externalActivators;
		}

		private static genrap.config.ui.types.ContextMenuType tryMap(genrap.fileformat.ui.ContextMenuType menu)
		{
			cfgtypes.ContextMenuType var_procBlockResult;
			// Six known context menus, each rebuilt with its payload-free factory.
			if (menu.isCondSelList())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createCondSelList();
			}
			else if (menu.isFiltersTree())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createFiltersTree();
			}
			else if (menu.isLinksList())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createLinksList();
			}
			else if (menu.isReport())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createReport();
			}
			else if (menu.isRepositoryTree())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createRepositoryTree();
			}
			else if (menu.isUfTree())
			{
				var_procBlockResult = cfgtypes.ContextMenuType.createUfTree();
			}
			else if (menu.isUnknownVariant())
			{
				// A null here removes only this one set in map(ui.ContextMenuActivatorSets), never
				// the definition that holds it.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(menu);
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.ContextHelpKey map(genrap.fileformat.ui.ContextHelpKey contextHelp)
		{
			// This is called only when tryGetContextHelp returned a value, and the key is copied
			// unchanged.
			return cfgtypes.ContextHelpKey.create(contextHelp.getKey());
		}

		/// <summary>
		/// Both the dynamic and the normal name carry a payload that is passed through unchanged.
		/// </summary>
		private static genrap.config.ui.types.ActionName tryMap(genrap.fileformat.ui.ActionName name)
		{
			cfgtypes.ActionName var_procBlockResult;
			// Dynamic is tested before Normal. Each branch hands the payload from the matching
			// as-accessor to the create call of the same name.
			if (name.isDynamic())
			{
				var_procBlockResult = cfgtypes.ActionName.createDynamic(name.asDynamic());
			}
			else if (name.isNormal())
			{
				var_procBlockResult = cfgtypes.ActionName.createNormal(name.asNormal());
			}
			else if (name.isUnknownVariant())
			{
				// A null here drops the definition when it is the main name, and equally when it
				// is a present context-menu or toolbar name.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(name);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// A dynamic definition reuses the DynamicItem dispatch, and a normal definition reuses the
		/// ActionType dispatch. As a result, their dropping rules match those for menus and
		/// toolbars.
		/// </summary>
		private static genrap.config.ui.types.ActionDef tryMap(genrap.fileformat.ui.ActionDef type)
		{
			cfgtypes.ActionDef var_procBlockResult;
			// For example, a Normal definition wrapping Sort Descending maps through the
			// ActionType dispatch to a Sort action with Descending, and then through createNormal.
			// With an unknown Sort direction, the definition ends as null.
			if (type.isDynamic())
			{
				cfgtypes.DynamicItem externalDynamic = tryMap(type.asDynamic());
				if (externalDynamic != null)
				{
					var_procBlockResult = cfgtypes.ActionDef.createDynamic(externalDynamic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isNormal())
			{
				cfgtypes.ActionType externalNormal = tryMap(type.asNormal());
				if (externalNormal != null)
				{
					var_procBlockResult = cfgtypes.ActionDef.createNormal(externalNormal);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUnknownVariant())
			{
				// An unknown definition type is the first check in tryMap(ui.ActionDefinition), so
				// nothing else of that definition is read.
				var_procBlockResult = null;
			}
			else
			{
				throw Err.errM(type);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Public instance constructor. All the members are static, so creating an instance has no
		/// effect on mapping.
		/// </summary>
		public MapperExternalUIFromFF()
		{
		}
	}
}
