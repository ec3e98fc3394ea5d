// The createDefaultSchema parts of the partial classes EnumDefault and EnumFormat: their schema derived from the class (schema.runtime.types.SchemaForms).
using schema.runtime.types;

namespace genrap.fileformatold.types.ufn
{
	public partial class EnumDefault
	{
		private static Schema createDefaultSchema()
		{
			return SchemaForms.derive(new object[] { typeof(EnumDefault) });
		}
	}

	public partial class EnumFormat
	{
		private static Schema createDefaultSchema()
		{
			return SchemaForms.derive(new object[] { typeof(EnumFormat) });
		}
	}
}
