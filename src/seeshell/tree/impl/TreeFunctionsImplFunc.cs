/*
 * Implements the tree functions interface around one font-measurement object supplied at creation.
 * createInitState builds the starting tree state, sizing the content through
 * GeomHelperFunc.calculateSize, while the other methods build pointers, content and look settings
 * from their arguments.
 */
using seeshell.textbox.intf.types;
using seeshell.tree.intf;
using seeshell.tree.intf.types;
using seeshell.types;

using seeshell.intf;

namespace seeshell.tree.impl
{
  public class TreeFunctionsImplFunc : TreeFunctionsIntfFunc
  {

    /// <summary>
    /// The only way to construct an instance; the font measurement object is kept for every later
    /// size computation.
    /// </summary>
    public static TreeFunctionsIntfFunc create(FontMSFunc fonts)
    {
      return new TreeFunctionsImplFunc(fonts);
    }

    private readonly FontMSFunc fonts;

    private TreeFunctionsImplFunc(FontMSFunc fonts)
    {
      this.fonts = fonts;
    }

    public virtual TreeState createInitState(TreeContent content, Size prefSize, bool enabled, TreeLookSettings laf, Icons icons, bool multi, bool editable)
    {
      // Content size starts from zero at indent 0, so it covers exactly the visible rows of the
      // given nodes.
      Size calcSize = GeomHelperFunc.calculateSize(content.getNodes(), this.fonts, laf.getFont(),
                                                   Size.create(0, 0), 0, laf.getScreenResolution());
      // Current and anchor sizes both start at the preferred size, with the viewport at the
      // origin.
      Size currSize = prefSize;
      Size anchSize = prefSize;
      Point viewportLoc = Point.create(0, 0);

      // Single selection unless multi is set, which allows range selection of multiple nodes.
      SelectionKind selKind = SelectionKind.createSingle();
      if(multi)
      {
        selKind = SelectionKind.createMultipleRange();
      }

      bool pressed = false;
      // The state starts unpressed, with no drag and edit mode off.
      TreeState st = TreeState.create(icons, content, calcSize,
                                      currSize,
                                      anchSize, viewportLoc,
                                      editable, selKind,
                                      enabled, pressed,
                                      Drag.createNone(),
                                      laf,
                                      EditMode.create(false, null));
      return st;
    }


    public virtual TreeNodePtr getFirstNodePtr(TreeNodes nodes)
    {
      // Returns a one-key pointer to the first top-level node, or the empty pointer when the list
      // is empty.
      TreeNodePtr f = TreeNodePtr.EMPTY;
      if(nodes.size() > 0)
      {
        return f.add(nodes.get(0).getKey());
      }
      return f;
    }


    public virtual TreeContent getTreeContent(TreeContent content, TreeNodes nodes, TreeNodePtrs sel)
    {
      // Replaces the nodes and selection while keeping the anchor, focused node and expanded set
      // from the old content.
      TreeContent c = TreeContent.create(nodes, TreeSelection.createNodes(sel), content.tryGetSelectionAnchor(),
                                         content.getFocusedNode(), content.getExpandedNodes());
      return c;
    }

    public virtual TreeLookSettings getLookSettings(RGBAColor itemHiglight, RGBAColor unfocusedSelColor, RGBAColor OBackgr,
                                                    SSFont font, int screenResolution, RGBAColor backgr, InFdLookSettings textbox)
    {
      TreeLookSettings l = TreeLookSettings.create(itemHiglight, unfocusedSelColor, OBackgr, font, screenResolution,
                                                   backgr, textbox);
      return l;
    }
  }
}
