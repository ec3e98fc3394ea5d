/*
 * Converts the logical-pixel measures of a viewport and its rendered document into screen pixels.
 * Page size and margins come from the render view's dimensions, while scroll position and gaps
 * come from the viewport itself. Every length passes through logpx2Px, which applies the
 * document's logical dpi and the viewport's zoom. Page indices come from dividing logical offsets
 * by the page height.
 */
using System;
using ocean.common;
using genrap.lang;
using ocean.models;
using genrap.ui.lang;
using genrap.lang.helpers;
using genrap.reportschema;
using genrap.renderschema;

using genrap.ui.appLogic.helpers;
using java.lang;
using genrap.ui.framework.types;
using genrap.ui.appLogic.intf;
using genrap.logic;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.logic.impl;
using genrap.reportschema.@base;

using Boolean = System.Boolean;
using Byte = System.Byte;
using Char = System.Char;
using Double = System.Double;
using Float = System.Single;
using Int16 = System.Int16;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Number = System.Object;
using Pnt = genrap.logic.intf.types.Pnt;

namespace genrap.ui.appLogic.helpers
{
	public class ViewportHelper
	{
		public static Int32 getPWPx(Viewport view)
		{
			Int32 num = logpx2Px(getDim(view).getPageWidth(), view);
			return num;
		}
		public static Int32 logpx2Px(Int64 log, Viewport view)
		{
			// Zoom is read on each call, so every getter here reflects the viewport's current
			// zoom.
			Int32 num = LengthHelper.logpx2px(log, getDim(view).getLogPxDpi(), view.getZoom());
			return num;
		}
		public static Int32 getLeftMarginPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageMargin().getLeft(), view);
			return num;
		}
		public static Int32 getRightMarginPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageMargin().getRight(), view);
			return num;
		}
		public static Int32 getPHPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageHeight(), view);
			return num;
		}
		private static RenderDocDim getDim(Viewport view)
		{
			return view.getRenderView().getDim();
		}
		public static Int32 getTopMarginPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageMargin().getTop(), view);
			return num;
		}
		public static Int32 getBottomMarginPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageMargin().getBottom(), view);
			return num;
		}
		public static Int32 getPagesCount(Viewport view)
		{
			Int32 num = view.getRenderView().getPagesCount();
			return num;
		}
		public static Double getDpi(Viewport view)
		{
			Double logPxDpi = getDim(view).getLogPxDpi();
			return logPxDpi;
		}
		public static Int32 getYGapPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(view.getLogYGap(), view);
			return num;
		}
		public static Int32 getYPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(view.getLogY(), view);
			return num;
		}
		public static Int32 getXPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(view.getLogX(), view);
			return num;
		}
		public static Int32 getXGapPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(view.getLogXGap(), view);
			return num;
		}
		public static Int32 getFPOffsetPx(Viewport view)
		{
			// Gives the offset to the top of the render view's first page as page height times
			// that page's index. For example, page 3 with height 1000 gives 3000 logical pixels
			// before scaling.
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageHeight() * (Int64)view.getRenderView().getFirstPage(), view);
			return num;
		}
		public static Int32 getFirstVisPage(Viewport view)
		{
			// Subtracting the gap gives the logical y measured from the top of the first page.
			Int64 num = view.getLogY() - view.getLogYGap();
			Int64 num2 = getDim(view).getPageHeight();
			// A zero page height, or a position above the first page, yields page 0. Otherwise
			// integer division truncates: logY 2500, gap 100 and height 1000 give 2400 / 1000 =
			// page 2.
			Int32 result = (num2 == 0L) ? 0 : ((num >= 0L) ? ((Int32)(num / num2)) : 0);
			return result;
		}
		public static Int32 getFVisPOffsetPx(Viewport view)
		{
			Int32 num = ViewportHelper.logpx2Px(getDim(view).getPageHeight() * (Int64)getFirstVisPage(view), view);
			return num;
		}
		public static Int32 getCPOffsetPx(Viewport view)
		{
			// Unlike the first-page offsets, the caret page offset adds the top gap.
			Int32 num = ViewportHelper.logpx2Px(view.getLogYGap() + getDim(view).getPageHeight() * (Int64)view.getCaretPage(), view);
			return num;
		}
		public static RectOption getCaret(Viewport view)
		{
			CaretOption caret = view.getCaret();
			RectOption result;
			if (caret.isNone())
			{
				result = RectOption.createNone();
			}
			else if (caret.isCaret())
			{
				CaretCoord asCaret = caret.asCaret();
				// The caret's y is its bottom, so the rectangle starts one caret height above it.
				// The x position is shifted left one pixel, and the width is a fixed 2 screen
				// pixels that zoom does not scale.
				result = RectOption.mkRect(ViewportHelper.logpx2Px(asCaret.getX(), view) - 1, ViewportHelper.logpx2Px(asCaret.getY() - asCaret.getHeight(), view), 2, ViewportHelper.logpx2Px(asCaret.getHeight(), view));
			}
			else
			{
				// Any caret state other than none or a caret coordinate raises an error built from
				// that state.
				throw Err.errM(caret);
			}
			return result;
		}
		public static Pnt tryGetRewind(Viewport v)
		{
			return v.tryGetRewind();
		}
	}
}
