using System.Collections.Generic;
using seeshell.scrollbar.fact;
using seeshell.scrollbar.intf.types;
using seeshell.types;
using Xunit;

namespace GenRap.Tests
{
	// seeshell: the seeshell controls' own logic (scroll bars of the designer's lists and trees, ...).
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

		private class NoScroll : genrap.ui.compLib.types.ScBarExtCmd.MMIntf
		{
			public void scroll(genrap.ui.compLib.types.ScrollTo scrolling, ScrollContent content) { }
			public void doLayout() { }
		}

		// A list's or tree's scroll bar stands where the list places it (ListManager.doLayout), not docked to
		// its panel's edge: docked, each placement resized it again and a list showing its bar spun for ever.
		[Fact]
		public void aScrollBarStandsWhereItsListPlacesIt()
		{
			var m = genrap.ui.compLib.dotnet.seeshell.comps.ScrollBarManager.create(null, Orientation.createHorizontal(), new NoScroll());
			System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
			panel.Size = new System.Drawing.Size(200, 100);
			panel.Controls.Add(m.getComp());
			m.post(genrap.ui.compLib.types.ScBarCmd.mkSetBounds(Point.create(1, 82), Size.create(181, 17)));
			Assert.Equal(new System.Drawing.Rectangle(1, 82, 181, 17), m.getComp().Bounds);
		}

		// A text label as dialogs show it (the About box's build, the password dialog's database name) is as high as
		// its text: an underscore under the line is drawn, not cut off at the label's foot.
		[Fact]
		public void aLabelShowsTheUnderscoreUnderItsLine()
		{
			genrap.ui.framework.Comp label = genrap.ui.compLib.dotnet.seeshell.wrappers.Label.create(new ocean.models.ConstModel("____")).getComp();
			genrap.ui.framework.types.Dim size = (genrap.ui.framework.types.Dim)label.getPreferredSizeModel().get();
			System.Windows.Forms.Control c = label.icomp.getNativeComp();
			c.Bounds = new System.Drawing.Rectangle(0, 0, size.getW(), size.getH());
			bool drawn = false;
			using (System.Drawing.Bitmap b = new System.Drawing.Bitmap(size.getW(), size.getH()))
			{
				c.DrawToBitmap(b, c.Bounds);
				for (int x = 0; x < b.Width; x++)
					for (int y = 0; y < b.Height; y++)
						drawn |= b.GetPixel(x, y).GetBrightness() < 0.5;
			}
			Assert.True(drawn);
		}

		// A tree label's rename field typed one character past its width scrolls by that character, so the end
		// with the caret stays shown (DisplayHelperFunc.cutText), not the start with the last character cut off.
		[Fact]
		public void aFieldTypedOneCharacterPastItsWidthShowsItsEnd()
		{
			var fonts = new genrap.ui.compLib.dotnet.seeshell.helpers.FontMSImpl(new genrap.ui.host.dotnet.fmtr.impl.FontsMetricsImpl().getFontMS(65536));
			var laf = seeshell.textbox.intf.types.InFdLookSettings.create(RGBAColor.create(0, 0, 255, 255), genrap.ui.compLib.dotnet.seeshell.helpers.LookAndFeelHelper.getSystemTextBoxFont(), 96);
			string text = "Customers";
			var state = seeshell.textbox.fact.InFdFunctionsFunc.createInputFieldFunctions(fonts).createInitState(text, false, false, true, laf, Point.create(0, 0), fonts, false, 0, 0);
			int w = (int)System.Math.Ceiling(seeshell.helpers.LengthHelperFunc.getTextWidth(text.Substring(1), laf.getFont(), fonts, 96)) + 10;
			var shown = seeshell.textbox.impl.DisplayHelperFunc.cutText(state.setSize(state.getSize().setW(w)),
				seeshell.textbox.intf.types.InputFieldContent.create(text, seeshell.textbox.intf.types.InFdSel.createBefore(text.Length)), fonts);
			Assert.Equal("ustomers", shown.getText());
			Assert.Equal(1, shown.getStartIndex());
		}
	}
}
