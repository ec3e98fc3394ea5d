using System.Collections.Generic;
using seeshell.scrollbar.fact;
using seeshell.scrollbar.intf.types;
using seeshell.types;
using Xunit;

namespace GenRap.Tests
{
	// 014: the seeshell controls' own logic (scroll bars of the designer's lists and trees, ...).
	public class SeeshellTests
	{
		private class Posted : ScrollBarExternalCmds.AccIntfFunc
		{
			public readonly List<ScrollBarExternalCmd> cmds = new List<ScrollBarExternalCmd>();
			public void post(ScrollBarExternalCmd cmd) { cmds.Add(cmd); }
		}

		private static int scrollBy(int offset, int delta)
		{
			ScrollBarState state = ScrollBarState.create(ScrollContent.createScroll(Scroll.create(100, offset, 30, 1)),
				Orientation.createVertical(), true, ScrollBarLookSettings.create(16));
			Posted posted = new Posted();
			ScrollBarFactoryFunc.createScrollBarImpl().invoke(state, ScrollBarCmd.createAddToOffset(delta), posted);
			Assert.Single(posted.cmds);
			return posted.cmds[0].asSetContent().asScroll().getOffset();
		}

		// Scrolling a list or tree (wheel, arrows) moves the view by the step, but never before the first
		// line nor past the last page: 100 lines with 30 in view scroll within 0..70.
		[Fact]
		public void scrollingStopsAtTheFirstLineAndTheLastPage()
		{
			Assert.Equal(50, scrollBy(40, 10));
			Assert.Equal(70, scrollBy(60, 20));
			Assert.Equal(0, scrollBy(5, -10));
		}
	}
}
