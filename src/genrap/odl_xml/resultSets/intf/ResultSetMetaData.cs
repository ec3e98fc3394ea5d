/*
 * Describes a result set: the column count, each column's name, data type and nullability by
 * index, and a single table name.
 */
using System;
namespace genrap.odl_xml.resultSets.intf
{
	using com.ms.vjsharp.cor;
	using DataType = genrap.odl.intf.types.datatypes.DataType;
	
	[JavaInterface]
	public interface ResultSetMetaData
	{
		int getColumnCount();

		System.String getColumnName(int i);

		System.String getTableName();

		DataType getColumnDataType(int i);

		bool getIsNullable(int col);
	}
}
