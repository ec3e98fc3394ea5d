/*
 * Holds the numeric codes and fixed values of the metafile format that PNGToWMFConverter writes
 * and WMFToPNGConverter checks while reading. These cover header values, record opcodes, a raster
 * operation, a mapping mode and a stretch mode. ENDING_FUNCTION is the opcode of the final record.
 */
namespace genrap.ui.host.@base.images.converters
{
  public class WMFDict
  {
    public const int WMF_SRC_COPY = 0xCC0020;
    public const int WMF_PARAMS_NUM = 0;
    public const int FILE_IN_MEMORY = 1;
    public const int WINDOWS_VERSION = 0x0300;
    public const int WMF_HEADER_SIZE = 9;
    public const int SET_MAP_MODE_WMF_OPCODE = 0x0103;
    public const int SET_WINDOW_ORIGIN_WMF_OPCODE = 0x020B;
    public const int SET_WINDOW_EXT_WMF_OPCODE = 0x020C;
    public const int SAVE_DC_WMF_OPCODE = 0x001E;
    public const int SET_STRETCH_BLT_MODE_WMF_OPCODE = 0x0107;  
    public const int STRETCH_BLT_WMF_OPCODE = 0x0B41;
    public const int STRETCH_DIBITS_WMF_OPCODE = 0x0F43;
    public const int RESTORE_DC_WMF_OPCODE = 0x0127;
    public const int WMF_MM_ANISOTROPIC = 8;
    public const int WMF_MAX_STRETCH_BLT_MODE = 4;  
    public const int ENDING_FUNCTION = 0;
  }
}
