/*
 * Represents a page break as a node that knows only its parent content element and its data
 * context. Hiding is decided by the context's haveHiddenEfect from the given modifiers and
 * selection values.
 */
using genrap.geom.data;
using genrap.geom.data.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;

namespace genrap.geom.rdom.impl
{
public class PageBrNodeImpl : RDOM.PageBrNode {

    private readonly ContentElemNodeImpl parent;
    private readonly DataContext data;
    
    public PageBrNodeImpl(
        ContentElemNodeImpl parent,
        DataContext data
    ) {
        this.parent = parent;
        this.data = data;
    }

    public virtual RDOM.ContentElemNode getParent() {
        return parent;
    }

    public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues) {
        return this.data.haveHiddenEfect(modifiers, selValues);
    }
}
}
