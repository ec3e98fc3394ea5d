/*
 * Holds the shared containment tests used by the caret and chart checkers, each given a container
 * pointer to locate. The grid, table and row tests ask ContextHelper.tryGetEdge for the edge where
 * that pointer enters the selected element. A null edge means the pointer is not under it and
 * gives false, while an edge of the wrong kind throws wrongData. Grid rows are compared in
 * PosHelper.getGridPos numbering, table cells against the rectangle from SelectionHelper.getRect,
 * and table-row bounds are delegated to InsideTableChecker. Page breaks, charts and paragraphs
 * return false in these tests.
 */
namespace genrap.manip.impl.complex.cutandpaste.inside
{
	
	using RSContent = genrap.reportschema.document.RSContent;
	using RSIterRow = genrap.reportschema.document.RSIterRow;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSTable = genrap.reportschema.document.RSTable;
	using RSTableSelPtr = genrap.reportschema.document.RSTableSelPtr;
	using RSTableSelPtrs = genrap.reportschema.document.RSTableSelPtrs;
	using RSContentEdge = genrap.reportschema.selAndPtrs.RSContentEdge;
	using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSGridEdge = genrap.reportschema.selAndPtrs.RSGridEdge;
	using RSGridSel = genrap.reportschema.selAndPtrs.RSGridSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSTableEdge = genrap.reportschema.selAndPtrs.RSTableEdge;
	using RSTableSel = genrap.reportschema.selAndPtrs.RSTableSel;
	using InsideHelper = genrap.manip.impl.complex.cutandpaste.helpers.InsideHelper;
	using PosHelper = genrap.manip.impl.helpers.PosHelper;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	
	public class InsideCommon
	{
		/// <summary>
		/// Tests the cell against the rectangle getRect derives from begin, end and the table
		/// rather than against the raw corners; row and column must both pass
		/// InsideHelper.isInsidePos.
		/// </summary>
		public static bool isInsideCell(RSTable table, int row, int col, RSTableSelPtr begin, RSTableSelPtr end)
		{
			RSTableSelPtrs rect = genrap.reportschema.document.SelectionHelper.getRect(begin, end, table);
			return isInside(row, col, rect.getBegin().getRow(), rect.getBegin().getCol(), rect.getEnd().getRow(), rect.getEnd().getCol());
		}
		
		private static bool isInside(int row, int col, int begRow, int begCol, int endRow, int endCol)
		{
			return (InsideHelper.isInsidePos(col, begCol, endCol) && InsideHelper.isInsidePos(row, begRow, endRow) != false);
		}
		
		public static bool isInsideGridSelPtr(RSReportContPtr ptr, RSGridSel sel)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, sel.getGridPtr());
			if (edge != null) {
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				
				return isInsideGridEdge(edge.getElemEdge().asGrid(), sel);
			} else
				return false;
		}
		
		private static bool isInsideGridEdge(RSGridEdge edge, RSGridSel sel)
		{
			// Edge and selection rows are all converted with getGridPos so they share one
			// numbering. Column and row are passed to isInside in swapped order, which gives the
			// same result because isInside ANDs the two axis checks.
			int row = PosHelper.getGridPos(edge.getRow());
			int col = edge.getCol();
			int begRow = PosHelper.getGridPos(sel.getBegin().getRow());
			int begCol = sel.getBegin().getCol();
			int endRow = PosHelper.getGridPos(sel.getEnd().getRow());
			int endCol = sel.getEnd().getCol();
			return isInside(col, row, begCol, begRow, endCol, endRow);
		}
		
		public static bool isInsideTableSelPtr(RSTable table, RSReportContPtr ptr, RSTableSel sel)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, sel.getTablePtr());
			if (edge != null) {
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				
				return isInsideTableEdge(table, edge.getElemEdge().asTable(), sel);
			} else
				return false;
		}
		
		private static bool isInsideTableEdge(RSTable table, RSTableEdge edge, RSTableSel sel)
		{
			return isInsideCell(table, edge.getRow(), edge.getCol(), sel.getBegin(), sel.getEnd());
		}
		
		/// <summary>
		/// Tests one bound of a multi-element selection: grid and table rows compare the pointer's
		/// position with the bound row on the side chosen by begin, and every other element kind
		/// contains nothing.
		/// </summary>
		public static bool isInsideSelPtr(RSContent content, RSReportContPtr ptr, RSSelPtr selPtr, RSReportContPtr selContext, bool begin)
		{
			RSSelElemPtr selElPtr = selPtr.getElemPtr();
			RSContentElemPtr selElemPtr = RSContentElemPtr.create(selContext, selPtr.getPos());
			if (selElPtr.isGridRow())
				return isInsideGridRow(ptr, selElPtr.asGridRow(), selElemPtr, begin);
			else if (selElPtr.isPageBr())
				return false;
			else if (selElPtr.isChart())
				return false;
			else if (selElPtr.isTableRow())
				return isInsideTableRow(content, ptr, selElPtr.asTableRow(), selPtr.getPos(), selElemPtr, begin);
			else if (selElPtr.isPar())
				return false;
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideGridRow(RSReportContPtr ptr, RSIterRow row, RSContentElemPtr contElPtr, bool begin)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, contElPtr);
			if (edge != null) {
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				
				return isInsideGridEdge(edge.getElemEdge().asGrid(), row, begin);
			} else
				return false;
		}
		
		private static bool isInsideGridEdge(RSGridEdge edge, RSIterRow row, bool begin)
		{
			// Both rows are given in getGridPos numbering, and begin tells
			// InsideHelper.isNormalInside which side of the bound row counts.
			return InsideHelper.isNormalInside(PosHelper.getGridPos(edge.getRow()), PosHelper.getGridPos(row), begin);
		}
		
		private static bool isInsideTableRow(RSContent content, RSReportContPtr ptr, int row, int pos, RSContentElemPtr selElPtr, bool begin)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null) {
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				
				RSTableEdge tableElEdge = edge.getElemEdge().asTable();
				// The pointer's table edge supplies the cell row and column; InsideTableChecker
				// then decides with the bound's position, side and row.
				return InsideTableChecker.isInsideTableSel(content, tableElEdge.getRow(), tableElEdge.getCol(), pos, begin, row);
			} else
				return false;
		}
		
		public static bool isInsideNormalSelPtr(RSContent content, RSReportContPtr ptr, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			// Precondition: both bounds must be on the same element and of the same row kind, else
			// wrongData; table rows also pass the end pointer on to InsideTableChecker.
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();
			
			RSSelElemPtr beginPtr = begin.getElemPtr();
			RSSelElemPtr endPtr = end.getElemPtr();
			RSContentElemPtr beginElemPtr = RSContentElemPtr.create(selContext, begin.getPos());
			if (beginPtr.isGridRow()) {
				if (!endPtr.isGridRow())
					throw ManipErrors.wrongData();
				
				return isInsideGridRow(ptr, beginPtr.asGridRow(), endPtr.asGridRow(), beginElemPtr);
			} else if (beginPtr.isPageBr())
				return false;
			else if (beginPtr.isChart())
				return false;
			else if (beginPtr.isTableRow()) {
				if (!endPtr.isTableRow())
					throw ManipErrors.wrongData();
				
				return isInsideTableRow(content, ptr, end, beginPtr.asTableRow(), endPtr.asTableRow(), beginElemPtr);
			} else if (beginPtr.isPar())
				return false;
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideTableRow(RSContent content, RSReportContPtr ptr, RSSelPtr selPtr, int beginRow, int endRow, RSContentElemPtr selElPtr)
		{
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null) {
				if (!edge.getElemEdge().isTable())
					throw ManipErrors.wrongData();
				
				RSTableEdge tableElEdge = edge.getElemEdge().asTable();
				return InsideTableChecker.isInsideNormalTable(content, tableElEdge.getRow(), tableElEdge.getCol(), selPtr, beginRow, endRow);
			} else
				return false;
		}
		
		private static bool isInsideTableEdge(RSTableEdge edge, int beginRow, int endRow)
		{
			// Checks only the edge's row against the row range; the column is not considered.
			return InsideHelper.isInsidePos(edge.getRow(), beginRow, endRow);
		}
		
		private static bool isInsideGridRow(RSReportContPtr ptr, RSIterRow beginRow, RSIterRow endRow, RSContentElemPtr selElPtr)
		{
			// For a one-element grid selection, the pointer's grid edge row must lie in the
			// begin-to-end row range.
			RSContentEdge edge = ContextHelper.tryGetEdge(ptr, selElPtr);
			if (edge != null) {
				if (!edge.getElemEdge().isGrid())
					throw ManipErrors.wrongData();
				
				return isInsideGridEdge(edge.getElemEdge().asGrid(), beginRow, endRow);
			} else
				return false;
		}
		
		private static bool isInsideGridEdge(RSGridEdge edge, RSIterRow beginRow, RSIterRow endRow)
		{
			// All three rows go through getGridPos first, so isInsidePos compares them in the same
			// numbering.
			return InsideHelper.isInsidePos(PosHelper.getGridPos(edge.getRow()), PosHelper.getGridPos(beginRow), PosHelper.getGridPos(endRow));
		}
	}
}
