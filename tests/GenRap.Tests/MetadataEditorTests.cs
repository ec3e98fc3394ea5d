/*
 * Builds a one-entity schema and its SQL mapping, converts both into the metadata editor's own
 * types, and converts them back. The rebuilt ODDLSchema must equal the one it started from.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ui.appLogic.metadataEditor;
using Xunit;

namespace GenRap.Tests
{
	public class MetadataEditorTests
	{
		// The metadata editor works on its own copy of the schema; what the user leaves unchanged
		// must come back as the same stored schema before it is validated and applied.
		[Fact]
		public void aSchemaTakenIntoTheMetadataEditorComesBackUnchanged()
		{
			// The attributes differ in data type and in FieldAttrType's flag, so a conversion that
			// swaps or loses either one breaks equality.
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Customer", Entity.create(RecAttrType.EMPTY
				.put("id", FieldAttrType.create(DataType.createInteger(), false))
				.put("name", FieldAttrType.create(DataType.createString(), true)), false)),
				RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			// Column names differ from attribute names, for example id to cust_id, so they must
			// survive the conversion rather than be derived from the attribute names.
			Mapping mapping = Mapping.mkSql(EntitiesSQLMapping.EMPTY.put("Customer", EntitySQLMapping.create(
				SQLTableDef.createSqlTableName("Customers"),
				AttrsSQLMapping.EMPTY.put("id", AttrSQLMapping.create("cust_id", "int", null))
					.put("name", AttrSQLMapping.create("cust_name", "varchar", null)),
				PKColumns.EMPTY.add(PKColumn.create(AttrRef.create("id"), DataType.createInteger(), "int")),
				false, SQLTableDriver.createDefault())), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			ODDLSchema oddl = ODDLSchema.create(er, mapping);

			genrap.ui.appLogic.metadataEditor.types.ERSchema editorEr = MetadataEditorHelper.convertFromERSchema(er);
			// The overload is chosen by argument type: Mapping here, ERSchema above.
			genrap.ui.appLogic.metadataEditor.types.SQLMapping editorMapping = MetadataEditorHelper.convertFromERSchema(mapping);
			// The two parts are converted back separately and rejoined the same way the original
			// was built.
			ODDLSchema back = ODDLSchema.create(MetadataEditorHelper.convertToERSchema(editorEr), MetadataEditorHelper.convertToERSchema(editorMapping));

			Assert.Equal(oddl, back);
		}
	}
}
