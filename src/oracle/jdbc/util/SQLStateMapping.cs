using com.ms.vjsharp.cor;
namespace oracle.jdbc.util
{
	using oracle.jdbc.driver;

	/// <summary>
	/// Will map a single Oracle code number into a SQLState string.
	/// </summary>
	public class SQLStateMapping
	{
		/// <summary>
		/// An Oracle error number.
		/// </summary>
		public int err;

		/// <summary>
		/// An SQLState string.
		/// </summary>
		public System.String SQLState;

		/// <summary>
		/// The constructor for SQLStateMapping. Initializes an instnace of SQLStateMapping.
		/// </summary>
		/// <param name="err">An Oracle error number.</param>
		/// <param name="SQLState">An SQLState string.</param>
		public SQLStateMapping(int err, System.String SQLState)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 64, 16, "SQLStateMapping.SQLStateMapping(" + err + ", " + SQLState + ")");
			// Both values are stored as given, with no check that err is a known code or that
			// SQLState is non-null.
			this.err = err;
			this.SQLState = SQLState;
		}
	}
}
