/*
 * Writes a table as rows of tab-separated cells, each row ending in a newline, through a shared
 * buffer.
 */
namespace genrap.geom.converter.txt.converters
{
public  class TxtTableConverter
{
		private readonly java.lang.StringBuffer txt;
		
		
		
    public  TxtTableConverter(java.lang.StringBuffer txt)
{
    this.txt = txt;
}

public virtual void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableNode table)
{
        genrap.geom.converter.evdom.intf.EVDOM.EVTableRowNode row = table.tryGetNextRow();
    
    while (row != null)
    {
        walkRow(row);
        txt.append('\n');
        row = table.tryGetNextRow();
    }
}

private  void  walkRow(genrap.geom.converter.evdom.intf.EVDOM.EVTableRowNode row)
{

    bool first = true;
	
    genrap.geom.converter.evdom.intf.EVDOM.EVTableCellNode cell = row.tryGetNextCell();
    
    while(cell != null)
    {
        // Tabs go only between cells, so a three-cell row gets two tabs here, plus the trailing
        // tab that each non-empty cell's content adds.
        if (first == false)
            txt.append('\t');
        else
            first = false;            

        // Covered cells still get their separator but no content, so later cells keep their column
        // positions.
        if (!cell.isCovered())
            walk(cell);
    
        cell = row.tryGetNextCell();
    }
}

private  void  walk(genrap.geom.converter.evdom.intf.EVDOM.EVTableCellNode cell)
{
    new TxtCellConverter(txt).walk(cell);
}
}
}
