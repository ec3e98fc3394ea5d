/*
 * Resolves a content pointer against a content node tree by following its edges one at a time.
 * Each edge picks an element of the current content by position and then steps into a table cell
 * or a grid cell. The result of one step becomes the starting node of the next.
 */
#pragma warning disable 1591
namespace genrap.geom.rdom.intf
{


public class ContentEdgeUtils {
    
    /// <summary>
    /// An empty pointer returns cn itself. With two edges, the first picks a cell inside cn and the
    /// second picks a cell inside that cell's content.
    /// </summary>
    public static RDOM.ContentNode getContentNode(RDOM.ContentNode cn, genrap.reportschema.selAndPtrs.RSContentPtr ptr) {
        for (int i = 0; (i < ptr.size()); i++) {
            cn = ContentEdgeUtils.getSubContent(cn, ptr.@get(i));
        }
        return cn;
    }
    
    private static RDOM.ContentNode getSubContent(RDOM.ContentNode cn, genrap.reportschema.selAndPtrs.RSContentEdge edge) {
        return ContentEdgeUtils.getSubContent(cn.getElem(edge.getPos()), edge.getElemEdge());
    }
    
    /// <summary>
    /// Only grid and table elements can be stepped into; any other edge kind raises a geometry
    /// error.
    /// </summary>
    private static RDOM.ContentNode getSubContent(RDOM.ContentElemNode node, genrap.reportschema.selAndPtrs.RSContentElemEdge edge) {
        RDOM.ContentNode a;
        if (edge.isGrid()) {
            a = ContentEdgeUtils.getSubContent(node.asGrid(), edge.asGrid());
        }
        else {
            if (edge.isTable()) {
                a = ContentEdgeUtils.getSubContent(node.asTable(), edge.asTable());
            }
            else {
                throw genrap.geom.common.GeomErr.err();
            }
        }
        return a;
    }
    
    private static RDOM.ContentNode getSubContent(RDOM.TableNode node, genrap.reportschema.selAndPtrs.RSTableEdge edge) {
        // A covered cell yields null from tryGetCell, and the ensure check turns that into a
        // failure, so a pointer must not lead into a covered cell.
        RDOM.ContentNode a = node.tryGetCell(edge.getCol(), edge.getRow());
        int c;
        if ((a == null)) {
            c = 0;
        }
        else {
            c = 1;
        }
        genrap.geom.common.GeomErr.ensure((c != 0));
        return a;
    }
    
    private static RDOM.ContentNode getSubContent(RDOM.GridNode node, genrap.reportschema.selAndPtrs.RSGridEdge edge) {
        // The grid edge's row part is itself an iteration edge that says which band the cell lies
        // in.
        return ContentEdgeUtils.getSubContent(node, edge.getCol(), edge.getRow());
    }
    
    private static RDOM.ContentNode getSubContent(RDOM.GridNode node, int col, genrap.reportschema.selAndPtrs.RSIterEdge edge) {
        RDOM.ContentNode a;
        if (edge.isDetail()) {
            a = node.getDetailCell(col, edge.asDetail());
        }
        else {
            if (edge.isHeader()) {
                a = node.getHeaderCell(col, edge.asHeader());
            }
            else {
                if (edge.isFooter()) {
                    a = node.getFooterCell(col, edge.asFooter());
                }
                else {
                    if (edge.isPageHeader()) {
                        // Page header and page footer cells are requested with 0 as the final
                        // argument.
                        a = node.getPageHeaderCell(col, edge.asPageHeader(), 0);
                    }
                    else {
                        if (edge.isPageFooter()) {
                            a = node.getPageFooterCell(col, edge.asPageFooter(), 0);
                        }
                        else {
                            throw genrap.geom.common.GeomErr.err();
                        }
                    }
                }
            }
        }
        return a;
    }
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
