/*
 * Maps mouse positions to tree elements and tree pointers to pixel positions.
 * getTreePtrForMouseClick finds the row under the click with getNodeLocationForMouseClick,
 * resolves the node with trySearch, then tests the expander, checkbox, icon and label rectangles
 * in turn. getPtrLoc goes the other way, counting visible rows before a pointer with
 * countVisiblePrecedingNodes. Only expanded children are treated as visible rows throughout.
 */
using seeshell.textbox.intf.types;
using seeshell.helpers;
using seeshell.tree.intf.types;
using seeshell.types;
using ocean.common;
using seeshell.intf;

namespace seeshell.tree.impl
{
  public class TreeCursorParserFunc
  {

    public static TreePtr getTreePtrForMouseClick(TreeState state, Point loc, FontMSFunc fonts)
    {
      Point viewport = state.getViewportLoc();

      TreeContent content = state.getContent();
      TreeNodes nodes = content.getNodes();
      // Adding the viewport offset turns widget coordinates into content coordinates, so scrolling
      // is accounted for.
      int x = loc.getX() + viewport.getX();
      int y = loc.getY() + viewport.getY();

      int h = GeomHelperFunc.getElemHeight(state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution());
      // Each depth level shifts a row 21 pixels right, and rows start at the frame offset 5, 3.
      int w = 21;
      Point o = Point.create(5 /*frame*/, 3 /*frame*/);

      TreeNodeLocation nodePtrWithX = getNodeLocationForMouseClick(nodes, TreeNodeLocation.create(TreeNodePtr.EMPTY, o), h, w, y);
      // The search returns the bottom edge of the hit row; subtracting one row height gives its
      // top edge, which the rectangle tests expect.
      nodePtrWithX = nodePtrWithX.setLocation(nodePtrWithX.getLocation().setY(nodePtrWithX.getLocation().getY() - h));

      // A click below the last row leaves the pointer empty, so trySearch returns null and no
      // element is hit.
      TreeNode n = trySearch(content.getNodes(), nodePtrWithX.getNodePtr(), fonts);
      if(n == null)
      {
        return TreePtr.createNone();
      }
      TreeNodePtr ptr = nodePtrWithX.getNodePtr();
      NodeKind kind = NodeKind.createLabel();
      // The first matching part wins, in the order expander, checkbox, icon, label; a click inside
      // the row but outside all four hits nothing.
      if(isExpand(nodePtrWithX.getLocation(), x, y, h))
      {
        kind = NodeKind.createExpander();
      }
      else if(isCheckBox(n, nodePtrWithX.getLocation(), x, y, h))
      {
        kind = NodeKind.createCheckbox();
      }
      else if(isIcon(n, nodePtrWithX.getLocation(), x, y, h))
      {
        kind = NodeKind.createIcon();
      }
      else if(isLabel(n, nodePtrWithX.getLocation(), x, y, h, state.getLookSettings().getFont(), fonts, state.getLookSettings().getScreenResolution()))
      {
        kind = NodeKind.createLabel();
      }
      else
      {
        return TreePtr.createNone();
      }
      return TreePtr.createNode(TreeNodeLoc.create(ptr, kind));
    }

    /*Notice: this method assumes the rectangle around the framed text, so interline spaces are excluded*/
    private static bool isLabel(TreeNode n, Point loc, int x, int y, int h, SSFont font, FontMSFunc fonts, int screenResolution)
    {
      // The label frame starts 35 pixels right of the row start, or 53 with a checkbox, spans the
      // text width plus 6 and the full row height.
      int framedTextWidth = (int)(LengthHelperFunc.getTextWidth(n.getText(), font, fonts, screenResolution));
      framedTextWidth += 6; /*padding*/

      int framedTextX = loc.getX() + 9 /*expander*/ + 8/*ident*/ + 2 /*icon-text ident*/ + 16 /*icon size*/;
      if(n.tryGetCheckBox() != null)
      {
        framedTextX = framedTextX + 16 /*ch-size*/ + 2 /*ident ch-text*/;
      }
      Rect textLabelRect = Rect.create(framedTextX, loc.getY(), framedTextWidth, h);
      if(GeomHelperFunc.isInsideRect(textLabelRect, Point.create(x, y)))
      {
        return true;
      }
      return false;
    }

    private static bool isIcon(TreeNode n, Point loc, int x, int y, int h)
    {
      int iconSize = 16;
      // The icon sits 17 pixels right of the row start, moved a further 18 when a checkbox
      // precedes it.
      int iconX = loc.getX() + 9 /*expander*/ + 8 /*ident*/;
      // Centres the 16-pixel icon vertically; with row height 22 its top is 3 pixels below the row
      // top.
      int iconY = loc.getY() + h / 2 - iconSize / 2;

      if(n.tryGetCheckBox() != null)
      {
        iconX = iconX + 16 /*ch*/ + 2 /*ident ch-text*/;
      }

      Rect r = Rect.create(iconX, iconY, iconSize, iconSize);
      if(GeomHelperFunc.isInsideRect(r, Point.create(x, y)))
      {
        return true;
      }
      return false;
    }

    private static bool isCheckBox(TreeNode n, Point loc, int x, int y, int h)
    {
      // Nodes without a checkbox never report a checkbox hit; otherwise a 16-pixel square 17
      // pixels right of the row start is tested.
      if(n.tryGetCheckBox() == null)
      {
        return false;
      }
      else
      {
        int checkBoxSize = 16;
        //5 frameLeft  9 expander, 8 before checkbox ident


        int checkBoxX = loc.getX() + 9 /*expander*/ + 8 /*before ch ident*/;
        int checkBoxY = loc.getY() + h / 2 - checkBoxSize / 2;


        Rect checkBoxRect = Rect.create(checkBoxX, checkBoxY, checkBoxSize, checkBoxSize);
        if(GeomHelperFunc.isInsideRect(checkBoxRect, Point.create(x, y)))
        {
          return true;
        }
      }
      return false;
    }

    private static bool isExpand(Point loc, int x, int y, int h)
    {
      int expanderSize = 9;
      // The 9-pixel expander square sits at the row start, centred vertically: with row height 22
      // its top is 7 pixels below the row top.
      Rect expanderRect = Rect.create(loc.getX(),
                                      /* 5 frame left, */    loc.getY() + h / 2 - expanderSize / 2, expanderSize, expanderSize);
      if(GeomHelperFunc.isInsideRect(expanderRect, Point.create(x, y)))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Scans visible rows in display order, advancing Y by h per row and X by w per depth level,
    /// and returns once the advanced Y passes y, with the pointer naming that row. E.g. h 20, start
    /// Y 3, leaf rows A and B: y 30 does not hit A, whose bottom is 23, but hits B, returning Y 43.
    /// </summary>
    private static TreeNodeLocation getNodeLocationForMouseClick(TreeNodes nodes, TreeNodeLocation s, int h, int w, int y)
    {
      for (int i = 0; i < nodes.size(); i++)
      {
        TreeNode n = nodes.get(i);
        TreeChildren ch = n.getChildren();
        if(ch.isNone() || ch.isCollapsed())
        {
          /*e.g. lasso selection including items*/
          if(s.getLocation().getY() + h > y)
          {
            s = s.setLocation(s.getLocation().setY(s.getLocation().getY() + h));
            // A leaf is hit when its bottom edge passes y; its key is appended so the pointer
            // names it.
            s = s.setNodePtr(s.getNodePtr().add(n.getKey()));
            return s;
          }
          s = s.setLocation(s.getLocation().setY(s.getLocation().getY() + h));
          continue;
        }
        else if(ch.isChildren())
        {
          s = s.setLocation(s.getLocation().setY(s.getLocation().getY() + h));
          s = s.setNodePtr(s.getNodePtr().add(n.getKey()));
          // An expanded node's own row is checked first; only when y lies further down are its
          // children scanned one level to the right.
          if(s.getLocation().getY() > y)
          {
            return s;
          }
          s = s.setLocation(s.getLocation().setX(s.getLocation().getX() + w));
          s = getNodeLocationForMouseClick(ch.asChildren(), s, h, w, y);
          if(s.getLocation().getY() > y)
          {
            return s;
          }
          continue;
        }
        else throw Err.errM(ch);
      }
      // No row at this level was hit, so the key the caller appended for the parent is removed and
      // the indent undone, letting the caller continue with the parent's siblings.
      if(s.getNodePtr().size() > 0)
      {
        s = s.setNodePtr(s.getNodePtr().remove(s.getNodePtr().size() - 1));
        s = s.setLocation(s.getLocation().setX(s.getLocation().getX() - w));
      }
      return s;
    }

    public static TreeNodePtr getTreeNodePtrAtPosition(TreeState state, int y, int h)
    {
      // Starts at the origin with zero indent, so only the pointer is meaningful, and no frame
      // offset is applied to y.
      TreeNodeLocation p = getNodeLocationForMouseClick(state.getContent().getNodes(),
                                                        TreeNodeLocation.create(TreeNodePtr.EMPTY, Point.create(0, 0)), h, 0, y);
      return p.getNodePtr();
    }


    /*if node is visible, calculates the number of preceding visible nodes*/
    private static Found countVisiblePrecedingNodes(TreeNodes nodes, TreeNodePtr ref_, TreeNodePtr parent,
                                                    Found found)
    {
      // Walks visible rows in display order, counting each row passed before the one equal to
      // ref_; Found carries the count and whether ref_ was reached. With A expanded to A1 and A2,
      // then B, pointer B gives count 3. If ref_ is never matched, the count covers every visible
      // row.
      for (int i = 0; i < nodes.size(); i++)
      {
        TreeNode n = nodes.get(i);
        TreeChildren ch = n.getChildren();
        if(ch.isNone() || ch.isCollapsed())
        {
          if(parent.add(n.getKey()).eq(ref_))
          {
            return found.setHit(true);
          }
          found = found.setCount(found.getCount() + 1);
          continue;
        }
        else if(ch.isChildren())
        {
          if(parent.add(n.getKey()).eq(ref_))
          {
            return found.setHit(true);
          }
          // The expanded node's own row is counted before its children are scanned under its
          // extended pointer.
          found = countVisiblePrecedingNodes(ch.asChildren(), ref_, parent.add(n.getKey()),
                                             found.setCount(found.getCount() + 1));
          if(found.getHit())
          {
            return found;
          }
          continue;
        }
        else throw Err.errM(ch);
      }
      return found;
    }

    /*Assumes that the passed ptr exists and is visible*/
    public static Point getPtrLoc(TreeNodes nodes, TreeNodePtr ptr, int h, int w)
    {
      // Y is row height times the rows before the pointer, X is w per level below the top; with h
      // 20 and w 21, A then A2 in the example above gives 40 and 21.
      Point p = Point.create(0, 0);
      Found f = countVisiblePrecedingNodes(nodes, ptr, TreeNodePtr.EMPTY, Found.create(0, false));
      int count = f.getCount();
      p = p.setY(h * count);
      p = p.setX((ptr.size() - 1) * w);
      return p;
    }


    /// <summary>
    /// Follows the same key-by-key descent as GeomHelperFunc.trySearch: an empty pointer gives null
    /// and only expanded children are entered.
    /// </summary>
    private static TreeNode trySearch(TreeNodes nodes, TreeNodePtr ptr, FontMSFunc fonts)
    {
      if(ptr.size() == 0)
      {
        return null;
      }
      TreeNode n = NodesArrayHelperFunc.tryGet(nodes, ptr.get(0));
      Err.errN(n);
      if(ptr.size() == 1)
      {
        /*Ptr: A-> |B|...*/
        return n;
      }
      TreeNodePtr newPtr = ptr.remove(0);
      TreeChildren visible = n.getChildren();
      /*NOTE: option of list hidden does nto make much sense, because actually we can not have
       * the ptr pointing to the invisible elems (and collapsed nodes). */
      if(visible.isNone() || visible.isCollapsed())
      {
        Err.err("Search for node pointer which is hidden");
        /*unreach*/
      }
      else if(visible.isChildren())
      {
        TreeNodes nodes2 = visible.asChildren();
        return trySearch(nodes2, newPtr, fonts);
      }
      else throw Err.errM(visible);
      return n;
    }
  }
}
