using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.prompting.nianio;
using genrap.ui.appLogic.mgrs.prompting.types;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the prompt a query parameter gets when the report stores none for it.
	public class PromptDefaultsTests
	{
		// A date parameter's fresh prompt asks for one date, shown and required, and starts on the
		// language's default date.
		[Fact]
		public void aFreshDatePromptStartsOnTheDefaultDate()
		{
			PromptingDefValConst defaults = PromptingDefValConst.create(",", "text", "2026-12-13");
			RSQueryParamKey key = RSQueryParamKey.create("from", RSQueryParamType.mkValue(DataType.createDatetime(), false));
			ParamPrompt prompt = PromptSetStateFunc.createDefaultPrompt(key, defaults, null);
			Assert.Equal("from", prompt.getName());
			Assert.True(prompt.getRequired());
			Assert.True(prompt.getDisplayCondition().isAllways());
			SingleValueParamPrompt single = prompt.getParamType().asSingleValue();
			Assert.True(single.getType().isDatetime());
			Assert.Equal("2026-12-13", single.getDefaultValue().asVal());
		}
	}
}
