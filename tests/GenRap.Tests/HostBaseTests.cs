using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.connection;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.dotnet.sqldriver.mssql;
using Xunit;

namespace GenRap.Tests
{
	// host.base: the host's SQL driver framework (DriverSchema, the worker thread and its result streams).
	public class HostBaseTests
	{
		// Choosing an MS SQL data source connects on the driver's worker; a server that cannot be
		// reached comes back as a connection error to show, not as a hang or a crash.
		[Fact]
		public void anUnreachableServerIsReportedAsAConnectionError()
		{
			// Joined as the MS SQL driver's front joins them (DotnetSQLDriver.tryCreate).
			DotnetResourceMgr m = new DotnetResourceMgr();
			SQLDriver driver = new DriverSchema(m, new WorkerThreadProcessor(m), null, null);
			SetServerResult res = driver.setServer(Server.createServer(SQLServer.create(
				"nohost.invalid", "reports", false, "sa", "", SQLCommands.EMPTY)));
			Assert.True(res.isError());
			Assert.True(res.asError().isConnErr());
			driver.close();
		}

		// An ODBC data source that opens (the SQLite3 ODBC driver over a new database file, as .ci/run installs it)
		// is connected on the driver's worker and comes back as a connected server, not a worker that never answers;
		// a query the SQL engine builds (no arguments) then comes back with its rows.
		[Fact]
		public void anOdbcSourceThatOpensIsReportedConnected()
		{
			string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-odbc-" + System.Guid.NewGuid().ToString("N") + ".db");
			SQLDriver driver = genrap.ui.host.dotnet.sqldriver.multi.MultiDataSourceDriver.tryCreate();
			System.Threading.Tasks.Task<SetServerResult> connect = System.Threading.Tasks.Task.Run(() => driver.setServer(Server.createMulti(DataSources.create().put(
				DataSource.create("Sales", DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", db)), ODBCDriverKind.createDriver()))))));
			Assert.True(connect.Wait(20000), "no answer from the worker");
			Assert.True(connect.Result.isOk());
			genrap.odl_sql.sql.types.SQLQueryResult rows = driver.executeQuery(genrap.odl_sql.sql.types.SelectStmt.create(genrap.odl_sql.sql.types.QueryExpr.mkSelect(genrap.odl_sql.sql.types.MultiKind.createAll(), null,
				genrap.odl_sql.sql.types.SelectList.EMPTY.add(genrap.odl_sql.sql.types.SelectItem.create(genrap.odl_sql.sql.types.SelectItemBody.createColumn(genrap.odl_sql.sql.types.ColumnItem.createCountRows()),
				genrap.odl.intf.types.datatypes.SqlDataType.createInteger())), null, null, null), null), genrap.odl_sql.sql.types.NamedParams.EMPTY);
			Assert.True(rows.isData(), rows.ToString());
			Assert.Equal(1, rows.asData().size());
			driver.close();
			System.IO.File.Delete(db);
		}

		// A user query of a data source of the ODBC set (Insert > New my data) fetches its rows through the SQL
		// engine: the driver's worker switches to the named data source and the query runs as it is.
		[Fact]
		public void aUserQueryOfANamedOdbcSourceFetchesItsRows()
		{
			string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-odbc-" + System.Guid.NewGuid().ToString("N") + ".db");
			SQLDriver driver = genrap.ui.host.dotnet.sqldriver.multi.MultiDataSourceDriver.tryCreate();
			Assert.True(driver.setServer(Server.createMulti(DataSources.create().put(DataSource.create("Sales",
				DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", db)), ODBCDriverKind.createDriver()))))).isOk());
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Orders", Entity.create(RecAttrType.EMPTY
				.put("product", FieldAttrType.create(DataType.createString(), true)), false)), RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			SQLMapping mapping = SQLMapping.create(EntitiesSQLMapping.EMPTY.put("Orders", EntitySQLMapping.create(
				SQLTableDef.createSqlQuery("SELECT 'Desk' AS product"), AttrsSQLMapping.EMPTY.put("product", AttrSQLMapping.create("product", "varchar", new java.lang.Integer(0))),
				PKColumns.EMPTY, true, SQLTableDriver.createNamed("Sales"))), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			RSQueryNode orders = RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("p",
				QueryVarExpr.createValueExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("product"), LinkPath.EMPTY)))), QueryIters.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("o", OrderedForExpr.create(ForExpr.mkForEntity(DomainExpr.mkAll("Orders"),
				ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()))), SortOrder.EMPTY), orders))));

			LimitedTreeDataResult rows = genrap.odl_sql.engine.impl.SqlODLEngine.fetchData(er, mapping, driver, query, RSQueryArgs.EMPTY,
				DataLimit.createFetchAll(), genrap.odl_sql.sql.types.SqlFormatType.createOdbc(), false);
			Assert.True(rows.isData(), rows.ToString());
			Assert.Contains("Desk", rows.asData().getData().ToString());
			driver.close();
			System.IO.File.Delete(db);
		}

		// A level whose query gives no rows (no orders at all) gives the report no rows there, not one blank row.
		[Fact]
		public void aUserQueryWithNoRowsGivesNoBlankRow()
		{
			string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-odbc-" + System.Guid.NewGuid().ToString("N") + ".db");
			SQLDriver driver = genrap.ui.host.dotnet.sqldriver.multi.MultiDataSourceDriver.tryCreate();
			Assert.True(driver.setServer(Server.createMulti(DataSources.create().put(DataSource.create("Sales",
				DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", db)), ODBCDriverKind.createDriver()))))).isOk());
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Orders", Entity.create(RecAttrType.EMPTY
				.put("product", FieldAttrType.create(DataType.createString(), true)), false)), RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			SQLMapping mapping = SQLMapping.create(EntitiesSQLMapping.EMPTY.put("Orders", EntitySQLMapping.create(
				SQLTableDef.createSqlQuery("SELECT 'Desk' AS product WHERE 1 = 0"), AttrsSQLMapping.EMPTY.put("product", AttrSQLMapping.create("product", "varchar", new java.lang.Integer(0))),
				PKColumns.EMPTY, true, SQLTableDriver.createNamed("Sales"))), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			RSQueryNode orders = RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("p",
				QueryVarExpr.createValueExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("product"), LinkPath.EMPTY)))), QueryIters.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("o", OrderedForExpr.create(ForExpr.mkForEntity(DomainExpr.mkAll("Orders"),
				ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()))), SortOrder.EMPTY), orders))));

			LimitedTreeDataResult rows = genrap.odl_sql.engine.impl.SqlODLEngine.fetchData(er, mapping, driver, query, RSQueryArgs.EMPTY,
				DataLimit.createFetchAll(), genrap.odl_sql.sql.types.SqlFormatType.createOdbc(), false);
			Assert.True(rows.isData(), rows.ToString());
			FieldData o = rows.asData().getData().tryGet("o");
			Assert.True(o == null || o.asArr().size() == 0, rows.asData().getData().ToString());
			driver.close();
			System.IO.File.Delete(db);
		}

		// A user query over a date column of an ODBC source gives its dates: the worker writes them in the
		// form the SQL engine reads back, whatever the culture data of the host.
		[Fact]
		public void aDateColumnOfAnOdbcUserQueryGivesItsDates()
		{
			string db = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-odbc-" + System.Guid.NewGuid().ToString("N") + ".db");
			using (var conn = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + db))
			{
				conn.Open();
				new System.Data.Odbc.OdbcCommand("CREATE TABLE customer(since date)", conn).ExecuteNonQuery();
				new System.Data.Odbc.OdbcCommand("INSERT INTO customer VALUES('2026-01-05')", conn).ExecuteNonQuery();
			}
			SQLDriver driver = genrap.ui.host.dotnet.sqldriver.multi.MultiDataSourceDriver.tryCreate();
			Assert.True(driver.setServer(Server.createMulti(DataSources.create().put(DataSource.create("Shop",
				DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", db)), ODBCDriverKind.createDriver()))))).isOk());
			ERSchema er = ERSchema.create(EntityDefs.EMPTY.put("Customers", Entity.create(RecAttrType.EMPTY
				.put("since", FieldAttrType.create(DataType.createDatetime(), true)), false)), RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			SQLMapping mapping = SQLMapping.create(EntitiesSQLMapping.EMPTY.put("Customers", EntitySQLMapping.create(
				SQLTableDef.createSqlQuery("SELECT since FROM customer"), AttrsSQLMapping.EMPTY.put("since", AttrSQLMapping.create("since", "date", new java.lang.Integer(0))),
				PKColumns.EMPTY, true, SQLTableDriver.createNamed("Shop"))), RelsSQLMapping.EMPTY, FunctionMapping.EMPTY);
			RSQueryNode customers = RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("s",
				QueryVarExpr.createValueExpr(ValueExpr.mkAttribute(EnvRef.mkLocal(0, 0), AttrRef.create("since"), LinkPath.EMPTY)))), QueryIters.EMPTY);
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY,
				QueryIters.EMPTY.add(QueryIter.create("c", OrderedForExpr.create(ForExpr.mkForEntity(DomainExpr.mkAll("Customers"),
				ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()))), SortOrder.EMPTY), customers))));

			LimitedTreeDataResult rows = genrap.odl_sql.engine.impl.SqlODLEngine.fetchData(er, mapping, driver, query, RSQueryArgs.EMPTY,
				DataLimit.createFetchAll(), genrap.odl_sql.sql.types.SqlFormatType.createOdbc(), false);
			Assert.True(rows.isData(), rows.ToString());
			Assert.Contains("2026-01-05", rows.asData().getData().ToString());
			driver.close();
			System.IO.File.Delete(db);
		}
	}
}
