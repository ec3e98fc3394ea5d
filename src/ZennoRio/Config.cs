/*
 * Shared constants: resource base names, data file and folder names, layout sizes and entity
 * names.
 */
namespace ZennoRio
{
	public class Config
	{		
    public static readonly string UI_RESOURCES = "ZennoRio.Resources.UIResources";
    public static readonly string DATA_RESOURCES = "ZennoRio.Resources.data";
    public static readonly string DATA_UNI_RESOURCES = "ZennoRio.Resources.data-uni";
    public static readonly string XSD_FILE_NAME = "ds.xsd";
    public static readonly string DATA_DIR = "data";
    /// <summary>
    /// Total list width; ClientList splits it into four columns of WIDTH/4 plus a pad each.
    /// </summary>
    public static readonly int WIDTH = 480;
    public static readonly int MARGIN = 15;
    public static readonly string CLIENT_ENTITY = "Client";
    public static readonly string PROD_ENTITY = "Product";
    public static readonly string INV_ENTITY = "Invoice";
    public static readonly string ITEM_ENTITY = "Item";
    public static readonly string VERSIONNUMBER = "4.0";
    public static readonly string VERSIONNAME = "2007";
  }
}
