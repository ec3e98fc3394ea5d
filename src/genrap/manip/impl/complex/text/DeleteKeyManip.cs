/*
 * Handles the Delete key for a caret in report content by removing what lies just after the caret
 * and returning a new report and caret. processDelete sorts the caret kinds. deleteInsideContent
 * and deleteNextElem choose between removing a whole content element and deleting inside a
 * paragraph. deleteInPar sends paragraph cases to tryRemoveAfterPar, which removes or joins at a
 * paragraph end, or to tryRemoveInsidePar, which cuts out one step of a paragraph. Removals go
 * through ContentElemRemover, or through CutInliner with expressions extracted before the cut, and
 * unexpected caret or element kinds raise inconsistentSchema.
 */
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.complex.text
{
	public class DeleteKeyManip
	{
		/// <summary>
		/// An empty-content caret has nothing to delete, so the same report and caret come back
		/// with ManipShape.EMPTY; only an inside caret leads to an edit.
		/// </summary>
		public static genrap.manip.impl.types.NewManipResult  processDelete(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSCaret  caret)
		{
			genrap.reportschema.selAndPtrs.RSCaretPtr  suffix = caret.getSufix();
			genrap.manip.impl.types.NewManipResult  result;
			
			if (suffix.isEmptyContent())
			{
				result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, genrap.manip.impl.types.ManipShape.EMPTY, caret);
			}
			else if (suffix.isInside())
			{
				result = deleteInsideContent(report, schema, caret.getPrefix(), suffix.asInside());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private static genrap.manip.impl.types.NewManipResult  deleteInsideContent(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  basePtr, genrap.reportschema.selAndPtrs.RSCaretInsidePtr  ptr)
		{
			// pos is the index of the content element the caret refers to.
			int  pos = ptr.getPos();
			genrap.manip.impl.types.NewManipResult  result;
			
			// A caret before element pos deletes that element whole, a caret after it makes the
			// delete act on element pos+1, and a caret inside a paragraph deletes within it.
			if (ptr.getElemPtr().isBeforeElem())
			{
				result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos);
			}
			else if (ptr.getElemPtr().isAfterElem())
			{
				genrap.reportschema.document.RSContent  content = genrap.manip.impl.structmanip.ReportManip.getContent(report, basePtr);
				
				// After the last element there is nothing to delete, so the report is returned
				// unchanged with the same caret.
				if (pos == content.getElems().size() - 1)
				{
					result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, genrap.manip.impl.types.ManipShape.EMPTY, genrap.reportschema.selAndPtrs.RSCaret.create(basePtr, genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(ptr)));
				}
				else
				{
					result = deleteNextElem(report, schema, basePtr, ptr, content.getElems().get(pos + 1), pos + 1);
				}
			}
			else if (ptr.getElemPtr().isPar())
			{
				result = deleteInPar(report, schema, basePtr, pos, ptr.getElemPtr().asPar());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private static genrap.manip.impl.types.NewManipResult  deleteNextElem(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  basePtr, genrap.reportschema.selAndPtrs.RSCaretInsidePtr  ptr, genrap.reportschema.document.RSContentElem  elem, int  pos)
		{
			// tryGetPar yields null for a non-paragraph, which is then removed whole.
			genrap.reportschema.document.RSPar  par = genrap.manip.impl.structmanip.ParManip.tryGetPar(elem);
			genrap.manip.impl.types.NewManipResult  result;
			
			if (par != null)
			{
				// An empty next paragraph is simply removed. Otherwise the caret is placed at the
				// left edge of its first item (character 0 for text, the left side for the other
				// listed kinds), and deleteInPar runs from there, so the delete applies to the
				// start of that paragraph.
				if (par.getElems().size() == 0)
				{
					result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos);
				}
				else
				{
					genrap.reportschema.document.RSParElem  first = par.getElems().get(0);
					genrap.reportschema.document.RSParElemKind  kind = first.getKind();
					genrap.reportschema.selAndPtrs.RSCaretElemPar  inside;
					
					if (kind.isText())
					{
						inside = genrap.reportschema.selAndPtrs.RSCaretElemPar.create(0, genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(genrap.reportschema.selAndPtrs.RSParTextPtr.create(0, genrap.reportschema.selAndPtrs.Side.createLeft())));
					}
					else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
					{
						inside = genrap.reportschema.selAndPtrs.RSCaretElemPar.create(0, genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createLeft()));
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
					
					result = deleteInPar(report, schema, basePtr, pos, genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(inside));
				}
			}
			else
			{
				result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos);
			}
			return result;
		}
		
		private static genrap.manip.impl.types.NewManipResult  deleteInPar(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  basePtr, int  pos, genrap.reportschema.selAndPtrs.RSCaretParPtr  ptr)
		{
			genrap.reportschema.document.RSContent  content = genrap.manip.impl.structmanip.ReportManip.getContent(report, basePtr);
			// Callers reach this only on a paragraph caret or after tryGetPar found a paragraph,
			// so asPar is applied directly.
			genrap.reportschema.document.RSPar  par = content.getElems().get(pos).asPar();
			genrap.manip.impl.types.NewManipResult  result;
			
			// A paragraph-end caret deletes across the paragraph boundary; an inside caret deletes
			// within the paragraph.
			if (ptr.isParEnd())
			{
				result = tryRemoveAfterPar(report, schema, basePtr, content, pos);
			}
			else if (ptr.isInside())
			{
				result = tryRemoveInsidePar(report, schema, basePtr, content, pos, par, ptr.asInside().getParPos(), ptr.asInside().getParElemPtr());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			return result;
		}
		
		private static genrap.manip.impl.types.NewManipResult  tryRemoveAfterPar(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  basePtr, genrap.reportschema.document.RSContent  content, int  pos)
		{
			genrap.manip.impl.types.NewManipResult  result;
			
			// Cases at a paragraph end: if this is the last content element, an empty paragraph is
			// removed, and otherwise nothing changes and the caret goes to the element's end. If
			// the next element is a paragraph, the two are joined. If the current paragraph is
			// empty, it is removed. Otherwise the following non-paragraph element is removed.
			if (pos == content.getElems().size() - 1)
			{
				if (content.getElems().get(pos).isPar() && content.getElems().get(pos).asPar().getElems().size() == 0)
				{
					result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos);
				}
				else
				{
					result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, genrap.manip.impl.types.ManipShape.EMPTY, genrap.reportschema.selAndPtrs.RSCaret.create(basePtr, genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(content, pos)));
				}
			}
			else if (content.getElems().get(pos + 1).isPar())
			{
				result = joinPars(report, basePtr, content, pos);
			}
			else if (content.getElems().get(pos).isPar() && content.getElems().get(pos).asPar().getElems().size() == 0)
			{
				result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos);
			}
			else
			{
				result = genrap.manip.impl.complex.text.ContentElemRemover.removeElem(report, schema, basePtr, pos + 1);
			}
			
			return result;
		}
		
		private static genrap.manip.impl.types.NewManipResult  joinPars(genrap.reportschema.document.ReportSchema  report, genrap.reportschema.selAndPtrs.RSReportContPtr  context, genrap.reportschema.document.RSContent  content, int  pos)
		{
			// afterLen is the index of the last item of the first paragraph, or -1 when that
			// paragraph is empty; e.g. 3 items give 2.
			int  afterLen = content.getElems().get(pos).asPar().getElems().size() - 1;
			genrap.manip.impl.structmanip.ContentManip  manip = new genrap.manip.impl.structmanip.ContentManip(content, context);
			
			// The flag to joinPar is true only when the first paragraph is empty.
			if (afterLen == - 1)
			{
				manip.joinPar(pos, true);
			}
			else
			{
				manip.joinPar(pos, false);
			}
			content = manip.getResult();
			genrap.manip.impl.types.NewManipResult  result;
			
			// With an empty first paragraph, the caret goes to the start of the joined paragraph
			// at pos.
			if (afterLen == - 1)
			{
				result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixToBeginOfPar(pos, content.getElems().get(pos).asPar())));
			}
			else
			{
				genrap.reportschema.document.RSContentElem  elem = content.getElems().get(pos);
				
				if (elem.isPar())
				{
					// The caret is set at the end of item afterLen, then the paragraph optimizer
					// improves the joined paragraph, and the result carries the optimizer's caret
					// rather than the one built here.
					genrap.manip.impl.structmanip.ParManip  parManip = manip.getParManip(pos);
					genrap.reportschema.selAndPtrs.RSCaret  caret = genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, afterLen, content.getElems().get(pos).asPar().getElems().get(afterLen).getKind()));
					genrap.manip.impl.structmanip.ParOptimizer  opt = parManip.getOptimizer(caret, null);
					opt.improve();
					parManip.updateOptimizer(opt);
					manip.updatePar(parManip);
					content = manip.getResult();
					result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), manip.getShape(), opt.getCaret());
				}
				else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
				{
					result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content), manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, afterLen, content.getElems().get(pos).asPar().getElems().get(afterLen).getKind())));
				}
				else
				{
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			
			return result;
		}
		
		private static genrap.manip.impl.types.NewManipResult  tryRemoveInsidePar(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  context, genrap.reportschema.document.RSContent  content, int  pos, genrap.reportschema.document.RSPar  par, int  parPos, genrap.reportschema.selAndPtrs.RSParElemPtr  ptr)
		{
			// The caret counts as at the paragraph end when it is on the last item and on its
			// right: the right side of a non-text item, or the right side of the last character of
			// text (text "ab": charPos 1, right). That case is handled like a delete after the
			// paragraph.
			if ((parPos == par.getElems().size() - 1) && ((ptr.isOther() && ptr.asOther().isRight()) || ((ptr.isTextPos() && ptr.asTextPos().getSide().isRight()) && (ptr.asTextPos().getCharPos() == StringImpl.length(par.getElems().get(parPos).getKind().asText()) - 1))))
			{
				return tryRemoveAfterPar(report, schema, context, content, pos);
			}
			genrap.manip.impl.structmanip.ContentManip  content1_Manip = new genrap.manip.impl.structmanip.ContentManip(content, context);
			genrap.manip.impl.structmanip.ParManip  parManip = content1_Manip.getParManip(pos);
			// splitPos is the caret and oldNextOne is the position one step to its right; the
			// piece between them is what gets deleted.
			genrap.reportschema.selAndPtrs.RSCaretElemPar  splitPos = genrap.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, ptr);
			genrap.reportschema.selAndPtrs.RSCaretElemPar  oldNextOne = getNextElemPar(par, splitPos);
			// The later point is split first, then splitPos, which lies before it; the index from
			// the second split names the item that deleteElems then removes.
			parManip.split(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(oldNextOne));
			genrap.manip.impl.types.SplitInfo  splitInfo = parManip.split(genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(splitPos));
			genrap.reportschema.document.RSPar  splitPar = parManip.getResult();
			parManip.deleteElems(splitInfo.getIx(), splitInfo.getIx());
			// Expressions are taken from splitPar, the paragraph after the splits and before the
			// deletion, because the deleted piece exists only there.
			genrap.odl.intf.types.query.QueryEnv  outerEnv = genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, context));
			// The whole report's expressions and the deleted piece's are gathered before the
			// edited paragraph is written into the report; expr2 from extractOuter goes with them
			// to CutInliner.
			genrap.odl.intf.types.query.ExprDict  allExprs = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			genrap.odl.intf.types.query.ExprDict  expr1 = genrap.manip.impl.common.ExpressionExtractor.extract(splitPar, splitInfo.getIx(), schema, outerEnv);
			genrap.odl.intf.types.query.ExprDict  expr2 = genrap.manip.impl.common.ExpressionExtractor.extractOuter(allExprs, expr1);
			
			//compute the caret position
			genrap.reportschema.selAndPtrs.RSCaret  caret = null;
			genrap.reportschema.document.RSPar  parRes = parManip.getResult();
			// After deletion, item ix is the one that followed the deleted piece. If the paragraph
			// is empty or the piece was its last item (ix equals the new count), the caret goes to
			// the paragraph end; otherwise it goes to the start of item ix.
			if (parRes.getElems().size() == 0 || splitInfo.getIx() == parRes.getElems().size())
			{
				caret = genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixToParEnd(pos));
			}
			else
			{
				caret = genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixToBeginOfParElem(pos, splitInfo.getIx(), parRes.getElems().get(splitInfo.getIx()).getKind()));
			}
			// improve runs at ix, where the two sides of the cut meet, and the caret is read back
			// from the optimizer before the paragraph is stored in the content and the report.
			genrap.manip.impl.structmanip.ParOptimizer  parOpt = parManip.getOptimizer(caret, null);
			parOpt.improve(splitInfo.getIx());
			caret = parOpt.getCaret();
			parManip.updateOptimizer(parOpt);
			par = parManip.getResult();
			content1_Manip.updatePar(parManip);
			report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content1_Manip.getResult());
			report = genrap.manip.impl.common.CutInliner.inline(allExprs, expr2, expr1, report, schema);
			genrap.manip.impl.types.NewManipResult  result = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, content1_Manip.getShape(), caret);
			return result;
		}
		
		/// <summary>
		/// Returns the caret position one step to the right within the paragraph. For "abc":
		/// charPos 0 left becomes 1 left, 2 left becomes 2 right, and 2 right moves on to the next
		/// item. A non-text item steps from left to right, and stepping past the last item raises
		/// internalError.
		/// </summary>
		private static genrap.reportschema.selAndPtrs.RSCaretElemPar  getNextElemPar(genrap.reportschema.document.RSPar  par, genrap.reportschema.selAndPtrs.RSCaretElemPar  ptr)
		{
			genrap.reportschema.selAndPtrs.RSParElemPtr  ptr1 = ptr.getParElemPtr();
			genrap.reportschema.selAndPtrs.RSCaretElemPar  result;
			
			if (ptr1.isOther())
			{
				if (ptr1.asOther().isLeft())
				{
					result = ptr.setParElemPtr(genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createRight()));
				}
				else
				{
					if (ptr.getParPos() == par.getElems().size() - 1)
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					// From the right of an item, the walk restarts at the start of the next item
					// and recurses, so the result is one step into that item, not its start.
					result = getNextElemPar(par, genrap.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() + 1, genrap.manip.impl.helpers.SelHelper.createKindToBeginOfParElem(par.getElems().get(ptr.getParPos() + 1).getKind())));
				}
			}
			else if (ptr1.isTextPos())
			{
				genrap.reportschema.selAndPtrs.RSParTextPtr  ptr2 = ptr1.asTextPos();
				// len is the index of the last character, not the text length.
				int  len = StringImpl.length(par.getElems().get(ptr.getParPos()).getKind().asText()) - 1;
				if (ptr2.getCharPos() < len)
				{
					result = ptr.setParElemPtr(genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(ptr2.setCharPos(ptr2.getCharPos() + 1)));
				}
				else if (ptr2.getSide().isLeft())
				{
					result = ptr.setParElemPtr(genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(ptr2.setSide(genrap.reportschema.selAndPtrs.Side.createRight())));
				}
				else
				{
					if (ptr.getParPos() == par.getElems().size() - 1)
					{
						throw genrap.manip.impl.err.ManipErrors.internalError();
					}
					result = getNextElemPar(par, genrap.reportschema.selAndPtrs.RSCaretElemPar.create(ptr.getParPos() + 1, genrap.manip.impl.helpers.SelHelper.createKindToBeginOfParElem(par.getElems().get(ptr.getParPos() + 1).getKind())));
				}
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
	}
}
