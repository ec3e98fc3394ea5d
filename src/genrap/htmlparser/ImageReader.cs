	/*
	 * Builds an RSImage from SchemaBinary content.
	 */
	namespace genrap.htmlparser 
	{
		[com.ms.vjsharp.cor.JavaInterface]public interface ImageReader {
			genrap.reportschema.@base.RSImage tryReadImage(schema.runtime.datatypes.SchemaBinary content);
		}

	}
