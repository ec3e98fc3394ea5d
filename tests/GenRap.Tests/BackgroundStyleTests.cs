using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.backgrounds.nianio;
using genrap.ui.appLogic.mgrs.backgrounds.types;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the background style dialog's starting state.
	public class BackgroundStyleTests
	{
		// The dialog opens on the style being edited: a gradient selects the gradient option with its
		// two colours, while the solid colour keeps its transparent default; with no style the
		// dialog opens with nothing selected.
		[Fact]
		public void theDialogOpensOnTheEditedStyle()
		{
			BackgroundStyleState state = BackgroundStyleStateFactoryFunc.createInitialState(BackgroundStyle.mkGradientFill("#ff0000", "#00ff00"));
			Assert.True(state.getSelectedStyle().isGradientFill());
			Assert.Equal("#ff0000", state.getGradientFillColor1().asColor());
			Assert.Equal("#00ff00", state.getGradientFillColor2().asColor());
			Assert.True(state.getSolidFillColor().isTransparent());
			Assert.True(BackgroundStyleStateFactoryFunc.createInitialState((BackgroundStyle)null).getSelectedStyle().isNone());
		}

		// Format > Backgrounds: the dialog's colour chooser takes the user colours the program keeps, and its
		// preview fills the whole view, whose drawing takes logical units (65536 per inch).
		[Fact]
		public void theDialogsColoursAndPreviewFillItsControls()
		{
			object colours = new genrap.ui.appLogic.mgrs.backgrounds.dialogs.BackgroundStyleDialog.UserColorsFilter(null)
				.filter(genrap.logic.intf.types.RGBColors.EMPTY.add(genrap.logic.intf.types.RGBColor.create(1, 2, 3)));
			Assert.Equal(3, ((genrap.ui.compLib.types.RGBColors)colours).get(0).getB());
			BackgroundStyleState state = BackgroundStyleStateFactoryFunc.createInitialState(BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createColor("#ffff00")));
			object ui = new genrap.ui.appLogic.mgrs.backgrounds.dialogs.BackgroundStyleDialog.UIFilter(null).filter(state);
			genrap.renderschema.DrawCmd fill = ((genrap.renderschema.DrawCmds)new genrap.ui.appLogic.mgrs.backgrounds.dialogs.BackgroundStyleDialog.PreviewFilter(null).filter(ui)).get(0);
			Assert.Equal(genrap.reportschema.@base.LengthHelper.px2logpx(100, 65536), fill.asBgRect().getRect().getW());
		}
	}
}
