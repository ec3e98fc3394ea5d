// The type that NewListValueDefault's own SCHEMA initialiser names: the definitions its schema is taken from,
// with only what that line uses.
namespace genrap.fileformat.types.document
{
	public class NewListValueDef
	{
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(NewListValueDefault));
	}
}
