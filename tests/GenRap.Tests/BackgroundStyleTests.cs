using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.backgrounds.nianio;
using genrap.ui.appLogic.mgrs.backgrounds.types;
using Xunit;

namespace GenRap.Tests
{
	// 003: the background style dialog's starting state.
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
	}
}
