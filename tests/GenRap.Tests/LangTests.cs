using genrap.lang;
using genrap.ui.lang;
using ocean.models;
using Xunit;

namespace GenRap.Tests
{
	// 011: the UI's translated labels (the dictionary of the chosen language).
	public class LangTests
	{
		// A label is read from the chosen language's labels with its placeholders filled from the values
		// it shows, and follows both a change of language and a change of value.
		[Fact]
		public void aLabelFollowsTheLanguageAndItsValues()
		{
			SimpleModel labels = new SimpleModel(DictLabels.create().put(DictLabel.create("pages", "Page % of %")));
			SimpleModel page = new SimpleModel("2");
			Model label = new genrap.ui.lang.Dictionary(labels.getModel()).get(DictLabelKey.create("pages"), new Model[] { page.getModel(), new ConstModel("9") });
			Assert.Equal("Page 2 of 9", label.get());
			page.set("3");
			labels.set(DictLabels.create().put(DictLabel.create("pages", "Seite % von %")));
			Assert.Equal("Seite 3 von 9", label.get());
		}
	}
}
