using genrap.config.ui.types;
using genrap.ui.appLogic.main;
using genrap.ui.appLogic.resources;
using Xunit;

namespace GenRap.Tests
{
	// The designer's start (GenRap.exe turns the configured icon mapping into the image set's).
	public class StartTests
	{
		// Each configured icon is found in the image set under the name the designer's own images use,
		// with its strip index kept, the blank icon included.
		[Fact]
		public void theConfiguredIconsAreFoundUnderTheDesignersImageNames()
		{
			IconMappings config = IconMappings.EMPTY
				.add(IconMapping.create(IconType.createNewFile(), 0, "Images.png"))
				.add(IconMapping.create(IconType.createToolbarSpace(), 61, "Images.png"));
			genrap.ui.framework.types.IconMappings icons = IconMappingHelperFunc.convert(config);
			Assert.Equal(2, icons.size());
			Assert.Equal(0, icons.tryGet(IconsFunc.NEW_FILE.getKey()).getIndex());
			Assert.Equal(61, icons.tryGet(IconsFunc.EMPTY.getKey()).getIndex());
		}

		// Ctrl+S as the document view sends it (ctrl, the ordinary key "s") finds the save shortcut in
		// the mappings the designer builds from its shortcut file.
		[Fact]
		public void ctrlSAsTheDocumentViewSendsItIsBoundToSaveDocument()
		{
			ShortCutMappings mappings = ShortCutMappingsCreatorFunc.createShortCutMappings(
				genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getShortcuts());
			ShortcutKey ctrlS = ShortcutKey.create(false, true, false, SpecialKey.createOrdinary("s"));
			ShortCutMapping binding = mappings.tryGet(genrap.ui.appLogic.helpers.ShortCutMapperHelperFunc.getStringRepresentation(ctrlS));
			Assert.NotNull(binding);
			Assert.True(binding.getShortcut().isSaveDocument());
		}
	}
}
