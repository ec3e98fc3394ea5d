/*
 * Represents one element inside a content node of the report object model, at a fixed position in
 * its parent. The constructor builds exactly one child node, chosen by the kind of the schema
 * element (paragraph, table, grid, page break or chart), and leaves the other four null. The is
 * methods test which child exists, and the as methods return it but fail when asked for a
 * different kind. getPtr builds the element's pointer from the parent's pointer and the position.
 */
using ocean.common;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.geom.common;
using genrap.geom.rdom.intf;
using genrap.geom.data;

namespace genrap.geom.rdom.impl {

  public class ContentElemNodeImpl : RDOM.ContentElemNode {
    /// <summary>
    /// emptyContentPar is used only when the element is a paragraph; the other kinds ignore it.
    /// </summary>
    public ContentElemNodeImpl(int pos, ContentNodeImpl parent, RSContentElem rs, DataContext data, bool emptyContentPar) {
      this.pos = pos;
      this.parent = parent;
      this.rs = rs;
      if (rs.isPar()) {
        // Each child receives this node as its parent, so the tree can be walked upward from any
        // child.
        this.parOrNull = new ParNodeImpl(this, rs.asPar(), data, emptyContentPar);
        this.tableOrNull = null;
        this.gridOrNull = null;
        this.pageBrOrNull = null;
        this.chartOrNull = null;
      } else if (rs.isTable()) {
        this.parOrNull = null;
        this.tableOrNull = new TableNodeImpl(this, rs.asTable(), data);
        this.gridOrNull = null;
        this.pageBrOrNull = null;
        this.chartOrNull = null;
      } else if (rs.isGrid()) {
        this.parOrNull = null;
        this.tableOrNull = null;
        this.gridOrNull = new GridNodeImpl(this, rs.asGrid(), data);
        this.pageBrOrNull = null;
        this.chartOrNull = null;
      } else if (rs.isPageBr()) {
        this.parOrNull = null;
        this.tableOrNull = null;
        this.gridOrNull = null;
        this.pageBrOrNull = new PageBrNodeImpl(this, data);
        this.chartOrNull = null;
      } else if (rs.isChart()) {
        this.parOrNull = null;
        this.tableOrNull = null;
        this.gridOrNull = null;
        this.pageBrOrNull = null;
        this.chartOrNull = new ChartNodeImpl(this, rs.asChart(), data);
      } else {
        // An element kind outside the five handled here is rejected, so no node is ever built with
        // all children null.
        throw Err.errM(rs);
      }
    }

    private readonly RSContentElem rs;

    public virtual RSContentElem getRS() {
      return rs;
    }

    private readonly int pos;

    private readonly ContentNodeImpl parent;

    private readonly RDOM.ParNode parOrNull;

    private readonly RDOM.TableNode tableOrNull;

    private readonly RDOM.GridNode gridOrNull;

    private readonly RDOM.PageBrNode pageBrOrNull;

    private readonly RDOM.ChartNode chartOrNull;

    public virtual bool isTable() {
      return this.tableOrNull != null;
    }

    public virtual bool isPar() {
      return this.parOrNull != null;
    }

    public virtual bool isGrid() {
      return this.gridOrNull != null;
    }

    public virtual bool isPageBr() {
      return this.pageBrOrNull != null;
    }

    public virtual bool isChart() {
      return this.chartOrNull != null;
    }

    public virtual RDOM.ParNode asPar() {
      RDOM.ParNode result = this.parOrNull;
      // Callers test isPar first, because asking for the wrong kind fails this check instead of
      // returning null.
      GeomErr.ensure(result != null);
      return result;
    }

    public virtual RDOM.TableNode asTable() {
      RDOM.TableNode result = this.tableOrNull;
      GeomErr.ensure(result != null);
      return result;
    }

    public virtual RDOM.GridNode asGrid() {
      RDOM.GridNode result = this.gridOrNull;
      GeomErr.ensure(result != null);
      return result;
    }

    public virtual RDOM.PageBrNode asPageBr() {
      RDOM.PageBrNode result = this.pageBrOrNull;
      GeomErr.ensure(result != null);
      return result;
    }

    public virtual RDOM.ChartNode asChart() {
      RDOM.ChartNode result = this.chartOrNull;
      GeomErr.ensure(result != null);
      return result;
    }

    public virtual RDOM.ContentNode getParent() {
      return parent;
    }

    public virtual int getContentPos() {
      int result = this.pos;
      return result;
    }

    public virtual RSContentElemPtr getPtr() {
      // The pointer is rebuilt on every call; for example, position 2 in a content node gives that
      // node's pointer combined with 2.
      return RSContentElemPtr.create(this.parent.getPtr(), this.pos);
    }

  }

}
