/*
 * Keeps normal conditional selections valid after one text element in paragraph pos is split in
 * two, while grid, table and grid-cell selections pass through unchanged. tryMap dispatches on the
 * selection kind, and mapNormalSel sends begin and end through the same mapSelPtr rule. That rule
 * reads only the fields pos, parPos and cPos, which the constructor sets once. No case here drops
 * a selection.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using CaretHelper = genrap.manip.impl.helpers.CaretHelper;
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSNormalCondSel = genrap.reportschema.document.RSNormalCondSel;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelParPtr = genrap.reportschema.document.RSSelParPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSSelTextPtr = genrap.reportschema.document.RSSelTextPtr;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	/// <summary>
	/// Remaps a normal selection after the text element parPos in paragraph pos is split at
	/// character cPos into two elements.
	/// </summary>
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperSplitTextInParCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int parPos;
		private readonly int cPos;
		private readonly RSReportContPtr context;

		public MapperSplitTextInParCond(RSReportContPtr context, int pos, int parPos, int cPos)
		{
			this.pos = pos;
			this.parPos = parPos;
			this.cPos = cPos;
			this.context = context;
		}
		/// <summary>
		/// Null maps to null, and any kind other than the four checked here is treated as a schema
		/// inconsistency.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperSplitTextInParCond phis = this;
			RSCondSel a;
			if (selOrNull == null)
			{
				a = null;
			}
			else if (selOrNull.isNormal())
			{
				a = phis.mapNormalSel(selOrNull.asNormal());
			}
			else if (selOrNull.isGrid() || selOrNull.isTable() || selOrNull.isGridCells())
			{
				a = selOrNull;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return a;
		}
		private RSCondSel mapNormalSel(RSNormalCondSel sel)
		{
			MapperSplitTextInParCond phis = this;
			// The result is built fresh with RSNormalCondSel.create from the two mapped pointers,
			// rather than by updating sel. mapSelPtr never returns null, so a non-null selection
			// always survives.
			return RSCondSel.createNormal(RSNormalCondSel.create(phis.mapSelPtr(sel.getBegin()), phis.mapSelPtr(sel.getEnd())));
		}
		/// <summary>
		/// Despite its name, the parameter receives both the begin and the end pointer.
		/// </summary>
		private RSSelPtr mapSelPtr(RSSelPtr begin)
		{
			RSSelElemPtr a;
			RSSelParPtr b;
			int c;
			RSSelTextPtr d;
			RSSelPtr e;
			// Pointers outside paragraph pos are unaffected because the block count stays the
			// same.
			if (begin.getPos() < pos)
			{
				e = begin;
			}
			else if (begin.getPos() > pos)
			{
				e = begin;
			}
			else
			{
				a = begin.getElemPtr();
				if (!a.isPar())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				b = a.asPar();
				// A paragraph-end pointer needs no change, because it does not depend on element
				// indexes.
				if (b.isParEnd())
				{
					e = begin;
				}
				else
				{
					// c is the element index the pointer sits on, whether it is a text element or
					// another element.
					c = genrap.manip.impl.helpers.CaretHelper.getPtrPos(b);
					if (c < parPos)
					{
						e = begin;
					}
					else if (c > parPos)
					{
						if (b.isOtherElem())
						{
							// Every element after the split one moves right by one, since the
							// split adds exactly one element: with parPos 2, element 5 becomes 6.
							e = begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(c + 1)));
						}
						else if (b.isTextElem())
						{
							e = begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(b.asTextElem().setParElemPos(c + 1))));
						}
						else
						{
							// After the paragraph-end case, only other-element and text-element
							// pointers are expected here.
							throw genrap.manip.impl.err.ManipErrors.internalError();
						}
					}
					else
					{
						// A pointer on the split element must be on text; anything else is treated
						// as bad data.
						if (!b.isTextElem())
						{
							throw genrap.manip.impl.err.ManipErrors.wrongData();
						}
						d = b.asTextElem();
						// Characters at or after cPos move into the new element parPos + 1,
						// counted from its start: with cPos 4, offset 6 becomes 2.
						if (d.getCharPos() < cPos)
						{
							// Offsets before cPos stay in the original element, which keeps index
							// parPos and its character offset.
							e = begin;
						}
						else
						{
							e = begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(b.asTextElem().setParElemPos(c + 1).setCharPos(d.getCharPos() - cPos))));
						}
					}
				}
			}
			return e;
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
