// CaretWalk: dispatches a keyboard caret move (MoveCmd) to the char, word, line, page and table walkers on a laid-out page.
namespace genrap.geom.caret.walk
{
	using com.ms.vjsharp.cor;
	using genrap.geom.caret.helper;
	using genrap.geom.caret.sel;
	using genrap.geom.common;
	using genrap.geom.intf.types;
	using genrap.geom.ldom.intf;
	using genrap.reportschema.selAndPtrs;

	public class CaretWalk
	{
		/// <summary>
		/// The pages on either side of the page being walked. Each call steps one page further in
		/// its direction; null means there is no such page.
		/// </summary>
		[JavaInterface]
		public interface FullPagesIterator
		{
			LDOM.LPageObj tryGetNextPage();
			LDOM.LPageObj tryGetPrevPage();
		}

		/// <summary>
		/// A FullPagesIterator seen in one direction, as the vertical walkers want it.
		/// </summary>
		private class DirectedPagesIterator : PagesIterator
		{
			private readonly FullPagesIterator pages;
			private readonly bool down;

			public DirectedPagesIterator(FullPagesIterator pages, bool down)
			{
				this.pages = pages;
				this.down = down;
			}

			public virtual LDOM.LPageObj tryGetPage()
			{
				return down ? pages.tryGetNextPage() : pages.tryGetPrevPage();
			}
		}

		/// <summary>
		/// Moves a plain caret (no selection is extended). A move that cannot be made leaves the
		/// caret where it was.
		/// </summary>
		public static RSCaret moveCaret(LDOM.LPageObj pobj, RSCaret caret, MoveCmd move, FullPagesIterator pages, TextMetrics tm)
		{
			RSCaret res = tryMove(pobj, caret, false, move, pages, tm);
			return (object)res != null ? res : caret;
		}

		/// <summary>
		/// Moves the end of a selection (shift held) and returns the new end. Over tables and grids
		/// the arrow keys first go through TableWalk, which steps by rows and cells of the selected
		/// element; where it has nothing to do the end caret walks as a plain caret with shift.
		/// </summary>
		public static RSCaret moveCaretForSelection(ReportWithData rd, LDOM.LPageObj pobj, CaretPos caret, MoveCmd move, FullPagesIterator pages, TextMetrics tm)
		{
			RSCaret end = caret.getEnd();
			DirectionMoveCmd dir = tryGetDirection(move);
			if (dir != null)
			{
				PagesIterator pagesIter = new DirectedPagesIterator(pages, isDown(dir));
				RSSel sel = CaretSelection.getRSSel(rd, caret);
				RSCaret tableRes = null;
				if (sel.isTable())
					tableRes = TableWalk.tryMoveTableSel(pobj, sel.asTable(), caret, dir, tm, pagesIter);
				else if (sel.isGrid())
					tableRes = TableWalk.tryMoveGridSel(pobj, sel.asGrid(), caret, dir, tm, pagesIter);
				else if (sel.isNormal())
					tableRes = TableWalk.tryMoveNormalSel(pobj, sel.asNormal(), caret, dir, tm, pagesIter);
				if ((object)tableRes != null)
					return tableRes;
			}
			RSCaret res = tryMove(pobj, end, true, move, pages, tm);
			return (object)res != null ? res : end;
		}

		/// <summary>
		/// Null when the walker finds no place to go.
		/// </summary>
		private static RSCaret tryMove(LDOM.LPageObj pobj, RSCaret caret, bool shift, MoveCmd move, FullPagesIterator pages, TextMetrics tm)
		{
			if (move.isLeft())
				return CharWalk.tryMoveChar(pobj, caret, shift, false);
			if (move.isRight())
				return CharWalk.tryMoveChar(pobj, caret, shift, true);
			if (move.isLeftWord())
				return WordWalk.moveWord(pobj, caret, shift, false);
			if (move.isRightWord())
				return WordWalk.moveWord(pobj, caret, shift, true);
			if (move.isUp())
				return GeomWalk.tryMoveLineVert(pobj, caret, shift, move.asUp(), false, tm, new DirectedPagesIterator(pages, false));
			if (move.isDown())
				return GeomWalk.tryMoveLineVert(pobj, caret, shift, move.asDown(), true, tm, new DirectedPagesIterator(pages, true));
			if (move.isPageUp())
				return tryMovePage(pobj, caret, shift, move.asPageUp(), false, pages, tm);
			if (move.isPageDown())
				return tryMovePage(pobj, caret, shift, move.asPageDown(), true, pages, tm);
			if (move.isLineHome())
				return GeomWalk.tryMoveLineBound(pobj, caret, shift, true, tm);
			if (move.isLineEnd())
				return GeomWalk.tryMoveLineBound(pobj, caret, shift, false, tm);
			if (move.isDocHome())
				return Bounds.getDocBound(pobj.getRdom(), caret.getPrefix().getKind(), true);
			if (move.isDocEnd())
				return Bounds.getDocBound(pobj.getRdom(), caret.getPrefix().getKind(), false);
			if (move.isPrevPage())
				return GeomWalk.movePage(pobj, caret, shift, false, pages.tryGetPrevPage());
			if (move.isNextPage())
				return GeomWalk.movePage(pobj, caret, shift, true, pages.tryGetNextPage());
			throw GeomErr.errM(move);
		}

		/// <summary>
		/// With a view height the caret moves that far at the same x, onto the neighbouring page
		/// when it crosses the page edge. Without one (height 0, as the logic sends it) the caret
		/// goes to the neighbouring page at the same x.
		/// </summary>
		private static RSCaret tryMovePage(LDOM.LPageObj pobj, RSCaret caret, bool shift, PageMoveArgs args, bool down, FullPagesIterator pages, TextMetrics tm)
		{
			if (args.getH() > 0)
			{
				LDOM.LPageObj nextPageOrNull = down ? pages.tryGetNextPage() : pages.tryGetPrevPage();
				return GeomWalk.tryMovePageVert(pobj, caret, shift, args, down, nextPageOrNull, tm);
			}
			return GeomWalk.tryMovePageUpDown(caret, shift, args.getX(), down, tm, new DirectedPagesIterator(pages, down));
		}

		/// <summary>
		/// The arrow-key moves as table-walk directions; any other move gives null.
		/// </summary>
		private static DirectionMoveCmd tryGetDirection(MoveCmd move)
		{
			if (move.isLeft())
				return DirectionMoveCmd.createLeft();
			if (move.isRight())
				return DirectionMoveCmd.createRight();
			if (move.isUp())
				return DirectionMoveCmd.createUp(move.asUp());
			if (move.isDown())
				return DirectionMoveCmd.createDown(move.asDown());
			return null;
		}

		private static bool isDown(DirectionMoveCmd dir)
		{
			return dir.isRight() || dir.isDown();
		}
	}
}
