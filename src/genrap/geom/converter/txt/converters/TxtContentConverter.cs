/*
 * Walks a content node's elements in order and writes them all into one shared buffer. Paragraphs
 * and tables go to their own converters, and a page break becomes a newline. A newline separates
 * elements, and after the last one comes a tab inside a table cell or a newline otherwise.
 */
namespace genrap.geom.converter.txt.converters
{
public  class TxtContentConverter
{
		private readonly java.lang.StringBuffer txt;
	private readonly bool inTable;
	    
	    
	    
	    public static  void  walk(java.lang.StringBuffer res, genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content, bool inTable)
	{
	    TxtContentConverter conv = new TxtContentConverter(res, inTable);
	    conv.walk(content);
	}
	
	private  TxtContentConverter(java.lang.StringBuffer res, bool inTable)
	{
	    this.txt = res;
	    this.inTable = inTable;
	}
	
	private  void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentNode content)
	{
	    genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode elem = content.tryGetNext();
	    // Empty content writes nothing, not even the trailing separator.
	    if (elem == null)
	        return;
	    while (elem != null)
	    {
	        walk(elem);
	        elem = content.tryGetNext();
	        // For example, two paragraphs in a cell give the first text, a newline, the second
	        // text, then a tab.
	        if (elem == null)
	        {
	            // add the new line/tab char if it is the last element
	            if (inTable)
	                txt.append("\t");
	            else
	                txt.append("\n");
	        }
	        else
	        {
	         // or the new line char if it is NOT the last element
	           txt.append("\n");
	           }
	    }
	}
	
	
	private  void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVContentElemNode elem)
	{
	    // Any element that is not a paragraph, table or page break raises an error.
	    if (elem.isPar())
	        walk(elem.asPar());
	    else if (elem.isTable())
	        walk(elem.asTable());
	    else if (elem.isPageBr())
	        walkPageBr();
	    else
	    	throw ocean.common.Err.err("inconsistent schema");
	}
	
	private  void  walkPageBr()
	{
	    txt.append("\n");
	}
	
	private  void  walk(genrap.geom.converter.evdom.types.EVPar par)
	{
	    new TxtParConverter(txt).walk(par);
	}
	
	private  void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableNode table)
	{
	    new TxtTableConverter(txt).walk(table);
	}
}
}
