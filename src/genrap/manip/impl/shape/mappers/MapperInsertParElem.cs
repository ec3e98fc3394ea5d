/*
 * Renumbers paragraphs inside the element at pos to make room at parPos. tryMap reaches
 * mapToplevel through MappingWalker and the nested mapper and shifts paragraph line pointers. map
 * shifts a caret, through mapInside, only when its prefix equals context and it points into a
 * paragraph of the element at pos.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	
	public class MapperInsertParElem : genrap.manip.impl.shape.intf.AllMapper
	{
		private int pos;
		private int parPos;
		private RSReportContPtr context;
		
		public MapperInsertParElem(RSReportContPtr context, int pos, int parPos)
		{
			this.pos = pos;
			this.parPos = parPos;
			this.context = context;
		}
		
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			public ToplevelMapper(MapperInsertParElem enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperInsertParElem enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MapperInsertParElem enclosingInstance;
			public MapperInsertParElem Enclosing_Instance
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
		private RSLinePtr mapToplevel(RSLinePtr pBrOrNull)
		{
			if (pBrOrNull.getPos() != pos)
				return pBrOrNull;
			
			LineType line = pBrOrNull.getLine();
			if (line.isPar())
			{
				ParLinePtr ptr = line.asPar();
				return pBrOrNull.setLine(LineType.createPar(mapParElem(ptr)));
			}
			else
				return pBrOrNull;
		}
		
		/// <summary>
		/// Paragraphs before parPos keep their index, and the one at parPos and all after it move
		/// up by one, so parPos 1 turns 1 into 2 and leaves 0 alone.
		/// </summary>
		private ParLinePtr mapParElem(ParLinePtr pPtr)
		{
			if (pPtr.getParPos() < parPos)
				return pPtr;
			else
				return pPtr.setParPos(pPtr.getParPos() + 1);
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
			if (genrap.manip.impl.helpers.ContextComparator.isSame(caret.getPrefix(), context))
			{
				
				RSCaretPtr sufix = caret.getSufix();
				// A caret directly in context has to point inside some element, so empty content
				// here is treated as wrong data.
				if (sufix.isEmptyContent())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				else if (sufix.isInside())
				{
					RSCaretInsidePtr insidePtr = sufix.asInside();
					
					if (insidePtr.getPos() == pos)
					{
						if (insidePtr.getElemPtr().isPar())
						{
							RSCaretParPtr caretPar = insidePtr.getElemPtr().asPar();
							// A caret at the paragraph end, or before or after the element, keeps
							// its place, and carets in other elements are not touched either.
							if (caretPar.isParEnd())
							{
							}
							else if (caretPar.isInside())
								sufix = mapInside(caretPar.asInside());
							else
								throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
						}
						else if (insidePtr.getElemPtr().isAfterElem() || insidePtr.getElemPtr().isBeforeElem())
						{
						}
						else
							throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
				else
					throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
				caret = caret.setSufix(sufix);
			}
			
			return caret;
		}
		
		/// <summary>
		/// Shifts the paragraph index by the same rule as mapParElem and rebuilds the whole inside
		/// suffix for the element at pos around it.
		/// </summary>
		private RSCaretPtr mapInside(RSCaretElemPar caretElemPar)
		{
			if (caretElemPar.getParPos() >= parPos)
				caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() + 1);
			
			return RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(caretElemPar))));
		}
	}
}
