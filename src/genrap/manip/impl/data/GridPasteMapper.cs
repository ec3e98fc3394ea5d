namespace genrap.manip.impl.data
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using RSCaretPtr = genrap.reportschema.selAndPtrs.RSCaretPtr;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSContentElemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSGridPlaceKind = genrap.reportschema.selAndPtrs.RSGridPlaceKind;
	using RSGrid = genrap.reportschema.document.RSGrid;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElem = genrap.reportschema.document.RSContentElem;
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
	using RSGridPlace = genrap.reportschema.selAndPtrs.RSGridPlace;
	using RSPlace = genrap.reportschema.selAndPtrs.RSPlace;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
	
	/// <summary>remap places for insertion as grid columns</summary>
	public class GridPasteMapper
	{
		/// <summary>maps place for inserting clipboard data as columns</summary>
		public static RSPlace mapPlace(ERSchema schema, RSPlace place, ReportSchema report, bool insertCols)
		{
			RSPlace rv;
			// Places other than grid places pass through unchanged.
			if (place.isCaret() || place.isTableCross() || place.isTableVLine() || place.isChart())
			{
				rv = place;
			}
			else if (place.isGridPlace())
			{
				// insertCols keeps a detail vertical line as a grid place for column insertion;
				// otherwise the place becomes a caret inside the grid.
				rv = mapGridPlace(schema, place.asGridPlace(), report, insertCols);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
		private static RSPlace mapGridPlace(ERSchema schema, RSGridPlace place, ReportSchema report, bool insertCols)
		{
			RSPlace rv;
			RSGridPlaceKind gpKind = place.getKind();
			// mapping of grid vertical line in detail
			if (gpKind.isGridVLine())
			{
				// Only the detail row can be remapped into the grid, because header and footer
				// rows get their identifiers elsewhere.
				RSIterEdge iterEdge = place.getRow();
				// paste is possible only inside data level
				// headers/footers will include proper identifiers
				if (iterEdge.isDetail())
				{
					// this one certainly is a grid!
					RSContent content = ReportManip.getContent(report, place.getGridPtr().getContent());
					RSContentElem elem = content.getElems().get(place.getGridPtr().getPos());
					//
					if (elem.isGrid())
					{
						RSGrid gr = elem.asGrid();
						//
						if (insertCols)
						{
							// For column insertion the vertical line itself is the target, so the
							// place is only rewrapped.
							rv = RSPlace.createGridPlace(place);
						}
						else
						{
							// The grid's position in its parent content becomes the edge position
							// used to enter the grid.
							rv = mapInsideGridPlace(place, gr, place.getGridPtr().getPos());
						}
					}
					else if (elem.isPageBr() || elem.isPar() || elem.isTable() || elem.isChart())
					{
						// do not issue error here - this is a wrong case when mapping tails
						// although this places should not allow grid to be pasted, the code is there
						throw ManipErrors.wrongData();
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
				else if (iterEdge.isHeader() || iterEdge.isFooter() || iterEdge.isPageHeader() || iterEdge.isPageFooter())
				{
					// no place change
					rv = RSPlace.createGridPlace(place);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (gpKind.isGridCross() || gpKind.isGridHLine())
			{
				// Crosses and horizontal lines insert between rows or around the grid, never into
				// a cell, so they are kept as they are.
				rv = RSPlace.createGridPlace(place);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return rv;
		}
		/// <summary>
		/// Turns a detail vertical line into a caret at the start of the first column's detail
		/// content; the grid must have at least one column.
		/// </summary>
		private static RSPlace mapInsideGridPlace(RSGridPlace place, RSGrid gr, int pos)
		{
			// convert into detail iter (currently the only one)
			RSIterEdge row = RSIterEdge.createDetail(0);
			// create edges
			RSGridEdge ge = RSGridEdge.create(0, row);
			// Column 0 and detail row 0 are fixed, so the caret always lands in the top-left
			// detail cell.
			RSContentElemEdge elemEdge = RSContentElemEdge.createGrid(ge);
			RSContentEdge ce = RSContentEdge.create(pos, elemEdge);
			//
			// remap edges
			RSReportContPtr ptr = place.getGridPtr().getContent();
			// Adding the edge extends the pointer from the grid's parent content down into that
			// cell.
			ptr = ContextHelper.addEdge(ptr, ce);
			//
			// --- create RSCaret
			RSContent gridContent = gr.getColumns().get(0).getDetail().getContent();
			// add content: we want to paste new idents - delete idents are fine since we start a new grid
			RSCaretPtr caretPtr = CaretHelper.createSuffixAtBeginOfContent(gridContent);
			RSCaret caret = RSCaret.create(ptr, caretPtr);
			//
			// final place
			return RSPlace.createCaret(caret);
		}
	}
}
