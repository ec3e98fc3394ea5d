using genrap.ui.appLogic.ctrls.exprcreator.helpers;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the rules the prompting settings and the expression creator rest on.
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

		// Inside brackets the caret names an entity, an attribute behind "./" or an entity parameter
		// behind "/".
		[Fact]
		public void aCaretInsideBracketsTellsEntityAttributeAndEntityParameterApart()
		{
			genrap.ui.brireRelmpLib.@base.regex.RegexUtilsIntf regex = new genrap.ui.brireRelmpLib.dotnet.regex.CRegexFactory().createRegexUtils(new int[] { 2 });
			CaretHelperResult entity = CaretListenerHelper.create("[Sales] + 1", 3, regex);
			Assert.Equal("Sales", entity.getName());
			Assert.True(entity.getType().isEntity());
			CaretHelperResult attr = CaretListenerHelper.create("1 + [./amount]", 9, regex);
			Assert.Equal("amount", attr.getName());
			Assert.True(attr.getType().isAttribute());
			Assert.True(CaretListenerHelper.create("[/Sales/p]", 8, regex).getType().isEntityParam());
		}

		// A new document for an external XML source starts from the shared empty XML metadata: it counts
		// as empty, has an XML mapping that suits the XML source but not an SQL one.
		[Fact]
		public void anExternalXmlSourceStartsFromTheEmptyXmlMetadata()
		{
			ODDLSchema oddl = MetaDataHelper.createEmptyODDL(Server.createExternalXml());
			Assert.True(MetaDataHelper.isEmptyODDL(oddl));
			Assert.True(MetaDataHelper.isMappingSuitable(Server.createExternalXml(), oddl.getMapping()));
			Assert.False(MetaDataHelper.isMappingSuitable(Server.createExternalOracle(), oddl.getMapping()));
			Assert.False(oddl.eq(MetaDataHelper.createEmptyODDL(Server.createExternalOracle())));
		}
	}
}
