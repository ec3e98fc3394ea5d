// Typed constants of filter expressions, written the way the expression parser writes literals
// ("true"/"false", plain digits), so they compare equal to parsed constants.
using genrap.odl.intf.types.datatypes;

namespace genrap.logic.impl.filter
{
	public class Cnst
	{
		public static TypedValue createBool(bool value)
		{
			return TypedValue.create(value ? "true" : "false", DataType.createBoolean());
		}

		public static TypedValue createInteger(long value)
		{
			return TypedValue.create(value.ToString(System.Globalization.CultureInfo.InvariantCulture), DataType.createInteger());
		}

		public static TypedValue createDecimal(Decimal value)
		{
			return TypedValue.create(value.ToString(), DataType.createDecimal());
		}
	}
}
