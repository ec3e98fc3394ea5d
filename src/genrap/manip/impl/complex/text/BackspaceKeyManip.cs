/*
 * Handles the backspace key at a caret in report content. Between elements it removes the
 * preceding element, or only its last piece if that element is a non-empty paragraph. At the start
 * of a paragraph it joins with the preceding paragraph or removes the preceding element. Inside a
 * paragraph it deletes the single piece before the caret by splitting the paragraph twice. After a
 * paragraph edit, a ParOptimizer tidies the paragraph and supplies the final caret, and a deletion
 * inside a paragraph is followed by CutInliner over the whole report. A caret at the very start of
 * a container returns the report unchanged.
 */
namespace genrap.manip.impl.complex.text{
	using ContentManip = genrap.manip.impl.structmanip.ContentManip;
	using ParManip = genrap.manip.impl.structmanip.ParManip;
	using ParOptimizer = genrap.manip.impl.structmanip.ParOptimizer;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using ExpressionExtractor = genrap.manip.impl.common.ExpressionExtractor;
	using SelHelper = genrap.manip.impl.helpers.SelHelper;
	using DataContextUtil = genrap.manip.impl.data.DataContextUtil;
	using CutInliner = genrap.manip.impl.common.CutInliner;
	using ResultHelper = genrap.manip.impl.helpers.ResultHelper;
	using SplitInfo = genrap.manip.impl.types.SplitInfo;
	using NewManipResult = genrap.manip.impl.types.NewManipResult;
	using ManipShape = genrap.manip.impl.types.ManipShape;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSCaretElemPar = genrap.reportschema.selAndPtrs.RSCaretElemPar;
	using RSCaretInsidePtr = genrap.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using RSCaretParPtr = genrap.reportschema.selAndPtrs.RSCaretParPtr;
	using RSParElemPtr = genrap.reportschema.selAndPtrs.RSParElemPtr;
	using RSParTextPtr = genrap.reportschema.selAndPtrs.RSParTextPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using Side = genrap.reportschema.selAndPtrs.Side;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using RSPar = genrap.reportschema.document.RSPar;
	using QueryEnv = genrap.odl.intf.types.query.QueryEnv;
	using ExprDict = genrap.odl.intf.types.query.ExprDict;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;

	using ManipErrors = genrap.manip.impl.err.ManipErrors;

	public class BackspaceKeyManip {

		public static NewManipResult processBackspace(ReportSchema report, ERSchema schema, RSCaret caret) {
			RSCaretPtr ptr = caret.getSufix();

			if (ptr.isEmptyContent()) {
				// An empty container has nothing to delete, so the caret comes back unchanged with
				// an empty shape.
				return ResultHelper.createWithCaret(report, ManipShape.EMPTY, caret);
			}
			else if(ptr.isInside()) {
				return backspaceInsideContent(report, schema, caret.getPrefix(), ptr.asInside());
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
		}


		private static NewManipResult backspaceInsideContent(ReportSchema report, ERSchema schema, RSReportContPtr basePtr, RSCaretInsidePtr ptr) {
			int pos = ptr.getPos();

			if (ptr.getElemPtr().isAfterElem()) {
				// A caret after element pos deletes element pos itself.
				return ContentElemRemover.removeElem(report, schema, basePtr, pos);
			}
			else if (ptr.getElemPtr().isBeforeElem()) {
				// At the first element nothing precedes the caret, so the caret is rebuilt at the
				// same spot and the report is unchanged.
				if (pos == 0) {
					RSCaretPtr suffix = RSCaretPtr.createInside(ptr);
					return ResultHelper.createWithCaret(report, ManipShape.EMPTY, RSCaret.create(basePtr, suffix));
				}
				else {
					return deletePreviousElem(report, schema, basePtr, ptr, pos - 1);
				}
			}
			else if (ptr.getElemPtr().isPar()) {
				return backspaceInPar(report, schema, basePtr, pos, ptr.getElemPtr().asPar());
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
		}


		/// <summary>
		/// Handles backspace when the caret is just before element pos + 1. An empty paragraph or a
		/// non-paragraph at pos is removed whole. A paragraph with content is treated as if the
		/// caret were at its end, so only its last piece is deleted.
		/// </summary>
		private static NewManipResult deletePreviousElem(ReportSchema report, ERSchema schema, RSReportContPtr basePtr, RSCaretInsidePtr ptr, int pos) {
			RSContent content = ReportManip.getContent(report, basePtr);

			RSContentElem elem = content.getElems().get(pos);
			RSPar par = ParManip.tryGetPar(elem);
			if (par != null) {
				if (par.getElems().size() == 0) {
					return ContentElemRemover.removeElem(report, schema, basePtr, pos);
				}
				else {
					return backspaceInPar(report, schema, basePtr, pos, RSCaretParPtr.createParEnd());
				}
			}
			else {
				return ContentElemRemover.removeElem(report, schema, basePtr, pos);
			}
		}


		private static NewManipResult backspaceInPar(ReportSchema report, ERSchema schema, RSReportContPtr basePtr, int pos, RSCaretParPtr ptr) {
			RSContent content = ReportManip.getContent(report, basePtr);

			RSPar par = content.getElems().get(pos).asPar();

			// At a paragraph's end, an empty paragraph behaves like a caret at its start. A
			// non-empty one deletes backwards from the end of its last element; with 4 elements
			// that is the end of element 3.
			if (ptr.isParEnd()) {
				if (par.getElems().size() == 0) {
					return tryRemoveBeforePar(report, schema, basePtr, content, pos);
				}
				else {
					return tryRemoveInsidePar(report, schema, basePtr, content, pos, par, par.getElems().size() - 1,
						SelHelper.createKindToEndOfParElem(par.getElems().get(par.getElems().size() - 1).getKind()));
				}
			}
			else if (ptr.isInside()) {
				return tryRemoveInsidePar(report, schema, basePtr, content, pos, par, ptr.asInside().getParPos(), ptr.asInside().getParElemPtr());
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}
		}


		/// <summary>
		/// Backspace at a paragraph's start. A preceding paragraph is merged into, and any other
		/// preceding element is removed. At pos 0 the caret moves to the beginning of element pos
		/// and nothing changes.
		/// </summary>
		private static NewManipResult tryRemoveBeforePar(ReportSchema report, ERSchema schema, RSReportContPtr basePtr, RSContent content, int pos) {
			NewManipResult result;

			if (pos == 0) {
				result = ResultHelper.createWithCaret(report, ManipShape.EMPTY, RSCaret.create(basePtr, CaretHelper.createSuffixAtBeginOfContentElem(content, pos)));
			}
			else {
				RSContentElem elem = content.getElems().get(pos - 1);
				if (elem.isPar()) {
					result = joinPars(report, basePtr, content, pos - 1);
				}
				else {
					result = ContentElemRemover.removeElem(report, schema, basePtr, pos - 1);
				}
			}

			return result;
		}


		/// <summary>
		/// Merges paragraph pos with the one after it. ix is the index of pos's last element before
		/// the merge, or -1 when the paragraph is empty. It selects both the joinPar flag and the
		/// caret: the start of the merged paragraph for -1, otherwise the end of element ix, which
		/// is the join point. With a 3-element paragraph, ix is 2 and the caret sits after what was
		/// its last element.
		/// </summary>
		private static NewManipResult joinPars(ReportSchema report, RSReportContPtr context, RSContent content, int pos) {
			int ix = content.getElems().get(pos).asPar().getElems().size() - 1;

			ContentManip contentManip = new ContentManip(content, context);
			if (ix == -1) {
				contentManip.joinPar(pos, true);
			}
			else {
				contentManip.joinPar(pos, false);
			}

			content = contentManip.getResult();

			NewManipResult result;

			if (ix == -1) {
				result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, context, content), contentManip.getShape(),
					RSCaret.create(context, CaretHelper.createSuffixToBeginOfPar(pos, content.getElems().get(pos).asPar())));
			}
			else {
				RSContentElem elem = content.getElems().get(pos);
				if (elem.isPar()) {
					ParManip parManip = contentManip.getParManip(pos);
					// The optimizer starts from the caret at the join point and may move it; its
					// caret, not the one passed in, is returned.
					ParOptimizer opt = parManip.getOptimizer(RSCaret.create(context, CaretHelper.createSuffixToEndOfParElem(pos, ix, content.getElems().get(pos).asPar().getElems().get(ix).getKind())), null);
					opt.improve();
					parManip.updateOptimizer(opt);
					contentManip.updatePar(parManip);
					content = contentManip.getResult();
					result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, context, content), contentManip.getShape(), opt.getCaret());
				}
				else if (elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
					result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, context, content), contentManip.getShape(),
						RSCaret.create(context, CaretHelper.createSuffixToEndOfParElem(pos, ix, content.getElems().get(pos).asPar().getElems().get(ix).getKind())));
				else {
					throw ManipErrors.inconsistentSchema();
				}
			}

			return result;
		}


		private static NewManipResult tryRemoveInsidePar(ReportSchema report, ERSchema schema, RSReportContPtr context, RSContent content, int pos, RSPar par, int parPos, RSParElemPtr ptr) {
			NewManipResult result;
			// The caret is at the paragraph's very start when it is in element 0 on the left of a
			// non-text element, or left of character 0 of a text. In that case backspace acts on
			// what comes before the paragraph.
			if (parPos == 0 && ((ptr.isOther() && ptr.asOther().isLeft()) || (ptr.isTextPos() && ptr.asTextPos().getSide().isLeft() && ptr.asTextPos().getCharPos() == 0))) {
				result = tryRemoveBeforePar(report, schema, context, content, pos);
			}
			else {
				ContentManip contentManip = new ContentManip(content, context);
				ParManip parManip = contentManip.getParManip(pos);

				RSCaretElemPar caretPtr = RSCaretElemPar.create(parPos, ptr);
				// prevCaretPtr is one step left of the caret and is computed on the paragraph
				// before either split.
				RSCaretElemPar prevCaretPtr = getPrevElemPar(par, caretPtr);
				// Cutting at the caret and then at the step before it isolates the piece to
				// delete. The second split reports that piece's index in splitInfo, and
				// deleteElems removes just that one element.
				parManip.split(RSCaretParPtr.createInside(caretPtr));
				SplitInfo splitInfo = parManip.split(RSCaretParPtr.createInside(prevCaretPtr));

				RSPar splitPar = parManip.getResult();
				parManip.deleteElems(splitInfo.getIx(), splitInfo.getIx());
				// The expressions used by the report and by the deleted piece are collected so
				// that CutInliner can reconcile data expressions the deletion leaves orphaned.
				// extr2 is extracted from the split paragraph before the deletion, with the paragraph's own data
				// context.
				QueryEnv env = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
				ExprDict extr1 = ExpressionExtractor.extract(report, schema);
				ExprDict extr2 = ExpressionExtractor.extract(splitPar, splitInfo.getIx(), schema, env);
				ExprDict outerExtr = ExpressionExtractor.extractOuter(extr1, extr2);
				RSCaret caret1 = null;

				RSPar parManip2 = parManip.getResult();
				// If the deleted piece was the last element, or no elements remain, the caret goes
				// to the paragraph end; otherwise it goes to the start of the element now at index
				// ix.
				if (parManip2.getElems().size() == 0 || splitInfo.getIx() == parManip2.getElems().size()) {
					caret1 = RSCaret.create(context, CaretHelper.createSuffixToParEnd(pos));
				}
				else {
					caret1 = RSCaret.create(context, CaretHelper.createSuffixToBeginOfParElem(pos, splitInfo.getIx(), parManip2.getElems().get(splitInfo.getIx()).getKind()));
				}

				ParOptimizer opt = parManip.getOptimizer(caret1, null);
				// improve receives ix so the optimizer works around the place of the deletion; its
				// caret then replaces caret1.
				opt.improve(splitInfo.getIx());
				caret1 = opt.getCaret();
				parManip.updateOptimizer(opt);
				par = parManip.getResult();
				contentManip.updatePar(parManip);

				// The paragraph is written into the content and the content into the report before
				// CutInliner runs over the whole report.
				report = ReportManip.changeRSContent(report, context, contentManip.getResult());
				report = CutInliner.inline(extr1, outerExtr, extr2, report, schema);

				result = ResultHelper.createWithCaret(report, contentManip.getShape(), caret1);
			}

			return result;
		}


		/// <summary>
		/// Returns the caret position one step to the left within par. A right side moves to the
		/// left side of the same element, and a text position at charPos 3 moves to 2. At the left
		/// of character 0, or of a non-text element, the step moves to the end of the previous
		/// element and recurses, so the result lies one step before that element's end. Element 0
		/// has no previous element and throws.
		/// </summary>
		private static RSCaretElemPar getPrevElemPar(RSPar par, RSCaretElemPar ptr) {
			RSCaretElemPar result;

			RSParElemPtr parPtr = ptr.getParElemPtr();

			if (parPtr.isOther()) {
				if (parPtr.asOther().isRight()) {
					result = ptr.setParElemPtr(RSParElemPtr.createOther(Side.createLeft()));
				}
				else {
					if (ptr.getParPos() == 0) {
						throw ManipErrors.internalError();
					}
					result = getPrevElemPar(par, RSCaretElemPar.create(ptr.getParPos() - 1, SelHelper.createKindToEndOfParElem(par.getElems().get(ptr.getParPos() - 1).getKind())));
				}
			}
			else if (parPtr.isTextPos()) {
				RSParTextPtr textPtr = parPtr.asTextPos();
				if (textPtr.getCharPos() > 0) {
					result = ptr.setParElemPtr(RSParElemPtr.createTextPos(textPtr.setCharPos(textPtr.getCharPos() - 1)));
				}
				else if (textPtr.getSide().isRight()) {
					result = ptr.setParElemPtr(RSParElemPtr.createTextPos(textPtr.setSide(Side.createLeft())));
				}
				else {
					if (ptr.getParPos() == 0) {
						throw ManipErrors.internalError();
					}
					result = getPrevElemPar(par, RSCaretElemPar.create(ptr.getParPos() - 1, SelHelper.createKindToEndOfParElem(par.getElems().get(ptr.getParPos() - 1).getKind())));
				}
			}
			else {
				throw ManipErrors.inconsistentSchema();
			}

			return result;
		}
	}
}
