namespace genrap.fileformat.mapper.helpers
{
	using genrap.lang;
	using ocean.common;
	using types = genrap.config.ui.types;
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
		/// types.MainMenuView.EMPTY.
		/// </summary>
		public static genrap.config.ui.types.MainMenuView map(genrap.fileformat.ui.MainMenuView ffView)
		{
			// The collection types are treated as immutable here: add returns a new instance, and
			// the result has to be reassigned, or the item is lost.
			types.MainMenuView externalView = types.MainMenuView.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < ffView.size(); ffIndex++)
			{
				ui.SubMenuItem ffItem = ffView.get(ffIndex);
				// The submenu order of the file is kept, because items are appended in index
				// order.
				types.MainMenuView externalViewWithItem = externalView.add(map(ffItem));
				externalView = externalViewWithItem;
			}
			return externalView;
		}

		/// <summary>
		/// The submenu id is passed through unchanged. Only its item list is filtered for unknown
		/// variants.
		/// </summary>
		private static genrap.config.ui.types.SubMenuItem map(genrap.fileformat.ui.SubMenuItem subMenuItem)
		{
			genrap.lang.DictLabelKey subMenuId = subMenuItem.getId();
			ui.MenuItems subMenuItems = subMenuItem.getItems();
			return types.SubMenuItem.create(subMenuId, map(subMenuItems));
		}

		/// <summary>
		/// Unknown items are skipped rather than failing the whole menu. A menu whose items are all
		/// unknown maps to an empty item list, not to null.
		/// </summary>
		private static genrap.config.ui.types.MenuItems map(genrap.fileformat.ui.MenuItems items)
		{
			types.MenuItems externalItems = types.MenuItems.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < items.size(); ffIndex++)
			{
				ui.MenuItem ffItem = items.get(ffIndex);
				types.MenuItem externalItem = tryMap(ffItem);
				if (externalItem != null)
				{
					types.MenuItems externalItemsWithItem = externalItems.add(externalItem);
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
			types.MenuItem var_procBlockResult;
			// The order of the checks matters only if more than one is-check could be true at
			// once. The first match wins.
			if (menuItem.isAction())
			{
				types.ActionType externalAction = tryMap(menuItem.asAction());
				if (externalAction != null)
				{
					var_procBlockResult = types.MenuItem.createAction(externalAction);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (menuItem.isDynamic())
			{
				types.DynamicItem externalDynamic = tryMap(menuItem.asDynamic());
				if (externalDynamic != null)
				{
					var_procBlockResult = types.MenuItem.createDynamic(externalDynamic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (menuItem.isSeparator())
			{
				var_procBlockResult = types.MenuItem.createSeparator();
			}
			else if (menuItem.isSubMenu())
			{
				// Submenus recurse through map, so a nested submenu is always kept even when all
				// of its items are filtered out.
				var_procBlockResult = types.MenuItem.createSubMenu(map(menuItem.asSubMenu()));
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
			return var_procBlockResult;
		}

		/// <summary>
		/// Dynamic menu entries carry no payload, so each known kind maps to a fresh variant built
		/// through its factory.
		/// </summary>
		private static genrap.config.ui.types.DynamicItem tryMap(genrap.fileformat.ui.DynamicItem item)
		{
			types.DynamicItem var_procBlockResult;
			if (item.isGrsHistory())
			{
				var_procBlockResult = types.DynamicItem.createGrsHistory();
			}
			else if (item.isLang())
			{
				var_procBlockResult = types.DynamicItem.createLang();
			}
			else if (item.isToolbars())
			{
				var_procBlockResult = types.DynamicItem.createToolbars();
			}
			else if (item.isUfnHistory())
			{
				var_procBlockResult = types.DynamicItem.createUfnHistory();
			}
			else if (item.isUnknownVariant())
			{
				var_procBlockResult = null;
			}
			else
			{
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
			types.ActionType var_procBlockResult;
			if (type.isAdvanced())
			{
				types.AdvancedAction externalAdvanced = tryMap(type.asAdvanced());
				if (externalAdvanced != null)
				{
					var_procBlockResult = types.ActionType.createAdvanced(externalAdvanced);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAdvancedFormat())
			{
				types.AdvancedFormatAction externalAdvancedFormat = tryMap(type.asAdvancedFormat());
				if (externalAdvancedFormat != null)
				{
					var_procBlockResult = types.ActionType.createAdvancedFormat(externalAdvancedFormat);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAnalysis())
			{
				types.AnalysisAction externalAnalysis = tryMap(type.asAnalysis());
				if (externalAnalysis != null)
				{
					var_procBlockResult = types.ActionType.createAnalysis(externalAnalysis);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isAnchor())
			{
				types.AnchorAction externalAnchor = tryMap(type.asAnchor());
				if (externalAnchor != null)
				{
					var_procBlockResult = types.ActionType.createAnchor(externalAnchor);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBackgroundStyle())
			{
				types.BackgroundStyleAction externalBackgroundStyle = tryMap(type.asBackgroundStyle());
				if (externalBackgroundStyle != null)
				{
					var_procBlockResult = types.ActionType.createBackgroundStyle(externalBackgroundStyle);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBarcode())
			{
				types.BarcodeAction externalBarcode = tryMap(type.asBarcode());
				if (externalBarcode != null)
				{
					var_procBlockResult = types.ActionType.createBarcode(externalBarcode);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isBorders())
			{
				types.BordersAction externalBorders = tryMap(type.asBorders());
				if (externalBorders != null)
				{
					var_procBlockResult = types.ActionType.createBorders(externalBorders);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isCellAlignment())
			{
				types.CellAlignmentAction externalCellAlignment = tryMap(type.asCellAlignment());
				if (externalCellAlignment != null)
				{
					var_procBlockResult = types.ActionType.createCellAlignment(externalCellAlignment);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isChart())
			{
				types.ChartAction externalChart = tryMap(type.asChart());
				if (externalChart != null)
				{
					var_procBlockResult = types.ActionType.createChart(externalChart);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isColumn())
			{
				types.ColumnAction externalColumn = tryMap(type.asColumn());
				if (externalColumn != null)
				{
					var_procBlockResult = types.ActionType.createColumn(externalColumn);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isCondSel())
			{
				types.CondSelAction externalCondSel = tryMap(type.asCondSel());
				if (externalCondSel != null)
				{
					var_procBlockResult = types.ActionType.createCondSel(externalCondSel);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isConfig())
			{
				types.ConfigAction externalConfig = tryMap(type.asConfig());
				if (externalConfig != null)
				{
					var_procBlockResult = types.ActionType.createConfig(externalConfig);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isDataLimit())
			{
				types.DataLimitAction externalDataLimit = tryMap(type.asDataLimit());
				if (externalDataLimit != null)
				{
					var_procBlockResult = types.ActionType.createDataLimit(externalDataLimit);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isDoc())
			{
				types.DocAction externalDoc = tryMap(type.asDoc());
				if (externalDoc != null)
				{
					var_procBlockResult = types.ActionType.createDoc(externalDoc);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isExpression())
			{
				types.ExpressionAction externalExpression = tryMap(type.asExpression());
				if (externalExpression != null)
				{
					var_procBlockResult = types.ActionType.createExpression(externalExpression);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isExternalLink())
			{
				types.ExternalLinkAction externalExternalLink = tryMap(type.asExternalLink());
				if (externalExternalLink != null)
				{
					var_procBlockResult = types.ActionType.createExternalLink(externalExternalLink);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isFormat())
			{
				types.FormatAction externalFormat = tryMap(type.asFormat());
				if (externalFormat != null)
				{
					var_procBlockResult = types.ActionType.createFormat(externalFormat);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isGroupBy())
			{
				types.GroupByAction externalGroupBy = tryMap(type.asGroupBy());
				if (externalGroupBy != null)
				{
					var_procBlockResult = types.ActionType.createGroupBy(externalGroupBy);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isImage())
			{
				types.ImageAction externalImage = tryMap(type.asImage());
				if (externalImage != null)
				{
					var_procBlockResult = types.ActionType.createImage(externalImage);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isIterManip())
			{
				types.IterManipAction externalIterManip = tryMap(type.asIterManip());
				if (externalIterManip != null)
				{
					var_procBlockResult = types.ActionType.createIterManip(externalIterManip);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isKeys())
			{
				types.KeysAction externalKeys = tryMap(type.asKeys());
				if (externalKeys != null)
				{
					var_procBlockResult = types.ActionType.createKeys(externalKeys);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isLogic())
			{
				types.LogicAction externalLogic = tryMap(type.asLogic());
				if (externalLogic != null)
				{
					var_procBlockResult = types.ActionType.createLogic(externalLogic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isMargin())
			{
				types.MarginAction externalMargin = tryMap(type.asMargin());
				if (externalMargin != null)
				{
					var_procBlockResult = types.ActionType.createMargin(externalMargin);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isMetadataEditor())
			{
				types.MetadataEditorAction externalMetadataEditor = tryMap(type.asMetadataEditor());
				if (externalMetadataEditor != null)
				{
					var_procBlockResult = types.ActionType.createMetadataEditor(externalMetadataEditor);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isOddlParams())
			{
				types.OddlParamsAction externalOddlParams = tryMap(type.asOddlParams());
				if (externalOddlParams != null)
				{
					var_procBlockResult = types.ActionType.createOddlParams(externalOddlParams);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isPrivileges())
			{
				types.PrivilegesAction externalPrivileges = tryMap(type.asPrivileges());
				if (externalPrivileges != null)
				{
					var_procBlockResult = types.ActionType.createPrivileges(externalPrivileges);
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
				var_procBlockResult = types.ActionType.createRegister();
			}
			else if (type.isRepository())
			{
				types.RepositoryAction externalRepository = tryMap(type.asRepository());
				if (externalRepository != null)
				{
					var_procBlockResult = types.ActionType.createRepository(externalRepository);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isRow())
			{
				types.RowAction externalRow = tryMap(type.asRow());
				if (externalRow != null)
				{
					var_procBlockResult = types.ActionType.createRow(externalRow);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isShowAbout())
			{
				var_procBlockResult = types.ActionType.createShowAbout();
			}
			else if (type.isShowHelp())
			{
				var_procBlockResult = types.ActionType.createShowHelp();
			}
			else if (type.isShowSearchDialog())
			{
				var_procBlockResult = types.ActionType.createShowSearchDialog();
			}
			else if (type.isShowToolbox())
			{
				var_procBlockResult = types.ActionType.createShowToolbox();
			}
			else if (type.isSort())
			{
				types.SortAction externalSort = tryMap(type.asSort());
				if (externalSort != null)
				{
					var_procBlockResult = types.ActionType.createSort(externalSort);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isStyle())
			{
				types.StyleAction externalStyle = tryMap(type.asStyle());
				if (externalStyle != null)
				{
					var_procBlockResult = types.ActionType.createStyle(externalStyle);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isTable())
			{
				types.TableAction externalTable = tryMap(type.asTable());
				if (externalTable != null)
				{
					var_procBlockResult = types.ActionType.createTable(externalTable);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUFS())
			{
				types.UFSAction externalUFS = tryMap(type.asUFS());
				if (externalUFS != null)
				{
					var_procBlockResult = types.ActionType.createUFS(externalUFS);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUserQueries())
			{
				types.UserQueriesAction externalUserQueries = tryMap(type.asUserQueries());
				if (externalUserQueries != null)
				{
					var_procBlockResult = types.ActionType.createUserQueries(externalUserQueries);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isViewport())
			{
				types.ViewportAction externalViewport = tryMap(type.asViewport());
				if (externalViewport != null)
				{
					var_procBlockResult = types.ActionType.createViewport(externalViewport);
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
				throw Err.errM(type);
			}
			return var_procBlockResult;
		}

		/// <summary>
		/// Key actions map one to one by name. Modifier combinations are separate variants, not
		/// flags, so each combination must be listed by itself.
		/// </summary>
		private static genrap.config.ui.types.KeysAction tryMap(genrap.fileformat.ui.KeysAction action)
		{
			types.KeysAction var_procBlockResult;
			if (action.isBackspace())
			{
				var_procBlockResult = types.KeysAction.createBackspace();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = types.KeysAction.createDelete();
			}
			else if (action.isDeleteWithShift())
			{
				var_procBlockResult = types.KeysAction.createDeleteWithShift();
			}
			else if (action.isDown())
			{
				var_procBlockResult = types.KeysAction.createDown();
			}
			else if (action.isDownWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createDownWithCtrl();
			}
			else if (action.isDownWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createDownWithCtrlShift();
			}
			else if (action.isDownWithShift())
			{
				var_procBlockResult = types.KeysAction.createDownWithShift();
			}
			else if (action.isEnd())
			{
				var_procBlockResult = types.KeysAction.createEnd();
			}
			else if (action.isEndWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createEndWithCtrl();
			}
			else if (action.isEndWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createEndWithCtrlShift();
			}
			else if (action.isEndWithShift())
			{
				var_procBlockResult = types.KeysAction.createEndWithShift();
			}
			else if (action.isEnter())
			{
				var_procBlockResult = types.KeysAction.createEnter();
			}
			else if (action.isEnterWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createEnterWithCtrl();
			}
			else if (action.isEnterWithShift())
			{
				var_procBlockResult = types.KeysAction.createEnterWithShift();
			}
			else if (action.isHome())
			{
				var_procBlockResult = types.KeysAction.createHome();
			}
			else if (action.isHomeWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createHomeWithCtrl();
			}
			else if (action.isHomeWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createHomeWithCtrlShift();
			}
			else if (action.isHomeWithShift())
			{
				var_procBlockResult = types.KeysAction.createHomeWithShift();
			}
			else if (action.isInsertWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createInsertWithCtrl();
			}
			else if (action.isInsertWithShift())
			{
				var_procBlockResult = types.KeysAction.createInsertWithShift();
			}
			else if (action.isKeyUp())
			{
				var_procBlockResult = types.KeysAction.createKeyUp();
			}
			else if (action.isKeyUpWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createKeyUpWithCtrl();
			}
			else if (action.isKeyUpWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createKeyUpWithCtrlShift();
			}
			else if (action.isKeyUpWithShift())
			{
				var_procBlockResult = types.KeysAction.createKeyUpWithShift();
			}
			else if (action.isLeft())
			{
				var_procBlockResult = types.KeysAction.createLeft();
			}
			else if (action.isLeftWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createLeftWithCtrl();
			}
			else if (action.isLeftWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createLeftWithCtrlShift();
			}
			else if (action.isLeftWithShift())
			{
				var_procBlockResult = types.KeysAction.createLeftWithShift();
			}
			else if (action.isPageDown())
			{
				var_procBlockResult = types.KeysAction.createPageDown();
			}
			else if (action.isPageDownWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createPageDownWithCtrlShift();
			}
			else if (action.isPageDownWithShift())
			{
				var_procBlockResult = types.KeysAction.createPageDownWithShift();
			}
			else if (action.isPageUp())
			{
				var_procBlockResult = types.KeysAction.createPageUp();
			}
			else if (action.isPageUpWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createPageUpWithCtrlShift();
			}
			else if (action.isPageUpWithShift())
			{
				var_procBlockResult = types.KeysAction.createPageUpWithShift();
			}
			else if (action.isRight())
			{
				var_procBlockResult = types.KeysAction.createRight();
			}
			else if (action.isRightWithCtrl())
			{
				var_procBlockResult = types.KeysAction.createRightWithCtrl();
			}
			else if (action.isRightWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createRightWithCtrlShift();
			}
			else if (action.isRightWithShift())
			{
				var_procBlockResult = types.KeysAction.createRightWithShift();
			}
			else if (action.isSpacebarWithCtrlShift())
			{
				var_procBlockResult = types.KeysAction.createSpacebarWithCtrlShift();
			}
			else if (action.isSpacebarWithoutShift())
			{
				var_procBlockResult = types.KeysAction.createSpacebarWithoutShift();
			}
			else if (action.isSpacebarWithShift())
			{
				var_procBlockResult = types.KeysAction.createSpacebarWithShift();
			}
			else if (action.isTab())
			{
				var_procBlockResult = types.KeysAction.createTab();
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
		/// The sub-action mappers from here on follow the same pattern. Each known variant maps to
		/// the matching factory, an unknown variant maps to null, and anything else throws.
		/// </summary>
		private static genrap.config.ui.types.ExternalLinkAction tryMap(genrap.fileformat.ui.ExternalLinkAction action)
		{
			types.ExternalLinkAction var_procBlockResult;
			if (action.isAdd())
			{
				var_procBlockResult = types.ExternalLinkAction.createAdd();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = types.ExternalLinkAction.createDelete();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = types.ExternalLinkAction.createEdit();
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

		private static genrap.config.ui.types.AdvancedAction tryMap(genrap.fileformat.ui.AdvancedAction action)
		{
			types.AdvancedAction var_procBlockResult;
			if (action.isExpand())
			{
				var_procBlockResult = types.AdvancedAction.createExpand();
			}
			else if (action.isReplaceWithAvg())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithAvg();
			}
			else if (action.isReplaceWithCount())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithCount();
			}
			else if (action.isReplaceWithExists())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithExists();
			}
			else if (action.isReplaceWithMax())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithMax();
			}
			else if (action.isReplaceWithMin())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithMin();
			}
			else if (action.isReplaceWithSum())
			{
				var_procBlockResult = types.AdvancedAction.createReplaceWithSum();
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

		private static genrap.config.ui.types.AdvancedFormatAction tryMap(genrap.fileformat.ui.AdvancedFormatAction action)
		{
			types.AdvancedFormatAction var_procBlockResult;
			if (action.isLeftToRightPar())
			{
				var_procBlockResult = types.AdvancedFormatAction.createLeftToRightPar();
			}
			else if (action.isRightToLeftPar())
			{
				var_procBlockResult = types.AdvancedFormatAction.createRightToLeftPar();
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

		private static genrap.config.ui.types.AnalysisAction tryMap(genrap.fileformat.ui.AnalysisAction action)
		{
			types.AnalysisAction var_procBlockResult;
			if (action.isBenfordOne())
			{
				var_procBlockResult = types.AnalysisAction.createBenfordOne();
			}
			else if (action.isBenfordThree())
			{
				var_procBlockResult = types.AnalysisAction.createBenfordThree();
			}
			else if (action.isBenfordTwo())
			{
				var_procBlockResult = types.AnalysisAction.createBenfordTwo();
			}
			else if (action.isDetectGap())
			{
				var_procBlockResult = types.AnalysisAction.createDetectGap();
			}
			else if (action.isDuplicateDetection())
			{
				var_procBlockResult = types.AnalysisAction.createDuplicateDetection();
			}
			else if (action.isStratification())
			{
				var_procBlockResult = types.AnalysisAction.createStratification();
			}
			else if (action.isStratificationDate())
			{
				var_procBlockResult = types.AnalysisAction.createStratificationDate();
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

		private static genrap.config.ui.types.AnchorAction tryMap(genrap.fileformat.ui.AnchorAction action)
		{
			types.AnchorAction var_procBlockResult;
			if (action.isCreateAnchor())
			{
				var_procBlockResult = types.AnchorAction.createCreateAnchor();
			}
			else if (action.isEditAnchor())
			{
				var_procBlockResult = types.AnchorAction.createEditAnchor();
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

		private static genrap.config.ui.types.BackgroundStyleAction tryMap(genrap.fileformat.ui.BackgroundStyleAction action)
		{
			types.BackgroundStyleAction var_procBlockResult;
			if (action.isShowBackgroundStyleDialog())
			{
				var_procBlockResult = types.BackgroundStyleAction.createShowBackgroundStyleDialog();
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

		private static genrap.config.ui.types.BarcodeAction tryMap(genrap.fileformat.ui.BarcodeAction action)
		{
			types.BarcodeAction var_procBlockResult;
			if (action.isBarcodeIntoExpression())
			{
				var_procBlockResult = types.BarcodeAction.createBarcodeIntoExpression();
			}
			else if (action.isCreate())
			{
				var_procBlockResult = types.BarcodeAction.createCreate();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = types.BarcodeAction.createEdit();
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

		private static genrap.config.ui.types.BordersAction tryMap(genrap.fileformat.ui.BordersAction action)
		{
			types.BordersAction var_procBlockResult;
			if (action.isAllBorders())
			{
				var_procBlockResult = types.BordersAction.createAllBorders();
			}
			else if (action.isBottomBorders())
			{
				var_procBlockResult = types.BordersAction.createBottomBorders();
			}
			else if (action.isHorizBorders())
			{
				var_procBlockResult = types.BordersAction.createHorizBorders();
			}
			else if (action.isInnerBorders())
			{
				var_procBlockResult = types.BordersAction.createInnerBorders();
			}
			else if (action.isLeftBorders())
			{
				var_procBlockResult = types.BordersAction.createLeftBorders();
			}
			else if (action.isNoneBorders())
			{
				var_procBlockResult = types.BordersAction.createNoneBorders();
			}
			else if (action.isOuterBorders())
			{
				var_procBlockResult = types.BordersAction.createOuterBorders();
			}
			else if (action.isRightBorders())
			{
				var_procBlockResult = types.BordersAction.createRightBorders();
			}
			else if (action.isShowBordersDialog())
			{
				var_procBlockResult = types.BordersAction.createShowBordersDialog();
			}
			else if (action.isTopBorders())
			{
				var_procBlockResult = types.BordersAction.createTopBorders();
			}
			else if (action.isVertBorders())
			{
				var_procBlockResult = types.BordersAction.createVertBorders();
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
			types.CellAlignmentAction var_procBlockResult;
			if (action.isAlignBottomCenter())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignBottomCenter();
			}
			else if (action.isAlignBottomLeft())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignBottomLeft();
			}
			else if (action.isAlignBottomRight())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignBottomRight();
			}
			else if (action.isAlignMiddleCenter())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignMiddleCenter();
			}
			else if (action.isAlignMiddleLeft())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignMiddleLeft();
			}
			else if (action.isAlignMiddleRight())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignMiddleRight();
			}
			else if (action.isAlignTopCenter())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignTopCenter();
			}
			else if (action.isAlignTopLeft())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignTopLeft();
			}
			else if (action.isAlignTopRight())
			{
				var_procBlockResult = types.CellAlignmentAction.createAlignTopRight();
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
		/// A chart action with an unknown variant drops only the menu item or button that uses it.
		/// It does not affect the rest of the chart actions.
		/// </summary>
		private static genrap.config.ui.types.ChartAction tryMap(genrap.fileformat.ui.ChartAction action)
		{
			types.ChartAction var_procBlockResult;
			if (action.isBarType())
			{
				var_procBlockResult = types.ChartAction.createBarType();
			}
			else if (action.isChartIntoGrid())
			{
				var_procBlockResult = types.ChartAction.createChartIntoGrid();
			}
			else if (action.isCreate())
			{
				var_procBlockResult = types.ChartAction.createCreate();
			}
			else if (action.isDeleteBackground())
			{
				var_procBlockResult = types.ChartAction.createDeleteBackground();
			}
			else if (action.isDeleteChartElem())
			{
				var_procBlockResult = types.ChartAction.createDeleteChartElem();
			}
			else if (action.isDeleteDataArea())
			{
				var_procBlockResult = types.ChartAction.createDeleteDataArea();
			}
			else if (action.isDeleteHGrid())
			{
				var_procBlockResult = types.ChartAction.createDeleteHGrid();
			}
			else if (action.isDeleteHGridWall())
			{
				var_procBlockResult = types.ChartAction.createDeleteHGridWall();
			}
			else if (action.isDeleteLegend())
			{
				var_procBlockResult = types.ChartAction.createDeleteLegend();
			}
			else if (action.isDeleteTitle())
			{
				var_procBlockResult = types.ChartAction.createDeleteTitle();
			}
			else if (action.isDeleteVGrid())
			{
				var_procBlockResult = types.ChartAction.createDeleteVGrid();
			}
			else if (action.isDeleteVGridWall())
			{
				var_procBlockResult = types.ChartAction.createDeleteVGridWall();
			}
			else if (action.isDeleteXAxis())
			{
				var_procBlockResult = types.ChartAction.createDeleteXAxis();
			}
			else if (action.isDeleteXLabel())
			{
				var_procBlockResult = types.ChartAction.createDeleteXLabel();
			}
			else if (action.isDeleteYAxis())
			{
				var_procBlockResult = types.ChartAction.createDeleteYAxis();
			}
			else if (action.isDeleteYLabel())
			{
				var_procBlockResult = types.ChartAction.createDeleteYLabel();
			}
			else if (action.isEditBackground())
			{
				var_procBlockResult = types.ChartAction.createEditBackground();
			}
			else if (action.isEditCondSel())
			{
				var_procBlockResult = types.ChartAction.createEditCondSel();
			}
			else if (action.isEditData())
			{
				var_procBlockResult = types.ChartAction.createEditData();
			}
			else if (action.isEditDataArea())
			{
				var_procBlockResult = types.ChartAction.createEditDataArea();
			}
			else if (action.isEditFormatting())
			{
				var_procBlockResult = types.ChartAction.createEditFormatting();
			}
			else if (action.isEditHGrid())
			{
				var_procBlockResult = types.ChartAction.createEditHGrid();
			}
			else if (action.isEditHGridWall())
			{
				var_procBlockResult = types.ChartAction.createEditHGridWall();
			}
			else if (action.isEditLegend())
			{
				var_procBlockResult = types.ChartAction.createEditLegend();
			}
			else if (action.isEditSeries())
			{
				var_procBlockResult = types.ChartAction.createEditSeries();
			}
			else if (action.isEditTitle())
			{
				var_procBlockResult = types.ChartAction.createEditTitle();
			}
			else if (action.isEditType())
			{
				var_procBlockResult = types.ChartAction.createEditType();
			}
			else if (action.isEditVGrid())
			{
				var_procBlockResult = types.ChartAction.createEditVGrid();
			}
			else if (action.isEditVGridWall())
			{
				var_procBlockResult = types.ChartAction.createEditVGridWall();
			}
			else if (action.isEditXAxis())
			{
				var_procBlockResult = types.ChartAction.createEditXAxis();
			}
			else if (action.isEditXAxisContext())
			{
				var_procBlockResult = types.ChartAction.createEditXAxisContext();
			}
			else if (action.isEditXLabel())
			{
				var_procBlockResult = types.ChartAction.createEditXLabel();
			}
			else if (action.isEditXLabelValues())
			{
				var_procBlockResult = types.ChartAction.createEditXLabelValues();
			}
			else if (action.isEditYAxis())
			{
				var_procBlockResult = types.ChartAction.createEditYAxis();
			}
			else if (action.isEditYAxisContext())
			{
				var_procBlockResult = types.ChartAction.createEditYAxisContext();
			}
			else if (action.isEditYLabel())
			{
				var_procBlockResult = types.ChartAction.createEditYLabel();
			}
			else if (action.isEditYLabelValues())
			{
				var_procBlockResult = types.ChartAction.createEditYLabelValues();
			}
			else if (action.isGridIntoChart())
			{
				var_procBlockResult = types.ChartAction.createGridIntoChart();
			}
			else if (action.isInsert())
			{
				var_procBlockResult = types.ChartAction.createInsert();
			}
			else if (action.isLineType())
			{
				var_procBlockResult = types.ChartAction.createLineType();
			}
			else if (action.isPieType())
			{
				var_procBlockResult = types.ChartAction.createPieType();
			}
			else if (action.isStackedBarType())
			{
				var_procBlockResult = types.ChartAction.createStackedBarType();
			}
			else if (action.isToogle3d())
			{
				// The factory name is spelled to match the file-format predicate, so the two must
				// stay in step if either is renamed.
				var_procBlockResult = types.ChartAction.createToogle3d();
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

		private static genrap.config.ui.types.ColumnAction tryMap(genrap.fileformat.ui.ColumnAction action)
		{
			types.ColumnAction var_procBlockResult;
			if (action.isChangeWidth())
			{
				var_procBlockResult = types.ColumnAction.createChangeWidth();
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

		private static genrap.config.ui.types.CondSelAction tryMap(genrap.fileformat.ui.CondSelAction action)
		{
			types.CondSelAction var_procBlockResult;
			if (action.isAdd())
			{
				var_procBlockResult = types.CondSelAction.createAdd();
			}
			else if (action.isCopy())
			{
				var_procBlockResult = types.CondSelAction.createCopy();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = types.CondSelAction.createDelete();
			}
			else if (action.isGotoCondSel())
			{
				var_procBlockResult = types.CondSelAction.createGotoCondSel();
			}
			else if (action.isMoveDown())
			{
				var_procBlockResult = types.CondSelAction.createMoveDown();
			}
			else if (action.isMoveUp())
			{
				var_procBlockResult = types.CondSelAction.createMoveUp();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = types.CondSelAction.createPaste();
			}
			else if (action.isShowCondition())
			{
				var_procBlockResult = types.CondSelAction.createShowCondition();
			}
			else if (action.isShowDialog())
			{
				var_procBlockResult = types.CondSelAction.createShowDialog();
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

		private static genrap.config.ui.types.ConfigAction tryMap(genrap.fileformat.ui.ConfigAction action)
		{
			types.ConfigAction var_procBlockResult;
			if (action.isOpen())
			{
				var_procBlockResult = types.ConfigAction.createOpen();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = types.ConfigAction.createEdit();
			}
			else if (action.isReset())
			{
				var_procBlockResult = types.ConfigAction.createReset();
			}
			else if (action.isSave())
			{
				var_procBlockResult = types.ConfigAction.createSave();
			}
			else if (action.isSetSaveOnExit())
			{
				var_procBlockResult = types.ConfigAction.createSetSaveOnExit();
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

		private static genrap.config.ui.types.DataLimitAction tryMap(genrap.fileformat.ui.DataLimitAction action)
		{
			types.DataLimitAction var_procBlockResult;
			if (action.isShowDataLimitDialog())
			{
				var_procBlockResult = types.DataLimitAction.createShowDataLimitDialog();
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
			types.DocAction var_procBlockResult;
			if (action.isAssociateWithUfn())
			{
				var_procBlockResult = types.DocAction.createAssociateWithUfn();
			}
			else if (action.isCloseGrs())
			{
				var_procBlockResult = types.DocAction.createCloseGrs();
			}
			else if (action.isExit())
			{
				var_procBlockResult = types.DocAction.createExit();
			}
			else if (action.isGenerateGrsVer2006())
			{
				var_procBlockResult = types.DocAction.createGenerateGrsVer2006();
			}
			else if (action.isGenerateHtml())
			{
				var_procBlockResult = types.DocAction.createGenerateHtml();
			}
			else if (action.isGeneratePdf())
			{
				var_procBlockResult = types.DocAction.createGeneratePdf();
			}
			else if (action.isGeneratePdfAdvanced())
			{
				var_procBlockResult = types.DocAction.createGeneratePdfAdvanced();
			}
			else if (action.isGeneratePs())
			{
				var_procBlockResult = types.DocAction.createGeneratePs();
			}
			else if (action.isGenerateRtf())
			{
				var_procBlockResult = types.DocAction.createGenerateRtf();
			}
			else if (action.isGenerateRtfAdvanced())
			{
				var_procBlockResult = types.DocAction.createGenerateRtfAdvanced();
			}
			else if (action.isGenerateUfnVer2006())
			{
				var_procBlockResult = types.DocAction.createGenerateUfnVer2006();
			}
			else if (action.isGenerateXls())
			{
				var_procBlockResult = types.DocAction.createGenerateXls();
			}
			else if (action.isGoOffline())
			{
				var_procBlockResult = types.DocAction.createGoOffline();
			}
			else if (action.isImportHtml())
			{
				var_procBlockResult = types.DocAction.createImportHtml();
			}
			else if (action.isImportRtf())
			{
				var_procBlockResult = types.DocAction.createImportRtf();
			}
			else if (action.isMetaDataRetrieve())
			{
				var_procBlockResult = types.DocAction.createMetaDataRetrieve();
			}
			else if (action.isNewGrs())
			{
				var_procBlockResult = types.DocAction.createNewGrs();
			}
			else if (action.isNewUfn())
			{
				var_procBlockResult = types.DocAction.createNewUfn();
			}
			else if (action.isOpenGrs())
			{
				var_procBlockResult = types.DocAction.createOpenGrs();
			}
			else if (action.isOpenUfn())
			{
				var_procBlockResult = types.DocAction.createOpenUfn();
			}
			else if (action.isRedo())
			{
				var_procBlockResult = types.DocAction.createRedo();
			}
			else if (action.isReloadGrs())
			{
				var_procBlockResult = types.DocAction.createReloadGrs();
			}
			else if (action.isSaveGrs())
			{
				var_procBlockResult = types.DocAction.createSaveGrs();
			}
			else if (action.isSaveGrsAs())
			{
				var_procBlockResult = types.DocAction.createSaveGrsAs();
			}
			else if (action.isSaveODDLInUfn())
			{
				var_procBlockResult = types.DocAction.createSaveODDLInUfn();
			}
			else if (action.isSavePasswdInGrs())
			{
				var_procBlockResult = types.DocAction.createSavePasswdInGrs();
			}
			else if (action.isSavePasswdInUnf())
			{
				var_procBlockResult = types.DocAction.createSavePasswdInUnf();
			}
			else if (action.isSaveUfn())
			{
				var_procBlockResult = types.DocAction.createSaveUfn();
			}
			else if (action.isSaveUfnAs())
			{
				var_procBlockResult = types.DocAction.createSaveUfnAs();
			}
			else if (action.isSelectDataSource())
			{
				var_procBlockResult = types.DocAction.createSelectDataSource();
			}
			else if (action.isShowPrintDialog())
			{
				var_procBlockResult = types.DocAction.createShowPrintDialog();
			}
			else if (action.isShowPrintPreviewDialog())
			{
				var_procBlockResult = types.DocAction.createShowPrintPreviewDialog();
			}
			else if (action.isUndo())
			{
				var_procBlockResult = types.DocAction.createUndo();
			}
			else if (action.isXlsPreview())
			{
				var_procBlockResult = types.DocAction.createXlsPreview();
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

		private static genrap.config.ui.types.ExpressionAction tryMap(genrap.fileformat.ui.ExpressionAction action)
		{
			types.ExpressionAction var_procBlockResult;
			if (action.isAcceptExpression())
			{
				var_procBlockResult = types.ExpressionAction.createAcceptExpression();
			}
			else if (action.isCreateExpression())
			{
				var_procBlockResult = types.ExpressionAction.createCreateExpression();
			}
			else if (action.isShowExprFormatDialog())
			{
				var_procBlockResult = types.ExpressionAction.createShowExprFormatDialog();
			}
			else if (action.isCancelExpression())
			{
				var_procBlockResult = types.ExpressionAction.createCancelExpression();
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

		private static genrap.config.ui.types.FormatAction tryMap(genrap.fileformat.ui.FormatAction action)
		{
			types.FormatAction var_procBlockResult;
			if (action.isShowParDialog())
			{
				var_procBlockResult = types.FormatAction.createShowParDialog();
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

		private static genrap.config.ui.types.GroupByAction tryMap(genrap.fileformat.ui.GroupByAction action)
		{
			types.GroupByAction var_procBlockResult;
			if (action.isAddItemByEntity())
			{
				var_procBlockResult = types.GroupByAction.createAddItemByEntity();
			}
			else if (action.isAddItemByExpr())
			{
				var_procBlockResult = types.GroupByAction.createAddItemByExpr();
			}
			else if (action.isAddMultipleItems())
			{
				var_procBlockResult = types.GroupByAction.createAddMultipleItems();
			}
			else if (action.isGroupByEntity())
			{
				var_procBlockResult = types.GroupByAction.createGroupByEntity();
			}
			else if (action.isGroupByExpr())
			{
				var_procBlockResult = types.GroupByAction.createGroupByExpr();
			}
			else if (action.isRemoveItem())
			{
				var_procBlockResult = types.GroupByAction.createRemoveItem();
			}
			else if (action.isShowDialog())
			{
				var_procBlockResult = types.GroupByAction.createShowDialog();
			}
			else if (action.isUngroup())
			{
				var_procBlockResult = types.GroupByAction.createUngroup();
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

		private static genrap.config.ui.types.ImageAction tryMap(genrap.fileformat.ui.ImageAction action)
		{
			types.ImageAction var_procBlockResult;
			if (action.isShowImageSizeDialog())
			{
				var_procBlockResult = types.ImageAction.createShowImageSizeDialog();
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

		private static genrap.config.ui.types.IterManipAction tryMap(genrap.fileformat.ui.IterManipAction action)
		{
			types.IterManipAction var_procBlockResult;
			if (action.isAvoidBreakingGridRows())
			{
				var_procBlockResult = types.IterManipAction.createAvoidBreakingGridRows();
			}
			else if (action.isInsertRowNumber())
			{
				var_procBlockResult = types.IterManipAction.createInsertRowNumber();
			}
			else if (action.isShowFilterDialog())
			{
				var_procBlockResult = types.IterManipAction.createShowFilterDialog();
			}
			else if (action.isShowFilterForExpressionDialog())
			{
				var_procBlockResult = types.IterManipAction.createShowFilterForExpressionDialog();
			}
			else if (action.isShowHeaderFooterDialog())
			{
				var_procBlockResult = types.IterManipAction.createShowHeaderFooterDialog();
			}
			else if (action.isShowSortDialog())
			{
				var_procBlockResult = types.IterManipAction.createShowSortDialog();
			}
			else if (action.isShowDetailsRow())
			{
				var_procBlockResult = types.IterManipAction.createShowDetailsRow();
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

		private static genrap.config.ui.types.LogicAction tryMap(genrap.fileformat.ui.LogicAction action)
		{
			types.LogicAction var_procBlockResult;
			if (action.isAddAvg())
			{
				var_procBlockResult = types.LogicAction.createAddAvg();
			}
			else if (action.isAddCount())
			{
				var_procBlockResult = types.LogicAction.createAddCount();
			}
			else if (action.isAddExists())
			{
				var_procBlockResult = types.LogicAction.createAddExists();
			}
			else if (action.isAddFolioSum())
			{
				var_procBlockResult = types.LogicAction.createAddFolioSum();
			}
			else if (action.isAddMax())
			{
				var_procBlockResult = types.LogicAction.createAddMax();
			}
			else if (action.isAddMin())
			{
				var_procBlockResult = types.LogicAction.createAddMin();
			}
			else if (action.isAddSum())
			{
				var_procBlockResult = types.LogicAction.createAddSum();
			}
			else if (action.isCopy())
			{
				var_procBlockResult = types.LogicAction.createCopy();
			}
			else if (action.isCopyAsRtf())
			{
				var_procBlockResult = types.LogicAction.createCopyAsRtf();
			}
			else if (action.isCut())
			{
				var_procBlockResult = types.LogicAction.createCut();
			}
			else if (action.isEditHeaderFooter())
			{
				var_procBlockResult = types.LogicAction.createEditHeaderFooter();
			}
			else if (action.isExpand())
			{
				var_procBlockResult = types.LogicAction.createExpand();
			}
			else if (action.isExpandInner())
			{
				var_procBlockResult = types.LogicAction.createExpandInner();
			}
			else if (action.isInsertColAfter())
			{
				var_procBlockResult = types.LogicAction.createInsertColAfter();
			}
			else if (action.isInsertColBefore())
			{
				var_procBlockResult = types.LogicAction.createInsertColBefore();
			}
			else if (action.isInsertDate())
			{
				var_procBlockResult = types.LogicAction.createInsertDate();
			}
			else if (action.isInsertImage())
			{
				var_procBlockResult = types.LogicAction.createInsertImage();
			}
			else if (action.isInsertPageNumber())
			{
				var_procBlockResult = types.LogicAction.createInsertPageNumber();
			}
			else if (action.isInsertRowAbove())
			{
				var_procBlockResult = types.LogicAction.createInsertRowAbove();
			}
			else if (action.isInsertRowUnder())
			{
				var_procBlockResult = types.LogicAction.createInsertRowUnder();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = types.LogicAction.createPaste();
			}
			else if (action.isPasteFromClip())
			{
				var_procBlockResult = types.LogicAction.createPasteFromClip();
			}
			else if (action.isPasteSpecial())
			{
				var_procBlockResult = types.LogicAction.createPasteSpecial();
			}
			else if (action.isSelectAll())
			{
				var_procBlockResult = types.LogicAction.createSelectAll();
			}
			else if (action.isShowAllVars())
			{
				var_procBlockResult = types.LogicAction.createShowAllVars();
			}
			else if (action.isShowFormulas())
			{
				var_procBlockResult = types.LogicAction.createShowFormulas();
			}
			else if (action.isShowHTabPosDialog())
			{
				var_procBlockResult = types.LogicAction.createShowHTabPosDialog();
			}
			else if (action.isShowPageSetupDialog())
			{
				var_procBlockResult = types.LogicAction.createShowPageSetupDialog();
			}
			else if (action.isShowSpecialSigns())
			{
				var_procBlockResult = types.LogicAction.createShowSpecialSigns();
			}
			else if (action.isShowTableLines())
			{
				var_procBlockResult = types.LogicAction.createShowTableLines();
			}
			else if (action.isSplitCell())
			{
				var_procBlockResult = types.LogicAction.createSplitCell();
			}
			else if (action.isMergeCells())
			{
				var_procBlockResult = types.LogicAction.createMergeCells();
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

		private static genrap.config.ui.types.MarginAction tryMap(genrap.fileformat.ui.MarginAction action)
		{
			types.MarginAction var_procBlockResult;
			if (action.isChangeCellMargins())
			{
				var_procBlockResult = types.MarginAction.createChangeCellMargins();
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

		private static genrap.config.ui.types.MetadataEditorAction tryMap(genrap.fileformat.ui.MetadataEditorAction action)
		{
			types.MetadataEditorAction var_procBlockResult;
			if (action.isShowEditor())
			{
				var_procBlockResult = types.MetadataEditorAction.createShowEditor();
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

		private static genrap.config.ui.types.OddlParamsAction tryMap(genrap.fileformat.ui.OddlParamsAction action)
		{
			types.OddlParamsAction var_procBlockResult;
			if (action.isFirstParam())
			{
				var_procBlockResult = types.OddlParamsAction.createFirstParam();
			}
			else if (action.isLastParam())
			{
				var_procBlockResult = types.OddlParamsAction.createLastParam();
			}
			else if (action.isNextParam())
			{
				var_procBlockResult = types.OddlParamsAction.createNextParam();
			}
			else if (action.isPrevParam())
			{
				var_procBlockResult = types.OddlParamsAction.createPrevParam();
			}
			else if (action.isPromptAll())
			{
				var_procBlockResult = types.OddlParamsAction.createPromptAll();
			}
			else if (action.isRefreshData())
			{
				var_procBlockResult = types.OddlParamsAction.createRefreshData();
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

		private static genrap.config.ui.types.PrivilegesAction tryMap(genrap.fileformat.ui.PrivilegesAction action)
		{
			types.PrivilegesAction var_procBlockResult;
			if (action.isShowPrivilegesDialog())
			{
				var_procBlockResult = types.PrivilegesAction.createShowPrivilegesDialog();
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

		private static genrap.config.ui.types.RepositoryAction tryMap(genrap.fileformat.ui.RepositoryAction action)
		{
			types.RepositoryAction var_procBlockResult;
			if (action.isAddLink())
			{
				var_procBlockResult = types.RepositoryAction.createAddLink();
			}
			else if (action.isClose())
			{
				var_procBlockResult = types.RepositoryAction.createClose();
			}
			else if (action.isCreateDir())
			{
				var_procBlockResult = types.RepositoryAction.createCreateDir();
			}
			else if (action.isCreateReport())
			{
				var_procBlockResult = types.RepositoryAction.createCreateReport();
			}
			else if (action.isDelete())
			{
				var_procBlockResult = types.RepositoryAction.createDelete();
			}
			else if (action.isEdit())
			{
				var_procBlockResult = types.RepositoryAction.createEdit();
			}
			else if (action.isEditLabel())
			{
				var_procBlockResult = types.RepositoryAction.createEditLabel();
			}
			else if (action.isGotoLinked())
			{
				var_procBlockResult = types.RepositoryAction.createGotoLinked();
			}
			else if (action.isMoveNode())
			{
				var_procBlockResult = types.RepositoryAction.createMoveNode();
			}
			else if (action.isNew())
			{
				var_procBlockResult = types.RepositoryAction.createNew();
			}
			else if (action.isOpen())
			{
				var_procBlockResult = types.RepositoryAction.createOpen();
			}
			else if (action.isOpenReport())
			{
				var_procBlockResult = types.RepositoryAction.createOpenReport();
			}
			else if (action.isPasteNode())
			{
				var_procBlockResult = types.RepositoryAction.createPasteNode();
			}
			else if (action.isSave())
			{
				var_procBlockResult = types.RepositoryAction.createSave();
			}
			else if (action.isSaveAs())
			{
				var_procBlockResult = types.RepositoryAction.createSaveAs();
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

		private static genrap.config.ui.types.RowAction tryMap(genrap.fileformat.ui.RowAction action)
		{
			types.RowAction var_procBlockResult;
			if (action.isChangeRowHeight())
			{
				var_procBlockResult = types.RowAction.createChangeRowHeight();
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

		private static genrap.config.ui.types.SortAction tryMap(genrap.fileformat.ui.SortAction action)
		{
			types.SortAction var_procBlockResult;
			if (action.isAscending())
			{
				var_procBlockResult = types.SortAction.createAscending();
			}
			else if (action.isDescending())
			{
				var_procBlockResult = types.SortAction.createDescending();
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

		private static genrap.config.ui.types.StyleAction tryMap(genrap.fileformat.ui.StyleAction action)
		{
			types.StyleAction var_procBlockResult;
			if (action.isAlignCenter())
			{
				var_procBlockResult = types.StyleAction.createAlignCenter();
			}
			else if (action.isAlignLeft())
			{
				var_procBlockResult = types.StyleAction.createAlignLeft();
			}
			else if (action.isAlignRight())
			{
				var_procBlockResult = types.StyleAction.createAlignRight();
			}
			else if (action.isBold())
			{
				var_procBlockResult = types.StyleAction.createBold();
			}
			else if (action.isDoubleStrike())
			{
				var_procBlockResult = types.StyleAction.createDoubleStrike();
			}
			else if (action.isItalic())
			{
				var_procBlockResult = types.StyleAction.createItalic();
			}
			else if (action.isJustify())
			{
				var_procBlockResult = types.StyleAction.createJustify();
			}
			else if (action.isShade())
			{
				var_procBlockResult = types.StyleAction.createShade();
			}
			else if (action.isShowFontDialog())
			{
				var_procBlockResult = types.StyleAction.createShowFontDialog();
			}
			else if (action.isSingleStrike())
			{
				var_procBlockResult = types.StyleAction.createSingleStrike();
			}
			else if (action.isSub())
			{
				var_procBlockResult = types.StyleAction.createSub();
			}
			else if (action.isSup())
			{
				var_procBlockResult = types.StyleAction.createSup();
			}
			else if (action.isUnderline())
			{
				var_procBlockResult = types.StyleAction.createUnderline();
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

		private static genrap.config.ui.types.TableAction tryMap(genrap.fileformat.ui.TableAction action)
		{
			types.TableAction var_procBlockResult;
			if (action.isCreateTable())
			{
				var_procBlockResult = types.TableAction.createCreateTable();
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

		private static genrap.config.ui.types.UFSAction tryMap(genrap.fileformat.ui.UFSAction action)
		{
			types.UFSAction var_procBlockResult;
			if (action.isAddFilterEnt())
			{
				var_procBlockResult = types.UFSAction.createAddFilterEnt();
			}
			else if (action.isAddOddlParam())
			{
				var_procBlockResult = types.UFSAction.createAddOddlParam();
			}
			else if (action.isAddUFExpr())
			{
				var_procBlockResult = types.UFSAction.createAddUFExpr();
			}
			else if (action.isAddUFExprFromReport())
			{
				var_procBlockResult = types.UFSAction.createAddUFExprFromReport();
			}
			else if (action.isAddUnion())
			{
				var_procBlockResult = types.UFSAction.createAddUnion();
			}
			else if (action.isAddUserDefRel())
			{
				var_procBlockResult = types.UFSAction.createAddUserDefRel();
			}
			else if (action.isAutoAddUFNames())
			{
				var_procBlockResult = types.UFSAction.createAutoAddUFNames();
			}
			else if (action.isClearFilterText())
			{
				var_procBlockResult = types.UFSAction.createClearFilterText();
			}
			else if (action.isEditEntityUFFields())
			{
				var_procBlockResult = types.UFSAction.createEditEntityUFFields();
			}
			else if (action.isEditUFFormat())
			{
				var_procBlockResult = types.UFSAction.createEditUFFormat();
			}
			else if (action.isEditUFName())
			{
				var_procBlockResult = types.UFSAction.createEditUFName();
			}
			else if (action.isMoveToFolder())
			{
				var_procBlockResult = types.UFSAction.createMoveToFolder();
			}
			else if (action.isNewFolder())
			{
				var_procBlockResult = types.UFSAction.createNewFolder();
			}
			else if (action.isPaste())
			{
				var_procBlockResult = types.UFSAction.createPaste();
			}
			else if (action.isProperties())
			{
				var_procBlockResult = types.UFSAction.createProperties();
			}
			else if (action.isRemove())
			{
				var_procBlockResult = types.UFSAction.createRemove();
			}
			else if (action.isSetPrimaryKeys())
			{
				var_procBlockResult = types.UFSAction.createSetPrimaryKeys();
			}
			else if (action.isShowTreeFilterOptions())
			{
				var_procBlockResult = types.UFSAction.createShowTreeFilterOptions();
			}
			else if (action.isShowTreeOptions())
			{
				var_procBlockResult = types.UFSAction.createShowTreeOptions();
			}
			else if (action.isShowUFSPropertiesDialog())
			{
				var_procBlockResult = types.UFSAction.createShowUFSPropertiesDialog();
			}
			else if (action.isSpecialPaste())
			{
				var_procBlockResult = types.UFSAction.createSpecialPaste();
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

		private static genrap.config.ui.types.UserQueriesAction tryMap(genrap.fileformat.ui.UserQueriesAction action)
		{
			types.UserQueriesAction var_procBlockResult;
			if (action.isAddUserQuery())
			{
				var_procBlockResult = types.UserQueriesAction.createAddUserQuery();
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

		private static genrap.config.ui.types.ViewportAction tryMap(genrap.fileformat.ui.ViewportAction action)
		{
			types.ViewportAction var_procBlockResult;
			if (action.isNextPage())
			{
				var_procBlockResult = types.ViewportAction.createNextPage();
			}
			else if (action.isPrevPage())
			{
				var_procBlockResult = types.ViewportAction.createPrevPage();
			}
			else if (action.isShowPageDialog())
			{
				var_procBlockResult = types.ViewportAction.createShowPageDialog();
			}
			else if (action.isShowZoomDialog())
			{
				var_procBlockResult = types.ViewportAction.createShowZoomDialog();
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
		/// Entry point for toolbars. A toolbar is dropped when its properties cannot be mapped,
		/// which happens only when its ToolbarType is unknown. An empty toolbar set maps to
		/// types.ToolbarsView.EMPTY.
		/// </summary>
		public static genrap.config.ui.types.ToolbarsView map(genrap.fileformat.ui.ToolbarsView loadedToolbar)
		{
			types.ToolbarsView externalSet = types.ToolbarsView.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < loadedToolbar.size(); ffIndex++)
			{
				ui.ToolbarView ffLoadedToolbarView = loadedToolbar.get(ffIndex);
				types.ToolbarView externalView = tryMap(ffLoadedToolbarView);
				if (externalView != null)
				{
					types.ToolbarsView externalSetWithItem = externalSet.add(externalView);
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
			genrap.fileformat.ui.ToolbarProperties toolbarProperties = toolbarView.getProperties();
			ui.ToolbarElems toolbarItems = toolbarView.getItems();
			types.ToolbarView var_procBlockResult;
			types.ToolbarProperties externalProperties = tryMap(toolbarProperties);
			if (externalProperties != null)
			{
				// The items are mapped with map, so they are only filtered, never rejected. A
				// toolbar can therefore end up with no elements.
				var_procBlockResult = types.ToolbarView.create(externalProperties, map(toolbarItems));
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
			types.ToolbarType externalToolbarType = tryMap(properties.getToolbarType());
			types.ToolbarProperties var_procBlockResult;
			if (externalToolbarType != null)
			{
				var_procBlockResult = types.ToolbarProperties.create(properties.getName(), properties.getAppMenuName(), externalToolbarType, map(properties.getAvailable()));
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
			types.ToolbarNonAvailableConditions externalAvailable = types.ToolbarNonAvailableConditions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < available.size(); ffIndex++)
			{
				ui.ToolbarNonAvailableCondition ffCondition = available.get(ffIndex);
				types.ToolbarNonAvailableConditions externalAvailableWithItem = externalAvailable.add(map(ffCondition));
				externalAvailable = externalAvailableWithItem;
			}
			return externalAvailable;
		}

		/// <summary>
		/// Copies the condition key without checking it.
		/// </summary>
		private static genrap.config.ui.types.ToolbarNonAvailableCondition map(genrap.fileformat.ui.ToolbarNonAvailableCondition condition)
		{
			return types.ToolbarNonAvailableCondition.create(condition.getKey());
		}

		/// <summary>
		/// Unknown toolbar elements are skipped one at a time, and the relative order of the kept
		/// elements is preserved.
		/// </summary>
		private static genrap.config.ui.types.ToolbarElems map(genrap.fileformat.ui.ToolbarElems items)
		{
			types.ToolbarElems externalItems = types.ToolbarElems.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < items.size(); ffIndex++)
			{
				ui.ToolbarElem ffItem = items.get(ffIndex);
				types.ToolbarElem externalItem = tryMap(ffItem);
				if (externalItem != null)
				{
					types.ToolbarElems externalItemsWithItem = externalItems.add(externalItem);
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
			types.ToolbarElem var_procBlockResult;
			if (elem.isColorChooser())
			{
				types.ToolbarColorChooserElem externalColorChooser = tryMap(elem.asColorChooser());
				if (externalColorChooser != null)
				{
					var_procBlockResult = types.ToolbarElem.createColorChooser(externalColorChooser);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isComboBox())
			{
				types.ToolbarComboBoxElem externalComboBox = tryMap(elem.asComboBox());
				if (externalComboBox != null)
				{
					var_procBlockResult = types.ToolbarElem.createComboBox(externalComboBox);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (elem.isLabel())
			{
				// The label payload is passed directly to createLabel without conversion.
				var_procBlockResult = types.ToolbarElem.createLabel(elem.asLabel());
			}
			else if (elem.isSeparator())
			{
				var_procBlockResult = types.ToolbarElem.createSeparator();
			}
			else if (elem.isTextBox())
			{
				types.ToolbarTextBoxElem externalTextBox = tryMap(elem.asTextBox());
				if (externalTextBox != null)
				{
					var_procBlockResult = types.ToolbarElem.createTextBox(externalTextBox);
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
				types.ActionType externalToolbarButton = tryMap(elem.asToolbarButton());
				if (externalToolbarButton != null)
				{
					var_procBlockResult = types.ToolbarElem.createToolbarButton(externalToolbarButton);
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
				var_procBlockResult = types.ToolbarElem.createToolbarCombo(map(elem.asToolbarCombo()));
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

		private static genrap.config.ui.types.ToolbarColorChooserElem tryMap(genrap.fileformat.ui.ToolbarColorChooserElem elem)
		{
			types.ToolbarColorChooserElem var_procBlockResult;
			if (elem.isBorderLineColor())
			{
				var_procBlockResult = types.ToolbarColorChooserElem.createBorderLineColor();
			}
			else if (elem.isFontBackgroundColor())
			{
				var_procBlockResult = types.ToolbarColorChooserElem.createFontBackgroundColor();
			}
			else if (elem.isFontColor())
			{
				var_procBlockResult = types.ToolbarColorChooserElem.createFontColor();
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

		private static genrap.config.ui.types.ToolbarComboBoxElem tryMap(genrap.fileformat.ui.ToolbarComboBoxElem elem)
		{
			types.ToolbarComboBoxElem var_procBlockResult;
			if (elem.isChartStyle())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createChartStyle();
			}
			else if (elem.isEntityName())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createEntityName();
			}
			else if (elem.isFontName())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createFontName();
			}
			else if (elem.isFontSize())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createFontSize();
			}
			else if (elem.isLineThickness())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createLineThickness();
			}
			else if (elem.isLineType())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createLineType();
			}
			else if (elem.isPageNumber())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createPageNumber();
			}
			else if (elem.isZoom())
			{
				var_procBlockResult = types.ToolbarComboBoxElem.createZoom();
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

		private static genrap.config.ui.types.ToolbarTextBoxElem tryMap(genrap.fileformat.ui.ToolbarTextBoxElem elem)
		{
			types.ToolbarTextBoxElem var_procBlockResult;
			if (elem.isEntityKey())
			{
				var_procBlockResult = types.ToolbarTextBoxElem.createEntityKey();
			}
			else if (elem.isExpressionField())
			{
				var_procBlockResult = types.ToolbarTextBoxElem.createExpressionField();
			}
			else if (elem.isExpressionId())
			{
				var_procBlockResult = types.ToolbarTextBoxElem.createExpressionId();
			}
			else if (elem.isUfsFilter())
			{
				var_procBlockResult = types.ToolbarTextBoxElem.createUfsFilter();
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
			types.ToolbarComboElem externalElem = types.ToolbarComboElem.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < elem.size(); ffIndex++)
			{
				ui.ActionType ffActionType = elem.get(ffIndex);
				types.ActionType externalActionType = tryMap(ffActionType);
				if (externalActionType != null)
				{
					types.ToolbarComboElem externalElemWithItem = externalElem.add(externalActionType);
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
			types.ToolbarType var_procBlockResult;
			if (toolbarType.isAdvFormatting())
			{
				var_procBlockResult = types.ToolbarType.createAdvFormatting();
			}
			else if (toolbarType.isAdvListingOper())
			{
				var_procBlockResult = types.ToolbarType.createAdvListingOper();
			}
			else if (toolbarType.isCharts())
			{
				var_procBlockResult = types.ToolbarType.createCharts();
			}
			else if (toolbarType.isCondSel())
			{
				var_procBlockResult = types.ToolbarType.createCondSel();
			}
			else if (toolbarType.isExpression())
			{
				var_procBlockResult = types.ToolbarType.createExpression();
			}
			else if (toolbarType.isFormatting())
			{
				var_procBlockResult = types.ToolbarType.createFormatting();
			}
			else if (toolbarType.isLinks())
			{
				var_procBlockResult = types.ToolbarType.createLinks();
			}
			else if (toolbarType.isListing())
			{
				var_procBlockResult = types.ToolbarType.createListing();
			}
			else if (toolbarType.isNavigation())
			{
				var_procBlockResult = types.ToolbarType.createNavigation();
			}
			else if (toolbarType.isOddl())
			{
				var_procBlockResult = types.ToolbarType.createOddl();
			}
			else if (toolbarType.isRepository())
			{
				var_procBlockResult = types.ToolbarType.createRepository();
			}
			else if (toolbarType.isRepositoryToolbox())
			{
				var_procBlockResult = types.ToolbarType.createRepositoryToolbox();
			}
			else if (toolbarType.isStandard())
			{
				var_procBlockResult = types.ToolbarType.createStandard();
			}
			else if (toolbarType.isTableAndBorder())
			{
				var_procBlockResult = types.ToolbarType.createTableAndBorder();
			}
			else if (toolbarType.isView())
			{
				var_procBlockResult = types.ToolbarType.createView();
			}
			else if (toolbarType.isUfsMain())
			{
				var_procBlockResult = types.ToolbarType.createUfsMain();
			}
			else if (toolbarType.isUfsFilter())
			{
				var_procBlockResult = types.ToolbarType.createUfsFilter();
			}
			else if (toolbarType.isUnknownVariant())
			{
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
			types.IconMappings externalType = types.IconMappings.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < type.size(); ffIndex++)
			{
				ui.IconMapping ffMapping = type.get(ffIndex);
				types.IconMapping externalMapping = tryMap(ffMapping);
				if (externalMapping != null)
				{
					types.IconMappings externalElemWithItem = externalType.add(externalMapping);
					externalType = externalElemWithItem;
				}
			}
			return externalType;
		}

		private static genrap.config.ui.types.IconMapping tryMap(genrap.fileformat.ui.IconMapping mapping)
		{
			types.IconMapping var_procBlockResult;
			types.IconType externalKey = tryMap(mapping.getKey());
			if (externalKey != null)
			{
				// The icon index and the icon file are passed through unvalidated. Only the key is
				// interpreted here.
				var_procBlockResult = types.IconMapping.create(externalKey, mapping.getIconIx(), mapping.getIconFile());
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
			types.IconType var_procBlockResult;
			if (key.isAddedColumn())
			{
				var_procBlockResult = types.IconType.createAddedColumn();
			}
			else if (key.isAddedGrid())
			{
				var_procBlockResult = types.IconType.createAddedGrid();
			}
			else if (key.isAddedGridWithUfname())
			{
				var_procBlockResult = types.IconType.createAddedGridWithUfname();
			}
			else if (key.isAddedRelatedGrid())
			{
				var_procBlockResult = types.IconType.createAddedRelatedGrid();
			}
			else if (key.isAddedRelatedGridOneMany())
			{
				var_procBlockResult = types.IconType.createAddedRelatedGridOneMany();
			}
			else if (key.isAddedRelatedGridOneOne())
			{
				var_procBlockResult = types.IconType.createAddedRelatedGridOneOne();
			}
			else if (key.isAddLink())
			{
				var_procBlockResult = types.IconType.createAddLink();
			}
			else if (key.isAddOddlParam())
			{
				var_procBlockResult = types.IconType.createAddOddlParam();
			}
			else if (key.isAlignCenter())
			{
				var_procBlockResult = types.IconType.createAlignCenter();
			}
			else if (key.isAlignJustify())
			{
				var_procBlockResult = types.IconType.createAlignJustify();
			}
			else if (key.isAlignLeft())
			{
				var_procBlockResult = types.IconType.createAlignLeft();
			}
			else if (key.isAlignRight())
			{
				var_procBlockResult = types.IconType.createAlignRight();
			}
			else if (key.isAnchor())
			{
				var_procBlockResult = types.IconType.createAnchor();
			}
			else if (key.isAvg())
			{
				var_procBlockResult = types.IconType.createAvg();
			}
			else if (key.isAvgDel())
			{
				var_procBlockResult = types.IconType.createAvgDel();
			}
			else if (key.isBarChart())
			{
				var_procBlockResult = types.IconType.createBarChart();
			}
			else if (key.isBarcode())
			{
				var_procBlockResult = types.IconType.createBarcode();
			}
			else if (key.isBold())
			{
				var_procBlockResult = types.IconType.createBold();
			}
			else if (key.isBool())
			{
				var_procBlockResult = types.IconType.createBool();
			}
			else if (key.isBorderAll())
			{
				var_procBlockResult = types.IconType.createBorderAll();
			}
			else if (key.isBorderBottom())
			{
				var_procBlockResult = types.IconType.createBorderBottom();
			}
			else if (key.isBorderHorizInner())
			{
				var_procBlockResult = types.IconType.createBorderHorizInner();
			}
			else if (key.isBorderInner())
			{
				var_procBlockResult = types.IconType.createBorderInner();
			}
			else if (key.isBorderLeft())
			{
				var_procBlockResult = types.IconType.createBorderLeft();
			}
			else if (key.isBorderNone())
			{
				var_procBlockResult = types.IconType.createBorderNone();
			}
			else if (key.isBorderOuter())
			{
				var_procBlockResult = types.IconType.createBorderOuter();
			}
			else if (key.isBorderRight())
			{
				var_procBlockResult = types.IconType.createBorderRight();
			}
			else if (key.isBorderTop())
			{
				var_procBlockResult = types.IconType.createBorderTop();
			}
			else if (key.isBorderVertInner())
			{
				var_procBlockResult = types.IconType.createBorderVertInner();
			}
			else if (key.isBullet())
			{
				var_procBlockResult = types.IconType.createBullet();
			}
			else if (key.isBulletArrow())
			{
				var_procBlockResult = types.IconType.createBulletArrow();
			}
			else if (key.isCellAlignBottomCenter())
			{
				var_procBlockResult = types.IconType.createCellAlignBottomCenter();
			}
			else if (key.isCellAlignBottomLeft())
			{
				var_procBlockResult = types.IconType.createCellAlignBottomLeft();
			}
			else if (key.isCellAlignBottomRight())
			{
				var_procBlockResult = types.IconType.createCellAlignBottomRight();
			}
			else if (key.isCellAlignMiddleCenter())
			{
				var_procBlockResult = types.IconType.createCellAlignMiddleCenter();
			}
			else if (key.isCellAlignMiddleLeft())
			{
				var_procBlockResult = types.IconType.createCellAlignMiddleLeft();
			}
			else if (key.isCellAlignMiddleRight())
			{
				var_procBlockResult = types.IconType.createCellAlignMiddleRight();
			}
			else if (key.isCellAlignTopCenter())
			{
				var_procBlockResult = types.IconType.createCellAlignTopCenter();
			}
			else if (key.isCellAlignTopLeft())
			{
				var_procBlockResult = types.IconType.createCellAlignTopLeft();
			}
			else if (key.isCellAlignTopRight())
			{
				var_procBlockResult = types.IconType.createCellAlignTopRight();
			}
			else if (key.isChart())
			{
				var_procBlockResult = types.IconType.createChart();
			}
			else if (key.isChart3DChanger())
			{
				var_procBlockResult = types.IconType.createChart3DChanger();
			}
			else if (key.isChartBackgroundDelete())
			{
				var_procBlockResult = types.IconType.createChartBackgroundDelete();
			}
			else if (key.isChartBackgroundEdit())
			{
				var_procBlockResult = types.IconType.createChartBackgroundEdit();
			}
			else if (key.isChartData())
			{
				var_procBlockResult = types.IconType.createChartData();
			}
			else if (key.isChartDataAreaDelete())
			{
				var_procBlockResult = types.IconType.createChartDataAreaDelete();
			}
			else if (key.isChartDataAreaEdit())
			{
				var_procBlockResult = types.IconType.createChartDataAreaEdit();
			}
			else if (key.isChartHGridlinesDelete())
			{
				var_procBlockResult = types.IconType.createChartHGridlinesDelete();
			}
			else if (key.isChartHGridlinesEdit())
			{
				var_procBlockResult = types.IconType.createChartHGridlinesEdit();
			}
			else if (key.isChartHWallDelete())
			{
				var_procBlockResult = types.IconType.createChartHWallDelete();
			}
			else if (key.isChartHWallEdit())
			{
				var_procBlockResult = types.IconType.createChartHWallEdit();
			}
			else if (key.isChartLegendDelete())
			{
				var_procBlockResult = types.IconType.createChartLegendDelete();
			}
			else if (key.isChartLegendEdit())
			{
				var_procBlockResult = types.IconType.createChartLegendEdit();
			}
			else if (key.isChartProperties())
			{
				var_procBlockResult = types.IconType.createChartProperties();
			}
			else if (key.isChartSeriesEdit())
			{
				var_procBlockResult = types.IconType.createChartSeriesEdit();
			}
			else if (key.isChartTitleDelete())
			{
				var_procBlockResult = types.IconType.createChartTitleDelete();
			}
			else if (key.isChartTitleEdit())
			{
				var_procBlockResult = types.IconType.createChartTitleEdit();
			}
			else if (key.isChartToListing())
			{
				var_procBlockResult = types.IconType.createChartToListing();
			}
			else if (key.isChartVGridlinesDelete())
			{
				var_procBlockResult = types.IconType.createChartVGridlinesDelete();
			}
			else if (key.isChartVGridlinesEdit())
			{
				var_procBlockResult = types.IconType.createChartVGridlinesEdit();
			}
			else if (key.isChartVWallDelete())
			{
				var_procBlockResult = types.IconType.createChartVWallDelete();
			}
			else if (key.isChartVWallEdit())
			{
				var_procBlockResult = types.IconType.createChartVWallEdit();
			}
			else if (key.isChartXAxisDelete())
			{
				var_procBlockResult = types.IconType.createChartXAxisDelete();
			}
			else if (key.isChartXAxisEdit())
			{
				var_procBlockResult = types.IconType.createChartXAxisEdit();
			}
			else if (key.isChartXAxisLabelsDelete())
			{
				var_procBlockResult = types.IconType.createChartXAxisLabelsDelete();
			}
			else if (key.isChartXAxisLabelsEdit())
			{
				var_procBlockResult = types.IconType.createChartXAxisLabelsEdit();
			}
			else if (key.isChartYAxisDelete())
			{
				var_procBlockResult = types.IconType.createChartYAxisDelete();
			}
			else if (key.isChartYAxisEdit())
			{
				var_procBlockResult = types.IconType.createChartYAxisEdit();
			}
			else if (key.isChartYAxisLabelsDelete())
			{
				var_procBlockResult = types.IconType.createChartYAxisLabelsDelete();
			}
			else if (key.isChartYAxisLabelsEdit())
			{
				var_procBlockResult = types.IconType.createChartYAxisLabelsEdit();
			}
			else if (key.isColumn())
			{
				var_procBlockResult = types.IconType.createColumn();
			}
			else if (key.isColumnWithUfname())
			{
				var_procBlockResult = types.IconType.createColumnWithUfname();
			}
			else if (key.isCopy())
			{
				var_procBlockResult = types.IconType.createCopy();
			}
			else if (key.isCount())
			{
				var_procBlockResult = types.IconType.createCount();
			}
			else if (key.isCountDel())
			{
				var_procBlockResult = types.IconType.createCountDel();
			}
			else if (key.isCut())
			{
				var_procBlockResult = types.IconType.createCut();
			}
			else if (key.isDate())
			{
				var_procBlockResult = types.IconType.createDate();
			}
			else if (key.isDelete())
			{
				var_procBlockResult = types.IconType.createDelete();
			}
			else if (key.isDetailsInfo())
			{
				var_procBlockResult = types.IconType.createDetailsInfo();
			}
			else if (key.isDown())
			{
				var_procBlockResult = types.IconType.createDown();
			}
			else if (key.isEdit())
			{
				var_procBlockResult = types.IconType.createEdit();
			}
			else if (key.isExcelPreview())
			{
				var_procBlockResult = types.IconType.createExcelPreview();
			}
			else if (key.isExists())
			{
				var_procBlockResult = types.IconType.createExists();
			}
			else if (key.isExistsDel())
			{
				var_procBlockResult = types.IconType.createExistsDel();
			}
			else if (key.isExpression())
			{
				var_procBlockResult = types.IconType.createExpression();
			}
			else if (key.isExpressionCreator())
			{
				var_procBlockResult = types.IconType.createExpressionCreator();
			}
			else if (key.isEye())
			{
				var_procBlockResult = types.IconType.createEye();
			}
			else if (key.isFind())
			{
				var_procBlockResult = types.IconType.createFind();
			}
			else if (key.isFirst())
			{
				var_procBlockResult = types.IconType.createFirst();
			}
			else if (key.isFolder())
			{
				var_procBlockResult = types.IconType.createFolder();
			}
			else if (key.isFormatFont())
			{
				var_procBlockResult = types.IconType.createFormatFont();
			}
			else if (key.isFormatParagraph())
			{
				var_procBlockResult = types.IconType.createFormatParagraph();
			}
			else if (key.isFunction())
			{
				var_procBlockResult = types.IconType.createFunction();
			}
			else if (key.isFunctionGrid())
			{
				var_procBlockResult = types.IconType.createFunctionGrid();
			}
			else if (key.isFunctionGridWithUfname())
			{
				var_procBlockResult = types.IconType.createFunctionGridWithUfname();
			}
			else if (key.isGeneratePdf())
			{
				var_procBlockResult = types.IconType.createGeneratePdf();
			}
			else if (key.isGeneratePs())
			{
				var_procBlockResult = types.IconType.createGeneratePs();
			}
			else if (key.isGreenTick())
			{
				var_procBlockResult = types.IconType.createGreenTick();
			}
			else if (key.isGrid())
			{
				var_procBlockResult = types.IconType.createGrid();
			}
			else if (key.isGridWithUfname())
			{
				var_procBlockResult = types.IconType.createGridWithUfname();
			}
			else if (key.isGroup())
			{
				var_procBlockResult = types.IconType.createGroup();
			}
			else if (key.isGroupIcon())
			{
				var_procBlockResult = types.IconType.createGroupIcon();
			}
			else if (key.isHeaderFooter())
			{
				var_procBlockResult = types.IconType.createHeaderFooter();
			}
			else if (key.isHelp())
			{
				var_procBlockResult = types.IconType.createHelp();
			}
			else if (key.isHtmlExport())
			{
				var_procBlockResult = types.IconType.createHtmlExport();
			}
			else if (key.isHtmlImport())
			{
				var_procBlockResult = types.IconType.createHtmlImport();
			}
			else if (key.isInsert())
			{
				var_procBlockResult = types.IconType.createInsert();
			}
			else if (key.isInsertAs())
			{
				var_procBlockResult = types.IconType.createInsertAs();
			}
			else if (key.isInsertColumnAfter())
			{
				var_procBlockResult = types.IconType.createInsertColumnAfter();
			}
			else if (key.isInsertColumnBefore())
			{
				var_procBlockResult = types.IconType.createInsertColumnBefore();
			}
			else if (key.isInsertImage())
			{
				var_procBlockResult = types.IconType.createInsertImage();
			}
			else if (key.isInsertRowAbove())
			{
				var_procBlockResult = types.IconType.createInsertRowAbove();
			}
			else if (key.isInsertRowBelow())
			{
				var_procBlockResult = types.IconType.createInsertRowBelow();
			}
			else if (key.isItalic())
			{
				var_procBlockResult = types.IconType.createItalic();
			}
			else if (key.isLast())
			{
				var_procBlockResult = types.IconType.createLast();
			}
			else if (key.isLbluePlus())
			{
				var_procBlockResult = types.IconType.createLbluePlus();
			}
			else if (key.isLeftToRightPar())
			{
				var_procBlockResult = types.IconType.createLeftToRightPar();
			}
			else if (key.isLineChart())
			{
				var_procBlockResult = types.IconType.createLineChart();
			}
			else if (key.isList())
			{
				var_procBlockResult = types.IconType.createList();
			}
			else if (key.isListingToChart())
			{
				var_procBlockResult = types.IconType.createListingToChart();
			}
			else if (key.isMax())
			{
				var_procBlockResult = types.IconType.createMax();
			}
			else if (key.isMaxDel())
			{
				var_procBlockResult = types.IconType.createMaxDel();
			}
			else if (key.isMergeCells())
			{
				var_procBlockResult = types.IconType.createMergeCells();
			}
			else if (key.isMin())
			{
				var_procBlockResult = types.IconType.createMin();
			}
			else if (key.isMinDel())
			{
				var_procBlockResult = types.IconType.createMinDel();
			}
			else if (key.isNewCondSel())
			{
				var_procBlockResult = types.IconType.createNewCondSel();
			}
			else if (key.isNewFile())
			{
				var_procBlockResult = types.IconType.createNewFile();
			}
			else if (key.isNext())
			{
				var_procBlockResult = types.IconType.createNext();
			}
			else if (key.isNextPage())
			{
				var_procBlockResult = types.IconType.createNextPage();
			}
			else if (key.isNum())
			{
				var_procBlockResult = types.IconType.createNum();
			}
			else if (key.isOpenFile())
			{
				var_procBlockResult = types.IconType.createOpenFile();
			}
			else if (key.isParamFromList())
			{
				var_procBlockResult = types.IconType.createParamFromList();
			}
			else if (key.isPaste())
			{
				var_procBlockResult = types.IconType.createPaste();
			}
			else if (key.isPieChart())
			{
				var_procBlockResult = types.IconType.createPieChart();
			}
			else if (key.isPilcrowSign())
			{
				var_procBlockResult = types.IconType.createPilcrowSign();
			}
			else if (key.isPreview())
			{
				var_procBlockResult = types.IconType.createPreview();
			}
			else if (key.isPrevious())
			{
				var_procBlockResult = types.IconType.createPrevious();
			}
			else if (key.isPrevPage())
			{
				var_procBlockResult = types.IconType.createPrevPage();
			}
			else if (key.isPrint())
			{
				var_procBlockResult = types.IconType.createPrint();
			}
			else if (key.isPromptForAll())
			{
				var_procBlockResult = types.IconType.createPromptForAll();
			}
			else if (key.isRedo())
			{
				var_procBlockResult = types.IconType.createRedo();
			}
			else if (key.isRefresh())
			{
				var_procBlockResult = types.IconType.createRefresh();
			}
			else if (key.isRelatedGrid())
			{
				var_procBlockResult = types.IconType.createRelatedGrid();
			}
			else if (key.isRelatedGridOneMany())
			{
				var_procBlockResult = types.IconType.createRelatedGridOneMany();
			}
			else if (key.isRelatedGridOneOne())
			{
				var_procBlockResult = types.IconType.createRelatedGridOneOne();
			}
			else if (key.isRelatedGridWithUfnameOneMany())
			{
				var_procBlockResult = types.IconType.createRelatedGridWithUfnameOneMany();
			}
			else if (key.isRelatedGridWithUfnameOneOne())
			{
				var_procBlockResult = types.IconType.createRelatedGridWithUfnameOneOne();
			}
			else if (key.isRepositoryDelete())
			{
				var_procBlockResult = types.IconType.createRepositoryDelete();
			}
			else if (key.isRepositoryEditReport())
			{
				var_procBlockResult = types.IconType.createRepositoryEditReport();
			}
			else if (key.isRepositoryGotoLink())
			{
				var_procBlockResult = types.IconType.createRepositoryGotoLink();
			}
			else if (key.isRepositoryNew())
			{
				var_procBlockResult = types.IconType.createRepositoryNew();
			}
			else if (key.isRepositoryNewDir())
			{
				var_procBlockResult = types.IconType.createRepositoryNewDir();
			}
			else if (key.isRepositoryNewReport())
			{
				var_procBlockResult = types.IconType.createRepositoryNewReport();
			}
			else if (key.isRepositoryOpen())
			{
				var_procBlockResult = types.IconType.createRepositoryOpen();
			}
			else if (key.isRepositorySave())
			{
				var_procBlockResult = types.IconType.createRepositorySave();
			}
			else if (key.isRightToLeftPar())
			{
				var_procBlockResult = types.IconType.createRightToLeftPar();
			}
			else if (key.isRtf())
			{
				var_procBlockResult = types.IconType.createRtf();
			}
			else if (key.isSaveFile())
			{
				var_procBlockResult = types.IconType.createSaveFile();
			}
			else if (key.isShowAggregation())
			{
				var_procBlockResult = types.IconType.createShowAggregation();
			}
			else if (key.isShowBodies())
			{
				var_procBlockResult = types.IconType.createShowBodies();
			}
			else if (key.isShowLines())
			{
				var_procBlockResult = types.IconType.createShowLines();
			}
			else if (key.isSigma())
			{
				var_procBlockResult = types.IconType.createSigma();
			}
			else if (key.isSigmaDel())
			{
				var_procBlockResult = types.IconType.createSigmaDel();
			}
			else if (key.isSigmaFolio())
			{
				var_procBlockResult = types.IconType.createSigmaFolio();
			}
			else if (key.isSortAscending())
			{
				var_procBlockResult = types.IconType.createSortAscending();
			}
			else if (key.isSortDescending())
			{
				var_procBlockResult = types.IconType.createSortDescending();
			}
			else if (key.isSplitCells())
			{
				var_procBlockResult = types.IconType.createSplitCells();
			}
			else if (key.isStackedBarChart())
			{
				var_procBlockResult = types.IconType.createStackedBarChart();
			}
			else if (key.isString())
			{
				var_procBlockResult = types.IconType.createString();
			}
			else if (key.isTable())
			{
				var_procBlockResult = types.IconType.createTable();
			}
			else if (key.isToolbarBorderLineColorChooser())
			{
				var_procBlockResult = types.IconType.createToolbarBorderLineColorChooser();
			}
			else if (key.isToolbarFontBackgroundColorChooser())
			{
				var_procBlockResult = types.IconType.createToolbarFontBackgroundColorChooser();
			}
			else if (key.isToolbarFontColorChooser())
			{
				var_procBlockResult = types.IconType.createToolbarFontColorChooser();
			}
			else if (key.isToolbarSpace())
			{
				var_procBlockResult = types.IconType.createToolbarSpace();
			}
			else if (key.isTorch())
			{
				var_procBlockResult = types.IconType.createTorch();
			}
			else if (key.isUfsFilterCancelFiltering())
			{
				var_procBlockResult = types.IconType.createUfsFilterCancelFiltering();
			}
			else if (key.isUfsFilterSettings())
			{
				var_procBlockResult = types.IconType.createUfsFilterSettings();
			}
			else if (key.isUnderline())
			{
				var_procBlockResult = types.IconType.createUnderline();
			}
			else if (key.isUndo())
			{
				var_procBlockResult = types.IconType.createUndo();
			}
			else if (key.isUngroupIcon())
			{
				var_procBlockResult = types.IconType.createUngroupIcon();
			}
			else if (key.isUp())
			{
				var_procBlockResult = types.IconType.createUp();
			}
			else if (key.isValue())
			{
				var_procBlockResult = types.IconType.createValue();
			}
			else if (key.isWorkaround())
			{
				var_procBlockResult = types.IconType.createWorkaround();
			}
			else if (key.isXls())
			{
				var_procBlockResult = types.IconType.createXls();
			}
			else if (key.isUnsupportedExpr())
			{
				var_procBlockResult = types.IconType.createUnsupportedExpr();
			}
			else if (key.isInternalExpr())
			{
				var_procBlockResult = types.IconType.createInternalExpr();
			}
			else if (key.isReportExpr())
			{
				var_procBlockResult = types.IconType.createReportExpr();
			}
			else if (key.isUnknownVariant())
			{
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
			types.GenRapShortCutMappings resMappings = types.GenRapShortCutMappings.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < type.size(); ffIndex++)
			{
				ui.GenRapShortcutMapping ffMapping = type.get(ffIndex);
				types.GenRapShortcutMapping externalMapping = tryMap(ffMapping);
				if (externalMapping != null)
				{
					types.GenRapShortCutMappings resWithItem = resMappings.add(externalMapping);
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
			types.GenRapShortcutMapping var_procBlockResult;
			// Reads the optional value up front. It is used only if both the shortcut and the
			// primary key map successfully.
			genrap.fileformat.ui.ShortcutKeys additionalKeys = mapping.tryGetAdditionalKeys();
			types.GenRapShortcut externalShortcut = tryMap(mapping.getShortcut());
			if (externalShortcut != null)
			{
				// The primary key is checked only after the shortcut has mapped. Either one being
				// unknown drops the mapping.
				types.ShortcutKey externalKey = tryMap(mapping.getKey());
				if (externalKey != null)
				{
					var_procBlockResult = types.GenRapShortcutMapping.create(externalShortcut, externalKey, (additionalKeys == null ? null : map(additionalKeys)));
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
			types.GenRapShortcut var_procBlockResult;
			if (shortcut.isBackspace())
			{
				var_procBlockResult = types.GenRapShortcut.createBackspace();
			}
			else if (shortcut.isBold())
			{
				var_procBlockResult = types.GenRapShortcut.createBold();
			}
			else if (shortcut.isCenter())
			{
				var_procBlockResult = types.GenRapShortcut.createCenter();
			}
			else if (shortcut.isCloseDocument())
			{
				var_procBlockResult = types.GenRapShortcut.createCloseDocument();
			}
			else if (shortcut.isCopy())
			{
				var_procBlockResult = types.GenRapShortcut.createCopy();
			}
			else if (shortcut.isCopyAsRtf())
			{
				var_procBlockResult = types.GenRapShortcut.createCopyAsRtf();
			}
			else if (shortcut.isCreateChart())
			{
				var_procBlockResult = types.GenRapShortcut.createCreateChart();
			}
			else if (shortcut.isCut())
			{
				var_procBlockResult = types.GenRapShortcut.createCut();
			}
			else if (shortcut.isDelete())
			{
				var_procBlockResult = types.GenRapShortcut.createDelete();
			}
			else if (shortcut.isDeleteWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createDeleteWithShift();
			}
			else if (shortcut.isDown())
			{
				var_procBlockResult = types.GenRapShortcut.createDown();
			}
			else if (shortcut.isDownWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createDownWithCtrl();
			}
			else if (shortcut.isDownWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createDownWithCtrlShift();
			}
			else if (shortcut.isDownWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createDownWithShift();
			}
			else if (shortcut.isEnd())
			{
				var_procBlockResult = types.GenRapShortcut.createEnd();
			}
			else if (shortcut.isEndWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createEndWithCtrl();
			}
			else if (shortcut.isEndWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createEndWithCtrlShift();
			}
			else if (shortcut.isEndWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createEndWithShift();
			}
			else if (shortcut.isEnter())
			{
				var_procBlockResult = types.GenRapShortcut.createEnter();
			}
			else if (shortcut.isEnterWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createEnterWithCtrl();
			}
			else if (shortcut.isEnterWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createEnterWithShift();
			}
			else if (shortcut.isFont())
			{
				var_procBlockResult = types.GenRapShortcut.createFont();
			}
			else if (shortcut.isGoto())
			{
				var_procBlockResult = types.GenRapShortcut.createGoto();
			}
			else if (shortcut.isHelp())
			{
				var_procBlockResult = types.GenRapShortcut.createHelp();
			}
			else if (shortcut.isHome())
			{
				var_procBlockResult = types.GenRapShortcut.createHome();
			}
			else if (shortcut.isHomeWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createHomeWithCtrl();
			}
			else if (shortcut.isHomeWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createHomeWithCtrlShift();
			}
			else if (shortcut.isHomeWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createHomeWithShift();
			}
			else if (shortcut.isInsertWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createInsertWithCtrl();
			}
			else if (shortcut.isInsertWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createInsertWithShift();
			}
			else if (shortcut.isItalic())
			{
				var_procBlockResult = types.GenRapShortcut.createItalic();
			}
			else if (shortcut.isJustify())
			{
				var_procBlockResult = types.GenRapShortcut.createJustify();
			}
			else if (shortcut.isKeyUp())
			{
				var_procBlockResult = types.GenRapShortcut.createKeyUp();
			}
			else if (shortcut.isKeyUpWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createKeyUpWithCtrl();
			}
			else if (shortcut.isKeyUpWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createKeyUpWithCtrlShift();
			}
			else if (shortcut.isKeyUpWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createKeyUpWithShift();
			}
			else if (shortcut.isLeft())
			{
				var_procBlockResult = types.GenRapShortcut.createLeft();
			}
			else if (shortcut.isLeftAlign())
			{
				var_procBlockResult = types.GenRapShortcut.createLeftAlign();
			}
			else if (shortcut.isLeftWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createLeftWithCtrl();
			}
			else if (shortcut.isLeftWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createLeftWithCtrlShift();
			}
			else if (shortcut.isLeftWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createLeftWithShift();
			}
			else if (shortcut.isNewDocument())
			{
				var_procBlockResult = types.GenRapShortcut.createNewDocument();
			}
			else if (shortcut.isOpenDocument())
			{
				var_procBlockResult = types.GenRapShortcut.createOpenDocument();
			}
			else if (shortcut.isPageDown())
			{
				var_procBlockResult = types.GenRapShortcut.createPageDown();
			}
			else if (shortcut.isPageDownWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createPageDownWithCtrlShift();
			}
			else if (shortcut.isPageDownWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createPageDownWithShift();
			}
			else if (shortcut.isPageUp())
			{
				var_procBlockResult = types.GenRapShortcut.createPageUp();
			}
			else if (shortcut.isPageUpWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createPageUpWithCtrlShift();
			}
			else if (shortcut.isPageUpWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createPageUpWithShift();
			}
			else if (shortcut.isPaste())
			{
				var_procBlockResult = types.GenRapShortcut.createPaste();
			}
			else if (shortcut.isPrint())
			{
				var_procBlockResult = types.GenRapShortcut.createPrint();
			}
			else if (shortcut.isPrintPreview())
			{
				var_procBlockResult = types.GenRapShortcut.createPrintPreview();
			}
			else if (shortcut.isPromptAll())
			{
				var_procBlockResult = types.GenRapShortcut.createPromptAll();
			}
			else if (shortcut.isRedo())
			{
				var_procBlockResult = types.GenRapShortcut.createRedo();
			}
			else if (shortcut.isRefresh())
			{
				var_procBlockResult = types.GenRapShortcut.createRefresh();
			}
			else if (shortcut.isRight())
			{
				var_procBlockResult = types.GenRapShortcut.createRight();
			}
			else if (shortcut.isRightAlign())
			{
				var_procBlockResult = types.GenRapShortcut.createRightAlign();
			}
			else if (shortcut.isRightWithCtrl())
			{
				var_procBlockResult = types.GenRapShortcut.createRightWithCtrl();
			}
			else if (shortcut.isRightWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createRightWithCtrlShift();
			}
			else if (shortcut.isRightWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createRightWithShift();
			}
			else if (shortcut.isSaveAs())
			{
				var_procBlockResult = types.GenRapShortcut.createSaveAs();
			}
			else if (shortcut.isSaveDocument())
			{
				var_procBlockResult = types.GenRapShortcut.createSaveDocument();
			}
			else if (shortcut.isSearch())
			{
				var_procBlockResult = types.GenRapShortcut.createSearch();
			}
			else if (shortcut.isSelectAll())
			{
				var_procBlockResult = types.GenRapShortcut.createSelectAll();
			}
			else if (shortcut.isSpacebarWithCtrlShift())
			{
				var_procBlockResult = types.GenRapShortcut.createSpacebarWithCtrlShift();
			}
			else if (shortcut.isSpacebarWithoutShift())
			{
				var_procBlockResult = types.GenRapShortcut.createSpacebarWithoutShift();
			}
			else if (shortcut.isSpacebarWithShift())
			{
				var_procBlockResult = types.GenRapShortcut.createSpacebarWithShift();
			}
			else if (shortcut.isTab())
			{
				var_procBlockResult = types.GenRapShortcut.createTab();
			}
			else if (shortcut.isUnderline())
			{
				var_procBlockResult = types.GenRapShortcut.createUnderline();
			}
			else if (shortcut.isUndo())
			{
				var_procBlockResult = types.GenRapShortcut.createUndo();
			}
			else if (shortcut.isUnknownVariant())
			{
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
			types.ShortcutKeys resKeys = types.ShortcutKeys.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < keys.size(); ffIndex++)
			{
				ui.ShortcutKey ffKey = keys.get(ffIndex);
				types.ShortcutKey externalKey = tryMap(ffKey);
				if (externalKey != null)
				{
					types.ShortcutKeys resWithKey = resKeys.add(externalKey);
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
			types.ShortcutKey var_procBlockResult;
			types.SpecialKey externalSpecialKey = tryMap(key.getKey());
			if (externalSpecialKey != null)
			{
				var_procBlockResult = types.ShortcutKey.create(key.getAlt(), key.getCtrl(), key.getShift(), externalSpecialKey);
			}
			else
			{
				var_procBlockResult = null;
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.SpecialKey tryMap(genrap.fileformat.ui.SpecialKey key)
		{
			types.SpecialKey var_procBlockResult;
			if (key.isBackspace())
			{
				var_procBlockResult = types.SpecialKey.createBackspace();
			}
			else if (key.isDelete())
			{
				var_procBlockResult = types.SpecialKey.createDelete();
			}
			else if (key.isDown())
			{
				var_procBlockResult = types.SpecialKey.createDown();
			}
			else if (key.isEnd())
			{
				var_procBlockResult = types.SpecialKey.createEnd();
			}
			else if (key.isEnter())
			{
				var_procBlockResult = types.SpecialKey.createEnter();
			}
			else if (key.isEscape())
			{
				var_procBlockResult = types.SpecialKey.createEscape();
			}
			else if (key.isF1())
			{
				var_procBlockResult = types.SpecialKey.createF1();
			}
			else if (key.isF10())
			{
				var_procBlockResult = types.SpecialKey.createF10();
			}
			else if (key.isF11())
			{
				var_procBlockResult = types.SpecialKey.createF11();
			}
			else if (key.isF12())
			{
				var_procBlockResult = types.SpecialKey.createF12();
			}
			else if (key.isF2())
			{
				var_procBlockResult = types.SpecialKey.createF2();
			}
			else if (key.isF3())
			{
				var_procBlockResult = types.SpecialKey.createF3();
			}
			else if (key.isF4())
			{
				var_procBlockResult = types.SpecialKey.createF4();
			}
			else if (key.isF5())
			{
				var_procBlockResult = types.SpecialKey.createF5();
			}
			else if (key.isF6())
			{
				var_procBlockResult = types.SpecialKey.createF6();
			}
			else if (key.isF7())
			{
				var_procBlockResult = types.SpecialKey.createF7();
			}
			else if (key.isF8())
			{
				var_procBlockResult = types.SpecialKey.createF8();
			}
			else if (key.isF9())
			{
				var_procBlockResult = types.SpecialKey.createF9();
			}
			else if (key.isHome())
			{
				var_procBlockResult = types.SpecialKey.createHome();
			}
			else if (key.isInsert())
			{
				var_procBlockResult = types.SpecialKey.createInsert();
			}
			else if (key.isLeft())
			{
				var_procBlockResult = types.SpecialKey.createLeft();
			}
			else if (key.isOrdinary())
			{
				// An ordinary key carries its character payload, which is passed through
				// unchanged. It is the only special key with a payload.
				var_procBlockResult = types.SpecialKey.createOrdinary(key.asOrdinary());
			}
			else if (key.isPageDown())
			{
				var_procBlockResult = types.SpecialKey.createPageDown();
			}
			else if (key.isPageUp())
			{
				var_procBlockResult = types.SpecialKey.createPageUp();
			}
			else if (key.isRight())
			{
				var_procBlockResult = types.SpecialKey.createRight();
			}
			else if (key.isSpacebar())
			{
				var_procBlockResult = types.SpecialKey.createSpacebar();
			}
			else if (key.isTab())
			{
				var_procBlockResult = types.SpecialKey.createTab();
			}
			else if (key.isUp())
			{
				var_procBlockResult = types.SpecialKey.createUp();
			}
			else if (key.isUnknownVariant())
			{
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
			types.ActionDefinitions externalActions = types.ActionDefinitions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < actions.size(); ffIndex++)
			{
				ui.ActionDefinition ffAction = actions.get(ffIndex);
				types.ActionDefinition externalAction = tryMap(ffAction);
				if (externalAction != null)
				{
					types.ActionDefinitions externalActionsWithAction = externalActions.add(externalAction);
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
			types.ActionDefinition var_procBlockResult;
			types.ActionDef externalType = tryMap(definition.getType());
			if (externalType == null)
			{
				var_procBlockResult = null;
			}
			else
			{
				types.ActionName externalName = tryMap(definition.getName());
				if (externalName == null)
				{
					var_procBlockResult = null;
				}
				else
				{
					// An early return is used here instead of assigning var_procBlockResult. The
					// effect is the same: the caller receives null.
					genrap.fileformat.ui.ActionName ffContextMenuName = definition.tryGetContextMenuName();
					types.ActionName externalContextMenuName = null;
					if (ffContextMenuName != null)
					{
						externalContextMenuName = tryMap(ffContextMenuName);
						if (externalContextMenuName == null)
						{
							return null;
						}
					}
					genrap.fileformat.ui.ActionName ffToolbarName = definition.tryGetToolbarName();
					types.ActionName externalToolbarName = null;
					if (ffToolbarName != null)
					{
						externalToolbarName = tryMap(ffToolbarName);
						if (externalToolbarName == null)
						{
							return null;
						}
					}
					genrap.fileformat.ui.ContextHelpKey ffContextHelp = definition.tryGetContextHelp();
					// The context menu is read with get rather than tryGet, so it is passed to map
					// without a null check.
					genrap.fileformat.ui.ContextMenuActivatorSets ffContextMenu = definition.getContextMenu();
					genrap.fileformat.ui.IconType ffIcon = definition.tryGetIcon();
					types.IconType externalIconType = null;
					if (ffIcon != null)
					{
						externalIconType = tryMap(ffIcon);
						if (externalIconType == null)
						{
							return null;
						}
					}
					genrap.fileformat.ui.GenRapShortcut ffShortcut = definition.tryGetShortcut();
					types.GenRapShortcut externalShortcut = null;
					if (ffShortcut != null)
					{
						externalShortcut = tryMap(ffShortcut);
						if (externalShortcut == null)
						{
							return null;
						}
					}
					genrap.fileformat.ui.ActionNonAvailableConditions ffAvailable = definition.getAvailable();
					// The context help is optional and stays null when absent. Unlike the other
					// optional parts, it cannot be unknown.
					var_procBlockResult = types.ActionDefinition.create(externalType, externalName, externalContextMenuName, externalToolbarName, (ffContextHelp == null ? null : map(ffContextHelp)), map(ffContextMenu), externalIconType, externalShortcut, map(ffAvailable));
				}
			}
			return var_procBlockResult;
		}

		private static genrap.config.ui.types.ActionNonAvailableConditions map(genrap.fileformat.ui.ActionNonAvailableConditions available)
		{
			types.ActionNonAvailableConditions externalAvailable = types.ActionNonAvailableConditions.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < available.size(); ffIndex++)
			{
				ui.ActionNonAvailableCondition ffCondition = available.get(ffIndex);
				types.ActionNonAvailableConditions externalAvailableWithItem = externalAvailable.add(map(ffCondition));
				externalAvailable = externalAvailableWithItem;
			}
			return externalAvailable;
		}

		private static genrap.config.ui.types.ActionNonAvailableCondition map(genrap.fileformat.ui.ActionNonAvailableCondition condition)
		{
			return types.ActionNonAvailableCondition.create(condition.getKey());
		}

		/// <summary>
		/// Sets whose menu type is unknown are removed, and the other sets keep their order.
		/// </summary>
		private static genrap.config.ui.types.ContextMenuActivatorSets map(genrap.fileformat.ui.ContextMenuActivatorSets contextMenu)
		{
			types.ContextMenuActivatorSets externalSets = types.ContextMenuActivatorSets.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < contextMenu.size(); ffIndex++)
			{
				ui.ContextMenuActivatorSet ffSet = contextMenu.get(ffIndex);
				types.ContextMenuActivatorSet externalSet = tryMap(ffSet);
				if (externalSet != null)
				{
					types.ContextMenuActivatorSets externalSetsWithSet = externalSets.add(externalSet);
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
			types.ContextMenuActivatorSet var_procBlockResult;
			types.ContextMenuType externalMenu = tryMap(set.getMenu());
			if (externalMenu != null)
			{
				var_procBlockResult = types.ContextMenuActivatorSet.create(externalMenu, map(set.getActivators()));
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
			types.MenuItemActivators externalActivators = types.MenuItemActivators.EMPTY;
			int ffIndex;
			for (ffIndex = 0; ffIndex < activators.size(); ffIndex++)
			{
				genrap.lang.DictLabelKey ffActivator = activators.get(ffIndex);
				types.MenuItemActivators externalActivatorsWithActivator = externalActivators.add(ffActivator);
				externalActivators = externalActivatorsWithActivator;
			}
			return externalActivators;
		}

		private static genrap.config.ui.types.ContextMenuType tryMap(genrap.fileformat.ui.ContextMenuType menu)
		{
			types.ContextMenuType var_procBlockResult;
			if (menu.isCondSelList())
			{
				var_procBlockResult = types.ContextMenuType.createCondSelList();
			}
			else if (menu.isFiltersTree())
			{
				var_procBlockResult = types.ContextMenuType.createFiltersTree();
			}
			else if (menu.isLinksList())
			{
				var_procBlockResult = types.ContextMenuType.createLinksList();
			}
			else if (menu.isReport())
			{
				var_procBlockResult = types.ContextMenuType.createReport();
			}
			else if (menu.isRepositoryTree())
			{
				var_procBlockResult = types.ContextMenuType.createRepositoryTree();
			}
			else if (menu.isUfTree())
			{
				var_procBlockResult = types.ContextMenuType.createUfTree();
			}
			else if (menu.isUnknownVariant())
			{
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
			return types.ContextHelpKey.create(contextHelp.getKey());
		}

		/// <summary>
		/// Both the dynamic and the normal name carry a payload that is passed through unchanged.
		/// </summary>
		private static genrap.config.ui.types.ActionName tryMap(genrap.fileformat.ui.ActionName name)
		{
			types.ActionName var_procBlockResult;
			if (name.isDynamic())
			{
				var_procBlockResult = types.ActionName.createDynamic(name.asDynamic());
			}
			else if (name.isNormal())
			{
				var_procBlockResult = types.ActionName.createNormal(name.asNormal());
			}
			else if (name.isUnknownVariant())
			{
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
			types.ActionDef var_procBlockResult;
			if (type.isDynamic())
			{
				types.DynamicItem externalDynamic = tryMap(type.asDynamic());
				if (externalDynamic != null)
				{
					var_procBlockResult = types.ActionDef.createDynamic(externalDynamic);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isNormal())
			{
				types.ActionType externalNormal = tryMap(type.asNormal());
				if (externalNormal != null)
				{
					var_procBlockResult = types.ActionDef.createNormal(externalNormal);
				}
				else
				{
					var_procBlockResult = null;
				}
			}
			else if (type.isUnknownVariant())
			{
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
