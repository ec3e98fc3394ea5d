// Moves carets and line pointers after the content element at pos is replaced by another one:
// positions inside the old element no longer exist, so they go to the start of the element.
namespace genrap.manip.impl.shape.mappers
{
	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;

	public class MapperReplaceContentElem : genrap.manip.impl.shape.intf.AllMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;

		public MapperReplaceContentElem(RSReportContPtr context, int pos)
		{
			this.context = context;
			this.pos = pos;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}

		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			private readonly MapperReplaceContentElem owner;

			public ToplevelMapper(MapperReplaceContentElem owner)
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
			if (pBr.getPos() != pos || pBr.getLine().isBeforeElem())
			{
				return pBr;
			}
			return pBr.setLine(LineType.createBeforeElem());
		}

		/// <summary>
		/// Carets in the old element, including ones nested in its contents, move before the new
		/// element.
		/// </summary>
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			if (genrap.manip.impl.helpers.ContextComparator.isSame(prefix, context))
			{
				RSCaretPtr sufix = caret.getSufix();
				if (sufix.isInside() && sufix.asInside().getPos() == pos && !sufix.asInside().getElemPtr().isBeforeElem())
				{
					return caret.setSufix(RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem())));
				}
				return caret;
			}
			int depth = context.getPtr().size();
			if (prefix.getPtr().size() > depth
				&& genrap.manip.impl.helpers.ContextComparator.isSame(genrap.manip.impl.helpers.ContextHelper.rmEdge(prefix, depth), context)
				&& prefix.getPtr().get(depth).getPos() == pos)
			{
				return RSCaret.create(context, RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem())));
			}
			return caret;
		}
	}
}
