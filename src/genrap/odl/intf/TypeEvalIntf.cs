/*
 * Compares two types for a match, with one overload each for DataType and SqlDataType and a
 * separately named method for ParamDataType.
 */
namespace genrap.odl.intf
{
	using com.ms.vjsharp.cor;
	using DataType = genrap.odl.intf.types.datatypes.DataType;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	using ParamDataType = genrap.odl.intf.types.query.ParamDataType;
	
	[JavaInterface]
	public interface TypeEvalIntf
	{
		bool isMatchingType(DataType type1, DataType type2);

		bool isMatchingType(SqlDataType type1, SqlDataType type2);

		bool isMatchingParamType(ParamDataType type1, ParamDataType type2);
	}
}
