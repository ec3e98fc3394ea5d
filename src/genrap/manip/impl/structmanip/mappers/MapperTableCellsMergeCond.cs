/*
 * Rewrites a conditional selection after the cells in columns ixCB..ixCE and rows ixRB..ixRE of
 * the table at position pos are merged. Only table selections change; MapperTableCellsMergeHelper
 * rebuilds them from the position and the merged range. Normal, grid and grid-cell selections are
 * returned as they are.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using MapperTableCellsMergeHelper = genrap.manip.impl.helpers.MapperTableCellsMergeHelper;
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSTableCondSel = genrap.reportschema.document.RSTableCondSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableCellsMergeCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int ixCB;
		private readonly int ixRB;
		private readonly int ixCE;
		private readonly int ixRE;

		/// <summary>
		/// The context argument is not stored; the mapper keeps only the table position and the
		/// merged column and row range.
		/// </summary>
		public MapperTableCellsMergeCond(RSReportContPtr context, int pos, int ixCB, int ixCE, int ixRB, int ixRE)
		{
			this.pos = pos;
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.ixRB = ixRB;
			this.ixRE = ixRE;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperTableCellsMergeCond phis = this;
			RSCondSel a;
			if (selOrNull == null)
			{
				a = null;
			}
			else if (selOrNull.isGrid() || selOrNull.isGridCells())
			{
				a = selOrNull;
			}
			else if (selOrNull.isNormal())
			{
				// Normal selections stay unchanged even when they hold table row pointers into
				// this table, unlike the cell split mapper, which remaps such pointers.
				a = selOrNull;
			}
			else if (selOrNull.isTable())
			{
				a = RSCondSel.createTable(phis.mapTable(selOrNull.asTable()));
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return a;
		}
		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			// The arguments go to the helper as the column range followed by the row range, the
			// same order as the constructor.
			return genrap.manip.impl.helpers.MapperTableCellsMergeHelper.mapTable(sel, pos, ixCB, ixCE, ixRB, ixRE);
		}
		//--------------------------------------------- clone & toString ------
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
