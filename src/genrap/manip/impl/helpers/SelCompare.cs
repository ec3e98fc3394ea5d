/*
 * Orders selection pointers from left to right. isLess compares the content position first and
 * looks at the element pointers only on a tie. The element comparison depends on the kind: grid
 * rows by band rank, table rows by index, and paragraph pointers by element position and then
 * character. Chart and page-break pointers never compare as less. When the two element pointer
 * kinds do not match, most cases throw wrongData, and isLessOrEqual adds equality through eq.
 */
using ocean.common;
using genrap.reportschema.document;

namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
	/// <summary> SelCompare checks if begin is less than or equal to end.
	/// Meaning of <code>less-than</code> is 'on the left'.
	/// </summary>
	public class SelCompare
	{
		/// <summary> isLessOrEqual returns true if begin of selection is on tle left (or equal
		/// to) end of selection.
		/// </summary>
		/// <param name="begin">beginning of selection.
		/// </param>
		/// <param name="end">ending of selection.
		/// </param>
		public static bool isLessOrEqual(RSSelPtr begin, RSSelPtr end)
		{
			// Equality comes from RSSelPtr.eq rather than from the ordering, so two pointers that
			// are neither less nor eq yield false.
			return (isLess(begin, end) || begin.eq(end))?true:false;
		}

		public static bool isLess(RSSelPtr begin, RSSelPtr end)
		{
			// Example: begin at content position 1 and end at 3 gives true without examining the
			// element pointers.
			if (begin.getPos() < end.getPos())
			{
				return true;
			}
			else if (begin.getPos() > end.getPos())
			{
				return false;
			}
			else
			{
				// On a tie both pointers sit in the same content element, so their element
				// pointers are expected to be of the same kind.
				return isLess(begin.getElemPtr(), end.getElemPtr());
			}
		}
		
		private static bool isLess(RSSelElemPtr begin, RSSelElemPtr end)
		{
			if (begin.isGridRow())
			{
				if (!end.isGridRow())
				{
					// A grid-row begin paired with any other kind of end is rejected.
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				return isLess(begin.asGridRow(), end.asGridRow());
			}
			else if (begin.isTableRow())
			{
				if (!end.isTableRow())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				
				// begin < end 
				return (begin.asTableRow() < end.asTableRow())?true:false;
			}
			else if (begin.isChart())
			{
				// A chart, like a page break, occupies a single position, so one pointer into it
				// is never strictly before another; isLessOrEqual then depends on eq.
				return false;
			}
			else if (begin.isPageBr())
			{
				return false;
			}
			else if (begin.isPar())
			{
				// A paragraph begin must have a paragraph end; the four non-paragraph kinds are
				// rejected before asPar is called.
				if (end.isGridRow() || end.isPageBr() || end.isTableRow() || end.isChart())
				{
					throw genrap.manip.impl.err.ManipErrors.wrongData();
				}
				return isLess(begin.asPar(), end.asPar());
			}
			throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		
		
		public static bool isLess(RSIterRow x, RSIterRow y)
		{
			return (ord(x) < ord(y))?true:false;
		}

		public static bool isLessOrEqual(RSIterRow x, RSIterRow y)
		{
			return (ord(x) <= ord(y))?true:false;
		}

		public static bool isGreater(RSIterRow x, RSIterRow y)
		{
			return (ord(x) > ord(y))?true:false;
		}

		public static bool isGreaterOrEqual(RSIterRow x, RSIterRow y)
		{
			return (ord(x) >= ord(y))?true:false;
		}

		/// <summary>
		/// Ranks the bands as header 0, page header 1, detail 2, page footer 3 and footer 4.
		/// Example: a header against a page footer gives 0 &lt; 3, so isLess is true. Any other row
		/// throws Err.errM.
		/// </summary>
		private static int ord(RSIterRow x)
		{
			if (x.isHeader())
			{
				return 0;
			}
			else if (x.isPageHeader())
			{
				return 1;
			}
			else if (x.isDetail())
			{
				return 2;
			}
			else if (x.isPageFooter())
			{
				return 3;
			}
			else if (x.isFooter())
			{
				return 4;
			}
			else
			{
                throw Err.errM(x);
			}
		}
		
		private static bool isLess(RSSelParPtr begin, RSSelParPtr end)
		{
			// Nothing follows the paragraph end, so a begin there is never less.
			if (begin.isParEnd())
			{
				return false;
			}
			else if(begin.isOtherElem())
			{
				if (end.isParEnd())
				{
					return true;
				}
				else if (end.isOtherElem())
				{
					// An element position is compared against a text pointer's element position.
					// Example: other element 2 against text in element 3 gives true, while other
					// element 2 against text in element 2 gives false.
					return (begin.asOtherElem() < end.asOtherElem())?true:false;
				}
				else if (end.isTextElem()) 
				{
					return (begin.asOtherElem() < end.asTextElem().getParElemPos())?true:false;
				}
			}
			else if (begin.isTextElem()) 
			{
				if (end.isParEnd()) 
				{
					return true;
				}
				else if (end.isOtherElem()) 
				{					
					return (begin.asTextElem().getParElemPos() < end.asOtherElem())?true:false;
				}
				else if (end.isTextElem()) 
				{
					return isLess(begin.asTextElem(), end.asTextElem());
				}
			}
			
			// This is reached when the end matches none of the kinds tested in the begin's branch.
			return false;
		}
		
		private static bool isLess(RSSelTextPtr begin, RSSelTextPtr end)
		{
			if (begin.getParElemPos() < end.getParElemPos())
			{
				return true;
			}
			else if (begin.getParElemPos() > end.getParElemPos())
			{
				return false;
			}
			else
			{
				// Example: both pointers are in element 1, with chars 4 and 7, so the result is
				// true.
				return (begin.getCharPos() < end.getCharPos())?true:false;
			}
		}
	}

}
}
}
}
