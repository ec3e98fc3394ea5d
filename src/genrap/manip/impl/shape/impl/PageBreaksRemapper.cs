using genrap.reportschema;
using genrap.manip.impl.err;
using genrap.manip.impl.shape.intf;
using ocean.common;
namespace genrap.manip.impl.shape.impl
{
	/// <summary>We need this mapping because we cannot provide elements breaking access.
	/// If elements would be allowed to have own breaks., then each access function would'll
	/// have to check whether access is not broken.
	/// Checking should be done in ShapeApplier
	/// This mapping is not that neccessery, but turns off exceptions at other points
	/// </summary>
	
	public class PageBreaksRemapper
	{
		/// <summary>
		/// Breaks that cannot be mapped, or that no longer point at a breakable line, are dropped
		/// rather than causing errors.
		/// </summary>
		public static RSLinePtrs remap(RSLinePtrs breaks, AllMapper mapper)
		{
			RSLinePtrs prunedBreaks = new RSLinePtrs();
			for (int i = 0; i < breaks.size(); i++)
			{
				RSLinePtr pBr = mapper.tryMap(breaks.get(i));
				
				if (pBr != null && isProper(pBr))
				{
					prunedBreaks = prunedBreaks.add(pBr);
				}
			}
			return prunedBreaks;
		}

		/// <summary>
		/// Breaks before an element or at a paragraph are always kept; grid and table lines must be
		/// checked cell by cell.
		/// </summary>
		private static bool isProper(RSLinePtr pBr)
		{
			LineType li = pBr.getLine();
			
			if (li.isBeforeElem() || li.isPar())
				return true;

			if (li.isGridLine())
				return isProper(li.asGridLine());

			if (li.isTableLine())
				return isProper(li.asTableLine());
			
			throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isProper(TableRowLinePtr lptr)
		{
			
			bool hasLines = false;
			
			// even if all cells are unbreakable, it's always
			// safe to rpIhove first check
			CellLinePtrs cells = lptr.getCellLines();
			
			// A table break holds only if no nested line is improper and at least one cell begins
			// or holds a proper line.
			for (int i = 0; i < cells.size(); i++)
			{
				CellLinePtrKind bp = cells.get(i).getKind();
				
				if (bp.isBegin())
				{
					hasLines = true;
				}
				else if (bp.isInside())
				{
					RSLinePtrOption lpto = bp.asInside();
					if (lpto.isLine())
					{
						if (isProper(lpto.asLine()))
						{
							hasLines = true;
						}
						else
							return false;
					}
					else if (!lpto.isNone())
						throw ManipErrors.inconsistentSchema();
				}
				else
					throw Err.errM(bp);
			}
			return hasLines;
		}
		
		private static bool isProper(GridRowLinePtr lptr)
		{
			if (lptr.isBeforeRow())
			{
				return true;
			}
			else if (lptr.isInsideRow())
			{
				// With every column none, the inside-row break has no line and is dropped.
				bool ret = false;
				RSLinePtrOptions cells = lptr.asInsideRow().getCols();
				
				for (int i = 0; i < cells.size(); i++)
				{
					RSLinePtrOption bpo = cells.get(i);
					
					if (bpo.isLine())
					{
						if (isProper(bpo.asLine()))
							ret = true;
						else
							return false;
					}
					else if (!bpo.isNone())
						throw ManipErrors.inconsistentSchema();
				}
				return ret;
			}
			throw ManipErrors.inconsistentSchema();
		}
	}
}
