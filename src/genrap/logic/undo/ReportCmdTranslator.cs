/*
 * Maps each report command to the group type that labels it for undo and redo. It does this with
 * one chain of kind tests in a single static method, and the first test that matches decides the
 * result. A combined command is labelled by recursing into its first part. Many distinct commands
 * share a group, so all plain typing and caret movement shows one label. A command kind with no
 * branch raises an error instead of getting a default label.
 */
namespace genrap.logic.undo
{
	using ReportCmd = genrap.logic.intf.types.ReportCmd;
	using ReportCmdGroupType = genrap.logic.intf.types.ReportCmdGroupType;

	/// <summary>
	/// Has only static members, so nothing needs to be constructed or shared between calls.
	/// </summary>
	public class ReportCmdTranslator
	{
		/// <summary>
		/// Returns a new group type for cmd, chosen by testing the command's kind in order.
		/// ReportUndoApplierMM calls this to set the current undo and redo labels after every
		/// invoke, undo and redo.
		/// </summary>
		public static ReportCmdGroupType rptCmdToRptCmdGroupType(ReportCmd cmd)
		{
			// Every branch below either assigns ret or throws, so ret is definitely assigned when
			// it is returned.
			ReportCmdGroupType ret;
			if (cmd.isCombine())
			{
				// Only the first command inside a combine decides the label, and nested combines
				// recurse until a non-combine first part is reached. For example, a combine of a
				// character insert followed by an image insert is labelled writing, not
				// insert-image.
				ret = rptCmdToRptCmdGroupType(cmd.asCombine().getFirst());
			}
			else if (cmd.isSetCaretPos())
			{
				// Caret moves share the writing group with character, line break, non-breaking
				// space, page break and newline inserts, so moving the caret and typing show the
				// same label.
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isSetCaret())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertChar())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertBr())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertNbsp())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertPageBr())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertNewLine())
			{
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isInsertHTab())
			{
				// Horizontal tabs get their own group, unlike the other inserted characters above,
				// which all map to writing.
				ret = ReportCmdGroupType.createInsertHTab();
			}
			else if (cmd.isChangeDefHTabSize())
			{
				// Changing the default tab size is labelled separately from inserting a tab.
				ret = ReportCmdGroupType.createChangeDefHTabSize();
			}
			else if (cmd.isInsertImage())
			{
				ret = ReportCmdGroupType.createInsertImage();
			}
			else if (cmd.isSetImageScale())
			{
				ret = ReportCmdGroupType.createSetImageScale();
			}
			else if (cmd.isInsertBarcode())
			{
				ret = ReportCmdGroupType.createInsertBarcode();
			}
			else if (cmd.isEditBarcode())
			{
				ret = ReportCmdGroupType.createEditBarcode();
			}
			else if (cmd.isChangeBarcodeIntoExpr())
			{
				ret = ReportCmdGroupType.createChangeBarcodeIntoExpr();
			}
			else if (cmd.isDeleteChartElem())
			{
				ret = ReportCmdGroupType.createDeleteChartElem();
			}
			else if (cmd.isInsertAnchor())
			{
				ret = ReportCmdGroupType.createInsertAnchor();
			}
			else if (cmd.isEditAnchor())
			{
				ret = ReportCmdGroupType.createEditAnchor();
			}
			else if (cmd.isBackspace())
			{
				// Backspace is labelled as writing, while the forward delete below has its own
				// delete group.
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isDelete())
			{
				ret = ReportCmdGroupType.createDelete();
			}
			else if (cmd.isCut())
			{
				// Cut has its own label, separate from both delete and paste.
				ret = ReportCmdGroupType.createCut();
			}
			else if (cmd.isPaste())
			{
				ret = ReportCmdGroupType.createPaste();
			}
			else if (cmd.isPasteAtPlace())
			{
				// Pasting at a given place shares the paste label with an ordinary paste.
				ret = ReportCmdGroupType.createPaste();
			}
			else if (cmd.isCutAndPaste())
			{
				// A cut-and-paste done as one command is labelled as a move, not as a cut or a
				// paste.
				ret = ReportCmdGroupType.createMove();
			}
			else if (cmd.isApplyStyle())
			{
				ret = ReportCmdGroupType.createApplyStyle();
			}
			else if (cmd.isApplyBorderStyle())
			{
				ret = ReportCmdGroupType.createApplyBorderStyle();
			}
			else if (cmd.isApplyBackgroundStyle())
			{
				ret = ReportCmdGroupType.createApplyBackgroundStyle();
			}
			else if (cmd.isSetColumnWidth())
			{
				ret = ReportCmdGroupType.createSetColumnWidth();
			}
			else if (cmd.isSetRowHeight())
			{
				ret = ReportCmdGroupType.createSetRowHeight();
			}
			else if (cmd.isMoveGridCol())
			{
				ret = ReportCmdGroupType.createMoveGridCol();
			}
			else if (cmd.isChangeDocMargin())
			{
				ret = ReportCmdGroupType.createChangeDocMargin();
			}
			else if (cmd.isChangeHeaderFooterStyle())
			{
				ret = ReportCmdGroupType.createChangeHeaderFooterStyle();
			}
			else if (cmd.isSetSpecialHeaders())
			{
				ret = ReportCmdGroupType.createSetSpecialHeaders();
			}
			else if (cmd.isStartEditHeadersMode())
			{
				ret = ReportCmdGroupType.createStartEditHeadersMode();
			}
			else if (cmd.isStopEditHeadersMode())
			{
				ret = ReportCmdGroupType.createStopEditHeadersMode();
			}
			else if (cmd.isCreateTable())
			{
				// Table and chart creation each have their own label, separate from the later edit
				// and style changes to those objects.
				ret = ReportCmdGroupType.createCreateTable();
			}
			else if (cmd.isCreateChart())
			{
				ret = ReportCmdGroupType.createCreateChart();
			}
			else if (cmd.isEditChart())
			{
				ret = ReportCmdGroupType.createEditChart();
			}
			else if (cmd.isChangeChartElemStyle())
			{
				ret = ReportCmdGroupType.createChangeChartElemStyle();
			}
			else if (cmd.isChangeExpr())
			{
				ret = ReportCmdGroupType.createChangeExpr();
			}
			else if (cmd.isInsertExpr())
			{
				ret = ReportCmdGroupType.createInsertExpr();
			}
			else if (cmd.isChangeExprFormat())
			{
				ret = ReportCmdGroupType.createChangeExprFormat();
			}
			else if (cmd.isInsertRow())
			{
				ret = ReportCmdGroupType.createInsertRow();
			}
			else if (cmd.isInsertCol())
			{
				ret = ReportCmdGroupType.createInsertCol();
			}
			else if (cmd.isChangeBaseRefFilterExpr())
			{
				ret = ReportCmdGroupType.createChangeBaseRefFilterExpr();
			}
			else if (cmd.isChangeBaseRefSortOrder())
			{
				ret = ReportCmdGroupType.createChangeBaseRefSortOrder();
			}
			else if (cmd.isChangeBaseRefGroupByExpr())
			{
				ret = ReportCmdGroupType.createChangeBaseRefGroupByExpr();
			}
			else if (cmd.isCreateCondSel())
			{
				ret = ReportCmdGroupType.createCreateCondSel();
			}
			else if (cmd.isChangeCondSel())
			{
				ret = ReportCmdGroupType.createChangeCondSel();
			}
			else if (cmd.isRemoveCondSel())
			{
				ret = ReportCmdGroupType.createRemoveCondSel();
			}
			else if (cmd.isMoveCondSel())
			{
				ret = ReportCmdGroupType.createMoveCondSel();
			}
			else if (cmd.isGotoCondSel())
			{
				ret = ReportCmdGroupType.createGotoCondSel();
			}
			else if (cmd.isCreateRptLink())
			{
				ret = ReportCmdGroupType.createCreateRptLink();
			}
			else if (cmd.isModifyRptLink())
			{
				ret = ReportCmdGroupType.createModifyRptLink();
			}
			else if (cmd.isRemoveRptLink())
			{
				ret = ReportCmdGroupType.createRemoveRptLink();
			}
			else if (cmd.isShowHeader())
			{
				ret = ReportCmdGroupType.createShowHeader();
			}
			else if (cmd.isShowFooter())
			{
				ret = ReportCmdGroupType.createShowFooter();
			}
			else if (cmd.isShowHideLastPageFooter())
			{
				// The first-page and last-page show/hide commands keep labels distinct from the
				// plain show header and show footer commands.
				ret = ReportCmdGroupType.createShowHideLastPageFooter();
			}
			else if (cmd.isShowHideFirstPageHeader())
			{
				ret = ReportCmdGroupType.createShowHideFirstPageHeader();
			}
			else if (cmd.isRemovePageFooter())
			{
				ret = ReportCmdGroupType.createRemovePageFooter();
			}
			else if (cmd.isRemovePageHeader())
			{
				ret = ReportCmdGroupType.createRemovePageHeader();
			}
			else if (cmd.isRemoveFooter())
			{
				ret = ReportCmdGroupType.createRemoveFooter();
			}
			else if (cmd.isRemoveHeader())
			{
				ret = ReportCmdGroupType.createRemoveHeader();
			}
			else if (cmd.isShowPageFooter())
			{
				ret = ReportCmdGroupType.createShowPageFooter();
			}
			else if (cmd.isShowPageHeader())
			{
				ret = ReportCmdGroupType.createShowPageHeader();
			}
			else if (cmd.isSetGridHeadersFooters())
			{
				ret = ReportCmdGroupType.createSetGridHeadersFooters();
			}
			else if (cmd.isToogleBreakGridRows())
			{
				ret = ReportCmdGroupType.createToogleBreakGridRows();
			}
			else if (cmd.isAddExpr())
			{
				ret = ReportCmdGroupType.createAddExpr();
			}
			else if (cmd.isGroupBy())
			{
				ret = ReportCmdGroupType.createGroupBy();
			}
			else if (cmd.isGroupByExpr())
			{
				// The expression form of grouping shares the plain group-by label.
				ret = ReportCmdGroupType.createGroupBy();
			}
			else if (cmd.isUngroup())
			{
				ret = ReportCmdGroupType.createUngroup();
			}
			else if (cmd.isAddGroupItem())
			{
				ret = ReportCmdGroupType.createAddGroupItem();
			}
			else if (cmd.isRemoveGroupItem())
			{
				ret = ReportCmdGroupType.createRemoveGroupItem();
			}
			else if (cmd.isSetQueryParams())
			{
				ret = ReportCmdGroupType.createSetQueryParams();
			}
			else if (cmd.isRemoveOddlParams())
			{
				ret = ReportCmdGroupType.createRemoveOddlParam();
			}
			else if (cmd.isUpdatePromptingSettings())
			{
				// Updating prompting settings reports the same label as setting query parameters.
				ret = ReportCmdGroupType.createSetQueryParams();
			}
			else if (cmd.isExpandInner())
			{
				ret = ReportCmdGroupType.createExpandInner();
			}
			else if (cmd.isExpandOuter())
			{
				ret = ReportCmdGroupType.createExpandOuter();
			}
			else if (cmd.isChangePageSize())
			{
				ret = ReportCmdGroupType.createChangePageSize();
			}
			else if (cmd.isApplyTableGridCellMarginModify())
			{
				ret = ReportCmdGroupType.createApplyTableGridCellMarginModify();
			}
			else if (cmd.isChangeTableGridColsWidth())
			{
				ret = ReportCmdGroupType.createChangeTableGridColsWidth();
			}
			else if (cmd.isChangeTableRowsHeight())
			{
				ret = ReportCmdGroupType.createChangeTableRowsHeight();
			}
			else if (cmd.isChangePageSetup())
			{
				ret = ReportCmdGroupType.createChangePageSetup();
			}
			else if (cmd.isChangeGridIntoChart())
			{
				// Switching a grid into a chart and a chart back into a grid have separate labels,
				// one for each direction.
				ret = ReportCmdGroupType.createChangeGridIntoChart();
			}
			else if (cmd.isChangeChartIntoGrid())
			{
				ret = ReportCmdGroupType.createChangeChartIntoGrid();
			}
			else if (cmd.isInsertPageNumber())
			{
				ret = ReportCmdGroupType.createInsertPageNumber();
			}
			else if (cmd.isResizeChart())
			{
				ret = ReportCmdGroupType.createResizeChart();
			}
			else if (cmd.isSetChartIndent())
			{
				ret = ReportCmdGroupType.createSetChartIndent();
			}
			else if (cmd.isInsertConstDate())
			{
				ret = ReportCmdGroupType.createInsertConstDate();
			}
			else if (cmd.isReplaceGridWithExpr())
			{
				ret = ReportCmdGroupType.createReplaceGridWithExpr();
			}
			else if (cmd.isExpandAggregation())
			{
				ret = ReportCmdGroupType.createExpandAggregation();
			}
			else if (cmd.isStratification())
			{
				ret = ReportCmdGroupType.createStratification();
			}
			else if (cmd.isStratificationDate())
			{
				ret = ReportCmdGroupType.createStratificationDate();
			}
			else if (cmd.isDetectGapSelect())
			{
				// Gap detection by selection and gap detection by filter both map to the single
				// gaps label.
				ret = ReportCmdGroupType.createDetectGaps();
			}
			else if (cmd.isDetectGapFilter())
			{
				ret = ReportCmdGroupType.createDetectGaps();
			}
			else if (cmd.isDetectDuplicate())
			{
				ret = ReportCmdGroupType.createDetectDuplicate();
			}
			else if (cmd.isBenfordAnalysis())
			{
				ret = ReportCmdGroupType.createBenfordAnalys();
			}
			else if (cmd.isInsertInitReport())
			{
				ret = ReportCmdGroupType.createInsertInitReport();
			}
			else if (cmd.isSelectExpr())
			{
				// Selecting an expression is labelled as writing, the same as caret moves.
				ret = ReportCmdGroupType.createWriting();
			}
			else if (cmd.isSplitCell())
			{
				ret = ReportCmdGroupType.createSplitCell();
			}
			else if (cmd.isMergeCells())
			{
				ret = ReportCmdGroupType.createMergeCells();
			}
			else if (cmd.isInsertDetailsRow())
			{
				ret = ReportCmdGroupType.createInsertDetailsRow();
			}
			else
			{
				// Any command kind not tested above ends here, and the error is built from the
				// command itself. Adding a command kind without adding a branch here makes the
				// undo bookkeeping in ReportUndoApplierMM throw whenever that command becomes a
				// user's latest undo or redo entry.
				throw ocean.common.Err.errM(cmd);
			}
			return ret;
		}
	}
}
