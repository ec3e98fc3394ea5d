// Boxed java.lang.Boolean values for models that hold flags.
namespace genrap.ui.framework.help
{
	/// <summary>
	/// Models of enabled or checked state hold java.lang.Boolean values; these give the shared
	/// boxed constants.
	/// </summary>
	public class JBoolHelper
	{
		public static java.lang.Boolean createTrue()
		{
			return java.lang.Boolean.TRUE;
		}
	}
}
