/*
 * Answers read-only questions about a report being edited, such as styles, selection kind,
 * grouping, tables, charts, expressions and clipboard contents, mostly by forwarding each call to
 * one sub-manipulator of the Manipulator given at construction. The constructor builds one
 * Selections helper from the Geom and hands it, with the selection sub-manipulator, to a
 * ClipboardCopy, so selection lookups and clipboard queries map carets the same way. A few members
 * add logic of their own. Boolean "can"/"is" checks turn a lookup that may return null into a
 * non-null test. Caret-only group checks go through tryAsCaret, and style queries for new text
 * start from a single caret point. The three readonly fields are the only state, and they are set
 * once in the constructor.
 */
using genrap.geom;
using genrap.geom.intf;
using genrap.geom.intf.types;
using genrap.logic.common;
using genrap.logic.intf.types;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.ufn.helpers;
using genrap.ufn.intf.types;
using ocean.common;
using AdvExprKind = genrap.manip.intf.types.AdvExprKind;
using CanSplit = genrap.manip.intf.types.CanSplit;
using ExprCorrectOption = genrap.manip.intf.types.ExprCorrectOption;

namespace genrap.logic.reportinfo
{
	public class ManipInfo
	{
		/// <summary>
		/// Supplies every sub-manipulator used below; each method fetches the one it needs through
		/// a getter on every call.
		/// </summary>
		private readonly Manipulator manip;
		/// <summary>
		/// Turns a caret position into a report selection; shared with clip, so getSel and the
		/// clipboard queries agree on what is selected.
		/// </summary>
		private readonly Selections selections;
		private readonly ClipboardCopy clip;
 
		public ManipInfo(Manipulator manip, Geom geom)
		{
			this.manip = manip;
			// Must be created before clip, because ClipboardCopy receives this same instance on
			// the next lines.
			this.selections = new Selections(geom);
			var man = manip.getSelManip();
			this.clip = new ClipboardCopy(man, selections);
		}
 
		/// <summary>
		/// Wraps the caret in a caret-only selection and passes null as the font style, so the
		/// style manipulator gets no override to merge in.
		/// </summary>
		public virtual ManipStyle getCaretFont(ReportSchema rs, RSCaret caret)
		{
			RSSel sel = RSSel.createCaret(caret);
			return this.manip.getStyleManip().getSelectionStyle(rs, sel, null);
		}
 
		public virtual RSClipboard getClipboard(ERSchema schema, ELState els)
		{
			return clip.getClipboard(schema, els);
		}
 
		public virtual ClipContextOption getClipboardDataContext(ERSchema schema, ELState els)
		{
			return clip.getClipboardDataContext(schema, els);
		}
 
		public virtual RSSel getSel(ReportWithData rd, CaretPos caret)
		{
			return selections.getSel(rd, caret);
		}
 
		public virtual bool isPointingSameChart(RSSel sel, RSChartElemPlace chartElemPtr)
		{
			return this.manip.getChartManip().isPointingSameChart(sel, chartElemPtr);
		}
 
		/// <summary>
		/// Reports the style at the start of the selection rather than across the whole range.
		/// </summary>
		public virtual ManipStyle getStyleFromSelBeg(ReportWithData rd, CaretPos caret, ManipFontStyle style)
		{
			// The range collapses to its beginning: a caret spanning 5 to 12 becomes 5 to 5, so a
			// mixed-style range yields the style at position 5.
			caret = CaretPos.create(caret.getBeg(), caret.getBeg());
			RSSel sel = selections.getSel(rd, caret);
			return this.manip.getStyleManip().getSelectionStyle(rd.getReport(), sel, style);
		}
 
		public virtual ManipStyle getSelectionStyle(ReportSchema rs, RSSel sel, ManipFontStyle style)
		{
			return this.manip.getStyleManip().getSelectionStyle(rs, sel, style);
		}
 
		public virtual ManipBorderStyle getBorderStyle(ReportSchema rs, RSSel sel, ManipFontStyle style)
		{
			// Computes the full selection style and keeps only its border part.
			return this.manip.getStyleManip().getSelectionStyle(rs, sel, style).getBorder();
		}
 
		public virtual ManipBackgroundStyle getBackgroundStyle(ReportSchema rs, RSSel sel, ManipFontStyle style)
		{
			// The possibly absent background from tryGetBackgroundStyle is passed unchanged to
			// ManipBackgroundStyle.create.
			return ManipBackgroundStyle.create(this.manip.getStyleManip().getSelectionStyle(rs, sel, style).tryGetBackgroundStyle());
		}
 
		/// <summary>
		/// Works out the style for text typed next. It reads the caret from the editor state,
		/// passes it through interpretCaretAsOrderedCaret, and takes the style at its beginning,
		/// with the editor's current style as the override. It merges that with the editor style
		/// and extracts a new-element style. Text alignment and direction set in the editor state
		/// then replace the extracted ones. The editor font is combined in last.
		/// </summary>
		public virtual NewElemStyle getInsertFont(ELState els)
		{
			CaretPos caretPo = ELStateHelper.getCaretPos(els);
			// The caret is normalized against the report data before its beginning is used, so the
			// beginning comes from the interpreted caret, not the raw one.
			caretPo = GeomFactory.createCaretUtils().interpretCaretAsOrderedCaret(ELStateHelper.getReportWithData(els), caretPo);
			RSCaret beg = caretPo.getBeg();
			RSSel rSSel = RSSel.createCaret(beg);
			ManipStyle selectionStyle = this.getSelectionStyle(els.getState().getReport(), rSSel, FontStyleHelper.convert(els.getStyle()));
			ELStyle eLStyle = StyleUtils.createCurrentElemStyle(selectionStyle, els.getStyle());
			NewElemStyle newElemStyle = StyleUtils.extractNewElemStyle(eLStyle);
			RSTextAlign rSTextAlign = els.getStyle().tryGetTextAlign();
			// Alignment replaces the extracted value only when the editor state sets one;
			// otherwise the value taken from the document style stays.
			if (rSTextAlign != null)
			{
				newElemStyle = newElemStyle.setTextAlign(rSTextAlign);
			}
			RSDirection rSDirection = els.getStyle().tryGetDirection();
			// Direction follows the same rule: it is overridden only when set.
			if (rSDirection != null)
			{
				newElemStyle = newElemStyle.setDirection(rSDirection);
			}
			// The editor state's font is combined with the assembled element style to give the
			// returned result.
			return StyleUtils.extractFontStyle(els.getStyle().getFont(), newElemStyle);
		}
 
		/// <summary>
		/// The selection manipulator builds the remappers used when the clipboard is pasted at the
		/// place; special and allowParamAdd are passed through unchanged.
		/// </summary>
		public virtual DataRemapperArray getDataRemappers(UserdefERSchema schema, ReportSchema report, RSPlace place, RSClipboard clipboard, bool special, UFNames ufn, bool allowParamAdd)
		{
			return this.manip.getSelManip().getPasteRemappers(schema, report, place, clipboard, special, ufn, allowParamAdd);
		}
 
		public virtual SortOrderOption getBaseRefOrderExpr(ReportSchema schema, RSSel sel, UFNames ufn, ERSchema er)
		{
			return this.manip.getSelManip().getBaseRefOrderExpr(schema, sel, ufn, er);
		}
 
		public virtual FilterExprOption getBaseRefFilterExpr(ReportSchema schema, RSSel sel, ERSchema er)
		{
			return this.manip.getSelManip().getBaseRefFilterExpr(schema, sel, er);
		}
 
		public virtual bool canFilter(ReportSchema rs, RSSel sel)
		{
			return this.manip.getSelManip().canFilter(rs, sel);
		}
 
		public virtual BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema schema, RSSel sel, ERSchema er)
		{
			return this.manip.getSelManip().tryGetBaseRefContextExprs(schema, sel, er);
		}
 
		/// <summary>
		/// Uses the same tryGetCurrentExpr lookup as the sort-text method below; this one returns
		/// the variable reference, not text.
		/// </summary>
		public virtual VarRef tryGetCurrentExprForFilter(ReportSchema schema, RSSel sel, ERSchema er)
		{
			return this.manip.getSelManip().tryGetCurrentExpr(schema, sel, er);
		}
 
		/// <summary>
		/// Returns null when the selection has no current expression. Otherwise it prints a
		/// reference to that variable's identifier as text.
		/// </summary>
		public virtual string tryGetCurrentExprTextForSort(ReportSchema schema, RSSel sel, ERSchema er)
		{
			VarRef varRef = this.manip.getSelManip().tryGetCurrentExpr(schema, sel, er);
			string prettyPrintExpr;
			if (varRef == null)
			{
				prettyPrintExpr = null;
			}
			else
			{
				// Only the identifier of the reference is kept; the expression printed is a bare
				// reference to it.
				ValueExpr str = ValueExpr.createExprRef(varRef.getIdent());
				// Prints in an environment that is empty in every part (env stack, query params,
				// value params, expression dictionary, user function names), so the text does not
				// depend on where the selection sits.
				prettyPrintExpr = this.manip.getExpressionManip().prettyPrintExpr(str, UFNHelpers.EMPTY_UFNAMES, ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY), er);
			}
			return prettyPrintExpr;
		}
 
		/// <summary>
		/// Reads the report from the editor state; the links are found for the selection passed in.
		/// </summary>
		public virtual RSContentLinksPath getCurrentRptLinks(ELState els, RSSel sel)
		{
			ReportSchema report = els.getState().getReport();
			return this.manip.getRptLinksManip().getCurrentLinks(report, sel);
		}
 
		public virtual DataRemapperArray getMappings(UserdefERSchema ufErSchema, RSSel curSel, ReportSchema report, RSEntityParams paramsToMap, UFNames ufn)
		{
			return this.manip.getRptLinksManip().getMappings(ufErSchema, curSel, report, paramsToMap, ufn);
		}
 
		public virtual ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report)
		{
			return this.manip.getRptLinksManip().tryFindContentLink(caret, report);
		}
 
		public virtual EntityStack getCurrentEntityStack(ReportSchema report, RSSel sel, ERSchema schema)
		{
			return this.manip.getSelManip().getCurrentEntityStack(report, sel, schema);
		}
 
		/// <summary>
		/// isFolio is passed through unchanged to the selection manipulator.
		/// </summary>
		public virtual ExtendedEnv getCurrentExprEnv(ReportSchema report, RSSel sel, ERSchema schema, bool isFolio)
		{
			return this.manip.getSelManip().getCurrentExprEnv(report, sel, schema, isFolio);
		}
 
		public virtual ExprDict getExprDict(ReportSchema report, ERSchema schema)
		{
			return this.manip.getSelManip().getExprDict(report, schema);
		}
 
		public virtual ExtendedEnv tryGetCurrentGridEnv(ReportSchema report, RSSel sel, ERSchema schema, bool inside)
		{
			return this.manip.getSelManip().tryGetCurrentGridEnv(report, sel, schema, inside);
		}
 
		public virtual ExtendedEnv getDropExprEnv(ReportSchema report, RSPlace place, ERSchema schema, RSClipboard clipboard)
		{
			return this.manip.getSelManip().getDropExprEnv(report, place, schema, clipboard);
		}
 
		public virtual ExtendedEnv tryGetCurrentFilterExprEnv(ReportSchema report, RSSel sel, ERSchema schema)
		{
			return this.manip.getSelManip().tryGetCurrentFilterExprEnv(report, sel, schema);
		}
 
		/// <summary>
		/// Uses the content-modifiers manipulator and a content selection pointer instead of an
		/// RSSel.
		/// </summary>
		public virtual ExtendedEnv getCurrentCondSelExprEnv(ERSchema schema, ReportSchema report, ContentSelPtr selPtr)
		{
			return this.manip.getContentModifiersManip().getCurrentExtendedEnv(schema, report, selPtr);
		}
 
		/// <summary>
		/// The environment for checking expr is derived from the report and selection.
		/// </summary>
		public virtual ExprCorrectOption checkExprCorrect(string expr, ReportSchema report, ERSchema schema, RSSel sel, UFNames ufn)
		{
			return this.manip.getExpressionManip().checkExprCorrect(expr, report, schema, sel, ufn);
		}
 
		/// <summary>
		/// The caller supplies both the main and the folio environment directly; no selection is
		/// involved.
		/// </summary>
		public virtual ExprCorrectOption checkExprCorrect(string expr, ERSchema schema, UFNames ufn, ExtendedEnv env, ExtendedEnv folioEnv)
		{
			return this.manip.getExpressionManip().checkExprCorrect(expr, schema, ufn, env, folioEnv);
		}
 
		/// <summary>
		/// Calls the same isGridSelected as isGridSelected below, so both methods always give the
		/// same answer.
		/// </summary>
		public virtual bool isGridOrIterSelected(RSSel sel)
		{
			return this.manip.getSelManip().isGridSelected(sel);
		}
 
		public virtual bool isInsideTable(RSSel sel)
		{
			return this.manip.getTableManip().isInsideTable(sel);
		}
 
		public virtual bool isInsideGrid(RSSel sel)
		{
			return this.manip.getTableManip().isInsideGrid(sel);
		}
 
		public virtual CanSplit canSplitCell(ReportSchema report, RSSel sel)
		{
			return this.manip.getTableManip().canSplitCell(report, sel);
		}
 
		public virtual bool canMergeCells(ReportSchema report, RSSel sel)
		{
			return this.manip.getTableManip().canMergeCells(report, sel);
		}
 
		public virtual bool isInsideSomeGrid(RSSel sel)
		{
			return this.manip.getTableManip().isInsideSomeGrid(sel);
		}
 
		public virtual bool isGridSelected(RSSel sel)
		{
			return this.manip.getSelManip().isGridSelected(sel);
		}
 
		/// <summary>
		/// True when the table manipulator or the selection manipulator reports the selection
		/// inside some grid. If the table manipulator answers true, the selection manipulator is
		/// not asked.
		/// </summary>
		public virtual bool isInsideGridOrIter(RSSel sel)
		{
			bool flag;
			if (!this.manip.getTableManip().isInsideSomeGrid(sel) && !this.manip.getSelManip().isInsideSomeGrid(sel))
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// True exactly when an image size can be found for the selection; the size is computed and
		/// then discarded.
		/// </summary>
		public virtual bool isImageSelected(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.tryGetImageSize(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		public virtual ManipImageSize tryGetImageSize(ReportSchema rs, RSSel sel)
		{
			return this.manip.getImageManip().tryGetImageSize(rs, sel);
		}
 
		public virtual bool canRemoveEntityParam(ERSchema schema, ReportSchema report, string paramName)
		{
			return this.manip.getEntityManip().canRemoveEntityParam(schema, report, paramName);
		}
 
		public virtual bool canAddExpr(ReportSchema rs, RSCaret caret, AdvExprKind kind)
		{
			return this.manip.getFolioManip().canAddExpr(rs, caret, kind);
		}
 
		public virtual string prettyPrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
			return this.manip.getExpressionManip().prettyPrintExpr(expr, ufn, env, er);
		}
 
		public virtual string prettyNicePrintExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
			return this.manip.getExpressionManip().prettyNicePrintExpr(expr, ufn, env, er);
		}
 
		/// <summary>
		/// This overload prints an ExprKind and also takes a folio environment, unlike the
		/// ValueExpr overloads.
		/// </summary>
		public virtual string prettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn, ERSchema er)
		{
			return this.manip.getExpressionManip().prettyPrintExpr(expr, env, folioEnv, ufn, er);
		}
 
		public virtual string prettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
			return this.manip.getExpressionManip().prettyPrintForExpr(expr, env, ufn, schema);
		}
 
		public virtual ExprsText prettyPrint(ReportSchema report, ERSchema erSchema, UFNames ufNames)
		{
			return this.manip.getExpressionManip().prettyPrint(report, erSchema, ufNames);
		}
 
		public virtual ValueExpr tryParseValueExpr(string text, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
			return this.manip.getExpressionManip().tryParseValueExpr(text, env, ufn, er);
		}
 
		public virtual ForExpr tryParseForExpr(string text, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
			return this.manip.getExpressionManip().tryParseForExpr(text, env, ufn, schema);
		}
 
		public virtual ExprKind parseExprKind(string text, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
			return this.manip.getExpressionManip().parseExprKind(text, env, ufn, schema);
		}
 
		public virtual string prettyPrintLinkExpr(LinkExpr expr, ExtendedEnv env, UFNames ufn, ERSchema schema)
		{
			return this.manip.getExpressionManip().prettyPrintLinkExpr(expr, env, ufn, schema);
		}
 
		public virtual LinkPath tryParseLinkPath(string text, ExtendedEnv env, UFNames ufn, ERSchema er)
		{
			return this.manip.getExpressionManip().tryParseLinkPath(text, env, ufn, er);
		}
 
		public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report, ERSchema schema, NewElemStyle elemStyle)
		{
			return this.manip.getExpressionManip().tryGetUFExprContent(expr, tail, report, schema, elemStyle);
		}
 
		/// <summary>
		/// Returns null when the selection offers no expression to group by; canGroupByExpr relies
		/// on this.
		/// </summary>
		public virtual ValueExprWithFormat tryGetExprToGroupBy(ReportSchema rs, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetExpr(rs, sel);
		}
 
		public virtual GroupCmdEntityItemWithFormat tryGetLinkExprToGroupBy(ReportSchema rs, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetLinkExpr(rs, sel);
		}
 
		public virtual ValueExprWithFormat tryGetExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetExprToAddGroupItem(rs, sel);
		}
 
		public virtual GroupCmdEntityItemWithFormat tryGetLinkExprToAddGroupItem(ReportSchema rs, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetLinkExprToAddGroupItem(rs, sel);
		}
 
		/// <summary>
		/// Mirrors tryGetLinkExprToGroupBy: grouping by entity is possible exactly when a link
		/// expression is found.
		/// </summary>
		public virtual bool canGroupByEntity(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetLinkExpr(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// Mirrors tryGetExprToGroupBy, so the lookup runs again rather than being reused.
		/// </summary>
		public virtual bool canGroupByExpr(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetExpr(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// Only a caret can be ungrouped. Grid, normal and table selections give false without
		/// asking the group manipulator, and any other selection kind throws from tryAsCaret.
		/// </summary>
		public virtual bool canUngroup(ReportSchema rs, RSSel sel)
		{
			RSCaret rSCaret = this.tryAsCaret(sel);
			bool flag;
			if (rSCaret == null)
			{
				flag = false;
			}
			else
			{
				flag = this.manip.getGroupManip().canUngroup(rs, rSCaret);
			}
			return flag;
		}
 
		/// <summary>
		/// True when tryGetExprToAddGroupItem would return an expression.
		/// </summary>
		public virtual bool canAddGroupItemByExpr(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetExprToAddGroupItem(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// True when tryGetLinkExprToAddGroupItem would return a link expression.
		/// </summary>
		public virtual bool canAddGroupItemByEntity(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetLinkExprToAddGroupItem(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// Same caret-only rule as canUngroup: only a caret selection reaches the group
		/// manipulator.
		/// </summary>
		public virtual bool canRemoveGroupItem(ReportSchema rs, RSSel sel)
		{
			RSCaret rSCaret = this.tryAsCaret(sel);
			bool flag;
			if (rSCaret == null)
			{
				flag = false;
			}
			else
			{
				flag = this.manip.getGroupManip().canRemoveGroupItem(rs, rSCaret);
			}
			return flag;
		}
 
		/// <summary>
		/// Maps a selection to its caret, or to null for grid, normal and table selections. Any
		/// other kind throws Err.errM, which no caller here catches. A new selection kind therefore
		/// makes canUngroup and canRemoveGroupItem throw until it is listed here.
		/// </summary>
		private RSCaret tryAsCaret(RSSel sel)
		{
			RSCaret rSCaret;
			if (sel.isCaret())
			{
				rSCaret = sel.asCaret();
			}
			else if (sel.isGrid() || sel.isNormal() || sel.isTable())
			{
				rSCaret = null;
			}
			else
			{
				throw Err.errM(sel);
			}
			return rSCaret;
		}
 
		/// <summary>
		/// True when a base-reference group-by expression exists; the same lookup is exposed as
		/// tryGetBaseRefGroupByExpr.
		/// </summary>
		public virtual bool canShowGroupByDialog(ReportSchema rs, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetBaseRefGroupByExpr(rs, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		public virtual RSGrid tryGetRSGrid(ReportSchema rs, RSSel sel)
		{
			return this.manip.getSelManip().tryGetRSGrid(rs, sel);
		}
 
		public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSSel sel)
		{
			return this.manip.getTextManip().getExprInfo(schema, report, sel);
		}
 
		public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSExprPtr exprPtr)
		{
			return this.manip.getTextManip().getExprInfo(schema, report, exprPtr);
		}
 
		public virtual ExprOption getExprInfo(ERSchema schema, ReportSchema report, string id)
		{
			return this.manip.getTextManip().getExprInfo(schema, report, id);
		}
 
		public virtual SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er)
		{
			return this.manip.getSelManip().getAvailableSortFields(report, sel, er);
		}
 
		public virtual bool isDefaultSortExpr(Expr expr)
		{
			return this.manip.getExpressionManip().isDefaultSortExpr(expr);
		}
 
		public virtual bool isFilterExr(Expr expr)
		{
			return this.manip.getExpressionManip().isFilterExpr(expr);
		}
 
		public virtual GroupByExpr tryGetBaseRefGroupByExpr(ReportSchema report, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetBaseRefGroupByExpr(report, sel);
		}
 
		public virtual bool canChangeBaseRefGroupByExpr(ReportSchema rs, RSSel rsSel, GroupByExpr expr)
		{
			return this.manip.getGroupManip().canChangeBaseRefGroupByExpr(rs, rsSel, expr);
		}
 
		/// <summary>
		/// Calls tryGetGroupItemsFromSelection; tryGetItems at the end of the class calls the
		/// separate tryGetItemsFromSelection.
		/// </summary>
		public virtual GroupByExpr tryGetGroupItems(ReportSchema rs, ERSchema erschema, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetGroupItemsFromSelection(rs, erschema, sel);
		}
 
		/// <summary>
		/// Non-null test over the same call as tryGetGroupItems.
		/// </summary>
		public virtual bool canAddMultipleGroupItems(ReportSchema rs, ERSchema erschema, RSSel sel)
		{
			bool flag;
			if (this.manip.getGroupManip().tryGetGroupItemsFromSelection(rs, erschema, sel) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// Converts the manip-layer margin to the logic-layer CommonMargin by copying its four
		/// sides in the order left, right, top, bottom.
		/// </summary>
		public virtual genrap.logic.intf.types.CommonMargin getCellSelCommonMargin(ReportSchema rs, RSSel sel)
		{
			genrap.manip.intf.types.CommonMargin cellSelCommonMargin = this.manip.getMarginManip().getCellSelCommonMargin(rs, sel);
			return genrap.logic.intf.types.CommonMargin.create(cellSelCommonMargin.tryGetLeft(), cellSelCommonMargin.tryGetRight(), cellSelCommonMargin.tryGetTop(), cellSelCommonMargin.tryGetBottom());
		}
 
		public virtual RSColsWidth getTableGridColsWidth(ReportSchema rs, RSSel sel)
		{
			return this.manip.getTableManip().getTableGridCols(rs, sel);
		}
 
		public virtual bool isInsideChart(RSSel sel, ReportSchema report)
		{
			return this.manip.getChartManip().isInsideChart(sel, report);
		}
 
		public virtual ChartDesc tryGetChartDesc(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
			// The chart manipulator takes the selection before the report, the reverse of this
			// method's parameter order.
			return this.manip.getChartManip().tryChartDesc(sel, report, schema, ufn);
		}
 
		public virtual ChartDesc createChartDescFromGrid(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn)
		{
			return this.manip.getChartManip().createChartDescFromGrid(sel, report, schema, ufn);
		}
 
		public virtual bool canChangeIntoChart(RSSel sel, ReportSchema report)
		{
			return this.manip.getChartManip().canChangeIntoChart(sel, report);
		}
 
		public virtual DataPtr tryGetDataPtr(ReportSchema report, RSExprPtr exprPtr)
		{
			return this.manip.getDataManip().tryGetDataPtr(report, exprPtr);
		}
 
		/// <summary>
		/// Passes all inputs straight to the expression manipulator; the env here is a QueryEnv,
		/// not an ExtendedEnv.
		/// </summary>
		public virtual ValueExpr remapExpr(ERSchema schema, QueryEnv env, ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path)
		{
			return this.manip.getExpressionManip().remapExpr(schema, env, expr, entityRef, envRef, path);
		}
 
		public virtual bool isInsideBarcode(RSSel sel, ReportSchema report)
		{
			return this.manip.getBarcodeManip().isInsideBarcode(sel, report);
		}
 
		public virtual ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn, string baseRef)
		{
			return this.manip.getChartManip().getExprEnvForBaseRef(report, sel, schema, ufn, baseRef);
		}
 
		/// <summary>
		/// True when tryGetAnchor finds an anchor, so it shares that method's throwing rule for
		/// unknown selection kinds.
		/// </summary>
		public virtual bool canEditAnchor(RSSel sel, ReportSchema report)
		{
			bool flag;
			if (this.tryGetAnchor(sel, report) == null)
			{
				flag = false;
			}
			else
			{
				flag = true;
			}
			return flag;
		}
 
		/// <summary>
		/// Looks for an anchor only at a caret. Normal, grid and table selections give null, and
		/// any other selection kind throws Err.errM.
		/// </summary>
		public virtual RSAnchorData tryGetAnchor(RSSel sel, ReportSchema report)
		{
			RSCaret rSCaret;
			RSAnchorData rSAnchorDatum;
			if (sel.isCaret())
			{
				rSCaret = sel.asCaret();
				rSAnchorDatum = this.manip.getTextManip().tryGetCurrentAnchor(report, rSCaret);
			}
			else if (sel.isNormal() || sel.isGrid() || sel.isTable())
			{
				rSAnchorDatum = null;
			}
			else
			{
				throw Err.errM(sel);
			}
			return rSAnchorDatum;
		}
 
		/// <summary>
		/// Combines the chart selection held in the editor state with the report from that state
		/// and the given selection.
		/// </summary>
		public virtual bool isFontAvailable(ELState els, RSSel sel)
		{
			return this.manip.getChartManip().isFontAvailable(sel, ELStateHelper.getChartSelection(els), els.getState().getReport());
		}
 
		/// <summary>
		/// A null chart description gives false; otherwise the description's type is compared with
		/// eq.
		/// </summary>
		public virtual bool isInsideChartType(ChartDesc chartDescOrNull, RSChartType type)
		{
			bool flag;
			if (chartDescOrNull != null)
			{
				flag = chartDescOrNull.getType().eq(type);
			}
			else
			{
				flag = false;
			}
			return flag;
		}
 
		/// <summary>
		/// Bar, line and stacked-bar types give false and pie gives true. Any other chart type
		/// throws, so a new RSChartType must be added here before this method meets it.
		/// </summary>
		public virtual bool isPieChart(RSChartType type)
		{
			bool flag;
			if (type.isBar() || type.isLine() || type.isStackedBar())
			{
				flag = false;
			}
			else if (type.isPie())
			{
				flag = true;
			}
			else
			{
				throw Err.errM(type);
			}
			return flag;
		}
		
		public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
		{
			return this.manip.getExpressionManip().inline(vExpr, env, schema);
		}
 
		public virtual bool canExpandAggregation(RSCaret caret, ReportSchema report)
		{
			return this.manip.getAdvActionManip().canExpandAggregation(report, caret);
		}
 
		public virtual string prettyPrintFunction(Functions function)
		{
			return this.manip.getExpressionManip().prettyPrintFunction(function);
		}
 
		public virtual RSRowsHeightArray tryGetTableRowHeight(ReportSchema rs, RSSel sel)
		{
			return this.manip.getTableManip().tryGetTableRowHeight(rs, sel);
		}
 
		public virtual BarcodeDesc tryGetBarcodeDesc(ReportSchema rs, RSSel curSel, ERSchema schema, UFNames ufn)
		{
			return this.manip.getBarcodeManip().tryGetBarcodeDesc(rs, curSel, schema, ufn);
		}
 
		public virtual string tryGetExprStr(ReportSchema rs, RSSel curSel, ERSchema schema, UFNames ufn)
		{
			// The text manipulator takes its arguments in the order schema, report, names,
			// selection.
			return this.manip.getTextManip().tryGetExprStr(schema, rs, ufn, curSel);
		}
 
		public virtual string prettyNicePrintForExpr(ForExpr forExpr, UFNames ufn, ExtendedEnv env, ERSchema er)
		{
			return this.manip.getExpressionManip().prettyNicePrintForExpr(forExpr, ufn, env, er);
		}
 
		/// <summary>
		/// Uses tryGetItemsFromSelection, a different group-manipulator call from tryGetGroupItems
		/// above.
		/// </summary>
		public virtual GroupByExpr tryGetItems(ReportSchema report, ERSchema schema, RSSel sel)
		{
			return this.manip.getGroupManip().tryGetItemsFromSelection(report, schema, sel);
		}
	}
}
