/*
 * Named numbers for the BMP reader: the identifier, a palette limit, the compression codes and the
 * info-header size; BMPToPNGConverter writes the same values as literals.
 */
namespace genrap.ui.host.@base.images.converters {
    
    
    public class BMPDict {
        
        public const int BM_IDENTIFIER = 19778;
        
        public const int MAX_PALETTE_COLORS = 255;
        
        public const int BI_RGB = 0;
        
        public const int BI_RLE8 = 1;
        
        public const int BI_RLE4 = 2;
        
        public const int BITMAP_HEADER_SIZE = 40;
        
        public BMPDict() : 
                base() {
        }
    }
}
