/*
 * Computes list geometry: the row height from font ascent, descent and icon size, the content size
 * from item text widths, and tests of where a focused row sits relative to the viewport. Rows are
 * stacked top to bottom, so row i starts at i times the row height. The viewport tests derive the
 * row height by dividing the stored content height by the item count, so they need a non-empty
 * list and a height set from the same row height.
 */
using seeshell.types;
using seeshell.list.intf.types;
using FontMSFunc = seeshell.intf.FontMSFunc;
using Utilities = com.ms.vjsharp.util.Utilities;
namespace seeshell
{
	using LengthHelperFunc = seeshell.helpers.LengthHelperFunc;
	
	
	namespace list
	{
		namespace impl
		{
			
			public class GeomHelperFunc
			{
				/// <summary>
				/// Height is the row height times the item count, so an empty list gives 0; width
				/// is the widest item plus the label offset on both sides.
				/// </summary>
				public static Size calculateSize(int elem_h, ListContent content, int res, FontMSFunc fms, SSFont font, int borderThickness, int labelXOffset, int iconDim)
				{
					int h = elem_h * content.getItems().size();
					int w = calculateWidth(content.getItems(), res, fms, font, iconDim) + 2 * labelXOffset;
					return Size.create(w, h);
				}
				private static int calculateWidth(ListItems items, int res, FontMSFunc fms, SSFont font, int iconDim)
				{
					int width = 0;
					for (int i = 0; i < items.size(); i++)
					{
						ListItem item = items.get(i);
						ListItemView view = item.getView();
						// The icon dimension is added only for items whose view has an icon; an
						// empty list leaves the width at 0.
						int currW = Utilities.floatToInt(LengthHelperFunc.getTextWidth(item.getText(), font, fms, res));
						if (view.tryGetIcon() != null)
							currW += iconDim;
	    
						if (width < currW)
						{
							width = currW;
						}
					}
					int res_width = width;
					return res_width;
				}
				
				public static int getElemHeight(SSFont font, FontMSFunc fms, int screenResolution, int iconDim)
				{
					int elem_h = 0;
	        
					//calculate here the height of an element
					int currH = LengthHelperFunc.getFontAsc(font, fms, screenResolution) + LengthHelperFunc.getFontDesc(font, fms, screenResolution);
					// Adds 20% of the text height twice as padding; for example, a 20 px text
					// height gives 20 + 8 = 28.
					elem_h = Utilities.doubleToInt(currH +  (2 * currH * 0.2));
	        
					//there can be taken icon under concideration when size is calculated
					//but generally if icon dim is taller than height of the element
					//take this delta under consideration
					if (elem_h < iconDim)
					{
						elem_h = iconDim;
					}
	        
					int result_elem_h = elem_h;
					return result_elem_h;
				}
				
				public static bool itemInsideViewport(int focusedItem, Point loc, Size viewPortSize, int elem_h)
				{
					int posY = focusedItem * elem_h;
	        
					bool result;
					// True only if the whole row band lies inside the viewport; for example, row 3
					// at height 20 spans 60 to 80, which fits a viewport at y 50 with height 40
					// but not one at y 65.
					if (posY >= loc.getY() && (posY + elem_h) <= (loc.getY() + viewPortSize.getH()))
					{
	            
						result = true;
					}
					else
					{
	            
						result = false;
					}
					return result;
				}
				
				public static bool isFirstItemOnViewPage(int foc, ListState state)
				{
					// Integer division; with no items this throws, and rounding down can make
					// elemH slightly smaller than the row height.
					int elemH = state.getSize().getH() / state.getContent().getItems().size();
					int posY = foc * elemH;
	        
					bool result;
					// Only an exact match with the viewport top counts, so a row scrolled partly
					// out of view is not first.
					if (posY == state.getViewportLoc().getY())
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				
				public static bool isLastItemOnViewPage(int foc, ListState state, bool completelyVisible, int borderThickness)
				{
					int elemH = state.getSize().getH() / state.getContent().getItems().size();
					// posY is the bottom edge of the row, and vp is the viewport bottom minus the
					// border on both sides.
					int posY = foc * elemH + elemH;
					int vp = state.getViewportLoc().getY() + state.getViewportSize().getH() - (borderThickness * 2);

					bool result;
					// When partial visibility is allowed, any gap under half a row counts,
					// including a negative one; for example, elemH 20, vp 100 and row bottom 110
					// give -10 < 10, which is true.
					if (posY == vp || (((vp - posY) < elemH / 2)  && !completelyVisible))
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
				
				public static bool isLastFullyVisibleItemOnViewPage(int foc, ListState state)
				{
					bool result;
					if (isLastItemOnViewPage(foc, state, true, state.getLookSettings().getBorderThickness()) == true)
					{
						result = true;
					}
					else if (isLastItemOnViewPage(foc + 1, state, false, state.getLookSettings().getBorderThickness()) == true)
					{
						result = true;
					}
					else
					{
						result = false;
					}
					return result;
				}
			}
		}
	}
}
