// Moves carets and line pointers after the elements from..to (inclusive) of the paragraph at pos
// are removed: later elements move left; positions inside the removed range go to the element
// that now follows the gap, or to the paragraph end when none does.
namespace genrap.manip.impl.shape.mappers
{
	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;

	public class MapperRemoveParElems : genrap.manip.impl.shape.intf.AllMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;
		private readonly int from;
		private readonly int to;
		/// <summary>
		/// The paragraph's elements before the removal.
		/// </summary>
		private readonly RSParElems elems;
		private readonly RSContentElem beforeOrNull;
		private readonly RSContentElem afterOrNull;

		public MapperRemoveParElems(RSReportContPtr context, int pos, int from, int to, RSParElems elems, RSContentElem beforeOrNull, RSContentElem afterOrNull)
		{
			this.context = context;
			this.pos = pos;
			this.from = from;
			this.to = to;
			this.elems = elems;
			this.beforeOrNull = beforeOrNull;
			this.afterOrNull = afterOrNull;
		}

		private int removedCount()
		{
			return to - from + 1;
		}

		private bool hasFollower()
		{
			return to + 1 < elems.size();
		}

		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}

		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			private readonly MapperRemoveParElems owner;

			public ToplevelMapper(MapperRemoveParElems owner)
			{
				this.owner = owner;
			}

			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
		}

		/// <summary>
		/// A break inside the removed range moves to the start of the following element; with no
		/// follower it moves to the last remaining element, or to before the paragraph when the
		/// paragraph is left empty.
		/// </summary>
		private RSLinePtr mapToplevel(RSLinePtr pBr)
		{
			if (pBr.getPos() != pos || !pBr.getLine().isPar())
			{
				return pBr;
			}
			ParLinePtr ptr = pBr.getLine().asPar();
			if (ptr.getParPos() < from)
			{
				return pBr;
			}
			if (ptr.getParPos() > to)
			{
				return pBr.setLine(LineType.createPar(ptr.setParPos(ptr.getParPos() - removedCount())));
			}
			if (hasFollower())
			{
				ParLineElemPtr start = elems.get(to + 1).getKind().isText() ? ParLineElemPtr.createText(0) : ParLineElemPtr.createOther(0);
				return pBr.setLine(LineType.createPar(ParLinePtr.create(from, start)));
			}
			if (from > 0)
			{
				return pBr.setLine(LineType.createPar(ParLinePtr.create(from - 1, ParLineElemPtr.createOther(0))));
			}
			return pBr.setLine(LineType.createBeforeElem());
		}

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
			RSCaretParPtr mapped;
			if (elemPar.getParPos() < from)
			{
				return caret;
			}
			else if (elemPar.getParPos() > to)
			{
				mapped = RSCaretParPtr.createInside(elemPar.setParPos(elemPar.getParPos() - removedCount()));
			}
			else if (hasFollower())
			{
				RSParElemPtr start = elems.get(to + 1).getKind().isText()
					? RSParElemPtr.mkTextPos(0, Side.createLeft())
					: RSParElemPtr.createOther(Side.createLeft());
				mapped = RSCaretParPtr.createInside(RSCaretElemPar.create(from, start));
			}
			else
			{
				mapped = RSCaretParPtr.createParEnd();
			}
			return caret.setSufix(RSCaretPtr.createInside(inside.setElemPtr(RSCaretElemPtr.createPar(mapped))));
		}
	}
}
