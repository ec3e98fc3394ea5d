namespace genrap.lang.helpers {
	/// <summary>
	/// Holds one static getter per context menu caption key. Each getter passes a fixed string to
	/// DictLabelKey.create, and that string is the only link to the dictionary entry. Renaming a
	/// string without renaming the matching entry leaves that caption unresolved, while renaming a
	/// getter only breaks its callers. Every key string here ends in "_CONTEXTMENU", so keys of the
	/// same action used outside the context menu are kept apart.
	/// </summary>
	public class ContextmenuDictLabelKeys {
		/// <summary>
		/// Every getter calls create again on each call and keeps nothing in a field. Whether
		/// callers receive a shared or a fresh key object depends only on DictLabelKey.create.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddAvg() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_AVG_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddCount() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_COUNT_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddExists() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_EXISTS_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The getter name drops no part of its key: "Folio" and "Sum" map to FOLIO_SUM, so the key
		/// string can be rebuilt from the name by inserting underscores and upper-casing.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddFolioSum() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_FOLIO_SUM_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddGroupItemByEntity() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_GROUP_ITEM_BY_ENTITY_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddGroupItemByExpr() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_GROUP_ITEM_BY_EXPR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddLink() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_LINK_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddMax() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_MAX_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddMin() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_MIN_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddMultipleGroupItems() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_MULTIPLE_GROUP_ITEMS_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// "Oddl" stays as written in both the getter name and the key string; the key must match
		/// the dictionary spelling exactly.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddOddlParam() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_ODDL_PARAM_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddSum() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_SUM_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// UFEXPR is written as one word in the key, not UF_EXPR, to match the getter name
		/// getAddUfexpr.
		/// </summary>
		public static genrap.lang.DictLabelKey getAddUfexpr() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_UFEXPR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getAddUserdefRel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("ADD_USERDEF_REL_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The three barcode getters share the BARCODE_ prefix so their keys sort together in the
		/// dictionary. Changing into a barcode and changing into an expression are separate
		/// captions.
		/// </summary>
		public static genrap.lang.DictLabelKey getBarcodeChangeIntoBarcode() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("BARCODE_CHANGE_INTO_BARCODE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getBarcodeChangeIntoExpr() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("BARCODE_CHANGE_INTO_EXPR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getBarcodeEdit() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("BARCODE_EDIT_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getBorder() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("BORDER_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getCellMargin() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("CELL_MARGIN_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getChartDelete() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("CHART_DELETE_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The *_COND_SEL keys form a family (copy, delete, goto, modifier, move up, move down,
		/// new, paste). Each has its own entry, distinct from the plain COPY, DEL and PASTE keys
		/// used elsewhere in the menu.
		/// </summary>
		public static genrap.lang.DictLabelKey getCopyCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("COPY_COND_SEL_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The plain clipboard keys (COPY, CUT, PASTE, DEL) carry no qualifier. Items that need a
		/// tree-, selection- or condition-specific caption use their own qualified keys instead.
		/// </summary>
		public static genrap.lang.DictLabelKey getCopy() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("COPY_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getCreateDirTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("CREATE_DIR_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getCreateReportTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("CREATE_REPORT_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getCut() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("CUT_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getDeleteDirTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("DELETE_DIR_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getDelCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("DEL_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getDel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("DEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getDelLink() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("DEL_LINK_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// "Axe" is kept as spelled in the key; EDIT_CHART_AXE_X and EDIT_CHART_AXE_Y must stay
		/// identical to the dictionary entries.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartAxeX() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_AXE_X_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartAxeY() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_AXE_Y_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartBackground() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_BACKGROUND_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The chart edit keys all begin with EDIT_CHART_. EDIT_CHART_CONTEXTMENU itself is the
		/// bare entry with no sub-part.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChart() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartDataAreaBg() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_DATA_AREA_BG_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartData() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_DATA_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartFormatting() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_FORMATTING_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// HGRID and HGRID_WALL are separate keys, and the same holds for VGRID and VGRID_WALL.
		/// Merging them would give the grid lines and the wall the same caption.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartHgrid() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_HGRID_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartHgridWall() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_HGRID_WALL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartLegend() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_LEGEND_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// "Serie" is singular as written; the key must keep that spelling.
		/// </summary>
		public static genrap.lang.DictLabelKey getEditChartSerie() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_SERIE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartTitle() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_TITLE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartType() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_TYPE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartVgrid() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_VGRID_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartVgridWall() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_VGRID_WALL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartXLabel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_X_LABEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartXValueLabels() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_X_VALUE_LABELS_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartYLabel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_Y_LABEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditChartYValueLabels() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_CHART_Y_VALUE_LABELS_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditDefaultsFields() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_DEFAULTS_FIELDS_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditFormat() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_FORMAT_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditLabelTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_LABEL_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditReportTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_REPORT_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getEditUfname() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EDIT_UFNAME_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The EXPAND keys come in pairs: an *_ACTION_NAME key and a bare key for the same action.
		/// Both are needed when one caption names the action and the other labels the menu item.
		/// </summary>
		public static genrap.lang.DictLabelKey getExpandActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPAND_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getExpandAggregationActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPAND_AGGREGATION_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getExpand() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPAND_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getExpandInnerActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPAND_INNER_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getExpandInner() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPAND_INNER_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getExprFormat() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("EXPR_FORMAT_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The four FILTER_*_ARG_KIND keys each name one kind of filter argument: expression,
		/// parameter, single value and value list.
		/// </summary>
		public static genrap.lang.DictLabelKey getFilterExprArgKind() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("FILTER_EXPR_ARG_KIND_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getFilterParamArgKind() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("FILTER_PARAM_ARG_KIND_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getFilterValueArgKind() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("FILTER_VALUE_ARG_KIND_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getFilterValueListArgKind() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("FILTER_VALUE_LIST_ARG_KIND_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getFont() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("FONT_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getGotoCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GOTO_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getGroupByEntity() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GROUP_BY_ENTITY_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getGroupByExprs() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GROUP_BY_EXPRS_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// This key is the caption of the group-by submenu itself. The items inside it use
		/// GROUP_BY_ENTITY and GROUP_BY_EXPRS.
		/// </summary>
		public static genrap.lang.DictLabelKey getGroupBySubmenuName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GROUP_BY_SUBMENU_NAME_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The GROUP_ITEM_KIND keys caption a group item's kind, not an action: expression or link.
		/// </summary>
		public static genrap.lang.DictLabelKey getGroupItemKindExpr() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GROUP_ITEM_KIND_EXPR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getGroupItemKindLink() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("GROUP_ITEM_KIND_LINK_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getInsertData() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("INSERT_DATA_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getModifierCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("MODIFIER_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getMoveDownCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("MOVE_DOWN_COND_SEL_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The tree node keys (MOVE_NODE_TREE, PASTE_NODE_TREE) are separate from MOVE_TO_FOLDER
		/// and the plain PASTE key.
		/// </summary>
		public static genrap.lang.DictLabelKey getMoveNodeTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("MOVE_NODE_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getMoveToFolder() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("MOVE_TO_FOLDER_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getMoveUpCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("MOVE_UP_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getNewCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("NEW_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getNewFolder() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("NEW_FOLDER_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getOpenReportTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("OPEN_REPORT_TREE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getPasteCondSel() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("PASTE_COND_SEL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getPaste() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("PASTE_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getPasteNodeTree() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("PASTE_NODE_TREE_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// PASTE_SPECIAL is its own entry and is not derived from PASTE.
		/// </summary>
		public static genrap.lang.DictLabelKey getPasteSpecial() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("PASTE_SPECIAL_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getRemoveGroupItem() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REMOVE_GROUP_ITEM_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getRemoveSelection() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REMOVE_SELECTION_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The six REPLACE_GRID_WITH_*_ACTION_NAME keys mirror the ADD_* aggregate keys (avg,
		/// count, exists, max, min, sum), but they name the action of replacing a grid. Keeping one
		/// key per aggregate avoids building the caption from parts.
		/// </summary>
		public static genrap.lang.DictLabelKey getReplaceGridWithAvgActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_AVG_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithCountActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_COUNT_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithExistsActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_EXISTS_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithMaxActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_MAX_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithMinActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_MIN_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getReplaceGridWithSumActionName() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("REPLACE_GRID_WITH_SUM_ACTION_NAME_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getSetPrimaryKeys() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("SET_PRIMARY_KEYS_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getShowConditions() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("SHOW_CONDITIONS_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getShowGroupByDialog() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("SHOW_GROUP_BY_DIALOG_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getSpecialInsertData() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("SPECIAL_INSERT_DATA_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// The table insert keys end in "_FOR" before the suffix; AFTER and BEFORE apply to
		/// columns, while ABOVE and UNDER apply to rows.
		/// </summary>
		public static genrap.lang.DictLabelKey getTableInsertColAfterFor() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("TABLE_INSERT_COL_AFTER_FOR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getTableInsertColBeforeFor() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("TABLE_INSERT_COL_BEFORE_FOR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getTableInsertRowAboveFor() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("TABLE_INSERT_ROW_ABOVE_FOR_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getTableInsertRowUnderFor() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("TABLE_INSERT_ROW_UNDER_FOR_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// UFSCOMP and UFS are kept as written in their keys.
		/// </summary>
		public static genrap.lang.DictLabelKey getUfscompAutoAddUfnames() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("UFSCOMP_AUTO_ADD_UFNAMES_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getUfsProperties() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("UFS_PROPERTIES_CONTEXTMENU");
			return key;
		}

		public static genrap.lang.DictLabelKey getUngroup() {
			genrap.lang.DictLabelKey key = genrap.lang.DictLabelKey.create("UNGROUP_CONTEXTMENU");
			return key;
		}

		/// <summary>
		/// A public constructor exists, but every member is static, so an instance carries no
		/// state.
		/// </summary>
		public ContextmenuDictLabelKeys() {
		}
	}
}
