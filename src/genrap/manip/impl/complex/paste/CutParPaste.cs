// CutParPaste: pastes a cut-paragraph clipboard (content whose last paragraph was cut before its end mark) so that it flows into the paragraph at the caret.
namespace genrap.manip.impl.complex.paste
{
	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	using genrap.reportschema.clipboard;
	using genrap.manip.impl.helpers;
	using genrap.manip.impl.structmanip;
	using genrap.manip.impl.types;
	using genrap.manip.impl.data;
	using genrap.odl.intf.types.erschema;

	/// <summary>
	/// At a caret this is the content paste with one more step: the clip's last paragraph has no
	/// end mark of its own, so after the target paragraph is split at the caret and the clip is
	/// inserted, the last inserted paragraph is joined with the split-off right part as well as the
	/// first one with the left part. Pasting "bc" cut out of "abcd" into "xy" between x and y thus
	/// gives the one paragraph "xbcy". Other places have no paragraph to flow into and take the
	/// plain content paste.
	/// </summary>
	public class CutParPaste
	{
		public static NewManipResult paste(ERSchema schema, ContentClipboardExt clipboard,
			SelectedRemapperArray remapper, ReportSchema report, RSPlace place)
		{
			if (!place.isCaret() || clipboard.getContent().getElems().size() == 0)
				return ContentPaste.paste(schema, clipboard, remapper, report, place, true);
			report = ContentRefUpdater.updateReportParams(report, remapper);
			return pasteInCaret(schema, clipboard, remapper, report, place.asCaret());
		}

		private static NewManipResult pasteInCaret(ERSchema schema, ContentClipboardExt clipboard,
			SelectedRemapperArray remapper, ReportSchema report, RSCaret caret)
		{
			RSContent target = ReportManip.getContent(report, caret.getPrefix());
			RSContent content = TableNormalizer.normalize(clipboard.getContent(), caret.getPrefix().getKind());
			ContentManip contentManip = new ContentManip(target, caret.getPrefix());
			content = DataMapper.mapClipboardContent(schema, content, remapper, report, caret.getPrefix(), true);

			SplitInfo split = contentManip.splitContent(caret.getSufix(), false, true);

			RSContentElems elems = content.getElems();
			bool mainContent = caret.getPrefix().getKind().isMainContent();
			// Page breaks are kept only in main content, as in the content paste.
			int inserted = 0;
			for (int ix = 0; ix < elems.size(); ix++)
			{
				RSContentElem elem = elems.get(ix);
				if (elem.isPageBr() && !mainContent)
					continue;
				contentManip.insertContentElem(elem, split.getIx() + inserted);
				inserted++;
			}
			contentManip.mapPasteCondSels(content, split.getIx());

			int lastIx = split.getIx() + inserted - 1;
			// At a paragraph's end (its end mark or after its last letter) the split cuts nothing, but
			// that paragraph still takes the clip in.
			RSCaretPtr sufix = caret.getSufix();
			bool atParEnd = sufix.isInside() && sufix.asInside().getElemPtr().isPar() && split.getIx() == sufix.asInside().getPos() + 1;
			if (split.getCut() || atParEnd)
			{
				// The left part of the split paragraph takes in the first inserted paragraph.
				if (contentManip.checkAndJoinPar(split.getIx() - 1, false))
					lastIx--;
			}

			// The caret goes after the last inserted element, placed before the right part's
			// first element when that part is joined on.
			RSContent current = contentManip.getResult();
			RSParElem nextElemOrNull = null;
			// At a paragraph's start the split cuts nothing either, and the clip flows into that paragraph.
			bool atParStart = sufix.isInside() && sufix.asInside().getElemPtr().isPar() && split.getIx() == sufix.asInside().getPos();
			bool joinRight = (split.getCut() || atParStart) && lastIx >= 0 && lastIx + 1 < current.getElems().size()
				&& current.getElems().get(lastIx).isPar() && current.getElems().get(lastIx + 1).isPar();
			if (joinRight)
			{
				RSParElems rightElems = current.getElems().get(lastIx + 1).asPar().getElems();
				if (rightElems.size() > 0)
					nextElemOrNull = rightElems.get(0);
			}
			RSCaretPtr caretPtr = lastIx >= 0
				? CaretHelper.createSuffixAtEndOfContentElem(current, lastIx, nextElemOrNull)
				: caret.getSufix();
			if (joinRight)
				contentManip.checkAndJoinPar(lastIx, false);

			NewManipResult result = ResultHelper.createWithCaret(
				ReportManip.changeRSContent(report, caret.getPrefix(), contentManip.getResult()),
				contentManip.getShape(), caret.setSufix(caretPtr));
			return result;
		}
	}
}
