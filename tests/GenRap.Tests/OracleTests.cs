using System;
using Xunit;

namespace GenRap.Tests
{
	// The Oracle thin driver kept in src/oracle: connect descriptors, protocol and logon pieces.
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
	}
}
