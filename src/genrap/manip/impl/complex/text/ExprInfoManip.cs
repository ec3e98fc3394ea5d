/*
 * Resolves a pointer into a report schema to the expression it addresses, and packages that
 * expression with the query environments and expression dictionary needed to work on it. The
 * selection entry converts the selection to an expression pointer; the overloads then descend from
 * the content to a regular element or a content-level modifier or link. From there they go into a
 * paragraph, chart, grid or link parameter, and finally to the inner pointer of the expression.
 * Each expression found reaches one of the two createExprOption overloads, which compute filter
 * and value environments through BaseRefFunctions.getEnv and extract an ExprDict from the whole
 * report. Known but mismatched pointer and element kinds yield an empty option, while unrecognized
 * variants throw inconsistentSchema. getExprIdx separately maps a caret in a paragraph to the
 * index of a neighbouring expression or barcode element, or -1.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.common;
using genrap.manip.impl.err;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using System;

namespace genrap.manip.impl.complex.text
{
	/// <summary>
	/// Holds only static methods and one static readonly field, so no state carries over between
	/// calls.
	/// </summary>
	public class ExprInfoManip : System.Object
	{
		/// <summary>
		/// Filter that accepts every entity: the constant true. It is used where an ident parameter needs a for-entity without its own
		/// condition.
		/// </summary>
		private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_FILTER = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, genrap.odl.intf.types.datatypes.DataType.createBoolean()));
		
		/// <summary>
		/// Entry point from a selection: when PtrConverter.tryGetExprPtr returns null because the
		/// selection does not address an expression, the result is an empty option rather than an
		/// error.
		/// </summary>
		public static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel)
		{
			genrap.reportschema.selAndPtrs.RSExprPtr exprPtrOrNull = genrap.manip.impl.complex.text.PtrConverter.tryGetExprPtr(report, sel);
			
			return (exprPtrOrNull == null) ? genrap.manip.intf.types.ExprOption.createNone() : getExprInfo(er, report, exprPtrOrNull);
		}
		
		/// <summary>
		/// The content pointer is used twice: once to look up the content, and again passed
		/// unchanged down to the createExprOption overload that builds the result, because the
		/// environments are computed from it. An element pointer that is neither a regular element
		/// nor a content-level pointer throws inconsistentSchema.
		/// </summary>
		public static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSExprPtr exprPtr)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr contPtr = exprPtr.getContentPtr();
			genrap.reportschema.document.RSContent cont = genrap.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			genrap.reportschema.selAndPtrs.RSExprElemPtr elemPtr = exprPtr.getElemPtr();
			
			if (elemPtr.isRegularElem())
			{
				return getExprInfo(er, report, cont, elemPtr.asRegularElem(), contPtr);
			}
			if (elemPtr.isContent())
			{
				return getExprInfo(er, report, cont, elemPtr.asContent(), contPtr);
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Content-level pointers address either an entry in the content's modifier array or one of
		/// its links; any other variant throws.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSContent content, genrap.reportschema.selAndPtrs.ContentExprPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			if (ptr.isModifier())
			{
				return getExprInfo(er, report, content, content.getContentModifiers(), ptr.asModifier(), contentPtr);
			}
			if (ptr.isLink())
			{
				return getExprInfo(er, report, content.getLinks(), ptr.asLink(), contentPtr);
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// The pointer index picks the link, and the link destination kind must agree with the
		/// pointer body kind. A repository pointer into a repository link descends into the
		/// parameter at the body's index.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSContentLinks links, genrap.reportschema.selAndPtrs.LinkPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			
			genrap.reportschema.document.RSContentLinkDest contentLink = links.get(ptr.getIdx()).getLinkDest();
			genrap.reportschema.selAndPtrs.LinkPtrBody ptrBody = ptr.getBody();
			
			if (contentLink.isRepository())
			{
				if (ptrBody.isRepository())
				{
					genrap.reportschema.document.RepositoryLink repositoryLink = contentLink.asRepository();
					genrap.reportschema.selAndPtrs.GeneralExprPtr repositoryPtr = ptrBody.asRepository();
					
					return getExprInfo(er, report, repositoryLink.getParams().get(repositoryPtr.getIdx()), repositoryPtr.getInnerExprPtr(), contentPtr);
				}
				// An external pointer into a repository link, like a repository pointer into an
				// external link, has no expression to address and gives none.
				if (ptrBody.isExternal())
				{
					return genrap.manip.intf.types.ExprOption.createNone();
				}
				throw ManipErrors.inconsistentSchema();
			}
			if (contentLink.isExternal())
			{
				if (ptrBody.isExternal())
				{
					// An external destination is passed straight to the expression overload with
					// no formatting and no iteration reference, so its environments come from the
					// content pointer alone.
					return getExprInfo(er, report, contentLink.asExternal(), null, ptrBody.asExternal(), null, contentPtr);
				}
				if (ptrBody.isRepository())
				{
					return genrap.manip.intf.types.ExprOption.createNone();
				}
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// A parameter holding an identifier expression is turned into an IterRef named after the
		/// parameter id and treated as a base reference, so innerExprPtr is not consulted on that
		/// path. A value-expression parameter is wrapped into an Expr with the same id and resolved
		/// through innerExprPtr with default formatting.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSLinkParam param, genrap.reportschema.selAndPtrs.InnerExprPtr innerExprPtr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			string ident = param.getId();
			genrap.reportschema.document.RSLinkParamExpr paramExpr = param.getExpr();
			
			if (paramExpr.isIdentExpr())
			{
				return createExprOption(genrap.reportschema.document.IterRef.create(ident, toQueryBaseRef(paramExpr.asIdentExpr())), er, report, contentPtr);
			}
			if (paramExpr.isValueExpr())
			{
				return getExprInfo(er, report, genrap.reportschema.document.Expr.create(ident, paramExpr.asValueExpr()), null, innerExprPtr, null, contentPtr);
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Builds a base reference that iterates over the entities reached by following the
		/// identifier's link path from its environment reference. TRUE_FILTER keeps every entity,
		/// and SortOrder.EMPTY adds no sorting.
		/// </summary>
		private static genrap.odl.intf.types.query.RSQueryBaseRef toQueryBaseRef(genrap.odl.intf.types.query.IdentExpr expr)
		{
			return genrap.odl.intf.types.query.RSQueryBaseRef.create(genrap.odl.intf.types.query.OrderedForExpr.create(genrap.odl.intf.types.expr.ForExpr.createForEntity(genrap.odl.intf.types.expr.ForEntity.create(genrap.odl.intf.types.expr.DomainExpr.createLink(genrap.odl.intf.types.expr.LinkExpr.create(expr.getEnvRef(), expr.getLinkPath())), ExprInfoManip.TRUE_FILTER)), genrap.odl.intf.types.query.SortOrder.EMPTY));
		}
		
		/// <summary>
		/// The modifier at the pointer index is resolved in a context chosen by its selection. A
		/// grid-cells selection makes the grid at the selected position supply its base reference
		/// as the iteration reference. Normal, grid and table selections use none, so the
		/// environments depend only on the content pointer.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSContent content, genrap.reportschema.document.RSContentModifierArray contentModifiers, genrap.reportschema.selAndPtrs.GeneralExprPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			genrap.reportschema.document.RSContentModifier contentModifier = contentModifiers.get(ptr.getIdx());
			genrap.reportschema.document.RSCondSel selection = contentModifier.getSelection();
			
			genrap.reportschema.document.IterRef maybeBaseRef;
			if (selection.isGridCells())
			{
				// asGrid throws wrongData if the element at the selected position is another known
				// kind.
				maybeBaseRef = asGrid(content.getElems().get(selection.asGridCells().getPos())).getBaseRef();
			}
			else if (selection.isNormal() || selection.isGrid() || selection.isTable())
			{
				maybeBaseRef = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			
			return getExprInfo(er, report, contentModifier.getExpr(), null, ptr.getInnerExprPtr(), maybeBaseRef, contentPtr);
		}
		
		/// <summary>
		/// A known non-grid element means the data does not fit the pointer (wrongData); an
		/// unrecognized element kind means the schema itself is inconsistent.
		/// </summary>
		private static genrap.reportschema.document.RSGrid asGrid(genrap.reportschema.document.RSContentElem elem)
		{
			if (elem.isGrid())
			{
				return elem.asGrid();
			}
			if (elem.isChart() || elem.isPageBr() || elem.isPar() || elem.isTable())
			{
				throw ManipErrors.wrongData();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// The element at the pointer position must match the pointer body kind. For example, a
		/// paragraph body aimed at a chart element yields an empty option, while a body kind
		/// outside paragraph, chart and grid throws.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSContent content, genrap.reportschema.selAndPtrs.RSRegularElemPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			
			genrap.reportschema.document.RSContentElem elem = content.getElems().get(ptr.getPos());
			genrap.reportschema.selAndPtrs.RSRegularElemPtrBody elemBody = ptr.getElemBody();
			
			if (elem.isPar())
			{
				if (elemBody.isPar())
				{
					return getExprInfo(er, report, elem.asPar(), elemBody.asPar(), contentPtr);
				}
				if (elemBody.isChart() || elemBody.isGrid())
				{
					return genrap.manip.intf.types.ExprOption.createNone();
				}
				throw ManipErrors.inconsistentSchema();
			}
			if (elem.isChart())
			{
				if (elemBody.isChart())
				{
					return getExprInfo(er, report, elem.asChart(), elemBody.asChart(), contentPtr);
				}
				if (elemBody.isPar() || elemBody.isGrid())
				{
					return genrap.manip.intf.types.ExprOption.createNone();
				}
				throw ManipErrors.inconsistentSchema();
			}
			if (elem.isGrid())
			{
				if (elemBody.isGrid())
				{
					// A grid's addressable expression is its base reference itself, so it goes
					// through the IterRef overload and becomes a base-ref holder instead of a
					// formatted expression.
					return createExprOption(elem.asGrid().getBaseRef(), er, report, contentPtr);
				}
				if (elemBody.isChart() || elemBody.isPar())
				{
					return genrap.manip.intf.types.ExprOption.createNone();
				}
				throw ManipErrors.inconsistentSchema();
			}
			// Page breaks and tables expose no expression for any pointer body, so the body is not
			// inspected.
			if (elem.isPageBr() || elem.isTable())
			{
				return genrap.manip.intf.types.ExprOption.createNone();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// The chart's main pointer returns the chart's base reference. Modifiers, series and
		/// labels are resolved with that base reference as the iteration reference, so their
		/// environments are built relative to the chart's iteration. Only series pass their own
		/// formatting; modifiers and labels fall back to the plain default.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSChart chart, genrap.reportschema.selAndPtrs.ChartExprPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			if (ptr.isMain())
			{
				return createExprOption(chart.getBaseRef(), er, report, contentPtr);
			}
			if (ptr.isModifier())
			{
				genrap.reportschema.selAndPtrs.GeneralExprPtr modPtr = ptr.asModifier();
				
				return getExprInfo(er, report, chart.getModifiers().get(modPtr.getIdx()).getExpr(), null, modPtr.getInnerExprPtr(),
				            chart.getBaseRef(), contentPtr);
			}
			if (ptr.isSeries())
			{
				genrap.reportschema.selAndPtrs.GeneralExprPtr seriesPtr = ptr.asSeries();
				
				genrap.reportschema.document.RSChartSerie series = chart.getSeries().get(seriesPtr.getIdx());
				
				return getExprInfo(er, report, series.getExpr().getExpr(), series.getExpr().getFormatting(),
				            seriesPtr.getInnerExprPtr(), chart.getBaseRef(), contentPtr);
			}
			if (ptr.isLabels())
			{
				// The labels pointer carries no index because a chart has a single X-labels
				// expression.
				genrap.reportschema.selAndPtrs.InnerExprPtr labelsPtr = ptr.asLabels();
				
				return getExprInfo(er, report, chart.getXLabels().getExpr(), null,
				            labelsPtr, chart.getBaseRef(), contentPtr);
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Picks the paragraph element at the pointer index. Expression elements bring their own
		/// formatting; barcodes get the default formatting. Neither passes an iteration reference,
		/// so their environments come from the content pointer.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.RSPar par, genrap.reportschema.selAndPtrs.GeneralExprPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			genrap.reportschema.document.RSParElemKind kind = par.getElems().get(ptr.getIdx()).getKind();
			
			if (kind.isExpr())
			{
				genrap.reportschema.document.FormatExpr expr = kind.asExpr();
				
				return getExprInfo(er, report, expr.getExpr(), expr.getFormatting(), ptr.getInnerExprPtr(), null, contentPtr);
			}
			if (kind.isBarcode())
			{
				return getExprInfo(er, report, kind.asBarcode().getExpr(), null, ptr.getInnerExprPtr(), null, contentPtr);
			}
			// These paragraph element kinds hold no expression, so pointing into them yields an
			// empty option instead of an error.
			if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
			{
				return genrap.manip.intf.types.ExprOption.createNone();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Finds the index of the expression or barcode element that a paragraph caret touches,
		/// returning -1 when the caret touches none.
		/// </summary>
		public static System.Int32 getExprIdx(genrap.reportschema.document.RSPar par, genrap.reportschema.selAndPtrs.RSCaretParPtr ptr)
		{
			
			genrap.reportschema.document.RSParElems elems = par.getElems();
			
			if (ptr.isParEnd())
			{
				// At the paragraph end the caret touches only the last element. For example, with
				// three elements whose last is an expression the result is 2; an empty paragraph
				// or a plain last element gives -1.
				return (elems.size() > 0 && hasExpr(elems.get(elems.size() - 1).getKind())) ? elems.size() - 1 : -1;
			}
			if (ptr.isInside())
			{
				genrap.reportschema.selAndPtrs.RSCaretElemPar caretElemPar = ptr.asInside();
				
				System.Int32 pos = caretElemPar.getParPos();
				
				genrap.reportschema.document.RSParElem elem = elems.get(pos);
				genrap.reportschema.document.RSParElemKind elemKind = elem.getKind();
				genrap.reportschema.selAndPtrs.RSParElemPtr elemPtr = caretElemPar.getParElemPtr();
				
				// A caret inside an expression or barcode element selects that element directly,
				// whatever its position within it.
				if (elemKind.isExpr() || elemKind.isBarcode())
				{
					return pos;
				}
				
				System.Int32 exprIdx;
				if (elemKind.isText())
				{
					exprIdx = getTextParElemExprIdx(pos, elemPtr, elemKind.asText());
				}
				else if (elemKind.isBr() || elemKind.isHTab() || elemKind.isNbsp() || elemKind.isImage() || elemKind.isAnchor())
				{
					exprIdx = getOtherParElemExprIdx(pos, elemPtr);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				
				// A neighbour index can fall outside the paragraph: stepping left from element 0
				// gives -1, and stepping right from the last element gives size. Both return -1,
				// and an in-range neighbour must itself carry an expression.
				if (exprIdx < 0 || exprIdx > elems.size() - 1)
				{
					return -1;
				}
				genrap.reportschema.document.RSParElemKind resultElemKind = elems.get(exprIdx).getKind();
				
				return hasExpr(resultElemKind) ? exprIdx : -1;
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Only expression and barcode elements count; an unrecognized kind throws instead of
		/// returning false.
		/// </summary>
		private static System.Boolean hasExpr(genrap.reportschema.document.RSParElemKind elemKind)
		{
			if (elemKind.isExpr() || elemKind.isBarcode())
			{
				return true;
			}
			if (elemKind.isText() || elemKind.isBr() || elemKind.isHTab() || elemKind.isNbsp() || elemKind.isImage() || elemKind.isAnchor())
			{
				return false;
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// A caret beside a non-text element moves to the element on that side. For example, a line
		/// break at index 4 with the caret on its left gives 3, and on its right gives 5. A text
		/// position inside such an element is wrongData.
		/// </summary>
		private static System.Int32 getOtherParElemExprIdx(System.Int32 ix, genrap.reportschema.selAndPtrs.RSParElemPtr parElemPtr)
		{
			if (parElemPtr.isTextPos())
			{
				throw ManipErrors.wrongData();
			}
			if (parElemPtr.isOther())
			{
				genrap.reportschema.selAndPtrs.Side side = parElemPtr.asOther();
				
				if (side.isLeft())
				{
					return ix - 1;
				}
				if (side.isRight())
				{
					return ix + 1;
				}
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Inside text, only a caret at an edge character reaches a neighbour. For text "abc" at
		/// index 2, left side at character 0 gives 1, right side at character 2 gives 3, and any
		/// other position gives -1. A non-text caret position here is wrongData.
		/// </summary>
		private static System.Int32 getTextParElemExprIdx(System.Int32 elemIdx, genrap.reportschema.selAndPtrs.RSParElemPtr parElemPtr, System.String textElem)
		{
			if (parElemPtr.isTextPos())
			{
				genrap.reportschema.selAndPtrs.RSParTextPtr ptr = parElemPtr.asTextPos();
				
				genrap.reportschema.selAndPtrs.Side side = ptr.getSide();
				
				if (side.isLeft())
				{
					return (ptr.getCharPos() == 0) ? elemIdx - 1 : -1;
				}
				if (side.isRight())
				{
					return (ptr.getCharPos() == com.ms.vjsharp.lang.StringImpl.length(textElem) - 1) ? elemIdx + 1 : -1;
				}
				throw ManipErrors.inconsistentSchema();
			}
			if (parElemPtr.isOther())
			{
				throw ManipErrors.wrongData();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Builds a base-ref result: the filter environment takes false and the value environment
		/// true as the fourth getEnv argument, both relative to the content pointer. The expression
		/// dictionary is extracted from the whole report on each call.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption createExprOption(genrap.reportschema.document.IterRef expr, genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr)
		{
			genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(report, er);
			genrap.odl.intf.types.query.QueryEnv envFilter = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, false, true);
			genrap.odl.intf.types.query.QueryEnv envValue = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, true, true);
			
			return genrap.manip.intf.types.ExprOption.createExpr(genrap.reportschema.ExprWithEnvs.create(genrap.reportschema.ExprHolder.createBaseRef(expr), envFilter, envValue, dict));
		}
		
		/// <summary>
		/// The inner pointer selects either the whole expression or one part of a wordy expression:
		/// its value, minor text or major text. Each part is converted into a global expression
		/// first. tryAsWordy runs before the branch, so an unrecognized expression kind throws even
		/// when the main expression is requested.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption getExprInfo(genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.document.Expr expr, genrap.reportschema.document.Formatting formattingOrNull, genrap.reportschema.selAndPtrs.InnerExprPtr innerExprPtr, genrap.reportschema.document.IterRef iterRefOrNull, genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			genrap.reportschema.document.Wordy wordy = tryAsWordy(expr);
			
			if (innerExprPtr.isMain())
			{
				return createExprOption(expr, formattingOrNull, iterRefOrNull, er, report, contentPtr);
			}
			if (innerExprPtr.isWordyValue())
			{
				// Asking for a wordy part of an expression that is not wordy is wrongData rather
				// than an empty option.
				if (wordy == null)
				{
					throw ManipErrors.wrongData();
				}
				return createExprOption(toExpr(wordy.getValue()), formattingOrNull, iterRefOrNull, er, report, contentPtr);
			}
			if (innerExprPtr.isWordyMinor())
			{
				if (wordy == null)
				{
					throw ManipErrors.wrongData();
				}
				return createExprOption(toExpr(wordy.getMinorText()), formattingOrNull, iterRefOrNull, er, report, contentPtr);
			}
			if (innerExprPtr.isWordyMajor())
			{
				if (wordy == null)
				{
					throw ManipErrors.wrongData();
				}
				return createExprOption(toExpr(wordy.getMajorText()), formattingOrNull, iterRefOrNull, er, report, contentPtr);
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Keeps the variable reference's identifier and wraps its query as a global expression
		/// kind, so wordy parts flow through the same result path as ordinary expressions.
		/// </summary>
		private static genrap.reportschema.document.Expr toExpr(genrap.reportschema.document.VarRef value)
		{
			return genrap.reportschema.document.Expr.create(value.getIdent(), genrap.reportschema.document.ExprKind.createGlobal(value.getQuery()));
		}
		
		/// <summary>
		/// Returns null for global, error and the listed built-in local kinds, returns the Wordy
		/// for a wordy local expression, and throws for anything unrecognized. Callers must handle
		/// null.
		/// </summary>
		public static genrap.reportschema.document.Wordy tryAsWordy(genrap.reportschema.document.Expr expr)
		{
			genrap.reportschema.document.ExprKind exprKind = expr.getExpr();
			
			if (exprKind.isGlobal() || exprKind.isError())
			{
				return null;
			}
			if (exprKind.isLocal())
			{
				genrap.reportschema.document.NewLocalExpr lExpr = exprKind.asLocal();
				
				if (lExpr.isFolioSum() || lExpr.isPageNr() || lExpr.isPagesCount() || lExpr.isRowNr() || lExpr.isRowsCount() || lExpr.isEvenRow() || lExpr.isOddRow())
				{
					return null;
				}
				if (lExpr.isWordy())
				{
					return lExpr.asWordy();
				}
				throw ManipErrors.inconsistentSchema();
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Without an iteration reference the environments are built exactly as for a base
		/// reference. With one, they are built relative to that reference, which is the enclosing
		/// grid or chart base, using false for the filter environment and true for the value
		/// environment.
		/// </summary>
		private static genrap.manip.intf.types.ExprOption createExprOption(genrap.reportschema.document.Expr expr, genrap.reportschema.document.Formatting formatOrNull, genrap.reportschema.document.IterRef iterRefOrNull, genrap.odl.intf.types.erschema.ERSchema er, genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSReportContPtr ptr)
		{
			genrap.odl.intf.types.query.ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(report, er);
			genrap.odl.intf.types.query.QueryEnv envFilter, envValue;
			
			if (iterRefOrNull == null)
			{
				envFilter = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, false, true);
				envValue = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, true, true);
			}
			else
			{
				envFilter = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, iterRefOrNull, false);
				envValue = genrap.manip.impl.complex.text.BaseRefFunctions.getEnv(er, report, ptr, iterRefOrNull, true);
			}
			
			return genrap.manip.intf.types.ExprOption.createExpr(genrap.reportschema.ExprWithEnvs.create(genrap.reportschema.ExprHolder.createExpr(getFormattExpr(expr, formatOrNull)), envFilter, envValue, dict));
		}
		
		/// <summary>
		/// When no formatting is given, a plain format with no break symbol is supplied, so the
		/// holder always receives a FormatExpr that carries formatting.
		/// </summary>
		private static genrap.reportschema.document.FormatExpr getFormattExpr(genrap.reportschema.document.Expr expr, genrap.reportschema.document.Formatting formatOrNull)
		{
			return (formatOrNull != null) ? genrap.reportschema.document.FormatExpr.create(expr, formatOrNull) : genrap.reportschema.document.FormatExpr.create(expr, genrap.reportschema.document.Formatting.create(genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone())));
		}
	}
}
