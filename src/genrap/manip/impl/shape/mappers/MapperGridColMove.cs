/*
 * Remaps page breaks and carets after a grid column moves from fromCol to toCol, within the grid
 * at position pos of the given content. Breaks are handed to MappingWalker together with a
 * ToplevelMapper that forwards to mapToplevel. Carets are adjusted in map by recomputing the
 * column index of their grid edge.
 */
namespace genrap.manip.impl.shape.mappers
{
	using ManipErrors         = genrap.manip.impl.err.ManipErrors;
	using ContextHelper       = genrap.manip.impl.helpers.ContextHelper;
	using AllMapper           = genrap.manip.impl.shape.intf.AllMapper;
	using PBreakToplevelMapper = genrap.manip.impl.shape.intf.PBreakToplevelMapper;
	using RSLinePtr           = genrap.reportschema.RSLinePtr;
	using RSLinePtrOption     = genrap.reportschema.RSLinePtrOption;
	using RSLinePtrOptions    = genrap.reportschema.RSLinePtrOptions;
	using GridRowLinePtr      = genrap.reportschema.GridRowLinePtr;
	using InsideRowPtr        = genrap.reportschema.InsideRowPtr;
	using LineType            = genrap.reportschema.LineType;
	using RSCaret             = genrap.reportschema.selAndPtrs.RSCaret;
	using RSContentEdge       = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemPtr    = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSContentElemEdge   = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSGridEdge          = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSReportContPtr     = genrap.reportschema.selAndPtrs.RSReportContPtr;

	[com.ms.vjsharp.cor.JavaInterfaces( "1;genrap/manip/impl/shape/intf/AllMapper;" )]
	public class MapperGridColMove : AllMapper
	{
		private readonly int fromCol;
		private readonly int toCol;
		private readonly RSReportContPtr context;
		private readonly int pos;

		public MapperGridColMove( RSReportContPtr context, int pos, int fromCol, int toCol )
		{
			this.context = context;
			this.pos = pos;
			this.fromCol  = fromCol;
			this.toCol  = toCol;
		}

		public virtual RSLinePtr tryMap( RSLinePtr pBrOrNull )
		{
			return MappingWalker.map( pBrOrNull, context, new MapperGridColMove.ToplevelMapper( this ));
		}

		/// <summary>
		/// Only breaks at the moved grid's position change. A break before the element stays as it
		/// is, and a table or paragraph line at that position contradicts the element being a grid.
		/// </summary>
		private RSLinePtr mapToplevel( RSLinePtr pBr )
		{
			if ( pBr.getPos() != pos )
			{
				return pBr;
			}
			else
			{
				LineType line = pBr.getLine();
				if ( line.isBeforeElem() == true )
				{
					return pBr;
				}
				else if ( line.isTableLine() == true || line.isPar() == true )
				{
					throw ManipErrors.internalError();
				}
				else if ( line.isGridLine() == true )
				{
					GridRowLinePtr newLine = moveCol( line.asGridLine(), fromCol, toCol );
					return pBr.setLine( LineType.createGridLine( newLine ) );
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// Reorders the per-column options of a break inside a row the same way the columns moved.
		/// With options [a,b,c,d], fromCol 1 and toCol 3, removing index 1 gives [a,c,d] and
		/// inserting at 3 gives [a,c,d,b]. Breaks before a row carry no column data and are
		/// returned as they are.
		/// </summary>
		private static GridRowLinePtr moveCol( GridRowLinePtr ptr, int fromCol, int toCol )
		{
			if ( ptr.isInsideRow() == true )
			{
				InsideRowPtr row = ptr.asInsideRow();
				RSLinePtrOptions opts = row.getCols();
				RSLinePtrOption opt  = opts.get( fromCol );
				opts = opts.remove( fromCol ).insert( toCol, opt );
				return GridRowLinePtr.createInsideRow( row.setCols( opts ) );
			}
			else if ( ptr.isBeforeRow() == true )
			{
				return ptr;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Carets outside the moved grid come back unchanged. Inside it, the column follows the
		/// move: with fromCol 1 and toCol 3, column 1 becomes 3, columns 2 and 3 shift left to 1
		/// and 2, and column 0 and columns above 3 stay. Moving left, from 3 to 1, makes columns 1
		/// and 2 shift right instead.
		/// </summary>
		public virtual RSCaret map( RSCaret caret )
		{
			RSReportContPtr prefix   = caret.getPrefix();
			RSContentElemPtr elem = RSContentElemPtr.create( context, pos );
			RSContentEdge edge = ContextHelper.tryGetEdge( prefix, elem ); 
			if ( edge == null )
			{
				return caret;
			}
			else if ( edge.getPos() != pos )
			{
				// The edge found for elem must lie at pos; any other position counts as an
				// internal error.
				throw ManipErrors.internalError();
			}
			else
			{
				RSContentElemEdge elemEdge = edge.getElemEdge();
				if ( elemEdge.isGrid() == true )
				{
					RSGridEdge gridEdge = elemEdge.asGrid();
					int col = gridEdge.getCol();
					if ( col == fromCol )
					{
						col = toCol;
					}
					else if ( col > fromCol && col <= toCol )
					{
						col += -1;
					}
					else if ( col >= toCol && col < fromCol )
					{
						col += 1;
					}
					gridEdge = gridEdge.setCol( col );
					edge = edge.setElemEdge( RSContentElemEdge.createGrid( gridEdge ) );
					prefix = ContextHelper.setElemEdge( prefix, elem, edge );
					return caret.setPrefix( prefix );
				}
				else if ( elemEdge.isTable() == true )
				{
					// A table edge cannot occur at the position of a grid column move, so it is
					// rejected as wrong data.
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		/// <summary>
		/// Adapter that lets MappingWalker call the private mapToplevel of the owning mapper.
		/// </summary>
		[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class ToplevelMapper: PBreakToplevelMapper
		{
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private MapperGridColMove owner;
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				return owner.mapToplevel(pbreak);
			}
			public ToplevelMapper(MapperGridColMove a)
			{
				owner = a;
			if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass(a);
				}
			}
		}
	}
}
