using genrap.geom.common;
using genrap.geom.data.formating;
using genrap.geom.rdom.intf;
using genrap.reportschema.@base;
using genrap.reportschema.document;

namespace genrap.geom.layout.@base
{

	/// <summary>
	/// Provides information about single RDOM's cell.
	/// Gets easy RDOM (cell RTView): margins, backgound, content.
	/// Helps to layout geom tables.
	/// </summary>
	public class TableCellNode
	{
		/// <summary>
		/// Table in RDOM </summary>
		private readonly RDOM.TableNode node;

		/// <summary>
		/// Row index </summary>
		private readonly int rowIx;

		/// <summary>
		/// Column index </summary>
		private readonly int colIx;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="node"> The table from RDOM </param>
		/// <param name="rowIx"> Index of row </param>
		/// <param name="colIx"> Index of column </param>
		public TableCellNode(RDOM.TableNode node, int rowIx, int colIx)
		{
			this.node = node;
			this.rowIx = rowIx;
			this.colIx = colIx;
		}

		/// <summary>
		/// Gets RS (RTView) margin of cell. </summary>
		/// <returns> RS margins </returns>
		public virtual RSMargin getMargin()
		{
			RSMargin tableMargin = node.getRS().getMargin();
			// Cell margin is combined with the table margin as a default.
			return MarginHelper.applyCellMargin(getRSTableCell().getCell().tryGetMargin(), tableMargin);
		}

		/// <summary>
		/// Gets index of row </summary>
		/// <returns> Row index </returns>
		public virtual int getRow()
		{
			return rowIx;
		}

		/// <summary>
		/// Gets index of column </summary>
		/// <returns> Column index </returns>
		public virtual int getCol()
		{
			return colIx;
		}

		/// <summary>
		/// Gets RDOM of cell content </summary>
		/// <returns> RDOM content </returns>
		public virtual RDOM.ContentNode tryGetContent()
		{
			// Note the argument order: column first, then row.
			return node.tryGetCell(colIx, rowIx);
		}

		/// <summary>
		/// Gets row span of cell. </summary>
		/// <returns> Row span </returns>
		public virtual int getRowspan()
		{
			// Span lookups throw for covered cells, so they are only valid for cells that own
			// their position.
			return getRSTableCell().getRowspan();
		}

		/// <summary>
		/// Gets cell span of cell. </summary>
		/// <returns> Cell span </returns>
		public virtual int getColspan()
		{
			return getRSTableCell().getColspan();
		}

		/// <summary>
		/// For internal use. Gets RS table cell.
		/// 
		/// </summary>
		/// <returns> RS table cell </returns>
		private RSTableCell getRSTableCell()
		{
			RSTableCellOption cell = node.getRS().getRows().get(rowIx).getCells().get(colIx);
			if (cell.isTableCell())
			{
				return cell.asTableCell();
			}
			else if (cell.isCovered())
			{
				// Covered cells belong to a spanning cell and have no properties of their own.
				throw GeomErr.errM(cell);
			}
			else
			{
				throw GeomErr.errM(cell);
			}
		}

		/// <summary>
		/// Gets background property from RS table (RTView). </summary>
		/// <param name="sel"> Selector (Set of values) to valueExpressions </param>
		/// <returns> Background Style </returns>
		public virtual BackgroundStyle tryGetCellBgStyle(ContentSelAccessor sel)
		{
			genrap.geom.rdom.intf.RDOM.ContentNode cell = node.tryGetCell(colIx, rowIx);
			if (cell == null)
			{
				// No content node means no background at all, even if the schema cell defines one.
				return null;
			}

			// A color from the content, evaluated against the selection, wins over the schema
			// background.
			Color color = cell.tryGetBgColor(sel);
			if (color != null)
			{
				return BackgroundStyle.createSolidFill(color);
			}

			RSCell tableCell = getRSTableCell().getCell();
			return tableCell.getBackgroundStyle();
		}
	}

}
