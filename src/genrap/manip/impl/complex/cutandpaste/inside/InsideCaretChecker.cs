/*
 * Decides whether a caret position lies within a selection. isInsideCaret dispatches on the
 * selection kind: a caret selection never contains anything, grid and table selections are tested
 * against the caret's prefix container through InsideCommon, and normal selections are resolved
 * here against the selection's content. A normal selection that spans several content elements
 * contains the caret if the caret falls inside the begin element, inside the end element or
 * between the two. A selection within one element is checked by paragraph element index and then
 * by character position. Pointer kinds that do not fit raise ManipErrors.
 */
namespace genrap.manip.impl.complex.cutandpaste.inside
{
	
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSCaretElemPar = genrap.reportschema.selAndPtrs.RSCaretElemPar;
	using RSCaretElemPtr = genrap.reportschema.selAndPtrs.RSCaretElemPtr;
	using RSCaretInsidePtr = genrap.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretParPtr = genrap.reportschema.selAndPtrs.RSCaretParPtr;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSGridSel = genrap.reportschema.selAndPtrs.RSGridSel;
	using RSNormalSel = genrap.reportschema.selAndPtrs.RSNormalSel;
	using RSParElemPtr = genrap.reportschema.selAndPtrs.RSParElemPtr;
	using RSParTextPtr = genrap.reportschema.selAndPtrs.RSParTextPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSSel = genrap.reportschema.selAndPtrs.RSSel;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelParPtr = genrap.reportschema.document.RSSelParPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSSelTextPtr = genrap.reportschema.document.RSSelTextPtr;
	using RSTableEdge = genrap.reportschema.selAndPtrs.RSTableEdge;
	using RSTableSel = genrap.reportschema.selAndPtrs.RSTableSel;
	using InsideHelper = genrap.manip.impl.complex.cutandpaste.helpers.InsideHelper;
	using ContextComparator = genrap.manip.impl.helpers.ContextComparator;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	
	public class InsideCaretChecker
	{
		/// <summary>
		/// Only the normal branch looks at the caret's suffix; grid and table selections test just
		/// the prefix container, so a caret anywhere inside a selected cell counts as inside.
		/// </summary>
		public static bool isInsideCaret(ReportSchema report, RSCaret caret, RSSel sel)
		{
			if (sel.isCaret())
				return false;
			else if (sel.isGrid())
				return InsideCommon.isInsideGridSelPtr(caret.getPrefix(), sel.asGrid());
			else if (sel.isTable())
				return InsideCommon.isInsideTableSelPtr(InsideHelper.getTable(report, sel.asTable()), caret.getPrefix(), sel.asTable());
			else if (sel.isNormal())
				return isInsideNormalSel(ReportManip.getContent(report, sel.asNormal().getContext()), caret, sel.asNormal());
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideNormalSel(RSContent content, RSCaret caret, RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			// Equal begin and end positions mean the whole selection lies in one content element,
			// so both bounds are checked together; otherwise the begin bound covers its element
			// from the pointer onward, the end bound covers its element up to the pointer, and
			// isBetween covers the elements in between.
			if (sel.getBegin().getPos() == sel.getEnd().getPos())
				return isInsideNormalSelPtr(content, caret, sel.getBegin(), sel.getEnd(), selContext);
			else if ((isInsideSelPtr(content, caret, sel.getBegin(), selContext, true) || isInsideSelPtr(content, caret, sel.getEnd(), selContext, false) || isBetween(caret, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext)) != false)
				return true;
			else
				return false;
		}
		
		private static bool isInsideNormalSelPtr(RSContent content, RSCaret caret, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			// Precondition: both bounds must be on the same content element, else wrongData.
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();
			
			RSContentElemPtr beginElemPtr = RSContentElemPtr.create(selContext, begin.getPos());
			RSReportContPtr prefix = caret.getPrefix();
			RSSelElemPtr beginPtr = begin.getElemPtr();
			RSSelElemPtr endPtr = end.getElemPtr();
			// Rows, page breaks and charts go to InsideCommon; only paragraphs need the caret
			// suffix, because a caret can point into paragraph text.
			if (beginPtr.isGridRow() || beginPtr.isPageBr() || beginPtr.isTableRow() || beginPtr.isChart())
				return InsideCommon.isInsideNormalSelPtr(content, prefix, begin, end, selContext);
			else if (beginPtr.isPar()) {
				// A caret whose suffix is an empty content position cannot lie inside a paragraph
				// selection.
				if (caret.getSufix().isEmptyContent())
					return false;
				else if (caret.getSufix().isInside()) {
					RSCaretInsidePtr inside = caret.getSufix().asInside();
					RSContentElemPtr elemPtr = RSContentElemPtr.create(caret.getPrefix(), inside.getPos());
					// The caret's element must be the selected paragraph element or lie within it;
					// only then are positions inside the paragraph compared, and the end bound
					// must then also be a paragraph pointer.
					if (!ContextHelper.isInsideOrEqal(elemPtr, beginElemPtr))
						return false;
					else {
						if (!endPtr.isPar())
							throw ManipErrors.wrongData();
						else
							return isInsideNormalPar(inside.getElemPtr(), beginPtr.asPar(), endPtr.asPar());
					}
				} else
					throw ManipErrors.inconsistentSchema();
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideNormalPar(RSCaretElemPtr caretPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr)
		{
			// Carets placed before or after an element are rejected here as wrongData.
			if (caretPtr.isAfterElem() || caretPtr.isBeforeElem())
				throw ManipErrors.wrongData();
			
			if (caretPtr.isPar()) {
				RSCaretParPtr intPtr = caretPtr.asPar();
				// A caret on the paragraph end is inside only when the selection also ends at the
				// paragraph end; an end bound at a text or other element yields false.
				if (intPtr.isParEnd()) {
					if (endParPtr.isParEnd())
						return true;
					else if (endParPtr.isOtherElem())
						return false;
					else if (endParPtr.isTextElem())
						return false;
					else
						throw ManipErrors.inconsistentSchema();
				} else if (intPtr.isInside()) {
					RSCaretElemPar elemPtr = intPtr.asInside();
					return isInsideNormalPar(elemPtr, beginParPtr, endParPtr);
				} else
					throw ManipErrors.inconsistentSchema();
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideNormalPar(RSCaretElemPar carParElemPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr)
		{
			// getPos returns -1 for the paragraph end; replacing it with caretPos + 1 puts an open
			// bound just past the caret so it can never equal the caret's index. Example: begin at
			// element 2, end at paragraph end, caret at element 5: endPos becomes 6, the caret
			// matches neither bound, and 5 > 2 && 5 < 6 gives true.
			int beginPos = getPos(beginParPtr);
			int endPos = getPos(endParPtr);
			int caretPos = carParElemPtr.getParPos();
			if (beginPos == -1)
				beginPos = caretPos + 1;
			
			if (endPos == -1)
				endPos = caretPos + 1;
			
			// When all three indexes are equal, both bounds lie in the caret's element and
			// character positions decide; when the caret matches only one bound, that bound alone
			// decides.
			if (beginPos == endPos && beginPos == caretPos)
				return isInsideNormalParElem(carParElemPtr, beginParPtr, endParPtr);
			else if (caretPos == beginPos)
				return isInsideParElem(carParElemPtr, beginParPtr, true);
			else if (caretPos == endPos)
				return isInsideParElem(carParElemPtr, endParPtr, false);
			else
				return (caretPos > beginPos && caretPos < endPos != false);
		}
		
		/// <summary>
		/// A paragraph-end bound yields false as a begin bound and true as an end bound; element
		/// and text bounds are compared through the isInsidePar overloads.
		/// </summary>
		private static bool isInsideParElem(RSCaretElemPar carParElemPtr, RSSelParPtr selParPtr, bool begin)
		{
			if (selParPtr.isParEnd()) {
				if (begin)
					return false;
				else
					return true;
			} else if (selParPtr.isOtherElem())
				return isInsidePar(carParElemPtr, selParPtr.asOtherElem(), begin);
			else if (selParPtr.isTextElem())
				return isInsidePar(carParElemPtr, selParPtr.asTextElem(), begin);
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideNormalParElem(RSCaretElemPar carParElemPtr, RSSelParPtr beginParPtr, RSSelParPtr endParPtr)
		{
			// Both bounds and the caret must share one paragraph element, else wrongData.
			if (getPos(beginParPtr) != getPos(endParPtr) || getPos(endParPtr) != carParElemPtr.getParPos())
				throw ManipErrors.wrongData();
			
			// A caret on an other-element is inside outright, but both bounds must then be
			// other-element pointers too; a text caret needs text bounds and is tested by
			// InsideHelper.isInsidePos on character positions.
			if (carParElemPtr.getParElemPtr().isOther()) {
				if (!beginParPtr.isOtherElem() || !endParPtr.isOtherElem())
					throw ManipErrors.wrongData();
				
				return true;
			} else if (carParElemPtr.getParElemPtr().isTextPos()) {
				if (!beginParPtr.isTextElem() || !endParPtr.isTextElem())
					throw ManipErrors.wrongData();
				
				int carPos = carParElemPtr.getParElemPtr().asTextPos().getCharPos();
				int beginPos = beginParPtr.asTextElem().getCharPos();
				int endPos = endParPtr.asTextElem().getCharPos();
				return InsideHelper.isInsidePos(carPos, beginPos, endPos);
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Maps a selection paragraph pointer to its element index, with -1 for the paragraph end;
		/// for an other-element pointer, asOtherElem itself yields the index.
		/// </summary>
		private static int getPos(RSSelParPtr parPtr)
		{
			if (parPtr.isParEnd())
				return -1;
			else if (parPtr.isOtherElem())
				return parPtr.asOtherElem();
			else if (parPtr.isTextElem())
				return parPtr.asTextElem().getParElemPos();
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isBetween(RSCaret caret, int begin, int end, RSReportContPtr selContext)
		{
			RSContentElemPtr beginPtr = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr endPtr = RSContentElemPtr.create(selContext, end);
			// A caret with an empty-content suffix is compared by its prefix container alone; a
			// caret inside an element is first turned into an element pointer from the prefix plus
			// the suffix position.
			if (caret.getSufix().isEmptyContent())
				return ContextHelper.isBetween(caret.getPrefix(), beginPtr, endPtr);
			else if (caret.getSufix().isInside()) {
				RSContentElemPtr caretPtr = RSContentElemPtr.create(caret.getPrefix(), caret.getSufix().asInside().getPos());
				return ContextHelper.isBetween(caretPtr, beginPtr, endPtr);
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Tests one bound of a multi-element selection: begin true covers the bound's element from
		/// the pointer onward, false covers it from its start up to the pointer.
		/// </summary>
		private static bool isInsideSelPtr(RSContent content, RSCaret caret, RSSelPtr ptr, RSReportContPtr selContext, bool begin)
		{
			RSContentElemPtr elemPtr = RSContentElemPtr.create(selContext, ptr.getPos());
			RSReportContPtr prefix = caret.getPrefix();
			RSSelElemPtr beginPtr = ptr.getElemPtr();
			if (beginPtr.isGridRow() || beginPtr.isPageBr() || beginPtr.isTableRow() || beginPtr.isTableRow() || beginPtr.isChart())
				return InsideCommon.isInsideSelPtr(content, prefix, ptr, selContext, begin);
			else if (beginPtr.isPar()) {
				if (caret.getSufix().isEmptyContent())
					return false;
				else if (caret.getSufix().isInside()) {
					RSCaretInsidePtr inside = caret.getSufix().asInside();
					RSContentElemPtr sufixElemPtr = RSContentElemPtr.create(caret.getPrefix(), inside.getPos());
					// If the caret is not in or at the bound's element, this bound cannot contain
					// it, and the other bound or isBetween decides.
					if (!ContextHelper.isInsideOrEqal(sufixElemPtr, elemPtr))
						return false;
					else
						return isInsidePar(inside.getElemPtr(), beginPtr.asPar(), begin);
				} else
					throw ManipErrors.inconsistentSchema();
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsidePar(RSCaretElemPtr elemPtr, RSSelParPtr selParPtr, bool begin)
		{
			if (elemPtr.isAfterElem() || elemPtr.isBeforeElem())
				throw ManipErrors.wrongData();
			
			if (elemPtr.isPar()) {
				RSCaretParPtr intPtr = elemPtr.asPar();
				if (intPtr.isParEnd()) {
					// A caret on the paragraph end is within any begin bound, and within an end
					// bound only when that bound is also the paragraph end.
					if (begin)
						return true;
					else if (selParPtr.isParEnd())
						return true;
					else if (selParPtr.isOtherElem())
						return false;
					else if (selParPtr.isTextElem())
						return false;
					else
						throw ManipErrors.inconsistentSchema();
				} else if (intPtr.isInside()) {
					RSCaretElemPar parPtr = intPtr.asInside();
					return isInsideParElem(parPtr, selParPtr, begin);
				} else
					throw ManipErrors.inconsistentSchema();
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		/// <summary>
		/// Other-element bound: only element indexes are compared, bound included. Example: bound
		/// at 3, caret at 3 is inside for both sides; caret at 4 is inside only for begin.
		/// </summary>
		private static bool isInsidePar(RSCaretElemPar carParElemPtr, int elemPos, bool begin)
		{
			int carPos = carParElemPtr.getParPos();
			if (begin)
				return (carPos >= elemPos != false);
			else
				return (carPos <= elemPos != false);
		}
		
		private static bool isInsidePar(RSCaretElemPar carParElemPtr, RSSelTextPtr selTextPtr, bool begin)
		{
			int elemPos = selTextPtr.getParElemPos();
			int carPos = carParElemPtr.getParPos();
			// In different elements the element index alone decides, inclusive, as for
			// other-element bounds.
			if (elemPos != carPos) {
				if (begin)
					return (carPos >= elemPos != false);
				else
					return (carPos <= elemPos != false);
			}
			
			// carTextPos holds the bound's character position and charTextPos the caret's.
			// Example: bound at element 2 char 4, caret at element 2 char 7: begin gives 7 >= 4,
			// true; end gives 7 <= 4, false. A caret on an other-element in that same element is
			// wrongData.
			int carTextPos = selTextPtr.getCharPos();
			RSParElemPtr charParElemPtr = carParElemPtr.getParElemPtr();
			if (charParElemPtr.isOther())
				throw ManipErrors.wrongData();
			
			if (charParElemPtr.isTextPos()) {
				RSParTextPtr textPtr = charParElemPtr.asTextPos();
				int charTextPos = textPtr.getCharPos();
				if (begin)
					return (charTextPos >= carTextPos != false);
				else
					return (charTextPos <= carTextPos != false);
			} else
				throw ManipErrors.inconsistentSchema();
		}
	}
}
