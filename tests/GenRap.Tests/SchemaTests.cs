using System;
using ZennoRio.ds;
using Xunit;

namespace GenRap.Tests
{
	// The schema XML runtime that every saved file goes through (.grs, .ufn, .conf, ZennoRio's data).
	public class SchemaTests
	{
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
