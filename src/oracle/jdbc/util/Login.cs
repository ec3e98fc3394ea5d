/*
 * Answers a login challenge: when tracing is on it logs the user name, a masked password and the
 * challenge bytes, and it returns a zero-length byte array whatever the input.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.util
{
	using java.sql;
	using oracle.jdbc.driver;

	using java.text;
	using java.io;

	public class Login
	{
		/// <summary>
		/// Returns an empty response for the given challenge.
		/// </summary>
		public static sbyte[] generateResponse(string user, string passwd, sbyte[] challenge)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(null, 1, 64, 16, "Login.generateResponse(user=" + user + ", passwd=" + "***" + ", challenge)");
				OracleLog.print(null, 1, 64, 64, OracleLog.bytesToPrintableForm("Login challenge", challenge));
			}
			int tmpInt = 0;
			return new sbyte[tmpInt];
		}
	}
}
