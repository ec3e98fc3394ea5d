/*
 * Loads a report image either from a file path or from binary content. It can also list the
 * supported file extensions and check the image at a path.
 */
namespace genrap.ui.appLogic.images {
    using com.ms.vjsharp.cor;
    using genrap.reportschema.@base;
    using schema.runtime.datatypes;
    
    
    [JavaInterface()]
    public interface ImageReader {
        
        genrap.reportschema.@base.RSImage tryCreateImage(string filePath);
        
        genrap.reportschema.@base.RSImage tryCreateImage(SchemaBinary content);
        
        genrap.ui.appLogic.images.types.StringArray getSupportedExts();
        
        genrap.ui.appLogic.images.types.CheckImageResult checkImage(string path);
    }
}
