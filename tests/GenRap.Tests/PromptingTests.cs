using genrap.ui.appLogic.ctrls.exprcreator.helpers;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using Xunit;

namespace GenRap.Tests
{
	// 003: the rules the prompting settings and the expression creator rest on.
	public class PromptingTests
	{
		// With the caret inside param("...") the expression creator takes the text between the quotes
		// as the name of a value parameter.
		[Fact]
		public void aCaretInsideParamNamesTheValueParameter()
		{
			CaretHelperResult r = CaretListenerHelper.create("1 + param(\"total\")", 13, null);
			Assert.Equal("total", r.getName());
			Assert.True(r.getType().isValueParam());
		}
	}
}
