/*
 * Builds the initial list state and the look settings for a list. The state size comes from the
 * font: width is prefChars wide "m" glyphs, and height is prefRows rows of the row height from
 * GeomHelperFunc. Both get the border added on each side, and the maximum size and viewport size
 * both start at that bordered size. Unless cells are fixed in size, the content size is then
 * recomputed from the actual items. The font metrics source is fixed at construction through the
 * static create factory.
 */
using System;
using seeshell.types;
using seeshell.list.intf.types;
using ListFunctionsIntfFunc = seeshell.list.intf.ListFunctionsIntfFunc;
using FontMSFunc = seeshell.intf.FontMSFunc;
namespace seeshell
{
	
	using ListLookSettings = seeshell.list.intf.types.ListLookSettings;
	using LengthHelperFunc = seeshell.helpers.LengthHelperFunc;
	
	namespace list
	{
		
		namespace impl
		{
			public class ListFunctionsImplFunc : seeshell.list.intf.ListFunctionsIntfFunc
			{
				private readonly FontMSFunc fonts;
				
				private ListFunctionsImplFunc(FontMSFunc fonts)
				{
					this.fonts = fonts;
				}
				
				public virtual ListState createInitState(ListContent content, bool enabled, int prefRows, int prefChars, ListLookSettings laf, seeshell.types.SelectionKind selKind, seeshell.types.Icons icons, bool hasFixedCellSize)
				{
					SSFont uFont = laf.getFont();
					String charsStr = "";
					for (int i = 0; i < prefChars; i++)
					{
						charsStr = charsStr + "m";
					}
					// Width is measured as prefChars repetitions of "m"; zero prefChars gives an
					// empty string and a width of 0.
					int initWidth = com.ms.vjsharp.util.Utilities.floatToInt(LengthHelperFunc.getTextWidth(charsStr, uFont, fonts, laf.getResolution()));
					int elemH = GeomHelperFunc.getElemHeight(uFont, fonts, laf.getResolution(), laf.getIconDim());
					int initHeight = elemH * prefRows;
					
					Size size = Size.create(initWidth, initHeight);
					
					// The border is added on both sides of each axis; for example, 5 rows of 28 px
					// with a 1 px border give 142.
					Size borderedSize = size.setW(size.getW() + 2 * laf.getBorderThickness()).setH(size.getH() + 2 * laf.getBorderThickness());
					
					Size max = borderedSize;
					Size viewportSize = borderedSize;
					
					Point loc = Point.create(0, 0);
					// Without fixed cell sizes, the content size follows the items and excludes
					// the border, while max and viewport keep the bordered preferred size.
					if (true != hasFixedCellSize)
					{
						//get the proper height
						size = GeomHelperFunc.calculateSize(elemH, content, laf.getResolution(), this.fonts, uFont, laf.getBorderThickness(), laf.getLabelXOffset(), laf.getIconDim());
					}
					
					ListState state = ListState.create(icons, content, max, viewportSize, loc, size, selKind, enabled, false, laf, null, hasFixedCellSize);
					
					return state;
				}
				
				public virtual ListLookSettings getLookSettings(RGBAColor selColor, RGBColor selTextColor, RGBColor disabledTextColor, RGBAColor unfocusedSelColor, RGBAColor focusColor, RGBAColor focusSelColor, SSFont font, RGBAColor bgColor, RGBAColor disabledBgColor, int borderThickness, int iconDim, int labelXOffset,
				int resolution)
				{
					// Passes every argument straight through to ListLookSettings.create in the
					// same order.
					ListLookSettings result = ListLookSettings.create(selColor, selTextColor, disabledTextColor, unfocusedSelColor, focusColor, focusSelColor, font, bgColor, disabledBgColor, borderThickness, iconDim, labelXOffset, resolution);
					
					return result;
				}
				
				public static ListFunctionsIntfFunc create(FontMSFunc fonts)
				{
					return new ListFunctionsImplFunc(fonts);
				}
			}
		}
	}
}
