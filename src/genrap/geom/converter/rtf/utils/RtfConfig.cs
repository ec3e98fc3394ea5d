/*
 * Holds MAX_VAL, the ceiling RtfHelper clamps control-word parameters to and multiplies scales by.
 */
namespace genrap.geom.converter.rtf.utils
{
	public class RtfConfig
	{
		public const int MAX_VAL = 31680;

		public RtfConfig()
		{
		}
	}
}
