/*
 * Reads an RSImage from the binary content held in a SchemaBinary.
 */
namespace genrap.rtfimporter.intf
{
	using com.ms.vjsharp.cor;
	using RSImage = genrap.reportschema.@base.RSImage;
	using SchemaBinary = schema.runtime.datatypes.SchemaBinary;
	
	[JavaInterface]
	public interface ImageReader
	{
		RSImage tryReadImage(SchemaBinary content);
	}
}
