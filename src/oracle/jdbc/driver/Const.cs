/*
 * Exposes oracle.jdbc.Const in the driver namespace through an empty subclass.
 */
namespace oracle.jdbc.driver
{
	public class Const:oracle.jdbc.Const
	{
	}
}
