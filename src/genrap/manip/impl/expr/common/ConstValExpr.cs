// Constant values of parsed expressions, written as the parser writes literals ("true"/"false").
using genrap.odl.intf.types.datatypes;

namespace genrap.manip.impl.expr.common
{
	public class ConstValExpr
	{
		public static TypedValue createBoolVal(Bool value)
		{
			return TypedValue.create(value.getValue() ? "true" : "false", DataType.createBoolean());
		}
	}
}
