/*
 * While auto scroll is running, shifts the viewport on each axis so that the tracked location
 * stays at least a margin inside the visible window, and leaves it unchanged when stopped. The 11
 * px margin is converted to logical units and divided by the zoom. The Y location adds the page
 * index times the page height, and both axes add their gap. Any other running state fails with
 * `Err.errM`.
 */
using System;
using java.lang;
using com.ms.vjsharp.util;
using genrap.reportschema.@base;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
using ocean.common;
using genrap.logic.appliers.helpers;

namespace genrap.logic.appliers.helpers
{
	public class AutoScrollHelper
	{
		private static int AUTO_SCROLL_MARGIN = 11;
		public static Viewport updateAutoScroll(AutoScroll autoScrool, Viewport v)
		{
			AutoScrollRunning temp_AutoScrollRunning;
			temp_AutoScrollRunning = autoScrool.getRunning();
			Viewport temp_Viewport;
			if (temp_AutoScrollRunning.isStopped())
			{
				temp_Viewport = v;
			}
			else
			{
				if (temp_AutoScrollRunning.isStarted())
				{
					long temp_long;
					temp_long = Utilities.doubleToLong(LengthHelper.px2logpx((double)AutoScrollHelper.AUTO_SCROLL_MARGIN, v.getRenderView().getDim().getLogPxDpi()) / v.getZoom());
					Loc temp_Loc;
					temp_Loc = autoScrool.getLocation();
					long temp_long2;
					temp_long2 = temp_Loc.getX();
					long temp_long3;
					temp_long3 = v.getLogXGap();
					long temp_long4;
					temp_long4 = temp_long2 + temp_long3;
					v = v.setLogX(AutoScrollHelper.countAutoScroll(temp_long4, v.getLogW(), v.getLogX(), temp_long));
					long temp_long5;
					temp_long5 = temp_Loc.getY();
					long temp_long6;
					temp_long6 = v.getLogYGap();
					long temp_long7;
					temp_long7 = temp_long5 + temp_long6;
					long temp_long8;
					temp_long8 = v.getRenderView().getDim().getPageHeight();
					v = v.setLogY(AutoScrollHelper.countAutoScroll(temp_long7 + temp_Loc.getPageIx() * temp_long8, v.getLogH(), v.getLogY(), temp_long));
					temp_Viewport = v;
				}
				else
				{
					throw Err.errM(autoScrool);
				}
			}
			return temp_Viewport;
		}

		/// <summary>
		/// Clamps the computed position so it is never below 0.
		/// </summary>
		private static long countAutoScroll(long loc, long w, long @base, long scrl_mrg)
		{
			long temp_long;
			temp_long = AutoScrollHelper.doCountAutoscroll(loc, w, @base, scrl_mrg);
			long temp_long2;
			temp_long2 = temp_long < 0L ? 0L : temp_long;
			return temp_long2;
		}

		/// <summary>
		/// The margin is capped at a quarter of the window. Example: base 1000, w 400, margin 50.
		/// For l 1020 the offset is 20 &lt; 50, so the base becomes 970. For l 1380 the offset is
		/// 380 &gt; 350, so the base becomes 1030. Any offset in between keeps the base.
		/// </summary>
		private static long doCountAutoscroll(long l, long w, long @base, long scrll_mrg)
		{
			long temp_long;
			temp_long = java.lang.Math.min(scrll_mrg, w / 4L);
			long temp_long2;
			temp_long2 = l - @base;
			long temp_long3;
			if (temp_long2 < temp_long)
			{
				temp_long3 = @base - temp_long + temp_long2;
			}
			else
			{
				if (temp_long2 > w - temp_long)
				{
					temp_long3 = @base + temp_long2 - w + temp_long;
				}
				else
				{
					temp_long3 = @base;
				}
			}
			return temp_long3;
		}

		public AutoScrollHelper()
		{
		}
	}
}
