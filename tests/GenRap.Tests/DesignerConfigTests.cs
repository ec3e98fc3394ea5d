using genrap.config;
using genrap.config.ui.types;
using genrap.ui.appLogic.models.common;
using Xunit;

namespace GenRap.Tests
{
	// 003: the designer's start (the configuration a fresh designer begins with).
	public class DesignerConfigTests
	{
		// A fresh configuration fetches every row (no row limit), is read-only only when asked, and
		// carries the menu, toolbars, icons, shortcuts and actions it was given.
		[Fact]
		public void aFreshConfigurationFetchesAllRowsAndTakesTheGivenUI()
		{
			ExternalUIState ui = ExternalUIState.create(MainMenuView.EMPTY,
				AppToolbarsView.create(ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY, ToolbarsView.EMPTY),
				IconMappings.EMPTY, GenRapShortCutMappings.EMPTY, ActionDefinitions.EMPTY);
			FullConfig rw = Consts.getInitialConfig(false, ui);
			FullConfig ro = Consts.getInitialConfig(true, ui);
			Assert.True(rw.getConfig().getDataLimit().isFetchAll());
			Assert.True(rw.getConfig().getMode().isReadWrite());
			Assert.True(ro.getConfig().getMode().isReadOnly());
			Assert.Same(ui.getMenu(), rw.getMainMenuState());
		}
	}
}
