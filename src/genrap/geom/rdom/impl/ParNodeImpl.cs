/*
 * Wraps one schema paragraph together with the data context it is rendered against, and exposes it
 * through the paragraph node interface. Element nodes are built on demand from the schema's
 * element list. Hidden-state checks and font changes are delegated to the shared data context.
 */
#pragma warning disable 1591
namespace genrap.geom.rdom.impl
{


[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/geom/rdom/intf/RDOM+ParNode;")]
public class ParNodeImpl : genrap.geom.rdom.intf.RDOM.ParNode {
    
    private readonly ContentElemNodeImpl parent;
    
    private readonly genrap.reportschema.document.RSPar rs;
    
    private readonly genrap.geom.data.DataContext data;
    
    /// <summary>
    /// Set by the creator at construction; this class only reports it through isEmptyContentPar and
    /// never derives it from the schema.
    /// </summary>
    private readonly bool emptyContentPar;
    
    public ParNodeImpl(ContentElemNodeImpl parent, genrap.reportschema.document.RSPar rs, genrap.geom.data.DataContext data, bool emptyContentPar) {
        this.parent = parent;
        this.rs = rs;
        this.data = data;
        this.emptyContentPar = emptyContentPar;
    }
    
    public virtual genrap.geom.data.DataContext getData() {
        return this.data;
    }
    
    public virtual genrap.reportschema.document.RSPar getRS() {
        return rs;
    }
    
    public virtual genrap.geom.rdom.intf.RDOM.ContentElemNode getParent() {
        return parent;
    }
    
    /// <summary>
    /// Counts the schema paragraph's elements, so it is the exclusive upper bound for indexes
    /// passed to getElem.
    /// </summary>
    public virtual int size() {
        int a = rs.getElems().size();
        return a;
    }
    
    public virtual genrap.geom.rdom.intf.RDOM.ParElemNode getElem(int ix) {
        // Each call builds a fresh element node carrying its index, this paragraph as owner and
        // the same data context, so two calls for one index return distinct objects.
        return new ParElemNodeImpl(ix, this, rs.getElems().@get(ix), this.data);
    }
    
    public virtual bool isEmptyContentPar() {
        return emptyContentPar;
    }
    
    public virtual bool isHidden(genrap.reportschema.document.RSContentModifierArray modifiers, genrap.geom.data.types.ExprValues selValues) {
        // The data context decides visibility from the given modifiers and selection values; the
        // paragraph's own schema is not consulted.
        return this.data.haveHiddenEfect(modifiers, selValues);
    }
    
    public virtual genrap.reportschema.document.RSFont modifyFont(genrap.geom.common.TextMetrics tm, genrap.reportschema.document.RSFont @base, genrap.reportschema.document.RSContentModifierArray modifiers, genrap.geom.data.types.ExprValues selValues) {
        return this.data.modifyFont(tm, @base, modifiers, selValues);
    }
    
    public virtual genrap.reportschema.document.BackgroundStyle getBgStyle() {
        return rs.getBackgroundStyle();
    }
    
    /// <summary>
    /// Returns the same context object as getData.
    /// </summary>
    public virtual genrap.geom.data.DataContext getDataCx() {
        return this.data;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
        return base.MemberwiseClone();
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(((object)(this)));
    }
}
}
#pragma warning restore 1591
