/*
 * Declares only a static SCHEMA field and an empty constructor.
 */
namespace genrap.fileformat.types.clipboard
{
	using schema.runtime.types;
	
	public class MetaSchemaClipboard
	{
		public static readonly Schema SCHEMA = null;
		public MetaSchemaClipboard()
		{
		}
	}
}
