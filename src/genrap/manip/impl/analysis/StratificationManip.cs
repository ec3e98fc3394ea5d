/*
 * Turns a single grouping expression into a banded grouping in which each value is rounded down to
 * a multiple of an interval, with optional lower and upper limits. stratification is the entry
 * point. It first calls insertOptions, which can add sum and count totals to the footer of the
 * grid the selection is based on, creating that footer if needed. It then picks one of the four
 * band builders depending on which limits are set, and passes the rewritten item to
 * GroupByManip.groupBy with the updated report. Every helper is static and works on immutable
 * schema values, so each step returns a new ReportSchema instead of changing its input.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.manip.impl.analysis;
using genrap.manip.impl.complex;
using genrap.manip.impl.shape;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.expr;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;


namespace genrap.manip.impl.analysis
{
	/// <summary>
	/// Static helpers only; every ReportSchema and expression is rebuilt and returned rather than
	/// modified in place.
	/// </summary>
	public class StratificationManip
	{
	
		/// <summary>
		/// Sentinel band values equal to the Int32 range limits; the minimum is written as a
		/// subtraction because the literal 2147483648 does not fit in an int.
		/// </summary>
		const int MIN_VALUE = - 2147483647 - 1;
	
		const int MAX_VALUE = 2147483647;
	
		/// <summary>
		/// Builds a decimal-typed constant from the double's string form, so the constant's value
		/// depends on how valueOf formats the number.
		/// </summary>
		private static ValueExpr createDoubleConstVal(double value)
		{
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createConstVal( genrap.odl.intf.types.datatypes.TypedValue.create( com.ms.vjsharp.lang.StringImpl.valueOf( value ), genrap.odl.intf.types.datatypes.DataType.createDecimal()));
		
			return expr;
		}
	
		/// <summary>
		/// Also typed as decimal, so integer sentinels and double limits share one data type inside
		/// the generated expressions.
		/// </summary>
		private static ValueExpr createIntConstVal(int value)
		{
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createConstVal( genrap.odl.intf.types.datatypes.TypedValue.create( value + "" , genrap.odl.intf.types.datatypes.DataType.createDecimal()));
		
			return expr;
		}
	
		/// <summary>
		/// Division node, e1 divided by e2; the band builders use it to get attribute / interval
		/// before flooring.
		/// </summary>
		private static ValueExpr createDiv(ValueExpr e1, ValueExpr e2)
		{
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( e1, e2, genrap.odl.intf.types.expr.BinaryExprKind.createDiv()));
		
			return expr;
		}
	
		/// <summary>
		/// Reads the base reference name of the element at ptr; only a grid element carries one, so
		/// paragraphs, tables, page breaks and charts raise an internal error and any other kind is
		/// reported as an inconsistent schema.
		/// </summary>
		private static System.String getBaseRef(ReportSchema rs, RSContentElemPtr ptr)
		{
			RSContent content =  genrap.manip.impl.structmanip.ReportManip.getContent(rs, ptr.getContent());
		
			RSContentElem elem = content.getElems().get(ptr.getPos());
			{
				if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
				{
					throw ManipErrors.internalError();
				}
				
				else
				{
					if (elem.isGrid())
					{
						return elem.asGrid().getBaseRef().getIdent();
					}
					
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
		}
	
		/// <summary>
		/// Used when both limits are set: values below minValue map to MIN_VALUE, values up to and
		/// including maxValue get their band, and values above maxValue map to MAX_VALUE.
		/// </summary>
		private static ValueExpr createExprWithMinMax(ValueExpr attribute, double interval, double minValue, double maxValue, bool fromMin)
		{
			ValueExpr intervalVal = createDoubleConstVal(interval);
		
			ValueExpr minVal = createDoubleConstVal(minValue);
		
			ValueExpr maxVal = createDoubleConstVal(maxValue);
		
			// attribute < minValue, the outer test, so the lower limit is inclusive for the banded
			// range.
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, minVal, genrap.odl.intf.types.expr.BinaryExprKind.createCmp( genrap.odl.intf.types.expr.CmpExprKind.createLt())));
		
			// attribute <= maxValue, so the upper limit itself still falls inside the banded
			// range.
			ValueExpr expr2 = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, maxVal, genrap.odl.intf.types.expr.BinaryExprKind.createCmp( genrap.odl.intf.types.expr.CmpExprKind.createLeq())));
		
			// Band index is floor(attribute / interval), counted from zero, or from the lower limit
			// when fromMin is set (as createExprWithMinWithoutMax does). Example: 37 with interval
			// 10 gives floor(3.7) = 3, which scales to 30; from a lower limit of 5, floor(3.2) = 3.
			ValueExpr banded = fromMin ? genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, minVal, genrap.odl.intf.types.expr.BinaryExprKind.createSub())) : attribute;
		
			ValueExpr expr3 = genrap.odl.intf.types.expr.ValueExpr.createUnary( genrap.odl.intf.types.expr.UnaryValueExpr.create( createDiv( banded, intervalVal), genrap.odl.intf.types.expr.UnaryExprKind.createFloor()));
		
			// If-else built from [condition, then, else]: inside the upper limit it yields the
			// band index, otherwise MAX_VALUE.
			ValueExpr expr4 = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr( genrap.odl.intf.types.expr.MultiValueExpr.create( ValueExprs.EMPTY.add( expr2 ).add( expr3 ).add( createIntConstVal( MAX_VALUE ) ), genrap.odl.intf.types.expr.MultiExprKind.createIfElse()));
		
			// The lower-limit test wraps the upper one, so a value below minValue gives MIN_VALUE
			// even when minValue exceeds maxValue.
			ValueExpr expr5 = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr( genrap.odl.intf.types.expr.MultiValueExpr.create( ValueExprs.EMPTY.add( expr ).add( createIntConstVal( MIN_VALUE ) ).add( expr4 ), genrap.odl.intf.types.expr.MultiExprKind.createIfElse()));
		
			// The whole if-else result, including either sentinel, is multiplied by the interval,
			// which turns the band index back into a value on the attribute's scale.
			ValueExpr expr6 = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( intervalVal, expr5, genrap.odl.intf.types.expr.BinaryExprKind.createMul()));
		
			return expr6;
		}
	
		/// <summary>
		/// Unbounded band: floor((attribute - min) / interval) * interval, where the subtraction
		/// applies only when a min expression is given. Example: 37 with interval 10 gives
		/// floor(3.7) * 10 = 30.
		/// </summary>
		private static ValueExpr createExprWithoutMinMax(ValueExpr attribute, double interval, ValueExpr minValueExprOrNull)
		{
			ValueExpr intervalVal = createDoubleConstVal(interval);
		
			// The attribute parameter is reassigned, so the division below works on the shifted
			// value when a lower limit is supplied.
			if (minValueExprOrNull != null)
			{
				attribute = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, minValueExprOrNull, genrap.odl.intf.types.expr.BinaryExprKind.createSub()));
			}
		
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createUnary( genrap.odl.intf.types.expr.UnaryValueExpr.create( createDiv( attribute, intervalVal), genrap.odl.intf.types.expr.UnaryExprKind.createFloor()));
		
			ValueExpr expr2 = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( expr, intervalVal, genrap.odl.intf.types.expr.BinaryExprKind.createMul()));
		
			return expr2;
		}
	
		/// <summary>
		/// Upper limit only: attribute &lt;= maxValue gives the unshifted band, anything larger
		/// gives MAX_VALUE without multiplying it by the interval.
		/// </summary>
		private static ValueExpr createExprWithMaxWithoutMin(ValueExpr attribute, double interval, double maxValue)
		{
			ValueExpr maxVal = createDoubleConstVal(maxValue);
		
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, maxVal, genrap.odl.intf.types.expr.BinaryExprKind.createCmp( genrap.odl.intf.types.expr.CmpExprKind.createLeq())));
		
			ValueExpr expr2 = createExprWithoutMinMax(attribute, interval, null);
		
			ValueExpr expr3 = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr( genrap.odl.intf.types.expr.MultiValueExpr.create( ValueExprs.EMPTY.add( expr ).add( expr2 ).add( createIntConstVal( MAX_VALUE ) ), genrap.odl.intf.types.expr.MultiExprKind.createIfElse()));
		
			return expr3;
		}
	
		/// <summary>
		/// Lower limit only: attribute &gt;= minValue gives a band, anything smaller gives
		/// MIN_VALUE. fromMin chooses whether bands are counted from minValue or from zero.
		/// </summary>
		private static ValueExpr createExprWithMinWithoutMax(ValueExpr attribute, double interval, double minValue, bool fromMin)
		{
			ValueExpr minVal = createDoubleConstVal(minValue);
		
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr( genrap.odl.intf.types.expr.BinaryValueExpr.create( attribute, minVal, genrap.odl.intf.types.expr.BinaryExprKind.createCmp( genrap.odl.intf.types.expr.CmpExprKind.createGeq())));
		
			ValueExpr expr2;
		
			// With fromMin, 37 with interval 10 and minimum 5 gives floor(3.2) * 10 = 30, an
			// offset from the minimum; without it, the result is 30 measured from zero.
			if (fromMin)
			{
				expr2 = createExprWithoutMinMax(attribute, interval, minVal);
			}
			else
			{
				expr2 = createExprWithoutMinMax(attribute, interval, null);
			}
		
			// Order is [condition, band, sentinel], so MIN_VALUE is the else branch taken only
			// below the limit.
			ValueExpr expr3 = genrap.odl.intf.types.expr.ValueExpr.createMultiExpr( genrap.odl.intf.types.expr.MultiValueExpr.create( ValueExprs.EMPTY.add( expr ).add( expr2 ).add( createIntConstVal( MIN_VALUE ) ), genrap.odl.intf.types.expr.MultiExprKind.createIfElse()));
		
			return expr3;
		}
	
		/// <summary>
		/// Returns the grid column the caret lies in, read from the caret's path one level below
		/// the content that holds the grid.
		/// </summary>
		private static int getGridColumn(RSContentElemPtr gridPtr, RSCaret caret)
		{
			// The grid's content path has as many edges as that size, so the edge at that index is
			// the step that enters the grid element itself.
			RSContentEdge edge = caret.getPrefix().getPtr().get(gridPtr.getContent().getPtr().size());
		
			RSContentElemEdge elemEdge = edge.getElemEdge();
			{
				if (elemEdge.isTable())
				{
					throw ManipErrors.wrongData();
				}
				
				else
				{
					if (elemEdge.isGrid())
					{
						return elemEdge.asGrid().getCol();
					}
					
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
		}
	
		/// <summary>
		/// Builds a caret at the start of the normal footer cell in column col; the footer must
		/// already exist, which insertToReport ensures before calling this.
		/// </summary>
		private static RSCaret getNormalFooterPtr(ReportSchema rs, RSContentElemPtr gridPtr, int col)
		{
			RSGrid grid =  genrap.manip.impl.structmanip.ReportManip.getGrid(rs, gridPtr);
		
			RSGridHeader header = grid.tryGetNormalFooter();
		
			if (header != null)
			{
				RSContent content = header.getCells().get(col).getContent();
			
				return RSCaret.create(mkFooterPrefix(gridPtr, col), getBeginSufix(content));
			}
			
			// Reached only when the grid has no normal footer.
			throw ManipErrors.internalError();
		}
	
		/// <summary>
		/// Extends the grid's content path with an edge into column col and footer iteration 0,
		/// giving the prefix for the footer cell's content.
		/// </summary>
		private static RSReportContPtr mkFooterPrefix(RSContentElemPtr gridPtr, int col)
		{
			RSReportContPtr prefix = genrap.manip.impl.helpers.ContextHelper.addEdge(gridPtr.getContent(), RSContentEdge.create(gridPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(col, RSIterEdge.createFooter(0)))));
		
			return prefix;
		}
	
		/// <summary>
		/// Picks the suffix position at the start of a cell's content: an empty-content marker when
		/// there are no elements, otherwise a position relative to element 0.
		/// </summary>
		private static RSCaretPtr getBeginSufix(RSContent content)
		{
			if (content.getElems().size() == 0)
			{
				return RSCaretPtr.createEmptyContent(true);
			}
			
			RSContentElem elem = content.getElems().get(0);
		
			// A leading paragraph gives a caret at that paragraph's end, so insertParElem merges
			// the new elements into it.
			if (elem.isPar())
			{
				RSCaretParPtr parPtr = RSCaretParPtr.createParEnd();
			
				return RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createPar(parPtr)));
			}
			
			else
			{
				// A leading block element gives a position before it, so a new paragraph is
				// inserted ahead of that element.
				if (elem.isChart() || elem.isGrid() || elem.isPageBr() || elem.isTable())
				{
					return RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createBeforeElem()));
				}
				
				throw ManipErrors.inconsistentSchema();
			}
		}
	
		/// <summary>
		/// Splits the content at the caret suffix, inserts the element at the resulting index, and
		/// writes the new content back at the caret's prefix.
		/// </summary>
		private static ReportSchema insertContentElem(RSContentElem elem, ReportSchema report, RSCaret caret)
		{
			RSContent content =  genrap.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
		
			RSCaretPtr sufix = caret.getSufix();
		
			RSReportContPtr context = caret.getPrefix();
		
			ContentManip helper = new ContentManip(content, context);
		
			// The split index is where the caret falls between elements after any split, so the
			// new element lands exactly at the caret.
			int ix = helper.splitContent(sufix, false).getIx();
		
			helper.insertContentElem(elem, ix);
		
			content = helper.getResult();
		
			ReportSchema res =  genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
		
			return res;
		}
	
		/// <summary>
		/// Merges paragraph elements into the existing paragraph at pos, splitting it at the caret;
		/// a caret before or after a whole element is rejected as wrong data.
		/// </summary>
		private static ReportSchema insertContentElem(RSParElems elems, ReportSchema report, RSCaret caret, RSReportContPtr context, RSContent content, RSCaretInsidePtr iPtr, int pos)
		{
			ContentManip contentManip = new ContentManip(content, context);
		
			ParManip helper = contentManip.getParManip(pos);
		
			RSCaretElemPtr ePtr = iPtr.getElemPtr();
		
			if (ePtr.isBeforeElem())
			{
				throw ManipErrors.wrongData();
			}
			
			if (ePtr.isAfterElem())
			{
				throw ManipErrors.wrongData();
			}
			
			int ix;
		
			if (ePtr.isPar())
			{
				ix = helper.split(ePtr.asPar()).getIx();
			}
			
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		
			// Each element goes in at the same index ix, so inserting in reverse keeps the
			// original order; for [A, B], B is inserted first and then A before it, giving A, B.
			for (int i = elems.size() - 1; i >= 0; i += - 1)
			{
				helper.insertElem(ix, elems.get(i));
			}
		
			RSCaretPtr pt = genrap.manip.impl.complex.TextElemsManip.getSuffixToEndOfParElem(helper.getResult().getElems(), pos, ix);
		
			// The optimizer starts from a caret at the end of the inserted run and improves the
			// paragraph around ix, and its state is fed back before the paragraph replaces the old
			// one.
			ParOptimizer optimizer = helper.getOptimizer(RSCaret.create(caret.getPrefix(), pt), null);
		
			optimizer.improve(ix);
		
			pt = optimizer.getCaret().getSufix();
		
			helper.updateOptimizer(optimizer);
		
			contentManip.updatePar(helper);
		
			content = contentManip.getResult();
		
			ReportSchema res =  genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
		
			return res;
		}
	
		/// <summary>
		/// Chooses how to place paragraph elements at a caret: empty content or a caret at a
		/// non-paragraph element gets a new styled paragraph, and a caret inside a paragraph merges
		/// into it.
		/// </summary>
		private static ReportSchema insertParElem(RSParElems elems, NewElemStyle style, ReportSchema report, RSCaret caret)
		{
			RSCaretPtr sufix = caret.getSufix();
		
			RSReportContPtr context = caret.getPrefix();
		
			// Empty content has no paragraph to merge into, so a whole paragraph is created.
			if (sufix.isEmptyContent())
			{
				RSPar par = createPar(style, elems);
			
				return insertContentElem(RSContentElem.createPar(par), report, caret);
			}
			
			else
			{
				if (sufix.isInside())
				{
					RSContent content =  genrap.manip.impl.structmanip.ReportManip.getContent(report, context);
				
					RSCaretInsidePtr iPtr = sufix.asInside();
				
					int pos = iPtr.getPos();
				
					RSContentElem elem = content.getElems().get(pos);
				
					if (elem.isPar())
					{
						return insertContentElem(elems, report, caret, context, content, iPtr, pos);
					}
					
					else
					{
						// Any other element kind at pos is treated as an inconsistent schema
						// below.
						if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
						{
							RSPar par = createPar(style, elems);
						
							return insertContentElem(RSContentElem.createPar(par), report, caret);
						}
						
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
				
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
	
		/// <summary>
		/// Copies every formatting property of the style into a new paragraph holding elems.
		/// </summary>
		private static RSPar createPar(NewElemStyle style, RSParElems elems)
		{
			RSPar res = RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), elems, style.getAddBorderThickness(), style.getBackgroundStyle());
		
			return res;
		}
	
		/// <summary>
		/// Puts the elements into the grid's normal footer, in the column the caret is in. If the
		/// footer is missing, it is shown first and the report and page breaks are taken from that
		/// step.
		/// </summary>
		private static ReportSchema insertToReport(RSCaret caret, ReportSchema rs, RSLinePtrs breaks, RSDualCaretArray array, NewElemStyle style, RSContentElemPtr ptr, RSParElems elems)
		{
			RSGrid grid =  genrap.manip.impl.structmanip.ReportManip.getGrid(rs, ptr);
		
			// The selection covers column 0 of the detail row only so that showGridHeader has a
			// target; the footer added belongs to the whole grid.
			if (grid.tryGetNormalFooter() == null)
			{
				RSSel selGrid = RSSel.createGrid(RSGridSel.create(ptr, RSGridSelPtr.create(0, RSIterRow.createDetail()), RSGridSelPtr.create(0, RSIterRow.createDetail())));
			
				ManipResult convertedRes = genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showGridHeader(rs, selGrid, RSIterEdge.createFooter(0)), breaks, array);
			
				RSLinePtrs br = convertedRes.tryGetPageBreaks();
			
				if (br != null)
				{
					breaks = br;
				}
				
				rs = convertedRes.getReport();
			}
		
			// The column comes from the caret passed in, while the footer caret is built from rs,
			// which may now include a newly shown footer.
			int col = getGridColumn(ptr, caret);
		
			RSCaret footerCaret = getNormalFooterPtr(rs, ptr, col);
		
			return insertParElem(elems, style, rs, footerCaret);
		}
	
		/// <summary>
		/// Wraps a value expression as a named global query variable under id, with the given
		/// formatting.
		/// </summary>
		private static FormatExpr createExpr(System.String id, ValueExpr expr, Formatting formatting)
		{
			return FormatExpr.create(genrap.reportschema.document.Expr.create(id, genrap.reportschema.document.ExprKind.createGlobal(RSQueryVarRef.create(expr))), formatting);
		}
	
		/// <summary>
		/// A bold label followed by the sum expression, formatted with the group item's format.
		/// </summary>
		private static RSParElems getSum(NewElemStyle style, ExprFormat format, System.String text, ValueExpr sumExpr, System.String id)
		{
			RSParElem par1 = RSParElem.create(style.getFont().setBold(true), RSParElemKind.createText(text));
		
			RSParElem par2 = RSParElem.create(style.getFont(), RSParElemKind.createExpr(createExpr(id, sumExpr, Formatting.create(format))));
		
			RSParElems res = RSParElems.EMPTY.add( par1 ).add( par2 );
		
			return res;
		}
	
		/// <summary>
		/// Like getSum, but the count always uses plain formatting with no break symbol, whatever
		/// format the group uses.
		/// </summary>
		private static RSParElems getCount(NewElemStyle style, System.String text, ValueExpr countExpr, System.String id)
		{
			RSParElem par1 = RSParElem.create(style.getFont().setBold(true), RSParElemKind.createText(text));
		
			Formatting format = Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()));
		
			RSParElem par2 = RSParElem.create(style.getFont(), RSParElemKind.createExpr(createExpr(id, countExpr, format)));
		
			RSParElems res = RSParElems.EMPTY.add( par1 ).add( par2 );
		
			return res;
		}
	
		/// <summary>
		/// A single line-break element, used to put the count on its own line after the sum.
		/// </summary>
		private static RSParElems getBr(NewElemStyle style)
		{
			RSParElems br = RSParElems.EMPTY.add( RSParElem.create(style.getFont(), RSParElemKind.createBr()) );
		
			return br;
		}
	
		/// <summary>
		/// Sums the attribute over the rows of the grid's base reference.
		/// </summary>
		private static ValueExpr createSumExpr(ReportSchema rs, RSContentElemPtr ptr, ValueExpr attribute)
		{
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef( genrap.odl.intf.types.expr.AggregationWithRefExpr.create( genrap.odl.intf.types.expr.ForExprVal.createRef( getBaseRef(rs, ptr)), attribute, genrap.odl.intf.types.expr.AggrFunction.createSum()));
		
			return expr;
		}
	
		/// <summary>
		/// Counts the rows of the grid's base reference; the grouped attribute is not used.
		/// </summary>
		private static ValueExpr createCountExpr(ReportSchema rs, RSContentElemPtr ptr)
		{
			ValueExpr expr = genrap.odl.intf.types.expr.ValueExpr.createCountWithRef( genrap.odl.intf.types.expr.ForExprVal.createRef( getBaseRef(rs, ptr)));
		
			return expr;
		}
	
		/// <summary>
		/// Names the expression after its printed form, made unique against the identifiers already
		/// in dict.
		/// </summary>
		private static System.String getId(ExprDict dict, ValueExpr expr)
		{
			System.String baseId =  genrap.manip.impl.expr.ExprNameCreator.print(expr);
		
			System.String id =  genrap.manip.impl.common.helpers.IdentGenerator.getIdent(baseId, dict);
		
			return id;
		}
	
		/// <summary>
		/// Adds sum and/or count totals to the footer of the grid the selection is based on, and
		/// returns rs unchanged when neither option is checked.
		/// </summary>
		private static ReportSchema insertOptions(ExprFormat format, NewElemStyle style, ReportSchema rs, StratificationOption sum, StratificationOption count, ValueExpr attribute, RSLinePtrs breaks, RSCaret caret, RSDualCaretArray array, RSSel sel, ERSchema erSchema)
		{
			bool bSum = sum.getChecked();
		
			bool bCount = count.getChecked();
		
			if (bSum || bCount)
			{
				RSContentElemPtr ptr =  genrap.manip.impl.complex.BaseRefManip.tryGetBaseRefElemPtr(rs, sel);
			
				// Totals need a grid base reference to aggregate over, so a selection without one
				// is rejected.
				if (ptr == null)
				{
					throw ManipErrors.wrongData();
				}
				
				RSParElems parElems = RSParElems.EMPTY;
			
				// Collects every expression name already used in the report, so the new
				// identifiers do not clash with them.
				ExprDict dict = genrap.manip.impl.common.ExpressionExtractor.extract(rs, null);
			
				if (bSum)
				{
					ValueExpr sumExpr = createSumExpr(rs, ptr, attribute);
				
					System.String id = getId(dict, sumExpr);
				
					// The sum's name is added to dict before the count's name is generated, so the
					// two totals cannot get the same identifier.
					dict = dict.put( genrap.odl.intf.types.query.NamedExpr.create(id, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
				
					parElems = parElems.concat(getSum(style, format, sum.getText(), sumExpr, id));
				}
			
				// The break is added only when both totals are present, keeping them on separate
				// lines in the same paragraph.
				if (bSum)
				{
					if (bCount)
					{
						parElems = parElems.concat(getBr(style));
					}
				}
			
				if (bCount)
				{
					ValueExpr countExpr = createCountExpr(rs, ptr);
				
					System.String countId = getId(dict, countExpr);
				
					dict = dict.put( genrap.odl.intf.types.query.NamedExpr.create(countId, genrap.odl.intf.types.query.NamedExprKind.createUnsupported(), genrap.odl.intf.types.query.EnvStack.EMPTY, genrap.odl.intf.types.query.ExprOrigin.createOther()));
				
					parElems = parElems.concat(getCount(style, count.getText(), countExpr, countId));
				}
			
				// Both totals go in as one run of paragraph elements, so they share a single
				// insertion point in the footer.
				rs = insertToReport(caret, rs, breaks, array, style, ptr, parElems);
			}
		
			return rs;
		}
	
		/// <summary>
		/// The grouping item must have exactly one body entry, and that entry must be an
		/// expression; a body of any other size, or an entity entry, is wrong data.
		/// </summary>
		public static ManipResult stratification(GroupByManip groupManip, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema, ReportSchema rs, Stratification strat, RSLinePtrs breaks, RSCaret caret, RSDualCaretArray array, RSSel sel)
		{
			if (expr.getBody().size() == 1)
			{
				GroupCmdItemBody item = expr.getBody().get(0);
			
				if (item.isExpr())
				{
					ValueExpr attribute = item.asExpr();
				
					ExprFormat format = expr.getFormat();
				
					// Totals are added before the grouping, and groupBy then works on the report
					// that already holds them.
					ReportSchema newRs = insertOptions(format, style, rs, strat.getSum(), strat.getCount(), attribute, breaks, caret, array, sel, erSchema);
				
					double interval = strat.getInterval();
				
					java.lang.Double temp = strat.tryGetMinValue();
				
					java.lang.Double temp2 = strat.tryGetMaxValue();
				
					bool fromMin = strat.getFromMin();
				
					ValueExpr valExpr;
				
					// Which builder runs depends on which limits are set; fromMin matters only
					// when a lower limit exists.
					if (temp != null)
					{
						if (temp2 != null)
						{
							valExpr = createExprWithMinMax(attribute, interval, temp.doubleValue(), temp2.doubleValue(), fromMin);
						}
						
						else
						{
							valExpr = createExprWithMinWithoutMax(attribute, interval, temp.doubleValue(), fromMin);
						}
					}
					
					else
					{
						if (temp2 != null)
						{
							valExpr = createExprWithMaxWithoutMin(attribute, interval, temp2.doubleValue());
						}
						
						else
						{
							valExpr = createExprWithoutMinMax(attribute, interval, null);
						}
					}
				
					// The banded expression replaces the original body while the format is kept,
					// so the totals and the group share the same formatting.
					BodyItems body = BodyItems.EMPTY.add( GroupCmdItemBody.createExpr( valExpr ) );
				
					GroupCmdItem item2 = GroupCmdItem.create(format, body);
				
					// The original attribute is also passed, wrapped as a stratification
					// expression, alongside the banded item.
					return groupManip.groupBy(sel, erSchema, newRs, item2, breaks, array, style, StratificationDateExpr.createExpr(attribute));
				}
				
				// Entity entries cannot be banded; any entry that is neither an expression nor an
				// entity is an inconsistent schema.
				if (item.isEntity())
				{
					throw ManipErrors.wrongData();
				}
				
				throw ManipErrors.inconsistentSchema();
			}
			
			throw ManipErrors.wrongData();
		}
	}
}
