// genrap.odl.impl.validator.DataChecker: whether a value written as text is a value of a data type.
using genrap.odl.intf.types.datatypes;

namespace genrap.odl.impl.validator
{
	public class DataChecker
	{
		public static bool check(DataType type, string value)
		{
			return genrap.odl.intf.types.query.RSQueryArgHelper.isTypeCorrect(value, type);
		}
	}
}
