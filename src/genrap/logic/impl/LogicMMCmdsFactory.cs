using System;
using genrap.geom;
using genrap.geom.intf;
using genrap.geom.intf.types;
using genrap.logic.reportinfo;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.logic.common;
using genrap.logic.intf.types;
using genrap.ufn.intf.types;
using genrap.manip;
using genrap.logic.impl.filter;
using RS = genrap.reportschema;
using genrap.logic.impl.helpers;
using genrap.logic.intf.appliers;
using genrap.logic.types;
using java.lang;
using genrap.logic.intf;
using genrap.logic.impl;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using java.util;
using AdvExprKind = genrap.logic.intf.types.AdvExprKind;
using BenfordOptions = genrap.logic.intf.types.BenfordOptions;
using ExprFormat = genrap.reportschema.document.ExprFormat;
using FirstLastInsertPgNr = genrap.logic.intf.types.FirstLastInsertPgNr;
using LogicCmd = genrap.logic.types.LogicCmd;
using MarginModify = genrap.logic.intf.types.MarginModify;
using PageNumberPlace = genrap.logic.intf.types.PageNumberPlace;
using SelectedLink = genrap.logic.types.SelectedLink;
using Stratification = genrap.logic.intf.types.Stratification;
using StratificationDate = genrap.logic.intf.types.StratificationDate;

namespace genrap.logic.impl
{
/// <summary>
/// Facade that turns editor actions into ExecuteCmd values. Each result pairs LogicCmds, applied to
/// the local view, with an optional RemoteCmd that changes the shared report. A null RemoteCmd
/// means the action stays local. Most members only forward to the key, mouse, style or report logic
/// built in the constructor.
/// </summary>
public class LogicMMCmdsFactory
{
	private readonly Geom geom;

	private readonly ERSchema schema;

	private readonly ManipInfo manip;

	private readonly Updating upd;

	private readonly KeyEventLogic keyLogic;

	private readonly MouseEventLogic mouseLogic;

	private readonly StyleLogic styleLogic;

	private readonly ReportLogic reportLogic;
	public static LogicMMCmdsFactory createMM(FontMS fontms, ERSchema schema, UFNames ufNames)
	{
		LogicMMCmdsFactory mem = new LogicMMCmdsFactory(fontms, schema, ufNames);
		return mem;
	}
	/// <summary>
	/// Construction order matters: geom is built from the converted font metrics first, because
	/// manip, upd, mouseLogic and the Selections passed to reportLogic all take it. manip must
	/// exist before every logic object that takes it.
	/// </summary>
	private LogicMMCmdsFactory(FontMS fontms, ERSchema schema, UFNames ufNames)
	{
		this.schema = schema;
		this.geom = GeomFactory.create(FontMSConverter.createGeomFontMS(fontms));
		this.manip = new ManipInfo(ManipFactory.create(), this.geom);
		upd = new Updating(this.geom, this.manip, schema, ufNames);
		keyLogic = new KeyEventLogic(this.manip);
		mouseLogic = new MouseEventLogic(this.geom, this.manip);
		styleLogic = new StyleLogic(this.manip);
		reportLogic = new ReportLogic(schema, this.manip, new Selections(this.geom));
	}
	/// <summary>
	/// The shared schema is passed on each call rather than stored in the delegate, so every action
	/// is judged against the same schema instance.
	/// </summary>
	public virtual ExecuteCmd processKey(ELState els, string text)
	{
		ExecuteCmd mem = keyLogic.processKey(this.schema, els, text);
		return mem;
	}
	public virtual ExecuteCmd processMouse(ELState els, ELMouseEvent evt)
	{
		ExecuteCmd mem = mouseLogic.processMouse(this.schema, els, evt);
		return mem;
	}
	public virtual ExecuteCmd startAutoScroll()
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createStartAutoScroll()), null);
		return mem;
	}
	public virtual ExecuteCmd stopAutoScroll()
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createStopAutoScroll()), null);
		return mem;
	}
	/// <summary>
	/// The location command is created first and handed to autoScrollDrag, which builds on it, so
	/// the scroll target is set in the same batch as any drag update.
	/// </summary>
	public virtual ExecuteCmd setAutoScrollLocation(Loc location, ELState els)
	{
		LogicCmds cmds = LogicCmds.EMPTY.add(LogicCmd.createSetAutoScrollLocation(location));
		ExecuteCmd mem = mouseLogic.autoScrollDrag(els, location, cmds);
		return mem;
	}
	/// <summary>
	/// Local only: it restores the arrow cursor and a normal drag state, and sends nothing to the
	/// document.
	/// </summary>
	public virtual ExecuteCmd mouseDraggedCancel()
	{
		LogicCmds cmds = LogicCmds.EMPTY;
		cmds = cmds.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));
		cmds = cmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
		ExecuteCmd mem = ExecuteCmd.create(cmds, null);
		return mem;
	}
	public virtual ExecuteCmd mouseDroppedOutside(ELState els, bool deleteSel)
	{
		ExecuteCmd mem = mouseLogic.mouseDroppedOutside(this.schema, els, deleteSel);
		return mem;
	}
	public virtual ExecuteCmd externalDrag(ELState els, Loc loc, RSClipboard clipboard, bool realExternal)
	{
		ExecuteCmd mem = mouseLogic.externalDrag(els, loc, clipboard, realExternal);
		return mem;
	}
	public virtual ExecuteCmd externalDragCancel(ELState els)
	{
		ExecuteCmd mem = mouseLogic.externalDragCancel(els);
		return mem;
	}
	public virtual ExecuteCmd externalDragStop(ELState els, Loc loc, RSClipboard clipboard, SelectedRemapperArray remapper, bool realExternal, bool forcePasteAtPlace)
	{
		ExecuteCmd mem = mouseLogic.externalDragStop(this.schema, els, loc, clipboard, remapper, realExternal, forcePasteAtPlace);
		return mem;
	}
	public virtual ExecuteCmd modifyFont(ELState els, StyleModify mod)
	{
		ExecuteCmd mem = styleLogic.modifyStyle(els, mod);
		return mem;
	}
	public virtual ExecuteCmd modifyBorder(ELState els, BorderModify mod)
	{
		ExecuteCmd mem = styleLogic.modifyBorder(els, mod);
		return mem;
	}
	public virtual ExecuteCmd modifyBackgroundStyle(ELState els, BackgroundStyle mod)
	{
		ExecuteCmd mem = styleLogic.modifyBackgroundStyle(els, mod);
		return mem;
	}
	public virtual ExecuteCmd changeBorderLine(ELState els, BorderLineModify line)
	{
		ExecuteCmd mem = styleLogic.changeBorderLine(els, line);
		return mem;
	}
	public virtual ExecuteCmd changeHAlign(ELState els, RSHAlign align)
	{
		ExecuteCmd mem = styleLogic.changeHAlign(els, align);
		return mem;
	}
	public virtual ExecuteCmd changeMargins(ELState els, MarginModify margin)
	{
		ExecuteCmd mem = this.changeDocMargin(els, margin);
		return mem;
	}
	public virtual ExecuteCmd changeTextAlign(ELState els, RSTextAlign align)
	{
		ExecuteCmd mem = styleLogic.changeTextAlign(els, align);
		return mem;
	}
	public virtual ExecuteCmd changeParDirection(ELState els, RSDirection dir)
	{
		ExecuteCmd mem = styleLogic.changeParDirection(els, dir);
		return mem;
	}
	public virtual ExecuteCmd changeVAlign(ELState state, RSVAlign align)
	{
		ExecuteCmd mem = styleLogic.changeVAlign(state, align);
		return mem;
	}
	public virtual ExecuteCmd toggleBorder(ELState state, BorderQualifier border)
	{
		ExecuteCmd mem = styleLogic.toggleBorder(state, border);
		return mem;
	}
	/// <summary>
	/// Only the caret position goes remote, so every user's caret is tracked by the shared report.
	/// Go-to-caret is false so the view does not jump when everything is selected; find and
	/// selectExpression pass true.
	/// </summary>
	public virtual ExecuteCmd selectAll(ELState els)
	{
		CaretPos newCaretPos = GeomFactory.createCaretUtils().getSelectAllCaretPos(ELStateHelper.getReportWithData(els), ELStateHelper.getReportElemKind(els));
		LogicCmds cmds = LogicCmds.EMPTY;
		cmds = cmds.add(LogicCmd.createSetGoToCaret(false));
		ExecuteCmd mem = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), newCaretPos)));
		return mem;
	}
	public virtual ExecuteCmd toggleShowSpecialSigns(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowSpecialSigns()), null);
		return mem;
	}
	public virtual ExecuteCmd toggleShowAllVariables(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowAllVariables()), null);
		return mem;
	}
	public virtual ExecuteCmd toggleShowTableLines(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowTableLines()), null);
		return mem;
	}
	public virtual ExecuteCmd toggleShowFormulas(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowFormulas()), null);
		return mem;
	}
	/// <summary>
	/// Toggles on the current state: if header or footer editing is active it stops, otherwise it
	/// starts on the header. The start command carries the caret page and the page count.
	/// </summary>
	public virtual ExecuteCmd toggleEditHeaderFooter(ELState els)
	{
		ReportCmd reportCmd;
		if (ELStateHelper.isHeaderFooterEdited(els))
		{
			reportCmd = ReportCmd.mkStopEditHeadersMode(els.getUserId());
		}
		else
		{
			reportCmd = createStartEditHeadersMode(els, HeaderOrFooter.createHeader());
		}
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(reportCmd));
		return mem;
	}
	/// <summary>
	/// The page comes from the caret state, so editing starts on the page the caret is on.
	/// </summary>
	private static ReportCmd createStartEditHeadersMode(ELState els, HeaderOrFooter dest)
	{
		int page = els.getCaretState().getRcs().getPage();
		int pages = ELStateHelper.getPagesCount(els);
		CaretPos caretPos = ELStateHelper.getCaretPos(els);
		ReportCmd mem = ReportCmd.mkStartEditHeadersMode(els.getUserId(), page, pages, dest, caretPos);
		return mem;
	}
	public virtual ExecuteCmd changeSpecialHeaders(ELState els, SpecialHeadersPresence headersPresence)
	{
		ExecuteCmd mem = reportLogic.changeSpecialHeaders(els, headersPresence);
		return mem;
	}
	public virtual ExecuteCmd downFontSize(ELState els)
	{
		ExecuteCmd mem = styleLogic.downFontSize(els);
		return mem;
	}
	public virtual ExecuteCmd upFontSize(ELState els)
	{
		ExecuteCmd mem = styleLogic.upFontSize(els);
		return mem;
	}
	public virtual ExecuteCmd toggleBold(ELState els)
	{
		ExecuteCmd mem = styleLogic.toggleBold(els);
		return mem;
	}
	public virtual ExecuteCmd toggleItalic(ELState els)
	{
		ExecuteCmd mem = styleLogic.toggleItalic(els);
		return mem;
	}
	public virtual ExecuteCmd toggleUnderline(ELState els)
	{
		ExecuteCmd mem = styleLogic.toggleUnderline(els);
		return mem;
	}
	public virtual ExecuteCmd createTable(ELState els, int columns, int rows)
	{
		ExecuteCmd mem = reportLogic.createTable(els, columns, rows);
		return mem;
	}
	public virtual ExecuteCmd createChart(ELState els, UFNames ufn, ChartDesc chart)
	{
		ExecuteCmd mem = reportLogic.createChart(els, ufn, chart);
		return mem;
	}
	public virtual ExecuteCmd editChart(ELState els, UFNames ufn, ChartDesc chart)
	{
		ExecuteCmd mem = reportLogic.editChart(els, ufn, chart);
		return mem;
	}
	public virtual ExecuteCmd changeChartElemStyle(ELState els, UFNames ufn, ChartStyleModify chartModify)
	{
		ExecuteCmd mem = reportLogic.changeChartElemStyle(els, ufn, chartModify);
		return mem;
	}
	public virtual ExecuteCmd deleteChartElem(ELState els, UFNames ufn, ChartElemPtr chartElemPtr)
	{
		ExecuteCmd mem = reportLogic.deleteChartElem(els, ufn, chartElemPtr);
		return mem;
	}
	public virtual ExecuteCmd insertBarcode(ELState els, UFNames ufn, BarcodeDesc barcode)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.insertBarcode(els, ufn, barcode, insertFont);
		return mem;
	}
	public virtual ExecuteCmd editBarcode(ELState els, UFNames ufn, BarcodeDesc barcode)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.editBarcode(els, ufn, barcode, insertFont);
		return mem;
	}
	public virtual ExecuteCmd changeExprIntoBarcode(ELState els, UFNames ufn, string expr)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.changeBarcodeIntoExpr(els, ufn, expr, insertFont);
		return mem;
	}
	public virtual ExecuteCmd insertRow(ELState els, bool isInsertedUnder)
	{
		ExecuteCmd mem = reportLogic.insertRow(els, isInsertedUnder);
		return mem;
	}
	public virtual ExecuteCmd insertCol(ELState els, bool isInsertedAfter)
	{
		ExecuteCmd mem = reportLogic.insertCol(els, isInsertedAfter);
		return mem;
	}
	public virtual ExecuteCmd splitCell(ELState els, int rows, int cols)
	{
		ExecuteCmd mem = reportLogic.splitCell(els, rows, cols);
		return mem;
	}
	public virtual ExecuteCmd mergeCells(ELState els)
	{
		ExecuteCmd mem = reportLogic.mergeCells(els);
		return mem;
	}
	public virtual ExecuteCmd insertDetailsRow(ELState els)
	{
		ExecuteCmd mem = reportLogic.insertDetailsRow(els);
		return mem;
	}
	public virtual ExecuteCmd setDocMargin(ELState els, MarginSide side, RS.@base.Length value)
	{
		ExecuteCmd mem = this.changeDocMargin(els, LogicMMCmdsFactory.mkMarginModify(side, value));
		return mem;
	}
	/// <summary>
	/// Builds a modifier with all four sides null and sets only the requested side, so the other
	/// margins stay as they are. If the side is none of left, right, top or bottom, all four stay
	/// null.
	/// </summary>
	private static MarginModify mkMarginModify(MarginSide side, RS.@base.Length pt)
	{
		MarginModify marginMod = MarginModify.create(null, null, null, null);
		if (side.isLeft())
		{
			marginMod = marginMod.setLeft(pt);
		}
		else if (side.isRight())
		{
			marginMod = marginMod.setRight(pt);
		}
		else if (side.isTop())
		{
			marginMod = marginMod.setTop(pt);
		}
		else if (side.isBottom())
		{
			marginMod = marginMod.setBottom(pt);
		}
		MarginModify mem = marginMod;
		return mem;
	}
	/// <summary>
	/// Both changeMargins and setDocMargin come through here, so a margin change always reaches the
	/// document as a single remote command.
	/// </summary>
	private ExecuteCmd changeDocMargin(ELState els, MarginModify mod)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeDocMargin(els.getUserId(), mod)));
		return mem;
	}
	/// <summary>
	/// Undo and redo are remote and keyed by user id, so each user steps through the history kept
	/// with the shared document.
	/// </summary>
	public virtual ExecuteCmd undo(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createUndo(els.getUserId()));
		return mem;
	}
	public virtual ExecuteCmd redo(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createRedo(els.getUserId()));
		return mem;
	}
	/// <summary>
	/// Local only: the fetched data is stored for the view and the document is not changed.
	/// </summary>
	public virtual ExecuteCmd updateData(ELState els, LimitedTreeData data)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetData(data)), null);
		return mem;
	}
	/// <summary>
	/// An empty baseExprId means a new expression; it is inserted with the style at the caret. Any
	/// other value edits the existing expression with that id.
	/// </summary>
	public virtual ExecuteCmd changeExpression(ELState els, UFNames ufNames, string baseExprId, string expr, string newExprId)
	{
		NewElemStyle style;
		ExecuteCmd mem;
		if (com.ms.vjsharp.lang.StringImpl.equals(baseExprId, "")) /* new */
		{
			style = StyleUtils.extractNewElemStyle(els.getStyle());
			mem = reportLogic.insertExpr(els, ufNames, expr, newExprId, style);
		}
		else
		{
			mem = reportLogic.changeExpr(els, ufNames, baseExprId, expr, newExprId);
		}
		return mem;
	}
	public virtual ExecuteCmd changeExpressionFormat(ELState els, genrap.ufn.intf.types.ExprFormat exprf)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeExprFormat(els.getUserId(), ExprFormatUFNToRSMapper.convert(exprf))));
		return mem;
	}
	/// <summary>
	/// A new PasteMgr is built on each call, using the shared manip and geom.
	/// </summary>
	public virtual ExecuteCmd paste(ELState els, convertschema.ClipboardDataToPaste data, SelectedRemapperArray remapper)
	{
		ExecuteCmd mem = new PasteMgr(this.manip, this.geom).paste(this.schema, els, data, remapper);
		return mem;
	}
	public virtual ExecuteCmd processCaretMove(ELState state, CaretMove move)
	{
		ExecuteCmd mem = new CaretMoveMgr(this.geom).move(state, move);
		return mem;
	}
	/// <summary>
	/// These build a fresh KeyEventLogic over the same manip instead of using keyLogic.
	/// </summary>
	public virtual ExecuteCmd processParElem(ELState els, ParElem elem)
	{
		ExecuteCmd mem = new KeyEventLogic(this.manip).insertParElem(this.schema, els, elem);
		return mem;
	}
	public virtual ExecuteCmd processDelete(ELState els)
	{
		ExecuteCmd mem = new KeyEventLogic(this.manip).processDeleteKey(this.schema, els);
		return mem;
	}
	public virtual ExecuteCmd processBackspace(ELState els)
	{
		ExecuteCmd mem = new KeyEventLogic(this.manip).processBackspaceKey(this.schema, els);
		return mem;
	}
	/// <summary>
	/// A caret alone has no range to put a conditional selection on, so the result is an empty
	/// command with nothing sent.
	/// </summary>
	public virtual ExecuteCmd createCondSel(ELState els, UFNames ufNames, string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCells)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem;
		if (curSel.isCaret())
		{
			mem = ExecuteCmd.create(LogicCmds.EMPTY, null);
		}
		else
		{
			mem = reportLogic.createCondSel(els, ufNames, title, expr, smod, curSel, gridCells);
		}
		return mem;
	}
	/// <summary>
	/// The modifier at ix and ixx within the current selection is turned into a caret position, and
	/// the view selects it locally. The document is not changed.
	/// </summary>
	public virtual ExecuteCmd selectCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		RSSel newSel = ManipFactory.create().getContentModifiersManip().getModifierSelection(els.getState().getReport(), ContentSelPtr.create(ix, ixx, curSel));
		CaretPos caretPos = new Selections(this.geom).getCaretPos(ELStateHelper.getReportWithData(els), newSel);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSelectCondSel(caretPos)), null);
		return mem;
	}
	public virtual ExecuteCmd removeCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.removeCondSel(els, curSel, ix, ixx);
		return mem;
	}
	public virtual ExecuteCmd moveUpCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.moveUpCondSel(els, curSel, ix, ixx);
		return mem;
	}
	public virtual ExecuteCmd moveDownCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.moveDownCondSel(els, curSel, ix, ixx);
		return mem;
	}
	public virtual ExecuteCmd changeCondSel(ELState els, UFNames ufNames, int ix, int ixx, CondSelModifierInfo mod)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.changeCondSel(els, ufNames, curSel, ix, ixx, mod);
		return mem;
	}
	public virtual ExecuteCmd gotoDownCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.gotoDownCondSel(els, curSel, ix, ixx);
		return mem;
	}
	public virtual ExecuteCmd setODDLParams(ELState els, EntityParamChangesDict qparams, ValueParamChangesDict vparams)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetQueryParams(els.getUserId(), qparams, vparams)));
		return mem;
	}
	public virtual ExecuteCmd removeODDLParams(ELState els, ODDLParamKeys value)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemoveOddlParams(els.getUserId(), value)));
		return mem;
	}
	/// <summary>
	/// Both changes go as one combined report command. The query parameters are set before the
	/// prompting settings.
	/// </summary>
	public virtual ExecuteCmd updatePromptingSettings(ELState els, EntityParamChangesDict qparams, ValueParamChangesDict vparams, PromptChangesDict prompts)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCombine(ReportCmd.mkSetQueryParams(els.getUserId(), qparams, vparams), ReportCmd.mkUpdatePromptingSettings(els.getUserId(), prompts))));
		return mem;
	}
	public virtual ExecuteCmd defaultSort(ELState els, bool ascending, UFNames ufNames)
	{
		ExecuteCmd mem = reportLogic.defaultSort(els, ascending, ufNames);
		return mem;
	}
	public virtual ExecuteCmd changeBaseRefOrderExpr(ELState els, UFNames ufNames, SortOrderText order)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefSortOrder(els.getUserId(), this.schema, order, ufNames)));
		return mem;
	}
	public virtual ExecuteCmd changeBaseRefFilterExpr(ELState els, UFNames ufNames, FilterExpr filter)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefFilterExpr(els.getUserId(), FilterHelper.convertFilterExpr(filter))));
		return mem;
	}
	public virtual ExecuteCmd changeBaseRefGroupByExpr(ELState els, GroupByExpr gbExpr)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefGroupByExpr(els.getUserId(), gbExpr)));
		return mem;
	}
	public virtual ExecuteCmd insertAnchor(ELState els, RSAnchorData specElem)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertAnchor(els.getUserId(), specElem, insertFont, this.schema)));
		return mem;
	}
	public virtual ExecuteCmd editAnchor(ELState els, RSAnchorData specElem)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkEditAnchor(els.getUserId(), specElem, insertFont, this.schema)));
		return mem;
	}
	public virtual ExecuteCmd insertImage(ELState els, RS.@base.RSImage image)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertImage(els.getUserId(), this.schema, image, insertFont)));
		return mem;
	}
	/// <summary>
	/// Clears walk, drag, dragged content, clipboard and autoscroll, with autoscroll stopped at
	/// location 0,0. Geometry is recomputed last, so it is built from the cleared state. The result
	/// is applied locally as a whole state.
	/// </summary>
	public virtual ExecuteCmd resetState(ELState els)
	{
		els = els.setWalk(WalkState.createInitial());
		els = els.setDrag(DragState.createNormal());
		els = els.setDraggedContent(RSClipboard.createEmpty());
		els = els.setClipboard(RSClipboard.createEmpty());
		els = els.setAutoscroll(AutoScroll.create(AutoScrollRunning.createStopped(), Loc.create(0L, 0L, 0)));
		els = upd.updateGeomDoc(els);
		LogicCmd i = LogicCmd.createResetState(els);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(i), null);
		return mem;
	}
	public virtual ExecuteCmd showHeader(ELState els)
	{
		ExecuteCmd mem = reportLogic.showHeader(els);
		return mem;
	}
	public virtual ExecuteCmd showFooter(ELState els)
	{
		ExecuteCmd mem = reportLogic.showFooter(els);
		return mem;
	}
	public virtual ExecuteCmd showHideLastPageFooter(ELState els)
	{
		ExecuteCmd mem = reportLogic.showHideLastPageFooter(els);
		return mem;
	}
	public virtual ExecuteCmd showHideFirstPageHeader(ELState els)
	{
		ExecuteCmd mem = reportLogic.showHideFirstPageHeader(els);
		return mem;
	}
	public virtual ExecuteCmd removePageFooter(ELState els)
	{
		ExecuteCmd mem = reportLogic.removePageFooter(els);
		return mem;
	}
	public virtual ExecuteCmd removePageHeader(ELState els)
	{
		ExecuteCmd mem = reportLogic.removePageHeader(els);
		return mem;
	}
	public virtual ExecuteCmd removeFooter(ELState els)
	{
		ExecuteCmd mem = reportLogic.removeFooter(els);
		return mem;
	}
	public virtual ExecuteCmd removeHeader(ELState els)
	{
		ExecuteCmd mem = reportLogic.removeHeader(els);
		return mem;
	}
	public virtual ExecuteCmd showPageFooter(ELState els)
	{
		ExecuteCmd mem = reportLogic.showPageFooter(els);
		return mem;
	}
	public virtual ExecuteCmd setGridHeadersFooters(ELState els, HeaderFooterModify hf)
	{
		ExecuteCmd mem = reportLogic.setGridHeadersFooters(els, hf);
		return mem;
	}
	public virtual ExecuteCmd addExpr(ELState els, AdvExprKind kind)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.addExpr(els, kind, insertFont);
		return mem;
	}
	public virtual ExecuteCmd groupByExprs(ELState els)
	{
		ExecuteCmd mem = reportLogic.groupByExprs(els);
		return mem;
	}
	public virtual ExecuteCmd groupByEntity(ELState els)
	{
		ExecuteCmd mem = reportLogic.groupByEntity(els);
		return mem;
	}
	public virtual ExecuteCmd groupByMultipleItems(ELState els, GroupByExpr gbExpr)
	{
		ExecuteCmd mem = reportLogic.groupByMultipleItems(els, gbExpr);
		return mem;
	}
	public virtual ExecuteCmd ungroup(ELState els)
	{
		ExecuteCmd mem = reportLogic.ungroup(els);
		return mem;
	}
	public virtual ExecuteCmd addGroupItemByExpr(ELState els)
	{
		ExecuteCmd mem = reportLogic.addGroupItemByExpr(els);
		return mem;
	}
	public virtual ExecuteCmd addGroupItemByEntity(ELState els)
	{
		ExecuteCmd mem = reportLogic.addGroupItemByEntity(els);
		return mem;
	}
	public virtual ExecuteCmd removeGroupItem(ELState els)
	{
		ExecuteCmd mem = reportLogic.removeGroupItem(els);
		return mem;
	}
	public virtual ExecuteCmd showPageHeader(ELState els)
	{
		ExecuteCmd mem = reportLogic.showPageHeader(els);
		return mem;
	}
	public virtual ExecuteCmd changeHTabSettings(ELState state, HTabSettingsModify tabSettings)
	{
		ExecuteCmd mem = styleLogic.changeHTabSettings(state, tabSettings);
		return mem;
	}
	public virtual ExecuteCmd changeParSettings(ELState state, ParSettingsModify parSettings)
	{
		ExecuteCmd mem = styleLogic.changeParSettings(state, parSettings);
		return mem;
	}
	public virtual ExecuteCmd insertHTabPos(ELState state, RSHTabPos tabPos)
	{
		ExecuteCmd mem = styleLogic.insertHTabPos(state, tabPos);
		return mem;
	}
	public virtual ExecuteCmd removeHTabPos(ELState state, long logPxValue)
	{
		ExecuteCmd mem = styleLogic.removeHTabPos(state, logPxValue);
		return mem;
	}
	/// <summary>
	/// Not found yields an empty command. Found sends the match as the new caret and asks the view
	/// to scroll to it. Any other result throws.
	/// </summary>
	public virtual ExecuteCmd find(ELState els, SearchParams value)
	{
		LogicCmds cmds = LogicCmds.EMPTY;
		SearchResult searchRes = this.geom.find(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els), value.getText(), value.getDirFwd(), value.getCaseSens(), value.getSearchInData());
		ExecuteCmd mem;
		if (searchRes.isNotFound())
		{
			mem = ExecuteCmd.create(cmds, null);
		}
		else if (searchRes.isFound())
		{
			mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetGoToCaret(true)), RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), searchRes.asFound())));
		}
		else
		{
			throw ocean.common.Err.errM(searchRes);
		}
		return mem;
	}
	public virtual ExecuteCmd setViewportWindow(ELState els, ViewportWindow vWind)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetViewportWindow(vWind)), null);
		return mem;
	}
	public virtual ExecuteCmd expandOuter(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkExpandOuter(els.getUserId(), this.schema)));
		return mem;
	}
	public virtual ExecuteCmd expandInner(ELState els)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkExpandInner(els.getUserId(), this.schema)));
		return mem;
	}
	public virtual ExecuteCmd changeHeaderFooterStyle(ELState els, HeaderFooterStyle style)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeHeaderFooterStyle(els.getUserId(), style)));
		return mem;
	}
	public virtual ExecuteCmd changePageSize(ELState els, PageDim dim)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangePageSize(els.getUserId(), dim)));
		return mem;
	}
	public virtual ExecuteCmd toogleBreakGridRows(ELState els)
	{
		ExecuteCmd mem = reportLogic.toogleBreakGridRows(els);
		return mem;
	}
	public virtual ExecuteCmd applyTableGridCellMarginModify(ELState els, MarginModify marginMod)
	{
		ExecuteCmd mem = reportLogic.applyTableGridCellMarginModify(els, marginMod);
		return mem;
	}
	public virtual ExecuteCmd changeTableGridColsWidth(ELState els, RSColsWidth colsWidth)
	{
		ExecuteCmd mem = reportLogic.changeTableGridColsWidth(els, colsWidth);
		return mem;
	}
	public virtual ExecuteCmd changePageSetup(ELState els, PageSetup setup)
	{
		ExecuteCmd mem = reportLogic.changePageSetup(els, setup);
		return mem;
	}
	public virtual ExecuteCmd changeChartIntoGrid(ELState els)
	{
		ExecuteCmd mem = reportLogic.changeChartIntoGrid(els);
		return mem;
	}
	public virtual ExecuteCmd changeGridIntoChart(ELState els, ChartDesc desc)
	{
		ExecuteCmd mem = reportLogic.changeGridIntoChart(els, desc);
		return mem;
	}
	public virtual ExecuteCmd createRptLink(ELState els, UFNames ufNames, string title, RptLinkDest linkDest)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		ExecuteCmd mem = reportLogic.createRptLink(els, this.schema, ufNames, title, curSel, linkDest);
		return mem;
	}
	/// <summary>
	/// Both indices are read against the current selection, so they are only valid while that
	/// selection is current.
	/// </summary>
	private ContentSelPtr getContentSelPtr(ELState els, int indexInContent, int indexContentsPath)
	{
		RSSel sel = styleLogic.getCurSel(els);
		ContentSelPtr mem = ContentSelPtr.create(indexInContent, indexContentsPath, sel);
		return mem;
	}
	/// <summary>
	/// The link at the indices is selected locally. The selected link keeps the caret position and
	/// both indices.
	/// </summary>
	public virtual ExecuteCmd selectRptLink(ELState els, int indexInContent, int indexContentsPath)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		RSSel newSel = ManipFactory.create().getRptLinksManip().getLinkSelection(els.getState().getReport(), cselPtr);
		CaretPos caretPos = new Selections(this.geom).getCaretPos(ELStateHelper.getReportWithData(els), newSel);
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSelectRptLink(SelectedLink.create(caretPos, indexContentsPath, indexInContent))), null);
		return mem;
	}
	public virtual ExecuteCmd removeRptLink(ELState els, int indexInContent, int indexContentsPath)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		ExecuteCmd mem = reportLogic.removeRptLink(els, cselPtr);
		return mem;
	}
	/// <summary>
	/// The false flag is fixed for every cut made here.
	/// </summary>
	public virtual ExecuteCmd cut(ELState state)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(state.getUserId(), this.schema, false)));
		return mem;
	}
	public virtual ExecuteCmd addExpression(ELState state, UFNames enhancedUFNames, string expr, string id)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		ExecuteCmd mem = reportLogic.insertExpr(state, enhancedUFNames, expr, id, style);
		return mem;
	}
	/// <summary>
	/// Turns the page alignment into a text alignment in the inserted style. Any alignment other
	/// than left, right or center throws before anything is inserted.
	/// </summary>
	public virtual ExecuteCmd doInsertPageNumberProc(ELState state, PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		RSTextAlign textAlign;
		if (pageAlign.isLeft())
		{
			textAlign = RSTextAlign.createLeft();
		}
		else if (pageAlign.isRight())
		{
			textAlign = RSTextAlign.createRight();
		}
		else if (pageAlign.isCenter())
		{
			textAlign = RSTextAlign.createCenter();
		}
		else
		{
			throw ocean.common.Err.errM(pageAlign);
		}
		style = style.setTextAlign(textAlign);
		ExecuteCmd mem = reportLogic.insertPageNumber(state, headerOrFooter, pageAlign, genrap.manip.intf.types.FirstLastInsertPgNr.create(firstLastPgNr.getFirst(), firstLastPgNr.getLast()), style);
		return mem;
	}
	/// <summary>
	/// The scale is passed on as its horizontal and vertical sizes.
	/// </summary>
	public virtual ExecuteCmd setImageScale(ELState els, ImageScale scale)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetImageScale(els.getUserId(), ManipImageScale.create(scale.getHorizontalSize(), scale.getVerticalSize()))));
		return mem;
	}
	/// <summary>
	/// tryGetTitle and tryGetDest are passed through as they are, so the link modifier carries
	/// whichever of them the caller set.
	/// </summary>
	public virtual ExecuteCmd modifyRptLink(ELState els, UFNames ufNames, int indexInContent, int indexContentsPath, LinkModifier linkModifier)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		ManipLinkModifier mod = ManipLinkModifier.create(cselPtr, linkModifier.tryGetTitle(), linkModifier.tryGetDest());
		ExecuteCmd mem = reportLogic.modifyRptLink(els, this.schema, ufNames, mod);
		return mem;
	}
	/// <summary>
	/// Local only: the context menu is closed at the given point.
	/// </summary>
	public virtual ExecuteCmd contextMenuClosed(ELState state, Pnt value)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createCloseContextMenu(value)), null);
		return mem;
	}
	public virtual ExecuteCmd setVisualFlags(ELState els, config.VisualFlags vf)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetVisualFlags(vf)), null);
		return mem;
	}
	public virtual ExecuteCmd insertConstDate(string date, ELState state, UFNames enhancedUFNames)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		ExecuteCmd mem = reportLogic.insertConstDate(date, state, enhancedUFNames, style);
		return mem;
	}
	public virtual ExecuteCmd changeRowHeight(ELState state, RSRowsHeight height)
	{
		ExecuteCmd mem = reportLogic.changeRowHeight(state, height);
		return mem;
	}
	public virtual ExecuteCmd replaceGridWithExpr(ELState els, AdvExprKind kind)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.replaceGridWithExpr(els, kind, insertFont);
		return mem;
	}
	public virtual ExecuteCmd expandAggregation(ELState els, UFSchema ufs)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		ExecuteCmd mem = reportLogic.expandAggregation(els, ufs, insertFont);
		return mem;
	}
	public virtual ExecuteCmd stratification(ELState els, Stratification strat)
	{
		ExecuteCmd mem = reportLogic.startification(els, strat);
		return mem;
	}
	public virtual ExecuteCmd stratificationDate(ELState els, StratificationDate strat)
	{
		ExecuteCmd mem = reportLogic.startificationDate(els, strat);
		return mem;
	}
	public virtual ExecuteCmd detectGap(GapDetectionSetup setup, string expr, ELState state, UFNames enhancedUFNames)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		ExecuteCmd mem = reportLogic.detectGap(setup, expr, state, enhancedUFNames, style);
		return mem;
	}
	public virtual ExecuteCmd detectDuplicate(ELState state, GroupByExpr duplicateExpr)
	{
		ExecuteCmd mem = reportLogic.detectDuplicate(state, duplicateExpr);
		return mem;
	}
	public virtual ExecuteCmd selectExpression(ELState els, string id)
	{
		ExecuteCmd mem = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetGoToCaret(true)), RemoteCmd.createReportCmd(ReportCmd.mkSelectExpr(els.getUserId(), id)));
		return mem;
	}
	public virtual ExecuteCmd benfordAnalysis(BenfordOptions benfordOptions, ELState state)
	{
		ExecuteCmd mem = reportLogic.benfordAnalysis(benfordOptions, state);
		return mem;
	}
	public virtual ExecuteCmd insertInitReport(ELState els, UFNames ufn, InitReport initReport)
	{
		NewElemStyle insertStyle = StyleUtils.extractNewElemStyle(els.getStyle());
		ExecuteCmd mem = reportLogic.insertInitReport(els, ufn, initReport, insertStyle);
		return mem;
	}
}
} //~namespace genrap.logic.impl
