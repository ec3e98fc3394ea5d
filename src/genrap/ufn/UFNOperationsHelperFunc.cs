// Helpers of the .ufn file operations.
namespace genrap.ufn
{
	public class UFNOperationsHelperFunc
	{
		/// <summary>
		/// The password the server's login holds: SQL Server, DB2 and Oracle servers carry one;
		/// XML, Lotus, external, multi and named sources have none, which gives null.
		/// </summary>
		public static string tryGetPasswd(genrap.odl.intf.types.server.Server server)
		{
			if (server.isServer())
			{
				return server.asServer().getPassword();
			}
			else if (server.isDb2())
			{
				return server.asDb2().getPassword();
			}
			else if (server.isOracle())
			{
				return server.asOracle().getPassword();
			}
			return null;
		}
	}
}
