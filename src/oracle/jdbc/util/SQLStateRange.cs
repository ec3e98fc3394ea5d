using com.ms.vjsharp.cor;
namespace oracle.jdbc.util
{
	using oracle.jdbc.driver;

	/// <summary>
	/// An Oracle error range and corrseponding SQLState string. An SQLStateRange contains 
	/// an SQLState string and a range of Oracle error numbers that is corrseponds to the
	/// SQLState.
	/// </summary>
	public class SQLStateRange
	{
		/// <summary>
		/// Lowest Oracle error number in the range.
		/// </summary>
		public int low;

		/// <summary>
		/// Higest Oracle error number in the range.
		/// </summary>
		public int high;

		/// <summary>
		/// A corrseponding SQLState string.
		/// </summary>
		public System.String SQLState;

		/// <summary>
		/// The constructor for SQLStateRange. Initializes an instance of SQLStateRange
		/// with the specified Oracle error number range and SQLState string.
		/// </summary>
		/// <param name="low">Lowest value for Oracle error number.</param>
		/// <param name="high">Highest value for Oracle error number.</param>
		/// <param name="SQLState">The SQLState string matching all Oracle error numbers in the range.</param>
		public SQLStateRange(int low, int high, System.String SQLState)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 64, 16, "SQLStateRange.SQLStateRange(" + low + ", " + high + ", " + SQLState + ")");
			// The bounds are stored as given. The constructor neither orders nor validates them,
			// so low may exceed high and SQLState may be null.
			this.low = low;
			this.high = high;
			this.SQLState = SQLState;
		}
	}
}
