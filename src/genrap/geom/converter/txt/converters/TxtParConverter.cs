/*
 * Writes a paragraph's elements in index order as plain text: text as is, line breaks as newlines,
 * horizontal tabs as tabs and non-breaking spaces as character 160.
 */
namespace genrap.geom.converter.txt.converters
{
public  class TxtParConverter
{
		private readonly java.lang.StringBuffer txt;
		
		
		
  public  TxtParConverter(java.lang.StringBuffer txt)
{
    this.txt = txt;
}

public virtual void  walk(genrap.geom.converter.evdom.types.EVPar par)
{
	walk(par.getElems());
}

private  void  walk(genrap.geom.converter.evdom.types.EVParElems elems)
{

    for (int i=0; i<elems.size(); i++)
	  elemWalk(elems.get(i));
}

private  void  elemWalk(genrap.geom.converter.evdom.types.EVParElem elem)
{
    genrap.geom.converter.evdom.types.EVParElemKind kind = elem.getKind();
    // Images, local expressions, anchors, link markers and vector images write nothing; any other
    // kind raises an error carrying the kind.
    if (kind.isText())
        txt.append(kind.asText());
    else if (kind.isBr())
        txt.append("\n");
    else if (kind.isHTab())
        txt.append("\t");
    else if (kind.isNbsp())
        txt.append((char) 160);
    else if (kind.isImage()) { }
    else if (kind.isLocalExpr()) { }
    else if (kind.isAnchor()) { }
    else if (kind.isLinkStart()) { }
    else if (kind.isLinkEnd()) { }
    else if (kind.isVectorImage()) { }
    else
    	throw ocean.common.Err.errM(kind);
}
}
}
