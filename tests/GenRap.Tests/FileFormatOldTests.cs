using genrap.fileformatold.types.datatypes;
using genrap.fileformatold.types.erschema;
using Xunit;

namespace GenRap.Tests
{
	// 013: the generated types of the older file format (fileformatold), read and written through the schema XML runtime.
	public class FileFormatOldTests
	{
		// A stored procedure's result columns, as the older format keeps them in a dictionary, come back
		// from their XML as written: names, types and key flags in their order.
		[Fact]
		public void aProceduresResultColumnsReadBackAsWritten()
		{
			SPResultDef def = SPResultDef.create(SPResultColArray.EMPTY
				.add(SPResultCol.create("id", FieldAttrType.create(DataType.createInteger(), false), true))
				.add(SPResultCol.create("name", FieldAttrType.create(DataType.createString(), true), false)));
			string xml = schema.schemaxml.SchemaXML.writeXML(def.traverser(), SPResultDef.SCHEMA, "SPResultDef");
			SPResultDef.Constr c = SPResultDef.constructor();
			schema.schemaxml.SchemaXML.readXMLString(xml, SPResultDef.SCHEMA, "SPResultDef", c.asUntyped());
			SPResultDef back = c.dispose();
			Assert.True(def.eq(back), xml);
			Assert.Equal("name", back.getCols().get(1).getName());
			Assert.True(back.getCols().get(0).getIsKeyCol());
		}
	}
}
