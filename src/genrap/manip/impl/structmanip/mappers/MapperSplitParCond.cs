/*
 * Rewrites a conditional selection after the paragraph at position pos is split at element index
 * ppos into two paragraphs, pos and pos + 1. Content after pos moves one position down, so normal,
 * grid and table selections behind it get one added to their position. Pointers inside the split
 * paragraph go to one half or the other, chosen by comparing their element index with ppos.
 * Indexes in the second half are rebased by subtracting ppos, and the paragraph end marker always
 * goes to the second half.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
namespace genrap.manip.impl.structmanip.mappers
{
	using CondSelMapper = genrap.manip.impl.structmanip.intf.CondSelMapper;
	using RSCondSel = genrap.reportschema.document.RSCondSel;
	using RSGridCondSel = genrap.reportschema.document.RSGridCondSel;
	using RSNormalCondSel = genrap.reportschema.document.RSNormalCondSel;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelParPtr = genrap.reportschema.document.RSSelParPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using RSSelTextPtr = genrap.reportschema.document.RSSelTextPtr;
	using RSTableCondSel = genrap.reportschema.document.RSTableCondSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	[JavaInterfaces("1;genrap/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperSplitParCond : CondSelMapper
	{
		private readonly int pos;
		/// <summary>
		/// ppos is the element index at which the second paragraph begins.
		/// </summary>
		private readonly int ppos;
		private readonly RSReportContPtr context;

		public MapperSplitParCond(RSReportContPtr context, int pos, int ppos)
		{
			this.pos = pos;
			this.ppos = ppos;
			this.context = context;
		}
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperSplitParCond phis = this;
			RSCondSel a;
			if (selOrNull == null)
			{
				a = null;
			}
			else if (selOrNull.isGrid())
			{
				a = RSCondSel.createGrid(phis.mapGrid(selOrNull.asGrid()));
			}
			else if (selOrNull.isGridCells())
			{
				a = RSCondSel.createGridCells(phis.mapGrid(selOrNull.asGridCells()));
			}
			else if (selOrNull.isNormal())
			{
				a = RSCondSel.createNormal(phis.mapNormal(selOrNull.asNormal()));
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
		private RSNormalCondSel mapNormal(RSNormalCondSel sel)
		{
			MapperSplitParCond phis = this;
			RSSelPtr a = phis.mapSelPtr(sel.getBegin());
			RSSelPtr b = phis.mapSelPtr(sel.getEnd());
			return sel.setBegin(a).setEnd(b);
		}
		private RSSelPtr mapSelPtr(RSSelPtr ptr)
		{
			MapperSplitParCond phis = this;
			RSSelPtr a;
			if (ptr.getPos() < pos)
			{
				a = ptr;
			}
			else if (ptr.getPos() > pos)
			{
				a = ptr.setPos(ptr.getPos() + 1);
			}
			else
			{
				// A pointer into the split paragraph must be a paragraph pointer; any other kind
				// raises wrongData.
				a = phis.mapInside(ptr.getElemPtr());
			}
			return a;
		}
		private RSSelPtr mapInside(RSSelElemPtr ptr)
		{
			MapperSplitParCond phis = this;
			RSSelPtr a;
			if (ptr.isPar())
			{
				a = phis.mapInsidePar(ptr.asPar());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			return a;
		}
		private RSSelPtr mapInsidePar(RSSelParPtr ptr)
		{
			MapperSplitParCond phis = this;
			RSSelPtr a;
			if (ptr.isParEnd())
			{
				// The end marker of the original paragraph becomes the end marker of the second
				// half.
				a = RSSelPtr.create(pos + 1, RSSelElemPtr.createPar(ptr));
			}
			else if (ptr.isOtherElem())
			{
				a = phis.mapNearOther(ptr.asOtherElem());
			}
			else if (ptr.isTextElem())
			{
				a = phis.mapNearText(ptr.asTextElem());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return a;
		}
		private RSSelPtr mapNearText(RSSelTextPtr ptr)
		{
			MapperSplitParCond phis = this;
			RSSelPtr a;
			if (ptr.getParElemPos() < ppos)
			{
				a = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr)));
			}
			else if (ptr.getParElemPos() > ppos)
			{
				// A text element after ppos moves to the new paragraph. For example, with ppos=3,
				// element 5 becomes element 2 of paragraph pos + 1, with its character offset
				// kept.
				a = RSSelPtr.create(pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.setParElemPos(ptr.getParElemPos() - ppos))));
			}
			else
			{
				// A text pointer at exactly ppos goes to element 0 of the new paragraph, and its
				// character offset is left unchanged.
				a = phis.mapText(ptr);
			}
			return a;
		}
		private RSSelPtr mapText(RSSelTextPtr ptr)
		{
			return RSSelPtr.create(pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.setParElemPos(0))));
		}
		private RSSelPtr mapNearOther(int ix)
		{
			RSSelPtr a;
			// Non-text elements from ppos onward, ppos included, go to the second half. For
			// example, with ppos=3, element 3 becomes element 0 there.
			if (ix < ppos)
			{
				a = RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
			else
			{
				a = RSSelPtr.create(pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix - ppos)));
			}
			return a;
		}
		private RSGridCondSel mapGrid(RSGridCondSel sel)
		{
			RSGridCondSel a;
			// A grid selection at pos itself stays where it is, because only later positions
			// shift; mapTable follows the same rule.
			if (sel.getPos() > pos)
			{
				a = RSGridCondSel.create(sel.getPos() + 1, sel.getBegin(), sel.getEnd());
			}
			else
			{
				a = sel;
			}
			return a;
		}
		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			RSTableCondSel a;
			if (sel.getPos() > pos)
			{
				a = RSTableCondSel.create(sel.getPos() + 1, sel.getBegin(), sel.getEnd());
			}
			else
			{
				a = sel;
			}
			return a;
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
