// Moves carets and line pointers after the paragraph at pos is split before its element parPos
// into paragraphs pos and pos + 1 (the content elements after it move down by one).
namespace genrap.manip.impl.shape.mappers
{
	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;

	public class MapperSplitPar : genrap.manip.impl.shape.intf.AllMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;
		private readonly int parPos;

		public MapperSplitPar(RSReportContPtr context, int pos, int parPos)
		{
			this.context = context;
			this.pos = pos;
			this.parPos = parPos;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}

		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			private readonly MapperSplitPar owner;

			public ToplevelMapper(MapperSplitPar owner)
			{
				this.owner = owner;
			}

			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
		}

		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			if (pBr.getPos() > pos)
			{
				return pBr.setPos(pBr.getPos() + 1);
			}
			if (pBr.getPos() == pos && pBr.getLine().isPar())
			{
				ParLinePtr ptr = pBr.getLine().asPar();
				if (ptr.getParPos() >= parPos)
				{
					return pBr.setPos(pos + 1).setLine(LineType.createPar(ptr.setParPos(ptr.getParPos() - parPos)));
				}
			}
			return pBr;
		}

		/// <summary>
		/// A caret at or after element parPos, or at the paragraph end, goes to the new paragraph.
		/// </summary>
		public virtual RSCaret map(RSCaret caret)
		{
			if (!genrap.manip.impl.helpers.ContextComparator.isSame(caret.getPrefix(), context))
			{
				return caret;
			}
			RSCaretPtr sufix = caret.getSufix();
			if (!sufix.isInside())
			{
				return caret;
			}
			RSCaretInsidePtr inside = sufix.asInside();
			if (inside.getPos() > pos)
			{
				return caret.setSufix(RSCaretPtr.createInside(inside.setPos(inside.getPos() + 1)));
			}
			if (inside.getPos() < pos || !inside.getElemPtr().isPar())
			{
				return caret;
			}
			RSCaretParPtr parPtr = inside.getElemPtr().asPar();
			if (parPtr.isParEnd())
			{
				return caret.setSufix(RSCaretPtr.createInside(inside.setPos(pos + 1)));
			}
			RSCaretElemPar elemPar = parPtr.asInside();
			if (elemPar.getParPos() < parPos)
			{
				return caret;
			}
			RSCaretElemPtr moved = RSCaretElemPtr.createPar(RSCaretParPtr.createInside(elemPar.setParPos(elemPar.getParPos() - parPos)));
			return caret.setSufix(RSCaretPtr.createInside(RSCaretInsidePtr.create(pos + 1, moved)));
		}
	}
}
