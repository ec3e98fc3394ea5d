/*
 * Removes a normal selection from a report's content and returns a cut result holding the new
 * report, the removed material as clipboard data, a caret and an optionally remapped place. `cut`
 * first splits the content at both selection ends and uses the private predicates to decide
 * several things: whether the element at the begin is removed too, whether an empty paragraph must
 * replace the removed range, and whether the paragraphs on either side of the gap are joined. It
 * then copies the range to the clipboard, deletes it and places the caret at the gap. The caret
 * and place are refined over the two elements bordering the gap before expressions are extracted
 * from both the report and the clipboard.
 */
using genrap.manip.impl.types;
using genrap.manip.impl.data;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.common;
using genrap.manip.impl.complex.common;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.clipboard;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.complex.cut
{
	public class NormalCut
	{
		/// <summary>
		/// All work goes through one ContentManip, so every index after the splits refers to its
		/// current result rather than to the original content.
		/// </summary>
		public static CutResult cut(ERSchema schema, ReportSchema report, RSNormalSel sel, RSPlace placeOrNull)
		{
			RSReportContPtr context = sel.getContext();
			DataContext dataContext = DataContextUtil.getDataContext(report, context);
			RSContent content = ReportManip.getContent(report, context);
			ContentManip cm = new ContentManip(content, context);

			RSSelPtr begin = sel.getBegin();
			RSSelPtr end = sel.getEnd();

			// The pointer infos give the element indexes at which the range starts and ends after
			// splitting, and whether a split actually happened.
			SplitInfo rightPtrInfo = cm.splitRight(end);
			SplitInfo leftPtrInfo = cm.splitLeft(begin);

			bool deleteFirst = NormalCut.deleteFirst(begin, content);
			bool insertEmpty = NormalCut.insertEmpty(end, content);
			bool doJoin = NormalCut.doJoin(begin, end, content);
			bool leftAtBeginPar = NormalCutHelper.isLeftAtBeginPar(begin, content);

			//Indexes of cut elements.
			int lIx = !leftPtrInfo.getCut() ? rightPtrInfo.getIx() - 1 : rightPtrInfo.getIx();
			// rIx is the first removed index and lIx the last; deleteFirst widens the range one
			// element to the left. For example, with a left index of 3, deleteFirst false, a right
			// index of 5 and no cut at the left, the range is 3..4.
			int rIx = !deleteFirst ? leftPtrInfo.getIx() : leftPtrInfo.getIx() - 1;

			// Kept before deletion because its paragraph properties are reused for the empty
			// paragraph inserted below.
			RSContentElem rightAtEndElem = cm.getResult().getElems().get(lIx);

			//Clipboard
			RSContent clipboard = createClipboard(cm, rIx, lIx,
				leftPtrInfo, rightPtrInfo, leftAtBeginPar, deleteFirst,
				begin, end, content);

			// createClipboard must run before this, as it reads the elements that are removed
			// here.
			cm.deleteElements(rIx, lIx);

			// When the end sat at the last position of a paragraph, a paragraph with the same
			// properties but no elements takes the range's place. If the last removed element is
			// not a paragraph, the data is treated as wrong.
			if (insertEmpty)
			{
				RSPar parOrNull = ParManip.tryGetPar(rightAtEndElem);
				if (parOrNull != null)
				{
					RSContentElem elem = RSContentElem.createPar(parOrNull.setElems(RSParElems.EMPTY));
					cm.insertContentElem(elem, rIx);
				}
				else
				{
					throw ManipErrors.wrongData();
				}
			}

			// Tested on the post-deletion content, so the element now at rIx is the one that
			// followed the removed range.
			bool joinPars = isNeedForJoinParagraphs(cm.getResult().getElems(), rIx, doJoin, leftAtBeginPar, deleteFirst);

			RSCaretPtr caretPtr;
			if (leftAtBeginPar)
			{
				caretPtr = createCaretAfterCut(cm.getResult(), rIx, true, null);
			}
			else
			{
				// When joining, the first element of the following paragraph is passed so the
				// caret can be placed before the content that will be appended after the join.
				RSParElem parElemBeforeCaretOrNull = tryGetNextParElem(cm.getResult().getElems(), rIx, joinPars);
				caretPtr = createCaretAfterCut(cm.getResult(), rIx - 1, false, parElemBeforeCaretOrNull);
			}

			if (placeOrNull != null)
			{
				// Mapping uses the original selection and content, so it must happen against the
				// state before the changes below.
				placeOrNull = NormalPlaceMapper.tryMapPlaceAfterNormalCut(placeOrNull, sel, content);
			}

			if (joinPars)
			{
				// Merges the paragraph before the gap with the one after it; the caret pointer was
				// computed before this join.
				cm.joinPar(rIx - 1, false);
			}

			RSCaret caret = RSCaret.create(context, caretPtr);
			// Both refinements look only at the two elements around the gap, clamped to the
			// content bounds. Only the place refinement writes its optimizer back into cm, so the
			// content saved next includes that update.
			caret = optimizeCaret(caret, cm.getResult(), rIx - 1, rIx, context);
			placeOrNull = optimize(placeOrNull, cm, rIx - 1, rIx, context);
			report = ReportManip.changeRSContent(report, context, cm.getResult());

			ExprDict reportExprs = ExpressionExtractor.extract(report, schema);
			// Clipboard expressions are evaluated in the initial environment of the cut's data
			// context, because the clipboard is detached from the report.
			ExprDict clipboardExprs = ExpressionExtractor.extract(clipboard, schema, DataContextUtil.createInitialEnv(schema, dataContext));

			CutResult result;
			// A cut ending on a cut paragraph produces a paragraph clipboard; any other ending
			// produces a plain content clipboard.
			if (NormalCutHelper.isCutPar(end.getElemPtr()))
			{
				result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), caret,
					RSClipboard.createContent(ClipboardMaker.createCutParClipboard(schema, dataContext, clipboard, report, context)),
					placeOrNull, clipboardExprs, reportExprs);
			}
			else
			{
				result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), caret,
					RSClipboard.createContent(ClipboardMaker.createContentClipboard(schema, dataContext, clipboard, report, context)),
					placeOrNull, clipboardExprs, reportExprs);
			}
			return result;
		}

		/// <summary>
		/// Here lIx is the first index and rIx the last, the reverse of the names in cut; the copy
		/// includes both ends.
		/// </summary>
		private static RSContent createClipboard(ContentManip cm, int lIx, int rIx,
			SplitInfo left, SplitInfo right, bool leftAtBeginPar, bool deleteFirst,
			RSSelPtr begin, RSSelPtr end, RSContent content)
		{
			RSContentElems elems = RSContentElems.EMPTY;
			for (int i = lIx; i <= rIx; ++i)
			{
				elems = elems.add(cm.getResult().getElems().get(i));
			}

			//Optimize
			RSContentLinks links = RSContentLinks.EMPTY;

			bool optimize = false;
			// Condition optimization is requested only when the left split cut nothing, the begin
			// is not at a paragraph start and the first element is not removed.
			if (!left.getCut() && !leftAtBeginPar && !deleteFirst)
			{
				optimize = true;
			}

			RSContentModifierArray cond = cm.getCutCondSel(content, begin, end, optimize, left.getMapperInfo(), right.getMapperInfo());

			return RSContent.create(cond, links, elems);
		}

		/// <summary>
		/// Joining requires a paragraph after the gap and something before it (index above 0), and
		/// neither the begin position nor deleteFirst may already have removed the left boundary.
		/// </summary>
		private static bool isNeedForJoinParagraphs(RSContentElems elems, int lIx, bool doJoin,
			bool leftAtBeginPar, bool deleteFirst)
		{
			return doJoin && lIx > 0 && !leftAtBeginPar && !deleteFirst && lIx < elems.size()
					&& isPar(elems.get(lIx));
		}

		/// <summary>
		/// Empty content has nothing to refine, so the caret is returned unchanged; otherwise a
		/// selection spanning from..to feeds a full-content optimizer.
		/// </summary>
		private static RSCaret optimizeCaret(RSCaret caret, RSContent content, int from, int to, RSReportContPtr context)
		{
			if (content.getElems().size() == 0)
			{
				return caret;
			}

			ContentManip cm = new ContentManip(content, context);

			//Force fromIx toIx to be in a bounds.
			if (from < 0)
			{
				from = 0;
			}
			if (to > content.getElems().size() - 1)
			{
				to = content.getElems().size() - 1;
			}

			//Create begin and end
			RSSelPtr begin = SelHelper.createPtrToBeginOfContentElem(content.getElems().get(from), from);
			RSSelPtr end = SelHelper.createPtrToEndOfContentElem(content.getElems().get(to), to);
			RSSel sel = RSSel.createNormal(RSNormalSel.create(context, begin, end));

			FullContentOptimizer optimizer = cm.getFullContentOptimizer(sel, caret);
			optimizer.improve();

			return optimizer.getCaret();
		}

		/// <summary>
		/// Any content element kind outside paragraph, grid, page break, table and chart means an
		/// inconsistent schema.
		/// </summary>
		private static bool isPar(RSContentElem elem)
		{
			if (elem.isPar())
			{
				return true;
			}
			else if (elem.isGrid() || elem.isPageBr() || elem.isTable() || elem.isChart())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Like optimizeCaret, but it works on the caret inside the place and also updates cm,
		/// changing the content that cut later saves.
		/// </summary>
		private static RSPlace optimize(RSPlace place, ContentManip cm, int from, int to, RSReportContPtr context)
		{
			RSContent content = cm.getResult();
			if (content.getElems().size() == 0)
			{
				return place;
			}

			if (from < 0)
			{
				from = 0;
			}
			if (to > content.getElems().size() - 1)
			{
				to = content.getElems().size() - 1;
			}

			RSSelPtr begin = SelHelper.createPtrToBeginOfContentElem(content.getElems().get(from), from);
			RSSelPtr end = SelHelper.createPtrToEndOfContentElem(content.getElems().get(to), to);
			RSSel sel = RSSel.createNormal(RSNormalSel.create(context, begin, end));

			RSCaret caretOrNull = PlaceHelper.tryGetCaret(place);
			FullContentOptimizer optimizer = cm.getFullContentOptimizer(sel, caretOrNull);
			optimizer.improve();

			place = PlaceHelper.setCaret(optimizer.getCaret(), place);
			cm.updateOptimizer(optimizer);

			return place;
		}

		/// <summary>
		/// Joining is possible only when both ends are in paragraphs. If begin is in a paragraph
		/// and end points into a paragraph that is not the last content element, the answer is
		/// always true; in the last element it is true only if the end is on a text or other
		/// element rather than the paragraph end mark.
		/// </summary>
		private static bool doJoin(RSSelPtr begin, RSSelPtr end, RSContent content)
		{
			RSSelElemPtr leftPtr = begin.getElemPtr();
			RSSelElemPtr rightPtr = end.getElemPtr();

			if (rightPtr.isGridRow() || rightPtr.isPageBr() || rightPtr.isTableRow() || rightPtr.isChart())
			{
				return false;
			}
			else if (rightPtr.isPar())
			{
				RSSelParPtr rPar = rightPtr.asPar();
				if (leftPtr.isGridRow() || leftPtr.isPageBr() || leftPtr.isTableRow() || leftPtr.isChart())
				{
					return false;
				}
				else if (leftPtr.isPar())
				{
					if (end.getPos() < content.getElems().size() - 1)
					{
						return true;
					}
					else
					{
						if (rPar.isParEnd())
						{
							return false;
						}
						else if (rPar.isOtherElem() || rPar.isTextElem())
						{
							return true;
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// Reached when end is in a paragraph but begin is of a kind not tested above.
			return false;
		}

		/// <summary>
		/// Decides whether the element at the begin position joins the removed range. This is true
		/// for page header, header and detail grid rows, for table row 0, and for an empty
		/// paragraph selected at its end mark.
		/// </summary>
		private static bool deleteFirst(RSSelPtr begin, RSContent content)
		{
			RSSelElemPtr ptr = begin.getElemPtr();
			if (ptr.isGridRow())
			{
				RSIterRow kind = ptr.asGridRow();
				if (kind.isPageHeader() || kind.isHeader() || kind.isDetail())
				{
					return true;
				}
				else if (kind.isPageFooter() || kind.isFooter())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (ptr.isPageBr() || ptr.isChart())
			{
				return false;
			}
			else if (ptr.isTableRow())
			{
				return ptr.asTableRow() == 0;
			}
			else if (ptr.isPar())
			{
				RSSelParPtr parSel = ptr.asPar();
				RSContentElem elemOfBegin = content.getElems().get(begin.getPos());

				if (elemOfBegin.isPar())
				{
					RSPar par = elemOfBegin.asPar();
					// A paragraph with elements is never removed whole from the left side.
					if (par.getElems().size() != 0)
					{
						return false;
					}
					else if (parSel.isParEnd())
					{
						return true;
					}
					else if (parSel.isOtherElem())
					{
						// A text or other-element pointer inside an empty paragraph cannot exist,
						// so it is reported as wrong data.
						throw ManipErrors.wrongData();
					}
					else if (parSel.isTextElem())
					{
						throw ManipErrors.wrongData();
					}
				}
				else if (elemOfBegin.isGrid() || elemOfBegin.isPageBr() || elemOfBegin.isTable() || elemOfBegin.isChart())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return false;
		}

		/// <summary>
		/// Chooses the caret position from ix: empty content gets an empty-content caret, -1 gets
		/// the start of the first element, and an index past the end gets the end of the last
		/// element.
		/// </summary>
		private static RSCaretPtr createCaretAfterCut(RSContent content, int ix, bool begin, RSParElem parElemOrNull)
		{
			RSCaretPtr caretPtr;
			if (content.getElems().size() == 0)
			{
				caretPtr = RSCaretPtr.createEmptyContent(true);
			}
			else if (ix == -1)
			{
				caretPtr = CaretHelper.createSuffixAtBeginOfContentElem(content, 0);
			}
			else if (ix < content.getElems().size())
			{
				if (begin)
				{
					caretPtr = CaretHelper.createSuffixAtBeginOfContentElem(content, ix);
				}
				else
				{
					caretPtr = CaretHelper.createSuffixAtEndOfContentElem(content, ix, parElemOrNull);
				}
			}
			else
			{
				ix = content.getElems().size() - 1;
				caretPtr = CaretHelper.createSuffixAtEndOfContentElem(content, ix);
			}
			return caretPtr;
		}

		/// <summary>
		/// True only when the end is on a paragraph's last element and at its end, so the whole
		/// paragraph body is removed and an empty shell must remain.
		/// </summary>
		private static bool insertEmpty(RSSelPtr end, RSContent content)
		{
			RSSelElemPtr ptr = end.getElemPtr();
			if (ptr.isGridRow() || ptr.isPageBr() || ptr.isPageBr() || ptr.isTableRow() || ptr.isChart())
			{
				return false;
			}
			else if (ptr.isPar())
			{
				RSSelParPtr parSel = ptr.asPar();
				RSContentElem parElem = content.getElems().get(end.getPos());
				if (parElem.isPar())
				{
					RSPar par = parElem.asPar();
					if (parSel.isParEnd())
					{
						return false;
					}
					else if (parSel.isOtherElem())
					{
						// For example, in a paragraph of 4 elements, a pointer at other element 3
						// is at the end.
						return parSel.asOtherElem() == par.getElems().size() - 1;
					}
					else if (parSel.isTextElem())
					{
						return isAtAndOfPar(par, parSel.asTextElem());
					}
				}
				else if (parElem.isGrid() || parElem.isPageBr() || parElem.isTable() || parElem.isChart())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return false;
		}

		/// <summary>
		/// The last paragraph element must be text; any other kind there throws.
		/// </summary>
		private static bool isAtAndOfPar(RSPar par, RSSelTextPtr ptr)
		{
			if (ptr.getParElemPos() < par.getElems().size() - 1)
			{
				return false;
			}

			RSParElem lastElem = par.getElems().get(par.getElems().size() - 1);
			if (lastElem.getKind().isText())
			{
				string text = lastElem.getKind().asText();
				// For the text "abc", a char position of 2 counts as the end and 1 does not.
				if (ptr.getCharPos() < text.Length - 1)
				{
					return false;
				}
			}
			else if (lastElem.getKind().isBr() || lastElem.getKind().isExpr() || lastElem.getKind().isHTab()
				|| lastElem.getKind().isImage() || lastElem.getKind().isBarcode() || lastElem.getKind().isNbsp())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return true;
		}

		/// <summary>
		/// Returns null when ix is past the end, when no join happens, or when the element there is
		/// not a paragraph or has no elements.
		/// </summary>
		private static RSParElem tryGetNextParElem(RSContentElems elems, int ix, bool joinPars)
		{
			if (ix > elems.size() - 1)
			{
				return null;
			}
			RSContentElem elemOrNull = elems.get(ix);
			RSPar parOrNull = ParManip.tryGetPar(elemOrNull);
			if (!joinPars)
			{
				return null;
			}
			else if (parOrNull == null)
			{
				return null;
			}
			else
			{
				RSParElems parElems = parOrNull.getElems();
				if (parElems.size() > 0)
				{
					return parElems.get(0);
				}
				else
				{
					return null;
				}
			}
		}
	}
}
