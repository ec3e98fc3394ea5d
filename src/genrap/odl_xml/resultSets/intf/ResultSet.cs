/*
 * Moves through rows with first and next, reads a column by index as a string, and exposes the
 * result's metadata.
 */
using System;
namespace genrap.odl_xml.resultSets.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface ResultSet
	{
		bool first();

		bool next();

		System.String tryGetString(int columnIndex);
		
		ResultSetMetaData getMetaData();

		void  close();
	}
}
