/*
 * Rewrites a conditional selection after columns ixCB..ixCE are cut from the table at position
 * pos. Normal, grid and grid-cell selections pass through unchanged. A table selection goes to
 * MapperTableColsCutHelper together with the table, and when the helper returns null the whole
 * selection is dropped instead of being wrapped.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using MapperTableColsCutHelper = genrap.manip.impl.helpers.MapperTableColsCutHelper;
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSTable = genrap.reportschema.document.RSTable;
	using RSTableCondSel = genrap.reportschema.document.RSTableCondSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperTableColsCutCond : CondSelMapper
	{
		private readonly int ixCB;
		private readonly int ixCE;
		/// <summary>
		/// table is handed to the helper along with the position and the cut column range.
		/// </summary>
		private readonly RSTable table;
		private readonly RSReportContPtr context;
		private readonly int pos;

		public MapperTableColsCutCond(RSReportContPtr context, int pos, int ixCB, int ixCE, RSTable table)
		{
			this.ixCB = ixCB;
			this.ixCE = ixCE;
			this.table = table;
			this.context = context;
			this.pos = pos;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperTableColsCutCond phis = this;
			RSTableCondSel a;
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
				b = selOrNull;
			}
			else if (selOrNull.isTable())
			{
				a = phis.tryMapTable(selOrNull.asTable());
				// A null result from the helper makes tryMap return null, so no empty table
				// selection is created.
				if (a == null)
				{
					b = null;
				}
				else
				{
					b = RSCondSel.createTable(a);
				}
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return b;
		}
		private RSTableCondSel tryMapTable(RSTableCondSel sel)
		{
			// The helper receives the position before the table and the cut column range, with
			// true as its last argument.
			return genrap.manip.impl.helpers.MapperTableColsCutHelper.tryMapTable(sel, pos, table, ixCB, ixCE, true);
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
