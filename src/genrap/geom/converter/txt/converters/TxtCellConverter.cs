/*
 * Writes one table cell's content into the shared buffer through the content walker, with inTable
 * set so the cell's last element ends in a tab.
 */
namespace genrap.geom.converter.txt.converters
{
public  class TxtCellConverter
{
		private readonly java.lang.StringBuffer txt;
	private  void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content)
	{
	    TxtContentConverter.walk(txt, content, true);
	}
	    
	    
	    
	    public  TxtCellConverter(java.lang.StringBuffer txt)
	{
	    this.txt = txt;
	}
	
	public virtual void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableCellNode cell)
	{
		walk(cell.getContent());
	}
}
}
