using genrap.config.ui.types;
using genrap.ui.appLogic.main;
using genrap.ui.appLogic.resources;
using Xunit;

namespace GenRap.Tests
{
	// 002/003: the designer's start (GenRap.exe turns the configured icon mapping into the image set's).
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
	}
}
