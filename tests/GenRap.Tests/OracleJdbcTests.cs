using System;
using Xunit;

namespace GenRap.Tests
{
	// The Oracle JDBC driver kept in src/oracle/jdbc: error states and connection constants.
	public class OracleJdbcTests
	{
		// The data-size property is named and valued as OracleDriver.connect and OracleConnection.setDataSizeUnits read it.
		[Fact]
		public void dataSizeUnitsConstantsAreTheDriversPropertyAndValues()
		{
			Assert.Equal("dataSizeUnits", oracle.jdbc.OracleConnection.dataSizeUnitsPropertyName);
			Assert.Equal("ClientBytes", oracle.jdbc.OracleConnection.dataSizeBytes);
			Assert.Equal("ServerBytes", oracle.jdbc.OracleConnection.dataSizeChars);
		}

		// Server errors 1001-1003 (invalid cursor, fetch out of sequence) are the invalid cursor state,
		// not the wider 1000-1099 range's generic state.
		[Fact]
		public void cursorErrorsMapToInvalidCursorState()
		{
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1001));
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1002));
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1003));
			Assert.Equal("72000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1000));
			Assert.Equal("72000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1004));
		}

		// The other narrow ranges inside wider ones: 2091-2092 (transaction rolled back) and 6511 (cursor already open).
		[Fact]
		public void narrowRangesInsideWiderOnesGiveTheirOwnState()
		{
			Assert.Equal("40000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(2091));
			Assert.Equal("40000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(2092));
			Assert.Equal("42000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(2093));
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(6511));
			Assert.Equal("65000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(6510));
		}
	}
}
