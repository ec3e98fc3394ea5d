/*
 * Hit-tests a point on a laid-out page against tables, grids and charts to find an editing place:
 * a table cross or vertical line, a grid cross or line, a grid column sign, a chart, or an element
 * inside a chart. Each public static entry point builds a private instance that holds only the
 * point and the header/footer flag. It asks ContentRegionLocator for a starting content region,
 * then walks that region tree depth-first and returns the first match. Edges and corners count as
 * hit within MAX_D units of the point. tryFindPlace falls back to a text caret from
 * CaretPtrLocator when no tabular place matches.
 */
namespace genrap.geom.caret.place
{
	using ChartElemPtr = genrap.reportschema.document.ChartElemPtr;
	using Rect = genrap.geom.geom_doc.Rect;
	using GeomErr = genrap.geom.common.GeomErr;
	using TextMetrics = genrap.geom.common.TextMetrics;
	using GridHeaderInfo = genrap.geom.geom_doc.GridHeaderInfo;
	using GridColSigns = genrap.geom.geom_doc.GridColSigns;
	using RowsHeights = genrap.geom.geom_doc.RowsHeights;
	using Region = genrap.geom.ldom.intf.Region;
	using ChartRegion = genrap.geom.ldom.intf.LDOM.ChartRegion;
	using ContentElemRegion = genrap.geom.ldom.intf.LDOM.ContentElemRegion;
	using ContentRegion = genrap.geom.ldom.intf.LDOM.ContentRegion;
	using GCellRegion = genrap.geom.ldom.intf.LDOM.GCellRegion;
	using GridRegion = genrap.geom.ldom.intf.LDOM.GridRegion;
	using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;
	using RegionVariant = genrap.geom.ldom.intf.LDOM.RegionVariant;
	using TCellRegion = genrap.geom.ldom.intf.LDOM.TCellRegion;
	using ContentRegionLocator = genrap.geom.caret.locator.ContentRegionLocator;
	using CaretPtrLocator = genrap.geom.caret.locator.CaretPtrLocator;
	using ChartElemLocator = genrap.geom.chart.locator.ChartElemLocator;
	using RSCaret = genrap.reportschema.selAndPtrs.RSCaret;
	using RSChartElemPlace = genrap.reportschema.selAndPtrs.RSChartElemPlace;
	using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSGridPlace = genrap.reportschema.selAndPtrs.RSGridPlace;
	using RSGridPlaceKind = genrap.reportschema.selAndPtrs.RSGridPlaceKind;
	using RSIterEdge = genrap.reportschema.selAndPtrs.RSIterEdge;
	using RSPlace = genrap.reportschema.selAndPtrs.RSPlace;
	using RSTablePlace = genrap.reportschema.selAndPtrs.RSTablePlace;
	public class PlaceLocator
	{
		/// <summary>
		/// Hit tolerance in layout units. A point within this distance of a corner, or of an edge
		/// measured across it, counts as near.
		/// </summary>
		private static readonly long MAX_D = 10;
		/// <summary>
		/// The point under test. It is fixed for the instance's lifetime, so each query builds a
		/// new instance.
		/// </summary>
		private readonly long x, y;
		private readonly bool editHeaderFooter;
		/// <summary>
		/// Tabular places are searched first, so a table, grid or chart hit wins over a caret at
		/// the same point. The result is null when neither search matches.
		/// </summary>
		public static RSPlace tryFindPlace(LPageObj obj, long x, long y, bool editHeaderFooter, TextMetrics tm)
		{
			RSPlace tablePlace = tryFindTabularPlace(obj, x, y, editHeaderFooter);
			RSPlace retval_Renamed;
			if (tablePlace != null)
			{
				retval_Renamed = tablePlace;
			}
			else
			{
				RSCaret tCaret = CaretPtrLocator.tryFindCaret(obj, x, y, false, editHeaderFooter, tm);
				if (tCaret != null)
				{
					retval_Renamed = RSPlace.createCaret(tCaret);
				}
				else
				{
					retval_Renamed = null;
				}
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Unlike the other entry points, this one starts from
		/// ContentRegionLocator.tryFindGridPlaceRegion and matches only grid column-sign
		/// rectangles.
		/// </summary>
		public static RSGridPlace tryFindGridColPlace(LPageObj obj, long x, long y, bool editHeaderFooter)
		{
			LPageObj layt = obj;
			PlaceLocator thv = new PlaceLocator(obj, x, y, editHeaderFooter);
			return thv.tryFindGridCol(layt);
		}
		
		private static RSPlace tryFindTabularPlace(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			PlaceLocator thv = new PlaceLocator(layt, x, y, editHeaderFooter);
			return thv.trySearch(layt);
		}
		
		/// <summary>
		/// The layout object is not stored. Every search method receives the page again as an
		/// argument.
		/// </summary>
		private PlaceLocator(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			this.x = x;
			this.y = y;
			this.editHeaderFooter = editHeaderFooter;
		}
		
		private RSPlace trySearch(LPageObj page)
		{
			PlaceLocator thiz_Renamed = this;
			// When no top content region contains the point, the result is null and no tree walk
			// happens.
			ContentRegion iter = ContentRegionLocator.tryFindTopContentRegion(page, x, y, editHeaderFooter);
			return (iter != null) ? thiz_Renamed.trySearchRegion(iter.getRegion()) : null;
		}
		
		public static RSChartElemPlace tryFindChartElemPlace(LPageObj layt, long x, long y, bool editHeaderFooter)
		{
			PlaceLocator thv = new PlaceLocator(layt, x, y, editHeaderFooter);
			return thv.trySearchChartElem(layt);
		}
		
		/// <summary>
		/// Null regions and paragraph regions give null, and their children are not visited. Any
		/// other region is first tested as a grid cell, then as a table cell, then as a chart. Its
		/// children are then searched in index order, and the first non-null result wins. A null
		/// child from tryGetChild is handled by the null check at the top of the next call.
		/// </summary>
		private RSPlace trySearchRegion(Region regionOrNull)
		{
			PlaceLocator thiz_Renamed = this;
			RegionVariant variant;
			RSPlace retval_Renamed;
			if (regionOrNull == null)
			{
				retval_Renamed = null;
			}
			else
			{
				variant = regionOrNull.asVariant();
				if (variant.isPar())
				{
					retval_Renamed = null;
				}
				else
				{
					RSPlace res;
					if (variant.isGCell())
					{
						res = thiz_Renamed.trySearchGCell(variant.asGCell());
						if (res != null)
						{
							return res;
						}
					}
					if (variant.isTCell())
					{
						res = thiz_Renamed.trySearchTCell(variant.asTCell());
						if (res != null)
						{
							return res;
						}
					}
					if (variant.isChart())
					{
						res = thiz_Renamed.trySearchChart(variant.asChart());
						if (res != null)
						{
							return res;
						}
					}
					for (int i = 0; i < regionOrNull.size(); i++)
					{
						res = thiz_Renamed.trySearchRegion(regionOrNull.tryGetChild(i));
						if (res != null)
						{
							return res;
						}
					}
					retval_Renamed = null;
				}
			}
			return retval_Renamed;
		}
		
		private RSPlace trySearchChart(ChartRegion region)
		{
			PlaceLocator thiz_Renamed = this;
			Rect rect = region.getRect();
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			RSPlace retval_Renamed;
			if (thiz_Renamed.isInside(xMin, yMin, dx, dy))
			{
				// The chart pointer comes from the parent of the chart region's text.
				retval_Renamed = RSPlace.mkChart(getPtr(region.getText().getParent()));
			}
			else
			{
				retval_Renamed = null;
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Strict bounds widened by MAX_D on every side. For example, with x0=100 and w=50, x
		/// passes for 91 through 159, because 90 and 160 both fail the test.
		/// </summary>
		private bool isInside(long x0, long y0, long w, long h)
		{
			return !(x <= x0 - MAX_D || x >= x0 + w + MAX_D || y <= y0 - MAX_D || y >= y0 + h + MAX_D);
		}
		
		/// <summary>
		/// Corners are tried in this order: top-left, bottom-left, top-right, bottom-right. A
		/// corner is named by grid-line indices, so the right and bottom edges add colspan and
		/// rowspan. For example, a cell at col 2, colspan 3, row 1, rowspan 2 has its bottom-right
		/// cross at (5, 3). If no corner is near, the left vertical edge is tried, then the right
		/// one.
		/// </summary>
		private RSPlace trySearchTCell(TCellRegion cell)
		{
			PlaceLocator thiz_Renamed = this;
			int col = cell.getRgn().getCol();
			int colspan = cell.getRgn().getColspan();
			int row = cell.getRgn().getRow();
			int rowspan = cell.getRgn().getRowspan();
			Rect rect = cell.getRect();
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			RSPlace retval_Renamed;
			if (thiz_Renamed.isNear(xMin, yMin))
			{
				retval_Renamed = mkTableCross(cell, col, row);
			}
			else if (thiz_Renamed.isNear(xMin, yMin + dy))
			{
				retval_Renamed = mkTableCross(cell, col, row + rowspan);
			}
			else if (thiz_Renamed.isNear(xMin + dx, yMin))
			{
				retval_Renamed = mkTableCross(cell, col + colspan, row);
			}
			else if (thiz_Renamed.isNear(xMin + dx, yMin + dy))
			{
				retval_Renamed = mkTableCross(cell, col + colspan, row + rowspan);
			}
			else
			{
				RSPlace tr = thiz_Renamed.tryVTableLine(cell, col, row, xMin, yMin);
				if (tr != null)
				{
					retval_Renamed = tr;
				}
				else
				{
					retval_Renamed = thiz_Renamed.tryVTableLine(cell, col + colspan, row, xMin + dx, yMin);
				}
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Inside this method, x and y are the parameters, which shadow the fields. y advances down
		/// the cell one row band at a time, while isNearVLine compares against the field point. For
		/// example, with heights [20, 30], a top at 100 and a row offset of 4, a point at y=125
		/// misses the band 100..119, hits the band 120..149 and returns row 5.
		/// </summary>
		private RSPlace tryVTableLine(TCellRegion cell, int col, int row, long x, long y)
		{
			PlaceLocator thiz_Renamed = this;
			RowsHeights rh = cell.getRgn().getRowsHeights();
			for (int i = 0; i < rh.getHeights().size(); i++)
			{
				long dy = rh.getHeights().get(i);
				if (thiz_Renamed.isNearVLine(x, y, dy))
				{
					return thiz_Renamed.mkTableVLine(cell, col, rh.getRowOffset() + i);
				}
				y += dy;
			}
			return null;
		}
		
		/// <summary>
		/// Horizontally the test allows MAX_D on either side, inclusive. Vertically the point must
		/// fall in the half-open band [y0, y0+h), with no tolerance.
		/// </summary>
		private bool isNearVLine(long x0, long y0, long h)
		{
			return !(java.lang.Math.abs(x0 - x) > MAX_D || y < y0 || y >= y0 + h);
		}
		
		/// <summary>
		/// Both axes must be within MAX_D inclusive, which gives a square of side 2*MAX_D+1 centred
		/// on (x0, y0).
		/// </summary>
		private bool isNear(long x0, long y0)
		{
			return !(java.lang.Math.abs(x0 - x) > MAX_D || java.lang.Math.abs(y0 - y) > MAX_D);
		}
		
		private static RSPlace mkTableCross(TCellRegion cell, int col, int row)
		{
			// The table element pointer is taken from the cell's grandparent region, not from its
			// direct parent.
			return RSPlace.createTableCross(RSTablePlace.create(getPtr(cell.getParent().getParent()), col, row));
		}
		
		private RSPlace mkTableVLine(TCellRegion cell, int col, int row)
		{
			return RSPlace.createTableVLine(RSTablePlace.create(getPtr(cell.getParent().getParent()), col, row));
		}
		
		private static RSContentElemPtr getPtr(ContentElemRegion region)
		{
			// The pointer combines the parent region's element pointer with this region's content
			// position.
			return RSContentElemPtr.create(region.getParent().getRgn().getPtr(), region.getContentPos());
		}
		
		private RSPlace mkGridCross(GCellRegion cell, int col, RSIterEdge row)
		{
			// As with table places, the grid pointer comes from the cell's grandparent region.
			return RSPlace.createGridPlace(RSGridPlace.create(RSGridPlaceKind.createGridCross(), getPtr(cell.getParent().getParent()), col, row));
		}
		
		/// <summary>
		/// The header info is gathered from every sibling cell before any test runs, because the
		/// cross and horizontal-line tests depend on which row kinds exist. Vertical edges are
		/// tried first, then corners, then horizontal edges.
		/// </summary>
		private RSPlace trySearchGCell(GCellRegion cell)
		{
			PlaceLocator thiz_Renamed = this;
			RSIterEdge row = cell.getRgn().getRow();
			int col = cell.getRgn().getCol();
			GridHeaderInfo info = thiz_Renamed.getGridHeaderInfo(cell.getParent());
			RSPlace tr = thiz_Renamed.trySearchGVLine(row, cell, col);
			RSPlace retval_Renamed;
			if (tr != null)
			{
				retval_Renamed = tr;
			}
			else
			{
				tr = thiz_Renamed.trySearchGCrossLine(row, cell, col, info);
				if (tr != null)
				{
					retval_Renamed = tr;
				}
				else
				{
					tr = thiz_Renamed.trySearchGHLine(row, cell, col, info);
					if (tr != null)
					{
						retval_Renamed = tr;
					}
					else
					{
						retval_Renamed = null;
					}
				}
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Grid cells carry no colspan here, so the right edge is always column col+1.
		/// </summary>
		private RSPlace trySearchGVLine(RSIterEdge row, GCellRegion cell, int col)
		{
			PlaceLocator thiz_Renamed = this;
			Rect rect = cell.getRect();
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			RSPlace retval_Renamed;
			if (thiz_Renamed.isNearVLine(xMin, yMin, dy))
			{
				retval_Renamed = thiz_Renamed.mkGridVLine(cell, col, row);
			}
			else if (thiz_Renamed.isNearVLine(xMin + dx, yMin, dy))
			{
				retval_Renamed = thiz_Renamed.mkGridVLine(cell, col + 1, row);
			}
			else
			{
				retval_Renamed = null;
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Top corners are tested only for header, page header, page footer and footer rows. Detail
		/// rows skip straight to the bottom corners. An unknown row kind throws GeomErr.
		/// </summary>
		private RSPlace trySearchGCrossLine(RSIterEdge row, GCellRegion cell, int col, GridHeaderInfo info)
		{
			PlaceLocator thiz_Renamed = this;
			Rect rect = cell.getRect();
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			if (row.isDetail())
			{
			}
			else if (row.isHeader() || row.isPageHeader() || row.isPageFooter() || row.isFooter())
			{
				if (thiz_Renamed.isNear(xMin, yMin))
				{
					return thiz_Renamed.mkGridCross(cell, col, row);
				}
				else if (thiz_Renamed.isNear(xMin + dx, yMin))
				{
					return thiz_Renamed.mkGridCross(cell, col + 1, row);
				}
			}
			else
			{
				throw GeomErr.errM(row);
			}
			// Bottom corners are tested for every row kind except footer. They name the row that
			// getNextRow gives, and they are dropped when that row is a detail row.
			if (row.isDetail() || row.isHeader() || row.isPageHeader() || row.isPageFooter())
			{
				if (thiz_Renamed.isNear(xMin, yMin + dy))
				{
					RSIterEdge nextRow = thiz_Renamed.getNextRow(row, info);
					if (!nextRow.isDetail())
					{
						return thiz_Renamed.mkGridCross(cell, col, nextRow);
					}
				}
				if (thiz_Renamed.isNear(xMin + dx, yMin + dy))
				{
					RSIterEdge nextRow = thiz_Renamed.getNextRow(row, info);
					if (!nextRow.isDetail())
					{
						return thiz_Renamed.mkGridCross(cell, col + 1, nextRow);
					}
				}
			}
			else if (!row.isFooter())
			{
				throw GeomErr.errM(row);
			}
			return null;
		}
		
		/// <summary>
		/// Horizontal edges are matched only for detail, page header and page footer rows, and only
		/// where the row kind they would create is absent from the grid. Header and footer rows
		/// never produce a line.
		/// </summary>
		private RSPlace trySearchGHLine(RSIterEdge row, GCellRegion cell, int col, GridHeaderInfo info)
		{
			PlaceLocator thiz_Renamed = this;
			Rect rect = cell.getRect();
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			if (row.isDetail())
			{
				// The top edge of a detail row offers a page header line only outside the detail
				// run. isInsideDetail(begin=true) is false only for detail row 0.
				if (thiz_Renamed.isNearHLine(xMin, yMin, dx) && !thiz_Renamed.isInsideDetail(cell, true) && !info.getIsPageHeader())
				{
					return thiz_Renamed.mkGridHLine(cell, col, RSIterEdge.createPageHeader(0));
				}
				else if (thiz_Renamed.isNearHLine(xMin, yMin + dy, dx) && !thiz_Renamed.isInsideDetail(cell, false) && !info.getIsPageFooter())
				{
					if (info.getIsFooter())
					{
						return thiz_Renamed.mkGridHLine(cell, col, RSIterEdge.createPageFooter(row.asDetail()));
					}
					else
					{
						return thiz_Renamed.mkGridHLine(cell, col, RSIterEdge.createPageFooter(row.asDetail()));
					}
				}
			}
			else if (row.isHeader() || row.isFooter())
			{
			}
			else if (row.isPageHeader())
			{
				// The top edge of a page header row offers a header line when the grid has no
				// header row yet.
				if (thiz_Renamed.isNearHLine(xMin, yMin, dx) && !thiz_Renamed.isInsideDetail(cell, true) && !info.getIsHeader())
				{
					return thiz_Renamed.mkGridHLine(cell, col, RSIterEdge.createHeader(0));
				}
			}
			else if (row.isPageFooter())
			{
				// The bottom edge of a page footer row offers a footer line when the grid has no
				// footer row yet.
				if (thiz_Renamed.isNearHLine(xMin, yMin + dy, dx) && !thiz_Renamed.isInsideDetail(cell, false) && !info.getIsFooter())
				{
					return thiz_Renamed.mkGridHLine(cell, col, RSIterEdge.createFooter(0));
				}
			}
			else
			{
				throw GeomErr.errM(row);
			}
			return null;
		}
		
		/// <summary>
		/// Scans every cell and records which non-detail row kinds occur. Each setter returns a
		/// value that is assigned back to thv. A row kind outside the five known ones throws
		/// GeomErr.
		/// </summary>
		private GridHeaderInfo getGridHeaderInfo(GridRegion gridRegion)
		{
			GridHeaderInfo thv = GridHeaderInfo.create(false, false, false, false);
			for (int i = 0; i < gridRegion.size(); i++)
			{
				RSIterEdge pos = gridRegion.getCell(i).getRgn().getRow();
				if (pos.isDetail())
				{
					continue;
				}
				else if (pos.isHeader())
				{
					thv = thv.setIsHeader(true);
				}
				else if (pos.isFooter())
				{
					thv = thv.setIsFooter(true);
				}
				else if (pos.isPageHeader())
				{
					thv = thv.setIsPageHeader(true);
				}
				else if (pos.isPageFooter())
				{
					thv = thv.setIsPageFooter(true);
				}
				else
				{
					throw GeomErr.errM(pos);
				}
			}
			return thv;
		}
		
		/// <summary>
		/// Non-detail rows always give false. For detail rows, begin=true is false only at detail
		/// 0, and begin=false is false only at the highest detail index in the grid. For example,
		/// with details 0..2: the top of row 0 is false, the top of row 1 is true, the bottom of
		/// row 2 is false and the bottom of row 1 is true.
		/// </summary>
		private bool isInsideDetail(GCellRegion cell, bool begin)
		{
			GridRegion grid = cell.getParent();
			int det = 0, maxDet = 0;
			RSIterEdge row = cell.getRgn().getRow();
			if (row.isDetail())
			{
				det = row.asDetail();
			}
			else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter())
			{
				return false;
			}
			else
			{
				throw GeomErr.errM(row);
			}
			if (det == 0 && begin != false)
			{
				return false;
			}
			// Finds the largest detail index over all cells of the grid. This is needed only for
			// the begin=false case.
			for (int i = 0; i < grid.size(); i++)
			{
				RSIterEdge row2 = grid.getCell(i).getRgn().getRow();
				if (row2.isDetail())
				{
					int d = row2.asDetail();
					if (d > maxDet)
					{
						maxDet = d;
					}
				}
				else if (row2.isHeader() || row2.isFooter() || row2.isPageHeader() || row2.isPageFooter())
				{
					continue;
				}
				else
				{
					throw GeomErr.errM(row2);
				}
			}
			return !(det == maxDet && !begin);
		}
		
		/// <summary>
		/// Follows the row order header, page header, detail, page footer, footer, and skips kinds
		/// absent from info by recursing. Traced: a detail row d gives PageFooter(d) when a page
		/// footer exists, otherwise Footer(d). A header h gives PageHeader(h) when a page header
		/// exists, otherwise Detail(h). A page header gives Detail, a page footer gives Footer, and
		/// a footer gives itself. The index is carried along unchanged at every step.
		/// </summary>
		private RSIterEdge getNextRow(RSIterEdge row, GridHeaderInfo info)
		{
			PlaceLocator thiz_Renamed = this;
			RSIterEdge retval_Renamed;
			if (row.isDetail())
			{
				if (!info.getIsPageFooter())
				{
					retval_Renamed = thiz_Renamed.getNextRow(RSIterEdge.createPageFooter(row.asDetail()), info);
				}
				else
				{
					retval_Renamed = RSIterEdge.createPageFooter(row.asDetail());
				}
			}
			else if (row.isHeader())
			{
				if (!info.getIsPageHeader())
				{
					retval_Renamed = thiz_Renamed.getNextRow(RSIterEdge.createPageHeader(row.asHeader()), info);
				}
				else
				{
					retval_Renamed = RSIterEdge.createPageHeader(row.asHeader());
				}
			}
			else if (row.isFooter())
			{
				retval_Renamed = RSIterEdge.createFooter(row.asFooter());
			}
			else if (row.isPageHeader())
			{
				if (!info.getIsPageFooter())
				{
					retval_Renamed = RSIterEdge.createDetail(row.asPageHeader());
				}
				else
				{
					retval_Renamed = RSIterEdge.createDetail(row.asPageHeader());
				}
			}
			else if (row.isPageFooter())
			{
				if (!info.getIsFooter())
				{
					retval_Renamed = thiz_Renamed.getNextRow(RSIterEdge.createFooter(row.asPageFooter()), info);
				}
				else
				{
					retval_Renamed = RSIterEdge.createFooter(row.asPageFooter());
				}
			}
			else
			{
				throw GeomErr.errM(row);
			}
			return retval_Renamed;
		}
		
		private RSPlace mkGridHLine(GCellRegion cell, int col, RSIterEdge row)
		{
			return RSPlace.createGridPlace(RSGridPlace.create(RSGridPlaceKind.createGridHLine(), getPtr(cell.getParent().getParent()), col, row));
		}
		
		/// <summary>
		/// Vertically the test allows MAX_D, inclusive. Horizontally the point must fall in the
		/// half-open range [x0, x0+w), with no tolerance.
		/// </summary>
		private bool isNearHLine(long x0, long y0, long w)
		{
			return !(java.lang.Math.abs(y0 - y) > MAX_D || x < x0 || x >= x0 + w);
		}
		
		private RSPlace mkGridVLine(GCellRegion cell, int col, RSIterEdge row)
		{
			return RSPlace.createGridPlace(RSGridPlace.create(RSGridPlaceKind.createGridVLine(), getPtr(cell.getParent().getParent()), col, row));
		}
		
		private RSGridPlace tryFindGridCol(LPageObj page)
		{
			PlaceLocator thiz_Renamed = this;
			// The starting region here comes from tryFindGridPlaceRegion rather than the top
			// content region used by the other searches.
			ContentRegion iter = ContentRegionLocator.tryFindGridPlaceRegion(page, x, y, editHeaderFooter);
			return (iter != null) ? thiz_Renamed.trySearchGridColRegion(iter.getRegion()) : null;
		}
		
		/// <summary>
		/// Uses the same depth-first walk as trySearchRegion, including skipping paragraphs, but
		/// tests only grid regions.
		/// </summary>
		private RSGridPlace trySearchGridColRegion(Region regionOrNull)
		{
			PlaceLocator thiz_Renamed = this;
			RegionVariant variant;
			RSGridPlace retval_Renamed;
			if (regionOrNull == null)
			{
				retval_Renamed = null;
			}
			else
			{
				variant = regionOrNull.asVariant();
				if (variant.isPar())
				{
					retval_Renamed = null;
				}
				else
				{
					RSGridPlace res;
					if (variant.isGrid())
					{
						res = thiz_Renamed.tryFindGridColPlace(variant.asGrid());
						if (res != null)
						{
							return res;
						}
					}
					for (int i = 0; i < regionOrNull.size(); i++)
					{
						RSGridPlace tr = thiz_Renamed.trySearchGridColRegion(regionOrNull.tryGetChild(i));
						if (tr != null)
						{
							return tr;
						}
					}
					retval_Renamed = null;
				}
			}
			return retval_Renamed;
		}
		
		private RSChartElemPlace trySearchChartElem(LPageObj page)
		{
			PlaceLocator thiz_Renamed = this;
			ContentRegion iter = ContentRegionLocator.tryFindTopContentRegion(page, x, y, editHeaderFooter);
			return (iter != null) ? thiz_Renamed.trySearchElem(iter.getRegion()) : null;
		}
		
		/// <summary>
		/// Unlike the other walks, this one has no paragraph cut-off. It tests chart regions and
		/// then recurses into every child.
		/// </summary>
		private RSChartElemPlace trySearchElem(Region regionOrNull)
		{
			PlaceLocator thiz_Renamed = this;
			RegionVariant variant;
			RSChartElemPlace retval_Renamed;
			if (regionOrNull == null)
			{
				retval_Renamed = null;
			}
			else
			{
				variant = regionOrNull.asVariant();
				if (variant.isChart())
				{
					RSChartElemPlace res = thiz_Renamed.trySearchVChart(variant.asChart());
					if (res != null)
					{
						return res;
					}
				}
				for (int i = 0; i < regionOrNull.size(); i++)
				{
					RSChartElemPlace tr = thiz_Renamed.trySearchElem(regionOrNull.tryGetChild(i));
					if (tr != null)
					{
						return tr;
					}
				}
				retval_Renamed = null;
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// Column-sign rectangles are relative to the grid, so each one is shifted by the grid's
		/// origin before the test. The test is the strict, tolerance-free isInside. The first sign
		/// containing the point gives a vertical-line place at that sign's index, with detail row
		/// 0. The pointer comes from the grid's direct parent.
		/// </summary>
		private RSGridPlace tryFindGridColPlace(GridRegion region)
		{
			PlaceLocator thiz_Renamed = this;
			Rect xyWH = region.getRect();
			GridColSigns colSigns = region.getRgn().getGridColSigns();
			for (int i = 0; i < colSigns.size(); i++)
			{
				Rect curRect = colSigns.get(i).getRect();
				curRect = thiz_Renamed.shiftRect(curRect, xyWH);
				if (isInside(curRect, x, y))
				{
					return RSGridPlace.create(RSGridPlaceKind.createGridVLine(), getPtr(region.getParent()), i, RSIterEdge.createDetail(0));
				}
			}
			return null;
		}
		
		/// <summary>
		/// Matches only when the point is inside the chart rectangle widened by MAX_D and the
		/// region's text is a chart. ChartElemLocator then picks the element, and a null from it
		/// makes the whole result null.
		/// </summary>
		private RSChartElemPlace trySearchVChart(ChartRegion region)
		{
			PlaceLocator thiz_Renamed = this;
			Rect rect = region.getRect();
			long x = thiz_Renamed.x, y = thiz_Renamed.y;
			long xMin = rect.getX(), yMin = rect.getY(), dy = rect.getH(), dx = rect.getW();
			RSChartElemPlace retval_Renamed;
			if (thiz_Renamed.isInside(xMin, yMin, dx, dy) && region.getText().isChart())
			{
				ChartElemPtr elemPtr = ChartElemLocator.tryGiveChartElemPtr(region.getText().asChart().getVChartRgn(), x, y);
				retval_Renamed = (elemPtr == null) ? null : RSChartElemPlace.create(getPtr(region.getText().getParent()), elemPtr);
			}
			else
			{
				retval_Renamed = null;
			}
			return retval_Renamed;
		}
		
		/// <summary>
		/// This static overload is half-open and has no tolerance, unlike the instance isInside
		/// that widens the rectangle by MAX_D.
		/// </summary>
		private static bool isInside(Rect rect, long x, long y)
		{
			return !(x < rect.getX() || x >= rect.getX() + rect.getW() || y < rect.getY() || y >= rect.getY() + rect.getH());
		}
		
		/// <summary>
		/// Only the origin moves, and width and height are kept. Each setter's result is assigned
		/// back. For example, a sign at (5, 0, 10, 20) in a grid at (100, 200) becomes (105, 200,
		/// 10, 20).
		/// </summary>
		private Rect shiftRect(Rect rect, Rect base_Renamed)
		{
			rect = rect.setX(rect.getX() + base_Renamed.getX());
			rect = rect.setY(rect.getY() + base_Renamed.getY());
			return rect;
		}
	}
}
