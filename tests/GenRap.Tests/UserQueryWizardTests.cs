using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using Xunit;
using EditorUtil = genrap.ui.appLogic.metadataEditor.UserQueryUtil;
using QueryUtil = genrap.ui.appLogic.mgrs.dialogs.userquery.UserQueryUtil;

namespace GenRap.Tests
{
	// appLogic: the user query wizard (query, parameters, result columns).
	public class UserQueryWizardTests
	{
		// After the query the wizard shows the parameters step only for a query with parameters on a
		// named driver, else it goes straight to the columns; of the retrieved columns, those of an
		// unsupported type are picked out (they keep Finish off) and named, at most three.
		[Fact]
		public void theParametersStepNeedsParametersAndANamedDriverAndUnsupportedColumnsAreNamed()
		{
			SPResultColArray parameters = SPResultColArray.EMPTY.add(EditorUtil.getNewCol("from"));
			Assert.True(EditorUtil.doEditParameters(parameters, SQLTableDriver.createNamed("sales")));
			Assert.False(EditorUtil.doEditParameters(parameters, SQLTableDriver.createDefault()));
			Assert.False(EditorUtil.doEditParameters(SPResultColArray.EMPTY, SQLTableDriver.createNamed("sales")));

			SPResultColArray cols = SPResultColArray.EMPTY.add(QueryUtil.getNewCol("id"));
			foreach (string name in new string[] { "a", "b", "c", "d" })
			{
				cols = cols.add(SPResultCol.create(name, FieldAttrType.create(DataType.createError(), false), "BLOB", false));
			}
			SPResultColArray unsupported = QueryUtil.getUnsupportedColumns(cols);
			Assert.Equal(4, unsupported.size());
			Assert.Equal("a, b, c, ...", QueryUtil.getUnsupportedColumnsList(unsupported));
			Assert.Equal(0, QueryUtil.getUnsupportedColumns(SPResultColArray.EMPTY.add(QueryUtil.getNewCol("id"))).size());
		}
	}
}
