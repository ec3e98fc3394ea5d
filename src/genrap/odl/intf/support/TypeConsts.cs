// Text of typed constants as queries store them.
namespace genrap.odl.intf.support
{
	public class TypeConsts
	{
		public const string BOOLEAN_TRUE = "true";
		public const string BOOLEAN_FALSE = "false";
	}
}
