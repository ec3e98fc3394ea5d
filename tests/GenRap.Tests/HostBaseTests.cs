using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.connection;
using genrap.ui.host.@base.sqldriver.driver;
using genrap.ui.host.dotnet.sqldriver.mssql;
using Xunit;

namespace GenRap.Tests
{
	// 010: the host's SQL driver framework (DriverSchema, the worker thread and its result streams).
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

		// A user query or table of an ODBC set names its data source: the driver switches its worker to
		// Server.createNamed(name), which must connect to that source of the set, not fail or take the first.
		[Fact]
		public void aNamedSourceOfTheOdbcSetIsTheOneQueried()
		{
			string stock = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "genrap-stock-" + System.Guid.NewGuid().ToString("N") + ".db");
			SQLDriver driver = genrap.ui.host.dotnet.sqldriver.multi.MultiDataSourceDriver.tryCreate();
			DataSources set = DataSources.create().put(DataSource.create("Sales", DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", ":memory:")), ODBCDriverKind.createDriver())))
				.put(DataSource.create("Stock", DataSourceBody.mkOdbc("SQLite3", ODBCParameters.create().put(ODBCParameter.create("Database", stock)), ODBCDriverKind.createDriver())));
			Assert.True(driver.setServer(Server.createMulti(set)).isOk());
			Assert.True(driver.setServer(Server.createNamed("Stock")).isOk());
			genrap.odl_sql.sql.types.SQLQueryResult rows = driver.executeQuery("PRAGMA database_list", genrap.odl_sql.sql.types.DataLimit.createAll());
			Assert.Contains("genrap-stock-", rows.asData().get(0).ToString());
			driver.close();
			System.IO.File.Delete(stock);
		}
	}
}
