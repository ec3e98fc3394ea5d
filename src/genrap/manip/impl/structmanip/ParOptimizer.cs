using System.Text;
using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.structmanip.mappers;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
    /// <summary>
    /// <para>Class that optimizes given paragraph by joining the paragraph elements
    /// with the same fonts. It also maps the specified caret.</para>
    /// </summary>
    public class ParOptimizer
    {
	private RSPar par;
	private RSCaret caret; // copy of ptrOrNull (if any)
	private CondSelMapper mapper;
	private ManipShape shape;

	private readonly RSReportContPtr context; 
	private readonly int pos;

	public ParOptimizer(RSPar par,CondSelMapper mapper,RSCaret caret,RSContentElemPtr contentPos,
			    RSCondSel selection)
	{
            this.par=par;
	    this.caret=caret;

	    this.pos=contentPos.getPos();
	    this.context=contentPos.getContent();
    	    this.mapper=mapper;

	    this.shape=ManipShape.EMPTY;
	}

	/// <summary>
	/// method that given two paragraphs pos joins the elements with the same fonts
	/// </summary>
	/// <param name="from">the position of the left side of the elements with the same font</param>
	/// <param name="to">the position of the right side of the elements with the same font</param>

	private void join(int from,int to)
	{
	    // A range of zero or one element has nothing to merge.
	    if(from>=to)
		return;
	    
	    RSParElems elems=par.getElems();
	    
	    StringBuilder sb=new StringBuilder();
	    
	    // create text
	    for(int i=from;i<=to;i++)
		sb.Append(elems.get(i).getKind().asText());

	    // remove items
	    for(int i=from+1;i<=to;i++)
		elems=elems.remove(from+1);

	    // The merged element takes the font of the first element in the range, and it holds the
	    // concatenated text.
	    RSParElem e=elems.get(from);
	    RSParElem e1=RSParElem.create(e.getFont(),RSParElemKind.createText(sb.ToString()));
    
	    elems=elems.put(from,e1);
    
	    par=par.setElems(elems);
	}

	public virtual void improve()
	{
	    // For an empty paragraph max is -1, so the loop stops at once.
	    improve(0,par.getElems().size()-1);
	}

	public virtual void improve(int pos)
	{
	    // Only the neighbours of the changed position are considered, clamped to the paragraph
	    // bounds; for position 0 the range is 0 to 1.
	    int a1=pos-1,a2=pos+1;

	    if(a1<0)a1=0;
	    if(a2>par.getElems().size()-1)a2=par.getElems().size()-1;
            
	    improve(a1,a2);
	}

	public virtual void improve(int min,int max)
	{
	    // [from, to] - joinable elements

	    int from=min-1,to=0;
        
	    while(true)
	    {	
		// mapper for caret is updated

		CaretMapperAfterParOptimizer preMapper=new CaretMapperAfterParOptimizer(context,pos,this.par,from,max);
		MapperParOptimizerCond map=new MapperParOptimizerCond(context,pos,this.par,from,max);

		shape=shape.add(ManipAction.create(context,ActionKind.createParOptimizer(ParOptimizerAction.create(this.par,this.pos,from,max))));
		
		// "from" starts at min-1 so that the first pass works on min.
		from++;
        
		to=from+1;
		if(to>=par.getElems().size() || to>max)
		    break;
				    
		RSFont font0=par.getElems().get(from).getFont();
		
		// Only neighbouring text elements with the same font as "from" are gathered; a non-text
		// element at "from" leaves "to" at from+1 and the join does nothing.
		while(to<par.getElems().size()&&to<=(max)&&par.getElems().get(from).getKind().isText()&&par.getElems().get(to).getKind().isText()&&
		      par.getElems().get(to).getFont().eq(font0))
		    to++;
        
		// update caret

		caret=preMapper.map(caret);

		// update mapper
		mapper=new MapperCombinerCond(mapper,map);

		// After the join, the merged element is at "from", so the next pass starts just after it.
		join(from,(to-1));
	    }
	}

	/// <summary>
	/// method which returns optimized paragraph
	/// </summary>
	/// <returns>optimized paragraph</returns>
	public virtual RSPar getPar()
	{
	    return par;
	}
	
	/// <summary>
	/// method returning current mapped ptr
	/// </summary>
	/// <returns>mapped ptr</returns>
	public virtual RSCaret getCaret()
	{
	    return caret;
	}

	/// <summary>
	/// method returning mapper used in optimization
	/// </summary>
	/// <returns>mapper</returns>
	public virtual CondSelMapper getMapper()
	{
	    return mapper;
	}

	/// <summary>
	/// method returning shape stuff
	/// </summary>
	/// <returns>shape</returns>
	public virtual ManipShape getShape()
	{
	    return shape;
	}
    }
}
