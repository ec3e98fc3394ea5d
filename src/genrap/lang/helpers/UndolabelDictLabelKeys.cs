
/*
 * Supplies the label-dictionary keys for undo actions through static getters, each of which wraps
 * one fixed string in DictLabelKey.create. The class holds no state and no getter calls another,
 * so the getters can be called in any order. Each key string is the getter name without get, split
 * at its capital letters, joined with underscores, upper-cased and followed by the suffix. The
 * getters are ordered by their key strings rather than by their method names, and a new getter
 * placed in that order is easy to find.
 */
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
			// A worked example of the naming rule: getAddExpr drops get, splits into Add and Expr,
			// and gives ADD_EXPR followed by _UNDOLABEL.
			return DictLabelKey.create("ADD_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getAddGroupItem()
		{
			return DictLabelKey.create("ADD_GROUP_ITEM_UNDOLABEL");
		}

		public static DictLabelKey getApplyBackgroundStyle()
		{
			return DictLabelKey.create("APPLY_BACKGROUND_STYLE_UNDOLABEL");
		}

		public static DictLabelKey getApplyBorderStyle()
		{
			return DictLabelKey.create("APPLY_BORDER_STYLE_UNDOLABEL");
		}

		public static DictLabelKey getApplyStyle()
		{
			// APPLY_STYLE is a separate key from the background and border variants above it, so
			// each of the three getters returns a different string.
			return DictLabelKey.create("APPLY_STYLE_UNDOLABEL");
		}

		public static DictLabelKey getApplyTableGridCellMarginModify()
		{
			// Every word of the getter name, including the trailing Modify, appears in the key,
			// giving six segments before the suffix.
			return DictLabelKey.create("APPLY_TABLE_GRID_CELL_MARGIN_MODIFY_UNDOLABEL");
		}

		/// <summary>
		/// The key string is spelled BENFORD_ANALYS, and it must stay exactly as written to match
		/// its dictionary entry.
		/// </summary>
		public static DictLabelKey getBenfordAnalys()
		{
			return DictLabelKey.create("BENFORD_ANALYS_UNDOLABEL");
		}

		public static DictLabelKey getChangeBarcodeIntoExpr()
		{
			return DictLabelKey.create("CHANGE_BARCODE_INTO_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getChangeBaseRefFilterExpr()
		{
			// The three CHANGE_BASE_REF_ keys share a prefix and differ only in the final segment,
			// so a mistake in that segment picks a sibling's string.
			return DictLabelKey.create("CHANGE_BASE_REF_FILTER_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getChangeBaseRefGroupByExpr()
		{
			return DictLabelKey.create("CHANGE_BASE_REF_GROUP_BY_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getChangeBaseRefSortOrder()
		{
			return DictLabelKey.create("CHANGE_BASE_REF_SORT_ORDER_UNDOLABEL");
		}

		public static DictLabelKey getChangeChartElemStyle()
		{
			return DictLabelKey.create("CHANGE_CHART_ELEM_STYLE_UNDOLABEL");
		}

		public static DictLabelKey getChangeChartIntoGrid()
		{
			// CHART_INTO_GRID and GRID_INTO_CHART are distinct strings, so swapping the bodies of
			// these two getters would attach each label to the opposite conversion.
			return DictLabelKey.create("CHANGE_CHART_INTO_GRID_UNDOLABEL");
		}

		public static DictLabelKey getChangeCondSel()
		{
			return DictLabelKey.create("CHANGE_COND_SEL_UNDOLABEL");
		}

		public static DictLabelKey getChangeDefHTabSize()
		{
			// The single capital H in getChangeDefHTabSize becomes a segment of its own, which
			// gives CHANGE_DEF_H_TAB_SIZE, and it is used as it stands.
			return DictLabelKey.create("CHANGE_DEF_H_TAB_SIZE_UNDOLABEL");
		}

		public static DictLabelKey getChangeDocMargin()
		{
			return DictLabelKey.create("CHANGE_DOC_MARGIN_UNDOLABEL");
		}

		public static DictLabelKey getChangeExprFormat()
		{
			return DictLabelKey.create("CHANGE_EXPR_FORMAT_UNDOLABEL");
		}

		public static DictLabelKey getChangeExprId()
		{
			return DictLabelKey.create("CHANGE_EXPR_ID_UNDOLABEL");
		}

		public static DictLabelKey getChangeExpr()
		{
			// CHANGE_EXPR_UNDOLABEL comes after CHANGE_EXPR_FORMAT and CHANGE_EXPR_ID because the
			// letter U of the suffix sorts after F and I, even though getChangeExpr would sort
			// first by method name.
			return DictLabelKey.create("CHANGE_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getChangeGridIntoChart()
		{
			// This key is the reverse of CHANGE_CHART_INTO_GRID above, with the same words in the
			// opposite order.
			return DictLabelKey.create("CHANGE_GRID_INTO_CHART_UNDOLABEL");
		}

		public static DictLabelKey getChangeHeaderFooterStyle()
		{
			return DictLabelKey.create("CHANGE_HEADER_FOOTER_STYLE_UNDOLABEL");
		}

		public static DictLabelKey getChangePageSetup()
		{
			return DictLabelKey.create("CHANGE_PAGE_SETUP_UNDOLABEL");
		}

		public static DictLabelKey getChangePageSize()
		{
			return DictLabelKey.create("CHANGE_PAGE_SIZE_UNDOLABEL");
		}

		public static DictLabelKey getChangeTableGridColsWidth()
		{
			// This column key has a GRID segment while the row-height key below it does not, so
			// deriving one string from the other by swapping words would not give the string
			// written here.
			return DictLabelKey.create("CHANGE_TABLE_GRID_COLS_WIDTH_UNDOLABEL");
		}

		public static DictLabelKey getChangeTableRowsHeight()
		{
			// The string is CHANGE_TABLE_ROWS_HEIGHT with no GRID segment, and it must stay
			// exactly as written.
			return DictLabelKey.create("CHANGE_TABLE_ROWS_HEIGHT_UNDOLABEL");
		}

		public static DictLabelKey getCreateChart()
		{
			return DictLabelKey.create("CREATE_CHART_UNDOLABEL");
		}

		public static DictLabelKey getCreateCondSel()
		{
			return DictLabelKey.create("CREATE_COND_SEL_UNDOLABEL");
		}

		public static DictLabelKey getCreateRptLink()
		{
			return DictLabelKey.create("CREATE_RPT_LINK_UNDOLABEL");
		}

		public static DictLabelKey getCreateTable()
		{
			return DictLabelKey.create("CREATE_TABLE_UNDOLABEL");
		}

		public static DictLabelKey getCut()
		{
			return DictLabelKey.create("CUT_UNDOLABEL");
		}

		public static DictLabelKey getDeleteChartElem()
		{
			return DictLabelKey.create("DELETE_CHART_ELEM_UNDOLABEL");
		}

		public static DictLabelKey getDelete()
		{
			// DELETE_UNDOLABEL and DELETE_CHART_ELEM_UNDOLABEL are separate strings, and the
			// shorter one follows the longer because U sorts after C.
			return DictLabelKey.create("DELETE_UNDOLABEL");
		}

		public static DictLabelKey getDetectDuplicate()
		{
			return DictLabelKey.create("DETECT_DUPLICATE_UNDOLABEL");
		}

		public static DictLabelKey getDetectGaps()
		{
			// DETECT_GAPS and DETECT_DUPLICATE differ only in their last segment.
			return DictLabelKey.create("DETECT_GAPS_UNDOLABEL");
		}

		public static DictLabelKey getEditAnchor()
		{
			return DictLabelKey.create("EDIT_ANCHOR_UNDOLABEL");
		}

		public static DictLabelKey getEditBarcode()
		{
			return DictLabelKey.create("EDIT_BARCODE_UNDOLABEL");
		}

		public static DictLabelKey getEditChart()
		{
			return DictLabelKey.create("EDIT_CHART_UNDOLABEL");
		}

		public static DictLabelKey getExpandAggregation()
		{
			return DictLabelKey.create("EXPAND_AGGREGATION_UNDOLABEL");
		}

		public static DictLabelKey getExpandInner()
		{
			return DictLabelKey.create("EXPAND_INNER_UNDOLABEL");
		}

		public static DictLabelKey getExpandOuter()
		{
			return DictLabelKey.create("EXPAND_OUTER_UNDOLABEL");
		}

		public static DictLabelKey getGotoCondSel()
		{
			return DictLabelKey.create("GOTO_COND_SEL_UNDOLABEL");
		}

		public static DictLabelKey getGroupBy()
		{
			// GROUP_BY has two segments because the getter name has two capitals, By and Group,
			// whereas UNGROUP below is a single segment.
			return DictLabelKey.create("GROUP_BY_UNDOLABEL");
		}

		public static DictLabelKey getInsertAnchor()
		{
			return DictLabelKey.create("INSERT_ANCHOR_UNDOLABEL");
		}

		public static DictLabelKey getInsertBarcode()
		{
			return DictLabelKey.create("INSERT_BARCODE_UNDOLABEL");
		}

		public static DictLabelKey getInsertCol()
		{
			// COL is used as it stands, with the same short form as the getter name.
			return DictLabelKey.create("INSERT_COL_UNDOLABEL");
		}

		public static DictLabelKey getInsertConstDate()
		{
			return DictLabelKey.create("INSERT_CONST_DATE_UNDOLABEL");
		}

		public static DictLabelKey getInsertDetailsRow()
		{
			return DictLabelKey.create("INSERT_DETAILS_ROW_UNDOLABEL");
		}

		public static DictLabelKey getInsertExpr()
		{
			return DictLabelKey.create("INSERT_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getInsertImage()
		{
			return DictLabelKey.create("INSERT_IMAGE_UNDOLABEL");
		}

		public static DictLabelKey getInsertInitReport()
		{
			return DictLabelKey.create("INSERT_INIT_REPORT_UNDOLABEL");
		}

		public static DictLabelKey getInsertPageNumber()
		{
			return DictLabelKey.create("INSERT_PAGE_NUMBER_UNDOLABEL");
		}

		public static DictLabelKey getInsertRow()
		{
			return DictLabelKey.create("INSERT_ROW_UNDOLABEL");
		}

		public static DictLabelKey getMergeCells()
		{
			return DictLabelKey.create("MERGE_CELLS_UNDOLABEL");
		}

		public static DictLabelKey getModifyRptLink()
		{
			return DictLabelKey.create("MODIFY_RPT_LINK_UNDOLABEL");
		}

		public static DictLabelKey getMoveCondSel()
		{
			return DictLabelKey.create("MOVE_COND_SEL_UNDOLABEL");
		}

		public static DictLabelKey getMoveGridCol()
		{
			return DictLabelKey.create("MOVE_GRID_COL_UNDOLABEL");
		}

		public static DictLabelKey getMove()
		{
			// The bare MOVE key comes after MOVE_COND_SEL and MOVE_GRID_COL because the suffix
			// sorts after C and G.
			return DictLabelKey.create("MOVE_UNDOLABEL");
		}

		public static DictLabelKey getPaste()
		{
			return DictLabelKey.create("PASTE_UNDOLABEL");
		}

		public static DictLabelKey getRemoveCondSel()
		{
			return DictLabelKey.create("REMOVE_COND_SEL_UNDOLABEL");
		}

		public static DictLabelKey getRemoveFooter()
		{
			return DictLabelKey.create("REMOVE_FOOTER_UNDOLABEL");
		}

		public static DictLabelKey getRemoveGroupItem()
		{
			return DictLabelKey.create("REMOVE_GROUP_ITEM_UNDOLABEL");
		}

		public static DictLabelKey getRemoveHeader()
		{
			// REMOVE_HEADER is a separate string from REMOVE_PAGE_HEADER further down, and the
			// same holds for the footer pair.
			return DictLabelKey.create("REMOVE_HEADER_UNDOLABEL");
		}

		/// <summary>
		/// ODDL is used as it stands, matching the getter name.
		/// </summary>
		public static DictLabelKey getRemoveOddlParam()
		{
			return DictLabelKey.create("REMOVE_ODDL_PARAM_UNDOLABEL");
		}

		public static DictLabelKey getRemovePageFooter()
		{
			return DictLabelKey.create("REMOVE_PAGE_FOOTER_UNDOLABEL");
		}

		public static DictLabelKey getRemovePageHeader()
		{
			return DictLabelKey.create("REMOVE_PAGE_HEADER_UNDOLABEL");
		}

		public static DictLabelKey getRemoveRptLink()
		{
			return DictLabelKey.create("REMOVE_RPT_LINK_UNDOLABEL");
		}

		public static DictLabelKey getReplaceGridWithExpr()
		{
			return DictLabelKey.create("REPLACE_GRID_WITH_EXPR_UNDOLABEL");
		}

		public static DictLabelKey getResizeChart()
		{
			return DictLabelKey.create("RESIZE_CHART_UNDOLABEL");
		}

		public static DictLabelKey getSetChartIndent()
		{
			return DictLabelKey.create("SET_CHART_INDENT_UNDOLABEL");
		}

		public static DictLabelKey getSetColumnWidth()
		{
			// SET_COLUMN_WIDTH spells the word out in full, while the table key above uses COLS,
			// so the two forms are not interchangeable.
			return DictLabelKey.create("SET_COLUMN_WIDTH_UNDOLABEL");
		}

		public static DictLabelKey getSetGridHeadersFooters()
		{
			return DictLabelKey.create("SET_GRID_HEADERS_FOOTERS_UNDOLABEL");
		}

		public static DictLabelKey getSetImageScale()
		{
			return DictLabelKey.create("SET_IMAGE_SCALE_UNDOLABEL");
		}

		public static DictLabelKey getSetQueryParams()
		{
			return DictLabelKey.create("SET_QUERY_PARAMS_UNDOLABEL");
		}

		public static DictLabelKey getSetRowHeight()
		{
			return DictLabelKey.create("SET_ROW_HEIGHT_UNDOLABEL");
		}

		public static DictLabelKey getSetSpecialHeaders()
		{
			return DictLabelKey.create("SET_SPECIAL_HEADERS_UNDOLABEL");
		}

		public static DictLabelKey getShowFooter()
		{
			return DictLabelKey.create("SHOW_FOOTER_UNDOLABEL");
		}

		public static DictLabelKey getShowHeader()
		{
			return DictLabelKey.create("SHOW_HEADER_UNDOLABEL");
		}

		public static DictLabelKey getShowHideFirstPageHeader()
		{
			// SHOW_HIDE forms one key with both verbs in the string, unlike SHOW_HEADER and
			// REMOVE_HEADER, which are two separate keys.
			return DictLabelKey.create("SHOW_HIDE_FIRST_PAGE_HEADER_UNDOLABEL");
		}

		public static DictLabelKey getShowHideLastPageFooter()
		{
			return DictLabelKey.create("SHOW_HIDE_LAST_PAGE_FOOTER_UNDOLABEL");
		}

		public static DictLabelKey getShowPageFooter()
		{
			return DictLabelKey.create("SHOW_PAGE_FOOTER_UNDOLABEL");
		}

		public static DictLabelKey getShowPageHeader()
		{
			// SHOW_PAGE_HEADER differs from SHOW_HEADER only by the PAGE segment.
			return DictLabelKey.create("SHOW_PAGE_HEADER_UNDOLABEL");
		}

		public static DictLabelKey getSplitCell()
		{
			return DictLabelKey.create("SPLIT_CELL_UNDOLABEL");
		}

		public static DictLabelKey getStartEditHeadersMode()
		{
			// START and STOP for the headers mode are two separate strings.
			return DictLabelKey.create("START_EDIT_HEADERS_MODE_UNDOLABEL");
		}

		public static DictLabelKey getStopEditHeadersMode()
		{
			return DictLabelKey.create("STOP_EDIT_HEADERS_MODE_UNDOLABEL");
		}

		public static DictLabelKey getStratificationDate()
		{
			return DictLabelKey.create("STRATIFICATION_DATE_UNDOLABEL");
		}

		public static DictLabelKey getStratification()
		{
			// STRATIFICATION_UNDOLABEL follows STRATIFICATION_DATE_UNDOLABEL because U sorts after
			// D in the key order.
			return DictLabelKey.create("STRATIFICATION_UNDOLABEL");
		}

		/// <summary>
		/// The key string is spelled TOOGLE, and correcting the spelling here alone would break the
		/// lookup for this label.
		/// </summary>
		public static DictLabelKey getToogleBreakGridRows()
		{
			return DictLabelKey.create("TOOGLE_BREAK_GRID_ROWS_UNDOLABEL");
		}

		public static DictLabelKey getUngroup()
		{
			// Ungroup has a single capital after get, so the rule gives UNGROUP rather than
			// UN_GROUP, and the key does not share a prefix with GROUP_BY.
			return DictLabelKey.create("UNGROUP_UNDOLABEL");
		}

		/// <summary>
		/// Unlike the other keys, this one names an ongoing activity rather than a single editing
		/// command.
		/// </summary>
		public static DictLabelKey getWriting()
		{
			return DictLabelKey.create("WRITING_UNDOLABEL");
		}
	}
}
