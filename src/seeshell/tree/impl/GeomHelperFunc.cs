/*
 * Computes tree layout geometry from font metrics and fixed pixel constants: the row height, the
 * total content size of the visible nodes, lookups of nodes by key path, and a point-in-rectangle
 * test. calculateSize walks the visible rows depth first, adding getElemHeight per row and
 * widening to the largest getElemWidth plus indent. isLastSibling resolves the parent through
 * trySearch, then checks position with isLast. Every method is static and keeps no state between
 * calls.
 */
using System;
using seeshell.textbox.intf.types;

using seeshell.types;
using seeshell.tree.intf.types;
using ocean.common;
using seeshell.intf;
using seeshell.helpers;

namespace seeshell.tree.impl
{
  /// Note: this static class dependes from the widget width and height.
  /// So if row height is different or fonts, then also need to change in this class.
  public class GeomHelperFunc
  {

    /// <summary>
    /// Row height is font descent plus ascent plus 5 pixels of padding, rounded up to an even
    /// number; e.g. descent 4 and ascent 12 give 21, which is odd, so the result is 22.
    /// </summary>
    public static int getElemHeight(SSFont font, FontMSFunc fms, int screenResolution)
    {
      int temp = LengthHelperFunc.getFontDesc(font, fms, screenResolution) +  LengthHelperFunc.getFontAsc(font, fms, screenResolution)
                 + 3 +  2 /*textbox padding */;
      if(temp % 2 != 0)
      {
        temp++;
      }
      int h = temp;
      return h;
    }



    public static bool isLastSibling(TreeNodePtr ptr, TreeNodes nodes, FontMSFunc fonts)
    {
      // Dropping the last key yields the parent's pointer; for a top-level pointer this is empty,
      // so trySearch returns null and the top-level list is checked instead.
      TreeNode parent = trySearch(nodes, ptr.remove(ptr.size() - 1), fonts);
      bool isLastSibling;
      if(parent == null)
      { /*parent is root*/
        isLastSibling = isLast(nodes, ptr);
      }
      else
      {
        TreeChildren ch = parent.getChildren();
        // A parent that has no children or is collapsed makes the answer false.
        if(ch.isNone() || ch.isCollapsed())
        {
          isLastSibling = false;
        }
        else if(ch.isChildren())
        {
          isLastSibling = isLast(ch.asChildren(), ptr);
        }
        else throw Err.errM(ch);
      }
      return isLastSibling;
    }

    /** is last of nodes? */
    private static bool isLast(TreeNodes nodes, TreeNodePtr ptr)
    {
      // True only when the node whose key equals the pointer's last key sits at the final index;
      // with nodes A, B, C a pointer ending in C gives true and one ending in B gives false.
      for (int i = 0; i < nodes.size(); i++)
      {
        TreeNode n = nodes.get(i);
        if(n.getKey().Equals(ptr.get(ptr.size() - 1)) && (i == nodes.size() - 1))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Follows the pointer one key per level: an empty pointer gives null, one key gives the
    /// matching node at this level, and longer pointers descend into that node's expanded children.
    /// The looked-up node is passed to Err.errN before use, instead of null being returned as
    /// NodesArrayHelperFunc.tryGet does.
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
        // Descending through a childless or collapsed node is reported through Err.err, since a
        // pointer is expected to name only visible rows.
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

    /// <summary>
    /// Accumulates the size of all visible rows: height grows by one row per node, and width
    /// becomes the largest indent x plus element width seen, never shrinking below the incoming
    /// size.
    /// </summary>
    public static Size calculateSize(TreeNodes nodes, FontMSFunc fms, SSFont font, Size size, int x, int screenResolution)
    {
      int max_x = size.getW();
      int dy = getElemHeight(font, fms, screenResolution);

      for (int i = 0; i < nodes.size(); i++)
      {
        size = size.setH(size.getH() + dy);

        // Reset to the current width on each node, so only a node wider than everything so far
        // grows the size.
        max_x = size.getW();
        TreeNode n = nodes.get(i);
        // E.g. text 50 pixels wide without a checkbox gives 96; at depth one, x is 22, so the
        // width needed is 118.
        int elemWidth = getElemWidth((int)(LengthHelperFunc.getTextWidth(n.getText(),
                                                                         font, fms, screenResolution)), n);
        if(x + elemWidth > max_x)
        {
          max_x = x + elemWidth;
          size = size.setW(max_x);
        }
        TreeChildren tc = n.getChildren();
        if(tc.isNone() || tc.isCollapsed())
        {
          continue;
        }
        else if(tc.isChildren())
        {
          // Expanded children are indented 22 pixels, and x is restored afterwards so the
          // following siblings keep their own indent.
          x = x + 8 + 9 + 5; /* ident */
          size = calculateSize(tc.asChildren(), fms, font, size, x, screenResolution);
          x = x - 8 - 9 - 5; /* ident */
        }
        else throw Err.errM(tc);
      }
      return size;
    }

    private static int getElemWidth(int textWidth, TreeNode n)
    {
      // Adds 6 for text padding plus 40 for frame, expander, indent, icon and text padding, and
      // another 18 when the node has a checkbox.
      int w = textWidth + 6;
      w = w + 5 /* frame r */ + 9 /* expander */ +
          8 /* il */ + 16 /* icon size */ + 2 /* text padding */;
      if(n.tryGetCheckBox() != null)
      {
        w = w +16 /* ch */ + 2 /* ch padding */;
      }
      return w;
    }

    public static bool isInsideRect(Rect r, Point loc)
    {
      int mouseX = loc.getX();
      int mouseY = loc.getY();
      // Half-open test: left and top edges count as inside, right and bottom do not; a rect at x
      // 10 with width 5 covers x 10 to 14.
      if(r.getX() <= mouseX && r.getX() + r.getW() > mouseX && r.getY() <= mouseY && r.getY() + r.getH() > mouseY)
      {
        return true;
      }
      return false;
    }
  }
}
