/*
 * Exposes a schema table as a grid of cell content nodes. Each cell node carries a pointer that
 * extends the pointer of the content holding the table. Row and column counts come straight from
 * the schema. tryGetCell combines the enclosing pointer, a table edge built from the parent
 * element's position, and the schema cell option at that row and column.
 */
#pragma warning disable 1591
namespace genrap.geom.rdom.impl
{


[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/geom/rdom/intf/RDOM+TableNode;")]
public class TableNodeImpl : genrap.geom.rdom.intf.RDOM.TableNode {
    
    /// <summary>
    /// The content element that holds this table; its position goes into every cell edge, and its
    /// own parent supplies the base pointer.
    /// </summary>
    private readonly ContentElemNodeImpl parent;
    
    private readonly genrap.reportschema.document.RSTable rs;
    
    private readonly genrap.geom.data.DataContext data;
    
    public TableNodeImpl(ContentElemNodeImpl parent, genrap.reportschema.document.RSTable rs, genrap.geom.data.DataContext data) {
        this.parent = parent;
        this.rs = rs;
        this.data = data;
    }
    
    public virtual genrap.reportschema.document.RSTable getRS() {
        return rs;
    }
    
    public virtual int getNumCols() {
        int a = rs.getCols().size();
        return a;
    }
    
    public virtual int getNumRows() {
        int a = rs.getRows().size();
        return a;
    }
    
    /// <summary>
    /// Example: if the table is element 3 of its enclosing content, asking for column 2 and row 1
    /// appends an edge for element 3, row 1, column 2 to that content's pointer. The pointer is
    /// built before the cell is looked up, and a covered cell returns null instead of a node.
    /// </summary>
    public virtual genrap.geom.rdom.intf.RDOM.ContentNode tryGetCell(int col, int row) {
        genrap.geom.rdom.intf.RDOM.ContentNode a;
        TableNodeImpl d = this;
        genrap.reportschema.selAndPtrs.RSReportContPtr newPtr;
        genrap.reportschema.document.RSCell cell;
        newPtr = d.getContent().getPtr();
        newPtr = (newPtr.setPtr(newPtr.getPtr().@add(d.mkCellEdge(col, row))));
        cell = d.tryGetRSCell(col, row);
        if ((cell == null)) {
            a = null;
        }
        else {
            // The new cell node gets the table's holding element as parent, not this table node.
            a = new ContentNodeImpl(parent, newPtr, cell.getContent(), this.data);
        }
        return a;
    }
    
    private genrap.reportschema.selAndPtrs.RSContentEdge mkCellEdge(int col, int row) {
        // The edge builder takes row before column, the reverse of this method's parameter order.
        return genrap.geom.common.EdgeBuilder.mkTableEdge(parent.getContentPos(), row, col);
    }
    
    private genrap.reportschema.document.RSCell tryGetRSCell(int col, int row) {
        genrap.reportschema.document.RSCell a;
        // Rows are indexed first, then the cell within the row; out-of-range indexes are left to
        // the schema lists.
        genrap.reportschema.document.RSTableCellOption opt = rs.getRows().@get(row).getCells().@get(col);
        if (opt.isTableCell()) {
            a = opt.asTableCell().getCell();
        }
        else {
            if (opt.isCovered()) {
                a = null;
            }
            else {
                // An option that is neither a cell nor covered raises an error.
                throw ocean.common.Err.errM(((object)(opt)));
            }
        }
        return a;
    }
    
    /// <summary>
    /// The content node that contains the table's holding element; its pointer is the base for
    /// every cell pointer.
    /// </summary>
    private genrap.geom.rdom.intf.RDOM.ContentNode getContent() {
        return parent.getParent();
    }
    
    public virtual genrap.geom.rdom.intf.RDOM.ContentElemNode getParent() {
        return parent;
    }
    
    public virtual bool isHidden(genrap.reportschema.document.RSContentModifierArray modifiers, genrap.geom.data.types.ExprValues selValues) {
        return this.data.haveHiddenEfect(modifiers, selValues);
    }
    
    public virtual genrap.reportschema.document.BackgroundStyle getBgStyle() {
        return rs.getBackgroundStyle();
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
