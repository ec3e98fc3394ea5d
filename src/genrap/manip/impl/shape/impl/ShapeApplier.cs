/*
 * Carries page-break pointers and the dual caret array through a sequence of document edits, so
 * that they still point at the same places after the edits are applied. A ShapeApplier is built
 * with the current breaks and carets. map then walks the actions of a ManipShape in order, builds
 * an AllMapper for each through getMapper, and replaces the stored breaks and carets with the
 * remapped results. Page breaks are remapped only for actions whose context is the main content,
 * while carets are remapped for every action. The static mapCarret runs one caret through the same
 * per-action mappers without touching any stored state.
 */
namespace genrap.manip.impl.shape.impl
{
	using CaretHelper                 = genrap.manip.impl.helpers.CaretHelper;
	using ContentHelper               = genrap.manip.impl.helpers.ContentHelper;
	using ContextHelper               = genrap.manip.impl.helpers.ContextHelper;
	using ManipShape                  = genrap.manip.impl.types.ManipShape;
    using ManipAction                 = genrap.manip.impl.types.ManipAction;
	using ActionKind                  = genrap.manip.impl.types.ActionKind;
	using GridHeadersCutAction        = genrap.manip.impl.types.GridHeadersCutAction;
	using GridFillEmptyCellsAction    = genrap.manip.impl.types.GridFillEmptyCellsAction;
	using InsertContentElemAction     = genrap.manip.impl.types.InsertContentElemAction;
	using InsertParElemAction         = genrap.manip.impl.types.InsertParElemAction;
	using JoinParAction               = genrap.manip.impl.types.JoinParAction;
	using ParOptimizerAction          = genrap.manip.impl.types.ParOptimizerAction;
	using RemoveContentElemsAction    = genrap.manip.impl.types.RemoveContentElemsAction;
	using RemoveParElemsAction        = genrap.manip.impl.types.RemoveParElemsAction;
	using SplitParAction              = genrap.manip.impl.types.SplitParAction;
	using SplitTextInParAction        = genrap.manip.impl.types.SplitTextInParAction;
	using TableColsCutAction          = genrap.manip.impl.types.TableColsCutAction;
	using TableCellsCutAction         = genrap.manip.impl.types.TableCellsCutAction;
	using TableRowsCutAction          = genrap.manip.impl.types.TableRowsCutAction;
	using TableRowSplitAction         = genrap.manip.impl.types.TableRowSplitAction;
	using TableCellsMergeAction       = genrap.manip.impl.types.TableCellsMergeAction;
	using TableCellSplitAction        = genrap.manip.impl.types.TableCellSplitAction;
	using GridPasteAction             = genrap.manip.impl.types.GridPasteAction;
	using TablePasteAction            = genrap.manip.impl.types.TablePasteAction;
	using GridColMoveAction           = genrap.manip.impl.types.GridColMoveAction;
	using GridColsCutAction           = genrap.manip.impl.types.GridColsCutAction;
	using GridGroupByAction           = genrap.manip.impl.types.GridGroupByAction;
	using GridUngroupAction           = genrap.manip.impl.types.GridUngroupAction;
	using TableRowsAddAction          = genrap.manip.impl.types.TableRowsAddAction;
	using TableColsAddAction          = genrap.manip.impl.types.TableColsAddAction;
	using GridColsAddAction           = genrap.manip.impl.types.GridColsAddAction;
	using PageHeadersPresenceAction   = genrap.manip.impl.types.PageHeadersPresenceAction;
	using InsertDetailRowAction       = genrap.manip.impl.types.InsertDetailRowAction;
	using MapperInsertContentElem     = genrap.manip.impl.shape.mappers.MapperInsertContentElem;
	using AllMapper                   = genrap.manip.impl.shape.intf.AllMapper;
	using MapperChangeHeadersPresence = genrap.manip.impl.shape.mappers.MapperChangeHeadersPresence;
	using MapperGridColMove           = genrap.manip.impl.shape.mappers.MapperGridColMove;
	using MapperGridColsCut           = genrap.manip.impl.shape.mappers.MapperGridColsCut;
	using MapperGridFillEmptyCells    = genrap.manip.impl.shape.mappers.MapperGridFillEmptyCells;
	using MapperGridHeadersCut        = genrap.manip.impl.shape.mappers.MapperGridHeadersCut;
	using MapperGridColsAdd           = genrap.manip.impl.shape.mappers.MapperGridColsAdd;
	using MapperGridPaste             = genrap.manip.impl.shape.mappers.MapperGridPaste;
	using MapperIdent                 = genrap.manip.impl.shape.mappers.MapperIdent;
	using MapperInsertDetailRow       = genrap.manip.impl.shape.mappers.MapperInsertDetailRow;
	using MapperInsertParElem         = genrap.manip.impl.shape.mappers.MapperInsertParElem;
	using MapperJoinPar               = genrap.manip.impl.shape.mappers.MapperJoinPar;
	using MapperParOptimizer          = genrap.manip.impl.shape.mappers.MapperParOptimizer;
	using MapperRemoveContentElems    = genrap.manip.impl.shape.mappers.MapperRemoveContentElems;
	using MapperRemoveParElems        = genrap.manip.impl.shape.mappers.MapperRemoveParElems;
	using MapperSplitPar              = genrap.manip.impl.shape.mappers.MapperSplitPar;
	using MapperSplitTextInPar        = genrap.manip.impl.shape.mappers.MapperSplitTextInPar;
	using MapperTableCellsCut         = genrap.manip.impl.shape.mappers.MapperTableCellsCut;
	using MapperTableColsCut          = genrap.manip.impl.shape.mappers.MapperTableColsCut;
	using MapperTableRowsCut          = genrap.manip.impl.shape.mappers.MapperTableRowsCut;
	using MapperTableRowSplit         = genrap.manip.impl.shape.mappers.MapperTableRowSplit;
	using MapperTableCellsMerge       = genrap.manip.impl.shape.mappers.MapperTableCellsMerge;
	using MapperTableCellSplit        = genrap.manip.impl.shape.mappers.MapperTableCellSplit;
	using MapperTablePaste            = genrap.manip.impl.shape.mappers.MapperTablePaste;
	using MapperGroupBy               = genrap.manip.impl.shape.mappers.MapperGroupBy;
	using MapperUngroup               = genrap.manip.impl.shape.mappers.MapperUngroup;
	using MapperTableRowsAdd          = genrap.manip.impl.shape.mappers.MapperTableRowsAdd;
	using MapperTableColsAdd          = genrap.manip.impl.shape.mappers.MapperTableColsAdd;
	using MapperReplaceContentElem    = genrap.manip.impl.shape.mappers.MapperReplaceContentElem;
	using ManipErrors                 = genrap.manip.impl.err.ManipErrors;
	using RSDualCaretArray            = genrap.manip.intf.types.RSDualCaretArray;
	using RSLinePtrs                  = genrap.reportschema.RSLinePtrs;
	using GridRowLinePtr              = genrap.reportschema.GridRowLinePtr;
	using InsideRowPtr                = genrap.reportschema.InsideRowPtr;
	using LineType                    = genrap.reportschema.LineType;
	using RSLinePtrOptions            = genrap.reportschema.RSLinePtrOptions;
	using RSLinePtrOption             = genrap.reportschema.RSLinePtrOption;
	using RSContentEdge               = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemEdge           = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentElemPtr            = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSContentPtr                = genrap.reportschema.selAndPtrs.RSContentPtr;
	using RSCaret                     = genrap.reportschema.selAndPtrs.RSCaret;
	using RSCaretPtr                  = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using HeadersPtr                  = genrap.reportschema.selAndPtrs.HeadersPtr;
	using RSGridEdge                  = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSReportContPtr             = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ReportElemPtr               = genrap.reportschema.selAndPtrs.ReportElemPtr;
	using ReportSchema                = genrap.reportschema.document.ReportSchema;
	using RSContent                   = genrap.reportschema.document.RSContent;
	using Err                         = ocean.common.Err;

	/// <summary>
	/// Holds the remapping state between construction and the getters; read the results with
	/// getBreaks and getCarets after map has run, since map reassigns both fields rather than
	/// leaving them as passed in.
	/// </summary>
	public class ShapeApplier
	{
		/// <summary>
		/// Page-break pointers of the main content; reassigned by map each time an action acts on
		/// the main content, and left as they are for header or footer actions.
		/// </summary>
		private RSLinePtrs breaks;
		/// <summary>
		/// Carets being tracked; reassigned by map once for every action of the shape, whatever
		/// part of the report the action edits.
		/// </summary>
		private RSDualCaretArray carets;

		/// <summary>
		/// Only stores the starting breaks and carets; no remapping happens until map is called, so
		/// the getters return these same values until then.
		/// </summary>
		public ShapeApplier( RSLinePtrs breaks, RSDualCaretArray carets )
		{
			this.breaks  = breaks;
			this.carets = carets;
		}

		/// <summary>
		/// Feeds a single caret through the mapper of each action in shape order and returns the
		/// final caret. For an empty shape the caret comes back unchanged. Any action kind that
		/// getMapper does not handle makes this throw, and no partial result is returned.
		/// </summary>
		public static RSCaret mapCarret( ManipShape shape, RSCaret caret )
		{
			for ( int size = shape.size(), i = 0; i < size; ++i )
			{
				// Order matters: each action's positions describe the document as it is after all
				// earlier actions, so the caret must already have been mapped by the earlier
				// mappers before this one sees it.
				caret = getMapper( shape.get( i ) ).map( caret );
			}
			return caret;
		}

		/// <summary>
		/// Applies the actions of the shape one by one to the stored state. Calling it again with
		/// another shape continues from the already remapped breaks and carets instead of starting
		/// over from the constructor's values.
		/// </summary>
		public virtual void map( ManipShape shape )
		{
			for ( int size = shape.size(), i = 0; i < size; ++i )
			{
				ManipAction action = shape.get( i );
				// One mapper is built per action and used for both the break remapping and the
				// caret remapping of that step, so both see the same description of the edit.
				AllMapper mapper  = getMapper( action );
				// Page breaks belong to the main content, so header and footer edits leave them
				// alone. An action whose context is none of the three kinds throws from
				// isMainContentAction before anything is remapped for it, leaving the fields
				// holding the results of the earlier actions only.
				if ( isMainContentAction( action ) == true )
				{
					// The remapped breaks replace the old ones, so the next action's mapper works
					// on pointers that already reflect this edit.
					breaks = PageBreaksRemapper.remap( breaks, mapper );
				}
				// Carets are remapped after the breaks of the same step; the caret array is
				// likewise replaced by the remapper's result.
				carets = CaretsRemapper.remap( carets, mapper );
			}
		}

		/// <summary>
		/// Tells whether an action edits the main content (true) or a header or footer (false),
		/// judged only by the element kind of the action's context.
		/// </summary>
		private bool isMainContentAction( ManipAction action )
		{
			ReportElemPtr kind = action.getContext().getKind();
			if ( kind.isMainContent() == true )
			{
				return true;
			}
			else if ( kind.isFooter() == true )
			{
				return false;
			}
			else if ( kind.isHeader() == true )
			{
				return false;
			}
			else
			{
				// Any other element kind is not expected here and raises an error built from the
				// kind itself.
				throw Err.errM( kind );
			}
		}

		/// <summary>
		/// Builds the AllMapper that matches the action's kind. It passes the action's own
		/// parameters together with its context, so the mapper knows which content and which
		/// element position the edit touched. Kinds are tested one after another, and the first
		/// test that matches decides the mapper.
		/// </summary>
		private static AllMapper getMapper( ManipAction action )
		{
			// The context locates the edited content within the report; almost every mapper below
			// needs it to tell affected pointers from unaffected ones.
			RSReportContPtr context = action.getContext();
			ActionKind kind   = action.getKind();
			if ( kind.isGridHeadersCut() == true )
			{
				GridHeadersCutAction a = kind.asGridHeadersCut();
				return new MapperGridHeadersCut( context, a.getPos(), a.getGr(), a.getIsHeader(), a.getIsPage() );
			}
			else if ( kind.isGridFillEmptyCells() == true )
			{
				GridFillEmptyCellsAction a = kind.asGridFillEmptyCells();
				return new MapperGridFillEmptyCells( context, a.getPos(), a.getIxCB(), a.getIxCE(), a.getIsHead(), a.getIsPageHead(), a.getIsDetail(), a.getIsFoot(), a.getIsPageFoot() );
			}
			else if ( kind.isInsertContentElem() == true )
			{
				InsertContentElemAction a = kind.asInsertContentElem();
				return new MapperInsertContentElem( context, a.getPos(), a.getElem() );
			}
			else if ( kind.isInsertParElem() == true )
			{
				InsertParElemAction a = kind.asInsertParElem();
				return new MapperInsertParElem( context, a.getPos(), a.getParPos() );
			}
			else if ( kind.isJoinPar() == true )
			{
				JoinParAction a = kind.asJoinPar();
				return new MapperJoinPar( context, a.getPos(), a.getParLen() );
			}
			else if ( kind.isParOptimizer() == true )
			{
				ParOptimizerAction a = kind.asParOptimizer();
				return new MapperParOptimizer( context, a.getPos(), a.getPar(), a.getL(), a.getMax() );
			}
			else if ( kind.isRemoveContentElems() == true )
			{
				RemoveContentElemsAction a = kind.asRemoveContentElems();
				return new MapperRemoveContentElems( context, a.getElemsCount(), a.tryGetBefore(), a.tryGetAfter(), a.getFrom(), a.getTo() );
			}
			else if ( kind.isRemoveParElems() == true )
			{
				RemoveParElemsAction a = kind.asRemoveParElems();
				return new MapperRemoveParElems( context, a.getPos(), a.getFrom(), a.getTo(), a.getElems(), a.tryGetBefore(), a.tryGetAfter() );
			}
			else if ( kind.isSplitPar() == true )
			{
				SplitParAction a = kind.asSplitPar();
				return new MapperSplitPar( context, a.getPos(), a.getParPos() );
			}
			else if ( kind.isSplitTextInPar() == true )
			{
				SplitTextInParAction a = kind.asSplitTextInPar();
				return new MapperSplitTextInPar( context, a.getPos(), a.getParPos(), a.getCPos() );
			}
			else if ( kind.isTableColsCut() == true )
			{
				TableColsCutAction a = kind.asTableColsCut();
				return new MapperTableColsCut( context, a.getPos(), a.getTable(), a.getIxCB(), a.getIxCE() );
			}
			else if ( kind.isTableCellsCut() == true )
			{
				TableCellsCutAction a = kind.asTableCellsCut();
				return new MapperTableCellsCut( context, a.getPos(), a.getIxCB(), a.getIxRB(), a.getIxCE(), a.getIxRE() );
			}
			else if ( kind.isTableRowsCut() == true )
			{
				TableRowsCutAction a = kind.asTableRowsCut();
				return new MapperTableRowsCut( context, a.getPos(), a.getIxRB(), a.getIxRE(), a.getTable() );
			}
			else if ( kind.isTableRowSplit() == true )
			{
				TableRowSplitAction a = kind.asTableRowSplit();
				return new MapperTableRowSplit( context, a.getPos(), a.getRow() );
			}
			else if ( kind.isTableCellsMerge() == true )
			{
				TableCellsMergeAction a = kind.asTableCellsMerge();
				return new MapperTableCellsMerge( context, a.getPos(), a.getIxCB(), a.getIxCE(), a.getIxRB(), a.getIxRE(), a.getTable() );
			}
			else if ( kind.isTableCellSplit() == true )
			{
				TableCellSplitAction a = kind.asTableCellSplit();
				return new MapperTableCellSplit( context, a.getPos(), a.getIxCB(), a.getIxRB(), a.getRows(), a.getCols(), a.getTable() );
			}
			else if ( kind.isGridPaste() == true )
			{
				GridPasteAction a = kind.asGridPaste();
				return new MapperGridPaste( context, a.getPos(), a.getCol(), a.getNewCols() );
			}
			else if ( kind.isTablePaste() == true )
			{
				TablePasteAction a = kind.asTablePaste();
				return new MapperTablePaste( context, a.getPos(), a.getIxCB(), a.getIxCE(), a.getIxRB(), a.getIxRE(), a.getCross(), a.getTable() );
			}
			else if ( kind.isGridColMove() == true )
			{
				GridColMoveAction a = kind.asGridColMove();
				return new MapperGridColMove( context, a.getPos(), a.getFromCol(), a.getToCol() );
			}
			else if ( kind.isGridColsCut() == true )
			{
				GridColsCutAction a = kind.asGridColsCut();
				return new MapperGridColsCut( context, a.getPos(), a.getGrid(), a.getIxCB(), a.getIxCE(), a.getColCount() );
			}
			else if ( kind.isGridGroupBy() == true )
			{
				GridGroupByAction a = kind.asGridGroupBy();
				return new MapperGroupBy( context, a.getPos() );
			}
			else if ( kind.isGridUngroup() == true )
			{
				GridUngroupAction a = kind.asGridUngroup();
				return new MapperUngroup( context, a.getPos(), a.getPtr() );
			}
			else if ( kind.isTableRowsAdd() == true )
			{
				TableRowsAddAction a = kind.asTableRowsAdd();
				return new MapperTableRowsAdd( context, a.getPos(), a.getIxRB(), a.getRowCount(), a.getIsInsertedUnder() );
			}
			else if ( kind.isTableColsAdd() == true )
			{
				TableColsAddAction a = kind.asTableColsAdd();
				return new MapperTableColsAdd( context, a.getPos(), a.getIxCB(), a.getColCount(), a.getIsInsertedAfter(), a.getTable() );
			}
			else if ( kind.isGridColsAdd() == true )
			{
				GridColsAddAction a = kind.asGridColsAdd();
				return new MapperGridColsAdd( context, a.getPos(), a.getIxCB(), a.getColCount(), a.getIsInsertedAfter() );
			}
			else if ( kind.isChangeHeadersPresence() == true )
			{
				PageHeadersPresenceAction a = kind.asChangeHeadersPresence();
				// This mapper gets the new schema and page count instead of the context, because
				// it relocates header and footer carets by page rather than by position inside one
				// content.
				return new MapperChangeHeadersPresence( a.getNewRS(), a.getPagesCount() );
			}
			else if ( kind.isInsertDetailRow() == true )
			{
				InsertDetailRowAction a = kind.asInsertDetailRow();
				return new MapperInsertDetailRow( context, a.getPos() );
			}
			else if ( kind.isReplaceContentElem() == true )
			{
				// Only the element position is passed on, as the replaced element's position is
				// all this mapper is given.
				return new MapperReplaceContentElem( context, kind.asReplaceContentElem().getPos() );
			}
			else
			{
				// An action kind with no matching mapper is reported as an inconsistent schema.
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Returns the breaks as last reassigned by map, or the constructor's value if map was
		/// never called.
		/// </summary>
		public virtual RSLinePtrs getBreaks()
		{
			return breaks;
		}

		/// <summary>
		/// Returns the carets as last reassigned by map, or the constructor's value if map was
		/// never called.
		/// </summary>
		public virtual RSDualCaretArray getCarets()
		{
			return carets;
		}
	}
}
