using genrap.lang;
using genrap.ui.lang;
using ocean.models;
using Xunit;

namespace GenRap.Tests
{
	// genrap.ui.lang: the UI's translated labels (the dictionary of the chosen language).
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

		// The designer's window title ("document - program name") follows a change of language as its menus do:
		// the designer as GenRap.exe starts it, switched from English to Polish (View > the language), reads the
		// Polish program name.
		[Fact]
		public void theDesignersTitleFollowsTheLanguage()
		{
			genrap.lang.Dictionary dict = genrap.lang.Dictionary.EMPTY;
			foreach (string[] l in new[] { new[] { "en", "English", "Report designer" }, new[] { "pl", "Polski", "Projektant raportu" } })
				dict = dict.put(DictionaryEntry.create(l[0], l[1], l[1], DictLabels.create().put(DictLabel.create(genrap.lang.helpers.TitleDictLabelKeys.getApplicationName().getKey(), l[2]))));
			genrap.ui.appLogic.main.AppMain main = DataUpdaterTests.startDesigner(dict);
			Model title = ((SimpleModel)DataUpdaterTests.field(main, "titleSM")).getModel();
			genrap.ui.appLogic.main.AppComp comp = (genrap.ui.appLogic.main.AppComp)DataUpdaterTests.field(main, "appComp");
			try
			{
				comp.setLang("en", dict);
				Assert.Equal(" - Report designer", title.get());
				comp.setLang("pl", dict);
				Assert.Equal(" - Projektant raportu", title.get());
			}
			finally
			{
				main.getFrameH().dispose();
			}
		}
	}
}
