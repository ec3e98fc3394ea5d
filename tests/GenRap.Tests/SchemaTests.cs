using System;
using System.Globalization;
using System.IO;
using ZennoRio.ds;
using Xunit;

namespace GenRap.Tests
{
	// 012: the schema XML runtime that every saved file goes through (.grs, .ufn, .conf, ZennoRio's data).
	public class SchemaTests
	{
		// ZennoRio saves its data set through SchemaXML and reads it back the same way: text with XML
		// markup comes back as written, and a missing optional value stays missing.
		[Fact]
		public void aSavedDataSetReadsBackAsWritten()
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			DataSet ds = DataSet.createDataSet(new CultureInfo("en"));
			Clients clients = ds.getClients();
			ds = ds.setClients(clients.put(0, clients.get(0).setName("Smith & <Sons> \"Ltd\""))
				.put(1, clients.get(1).setName(null)));
			string file = Path.GetTempFileName();
			try
			{
				ds.writeXML(file);
				XMLDataSource.Constr c = XMLDataSource.constructor();
				schema.schemaxml.SchemaXML.readXMLFile(file, XMLDataSource.SCHEMA, "XMLDataSource", c.asUntyped());
				Clients back = c.dispose().getClients();
				Assert.Equal("Smith & <Sons> \"Ltd\"", back.get(0).tryGetName());
				Assert.Null(back.get(1).tryGetName());
				Assert.Equal(clients.get(1).getCity(), back.get(1).getCity());
			}
			finally
			{
				File.Delete(file);
			}
		}
	

		// A file that is not the expected XML is refused, not taken in part: one cut short fails in the
		// XML scanner, another kind of document fails on its root element with a schema XML error.
		[Fact]
		public void aBrokenOrForeignFileIsRefused()
		{
			Assert.ThrowsAny<Exception>(() => schema.schemaxml.SchemaXML.readXMLString(
				"<XMLDataSource><clients>", XMLDataSource.SCHEMA, "XMLDataSource", XMLDataSource.constructor().asUntyped()));
			Assert.Throws<schema.schemaxml.common.SchemaXMLException>(() => schema.schemaxml.SchemaXML.readXMLString(
				"<html><body/></html>", XMLDataSource.SCHEMA, "XMLDataSource", XMLDataSource.constructor().asUntyped()));
		}
	}
}
