/*
 * Renumbers lines and carets after a new content element is inserted at pos inside context. Line
 * pointers at pos or later shift by one through MappingWalker and the nested mapper, and map does
 * the same for a caret's edge below context. A caret sitting directly in context either moves past
 * the new element or, if that content was empty, is placed at the start of elem.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	
	public class MapperInsertContentElem : genrap.manip.impl.shape.intf.AllMapper
	{
		private int pos;
		private RSReportContPtr context;
		private RSContentElem elem;
		
		public MapperInsertContentElem(RSReportContPtr context, int pos, RSContentElem elem)
		{
			this.pos = pos;
			this.context = context;
			this.elem = elem;
		}
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			public ToplevelMapper(MapperInsertContentElem enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperInsertContentElem enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MapperInsertContentElem enclosingInstance;
			public MapperInsertContentElem Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return Enclosing_Instance.mapToplevel(pbreak);
			}
		}
		private RSLinePtr mapToplevel(RSLinePtr pbreak)
		{
			
			// Inserting at pos 2 moves the element at 2 to 3 and leaves the one at 1 where it is.
			if (pbreak.getPos() >= pos)
				return pbreak.setPos(pbreak.getPos() + 1);
			else
				return pbreak;
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			RSContentEdge edge = genrap.manip.impl.helpers.ContextHelper.tryGetEdge(prefix, context);
			RSCaretPtr sufix = caret.getSufix();
			// With no edge below context, only a caret whose prefix equals context is adjusted; a
			// caret outside context is returned as is.
			if (edge == null)
			{
				if (genrap.manip.impl.helpers.ContextComparator.isSame(prefix, context))
				{
					if (sufix.isEmptyContent())
						sufix = genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(elem, pos);
					else if (sufix.isInside())
					{
						RSCaretInsidePtr insideSufix = sufix.asInside();
						if (insideSufix.getPos() >= pos)
						{
							insideSufix = insideSufix.setPos(insideSufix.getPos() + 1);
							sufix = RSCaretPtr.createInside(insideSufix);
						}
					}
					else
					{
						throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
					
					caret = caret.setSufix(sufix);
				}
			}
			else
			{
				// The caret is inside an element under context; an element at or after pos is
				// renumbered and written back into the prefix.
				if (edge.getPos() >= pos)
				{
					edge = edge.setPos(edge.getPos() + 1);
					prefix = genrap.manip.impl.helpers.ContextHelper.setElemEdge(prefix, context, edge);
					caret = caret.setPrefix(prefix);
				}
			}
			return caret;
		}
	}
}
