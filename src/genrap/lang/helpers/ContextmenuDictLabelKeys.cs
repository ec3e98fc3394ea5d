/*
 * Hands a fixed string to genrap.lang.DictLabelKey.create in each of 102 static getters and
 * returns whatever that factory gives back. The class has no fields and no state, so the getters
 * can be called in any order, and each call goes through create again rather than reusing an
 * earlier result. Every literal ends in "_CONTEXTMENU". Each getter name is the rest of the
 * literal in camel case with a "get" prefix, so the key can be read straight off the method name.
 */
namespace genrap.lang.helpers {
	/// <summary>
	/// Every key is reached through a static getter, so no instance is needed. Getters are listed
	/// in ordinal order of their literals, where '_' sorts after letters. That is why
	/// DELETE_DIR_TREE comes before DEL_COND_SEL and UFSCOMP_AUTO_ADD_UFNAMES comes before
	/// UFS_PROPERTIES. Placing a new getter by that order keeps the list searchable by key.
	/// </summary>
	public class ContextmenuDictLabelKeys {
		/// <summary>
		/// Yields the key built from "ADD_AVG_CONTEXTMENU". As with every getter here, the result
		/// comes only from DictLabelKey.create, so any validation or reuse of the string happens in
		/// that factory, not in this class.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddAvg() {
			return genrap.lang.DictLabelKey.create("ADD_AVG_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddCount() {
			return genrap.lang.DictLabelKey.create("ADD_COUNT_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddExists() {
			return genrap.lang.DictLabelKey.create("ADD_EXISTS_CONTEXTMENU");
		}

		/// <summary>
		/// The literal carries the whole stem FOLIO_SUM, so this getter and getAddSum give distinct
		/// keys: ADD_FOLIO_SUM_CONTEXTMENU versus ADD_SUM_CONTEXTMENU.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddFolioSum() {
			return genrap.lang.DictLabelKey.create("ADD_FOLIO_SUM_CONTEXTMENU");
		}

		/// <summary>
		/// ADD_GROUP_ITEM_BY_ENTITY and the next literal, ADD_GROUP_ITEM_BY_EXPR, differ only after
		/// their shared prefix. The compiler checks the method name but never the string, so a slip
		/// in that tail would pass unnoticed.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddGroupItemByEntity() {
			return genrap.lang.DictLabelKey.create("ADD_GROUP_ITEM_BY_ENTITY_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddGroupItemByExpr() {
			return genrap.lang.DictLabelKey.create("ADD_GROUP_ITEM_BY_EXPR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddLink() {
			return genrap.lang.DictLabelKey.create("ADD_LINK_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddMax() {
			return genrap.lang.DictLabelKey.create("ADD_MAX_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddMin() {
			return genrap.lang.DictLabelKey.create("ADD_MIN_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddMultipleGroupItems() {
			return genrap.lang.DictLabelKey.create("ADD_MULTIPLE_GROUP_ITEMS_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddOddlParam() {
			return genrap.lang.DictLabelKey.create("ADD_ODDL_PARAM_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddSum() {
			return genrap.lang.DictLabelKey.create("ADD_SUM_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddUfexpr() {
			return genrap.lang.DictLabelKey.create("ADD_UFEXPR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getAddUserdefRel() {
			return genrap.lang.DictLabelKey.create("ADD_USERDEF_REL_CONTEXTMENU");
		}

		/// <summary>
		/// Three BARCODE_ getters follow. The first two share BARCODE_CHANGE_INTO_ and differ only
		/// in the word before the suffix, BARCODE or EXPR.
		/// </summary>
		public static genrap.lang.DictLabelKey getBarcodeChangeIntoBarcode() {
			return genrap.lang.DictLabelKey.create("BARCODE_CHANGE_INTO_BARCODE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getBarcodeChangeIntoExpr() {
			return genrap.lang.DictLabelKey.create("BARCODE_CHANGE_INTO_EXPR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getBarcodeEdit() {
			return genrap.lang.DictLabelKey.create("BARCODE_EDIT_CONTEXTMENU");
		}

		/// <summary>
		/// A single-word stem plus the suffix: getBorder gives BORDER_CONTEXTMENU. getCellMargin
		/// and getFont follow the same shape with their own stems.
		/// </summary>
		public static genrap.lang.DictLabelKey getBorder() {
			return genrap.lang.DictLabelKey.create("BORDER_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getCellMargin() {
			return genrap.lang.DictLabelKey.create("CELL_MARGIN_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getChartDelete() {
			return genrap.lang.DictLabelKey.create("CHART_DELETE_CONTEXTMENU");
		}

		/// <summary>
		/// Paired with getCopy, this shows how the bare verb maps. The short getter's literal is
		/// the verb plus the suffix (COPY_CONTEXTMENU), while this one inserts COND_SEL
		/// (COPY_COND_SEL_CONTEXTMENU). DEL and PASTE repeat the pattern.
		/// </summary>
		public static genrap.lang.DictLabelKey getCopyCondSel() {
			return genrap.lang.DictLabelKey.create("COPY_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getCopy() {
			return genrap.lang.DictLabelKey.create("COPY_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getCreateDirTree() {
			return genrap.lang.DictLabelKey.create("CREATE_DIR_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getCreateReportTree() {
			return genrap.lang.DictLabelKey.create("CREATE_REPORT_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getCut() {
			return genrap.lang.DictLabelKey.create("CUT_CONTEXTMENU");
		}

		/// <summary>
		/// DELETE is spelled out in this literal, while the next three literals use DEL. The method
		/// names mirror each spelling: getDeleteDirTree against getDelCondSel, getDel and
		/// getDelLink.
		/// </summary>
		public static genrap.lang.DictLabelKey getDeleteDirTree() {
			return genrap.lang.DictLabelKey.create("DELETE_DIR_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getDelCondSel() {
			return genrap.lang.DictLabelKey.create("DEL_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getDel() {
			return genrap.lang.DictLabelKey.create("DEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getDelLink() {
			return genrap.lang.DictLabelKey.create("DEL_LINK_CONTEXTMENU");
		}

		/// <summary>
		/// Nineteen getters share the EDIT_CHART_ prefix, through getEditChartYValueLabels. Only
		/// the tail after the prefix, here AXE_X, tells their keys apart.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartAxeX() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_AXE_X_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartAxeY() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_AXE_Y_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartBackground() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_BACKGROUND_CONTEXTMENU");
		}

		/// <summary>
		/// The bare form of the EDIT_CHART_ stem gives EDIT_CHART_CONTEXTMENU. It sits between
		/// BACKGROUND and DATA_AREA_BG because the 'C' of CONTEXTMENU sorts there.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChart() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_CONTEXTMENU");
		}

		/// <summary>
		/// This getter and getEditChartData both start with EDIT_CHART_DATA_. They yield
		/// EDIT_CHART_DATA_AREA_BG_CONTEXTMENU and EDIT_CHART_DATA_CONTEXTMENU, so the bare one
		/// sorts after the longer one.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartDataAreaBg() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_DATA_AREA_BG_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartData() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_DATA_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartFormatting() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_FORMATTING_CONTEXTMENU");
		}

		/// <summary>
		/// HGRID appears both alone and as HGRID_WALL, and VGRID does the same further on. The
		/// plain form sorts first because 'C' of the suffix precedes 'W'.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartHgrid() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_HGRID_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartHgridWall() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_HGRID_WALL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartLegend() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_LEGEND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartSerie() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_SERIE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartTitle() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_TITLE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartType() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_TYPE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartVgrid() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_VGRID_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartVgridWall() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_VGRID_WALL_CONTEXTMENU");
		}

		/// <summary>
		/// X_LABEL and X_VALUE_LABELS are separate keys, as are Y_LABEL and Y_VALUE_LABELS. The
		/// plural LABELS belongs only to the VALUE variants, both in the literal and in the method
		/// name.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartXLabel() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_X_LABEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartXValueLabels() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_X_VALUE_LABELS_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartYLabel() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_Y_LABEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditChartYValueLabels() {
			return genrap.lang.DictLabelKey.create("EDIT_CHART_Y_VALUE_LABELS_CONTEXTMENU");
		}

		/// <summary>
		/// After the chart block, EDIT_ literals return to single stems: DEFAULTS_FIELDS, FORMAT,
		/// LABEL_TREE, REPORT_TREE and UFNAME.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditDefaultsFields() {
			return genrap.lang.DictLabelKey.create("EDIT_DEFAULTS_FIELDS_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditFormat() {
			return genrap.lang.DictLabelKey.create("EDIT_FORMAT_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditLabelTree() {
			return genrap.lang.DictLabelKey.create("EDIT_LABEL_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditReportTree() {
			return genrap.lang.DictLabelKey.create("EDIT_REPORT_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getEditUfname() {
			return genrap.lang.DictLabelKey.create("EDIT_UFNAME_CONTEXTMENU");
		}

		/// <summary>
		/// Five EXPAND_ getters follow. Three literals carry ACTION_NAME before the suffix, while
		/// getExpand and getExpandInner give bare forms. A caller wanting the ACTION_NAME variant
		/// has to pick the getter with that word in its name.
		/// </summary>
		public static genrap.lang.DictLabelKey getExpandActionName() {
			return genrap.lang.DictLabelKey.create("EXPAND_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getExpandAggregationActionName() {
			return genrap.lang.DictLabelKey.create("EXPAND_AGGREGATION_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getExpand() {
			return genrap.lang.DictLabelKey.create("EXPAND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getExpandInnerActionName() {
			return genrap.lang.DictLabelKey.create("EXPAND_INNER_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getExpandInner() {
			return genrap.lang.DictLabelKey.create("EXPAND_INNER_CONTEXTMENU");
		}

		/// <summary>
		/// EXPR_FORMAT_CONTEXTMENU is a different key from EDIT_FORMAT_CONTEXTMENU, even though
		/// both stems end in FORMAT.
		/// </summary>
		public static genrap.lang.DictLabelKey getExprFormat() {
			return genrap.lang.DictLabelKey.create("EXPR_FORMAT_CONTEXTMENU");
		}

		/// <summary>
		/// Four FILTER_*_ARG_KIND literals follow: EXPR, PARAM, VALUE and VALUE_LIST. VALUE and
		/// VALUE_LIST differ only by the extra LIST word.
		/// </summary>
		public static genrap.lang.DictLabelKey getFilterExprArgKind() {
			return genrap.lang.DictLabelKey.create("FILTER_EXPR_ARG_KIND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getFilterParamArgKind() {
			return genrap.lang.DictLabelKey.create("FILTER_PARAM_ARG_KIND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getFilterValueArgKind() {
			return genrap.lang.DictLabelKey.create("FILTER_VALUE_ARG_KIND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getFilterValueListArgKind() {
			return genrap.lang.DictLabelKey.create("FILTER_VALUE_LIST_ARG_KIND_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getFont() {
			return genrap.lang.DictLabelKey.create("FONT_CONTEXTMENU");
		}

		/// <summary>
		/// GOTO is one of eight verbs paired with COND_SEL here: COPY, DEL, GOTO, MODIFIER,
		/// MOVE_DOWN, MOVE_UP, NEW and PASTE. Sorting scatters them across the list.
		/// </summary>
		public static genrap.lang.DictLabelKey getGotoCondSel() {
			return genrap.lang.DictLabelKey.create("GOTO_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getGroupByEntity() {
			return genrap.lang.DictLabelKey.create("GROUP_BY_ENTITY_CONTEXTMENU");
		}

		/// <summary>
		/// The literal uses the plural EXPRS, unlike the singular EXPR in ADD_GROUP_ITEM_BY_EXPR
		/// and GROUP_ITEM_KIND_EXPR.
		/// </summary>
		public static genrap.lang.DictLabelKey getGroupByExprs() {
			return genrap.lang.DictLabelKey.create("GROUP_BY_EXPRS_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getGroupBySubmenuName() {
			return genrap.lang.DictLabelKey.create("GROUP_BY_SUBMENU_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getGroupItemKindExpr() {
			return genrap.lang.DictLabelKey.create("GROUP_ITEM_KIND_EXPR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getGroupItemKindLink() {
			return genrap.lang.DictLabelKey.create("GROUP_ITEM_KIND_LINK_CONTEXTMENU");
		}

		/// <summary>
		/// INSERT_DATA and SPECIAL_INSERT_DATA are separate keys. The latter sorts under S, far
		/// from this one.
		/// </summary>
		public static genrap.lang.DictLabelKey getInsertData() {
			return genrap.lang.DictLabelKey.create("INSERT_DATA_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getModifierCondSel() {
			return genrap.lang.DictLabelKey.create("MODIFIER_COND_SEL_CONTEXTMENU");
		}

		/// <summary>
		/// The MOVE_ literals sort by the word after MOVE_, so MOVE_NODE_TREE and MOVE_TO_FOLDER
		/// fall between MOVE_DOWN_COND_SEL and MOVE_UP_COND_SEL.
		/// </summary>
		public static genrap.lang.DictLabelKey getMoveDownCondSel() {
			return genrap.lang.DictLabelKey.create("MOVE_DOWN_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getMoveNodeTree() {
			return genrap.lang.DictLabelKey.create("MOVE_NODE_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getMoveToFolder() {
			return genrap.lang.DictLabelKey.create("MOVE_TO_FOLDER_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getMoveUpCondSel() {
			return genrap.lang.DictLabelKey.create("MOVE_UP_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getNewCondSel() {
			return genrap.lang.DictLabelKey.create("NEW_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getNewFolder() {
			return genrap.lang.DictLabelKey.create("NEW_FOLDER_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getOpenReportTree() {
			return genrap.lang.DictLabelKey.create("OPEN_REPORT_TREE_CONTEXTMENU");
		}

		/// <summary>
		/// Four PASTE getters follow: COND_SEL, the bare PASTE_CONTEXTMENU, NODE_TREE and SPECIAL.
		/// </summary>
		public static genrap.lang.DictLabelKey getPasteCondSel() {
			return genrap.lang.DictLabelKey.create("PASTE_COND_SEL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getPaste() {
			return genrap.lang.DictLabelKey.create("PASTE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getPasteNodeTree() {
			return genrap.lang.DictLabelKey.create("PASTE_NODE_TREE_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getPasteSpecial() {
			return genrap.lang.DictLabelKey.create("PASTE_SPECIAL_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getRemoveGroupItem() {
			return genrap.lang.DictLabelKey.create("REMOVE_GROUP_ITEM_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getRemoveSelection() {
			return genrap.lang.DictLabelKey.create("REMOVE_SELECTION_CONTEXTMENU");
		}

		/// <summary>
		/// The same six stems as the ADD_ getters (AVG, COUNT, EXISTS, MAX, MIN, SUM) recur here
		/// under REPLACE_GRID_WITH_. Each of these literals adds ACTION_NAME before the suffix, so
		/// getAddMax and getReplaceGridWithMaxActionName give unrelated keys.
		/// </summary>
		public static genrap.lang.DictLabelKey getReplaceGridWithAvgActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_AVG_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithCountActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_COUNT_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithExistsActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_EXISTS_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithMaxActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_MAX_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithMinActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_MIN_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithSumActionName() {
			return genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_SUM_ACTION_NAME_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getSetPrimaryKeys() {
			return genrap.lang.DictLabelKey.create("SET_PRIMARY_KEYS_CONTEXTMENU");
		}

		/// <summary>
		/// The two SHOW_ literals are SHOW_CONDITIONS and SHOW_GROUP_BY_DIALOG. The latter differs
		/// from the GROUP_BY_ stems above by its SHOW_ prefix and DIALOG tail.
		/// </summary>
		public static genrap.lang.DictLabelKey getShowConditions() {
			return genrap.lang.DictLabelKey.create("SHOW_CONDITIONS_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getShowGroupByDialog() {
			return genrap.lang.DictLabelKey.create("SHOW_GROUP_BY_DIALOG_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getSpecialInsertData() {
			return genrap.lang.DictLabelKey.create("SPECIAL_INSERT_DATA_CONTEXTMENU");
		}

		/// <summary>
		/// All four TABLE_INSERT_ literals end in FOR before the suffix. They pair COL with AFTER
		/// or BEFORE and ROW with ABOVE or UNDER.
		/// </summary>
		public static genrap.lang.DictLabelKey getTableInsertColAfterFor() {
			return genrap.lang.DictLabelKey.create("TABLE_INSERT_COL_AFTER_FOR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getTableInsertColBeforeFor() {
			return genrap.lang.DictLabelKey.create("TABLE_INSERT_COL_BEFORE_FOR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getTableInsertRowAboveFor() {
			return genrap.lang.DictLabelKey.create("TABLE_INSERT_ROW_ABOVE_FOR_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getTableInsertRowUnderFor() {
			return genrap.lang.DictLabelKey.create("TABLE_INSERT_ROW_UNDER_FOR_CONTEXTMENU");
		}

		/// <summary>
		/// UFSCOMP_AUTO_ADD_UFNAMES and UFS_PROPERTIES share the letters UFS but are unrelated
		/// keys. Their order comes only from 'C' sorting before '_'.
		/// </summary>
		public static genrap.lang.DictLabelKey getUfscompAutoAddUfnames() {
			return genrap.lang.DictLabelKey.create("UFSCOMP_AUTO_ADD_UFNAMES_CONTEXTMENU");
		}

		public static genrap.lang.DictLabelKey getUfsProperties() {
			return genrap.lang.DictLabelKey.create("UFS_PROPERTIES_CONTEXTMENU");
		}

		/// <summary>
		/// UNGROUP_CONTEXTMENU is the last key in the sorted list. It is separate from
		/// REMOVE_GROUP_ITEM_CONTEXTMENU.
		/// </summary>
		public static genrap.lang.DictLabelKey getUngroup() {
			return genrap.lang.DictLabelKey.create("UNGROUP_CONTEXTMENU");
		}

		/// <summary>
		/// An instance holds nothing, because the class has no fields and every getter is static.
		/// Creating one has no effect on the keys returned.
		/// </summary>
		public ContextmenuDictLabelKeys() {
		}
	}
}
