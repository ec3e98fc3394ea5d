using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.odl_xml;
using genrap.odl_xml.resultSets;
using genrap.odl_xml.resultSets.intf;
using Xunit;

namespace GenRap.Tests
{
	// 006: result sets handed in from outside (odl_xml/resultSets).
	public class ResultSetsTests
	{
		private class Table : ResultSet, ResultSetMetaData
		{
			private readonly string name;
			private readonly string[] cols;
			private readonly DataType[] types;
			private readonly string[][] rows;
			private int at = -1;

			public Table(string name, string[] cols, DataType[] types, string[][] rows)
			{
				this.name = name; this.cols = cols; this.types = types; this.rows = rows;
			}

			public bool first() { at = 0; return at < rows.Length; }
			public bool next() { at++; return at < rows.Length; }
			public string tryGetString(int columnIndex) { return rows[at][columnIndex]; }
			public ResultSetMetaData getMetaData() { return this; }
			public void close() { }
			public int getColumnCount() { return cols.Length; }
			public string getColumnName(int i) { return cols[i]; }
			public string getTableName() { return name; }
			public DataType getColumnDataType(int i) { return types[i]; }
			public bool getIsNullable(int col) { return false; }
		}

		// A master and a detail table read together give an entity for each and the detail-in-master
		// relation; in the tree each order sits under the customer whose id it carries, and the
		// client-side source accepts the reader.
		[Fact]
		public void aDetailTablesRowsGoUnderTheirMasterRow()
		{
			DataType integer = DataType.createInteger();
			Table customers = new Table("customer", new[] { "id", "name" }, new[] { integer, DataType.createString() },
				new[] { new[] { "1", "Ann" }, new[] { "2", "Bob" } });
			Table orders = new Table("orders", new[] { "no", "id" }, new[] { integer, integer },
				new[] { new[] { "10", "2" }, new[] { "11", "1" }, new[] { "12", "2" } });
			ResultSetsReader reader = ResultSetsReaderFactory.create(new ResultSet[] { customers, orders }, new[] { null, "customer" });

			ERSchema er = reader.tryGetODDLSchema().getEr();
			Assert.True(er.getEntities().tryGet("customer").getAttr().hasKey("name"));
			Assert.True(er.getEntities().tryGet("orders").getAttr().hasKey("no"));
			Relationship rel = er.getRels().tryGet("orders_in_customer");
			Assert.Equal("customer", rel.getEntFrom().getEntityName());
			Assert.Equal("orders", rel.getEntTo().getEntityName());

			ArrData customerRows = reader.tryComputeTreeData(DataLimit.createFetchAll()).tryGet("resultSets").asArr().get(0).tryGet("customer").asArr();
			Assert.Equal(2, customerRows.size());
			ArrData bobsOrders = customerRows.get(1).tryGet("orders").asArr();
			Assert.Equal(2, bobsOrders.size());
			Assert.Equal("10", bobsOrders.get(0).tryGet("no").asScalar());
			Assert.Equal("12", bobsOrders.get(1).tryGet("no").asScalar());
			Assert.Equal("11", customerRows.get(0).tryGet("orders").asArr().get(0).tryGet("no").asScalar());

			Assert.True(new ClientSideDataSource(reader).setServer(Server.createExternalResultSets()).isOk());
		}
	}
}
