/*
 * Turns editor actions on a report into commands to be run. Each public method reads the user id,
 * caret, selection or style from the ELState and builds a ReportCmd through its factory. It wraps
 * that ReportCmd in a RemoteCmd and returns it inside an ExecuteCmd whose logic command list is
 * empty, except in removeRptLink. Many methods first ask the ManipInfo whether the action applies
 * at the current caret or selection; if it does not, they return an ExecuteCmd carrying a null
 * remote command. Private convert and map overloads translate logic-layer types (aggregate kinds,
 * stratification, gap detection, Benford options) into manip-layer types and throw through
 * Err.errM on a variant they do not recognise.
 */
using System;
using genrap.geom.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.logic.common;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.logic.reportinfo;
using genrap.logic.types;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.intf.types;
using ocean.common;
using FirstLastInsertPgNr = genrap.manip.intf.types.FirstLastInsertPgNr;
using LogicCmd = genrap.logic.types.LogicCmd;
using MarginModify = genrap.logic.intf.types.MarginModify;
using PageNumberPlace = genrap.logic.intf.types.PageNumberPlace;

namespace genrap.logic.impl
{
	/// <summary>
	/// Holds three collaborators and no other state; every public method is virtual and returns an
	/// ExecuteCmd, and within this class a null RemoteCmd inside it is how an action that does not
	/// apply is signalled to the caller.
	/// </summary>
	public class ReportLogic
	{
		/// <summary>
		/// Entity-relationship schema forwarded to every command factory that takes one, such as
		/// table creation, expression changes, grouping, charts and barcodes.
		/// </summary>
		private readonly ERSchema schema;
		/// <summary>
		/// Answers the can/tryGet queries and supplies the selection style; not readonly, but in
		/// this class it is assigned only in the constructor.
		/// </summary>
		private ManipInfo manip;
		/// <summary>
		/// Resolves the current RSSel from the report with data and the caret position; used only
		/// through getSel.
		/// </summary>
		private readonly Selections selections;

		/// <summary>
		/// No argument is checked for null here, so a null collaborator fails only when a method
		/// first uses it.
		/// </summary>
		public ReportLogic(ERSchema schema, ManipInfo manip, Selections selections)
		{
			this.manip = manip;
			this.schema = schema;
			this.selections = selections;
		}

		/// <summary>
		/// Shortcut for the common pattern of an empty logic command list plus one report command;
		/// used by the link methods, which could otherwise inline the same two calls.
		/// </summary>
		private static ExecuteCmd wrap(ReportCmd cmd)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(cmd));
		}

		/// <summary>
		/// Rejects non-positive sizes before building anything, so a table is only requested with
		/// at least one row and one column.
		/// </summary>
		public virtual ExecuteCmd createTable(ELState els, int columns, int rows)
		{
			// For example columns 3 and rows 0 fail this test: the inconsistency is reported and
			// an ExecuteCmd with a null remote command comes back instead of a table.
			if (columns <= 0 || rows <= 0)
			{
				LogicErr.inconsitentData("ReportLogic.crateTable: columns <= 0 || rows <= 0");
				return ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			// Style of the element at the caret start, merged with the editor style; only its font
			// part is passed on, along with a default border line.
			NewElemStyle nes = getANewElemStyle(els);
			NewElemStyle fontStyle = StyleUtils.extractFontStyle(els.getStyle().getFont(), nes);
			RSBorderLine defaultLine = Defaults.getDefaultLine();
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCreateTable(els.getUserId(), schema, columns, rows, fontStyle, defaultLine)));
		}

		/// <summary>
		/// The flag is forwarded unchanged and chooses between inserting below or above the current
		/// row.
		/// </summary>
		public virtual ExecuteCmd insertRow(ELState els, bool isInsertedUnder)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertRow(els.getUserId(), isInsertedUnder)));
		}

		/// <summary>
		/// The flag is forwarded unchanged and chooses between inserting after or before the
		/// current column.
		/// </summary>
		public virtual ExecuteCmd insertCol(ELState els, bool isInsertedAfter)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertCol(els.getUserId(), isInsertedAfter)));
		}

		public virtual ExecuteCmd splitCell(ELState els, int rows, int cols)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSplitCell(els.getUserId(), rows, cols)));
		}

		public virtual ExecuteCmd mergeCells(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkMergeCells(els.getUserId())));
		}

		public virtual ExecuteCmd insertDetailsRow(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertDetailsRow(els.getUserId())));
		}

		/// <summary>
		/// Both ids and the new expression text are forwarded unchanged together with the schema
		/// and the ufNames.
		/// </summary>
		public virtual ExecuteCmd changeExpr(ELState els, UFNames ufNames, string baseExprId, string expr, string newExprId)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeExpr(els.getUserId(), schema, baseExprId, expr, newExprId, ufNames))); 
		}

		public virtual ExecuteCmd insertExpr(ELState els, UFNames ufNames, string expr, string InsertExprCmd, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertExpr(els.getUserId(), schema, expr, InsertExprCmd, style, ufNames)));
		}

		/// <summary>
		/// gridCells is a boxed Java Boolean and is passed through as is, so it may be null here.
		/// </summary>
		public virtual ExecuteCmd createCondSel(ELState els, UFNames ufNames, string title, string expr, RSStyleModifier smod, RSSel sel, java.lang.Boolean gridCells)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCreateCondSel(els.getUserId(), schema, title, expr, smod, sel, ufNames, gridCells))); 
		}

		/// <summary>
		/// ix and ixx are forwarded without any range check; their meaning is defined by the
		/// command factory.
		/// </summary>
		public virtual ExecuteCmd removeCondSel(ELState els, RSSel sel, int ix, int ixx) 
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemoveCondSel(els.getUserId(), sel, ix, ixx))); 
		}

		public virtual ExecuteCmd moveUpCondSel(ELState els, RSSel sel, int ix, int ixx) 
		{
			// The command receives ix and ix + 1 as its index pair, so ix 2 yields 2 and 3.
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkMoveCondSel(els.getUserId(), sel, ix, ix + 1, ixx))); 
		}

		public virtual ExecuteCmd moveDownCondSel(ELState els, RSSel sel, int ix, int ixx) 
		{
			// The command receives ix and ix - 1 as its index pair, so ix 2 yields 2 and 1, and ix
			// 0 yields -1 with no check here.
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkMoveCondSel(els.getUserId(), sel, ix, ix - 1, ixx))); 
		}

		public virtual ExecuteCmd changeCondSel(ELState els, UFNames ufNames, RSSel sel, int ix, int ixx, CondSelModifierInfo mod)
		{ 
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeCondSel(els.getUserId(), schema, mod, sel, ix, ixx, ufNames))); 
		}

		public virtual ExecuteCmd gotoDownCondSel(ELState els, RSSel sel, int ix, int ixx)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkGotoCondSel(els.getUserId(), sel, ix, ixx))); 
		}

		/// <summary>
		/// Uses the erSchema argument rather than the schema field held by this instance.
		/// </summary>
		public virtual ExecuteCmd createRptLink(ELState els, ERSchema erSchema, UFNames ufNames, string title, RSSel sel, RptLinkDest linkDest)
		{ 
			return ReportLogic.wrap(ReportCmd.mkCreateRptLink(els.getUserId(), title, sel, linkDest, erSchema, ufNames)); 
		}

		/// <summary>
		/// Like createRptLink, this takes its schema from the argument and not from the field.
		/// </summary>
		public virtual ExecuteCmd modifyRptLink(ELState els, ERSchema erSchema, UFNames ufNames, ManipLinkModifier linkModifier)
		{ 
			return ReportLogic.wrap(ReportCmd.mkModifyRptLink(els.getUserId(), linkModifier, erSchema, ufNames)); 
		}

		/// <summary>
		/// Clears the link-selected state in the same ExecuteCmd that removes the link, so the
		/// editor's selection is reset together with the removal.
		/// </summary>
		public virtual ExecuteCmd removeRptLink(ELState els, ContentSelPtr csPtr)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createClearLinkSelectedState()), RemoteCmd.createReportCmd(ReportCmd.mkRemoveRptLink(els.getUserId(), csPtr))); 
		}

		public virtual ExecuteCmd showHeader(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowHeader(els.getUserId()))); 
		}

		public virtual ExecuteCmd showFooter(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowFooter(els.getUserId()))); 
		}

		public virtual ExecuteCmd showHideLastPageFooter(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowHideLastPageFooter(els.getUserId()))); 
		}

		public virtual ExecuteCmd showHideFirstPageHeader(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowHideFirstPageHeader(els.getUserId()))); 
		}

		public virtual ExecuteCmd removePageFooter(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemovePageFooter(els.getUserId()))); 
		}

		public virtual ExecuteCmd removePageHeader(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemovePageHeader(els.getUserId()))); 
		}

		public virtual ExecuteCmd removeFooter(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemoveFooter(els.getUserId()))); 
		}

		public virtual ExecuteCmd removeHeader(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemoveHeader(els.getUserId()))); 
		}

		public virtual ExecuteCmd showPageFooter(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowPageFooter(els.getUserId()))); 
		}

		public virtual ExecuteCmd showPageHeader(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkShowPageHeader(els.getUserId()))); 
		}

		/// <summary>
		/// The header and footer modification is passed through as given, with no check of the
		/// current grid.
		/// </summary>
		public virtual ExecuteCmd setGridHeadersFooters(ELState els, HeaderFooterModify hf)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetGridHeadersFooters(els.getUserId(), hf))); 
		}

		/// <summary>
		/// The caret start is both the place checked and the insertion point, so the check and the
		/// command always refer to the same position.
		/// </summary>
		public virtual ExecuteCmd addExpr(ELState els, genrap.logic.intf.types.AdvExprKind kind, NewElemStyle style)
		{
			ReportSchema report = els.getState().getReport();
			RSCaret insertAfter = ELStateHelper.getCaretPos(els).getBeg();
			// When manip refuses, no command is built; the kind is converted a second time below
			// because the converted value is not kept.
			if (!manip.canAddExpr(report, insertAfter, computeManipAdvExprKind(kind)))
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkAddExpr(els.getUserId(), insertAfter, computeManipAdvExprKind(kind), style))); 
		}

		/// <summary>
		/// Each logic variant maps to its manip counterpart; only FolioSum carries a payload
		/// across. A kind that matches none of the tests throws, so adding a variant requires a
		/// branch here.
		/// </summary>
		private genrap.manip.intf.types.AdvExprKind computeManipAdvExprKind(genrap.logic.intf.types.AdvExprKind kind)
		{
			genrap.manip.intf.types.AdvExprKind result;
			if (kind.isFolioSum())
				result = genrap.manip.intf.types.AdvExprKind.createFolioSum(kind.asFolioSum());
			else if (kind.isMin())
				result = genrap.manip.intf.types.AdvExprKind.createMin();
			else if (kind.isMax())
				result = genrap.manip.intf.types.AdvExprKind.createMax();
			else if (kind.isAvg())
				result = genrap.manip.intf.types.AdvExprKind.createAvg();
			else if (kind.isSum())
				result = genrap.manip.intf.types.AdvExprKind.createSum();
			else if (kind.isExists())
				result = genrap.manip.intf.types.AdvExprKind.createExists();
			else if (kind.isCount())
				result = genrap.manip.intf.types.AdvExprKind.createCount();
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Sorts by the expression at the current selection: manip yields its text, or null when
		/// there is nothing sortable there.
		/// </summary>
		public virtual ExecuteCmd defaultSort(ELState els, bool ascending, UFNames names)
		{
			ReportSchema report = els.getState().getReport();
			RSSel sel = this.getSel(els);
			String expr = manip.tryGetCurrentExprTextForSort(report, sel, schema);
			ExecuteCmd result;
			// A null text produces an ExecuteCmd with a null remote command, so nothing changes.
			if (expr == null)
			{
				result = ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			else
			{
				// Builds a one-entry sort order; for text "Price" and ascending true, the order
				// holds Price ascending and replaces the base reference sort.
				SortOrderText sot = SortOrderText.EMPTY.add(OrderText.create(expr, ascending));
				result = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefSortOrder(els.getUserId(), schema, sot, names)));
			}
			return result;
		}

		/// <summary>
		/// The grouping expression comes from the caller, not from the selection, so no manip check
		/// happens here.
		/// </summary>
		public virtual ExecuteCmd groupByMultipleItems(ELState els, GroupByExpr gbExpr)
		{
			NewElemStyle style = getANewElemStyle(els);
			RemoteCmd cmd = RemoteCmd.createReportCmd(ReportCmd.mkGroupByExpr(els.getUserId(), gbExpr, style, schema));
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Groups by the expression manip finds at the selection; a null result means no command.
		/// </summary>
		public virtual ExecuteCmd groupByExprs(ELState els)
		{
			NewElemStyle style = getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = this.getSel(els);
			ValueExprWithFormat format = manip.tryGetExprToGroupBy(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				// The group item pairs manip's format with a single expression body.
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkGroupBy(els.getUserId(), GroupCmdItem.create(format.getFormat(), BodyItems.EMPTY.add(GroupCmdItemBody.createExpr(format.getExpr()))), style, schema));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Uses the report with data and the caret, while the other lookups use
		/// getState().getReport(); the two sources must agree for the checks to match.
		/// </summary>
		private RSSel getSel(ELState els)
		{
			return selections.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
		}

		/// <summary>
		/// Same flow as groupByExprs, but groups by the linked entity manip finds at the selection
		/// instead of by an expression.
		/// </summary>
		public virtual ExecuteCmd groupByEntity(ELState els)
		{
			NewElemStyle style = this.getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			GroupCmdEntityItemWithFormat format = manip.tryGetLinkExprToGroupBy(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				GroupCmdItem gItem = GroupCmdItem.create(format.getFormat(), BodyItems.EMPTY.add(GroupCmdItemBody.createEntity(format.getEntity())));
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkGroupBy(els.getUserId(), gItem, style, schema));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Ungrouping needs nothing but the user id; no check is made that a grouping exists.
		/// </summary>
		public virtual ExecuteCmd ungroup(ELState els)
		{
			RemoteCmd cmd = RemoteCmd.createReportCmd(ReportCmd.mkUngroup(els.getUserId()));
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Differs from groupByExprs in the manip query used and in building an add-group-item
		/// command, which takes no schema.
		/// </summary>
		public virtual ExecuteCmd addGroupItemByExpr(ELState els)
		{
			NewElemStyle style = getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			ValueExprWithFormat format = manip.tryGetExprToAddGroupItem(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkAddGroupItem(els.getUserId(), GroupCmdItem.create(format.getFormat(), BodyItems.EMPTY.add(GroupCmdItemBody.createExpr(format.getExpr()))), style));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Entity counterpart of addGroupItemByExpr; a null from manip gives no command.
		/// </summary>
		public virtual ExecuteCmd addGroupItemByEntity(ELState els)
		{
			NewElemStyle style = getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			GroupCmdEntityItemWithFormat format = manip.tryGetLinkExprToAddGroupItem(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkAddGroupItem(els.getUserId(), GroupCmdItem.create(format.getFormat(), BodyItems.EMPTY.add(GroupCmdItemBody.createEntity(format.getEntity()))), style));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Removal is requested only when manip allows it for the selection; otherwise the remote
		/// command stays null.
		/// </summary>
		public virtual ExecuteCmd removeGroupItem(ELState els)
		{
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			RemoteCmd cmd = null;
			if (manip.canRemoveGroupItem(report, sel))
			{
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkRemoveGroupItem(els.getUserId(), schema));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Queries manip for the style of a zero-width caret selection at the caret start, using
		/// the editor font converted for manip. It combines that result with the editor style and
		/// extracts the style given to newly created elements.
		/// </summary>
		private NewElemStyle getANewElemStyle(ELState els)
		{
			ELStyle style = StyleUtils.createCurrentElemStyle(manip.getSelectionStyle(els.getState().getReport(), RSSel.createCaret(ELStateHelper.getCaretPos(els).getBeg()), FontStyleHelper.convert(els.getStyle())), els.getStyle());
			return StyleUtils.extractNewElemStyle(style);
		}

		public virtual ExecuteCmd toogleBreakGridRows(ELState els)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkToogleBreakGridRows(els.getUserId()))); 
		}

		/// <summary>
		/// The current page count goes with the command alongside the header presence settings.
		/// </summary>
		public virtual ExecuteCmd changeSpecialHeaders(ELState els, SpecialHeadersPresence headersPresence)
		{
			int pageCount = ELStateHelper.getPagesCount(els);
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetSpecialHeaders(els.getUserId(), headersPresence, pageCount))); 
		}

		public virtual ExecuteCmd applyTableGridCellMarginModify(ELState els, MarginModify marginMod)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkApplyTableGridCellMarginModify(els.getUserId(), marginMod))); 
		}

		public virtual ExecuteCmd changeTableGridColsWidth(ELState els, RSColsWidth colsWidth)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeTableGridColsWidth(els.getUserId(), colsWidth))); 
		}

		/// <summary>
		/// As with special headers, the page count is read from the state and sent with the new
		/// setup.
		/// </summary>
		public virtual ExecuteCmd changePageSetup(ELState els, PageSetup setup)
		{
			int pageCount = ELStateHelper.getPagesCount(els);
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangePageSetup(els.getUserId(), setup, pageCount))); 
		}

		public virtual ExecuteCmd createChart(ELState els, UFNames ufNames, ChartDesc chart)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCreateChart(els.getUserId(), schema, ufNames, chart))); 
		}

		public virtual ExecuteCmd editChart(ELState els, UFNames ufNames, ChartDesc chart)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkEditChart(els.getUserId(), schema, ufNames, chart))); 
		}

		/// <summary>
		/// Resolution order: a caret-based command built from the modification wins; otherwise a
		/// chart element place in the selection is used; no selection yields no command; any other
		/// selection kind throws.
		/// </summary>
		public virtual ExecuteCmd changeChartElemStyle(ELState els, UFNames ufNames, ChartStyleModify chartModify)
		{
			// Read before the caret-based attempt, even though it is only needed when that attempt
			// returns null.
			RSChartElemPtr chartSel = ELStateHelper.getChartSelection(els);
			RemoteCmd tryChangeChartElemStyle = this.tryGetChangeChartElemStyleCmd(els, ufNames, chartModify);
			if (tryChangeChartElemStyle != null)
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, tryChangeChartElemStyle);
			}
			else if (chartSel.isChartElemPlace())
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeChartElemStyle(els.getUserId(), chartSel.asChartElemPlace(), chartModify)));
			}
			else if (chartSel.isNone())
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			else
			{
				throw Err.errM(chartSel);
			}
		}

		/// <summary>
		/// Returns null when the modification names no element or the caret sits in empty content,
		/// letting the caller fall back. When the caret is inside content, the element is located
		/// from the caret prefix and the inside position. Any other caret suffix throws.
		/// </summary>
		private RemoteCmd tryGetChangeChartElemStyleCmd(ELState els, UFNames ufNames, ChartStyleModify chartModify)
		{
			ChartElemPtr chartElemPtr = chartModify.tryGetElemToModify();
			if (chartElemPtr == null)
			{
				return null;
			}
			CaretPos caretPos = ELStateHelper.getCaretPos(els);
			RSCaretPtr sufix = caretPos.getBeg().getSufix();
			if (sufix.isEmptyContent())
			{
				return null;
			}
			else if (sufix.isInside())
			{
				RSReportContPtr prefix = caretPos.getBeg().getPrefix();
				RSCaretInsidePtr insidePtr = sufix.asInside();
				RSContentElemPtr contElemPtr = RSContentElemPtr.create(prefix, insidePtr.getPos());
				RSChartElemPlace chartPlace = RSChartElemPlace.create(contElemPtr, chartElemPtr);
				return RemoteCmd.createReportCmd(ReportCmd.mkChangeChartElemStyle(els.getUserId(), chartPlace, chartModify));
			}
			else
			{
				throw Err.errM(sufix);
			}
		}

		/// <summary>
		/// Locates the chart the same way as tryGetChangeChartElemStyleCmd, but takes the element
		/// from the argument. Empty content yields no command, and any other suffix throws.
		/// </summary>
		public virtual ExecuteCmd deleteChartElem(ELState els, UFNames ufNames, ChartElemPtr chartElemPtr)
		{
			CaretPos caretPos = ELStateHelper.getCaretPos(els);
			RSCaretPtr sufix = caretPos.getBeg().getSufix();
			if (sufix.isEmptyContent())
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			else if (sufix.isInside())
			{
				RSReportContPtr prefix = caretPos.getBeg().getPrefix();
				RSCaretInsidePtr insidePtr = sufix.asInside();
				RSContentElemPtr contElemPtr = RSContentElemPtr.create(prefix, insidePtr.getPos());
				RSChartElemPlace chartPlace = RSChartElemPlace.create(contElemPtr, chartElemPtr);
				// Deletion takes the place wrapped in an RSChartElemPtr, while the style change
				// takes the bare place.
				RSChartElemPtr ptr = RSChartElemPtr.createChartElemPlace(chartPlace);
				return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkDeleteChartElem(els.getUserId(), ptr)));
			}
			else
			{
				throw Err.errM(sufix);
			}
		}

		/// <summary>
		/// Like createTable, only the font part of the caret style is given to the grid that
		/// replaces the chart.
		/// </summary>
		public virtual ExecuteCmd changeChartIntoGrid(ELState els)
		{
			NewElemStyle style = this.getANewElemStyle(els);
			NewElemStyle fontStyle = StyleUtils.extractFontStyle(els.getStyle().getFont(), style);
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeChartIntoGrid(els.getUserId(), fontStyle))); 
		}

		public virtual ExecuteCmd changeGridIntoChart(ELState els, ChartDesc desc)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeGridIntoChart(els.getUserId(), schema, desc))); 
		}

		/// <summary>
		/// The alias at the top makes firstLastPgNr the manip type; it is rebuilt here as the logic
		/// type from its first and last values, the reverse direction of the other converters.
		/// </summary>
		public virtual ExecuteCmd insertPageNumber(ELState state, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr, NewElemStyle style)
		{
			int pageCount = ELStateHelper.getPagesCount(state);
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertPageNumber(state.getUserId(), schema, headerOrFooter, pageAlign, genrap.logic.intf.types.FirstLastInsertPgNr.create(firstLastPgNr.getFirst(), firstLastPgNr.getLast()), style, pageCount))); 
		}

		/// <summary>
		/// The date text comes first and is passed through unchanged; it is not parsed here.
		/// </summary>
		public virtual ExecuteCmd insertConstDate(string date, ELState state, UFNames enhancedUFNames, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertConstDate(date, state.getUserId(), style, schema))); 
		}

		public virtual ExecuteCmd changeRowHeight(ELState els, RSRowsHeight height)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeTableRowsHeight(els.getUserId(), height)));
		}

		/// <summary>
		/// Uses the same caret check as addExpr, but the command itself takes only the style and
		/// kind, not the caret.
		/// </summary>
		public virtual ExecuteCmd replaceGridWithExpr(ELState els, genrap.logic.intf.types.AdvExprKind kind, NewElemStyle style)
		{
			ReportSchema report = els.getState().getReport();
			RSCaret insertAfter = ELStateHelper.getCaretPos(els).getBeg();
			if (!manip.canAddExpr(report, insertAfter, computeManipAdvExprKind(kind)))
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, null);
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkReplaceGridWithExpr(els.getUserId(), style, computeManipAdvExprKind(kind)))); 
		}

		public virtual ExecuteCmd expandAggregation(ELState els, UFSchema ufs, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkExpandAggregation(els.getUserId(), schema, ufs, style))); 
		}

		public virtual ExecuteCmd insertBarcode(ELState els, UFNames ufNames, BarcodeDesc barcode, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertBarcode(els.getUserId(), schema, ufNames, barcode, style))); 
		}

		public virtual ExecuteCmd editBarcode(ELState els, UFNames ufNames, BarcodeDesc barcode, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkEditBarcode(els.getUserId(), schema, ufNames, barcode, style))); 
		}

		public virtual ExecuteCmd changeBarcodeIntoExpr(ELState els, UFNames ufNames, string expr, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBarcodeIntoExpr(els.getUserId(), schema, ufNames, expr, style))); 
		}

		/// <summary>
		/// Copies the checked flag and text into the manip-layer option.
		/// </summary>
		private genrap.manip.intf.types.StratificationOption convert(genrap.logic.intf.types.StratificationOption option)
		{
			return genrap.manip.intf.types.StratificationOption.create(option.getChecked(), option.getText());
		}

		/// <summary>
		/// Finds its expression the same way as groupByExprs; a null result means no command. The
		/// manip stratification takes the interval, the optional min and max, the from-min flag and
		/// the sum and count options after conversion.
		/// </summary>
		public virtual ExecuteCmd startification(ELState els, genrap.logic.intf.types.Stratification strat)
		{
			NewElemStyle style = getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			ValueExprWithFormat format = manip.tryGetExprToGroupBy(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				cmd = RemoteCmd.createReportCmd(ReportCmd.mkStratification(els.getUserId(), GroupCmdItem.create(format.getFormat(), BodyItems.EMPTY.add(GroupCmdItemBody.createExpr(format.getExpr()))), style, schema, genrap.manip.intf.types.Stratification.create(strat.getInterval(), strat.tryGetMinValue(), strat.tryGetMaxValue(), strat.getFromMin(), convert(strat.getSum()), convert(strat.getCount()))));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Only DateTime and None are mapped; DateTime keeps its value, and any other kind throws.
		/// </summary>
		private genrap.manip.intf.types.StratificationDateKind convert(genrap.logic.intf.types.StratificationDateKind strat)
		{
			genrap.manip.intf.types.StratificationDateKind result;
			if (strat.isDateTime())
				result = genrap.manip.intf.types.StratificationDateKind.createDateTime(strat.asDateTime());
			else if (strat.isNone())
				result = genrap.manip.intf.types.StratificationDateKind.createNone();
			else
				throw Err.errM(strat);
			return result;
		}

		/// <summary>
		/// The interval count is copied as is, and the unit is mapped from year, month or day; any
		/// other unit throws.
		/// </summary>
		private genrap.manip.intf.types.StratificationDateInterval convert(genrap.logic.intf.types.StratificationDateInterval interval)
		{
			genrap.manip.intf.types.StratificationDateIntervalUnit unit;
			genrap.logic.intf.types.StratificationDateIntervalUnit lUnit = interval.getUnit();
			if (lUnit.isYear())
				unit = genrap.manip.intf.types.StratificationDateIntervalUnit.createYear();
			else if (lUnit.isMonth())
				unit = genrap.manip.intf.types.StratificationDateIntervalUnit.createMonth();
			else if (lUnit.isDay())
				unit = genrap.manip.intf.types.StratificationDateIntervalUnit.createDay();
			else
				throw Err.errM(lUnit);
			return genrap.manip.intf.types.StratificationDateInterval.create(interval.getInterval(), unit);
		}

		/// <summary>
		/// Date variant of startification: same expression lookup and null handling, with the
		/// interval and min and max bounds converted through the overloads above.
		/// </summary>
		public virtual ExecuteCmd startificationDate(ELState els, genrap.logic.intf.types.StratificationDate stratL)
		{
			NewElemStyle style = getANewElemStyle(els);
			ReportSchema report = els.getState().getReport();
			RSSel sel = getSel(els);
			ValueExprWithFormat format = manip.tryGetExprToGroupBy(report, sel);
			RemoteCmd cmd = null;
			if (format != null)
			{
				cmd = RemoteCmd.createReportCmd(
					ReportCmd.mkStratificationDate(
						els.getUserId(), 
						GroupCmdItem.create(
							format.getFormat(), 
							BodyItems.EMPTY.add(
								GroupCmdItemBody.createExpr(format.getExpr()))), 
						style, 
						schema, 
						genrap.manip.intf.types.StratificationDate.create(
							convert(stratL.getInterval()), 
							convert(stratL.getMinValue()), 
							convert(stratL.getMaxValue()), 
							stratL.getFromMin())));
			}
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Select presentation sends the select options, title and ufNames together with the caret.
		/// Filter presentation sends only the mapped setup, caret, style and schema. Any other
		/// presenting type throws.
		/// </summary>
		public virtual ExecuteCmd detectGap(GapDetectionSetup setup, String title, ELState state, UFNames enhancedUFNames, NewElemStyle style)
		{
			RSCaret caret = ELStateHelper.getCaretPos(state).getBeg();
			PresentingType presentingType = setup.getPresentingType();
			if (presentingType.isSelect())
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkDetectGapSelect(map(setup), presentingType.asSelect(), title, caret, state.getUserId(), style, schema, enhancedUFNames))); 
			}
			else if (presentingType.isFilter())
			{
				return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkDetectGapFilter(map(setup), caret, state.getUserId(), style, schema)));
			}
			else
			{
				throw Err.errM(presentingType);
			}
		}

		/// <summary>
		/// Builds the manip description from the mapped field, gap, mapped options and data type,
		/// then adds the gap and gap-range titles.
		/// </summary>
		private GapDetectionDescExt map(GapDetectionSetup setup)
		{
			return GapDetectionDescExt.create(GapDetectionDesc.create(map(setup.getField()), setup.getGap(), map(setup.getAdditionalOptions()), setup.getDataType()), setup.getGapTitle(), setup.getGapRangeTitle());
		}

		/// <summary>
		/// Copies the three flags: show gap, show gap range, and treat null as gap.
		/// </summary>
		private genrap.manip.intf.types.AdditionalOptions map(genrap.logic.intf.appliers.AdditionalOptions additionalOptions)
		{
			return genrap.manip.intf.types.AdditionalOptions.create(additionalOptions.getShowGap(), additionalOptions.getShowGapRange(), additionalOptions.getTreatNullAsGap());
		}

		/// <summary>
		/// An expression field and a plain field each go through their own map overload; any other
		/// kind throws.
		/// </summary>
		private genrap.manip.intf.types.DetectionType map(genrap.logic.intf.appliers.DetectionType field)
		{
			genrap.manip.intf.types.DetectionType result;
			if (field.isExpr())
				result = genrap.manip.intf.types.DetectionType.createExpr(map(field.asExpr()));
			else if (field.isField())
				result = genrap.manip.intf.types.DetectionType.createField(map(field.asField()));
			else
				throw Err.errM(field);
			return result;
		}

		private genrap.manip.intf.types.ExprData map(genrap.logic.intf.appliers.ExprData data)
		{
			return genrap.manip.intf.types.ExprData.create(data.getExpr(), data.getEntityName(), data.getEnv(), data.getExpr());
		}

		/// <summary>
		/// Keeps the optional id, entity and type, and converts only the attribute expression.
		/// </summary>
		private genrap.manip.intf.types.AttrRefExpr map(genrap.logic.intf.types.AttrRefExpr expr)
		{
			return genrap.manip.intf.types.AttrRefExpr.create(expr.tryGetId(), map(expr.getAttrExpr()), expr.getEntity(), expr.getType());
		}

		/// <summary>
		/// Value expressions pass through unchanged; user expressions are converted through the
		/// ExprWithName overload; any other kind throws.
		/// </summary>
		private genrap.manip.intf.types.AttrExpr map(genrap.logic.intf.types.AttrExpr attrExpr)
		{
			genrap.manip.intf.types.AttrExpr result;
			if (attrExpr.isAttrValueExpr())
				result = genrap.manip.intf.types.AttrExpr.createAttrValueExpr(attrExpr.asAttrValueExpr());
			else if (attrExpr.isUserExpr())
				result = genrap.manip.intf.types.AttrExpr.createUserExpr(map(attrExpr.asUserExpr()));
			else
				throw Err.errM(attrExpr);
			return result;
		}

		private genrap.manip.intf.types.ExprWithName map(genrap.ufn.intf.types.ExprWithName name)
		{
			return genrap.manip.intf.types.ExprWithName.create(name.getExpr(), name.getName());
		}

		/// <summary>
		/// Like groupByMultipleItems, the expression comes from the caller and only the caret style
		/// is added.
		/// </summary>
		public virtual ExecuteCmd detectDuplicate(ELState state, GroupByExpr duplicateExpr)
		{
			NewElemStyle style = this.getANewElemStyle(state);
			RemoteCmd cmd = RemoteCmd.createReportCmd(ReportCmd.mkDetectDuplicate(state.getUserId(), duplicateExpr, style, schema));
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		public virtual ExecuteCmd benfordAnalysis(genrap.logic.intf.types.BenfordOptions benfordOptions, ELState state)
		{
			// Options are converted to the manip type before the command is built; no selection or
			// style is involved.
			RemoteCmd cmd = RemoteCmd.createReportCmd(ReportCmd.mkBenfordAnalysis(map(benfordOptions), state.getUserId(), schema));
			return ExecuteCmd.create(LogicCmds.EMPTY, cmd);
		}

		/// <summary>
		/// Converts the leading-digit choice and the texts, and keeps the expression as is.
		/// </summary>
		private genrap.manip.intf.types.BenfordOptions map(genrap.logic.intf.types.BenfordOptions bOpt)
		{
			return genrap.manip.intf.types.BenfordOptions.create(map(bOpt.getLeading()), bOpt.getExpr(), map(bOpt.getTexts()));
		}

		private BenfordText map(genrap.logic.intf.types.BenfordTexts txt)
		{
			return BenfordText.create(txt.getChartTitle(), txt.getBenfordSerieLabel(), txt.getRealSerieLabel());
		}

		/// <summary>
		/// Maps one, two or three leading digits; any other value throws.
		/// </summary>
		private genrap.manip.intf.types.Leading map(genrap.logic.intf.types.Leading leading)
		{
			genrap.manip.intf.types.Leading result;
			if (leading.isOne())
				result = genrap.manip.intf.types.Leading.createOne();
			else if (leading.isTwo())
				result = genrap.manip.intf.types.Leading.createTwo();
			else if (leading.isThree())
				result = genrap.manip.intf.types.Leading.createThree();
			else
				throw Err.errM(leading);
			return result;
		}

		/// <summary>
		/// Forwarded with the schema, names and style; the InitReport itself is not inspected here.
		/// </summary>
		public virtual ExecuteCmd insertInitReport(ELState els, UFNames ufn, InitReport initReport, NewElemStyle style)
		{
			return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertInitReport(els.getUserId(), schema, ufn, initReport, style)));
		}
	}
}
