
/*
 * Maps a fixed set of key strings to DictLabelKey values through parameterless static getters, one
 * getter per key. Every getter passes a literal ending in "_TOOLTIP" to the private create helper.
 * That helper forwards the literal unchanged to DictLabelKey.create and returns its result. No
 * field exists, so calls share no state and the getters may be called in any order, any number of
 * times. Getters appear in ascending ordinal order of their key strings. Each getter name is "get"
 * plus the key, minus that suffix, in Pascal case.
 */
namespace genrap.lang.helpers
{
	/// <summary>
	/// Every member is static except the empty constructor, so callers need no instance. To add a
	/// key, add one getter at its sorted position that calls create with the new literal. The
	/// compiler checks getter names at each call site but never the content of a literal, so a
	/// wrong letter in a key string still compiles.
	/// </summary>
	public class TooltipDictLabelKeys
	{
		/// <summary>
		/// Every public getter reaches DictLabelKey.create only through this method. A change to
		/// how keys are produced therefore needs editing in one place, not in each getter. The
		/// parameter is forwarded as it is, with no null or empty check. Each caller in this class
		/// passes a non-empty literal.
		/// </summary>
		private static DictLabelKey create(string labelKey)
		{
			// The call is qualified with DictLabelKey, so it reaches that type's create and not
			// this method of the same name. An unqualified create(labelKey) here would resolve to
			// the enclosing method and call itself with no end.
			return DictLabelKey.create(labelKey);
		}

		/// <summary>
		/// This getter is the template for all the others: a fixed literal goes through create and
		/// the result is returned directly. Name and literal correspond mechanically. For example,
		/// "ACCEPT_EXPRESSION_TOOLTIP" loses "_TOOLTIP", splits on underscores into ACCEPT and
		/// EXPRESSION, and becomes getAcceptExpression. It sits above getAccept because ordinal
		/// comparison of "ACCEPT_E" with "ACCEPT_T" puts E first. New getters should keep that
		/// ordinal position.
		/// </summary>
		public static DictLabelKey getAcceptExpression()
		{
			return TooltipDictLabelKeys.create("ACCEPT_EXPRESSION_TOOLTIP");
		}

		/// <summary>
		/// This key is separate from getAcceptExpression above; the shorter name does not alias the
		/// longer one. Similar near-pairs appear further down: Cancel/CancelButton,
		/// Open/OpenButton, Save/SaveButton and Help/HelpButton. In each pair the two getters pass
		/// different literals, so picking the wrong getter yields a different key rather than an
		/// error.
		/// </summary>
		public static DictLabelKey getAccept()
		{
			return TooltipDictLabelKeys.create("ACCEPT_TOOLTIP");
		}

		/// <summary>
		/// This begins the ADD_ aggregation set: Avg, Count, Exists, FolioSum, Max, Min and Sum.
		/// The ADV_ set starting at getAdvAvgActionName has six members named like these. The two
		/// sets are not interleaved, because ordinal sorting places every ADD_ key before any ADV_
		/// key (D precedes V at the third character).
		/// </summary>
		public static DictLabelKey getAddAvgActionName()
		{
			return TooltipDictLabelKeys.create("ADD_AVG_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// The literal keeps BORDERTHICKNESS as one underscore-free segment, so the getter
		/// capitalises only its first letter: getAddBorderthickness. Searching for the two-word
		/// spelling will not find it; searching for the key text will.
		/// </summary>
		public static DictLabelKey getAddBorderthickness()
		{
			return TooltipDictLabelKeys.create("ADD_BORDERTHICKNESS_TOOLTIP");
		}

		public static DictLabelKey getAddCol()
		{
			return TooltipDictLabelKeys.create("ADD_COL_TOOLTIP");
		}

		public static DictLabelKey getAddCountActionName()
		{
			return TooltipDictLabelKeys.create("ADD_COUNT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddExistsActionName()
		{
			return TooltipDictLabelKeys.create("ADD_EXISTS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddExternalLink()
		{
			return TooltipDictLabelKeys.create("ADD_EXTERNAL_LINK_TOOLTIP");
		}

		public static DictLabelKey getAddFolioSumActionName()
		{
			return TooltipDictLabelKeys.create("ADD_FOLIO_SUM_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// These ADD_GROUP_ITEM_BY_ keys are separate from getGroupByEntityActionName and
		/// getGroupByExprsActionName lower down. This literal uses the singular EXPR and those use
		/// the plural EXPRS, so the getter names cannot be swapped by changing only the prefix.
		/// </summary>
		public static DictLabelKey getAddGroupItemByEntityActionName()
		{
			return TooltipDictLabelKeys.create("ADD_GROUP_ITEM_BY_ENTITY_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddGroupItemByExprActionName()
		{
			return TooltipDictLabelKeys.create("ADD_GROUP_ITEM_BY_EXPR_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddLink()
		{
			return TooltipDictLabelKeys.create("ADD_LINK_TOOLTIP");
		}

		public static DictLabelKey getAddMaxActionName()
		{
			return TooltipDictLabelKeys.create("ADD_MAX_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddMinActionName()
		{
			return TooltipDictLabelKeys.create("ADD_MIN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAddMultipleGroupItemsActionName()
		{
			return TooltipDictLabelKeys.create("ADD_MULTIPLE_GROUP_ITEMS_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// getAddOddlParam uses the singular PARAM; getShowOddlParams uses the plural PARAMS. The
		/// getter names follow their literals exactly, so a caller must match that number.
		/// </summary>
		public static DictLabelKey getAddOddlParam()
		{
			return TooltipDictLabelKeys.create("ADD_ODDL_PARAM_TOOLTIP");
		}

		public static DictLabelKey getAddSumActionName()
		{
			return TooltipDictLabelKeys.create("ADD_SUM_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// getAddUfexpr, getEditUfexpr and getRemoveUfexpr share the UFEXPR segment. They sit far
		/// apart because the verb leads each key and drives the sort. Searching for the shared
		/// segment finds the whole set faster than scanning the sorted list.
		/// </summary>
		public static DictLabelKey getAddUfexpr()
		{
			return TooltipDictLabelKeys.create("ADD_UFEXPR_TOOLTIP");
		}

		public static DictLabelKey getAddUserdefRel()
		{
			return TooltipDictLabelKeys.create("ADD_USERDEF_REL_TOOLTIP");
		}

		/// <summary>
		/// This begins the ADV_ set of six getters, named in parallel with the ADD_ aggregation
		/// getters above. The name parallel is the only link between them: each ADV_ getter passes
		/// its own literal and shares nothing with its ADD_ counterpart.
		/// </summary>
		public static DictLabelKey getAdvAvgActionName()
		{
			return TooltipDictLabelKeys.create("ADV_AVG_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAdvCountActionName()
		{
			return TooltipDictLabelKeys.create("ADV_COUNT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAdvExistsActionName()
		{
			return TooltipDictLabelKeys.create("ADV_EXISTS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAdvMaxActionName()
		{
			return TooltipDictLabelKeys.create("ADV_MAX_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAdvMinActionName()
		{
			return TooltipDictLabelKeys.create("ADV_MIN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAdvSumActionName()
		{
			return TooltipDictLabelKeys.create("ADV_SUM_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// ALIGN_LEFT and ALIGN_RIGHT lead with ALIGN. getLeftAlign and getRightAlign lower down
		/// use LEFT_ALIGN and RIGHT_ALIGN instead. These are four separate keys, and word order in
		/// the getter name is the only way to tell which literal a call passes.
		/// </summary>
		public static DictLabelKey getAlignLeft()
		{
			return TooltipDictLabelKeys.create("ALIGN_LEFT_TOOLTIP");
		}

		public static DictLabelKey getAlignRight()
		{
			return TooltipDictLabelKeys.create("ALIGN_RIGHT_TOOLTIP");
		}

		/// <summary>
		/// This is one of ten keys ending in BORDER_ACTION_TOOLTIP: All, Bottom, Horiz, Inner,
		/// Left, None, Outer, Right, Top and Vert. The leading word drives the sort, so the ten are
		/// scattered through the file. They are distinct from getBorderActionName and
		/// getBorderDialogName, whose literals end in ACTION_NAME and DIALOG_NAME.
		/// </summary>
		public static DictLabelKey getAllBordersAction()
		{
			return TooltipDictLabelKeys.create("ALL_BORDERS_ACTION_TOOLTIP");
		}

		/// <summary>
		/// The three ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_ keys differ only in their last
		/// segment: FILTER, FORMAT and MARK. They are adjacent because that long shared prefix
		/// decides their position.
		/// </summary>
		public static DictLabelKey getAnalysisGapDetectionDialogPresentationFilter()
		{
			return TooltipDictLabelKeys.create("ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_FILTER_TOOLTIP");
		}

		public static DictLabelKey getAnalysisGapDetectionDialogPresentationFormat()
		{
			return TooltipDictLabelKeys.create("ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_FORMAT_TOOLTIP");
		}

		public static DictLabelKey getAnalysisGapDetectionDialogPresentationMark()
		{
			return TooltipDictLabelKeys.create("ANALYSIS_GAP_DETECTION_DIALOG_PRESENTATION_MARK_TOOLTIP");
		}

		public static DictLabelKey getAnchor()
		{
			return TooltipDictLabelKeys.create("ANCHOR_TOOLTIP");
		}

		/// <summary>
		/// ASCENDING_SORT and DESCENDING_SORT are separate from SORT_ASCEND and SORT_DESCEND, which
		/// back getSortAscend and getSortDescend lower down. That makes four literals in all,
		/// placed far apart because their first words differ.
		/// </summary>
		public static DictLabelKey getAscendingSort()
		{
			return TooltipDictLabelKeys.create("ASCENDING_SORT_TOOLTIP");
		}

		public static DictLabelKey getAssociateWithUfnActionName()
		{
			return TooltipDictLabelKeys.create("ASSOCIATE_WITH_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getAvoidBreakingRows()
		{
			return TooltipDictLabelKeys.create("AVOID_BREAKING_ROWS_TOOLTIP");
		}

		public static DictLabelKey getBackspaceActionName()
		{
			return TooltipDictLabelKeys.create("BACKSPACE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getBoldFont()
		{
			return TooltipDictLabelKeys.create("BOLD_FONT_TOOLTIP");
		}

		public static DictLabelKey getBorderActionName()
		{
			return TooltipDictLabelKeys.create("BORDER_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getBorderDialogName()
		{
			return TooltipDictLabelKeys.create("BORDER_DIALOG_NAME_TOOLTIP");
		}

		public static DictLabelKey getBottomBorderAction()
		{
			return TooltipDictLabelKeys.create("BOTTOM_BORDER_ACTION_TOOLTIP");
		}

		/// <summary>
		/// This belongs to a three-by-three set: Top, Middle and Bottom crossed with Left, Center
		/// and Right. That gives nine getters, each with a literal shaped ROW_COLUMN_ALIGN_TOOLTIP.
		/// getCenterAlign, getJustifyAlign, getNoneAlign, getLeftAlign and getRightAlign pass
		/// separate literals outside that set.
		/// </summary>
		public static DictLabelKey getBottomCenterAlign()
		{
			return TooltipDictLabelKeys.create("BOTTOM_CENTER_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getBottomLeftAlign()
		{
			return TooltipDictLabelKeys.create("BOTTOM_LEFT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getBottomRightAlign()
		{
			return TooltipDictLabelKeys.create("BOTTOM_RIGHT_ALIGN_TOOLTIP");
		}

		/// <summary>
		/// CANCEL_BUTTON_TOOLTIP sorts before CANCEL_TOOLTIP because comparing "CANCEL_B" with
		/// "CANCEL_T" puts B first. The button getter and the plain getter return keys from
		/// different literals.
		/// </summary>
		public static DictLabelKey getCancelButton()
		{
			return TooltipDictLabelKeys.create("CANCEL_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getCancel()
		{
			return TooltipDictLabelKeys.create("CANCEL_TOOLTIP");
		}

		public static DictLabelKey getCellMarginAction()
		{
			return TooltipDictLabelKeys.create("CELL_MARGIN_ACTION_TOOLTIP");
		}

		public static DictLabelKey getCenterAlign()
		{
			return TooltipDictLabelKeys.create("CENTER_ALIGN_TOOLTIP");
		}

		/// <summary>
		/// getCenter follows getCenterAlign for the same reason: at the eighth character A precedes
		/// T. getCenter, getCenterAlign and the three *CenterAlign getters all pass distinct
		/// literals.
		/// </summary>
		public static DictLabelKey getCenter()
		{
			return TooltipDictLabelKeys.create("CENTER_TOOLTIP");
		}

		/// <summary>
		/// These two keys name opposite conversions and differ only in which of CHART and GRID
		/// comes first. They are adjacent because both begin with CHANGE_.
		/// </summary>
		public static DictLabelKey getChangeChartIntoGrid()
		{
			return TooltipDictLabelKeys.create("CHANGE_CHART_INTO_GRID_TOOLTIP");
		}

		public static DictLabelKey getChangeGridIntoChart()
		{
			return TooltipDictLabelKeys.create("CHANGE_GRID_INTO_CHART_TOOLTIP");
		}

		/// <summary>
		/// The CHART_ block runs from getChartAxeX to getChartYLabel, fourteen getters in a row.
		/// getChartHGrid precedes getChartHGridWall because "CHART_H_GRID_T" sorts before
		/// "CHART_H_GRID_W". The V grid pair follows the same rule.
		/// </summary>
		public static DictLabelKey getChartAxeX()
		{
			return TooltipDictLabelKeys.create("CHART_AXE_X_TOOLTIP");
		}

		public static DictLabelKey getChartAxeY()
		{
			return TooltipDictLabelKeys.create("CHART_AXE_Y_TOOLTIP");
		}

		public static DictLabelKey getChartBackgroud()
		{
			return TooltipDictLabelKeys.create("CHART_BACKGROUD_TOOLTIP");
		}

		public static DictLabelKey getChartDataArea()
		{
			return TooltipDictLabelKeys.create("CHART_DATA_AREA_TOOLTIP");
		}

		public static DictLabelKey getChartFormatting()
		{
			return TooltipDictLabelKeys.create("CHART_FORMATTING_TOOLTIP");
		}

		public static DictLabelKey getChartHGrid()
		{
			return TooltipDictLabelKeys.create("CHART_H_GRID_TOOLTIP");
		}

		public static DictLabelKey getChartHGridWall()
		{
			return TooltipDictLabelKeys.create("CHART_H_GRID_WALL_TOOLTIP");
		}

		public static DictLabelKey getChartLegend()
		{
			return TooltipDictLabelKeys.create("CHART_LEGEND_TOOLTIP");
		}

		public static DictLabelKey getChartSerie()
		{
			return TooltipDictLabelKeys.create("CHART_SERIE_TOOLTIP");
		}

		public static DictLabelKey getChartTitle()
		{
			return TooltipDictLabelKeys.create("CHART_TITLE_TOOLTIP");
		}

		public static DictLabelKey getChartVGrid()
		{
			return TooltipDictLabelKeys.create("CHART_V_GRID_TOOLTIP");
		}

		public static DictLabelKey getChartVGridWall()
		{
			return TooltipDictLabelKeys.create("CHART_V_GRID_WALL_TOOLTIP");
		}

		public static DictLabelKey getChartXLabel()
		{
			return TooltipDictLabelKeys.create("CHART_X_LABEL_TOOLTIP");
		}

		public static DictLabelKey getChartYLabel()
		{
			return TooltipDictLabelKeys.create("CHART_Y_LABEL_TOOLTIP");
		}

		public static DictLabelKey getClipContext()
		{
			return TooltipDictLabelKeys.create("CLIP_CONTEXT_TOOLTIP");
		}

		/// <summary>
		/// The GRS and REP keys come in Close, New, Open, Save and Save As forms. Word order varies
		/// by literal: SAVE_AS_GRS puts AS before GRS, while SAVE_REP_AS puts AS after REP. The
		/// getter names copy each order, so getSaveAsGrsActionName and getSaveRepAsActionName are
		/// not symmetric.
		/// </summary>
		public static DictLabelKey getCloseGrsActionName()
		{
			return TooltipDictLabelKeys.create("CLOSE_GRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCloseRepActionName()
		{
			return TooltipDictLabelKeys.create("CLOSE_REP_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// COLUMN_AFTER and COLUMN_BEFORE are separate from TABLE_INSERT_COL_AFTER and
		/// TABLE_INSERT_COL_BEFORE near the end. The same split holds for ROW_ABOVE and ROW_UNDER
		/// against their TABLE_INSERT_ROW_ forms. Each getter passes only its own literal.
		/// </summary>
		public static DictLabelKey getColumnAfter()
		{
			return TooltipDictLabelKeys.create("COLUMN_AFTER_TOOLTIP");
		}

		public static DictLabelKey getColumnBefore()
		{
			return TooltipDictLabelKeys.create("COLUMN_BEFORE_TOOLTIP");
		}

		/// <summary>
		/// COL_WIDTH_ACTION sorts after COLUMN_BEFORE because at the fourth character U (85)
		/// precedes the underscore (95) in ordinal order. A culture-aware comparison may weigh the
		/// underscore differently, so check the position of a new getter with ordinal order.
		/// </summary>
		public static DictLabelKey getColWidthAction()
		{
			return TooltipDictLabelKeys.create("COL_WIDTH_ACTION_TOOLTIP");
		}

		/// <summary>
		/// COND_SEL appears in eight keys across the file: this submenu key, DelCondSel with its
		/// action-name variant, EditCondSel, ModifierCondSel, MoveDownCondSel, MoveUpCondSel and
		/// NewCondSel. The verb or prefix leads each literal, which spreads them apart.
		/// </summary>
		public static DictLabelKey getCondSelSubmenuName()
		{
			return TooltipDictLabelKeys.create("COND_SEL_SUBMENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// The three CONFIG_*_FILE_ACTION_NAME keys differ only in their middle verb: OPEN, RESET
		/// and SAVE. They sort by that verb, in that order.
		/// </summary>
		public static DictLabelKey getConfigOpenFileActionName()
		{
			return TooltipDictLabelKeys.create("CONFIG_OPEN_FILE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getConfigResetFileActionName()
		{
			return TooltipDictLabelKeys.create("CONFIG_RESET_FILE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getConfigSaveFileActionName()
		{
			return TooltipDictLabelKeys.create("CONFIG_SAVE_FILE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getConnectMenuName()
		{
			return TooltipDictLabelKeys.create("CONNECT_MENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// COPY_ACTION_NAME and COPY_AS_RTF_ACTION_NAME are distinct. The plain key sorts first
		/// because "COPY_AC" precedes "COPY_AS". Cut, paste and paste-special each have their own
		/// getters elsewhere in the file.
		/// </summary>
		public static DictLabelKey getCopyActionName()
		{
			return TooltipDictLabelKeys.create("COPY_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCopyAsRtfActionName()
		{
			return TooltipDictLabelKeys.create("COPY_AS_RTF_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCreateActionName()
		{
			return TooltipDictLabelKeys.create("CREATE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCreateAnchor()
		{
			return TooltipDictLabelKeys.create("CREATE_ANCHOR_TOOLTIP");
		}

		/// <summary>
		/// The TREE keys are CreateDirTree, DeleteDirTree, CreateReportTree, EditReportTree,
		/// OpenReportTree, EditLabelTree, MoveNodeTree and PasteNodeTree. All end in
		/// TREE_ACTION_NAME_TOOLTIP but sit wherever their leading verb places them.
		/// </summary>
		public static DictLabelKey getCreateDirTreeActionName()
		{
			return TooltipDictLabelKeys.create("CREATE_DIR_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCreateReportTreeActionName()
		{
			return TooltipDictLabelKeys.create("CREATE_REPORT_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getCreateTable()
		{
			return TooltipDictLabelKeys.create("CREATE_TABLE_TOOLTIP");
		}

		public static DictLabelKey getCutActionName()
		{
			return TooltipDictLabelKeys.create("CUT_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// DATALIMIT and MENUITEM are each a single segment in the literal, so the name is
		/// getDatalimitMenuitem with only two capitals after "get". It sorts before getDataMenuName
		/// because at the fifth character L precedes the underscore.
		/// </summary>
		public static DictLabelKey getDatalimitMenuitem()
		{
			return TooltipDictLabelKeys.create("DATALIMIT_MENUITEM_TOOLTIP");
		}

		public static DictLabelKey getDataMenuName()
		{
			return TooltipDictLabelKeys.create("DATA_MENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// getDecreasePriority and getIncreasePriority name opposite directions. They pass separate
		/// literals, and sorting places them far apart.
		/// </summary>
		public static DictLabelKey getDecreasePriority()
		{
			return TooltipDictLabelKeys.create("DECREASE_PRIORITY_TOOLTIP");
		}

		/// <summary>
		/// The DELETE_ family includes the plain action, the KEY variant and the WITH_SHIFT
		/// variant, plus DIR_TREE. BACKSPACE has its own getter near the top. The names do not say
		/// which physical key or modifier a caller maps to them; each getter returns only its
		/// literal.
		/// </summary>
		public static DictLabelKey getDeleteActionName()
		{
			return TooltipDictLabelKeys.create("DELETE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDeleteDirTreeActionName()
		{
			return TooltipDictLabelKeys.create("DELETE_DIR_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDeleteKeyActionName()
		{
			return TooltipDictLabelKeys.create("DELETE_KEY_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDeleteWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("DELETE_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDelChart()
		{
			return TooltipDictLabelKeys.create("DEL_CHART_TOOLTIP");
		}

		public static DictLabelKey getDelCondSelActionName()
		{
			return TooltipDictLabelKeys.create("DEL_COND_SEL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDelCondSel()
		{
			return TooltipDictLabelKeys.create("DEL_COND_SEL_TOOLTIP");
		}

		public static DictLabelKey getDelLinkActionName()
		{
			return TooltipDictLabelKeys.create("DEL_LINK_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDescendingSort()
		{
			return TooltipDictLabelKeys.create("DESCENDING_SORT_TOOLTIP");
		}

		public static DictLabelKey getDetailsViewButton()
		{
			return TooltipDictLabelKeys.create("DETAILS_VIEW_BUTTON_TOOLTIP");
		}

		/// <summary>
		/// Down has four getters in a fixed order: plain, WithCtrl, WithCtrlShift and WithShift.
		/// The order comes from sorting: "ACTION" precedes "WITH", CTRL precedes SHIFT, and
		/// CTRL_ACTION precedes CTRL_SHIFT. The same four-way pattern repeats for End, Home, KeyUp,
		/// Left and Right.
		/// </summary>
		public static DictLabelKey getDownActionName()
		{
			return TooltipDictLabelKeys.create("DOWN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDownWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("DOWN_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDownWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("DOWN_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getDownWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("DOWN_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEditAnchor()
		{
			return TooltipDictLabelKeys.create("EDIT_ANCHOR_TOOLTIP");
		}

		public static DictLabelKey getEditChartCondFormattingContext()
		{
			return TooltipDictLabelKeys.create("EDIT_CHART_COND_FORMATTING_CONTEXT_TOOLTIP");
		}

		public static DictLabelKey getEditChartData()
		{
			return TooltipDictLabelKeys.create("EDIT_CHART_DATA_TOOLTIP");
		}

		public static DictLabelKey getEditChart()
		{
			return TooltipDictLabelKeys.create("EDIT_CHART_TOOLTIP");
		}

		public static DictLabelKey getEditCondSel()
		{
			return TooltipDictLabelKeys.create("EDIT_COND_SEL_TOOLTIP");
		}

		public static DictLabelKey getEditDefaultsFields()
		{
			return TooltipDictLabelKeys.create("EDIT_DEFAULTS_FIELDS_TOOLTIP");
		}

		public static DictLabelKey getEditFormat()
		{
			return TooltipDictLabelKeys.create("EDIT_FORMAT_TOOLTIP");
		}

		public static DictLabelKey getEditHeaderFooter()
		{
			return TooltipDictLabelKeys.create("EDIT_HEADER_FOOTER_TOOLTIP");
		}

		public static DictLabelKey getEditLabelTreeActionName()
		{
			return TooltipDictLabelKeys.create("EDIT_LABEL_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEditMenuName()
		{
			return TooltipDictLabelKeys.create("EDIT_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getEditReportTreeActionName()
		{
			return TooltipDictLabelKeys.create("EDIT_REPORT_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEditUfexpr()
		{
			return TooltipDictLabelKeys.create("EDIT_UFEXPR_TOOLTIP");
		}

		public static DictLabelKey getEditUfname()
		{
			return TooltipDictLabelKeys.create("EDIT_UFNAME_TOOLTIP");
		}

		/// <summary>
		/// This is the End set of the four-way keyboard pattern. All four literals share the END_
		/// prefix and follow the same plain, Ctrl, Ctrl+Shift, Shift order as Down.
		/// </summary>
		public static DictLabelKey getEndActionName()
		{
			return TooltipDictLabelKeys.create("END_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEndWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("END_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEndWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("END_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEndWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("END_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// Enter comes in three forms here: plain, WithCtrl and WithShift. The ordinal sort keeps
		/// them in that order.
		/// </summary>
		public static DictLabelKey getEnterActionName()
		{
			return TooltipDictLabelKeys.create("ENTER_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEnterWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("ENTER_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getEnterWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("ENTER_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getExitActionName()
		{
			return TooltipDictLabelKeys.create("EXIT_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// The two EXPAND_ keys differ after the prefix: AGGREGATION versus OUTER_ACTION_NAME. They
		/// are adjacent, but their literals and getter suffixes follow different shapes.
		/// </summary>
		public static DictLabelKey getExpandAggregation()
		{
			return TooltipDictLabelKeys.create("EXPAND_AGGREGATION_TOOLTIP");
		}

		public static DictLabelKey getExpandOuterActionName()
		{
			return TooltipDictLabelKeys.create("EXPAND_OUTER_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getExportSubmenuName()
		{
			return TooltipDictLabelKeys.create("EXPORT_SUBMENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// EXPORT_TO_ covers five formats: HTML, PDF, PS, RTF and XLS. The GENERATE_*_ACTION_NAME
		/// set covers four: HTML, PDF, RTF and XLS. getPdf passes yet another literal. Each getter
		/// returns only its own key, so matching format names do not make two getters
		/// interchangeable.
		/// </summary>
		public static DictLabelKey getExportToHtml()
		{
			return TooltipDictLabelKeys.create("EXPORT_TO_HTML_TOOLTIP");
		}

		public static DictLabelKey getExportToPdf()
		{
			return TooltipDictLabelKeys.create("EXPORT_TO_PDF_TOOLTIP");
		}

		public static DictLabelKey getExportToPs()
		{
			return TooltipDictLabelKeys.create("EXPORT_TO_PS_TOOLTIP");
		}

		public static DictLabelKey getExportToRtf()
		{
			return TooltipDictLabelKeys.create("EXPORT_TO_RTF_TOOLTIP");
		}

		public static DictLabelKey getExportToXls()
		{
			return TooltipDictLabelKeys.create("EXPORT_TO_XLS_TOOLTIP");
		}

		public static DictLabelKey getExprBodies()
		{
			return TooltipDictLabelKeys.create("EXPR_BODIES_TOOLTIP");
		}

		public static DictLabelKey getExprFormat()
		{
			return TooltipDictLabelKeys.create("EXPR_FORMAT_TOOLTIP");
		}

		/// <summary>
		/// Keys ending in MENU_NAME include File, Format, Edit, Data, Insert, Navig, Tools, View,
		/// Connect, Headerfooter, Justify and SetGroupworkServer. A separate group ends in
		/// SUBMENU_NAME. getInsertMenuName and getInsertSubmenuName therefore return different
		/// keys. getInsertChartMenu and getSearchMenu end in MENU without NAME, and their getter
		/// names reflect that.
		/// </summary>
		public static DictLabelKey getFileMenuName()
		{
			return TooltipDictLabelKeys.create("FILE_MENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// UFN appears in File, New, Open, Save, SaveAs and AssociateWith keys, each ending in
		/// ACTION_NAME. The verb leads each literal, so the set is spread across the file.
		/// </summary>
		public static DictLabelKey getFileUfnActionName()
		{
			return TooltipDictLabelKeys.create("FILE_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getFilterEntActionAdd()
		{
			return TooltipDictLabelKeys.create("FILTER_ENT_ACTION_ADD_TOOLTIP");
		}

		public static DictLabelKey getFind()
		{
			return TooltipDictLabelKeys.create("FIND_TOOLTIP");
		}

		/// <summary>
		/// The ITEM and RECORD keys each have First, Last, Next and previous forms. The previous
		/// forms are spelt differently: PREV_ITEM for items and PREVIOUS_RECORD for records. Use
		/// the getter that matches the literal you need.
		/// </summary>
		public static DictLabelKey getFirstItem()
		{
			return TooltipDictLabelKeys.create("FIRST_ITEM_TOOLTIP");
		}

		public static DictLabelKey getFirstRecord()
		{
			return TooltipDictLabelKeys.create("FIRST_RECORD_TOOLTIP");
		}

		public static DictLabelKey getFontActionName()
		{
			return TooltipDictLabelKeys.create("FONT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getFormatMenuName()
		{
			return TooltipDictLabelKeys.create("FORMAT_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getFunctionsSubmenuName()
		{
			return TooltipDictLabelKeys.create("FUNCTIONS_SUBMENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getGenerateHtmlActionName()
		{
			return TooltipDictLabelKeys.create("GENERATE_HTML_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getGeneratePdfActionName()
		{
			return TooltipDictLabelKeys.create("GENERATE_PDF_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getGenerateRtfActionName()
		{
			return TooltipDictLabelKeys.create("GENERATE_RTF_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getGenerateXlsActionName()
		{
			return TooltipDictLabelKeys.create("GENERATE_XLS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getGoThroughLink()
		{
			return TooltipDictLabelKeys.create("GO_THROUGH_LINK_TOOLTIP");
		}

		public static DictLabelKey getGridLines()
		{
			return TooltipDictLabelKeys.create("GRID_LINES_TOOLTIP");
		}

		public static DictLabelKey getGroupByEntityActionName()
		{
			return TooltipDictLabelKeys.create("GROUP_BY_ENTITY_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getGroupByExprsActionName()
		{
			return TooltipDictLabelKeys.create("GROUP_BY_EXPRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getHeaderfooterMenuName()
		{
			return TooltipDictLabelKeys.create("HEADERFOOTER_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getHelpButton()
		{
			return TooltipDictLabelKeys.create("HELP_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getHelp()
		{
			return TooltipDictLabelKeys.create("HELP_TOOLTIP");
		}

		public static DictLabelKey getHighlightExpr()
		{
			return TooltipDictLabelKeys.create("HIGHLIGHT_EXPR_TOOLTIP");
		}

		/// <summary>
		/// HOME_FOLDER sits between the plain Home key and its Ctrl variants because "HOME_F" sorts
		/// between "HOME_A" and "HOME_W". It is not one of the four keyboard forms.
		/// </summary>
		public static DictLabelKey getHomeActionName()
		{
			return TooltipDictLabelKeys.create("HOME_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getHomeFolder()
		{
			return TooltipDictLabelKeys.create("HOME_FOLDER_TOOLTIP");
		}

		public static DictLabelKey getHomeWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("HOME_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getHomeWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("HOME_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getHomeWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("HOME_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getHorizBorderAction()
		{
			return TooltipDictLabelKeys.create("HORIZ_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getHtabPosActionName()
		{
			return TooltipDictLabelKeys.create("HTAB_POS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getImportHmtlActionName()
		{
			return TooltipDictLabelKeys.create("IMPORT_HMTL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getImportRtfActionName()
		{
			return TooltipDictLabelKeys.create("IMPORT_RTF_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getIncreasePriority()
		{
			return TooltipDictLabelKeys.create("INCREASE_PRIORITY_TOOLTIP");
		}

		public static DictLabelKey getInnerBordersAction()
		{
			return TooltipDictLabelKeys.create("INNER_BORDERS_ACTION_TOOLTIP");
		}

		/// <summary>
		/// Among the INSERT_ keys, only the plain ACTION_NAME, WITH_CTRL and WITH_SHIFT ones follow
		/// the keyboard-variant shape. CHART, DATA, ENTITY, IMAGE, TABLE, MENU and SUBMENU are
		/// independent keys that share only the prefix.
		/// </summary>
		public static DictLabelKey getInsertActionName()
		{
			return TooltipDictLabelKeys.create("INSERT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getInsertChartMenu()
		{
			return TooltipDictLabelKeys.create("INSERT_CHART_MENU_TOOLTIP");
		}

		public static DictLabelKey getInsertChart()
		{
			return TooltipDictLabelKeys.create("INSERT_CHART_TOOLTIP");
		}

		/// <summary>
		/// INSERT_DATA_ACTION_NAME and INSERT_DATA are two keys. SPECIAL_INSERT_DATA_ACTION_NAME
		/// and SPECIAL_INSERT_DATA are two more. In both pairs the ACTION_NAME form sorts first,
		/// because A precedes T after the shared prefix.
		/// </summary>
		public static DictLabelKey getInsertDataActionName()
		{
			return TooltipDictLabelKeys.create("INSERT_DATA_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getInsertData()
		{
			return TooltipDictLabelKeys.create("INSERT_DATA_TOOLTIP");
		}

		public static DictLabelKey getInsertEntity()
		{
			return TooltipDictLabelKeys.create("INSERT_ENTITY_TOOLTIP");
		}

		public static DictLabelKey getInsertImage()
		{
			return TooltipDictLabelKeys.create("INSERT_IMAGE_TOOLTIP");
		}

		public static DictLabelKey getInsertMenuName()
		{
			return TooltipDictLabelKeys.create("INSERT_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getInsertSubmenuName()
		{
			return TooltipDictLabelKeys.create("INSERT_SUBMENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getInsertTable()
		{
			return TooltipDictLabelKeys.create("INSERT_TABLE_TOOLTIP");
		}

		public static DictLabelKey getInsertWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("INSERT_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getInsertWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("INSERT_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getItalicFont()
		{
			return TooltipDictLabelKeys.create("ITALIC_FONT_TOOLTIP");
		}

		public static DictLabelKey getJustifyAlign()
		{
			return TooltipDictLabelKeys.create("JUSTIFY_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getJustifyMenuName()
		{
			return TooltipDictLabelKeys.create("JUSTIFY_MENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// The up-arrow set is named with KEY_UP, while its counterparts use DOWN, LEFT and RIGHT
		/// without KEY_. A search for "Up" alone also matches getPageUp*, getUpFolder and
		/// getUpdateButton.
		/// </summary>
		public static DictLabelKey getKeyUpActionName()
		{
			return TooltipDictLabelKeys.create("KEY_UP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getKeyUpWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("KEY_UP_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getKeyUpWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("KEY_UP_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getKeyUpWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("KEY_UP_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getLastItem()
		{
			return TooltipDictLabelKeys.create("LAST_ITEM_TOOLTIP");
		}

		public static DictLabelKey getLastRecord()
		{
			return TooltipDictLabelKeys.create("LAST_RECORD_TOOLTIP");
		}

		public static DictLabelKey getLeftActionName()
		{
			return TooltipDictLabelKeys.create("LEFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getLeftAlign()
		{
			return TooltipDictLabelKeys.create("LEFT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getLeftBorderAction()
		{
			return TooltipDictLabelKeys.create("LEFT_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getLeftToRightPar()
		{
			return TooltipDictLabelKeys.create("LEFT_TO_RIGHT_PAR_TOOLTIP");
		}

		public static DictLabelKey getLeftWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("LEFT_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getLeftWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("LEFT_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getLeftWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("LEFT_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getListViewButton()
		{
			return TooltipDictLabelKeys.create("LIST_VIEW_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getMarginActionName()
		{
			return TooltipDictLabelKeys.create("MARGIN_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// METADATA_EDIT_PARAM and METADATA_NEW_PARAM form a pair. getShowMetadataEditorActionName,
		/// further down, passes a separate literal.
		/// </summary>
		public static DictLabelKey getMetadataEditParam()
		{
			return TooltipDictLabelKeys.create("METADATA_EDIT_PARAM_TOOLTIP");
		}

		public static DictLabelKey getMetadataNewParam()
		{
			return TooltipDictLabelKeys.create("METADATA_NEW_PARAM_TOOLTIP");
		}

		public static DictLabelKey getMiddleCenterAlign()
		{
			return TooltipDictLabelKeys.create("MIDDLE_CENTER_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getMiddleLeftAlign()
		{
			return TooltipDictLabelKeys.create("MIDDLE_LEFT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getMiddleRightAlign()
		{
			return TooltipDictLabelKeys.create("MIDDLE_RIGHT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getModifierCondSelActionName()
		{
			return TooltipDictLabelKeys.create("MODIFIER_COND_SEL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getMoveDownCondSelActionName()
		{
			return TooltipDictLabelKeys.create("MOVE_DOWN_COND_SEL_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// Folder and tree moves use separate literals: MOVE_NODE_TREE_ACTION_NAME, MOVE_TO_FOLDER,
		/// and the MOVE_UP and MOVE_DOWN condition-selection keys. Ordinal sorting interleaves them
		/// as DOWN, NODE, TO, UP.
		/// </summary>
		public static DictLabelKey getMoveNodeTreeActionName()
		{
			return TooltipDictLabelKeys.create("MOVE_NODE_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getMoveToFolder()
		{
			return TooltipDictLabelKeys.create("MOVE_TO_FOLDER_TOOLTIP");
		}

		public static DictLabelKey getMoveUpCondSelActionName()
		{
			return TooltipDictLabelKeys.create("MOVE_UP_COND_SEL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getNavigMenuName()
		{
			return TooltipDictLabelKeys.create("NAVIG_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getNewCondSelActionName()
		{
			return TooltipDictLabelKeys.create("NEW_COND_SEL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getNewFolder()
		{
			return TooltipDictLabelKeys.create("NEW_FOLDER_TOOLTIP");
		}

		public static DictLabelKey getNewGrsActionName()
		{
			return TooltipDictLabelKeys.create("NEW_GRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getNewRepositoryFolder()
		{
			return TooltipDictLabelKeys.create("NEW_REPOSITORY_FOLDER_TOOLTIP");
		}

		public static DictLabelKey getNewRepActionName()
		{
			return TooltipDictLabelKeys.create("NEW_REP_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// NEW, OPEN and SAVE each have a plain key ending directly in TOOLTIP. NEW_TOOLTIP and
		/// SAVE_TOOLTIP come after every REP_ form and before the UFN form, because T sorts between
		/// R and U. OPEN_TOOLTIP does the same, followed only by the UFN and XLS forms.
		/// </summary>
		public static DictLabelKey getNew()
		{
			return TooltipDictLabelKeys.create("NEW_TOOLTIP");
		}

		public static DictLabelKey getNewUfnActionName()
		{
			return TooltipDictLabelKeys.create("NEW_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getNextItem()
		{
			return TooltipDictLabelKeys.create("NEXT_ITEM_TOOLTIP");
		}

		public static DictLabelKey getNextPage()
		{
			return TooltipDictLabelKeys.create("NEXT_PAGE_TOOLTIP");
		}

		public static DictLabelKey getNextRecord()
		{
			return TooltipDictLabelKeys.create("NEXT_RECORD_TOOLTIP");
		}

		public static DictLabelKey getNoneAlign()
		{
			return TooltipDictLabelKeys.create("NONE_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getNoneBorderAction()
		{
			return TooltipDictLabelKeys.create("NONE_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getOfflineActionName()
		{
			return TooltipDictLabelKeys.create("OFFLINE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOpenButton()
		{
			return TooltipDictLabelKeys.create("OPEN_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getOpenGrsActionName()
		{
			return TooltipDictLabelKeys.create("OPEN_GRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOpenReportTreeActionName()
		{
			return TooltipDictLabelKeys.create("OPEN_REPORT_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOpenRepActionName()
		{
			return TooltipDictLabelKeys.create("OPEN_REP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOpen()
		{
			return TooltipDictLabelKeys.create("OPEN_TOOLTIP");
		}

		public static DictLabelKey getOpenUfnActionName()
		{
			return TooltipDictLabelKeys.create("OPEN_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOpenXlsActionName()
		{
			return TooltipDictLabelKeys.create("OPEN_XLS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getOuterBordersAction()
		{
			return TooltipDictLabelKeys.create("OUTER_BORDERS_ACTION_TOOLTIP");
		}

		/// <summary>
		/// PageDown and PageUp have three forms each: plain, WithCtrlShift and WithShift.
		/// CTRL_SHIFT sorts before SHIFT, as in the arrow-key sets.
		/// </summary>
		public static DictLabelKey getPageDownActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_DOWN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageDownWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_DOWN_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageDownWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_DOWN_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// PAGE_SETUP, PAGE_SIZE and MARGIN_ACTION_NAME are three independent keys. Only the first
		/// two share a prefix and sit together.
		/// </summary>
		public static DictLabelKey getPageSetupActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_SETUP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageSizeActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_SIZE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageUpActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_UP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageUpWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_UP_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPageUpWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("PAGE_UP_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getParActionName()
		{
			return TooltipDictLabelKeys.create("PAR_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPasteActionName()
		{
			return TooltipDictLabelKeys.create("PASTE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPasteFromClipActionName()
		{
			return TooltipDictLabelKeys.create("PASTE_FROM_CLIP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPasteNodeTreeActionName()
		{
			return TooltipDictLabelKeys.create("PASTE_NODE_TREE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPasteSpecialActionName()
		{
			return TooltipDictLabelKeys.create("PASTE_SPECIAL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPdf()
		{
			return TooltipDictLabelKeys.create("PDF_TOOLTIP");
		}

		public static DictLabelKey getPreview()
		{
			return TooltipDictLabelKeys.create("PREVIEW_TOOLTIP");
		}

		public static DictLabelKey getPreviousPage()
		{
			return TooltipDictLabelKeys.create("PREVIOUS_PAGE_TOOLTIP");
		}

		public static DictLabelKey getPreviousRecord()
		{
			return TooltipDictLabelKeys.create("PREVIOUS_RECORD_TOOLTIP");
		}

		public static DictLabelKey getPrevItem()
		{
			return TooltipDictLabelKeys.create("PREV_ITEM_TOOLTIP");
		}

		public static DictLabelKey getPrevPage()
		{
			return TooltipDictLabelKeys.create("PREV_PAGE_TOOLTIP");
		}

		/// <summary>
		/// The PRINT keys are ACTION_NAME, PREVIEW_ACTION_NAME, PREVIEW_CLOSING, PREVIEW and the
		/// plain PRINT. getPreview passes a separate literal without the PRINT_ prefix.
		/// </summary>
		public static DictLabelKey getPrintActionName()
		{
			return TooltipDictLabelKeys.create("PRINT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPrintPreviewActionName()
		{
			return TooltipDictLabelKeys.create("PRINT_PREVIEW_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getPrintPreviewClosing()
		{
			return TooltipDictLabelKeys.create("PRINT_PREVIEW_CLOSING_TOOLTIP");
		}

		public static DictLabelKey getPrintPreview()
		{
			return TooltipDictLabelKeys.create("PRINT_PREVIEW_TOOLTIP");
		}

		public static DictLabelKey getPrint()
		{
			return TooltipDictLabelKeys.create("PRINT_TOOLTIP");
		}

		public static DictLabelKey getPromptAllParams()
		{
			return TooltipDictLabelKeys.create("PROMPT_ALL_PARAMS_TOOLTIP");
		}

		public static DictLabelKey getPropertiesDeleteActionName()
		{
			return TooltipDictLabelKeys.create("PROPERTIES_DELETE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRedoActionName()
		{
			return TooltipDictLabelKeys.create("REDO_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRefreshDataName()
		{
			return TooltipDictLabelKeys.create("REFRESH_DATA_NAME_TOOLTIP");
		}

		/// <summary>
		/// REFRESH_DATA_NAME and REFRESH_DATA are separate keys. The NAME form sorts first because
		/// N precedes T.
		/// </summary>
		public static DictLabelKey getRefreshData()
		{
			return TooltipDictLabelKeys.create("REFRESH_DATA_TOOLTIP");
		}

		public static DictLabelKey getRemoveCol()
		{
			return TooltipDictLabelKeys.create("REMOVE_COL_TOOLTIP");
		}

		public static DictLabelKey getRemoveGroupItemActionName()
		{
			return TooltipDictLabelKeys.create("REMOVE_GROUP_ITEM_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRemoveSubmenuName()
		{
			return TooltipDictLabelKeys.create("REMOVE_SUBMENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getRemoveUfexpr()
		{
			return TooltipDictLabelKeys.create("REMOVE_UFEXPR_TOOLTIP");
		}

		public static DictLabelKey getReplaceGridSubmenuName()
		{
			return TooltipDictLabelKeys.create("REPLACE_GRID_SUBMENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getRetrieveProcRet()
		{
			return TooltipDictLabelKeys.create("RETRIEVE_PROC_RET_TOOLTIP");
		}

		public static DictLabelKey getRightActionName()
		{
			return TooltipDictLabelKeys.create("RIGHT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRightAlign()
		{
			return TooltipDictLabelKeys.create("RIGHT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getRightBorderAction()
		{
			return TooltipDictLabelKeys.create("RIGHT_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getRightToLeftPar()
		{
			return TooltipDictLabelKeys.create("RIGHT_TO_LEFT_PAR_TOOLTIP");
		}

		public static DictLabelKey getRightWithCtrlActionName()
		{
			return TooltipDictLabelKeys.create("RIGHT_WITH_CTRL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRightWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("RIGHT_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRightWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("RIGHT_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getRowAbove()
		{
			return TooltipDictLabelKeys.create("ROW_ABOVE_TOOLTIP");
		}

		public static DictLabelKey getRowHeightAction()
		{
			return TooltipDictLabelKeys.create("ROW_HEIGHT_ACTION_TOOLTIP");
		}

		public static DictLabelKey getRowUnder()
		{
			return TooltipDictLabelKeys.create("ROW_UNDER_TOOLTIP");
		}

		public static DictLabelKey getSaveAsGrsActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_AS_GRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSaveAsUfnActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_AS_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSaveButton()
		{
			return TooltipDictLabelKeys.create("SAVE_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getSaveGrsActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_GRS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSaveRepActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_REP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSaveRepAsActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_REP_AS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSave()
		{
			return TooltipDictLabelKeys.create("SAVE_TOOLTIP");
		}

		public static DictLabelKey getSaveUfnActionName()
		{
			return TooltipDictLabelKeys.create("SAVE_UFN_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSearchMenu()
		{
			return TooltipDictLabelKeys.create("SEARCH_MENU_TOOLTIP");
		}

		public static DictLabelKey getSearch()
		{
			return TooltipDictLabelKeys.create("SEARCH_TOOLTIP");
		}

		public static DictLabelKey getSelectAllActionName()
		{
			return TooltipDictLabelKeys.create("SELECT_ALL_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSelectPageActionName()
		{
			return TooltipDictLabelKeys.create("SELECT_PAGE_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSelectZoomActionName()
		{
			return TooltipDictLabelKeys.create("SELECT_ZOOM_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSetContentActionName()
		{
			return TooltipDictLabelKeys.create("SET_CONTENT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSetGroupworkServerMenuName()
		{
			return TooltipDictLabelKeys.create("SET_GROUPWORK_SERVER_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getSetPrimaryKeys()
		{
			return TooltipDictLabelKeys.create("SET_PRIMARY_KEYS_TOOLTIP");
		}

		public static DictLabelKey getShowAllVariables()
		{
			return TooltipDictLabelKeys.create("SHOW_ALL_VARIABLES_TOOLTIP");
		}

		public static DictLabelKey getShowContentActionName()
		{
			return TooltipDictLabelKeys.create("SHOW_CONTENT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getShowDetailRows()
		{
			return TooltipDictLabelKeys.create("SHOW_DETAIL_ROWS_TOOLTIP");
		}

		public static DictLabelKey getShowFormatDialog()
		{
			return TooltipDictLabelKeys.create("SHOW_FORMAT_DIALOG_TOOLTIP");
		}

		/// <summary>
		/// Several SHOW_ keys come in two forms: one with IN_REPORT and one without, for FORMULAS,
		/// SPECIAL_SIGNS and TABLE_LINES. In each pair the IN_REPORT literal sorts first.
		/// getSpecialSigns, without SHOW_, is yet another key.
		/// </summary>
		public static DictLabelKey getShowFormulasInReport()
		{
			return TooltipDictLabelKeys.create("SHOW_FORMULAS_IN_REPORT_TOOLTIP");
		}

		public static DictLabelKey getShowFormulas()
		{
			return TooltipDictLabelKeys.create("SHOW_FORMULAS_TOOLTIP");
		}

		public static DictLabelKey getShowGroupByDialogActionName()
		{
			return TooltipDictLabelKeys.create("SHOW_GROUP_BY_DIALOG_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getShowMetadataEditorActionName()
		{
			return TooltipDictLabelKeys.create("SHOW_METADATA_EDITOR_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getShowOddlParams()
		{
			return TooltipDictLabelKeys.create("SHOW_ODDL_PARAMS_TOOLTIP");
		}

		public static DictLabelKey getShowSpecialSignsInReport()
		{
			return TooltipDictLabelKeys.create("SHOW_SPECIAL_SIGNS_IN_REPORT_TOOLTIP");
		}

		public static DictLabelKey getShowSpecialSigns()
		{
			return TooltipDictLabelKeys.create("SHOW_SPECIAL_SIGNS_TOOLTIP");
		}

		public static DictLabelKey getShowTableLinesInReport()
		{
			return TooltipDictLabelKeys.create("SHOW_TABLE_LINES_IN_REPORT_TOOLTIP");
		}

		public static DictLabelKey getShowTableLines()
		{
			return TooltipDictLabelKeys.create("SHOW_TABLE_LINES_TOOLTIP");
		}

		public static DictLabelKey getSortAscend()
		{
			return TooltipDictLabelKeys.create("SORT_ASCEND_TOOLTIP");
		}

		public static DictLabelKey getSortDescend()
		{
			return TooltipDictLabelKeys.create("SORT_DESCEND_TOOLTIP");
		}

		/// <summary>
		/// The spacebar keys are WITHOUT_SHIFT, WITH_CTRL_SHIFT and WITH_SHIFT. WITHOUT sorts
		/// before WITH_ because O (79) precedes the underscore (95). That ordinal rule places the
		/// negated form first.
		/// </summary>
		public static DictLabelKey getSpacebarWithoutShiftActionName()
		{
			return TooltipDictLabelKeys.create("SPACEBAR_WITHOUT_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSpacebarWithCtrlShiftActionName()
		{
			return TooltipDictLabelKeys.create("SPACEBAR_WITH_CTRL_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSpacebarWithShiftActionName()
		{
			return TooltipDictLabelKeys.create("SPACEBAR_WITH_SHIFT_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSpecialInsertDataActionName()
		{
			return TooltipDictLabelKeys.create("SPECIAL_INSERT_DATA_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getSpecialInsertData()
		{
			return TooltipDictLabelKeys.create("SPECIAL_INSERT_DATA_TOOLTIP");
		}

		public static DictLabelKey getSpecialSigns()
		{
			return TooltipDictLabelKeys.create("SPECIAL_SIGNS_TOOLTIP");
		}

		/// <summary>
		/// SQL_SERVER_NAME is unrelated in key text to SET_GROUPWORK_SERVER_MENU_NAME, despite both
		/// containing SERVER. Each getter returns only its own literal.
		/// </summary>
		public static DictLabelKey getSqlServerName()
		{
			return TooltipDictLabelKeys.create("SQL_SERVER_NAME_TOOLTIP");
		}

		/// <summary>
		/// The four TABLE_INSERT_ keys cover columns after and before and rows above and under.
		/// They are adjacent because the column and row segments decide their order inside the
		/// shared prefix.
		/// </summary>
		public static DictLabelKey getTableInsertColAfter()
		{
			return TooltipDictLabelKeys.create("TABLE_INSERT_COL_AFTER_TOOLTIP");
		}

		public static DictLabelKey getTableInsertColBefore()
		{
			return TooltipDictLabelKeys.create("TABLE_INSERT_COL_BEFORE_TOOLTIP");
		}

		public static DictLabelKey getTableInsertRowAbove()
		{
			return TooltipDictLabelKeys.create("TABLE_INSERT_ROW_ABOVE_TOOLTIP");
		}

		public static DictLabelKey getTableInsertRowUnder()
		{
			return TooltipDictLabelKeys.create("TABLE_INSERT_ROW_UNDER_TOOLTIP");
		}

		/// <summary>
		/// TABLE_TOOLTIP precedes TAB_ACTION_NAME_TOOLTIP because at the fourth character L sorts
		/// before the underscore. It follows the TABLE_INSERT_ keys because "TABLE_I" precedes
		/// "TABLE_T".
		/// </summary>
		public static DictLabelKey getTable()
		{
			return TooltipDictLabelKeys.create("TABLE_TOOLTIP");
		}

		public static DictLabelKey getTabActionName()
		{
			return TooltipDictLabelKeys.create("TAB_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// The TOOLBAR_ keys are COLOR_CHOOSER, FONT_FG and LINE. The background key's literal
		/// begins TOOLBER, and the getter name copies it. That literal sorts after every TOOLBAR
		/// key, so the foreground and background getters are not adjacent.
		/// </summary>
		public static DictLabelKey getToolbarColorChooser()
		{
			return TooltipDictLabelKeys.create("TOOLBAR_COLOR_CHOOSER_TOOLTIP");
		}

		public static DictLabelKey getToolbarFontFg()
		{
			return TooltipDictLabelKeys.create("TOOLBAR_FONT_FG_TOOLTIP");
		}

		public static DictLabelKey getToolbarLine()
		{
			return TooltipDictLabelKeys.create("TOOLBAR_LINE_TOOLTIP");
		}

		public static DictLabelKey getToolberFontBg()
		{
			return TooltipDictLabelKeys.create("TOOLBER_FONT_BG_TOOLTIP");
		}

		public static DictLabelKey getToolbox()
		{
			return TooltipDictLabelKeys.create("TOOLBOX_TOOLTIP");
		}

		public static DictLabelKey getToolsMenuName()
		{
			return TooltipDictLabelKeys.create("TOOLS_MENU_NAME_TOOLTIP");
		}

		public static DictLabelKey getTopBorderAction()
		{
			return TooltipDictLabelKeys.create("TOP_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getTopCenterAlign()
		{
			return TooltipDictLabelKeys.create("TOP_CENTER_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getTopLeftAlign()
		{
			return TooltipDictLabelKeys.create("TOP_LEFT_ALIGN_TOOLTIP");
		}

		public static DictLabelKey getTopRightAlign()
		{
			return TooltipDictLabelKeys.create("TOP_RIGHT_ALIGN_TOOLTIP");
		}

		/// <summary>
		/// The UF-prefixed keys sort as UFSCOMP, then UFST, then UFS_, then UF_. Ordinal comparison
		/// puts letters before the underscore: C before T at the fourth character, S before the
		/// underscore at the third. Keep that rule in mind when inserting another key with this
		/// prefix.
		/// </summary>
		public static DictLabelKey getUfscompFilterClearPattern()
		{
			return TooltipDictLabelKeys.create("UFSCOMP_FILTER_CLEAR_PATTERN_TOOLTIP");
		}

		public static DictLabelKey getUfscompFilterSettings()
		{
			return TooltipDictLabelKeys.create("UFSCOMP_FILTER_SETTINGS_TOOLTIP");
		}

		public static DictLabelKey getUfscompWorkingMode()
		{
			return TooltipDictLabelKeys.create("UFSCOMP_WORKING_MODE_TOOLTIP");
		}

		public static DictLabelKey getUfstCustomOptions()
		{
			return TooltipDictLabelKeys.create("UFST_CUSTOM_OPTIONS_TOOLTIP");
		}

		public static DictLabelKey getUfstOptionsActionName()
		{
			return TooltipDictLabelKeys.create("UFST_OPTIONS_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getUfsProperties()
		{
			return TooltipDictLabelKeys.create("UFS_PROPERTIES_TOOLTIP");
		}

		public static DictLabelKey getUfPropertiesActionName()
		{
			return TooltipDictLabelKeys.create("UF_PROPERTIES_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getUnderlineFont()
		{
			return TooltipDictLabelKeys.create("UNDERLINE_FONT_TOOLTIP");
		}

		public static DictLabelKey getUndoActionName()
		{
			return TooltipDictLabelKeys.create("UNDO_ACTION_NAME_TOOLTIP");
		}

		/// <summary>
		/// UNGROUP_ACTION_NAME is separate from REMOVE_GROUP_ITEM_ACTION_NAME and the GROUP_BY_
		/// keys. Each getter returns only its literal, whatever the names suggest.
		/// </summary>
		public static DictLabelKey getUngroupActionName()
		{
			return TooltipDictLabelKeys.create("UNGROUP_ACTION_NAME_TOOLTIP");
		}

		public static DictLabelKey getUnionActionAdd()
		{
			return TooltipDictLabelKeys.create("UNION_ACTION_ADD_TOOLTIP");
		}

		public static DictLabelKey getUpdateButton()
		{
			return TooltipDictLabelKeys.create("UPDATE_BUTTON_TOOLTIP");
		}

		public static DictLabelKey getUpFolder()
		{
			return TooltipDictLabelKeys.create("UP_FOLDER_TOOLTIP");
		}

		public static DictLabelKey getUserQueriesAddQueryAction()
		{
			return TooltipDictLabelKeys.create("USER_QUERIES_ADD_QUERY_ACTION_TOOLTIP");
		}

		public static DictLabelKey getUserQueryAuto()
		{
			return TooltipDictLabelKeys.create("USER_QUERY_AUTO_TOOLTIP");
		}

		public static DictLabelKey getVertBorderAction()
		{
			return TooltipDictLabelKeys.create("VERT_BORDER_ACTION_TOOLTIP");
		}

		public static DictLabelKey getViewMenuName()
		{
			return TooltipDictLabelKeys.create("VIEW_MENU_NAME_TOOLTIP");
		}

		/// <summary>
		/// The empty public constructor lets callers create instances, but an instance carries no
		/// state. Every getter is static and can be called without one.
		/// </summary>
		public TooltipDictLabelKeys()
		{
		}
	}
}
