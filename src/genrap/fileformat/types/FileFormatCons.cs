// The types that the file format's own SCHEMA initialisers name: the record form's marker and the product a
// type is added in, with only what those lines use.
namespace genrap.fileformat.types
{
	/// <summary>Marks a schema given as a record of field names and field schemas (Schema(FileFormatCons, name, fields, types)).</summary>
	public class FileFormatCons
	{
	}

	/// <summary>The product a schema type is added in.</summary>
	public class ProductType
	{
		public static readonly ProductType GENRAP = new ProductType();
	}
}
