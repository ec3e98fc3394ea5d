/*
 * Remaps lines and carets when the content element at pos is nested one level deeper. Its line
 * pointer becomes a before-element line, and a caret inside it gets an extra grid edge at column
 * 0, detail row 0, ahead of its old edge, which is renumbered to position 1. tryMap reaches
 * mapToplevel through MappingWalker and the nested mapper, and map edits the caret prefix
 * directly.
 */
namespace genrap.manip.impl.shape.mappers
{
	using genrap.manip.impl.shape.intf;

	using genrap.reportschema;
	using genrap.reportschema.selAndPtrs;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	
	public class MapperGroupBy : genrap.manip.impl.shape.intf.AllMapper
	{
		private RSReportContPtr context;
		private int pos;
		
		public MapperGroupBy(RSReportContPtr context, int pos)
		{
			this.context = context;
			this.pos = pos;
		}
		
		public virtual RSCaret map(RSCaret caret)
		{
			RSReportContPtr prefix = caret.getPrefix();
			RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
			if (edge != null && edge.getPos() == pos)
			{
				// nowPos is the index of the first edge below context in the caret prefix. That
				// edge is renumbered to position 1 first, while nowPos still indexes it, and then
				// the detail edge for the grid at pos is inserted at the same index.
				int nowPos = context.getPtr().size();
				
				edge = prefix.getPtr().get(nowPos).setPos(1);
				prefix = ContextHelper.putEdge(prefix, nowPos, edge);

				RSContentEdge detail = RSContentEdge.create(pos, RSContentElemEdge.mkGrid(0, RSIterEdge.createDetail(0)));
				prefix = ContextHelper.insertEdge(prefix, nowPos, detail);
				caret = caret.setPrefix(prefix);
			}
			return caret;
		}
		
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		
		private class ToplevelMapper : genrap.manip.impl.shape.intf.PBreakToplevelMapper
		{
			public ToplevelMapper(MapperGroupBy enclosingInstance)
			{
				InitBlock(enclosingInstance);
			}
			private void  InitBlock(MapperGroupBy enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private MapperGroupBy enclosingInstance;
			public MapperGroupBy Enclosing_Instance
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
			if (pbreak.getPos() == pos)
				return RSLinePtr.create(pos, LineType.createBeforeElem());
			else
				return pbreak;
		}
	}
}
