/*
 * Rewrites a conditional selection after the cell at row ixRB and column ixCB of the table at
 * position pos is split into rowNums rows and colNums columns. In normal selections, only pointers
 * to a table row at pos change: MapperTableCellSplitHelper remaps their row index using the split
 * cell's rowspan. Table selections are rebuilt by the same helper from both table and newTable,
 * and grid selections pass through unchanged.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using MapperTableCellSplitHelper = genrap.manip.impl.helpers.MapperTableCellSplitHelper;
	using TableCellHelper = genrap.manip.impl.helpers.TableCellHelper;
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSNormalCondSel = genrap.reportschema.document.RSNormalCondSel;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSTable = genrap.reportschema.document.RSTable;
	using RSTableCondSel = genrap.reportschema.document.RSTableCondSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableCellSplitCond : CondSelMapper
	{
		private readonly RSReportContPtr context;
		private readonly int pos;
		private readonly int ixRB;
		private readonly int ixCB;
		/// <summary>
		/// rowNums and colNums are the numbers of rows and columns the cell is split into.
		/// </summary>
		private readonly int rowNums;
		private readonly int colNums;
		private readonly RSTable table;
		private readonly RSTable newTable;

		public MapperTableCellSplitCond(RSReportContPtr context, int pos, int ixRB, int ixCB,
			int rows, int cols, RSTable table, RSTable newTable)
		{
			this.context = context;
			this.pos = pos;
			this.ixRB = ixRB;
			this.ixCB = ixCB;
			this.rowNums = rows;
			this.colNums = cols;
			this.table = table;
			this.newTable = newTable;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperTableCellSplitCond phis = this;
			RSNormalCondSel a;
			RSCondSel b;
			if (selOrNull == null)
			{
				b = null;
			}
			else if (selOrNull.isGrid() || selOrNull.isGridCells())
			{
				b = selOrNull;
			}
			else if (selOrNull.isNormal())
			{
				a = selOrNull.asNormal();
				b = RSCondSel.createNormal(phis.map(a));
			}
			else if (selOrNull.isTable())
			{
				b = RSCondSel.createTable(phis.mapTable(selOrNull.asTable()));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return b;
		}
		private RSNormalCondSel map(RSNormalCondSel sel)
		{
			MapperTableCellSplitCond phis = this;
			RSSelPtr a = phis.map(sel.getBegin());
			RSSelPtr b = phis.map(sel.getEnd());
			return sel.setBegin(a).setEnd(b);
		}
		private RSSelPtr map(RSSelPtr ptr)
		{
			RSSelElemPtr a = ptr.getElemPtr();
			int b, c;
			RSSelPtr d;
			// Paragraph, grid row, page break and chart pointers are kept as they are; only table
			// row pointers can change.
			if (a.isGridRow() || a.isPageBr() || a.isPar() || a.isChart())
			{
				d = ptr;
			}
			else if (a.isTableRow())
			{
				// A table row pointer into a different table keeps its row index.
				if (ptr.getPos() != pos)
				{
					d = ptr;
				}
				else
				{
					b = a.asTableRow();
					// The rowspan comes from the cell in table at the constructor's row and column
					// indexes, and it goes to the helper together with the row pointer's current
					// index.
					c = genrap.manip.impl.helpers.TableCellHelper.asCell(table.getRows().get(ixRB).getCells().get(ixCB)).getRowspan();
					a = RSSelElemPtr.createTableRow(genrap.manip.impl.helpers.MapperTableCellSplitHelper.map(b, ixRB, c, rowNums));
					d = ptr.setElemPtr(a);
				}
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return d;
		}
		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			// The helper takes the column index before the row index, which is the reverse of the
			// constructor's order.
			return genrap.manip.impl.helpers.MapperTableCellSplitHelper.mapTable(sel, pos, ixCB, ixRB, rowNums, colNums, table, newTable);
		}
		//--------------------------------------------- clone & toString ------
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
