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
	}
}
