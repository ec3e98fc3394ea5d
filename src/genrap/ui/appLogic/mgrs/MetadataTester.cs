/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace genrap.ui.appLogic.mgrs
{
	public class MetadataTester
	{
		public MetadataTester() { }
	}
}
