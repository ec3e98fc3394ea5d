/*
 * Declares a class in the driver namespace that has no members.
 */
namespace oracle.jdbc.driver
{
	public class DMSFactory
	{
	}
}
