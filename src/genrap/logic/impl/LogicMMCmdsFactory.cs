/*
 * Turns editor actions into commands. Each public method takes the current editor state (ELState)
 * and returns an ExecuteCmd, which pairs a list of local LogicCmds with an optional RemoteCmd.
 * Many methods hand the work to keyboard, mouse, style or report logic objects. The constructor
 * builds these over one shared Geom and one shared ManipInfo. Other methods build the commands
 * themselves: view toggles, drag and autoscroll produce only local commands with a null remote
 * part. Document changes go out as a ReportCmd tagged with the user id read from the state,
 * usually with an empty local list.
 */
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
/// Can only be built through createMM because the constructor is private. All fields are set once
/// at construction and never reassigned, so the instance holds no per-action state; everything that
/// changes arrives in the ELState argument of each call.
/// </summary>
public class LogicMMCmdsFactory
{
	/// <summary>
	/// Geometry engine built from the converted font metrics. It is passed to manip, upd,
	/// mouseLogic and the Selections given to reportLogic, and is used directly by find and for
	/// caret positions.
	/// </summary>
	private readonly Geom geom;

	/// <summary>
	/// Entity-relationship schema handed to key and mouse handling, paste, report logic and several
	/// ReportCmd builders that need it.
	/// </summary>
	private readonly ERSchema schema;

	/// <summary>
	/// Manipulation engine paired with geom; every helper logic object receives this same instance,
	/// and it supplies the insert font for new elements.
	/// </summary>
	private readonly ManipInfo manip;

	/// <summary>
	/// Used only by resetState to recompute the geometry document of the cleared state.
	/// </summary>
	private readonly Updating upd;

	private readonly KeyEventLogic keyLogic;

	private readonly MouseEventLogic mouseLogic;

	private readonly StyleLogic styleLogic;

	private readonly ReportLogic reportLogic;
	/// <summary>
	/// Single entry point for creating the factory; it forwards its arguments unchanged to the
	/// private constructor.
	/// </summary>
	public static LogicMMCmdsFactory createMM(FontMS fontms, ERSchema schema, UFNames ufNames)
	{
		return new LogicMMCmdsFactory(fontms, schema, ufNames);
	}
	/// <summary>
	/// Fields are built in dependency order: geom first, then manip (which takes geom), then the
	/// helpers that take manip and geom. Moving a line above the one that sets what it reads would
	/// hand it an unset field.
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
	public virtual ExecuteCmd processKey(ELState els, string text)
	{
		return keyLogic.processKey(this.schema, els, text);
	}
	public virtual ExecuteCmd processMouse(ELState els, ELMouseEvent evt)
	{
		return mouseLogic.processMouse(this.schema, els, evt);
	}
	/// <summary>
	/// Starting and stopping autoscroll change only the local view, so the remote part is null.
	/// </summary>
	public virtual ExecuteCmd startAutoScroll()
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createStartAutoScroll()), null);
	}
	public virtual ExecuteCmd stopAutoScroll()
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createStopAutoScroll()), null);
	}
	/// <summary>
	/// The location command is put in the list first and the list is handed to autoScrollDrag,
	/// which builds the final result from it together with the drag handling for that location.
	/// </summary>
	public virtual ExecuteCmd setAutoScrollLocation(Loc location, ELState els)
	{
		LogicCmds cmds = LogicCmds.EMPTY.add(LogicCmd.createSetAutoScrollLocation(location));
		return mouseLogic.autoScrollDrag(els, location, cmds);
	}
	/// <summary>
	/// Cancelling a drag restores the arrow cursor and the normal drag state as two local commands,
	/// in that order; nothing is sent remotely.
	/// </summary>
	public virtual ExecuteCmd mouseDraggedCancel()
	{
		LogicCmds cmds = LogicCmds.EMPTY;
		cmds = cmds.add(LogicCmd.createSetMouseCursor(MouseCursor.createArrow()));
		cmds = cmds.add(LogicCmd.createSetDrag(DragState.createNormal()));
		return ExecuteCmd.create(cmds, null);
	}
	public virtual ExecuteCmd mouseDroppedOutside(ELState els, bool deleteSel)
	{
		return mouseLogic.mouseDroppedOutside(this.schema, els, deleteSel);
	}
	public virtual ExecuteCmd externalDrag(ELState els, Loc loc, RSClipboard clipboard, bool realExternal)
	{
		return mouseLogic.externalDrag(els, loc, clipboard, realExternal);
	}
	public virtual ExecuteCmd externalDragCancel(ELState els)
	{
		return mouseLogic.externalDragCancel(els);
	}
	public virtual ExecuteCmd externalDragStop(ELState els, Loc loc, RSClipboard clipboard, SelectedRemapperArray remapper, bool realExternal, bool forcePasteAtPlace)
	{
		return mouseLogic.externalDragStop(this.schema, els, loc, clipboard, remapper, realExternal, forcePasteAtPlace);
	}
	public virtual ExecuteCmd modifyFont(ELState els, StyleModify mod)
	{
		return styleLogic.modifyStyle(els, mod);
	}
	public virtual ExecuteCmd modifyBorder(ELState els, BorderModify mod)
	{
		return styleLogic.modifyBorder(els, mod);
	}
	public virtual ExecuteCmd modifyBackgroundStyle(ELState els, BackgroundStyle mod)
	{
		return styleLogic.modifyBackgroundStyle(els, mod);
	}
	public virtual ExecuteCmd changeBorderLine(ELState els, BorderLineModify line)
	{
		return styleLogic.changeBorderLine(els, line);
	}
	public virtual ExecuteCmd changeHAlign(ELState els, RSHAlign align)
	{
		return styleLogic.changeHAlign(els, align);
	}
	/// <summary>
	/// Margins are not routed through styleLogic but through changeDocMargin, so they become a
	/// document-margin report command rather than a style change.
	/// </summary>
	public virtual ExecuteCmd changeMargins(ELState els, MarginModify margin)
	{
		return this.changeDocMargin(els, margin);
	}
	public virtual ExecuteCmd changeTextAlign(ELState els, RSTextAlign align)
	{
		return styleLogic.changeTextAlign(els, align);
	}
	public virtual ExecuteCmd changeParDirection(ELState els, RSDirection dir)
	{
		return styleLogic.changeParDirection(els, dir);
	}
	public virtual ExecuteCmd changeVAlign(ELState state, RSVAlign align)
	{
		return styleLogic.changeVAlign(state, align);
	}
	public virtual ExecuteCmd toggleBorder(ELState state, BorderQualifier border)
	{
		return styleLogic.toggleBorder(state, border);
	}
	/// <summary>
	/// Computes the caret that spans the whole report for the current element kind.
	/// SetGoToCaret(false) is sent locally, unlike find, which sends true, while the new caret
	/// position is sent as a remote command for this user.
	/// </summary>
	public virtual ExecuteCmd selectAll(ELState els)
	{
		CaretPos newCaretPos = GeomFactory.createCaretUtils().getSelectAllCaretPos(ELStateHelper.getReportWithData(els), ELStateHelper.getReportElemKind(els));
		LogicCmds cmds = LogicCmds.EMPTY;
		cmds = cmds.add(LogicCmd.createSetGoToCaret(false));
		return ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkSetCaretPos(els.getUserId(), newCaretPos)));
	}
	public virtual ExecuteCmd toggleShowSpecialSigns(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowSpecialSigns()), null);
	}
	public virtual ExecuteCmd toggleShowAllVariables(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowAllVariables()), null);
	}
	public virtual ExecuteCmd toggleShowTableLines(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowTableLines()), null);
	}
	public virtual ExecuteCmd toggleShowFormulas(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createToggleShowFormulas()), null);
	}
	/// <summary>
	/// Acts as a switch: if header or footer editing is active it sends the stop command, otherwise
	/// it starts editing in the header.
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
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(reportCmd));
	}
	/// <summary>
	/// Starting header mode needs the caret's page, the total page count and the caret position,
	/// all read from the state at the time of the call.
	/// </summary>
	private static ReportCmd createStartEditHeadersMode(ELState els, HeaderOrFooter dest)
	{
		int page = els.getCaretState().getRcs().getPage();
		int pages = ELStateHelper.getPagesCount(els);
		CaretPos caretPos = ELStateHelper.getCaretPos(els);
		return ReportCmd.mkStartEditHeadersMode(els.getUserId(), page, pages, dest, caretPos);
	}
	public virtual ExecuteCmd changeSpecialHeaders(ELState els, SpecialHeadersPresence headersPresence)
	{
		return reportLogic.changeSpecialHeaders(els, headersPresence);
	}
	public virtual ExecuteCmd downFontSize(ELState els)
	{
		return styleLogic.downFontSize(els);
	}
	public virtual ExecuteCmd upFontSize(ELState els)
	{
		return styleLogic.upFontSize(els);
	}
	public virtual ExecuteCmd toggleBold(ELState els)
	{
		return styleLogic.toggleBold(els);
	}
	public virtual ExecuteCmd toggleItalic(ELState els)
	{
		return styleLogic.toggleItalic(els);
	}
	public virtual ExecuteCmd toggleUnderline(ELState els)
	{
		return styleLogic.toggleUnderline(els);
	}
	public virtual ExecuteCmd createTable(ELState els, int columns, int rows)
	{
		return reportLogic.createTable(els, columns, rows);
	}
	public virtual ExecuteCmd createChart(ELState els, UFNames ufn, ChartDesc chart)
	{
		return reportLogic.createChart(els, ufn, chart);
	}
	public virtual ExecuteCmd editChart(ELState els, UFNames ufn, ChartDesc chart)
	{
		return reportLogic.editChart(els, ufn, chart);
	}
	public virtual ExecuteCmd changeChartElemStyle(ELState els, UFNames ufn, ChartStyleModify chartModify)
	{
		return reportLogic.changeChartElemStyle(els, ufn, chartModify);
	}
	public virtual ExecuteCmd deleteChartElem(ELState els, UFNames ufn, ChartElemPtr chartElemPtr)
	{
		return reportLogic.deleteChartElem(els, ufn, chartElemPtr);
	}
	/// <summary>
	/// Barcode insert and edit take the new element's style from manip's insert font. Other inserts
	/// below extract it from the state's style with StyleUtils; each method keeps its own source.
	/// </summary>
	public virtual ExecuteCmd insertBarcode(ELState els, UFNames ufn, BarcodeDesc barcode)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.insertBarcode(els, ufn, barcode, insertFont);
	}
	public virtual ExecuteCmd editBarcode(ELState els, UFNames ufn, BarcodeDesc barcode)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.editBarcode(els, ufn, barcode, insertFont);
	}
	public virtual ExecuteCmd changeExprIntoBarcode(ELState els, UFNames ufn, string expr)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.changeBarcodeIntoExpr(els, ufn, expr, insertFont);
	}
	public virtual ExecuteCmd insertRow(ELState els, bool isInsertedUnder)
	{
		return reportLogic.insertRow(els, isInsertedUnder);
	}
	public virtual ExecuteCmd insertCol(ELState els, bool isInsertedAfter)
	{
		return reportLogic.insertCol(els, isInsertedAfter);
	}
	public virtual ExecuteCmd splitCell(ELState els, int rows, int cols)
	{
		return reportLogic.splitCell(els, rows, cols);
	}
	public virtual ExecuteCmd mergeCells(ELState els)
	{
		return reportLogic.mergeCells(els);
	}
	public virtual ExecuteCmd insertDetailsRow(ELState els)
	{
		return reportLogic.insertDetailsRow(els);
	}
	/// <summary>
	/// Wraps a single-side length into a MarginModify and sends it the same way as changeMargins.
	/// </summary>
	public virtual ExecuteCmd setDocMargin(ELState els, MarginSide side, RS.@base.Length value)
	{
		return this.changeDocMargin(els, LogicMMCmdsFactory.mkMarginModify(side, value));
	}
	/// <summary>
	/// Starts with all four sides null and fills in only the side that matches. For example, side
	/// left with value L gives left = L and right, top and bottom still null. A side that passes
	/// none of the four checks yields a modify with every side null.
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
		return marginMod;
	}
	/// <summary>
	/// Produces no local commands; the whole change is one remote report command tagged with the
	/// user id.
	/// </summary>
	private ExecuteCmd changeDocMargin(ELState els, MarginModify mod)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeDocMargin(els.getUserId(), mod)));
	}
	/// <summary>
	/// Undo and redo are purely remote requests identified by the user id.
	/// </summary>
	public virtual ExecuteCmd undo(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createUndo(els.getUserId()));
	}
	public virtual ExecuteCmd redo(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createRedo(els.getUserId()));
	}
	/// <summary>
	/// New tree data is applied locally only, through a SetData command.
	/// </summary>
	public virtual ExecuteCmd updateData(ELState els, LimitedTreeData data)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetData(data)), null);
	}
	/// <summary>
	/// An empty baseExprId means there is no existing expression, so the text is inserted as a new
	/// one styled from the state's current style. Any other id changes that existing expression and
	/// may give it newExprId.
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
	/// <summary>
	/// The format arrives in the UFN type and is mapped to the report-schema ExprFormat before the
	/// remote command is built.
	/// </summary>
	public virtual ExecuteCmd changeExpressionFormat(ELState els, genrap.ufn.intf.types.ExprFormat exprf)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeExprFormat(els.getUserId(), ExprFormatUFNToRSMapper.convert(exprf))));
	}
	/// <summary>
	/// A fresh PasteMgr is built per call over the shared manip and geom, so no paste state
	/// survives between calls.
	/// </summary>
	public virtual ExecuteCmd paste(ELState els, convertschema.ClipboardDataToPaste data, SelectedRemapperArray remapper)
	{
		return new PasteMgr(this.manip, this.geom).paste(this.schema, els, data, remapper);
	}
	/// <summary>
	/// Caret movement is computed by a new CaretMoveMgr each time, using only geom and the given
	/// state.
	/// </summary>
	public virtual ExecuteCmd processCaretMove(ELState state, CaretMove move)
	{
		return new CaretMoveMgr(this.geom).move(state, move);
	}
	/// <summary>
	/// These three build a new KeyEventLogic over the shared manip instead of using keyLogic; both
	/// operate on the same manip.
	/// </summary>
	public virtual ExecuteCmd processParElem(ELState els, ParElem elem)
	{
		return new KeyEventLogic(this.manip).insertParElem(this.schema, els, elem);
	}
	public virtual ExecuteCmd processDelete(ELState els)
	{
		return new KeyEventLogic(this.manip).processDeleteKey(this.schema, els);
	}
	public virtual ExecuteCmd processBackspace(ELState els)
	{
		return new KeyEventLogic(this.manip).processBackspaceKey(this.schema, els);
	}
	/// <summary>
	/// A bare caret means nothing is selected, so an ExecuteCmd with no commands at all is
	/// returned. Otherwise the current selection is passed on so the conditional style applies to
	/// it.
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
	/// The two indices plus the current selection form a ContentSelPtr. The modifiers manip
	/// resolves it to the selection the modifier covers in the report, that selection is turned
	/// into a caret position, and the result is sent only as a local SelectCondSel.
	/// </summary>
	public virtual ExecuteCmd selectCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		RSSel newSel = ManipFactory.create().getContentModifiersManip().getModifierSelection(els.getState().getReport(), ContentSelPtr.create(ix, ixx, curSel));
		CaretPos caretPos = new Selections(this.geom).getCaretPos(ELStateHelper.getReportWithData(els), newSel);
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSelectCondSel(caretPos)), null);
	}
	/// <summary>
	/// Removing, moving and changing conditional selections all follow one pattern: read the
	/// current selection from styleLogic and pass it with the two indices to reportLogic.
	/// </summary>
	public virtual ExecuteCmd removeCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.removeCondSel(els, curSel, ix, ixx);
	}
	public virtual ExecuteCmd moveUpCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.moveUpCondSel(els, curSel, ix, ixx);
	}
	public virtual ExecuteCmd moveDownCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.moveDownCondSel(els, curSel, ix, ixx);
	}
	public virtual ExecuteCmd changeCondSel(ELState els, UFNames ufNames, int ix, int ixx, CondSelModifierInfo mod)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.changeCondSel(els, ufNames, curSel, ix, ixx, mod);
	}
	public virtual ExecuteCmd gotoDownCondSel(ELState els, int ix, int ixx)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.gotoDownCondSel(els, curSel, ix, ixx);
	}
	/// <summary>
	/// Query and value parameter changes are sent as one remote report command.
	/// </summary>
	public virtual ExecuteCmd setODDLParams(ELState els, EntityParamChangesDict qparams, ValueParamChangesDict vparams)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetQueryParams(els.getUserId(), qparams, vparams)));
	}
	public virtual ExecuteCmd removeODDLParams(ELState els, ODDLParamKeys value)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkRemoveOddlParams(els.getUserId(), value)));
	}
	/// <summary>
	/// The query parameter update and the prompting update are combined into one report command so
	/// both travel in a single remote command, parameters first.
	/// </summary>
	public virtual ExecuteCmd updatePromptingSettings(ELState els, EntityParamChangesDict qparams, ValueParamChangesDict vparams, PromptChangesDict prompts)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCombine(ReportCmd.mkSetQueryParams(els.getUserId(), qparams, vparams), ReportCmd.mkUpdatePromptingSettings(els.getUserId(), prompts))));
	}
	public virtual ExecuteCmd defaultSort(ELState els, bool ascending, UFNames ufNames)
	{
		return reportLogic.defaultSort(els, ascending, ufNames);
	}
	/// <summary>
	/// The sort order command needs the schema and the names to resolve the ordering text.
	/// </summary>
	public virtual ExecuteCmd changeBaseRefOrderExpr(ELState els, UFNames ufNames, SortOrderText order)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefSortOrder(els.getUserId(), this.schema, order, ufNames)));
	}
	/// <summary>
	/// The filter is converted by FilterHelper before it is packed into the remote command.
	/// </summary>
	public virtual ExecuteCmd changeBaseRefFilterExpr(ELState els, UFNames ufNames, FilterExpr filter)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefFilterExpr(els.getUserId(), FilterHelper.convertFilterExpr(filter))));
	}
	public virtual ExecuteCmd changeBaseRefGroupByExpr(ELState els, GroupByExpr gbExpr)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeBaseRefGroupByExpr(els.getUserId(), gbExpr)));
	}
	/// <summary>
	/// Anchor and image insertion use the insert font from manip and send everything remotely, with
	/// no local commands.
	/// </summary>
	public virtual ExecuteCmd insertAnchor(ELState els, RSAnchorData specElem)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertAnchor(els.getUserId(), specElem, insertFont, this.schema)));
	}
	public virtual ExecuteCmd editAnchor(ELState els, RSAnchorData specElem)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkEditAnchor(els.getUserId(), specElem, insertFont, this.schema)));
	}
	public virtual ExecuteCmd insertImage(ELState els, RS.@base.RSImage image)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkInsertImage(els.getUserId(), this.schema, image, insertFont)));
	}
	/// <summary>
	/// Clears transient editor state: the walk goes back to initial, the drag to normal, the
	/// dragged content and clipboard are emptied, and autoscroll is stopped. Each setter returns a
	/// new state that is assigned back, so every later step sees the earlier changes.
	/// </summary>
	public virtual ExecuteCmd resetState(ELState els)
	{
		els = els.setWalk(WalkState.createInitial());
		els = els.setDrag(DragState.createNormal());
		els = els.setDraggedContent(RSClipboard.createEmpty());
		els = els.setClipboard(RSClipboard.createEmpty());
		els = els.setAutoscroll(AutoScroll.create(AutoScrollRunning.createStopped(), Loc.create(0L, 0L, 0)));
		// Must run after the clearing steps so the geometry document is rebuilt from the cleared
		// state; the result is carried by a single local ResetState command.
		els = upd.updateGeomDoc(els);
		LogicCmd i = LogicCmd.createResetState(els);
		return ExecuteCmd.create(LogicCmds.EMPTY.add(i), null);
	}
	public virtual ExecuteCmd showHeader(ELState els)
	{
		return reportLogic.showHeader(els);
	}
	public virtual ExecuteCmd showFooter(ELState els)
	{
		return reportLogic.showFooter(els);
	}
	public virtual ExecuteCmd showHideLastPageFooter(ELState els)
	{
		return reportLogic.showHideLastPageFooter(els);
	}
	public virtual ExecuteCmd showHideFirstPageHeader(ELState els)
	{
		return reportLogic.showHideFirstPageHeader(els);
	}
	public virtual ExecuteCmd removePageFooter(ELState els)
	{
		return reportLogic.removePageFooter(els);
	}
	public virtual ExecuteCmd removePageHeader(ELState els)
	{
		return reportLogic.removePageHeader(els);
	}
	public virtual ExecuteCmd removeFooter(ELState els)
	{
		return reportLogic.removeFooter(els);
	}
	public virtual ExecuteCmd removeHeader(ELState els)
	{
		return reportLogic.removeHeader(els);
	}
	public virtual ExecuteCmd showPageFooter(ELState els)
	{
		return reportLogic.showPageFooter(els);
	}
	public virtual ExecuteCmd setGridHeadersFooters(ELState els, HeaderFooterModify hf)
	{
		return reportLogic.setGridHeadersFooters(els, hf);
	}
	/// <summary>
	/// Advanced expressions are styled with the insert font from manip.
	/// </summary>
	public virtual ExecuteCmd addExpr(ELState els, AdvExprKind kind)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.addExpr(els, kind, insertFont);
	}
	public virtual ExecuteCmd groupByExprs(ELState els)
	{
		return reportLogic.groupByExprs(els);
	}
	public virtual ExecuteCmd groupByEntity(ELState els)
	{
		return reportLogic.groupByEntity(els);
	}
	public virtual ExecuteCmd groupByMultipleItems(ELState els, GroupByExpr gbExpr)
	{
		return reportLogic.groupByMultipleItems(els, gbExpr);
	}
	public virtual ExecuteCmd ungroup(ELState els)
	{
		return reportLogic.ungroup(els);
	}
	public virtual ExecuteCmd addGroupItemByExpr(ELState els)
	{
		return reportLogic.addGroupItemByExpr(els);
	}
	public virtual ExecuteCmd addGroupItemByEntity(ELState els)
	{
		return reportLogic.addGroupItemByEntity(els);
	}
	public virtual ExecuteCmd removeGroupItem(ELState els)
	{
		return reportLogic.removeGroupItem(els);
	}
	public virtual ExecuteCmd showPageHeader(ELState els)
	{
		return reportLogic.showPageHeader(els);
	}
	/// <summary>
	/// Tab and paragraph settings are style changes, so they go to styleLogic rather than
	/// reportLogic.
	/// </summary>
	public virtual ExecuteCmd changeHTabSettings(ELState state, HTabSettingsModify tabSettings)
	{
		return styleLogic.changeHTabSettings(state, tabSettings);
	}
	public virtual ExecuteCmd changeParSettings(ELState state, ParSettingsModify parSettings)
	{
		return styleLogic.changeParSettings(state, parSettings);
	}
	public virtual ExecuteCmd insertHTabPos(ELState state, RSHTabPos tabPos)
	{
		return styleLogic.insertHTabPos(state, tabPos);
	}
	public virtual ExecuteCmd removeHTabPos(ELState state, long logPxValue)
	{
		return styleLogic.removeHTabPos(state, logPxValue);
	}
	/// <summary>
	/// Searches the report with its data from the current caret, using the text, direction,
	/// case-sensitivity and search-in-data flags from the search parameters.
	/// </summary>
	public virtual ExecuteCmd find(ELState els, SearchParams value)
	{
		LogicCmds cmds = LogicCmds.EMPTY;
		SearchResult searchRes = this.geom.find(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els), value.getText(), value.getDirFwd(), value.getCaseSens(), value.getSearchInData());
		ExecuteCmd mem;
		// Not found gives an empty result. Found scrolls to the caret locally and sets the caret
		// to the match remotely. Any other result kind raises an error through Err.errM.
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
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetViewportWindow(vWind)), null);
	}
	/// <summary>
	/// Expanding outer or inner needs the schema and is handled entirely remotely.
	/// </summary>
	public virtual ExecuteCmd expandOuter(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkExpandOuter(els.getUserId(), this.schema)));
	}
	public virtual ExecuteCmd expandInner(ELState els)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkExpandInner(els.getUserId(), this.schema)));
	}
	public virtual ExecuteCmd changeHeaderFooterStyle(ELState els, HeaderFooterStyle style)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangeHeaderFooterStyle(els.getUserId(), style)));
	}
	public virtual ExecuteCmd changePageSize(ELState els, PageDim dim)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkChangePageSize(els.getUserId(), dim)));
	}
	public virtual ExecuteCmd toogleBreakGridRows(ELState els)
	{
		return reportLogic.toogleBreakGridRows(els);
	}
	public virtual ExecuteCmd applyTableGridCellMarginModify(ELState els, MarginModify marginMod)
	{
		return reportLogic.applyTableGridCellMarginModify(els, marginMod);
	}
	public virtual ExecuteCmd changeTableGridColsWidth(ELState els, RSColsWidth colsWidth)
	{
		return reportLogic.changeTableGridColsWidth(els, colsWidth);
	}
	public virtual ExecuteCmd changePageSetup(ELState els, PageSetup setup)
	{
		return reportLogic.changePageSetup(els, setup);
	}
	public virtual ExecuteCmd changeChartIntoGrid(ELState els)
	{
		return reportLogic.changeChartIntoGrid(els);
	}
	public virtual ExecuteCmd changeGridIntoChart(ELState els, ChartDesc desc)
	{
		return reportLogic.changeGridIntoChart(els, desc);
	}
	/// <summary>
	/// A report link is created over the current selection, which is read before delegating.
	/// </summary>
	public virtual ExecuteCmd createRptLink(ELState els, UFNames ufNames, string title, RptLinkDest linkDest)
	{
		RSSel curSel = styleLogic.getCurSel(els);
		return reportLogic.createRptLink(els, this.schema, ufNames, title, curSel, linkDest);
	}
	/// <summary>
	/// Pairs the two indices with the current selection; the select, remove and modify link methods
	/// use this pointer.
	/// </summary>
	private ContentSelPtr getContentSelPtr(ELState els, int indexInContent, int indexContentsPath)
	{
		RSSel sel = styleLogic.getCurSel(els);
		return ContentSelPtr.create(indexInContent, indexContentsPath, sel);
	}
	/// <summary>
	/// Resolves the link's selection in the report and turns it into a caret position. The
	/// SelectedLink receives the indices in path-then-content order, the reverse of this method's
	/// parameter order.
	/// </summary>
	public virtual ExecuteCmd selectRptLink(ELState els, int indexInContent, int indexContentsPath)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		RSSel newSel = ManipFactory.create().getRptLinksManip().getLinkSelection(els.getState().getReport(), cselPtr);
		CaretPos caretPos = new Selections(this.geom).getCaretPos(ELStateHelper.getReportWithData(els), newSel);
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSelectRptLink(SelectedLink.create(caretPos, indexContentsPath, indexInContent))), null);
	}
	public virtual ExecuteCmd removeRptLink(ELState els, int indexInContent, int indexContentsPath)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		return reportLogic.removeRptLink(els, cselPtr);
	}
	/// <summary>
	/// Cut is sent entirely remotely; the third argument is passed as false.
	/// </summary>
	public virtual ExecuteCmd cut(ELState state)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkCut(state.getUserId(), this.schema, false)));
	}
	/// <summary>
	/// Always inserts, unlike changeExpression, which chooses between insert and change by the base
	/// id.
	/// </summary>
	public virtual ExecuteCmd addExpression(ELState state, UFNames enhancedUFNames, string expr, string id)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		return reportLogic.insertExpr(state, enhancedUFNames, expr, id, style);
	}
	/// <summary>
	/// Maps page alignment to text alignment one to one (left to left, right to right, center to
	/// center); any other alignment raises an error. That alignment replaces the one in the
	/// extracted style.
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
		// The logic-layer first and last page flags are copied into the manip-layer type before
		// delegating.
		return reportLogic.insertPageNumber(state, headerOrFooter, pageAlign, genrap.manip.intf.types.FirstLastInsertPgNr.create(firstLastPgNr.getFirst(), firstLastPgNr.getLast()), style);
	}
	/// <summary>
	/// The scale is copied field by field into a ManipImageScale with its horizontal and vertical
	/// sizes.
	/// </summary>
	public virtual ExecuteCmd setImageScale(ELState els, ImageScale scale)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkSetImageScale(els.getUserId(), ManipImageScale.create(scale.getHorizontalSize(), scale.getVerticalSize()))));
	}
	/// <summary>
	/// Title and destination are read with tryGet and packed with the content pointer into one
	/// ManipLinkModifier.
	/// </summary>
	public virtual ExecuteCmd modifyRptLink(ELState els, UFNames ufNames, int indexInContent, int indexContentsPath, LinkModifier linkModifier)
	{
		ContentSelPtr cselPtr = this.getContentSelPtr(els, indexInContent, indexContentsPath);
		ManipLinkModifier mod = ManipLinkModifier.create(cselPtr, linkModifier.tryGetTitle(), linkModifier.tryGetDest());
		return reportLogic.modifyRptLink(els, this.schema, ufNames, mod);
	}
	/// <summary>
	/// Closing the context menu and setting visual flags only affect the local view.
	/// </summary>
	public virtual ExecuteCmd contextMenuClosed(ELState state, Pnt value)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createCloseContextMenu(value)), null);
	}
	public virtual ExecuteCmd setVisualFlags(ELState els, config.VisualFlags vf)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetVisualFlags(vf)), null);
	}
	/// <summary>
	/// Constant dates, gap detection and initial reports take their style from the state's style
	/// through StyleUtils.
	/// </summary>
	public virtual ExecuteCmd insertConstDate(string date, ELState state, UFNames enhancedUFNames)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		return reportLogic.insertConstDate(date, state, enhancedUFNames, style);
	}
	public virtual ExecuteCmd changeRowHeight(ELState state, RSRowsHeight height)
	{
		return reportLogic.changeRowHeight(state, height);
	}
	/// <summary>
	/// Replacing a grid with an expression and expanding an aggregation both use the insert font
	/// from manip.
	/// </summary>
	public virtual ExecuteCmd replaceGridWithExpr(ELState els, AdvExprKind kind)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.replaceGridWithExpr(els, kind, insertFont);
	}
	public virtual ExecuteCmd expandAggregation(ELState els, UFSchema ufs)
	{
		NewElemStyle insertFont = this.manip.getInsertFont(els);
		return reportLogic.expandAggregation(els, ufs, insertFont);
	}
	/// <summary>
	/// Both stratification kinds are handed straight to the matching reportLogic methods.
	/// </summary>
	public virtual ExecuteCmd stratification(ELState els, Stratification strat)
	{
		return reportLogic.startification(els, strat);
	}
	public virtual ExecuteCmd stratificationDate(ELState els, StratificationDate strat)
	{
		return reportLogic.startificationDate(els, strat);
	}
	public virtual ExecuteCmd detectGap(GapDetectionSetup setup, string expr, ELState state, UFNames enhancedUFNames)
	{
		NewElemStyle style = StyleUtils.extractNewElemStyle(state.getStyle());
		return reportLogic.detectGap(setup, expr, state, enhancedUFNames, style);
	}
	public virtual ExecuteCmd detectDuplicate(ELState state, GroupByExpr duplicateExpr)
	{
		return reportLogic.detectDuplicate(state, duplicateExpr);
	}
	/// <summary>
	/// Selecting an expression by id scrolls to the caret locally and asks for the selection
	/// remotely.
	/// </summary>
	public virtual ExecuteCmd selectExpression(ELState els, string id)
	{
		return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetGoToCaret(true)), RemoteCmd.createReportCmd(ReportCmd.mkSelectExpr(els.getUserId(), id)));
	}
	public virtual ExecuteCmd benfordAnalysis(BenfordOptions benfordOptions, ELState state)
	{
		return reportLogic.benfordAnalysis(benfordOptions, state);
	}
	public virtual ExecuteCmd insertInitReport(ELState els, UFNames ufn, InitReport initReport)
	{
		NewElemStyle insertStyle = StyleUtils.extractNewElemStyle(els.getStyle());
		return reportLogic.insertInitReport(els, ufn, initReport, insertStyle);
	}
}
} //~namespace genrap.logic.impl
