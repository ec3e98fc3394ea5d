using System;
using Xunit;

namespace GenRap.Tests
{
	// The Oracle thin driver kept in src/oracle: connect descriptors and error states.
	public class OracleTests
	{
		// A description that adds no option and so fails to connect; counts how often it is tried.
		private class FailingDescription : oracle.net.resolver.NavSchemaObject
		{
			public int tried;
			public void navigate(oracle.net.nt.ConnStrategy cs, java.lang.StringBuffer data) { tried++; }
			public void addToString(oracle.net.nt.ConnStrategy cs) { }
			public int isA() { return oracle.net.TNSAddress.SchemaObject.DESC; }
			public string isA_String() { return "DESCRIPTION"; }
			public void initFromString(string s) { }
			public void initFromNVPair(oracle.net.nl.NVPair nvp) { }
		}

		// With failover and load balancing (the defaults) every description is tried exactly once
		// when each fails, in one random order.
		[Fact]
		public void aFailingDescriptionListTriesEachDescriptionOnce()
		{
			var list = new oracle.net.resolver.NavDescriptionList(null);
			var descriptions = new FailingDescription[10];
			for (int i = 0; i < descriptions.Length; i++)
				list.children.addElement(descriptions[i] = new FailingDescription());
			list.navigate(new oracle.net.nt.ConnStrategy(new java.util.Properties()), new java.lang.StringBuffer());
			foreach (FailingDescription description in descriptions)
				Assert.Equal(1, description.tried);
		}

		// Server errors in a narrow range inside a wider one get the narrow range's state: 1001-1003 (invalid
		// cursor) and 6511 (cursor already open) 24000, 2091-2092 (transaction rolled back) 40000; their
		// neighbours keep the wider range's.
		[Fact]
		public void serverErrorsInANarrowRangeGetItsOwnState()
		{
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1001));
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1003));
			Assert.Equal("72000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1000));
			Assert.Equal("72000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(1004));
			Assert.Equal("40000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(2091));
			Assert.Equal("42000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(2093));
			Assert.Equal("24000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(6511));
			Assert.Equal("65000", oracle.jdbc.dbaccess.DBError.ErrorToSQLState(6510));
		}
	}
}
