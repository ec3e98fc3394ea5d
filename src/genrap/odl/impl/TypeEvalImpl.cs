/*
 * Implements TypeEvalIntf by passing each type comparison straight to the matching static TypeEval
 * method, so an instance holds no state and can be overridden through its virtual members.
 */
using genrap.odl.impl.common;
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;

namespace genrap.odl.impl
{
	public class TypeEvalImpl : TypeEvalIntf {

		public virtual bool isMatchingType(DataType type1, DataType type2) { return TypeEval.isMatchingType(type1, type2); }

		public virtual bool isMatchingType(SqlDataType type1, SqlDataType type2) { return TypeEval.isMatchingType(type1, type2); }

		public virtual bool isMatchingParamType(ParamDataType type1, ParamDataType type2) { return TypeEval.isMatchingParamType(type1, type2); }
	}
}
