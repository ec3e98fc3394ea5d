/*
 * Maps pointer positions onto list rows. Click positions, given relative to the viewport, are
 * shifted by the viewport location into content coordinates and divided by the font-based row
 * height. The hover test instead derives the row height from the stored content height.
 */
using seeshell.list.intf.types;
using FontMSFunc = seeshell.intf.FontMSFunc;
using Point = seeshell.types.Point;
namespace seeshell
{
	using ListLookSettings = seeshell.list.intf.types.ListLookSettings;
	
	
	namespace list
	{
		namespace impl
		{
			
			public class ListCursorParserFunc
			{
	        
				public static int getIndexForMouseClick(ListState state, Point loc, FontMSFunc fonts)
				{
					ListLookSettings lafImpl = state.getLookSettings();
					ListItems items = state.getContent().getItems();
					
					int result = -1;
	        
					int element_h = GeomHelperFunc.getElemHeight(lafImpl.getFont(), fonts, lafImpl.getResolution(), lafImpl.getIconDim());
	        
					Point viewportLoc = state.getViewportLoc();
					// setX and setY return Points whose result is reassigned, so abs_loc carries
					// both shifted coordinates.
					Point abs_loc = loc.setX(loc.getX() + viewportLoc.getX());
					abs_loc = abs_loc.setY(loc.getY() + viewportLoc.getY());
	        
					//Y is dependent on view page and elem_h
					int proposedIndex = abs_loc.getY() / element_h;
	        
					// Clicks below the last row leave the result at -1.
					if (proposedIndex < items.size())
					{
						result = proposedIndex;
					}
	        
					return result;
				}
				
				public static bool isOverElem(ListState state, int y)
				{
					int size = state.getContent().getItems().size();
					bool res;
					if (size == 0)
					{
						res = false;
					}
					else
					{
	            
						// Integer division can leave a remainder; for example, height 100 with 3
						// items gives 33 per row, so only y from 1 to 98 counts, and y 0 is
						// excluded too.
						int elem_h = state.getSize().getH() / size;
						bool ok = (y > 0 && y < (size * elem_h));
						if (ok == true)
							res = true;
						else
							res = false;
					}
					return res;
				}
			}
		}
	}
}
