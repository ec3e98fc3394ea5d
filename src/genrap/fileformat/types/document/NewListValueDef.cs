// Missing type that NewListValueDefault's own SCHEMA initialiser names: the definitions its schema is taken from.
// Written for the build with only what that line uses.
namespace genrap.fileformat.types.document
{
	public class NewListValueDef
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(NewListValueDefault));
	}
}
