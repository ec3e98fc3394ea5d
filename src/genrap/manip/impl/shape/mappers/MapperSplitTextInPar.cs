// Moves carets and line pointers after the text element parPos of the paragraph at pos is split
// at character cPos into elements parPos and parPos + 1.
namespace genrap.manip.impl.shape.mappers
{
	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;

	public class MapperSplitTextInPar : genrap.manip.impl.shape.intf.AllMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;
		private readonly int parPos;
		private readonly int cPos;

		public MapperSplitTextInPar(RSReportContPtr context, int pos, int parPos, int cPos)
		{
			this.context = context;
			this.pos = pos;
			this.parPos = parPos;
			this.cPos = cPos;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}

		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			private readonly MapperSplitTextInPar owner;

			public ToplevelMapper(MapperSplitTextInPar owner)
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
			if (pBr.getPos() != pos || !pBr.getLine().isPar())
			{
				return pBr;
			}
			ParLinePtr ptr = pBr.getLine().asPar();
			if (ptr.getParPos() > parPos)
			{
				return pBr.setLine(LineType.createPar(ptr.setParPos(ptr.getParPos() + 1)));
			}
			if (ptr.getParPos() == parPos && ptr.getElemPos().isText() && ptr.getElemPos().asText() >= cPos)
			{
				return pBr.setLine(LineType.createPar(ParLinePtr.create(parPos + 1, ParLineElemPtr.createText(ptr.getElemPos().asText() - cPos))));
			}
			return pBr;
		}

		/// <summary>
		/// A caret past cPos moves into the second part; exactly at cPos it stays with the first
		/// part when it leans left and goes to the start of the second when it leans right.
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
			if (inside.getPos() != pos || !inside.getElemPtr().isPar() || !inside.getElemPtr().asPar().isInside())
			{
				return caret;
			}
			RSCaretElemPar elemPar = inside.getElemPtr().asPar().asInside();
			if (elemPar.getParPos() > parPos)
			{
				elemPar = elemPar.setParPos(elemPar.getParPos() + 1);
			}
			else if (elemPar.getParPos() == parPos && elemPar.getParElemPtr().isTextPos())
			{
				RSParTextPtr text = elemPar.getParElemPtr().asTextPos();
				if (text.getCharPos() > cPos || (text.getCharPos() == cPos && text.getSide().isRight()))
				{
					elemPar = RSCaretElemPar.create(parPos + 1, RSParElemPtr.createTextPos(text.setCharPos(text.getCharPos() - cPos)));
				}
				else
				{
					return caret;
				}
			}
			else
			{
				return caret;
			}
			return caret.setSufix(RSCaretPtr.createInside(inside.setElemPtr(RSCaretElemPtr.createPar(RSCaretParPtr.createInside(elemPar)))));
		}
	}
}
