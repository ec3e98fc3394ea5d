
namespace genrap.lang.helpers
{
	/// <summary>
	/// Factory methods for the dictionary keys that name each undoable editing action. Each call
	/// passes a fixed key string to DictLabelKey.create, and that string has to match an entry in
	/// the label dictionary, so renaming a string breaks the lookup even though the code still
	/// compiles. Every key string ends in _UNDOLABEL, and new entries keep that suffix so they stay
	/// in the same key family.
	/// </summary>
	public class UndolabelDictLabelKeys
	{
		/// <summary>
		/// Each getter creates a new key on every call rather than caching one, so callers should
		/// compare keys by the value DictLabelKey defines, not by reference.
		/// </summary>
		public static DictLabelKey getAddExpr()
		{
			DictLabelKey ret = DictLabelKey.create("ADD_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getAddGroupItem()
		{
			DictLabelKey ret = DictLabelKey.create("ADD_GROUP_ITEM_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getApplyBackgroundStyle()
		{
			DictLabelKey ret = DictLabelKey.create("APPLY_BACKGROUND_STYLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getApplyBorderStyle()
		{
			DictLabelKey ret = DictLabelKey.create("APPLY_BORDER_STYLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getApplyStyle()
		{
			DictLabelKey ret = DictLabelKey.create("APPLY_STYLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getApplyTableGridCellMarginModify()
		{
			DictLabelKey ret = DictLabelKey.create("APPLY_TABLE_GRID_CELL_MARGIN_MODIFY_UNDOLABEL");
			return ret;
		}

		/// <summary>
		/// The key string is spelled BENFORD_ANALYS, and it must stay exactly as written to match
		/// its dictionary entry.
		/// </summary>
		public static DictLabelKey getBenfordAnalys()
		{
			DictLabelKey ret = DictLabelKey.create("BENFORD_ANALYS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeBarcodeIntoExpr()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_BARCODE_INTO_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeBaseRefFilterExpr()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_BASE_REF_FILTER_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeBaseRefGroupByExpr()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_BASE_REF_GROUP_BY_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeBaseRefSortOrder()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_BASE_REF_SORT_ORDER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeChartElemStyle()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_CHART_ELEM_STYLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeChartIntoGrid()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_CHART_INTO_GRID_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeCondSel()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_COND_SEL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeDefHTabSize()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_DEF_H_TAB_SIZE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeDocMargin()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_DOC_MARGIN_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeExprFormat()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_EXPR_FORMAT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeExprId()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_EXPR_ID_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeExpr()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeGridIntoChart()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_GRID_INTO_CHART_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeHeaderFooterStyle()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_HEADER_FOOTER_STYLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangePageSetup()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_PAGE_SETUP_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangePageSize()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_PAGE_SIZE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeTableGridColsWidth()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_TABLE_GRID_COLS_WIDTH_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getChangeTableRowsHeight()
		{
			DictLabelKey ret = DictLabelKey.create("CHANGE_TABLE_ROWS_HEIGHT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getCreateChart()
		{
			DictLabelKey ret = DictLabelKey.create("CREATE_CHART_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getCreateCondSel()
		{
			DictLabelKey ret = DictLabelKey.create("CREATE_COND_SEL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getCreateRptLink()
		{
			DictLabelKey ret = DictLabelKey.create("CREATE_RPT_LINK_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getCreateTable()
		{
			DictLabelKey ret = DictLabelKey.create("CREATE_TABLE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getCut()
		{
			DictLabelKey ret = DictLabelKey.create("CUT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getDeleteChartElem()
		{
			DictLabelKey ret = DictLabelKey.create("DELETE_CHART_ELEM_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getDelete()
		{
			DictLabelKey ret = DictLabelKey.create("DELETE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getDetectDuplicate()
		{
			DictLabelKey ret = DictLabelKey.create("DETECT_DUPLICATE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getDetectGaps()
		{
			DictLabelKey ret = DictLabelKey.create("DETECT_GAPS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getEditAnchor()
		{
			DictLabelKey ret = DictLabelKey.create("EDIT_ANCHOR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getEditBarcode()
		{
			DictLabelKey ret = DictLabelKey.create("EDIT_BARCODE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getEditChart()
		{
			DictLabelKey ret = DictLabelKey.create("EDIT_CHART_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getExpandAggregation()
		{
			DictLabelKey ret = DictLabelKey.create("EXPAND_AGGREGATION_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getExpandInner()
		{
			DictLabelKey ret = DictLabelKey.create("EXPAND_INNER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getExpandOuter()
		{
			DictLabelKey ret = DictLabelKey.create("EXPAND_OUTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getGotoCondSel()
		{
			DictLabelKey ret = DictLabelKey.create("GOTO_COND_SEL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getGroupBy()
		{
			DictLabelKey ret = DictLabelKey.create("GROUP_BY_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertAnchor()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_ANCHOR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertBarcode()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_BARCODE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertCol()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_COL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertConstDate()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_CONST_DATE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertDetailsRow()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_DETAILS_ROW_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertExpr()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertImage()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_IMAGE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertInitReport()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_INIT_REPORT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertPageNumber()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_PAGE_NUMBER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getInsertRow()
		{
			DictLabelKey ret = DictLabelKey.create("INSERT_ROW_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getMergeCells()
		{
			DictLabelKey ret = DictLabelKey.create("MERGE_CELLS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getModifyRptLink()
		{
			DictLabelKey ret = DictLabelKey.create("MODIFY_RPT_LINK_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getMoveCondSel()
		{
			DictLabelKey ret = DictLabelKey.create("MOVE_COND_SEL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getMoveGridCol()
		{
			DictLabelKey ret = DictLabelKey.create("MOVE_GRID_COL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getMove()
		{
			DictLabelKey ret = DictLabelKey.create("MOVE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getPaste()
		{
			DictLabelKey ret = DictLabelKey.create("PASTE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemoveCondSel()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_COND_SEL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemoveFooter()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_FOOTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemoveGroupItem()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_GROUP_ITEM_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemoveHeader()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_HEADER_UNDOLABEL");
			return ret;
		}

		/// <summary>
		/// ODDL is used as it stands, matching the getter name.
		/// </summary>
		public static DictLabelKey getRemoveOddlParam()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_ODDL_PARAM_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemovePageFooter()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_PAGE_FOOTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemovePageHeader()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_PAGE_HEADER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getRemoveRptLink()
		{
			DictLabelKey ret = DictLabelKey.create("REMOVE_RPT_LINK_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getReplaceGridWithExpr()
		{
			DictLabelKey ret = DictLabelKey.create("REPLACE_GRID_WITH_EXPR_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getResizeChart()
		{
			DictLabelKey ret = DictLabelKey.create("RESIZE_CHART_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetChartIndent()
		{
			DictLabelKey ret = DictLabelKey.create("SET_CHART_INDENT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetColumnWidth()
		{
			DictLabelKey ret = DictLabelKey.create("SET_COLUMN_WIDTH_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetGridHeadersFooters()
		{
			DictLabelKey ret = DictLabelKey.create("SET_GRID_HEADERS_FOOTERS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetImageScale()
		{
			DictLabelKey ret = DictLabelKey.create("SET_IMAGE_SCALE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetQueryParams()
		{
			DictLabelKey ret = DictLabelKey.create("SET_QUERY_PARAMS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetRowHeight()
		{
			DictLabelKey ret = DictLabelKey.create("SET_ROW_HEIGHT_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSetSpecialHeaders()
		{
			DictLabelKey ret = DictLabelKey.create("SET_SPECIAL_HEADERS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowFooter()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_FOOTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowHeader()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_HEADER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowHideFirstPageHeader()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_HIDE_FIRST_PAGE_HEADER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowHideLastPageFooter()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_HIDE_LAST_PAGE_FOOTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowPageFooter()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_PAGE_FOOTER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getShowPageHeader()
		{
			DictLabelKey ret = DictLabelKey.create("SHOW_PAGE_HEADER_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getSplitCell()
		{
			DictLabelKey ret = DictLabelKey.create("SPLIT_CELL_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getStartEditHeadersMode()
		{
			DictLabelKey ret = DictLabelKey.create("START_EDIT_HEADERS_MODE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getStopEditHeadersMode()
		{
			DictLabelKey ret = DictLabelKey.create("STOP_EDIT_HEADERS_MODE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getStratificationDate()
		{
			DictLabelKey ret = DictLabelKey.create("STRATIFICATION_DATE_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getStratification()
		{
			DictLabelKey ret = DictLabelKey.create("STRATIFICATION_UNDOLABEL");
			return ret;
		}

		/// <summary>
		/// The key string is spelled TOOGLE, and correcting the spelling here alone would break the
		/// lookup for this label.
		/// </summary>
		public static DictLabelKey getToogleBreakGridRows()
		{
			DictLabelKey ret = DictLabelKey.create("TOOGLE_BREAK_GRID_ROWS_UNDOLABEL");
			return ret;
		}

		public static DictLabelKey getUngroup()
		{
			DictLabelKey ret = DictLabelKey.create("UNGROUP_UNDOLABEL");
			return ret;
		}

		/// <summary>
		/// Unlike the other keys, this one names an ongoing activity rather than a single editing
		/// command.
		/// </summary>
		public static DictLabelKey getWriting()
		{
			DictLabelKey ret = DictLabelKey.create("WRITING_UNDOLABEL");
			return ret;
		}
	}
}
