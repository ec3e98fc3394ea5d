using System;
using System.Globalization;
using ZennoRio.ds;
using Xunit;

namespace GenRap.Tests
{
	// ZennoRio keeps its invoices, clients and products in data/ds-<lang>.xml, read through the schema XML
	// runtime; a client or product that an invoice names cannot be removed.
	public class ZennoRioDataSetTests
	{
		[Fact]
		public void theShippedDataLoadsAndReferencedRecordsCannotBeRemoved()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			DataSet ds = DataSet.createDataSet(new CultureInfo("en"));
			Assert.Equal(2, ds.getClients().size());
			Assert.Equal(2, ds.getProducts().size());
			Assert.Equal(2, ds.getItems().size());
			Assert.False(ds.canRemoveClient(2));
			Assert.False(ds.canRemoveProduct(1));
			Assert.True(ds.canRemoveClient(3));
			Assert.True(ds.canRemoveProduct(3));
		}
	}
}
