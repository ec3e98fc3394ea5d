/*
 * Turns a tree state into a flat list of draw commands: first a background rectangle for the
 * viewport, then one row per node, visited depth first. The constructor takes a snapshot of the
 * look settings, viewport, selection, focus and row height from the state. drawNodes walks the
 * siblings, and drawTreeNode draws one row and recurses into expanded children. Both pass along a
 * DrawHelper that carries the current pen position and the command list. Each row is laid out left
 * to right as dotted links, toggle, optional checkbox, icon and label, and parts outside the
 * viewport are skipped while the pen still advances.
 */
using System;
using java.util;
using seeshell.helpers;
using seeshell.types;
using java.io;
using seeshell.intf;

using java.lang;

using seeshell.tree.intf.types;
using seeshell.tree.intf;
using ocean.common;
namespace seeshell.tree.impl
{
  public class TreeRendererFunc
  {
    private readonly FontMSFunc fontMS;
    private readonly TreeState state;

    /// <summary>
    /// Row height in pixels, computed once from the look font and resolution. Every row step, link
    /// length and toggle centering uses it.
    /// </summary>
    private readonly int elem_height;
    private readonly TreeLookSettings laf;
    private readonly Point viewLoc;
    private readonly Size viewSize;
    /// <summary>
    /// Paths of the highlighted nodes. This is empty while the selection is in edit mode, so no row
    /// is highlighted during editing.
    /// </summary>
    private readonly TreeNodePtrs sel;
    private readonly TreeNodePtr focus;
    private readonly Icons icons;
    private readonly int elem_link = 3 + 16 + 2;



    private readonly LineStyle dotted;
    private readonly LineStyle solid;
    private readonly DrawColor linkC;

    private readonly bool hasfocus;
    private readonly bool isInEditMode;
    private readonly int screenResolution;


    public static TreeRendererFunc create(FontMSFunc fontMS, TreeState state)
    {
      return new TreeRendererFunc(fontMS, state);
    }

    private TreeRendererFunc(FontMSFunc fontMS, TreeState state)
    {
      dotted = TreeStyleFunc.LINK_STYLE;
      solid = TreeStyleFunc.TOGGLE_STYLE;
      linkC = TreeStyleFunc.LINK_COLOR;

      this.fontMS = fontMS;
      this.state = state;
      this.laf = state.getLookSettings();
      this.elem_height = GeomHelperFunc.getElemHeight(laf.getFont(), fontMS, laf.getScreenResolution());

      this.viewLoc = state.getViewportLoc();
      this.viewSize = state.getViewportSize();
      this.icons = state.getIcons();

      this.hasfocus = state.getHasFocus();
      this.isInEditMode = state.getEditMode().getIsInEditMode();

      TreeSelection sel_ = state.getContent().getSelection();

      // Any selection kind other than edition or nodes throws.
      if (sel_.isEdition()) {
        this.sel = TreeNodePtrs.EMPTY;
      }  else if (sel_.isNodes()) {
        this.sel = sel_.asNodes();
      }  else {
        throw Err.errM(sel_);
      }
      this.focus = state.getContent().getFocusedNode();
      this.screenResolution = laf.getScreenResolution();
    }

    public virtual SSDrawCmds draw()
    {
      // The background rectangle goes into the list before any row command.
      SSDrawCmds r = SSDrawCmds.EMPTY;
      r = TreeRendererFunc.drawTreeArea(state, r);
      r = this.drawTreeContent(state, r);
      return r;
    }

    //goes recursivly trough treenodes, draws them to canvas
    private SSDrawCmds drawTreeContent(TreeState state, SSDrawCmds cmds)
    {
      TreeNodes ns = state.getContent().getNodes();

      // The pen starts at the negated viewport offset, so scrolling right or down moves rows left
      // or up, plus 3 pixels of top gap. For example, a viewport at (0, 40) puts the first row's
      // top at y = -37.
      Point loc = Point.create(-viewLoc.getX(), -viewLoc.getY() + 3);

      DrawHelper help = DrawHelper.create(loc, cmds);

      if (ns.size() == 0) {
        // With no nodes, only a highlighted, outlined placeholder box is drawn at the start
        // position.
        help = help.setDrawCmds(this.drawArtificalRoot(state, loc, cmds));
      }  else {

        //parentIsLast is a boolean array which remembers states if parent of current node was last one
        BoolArray parentIsLast = BoolArray.EMPTY;


        //recursive function
        help = this.drawNodes(ns, help, true, parentIsLast, TreeNodePtr.EMPTY);
      }
      cmds = help.getDrawCmds();
      return cmds;
    }


    //root == true if checks weather given node is first node
    private DrawHelper drawNodes(TreeNodes ns, DrawHelper help, bool root, BoolArray parentIsLast, TreeNodePtr parent)
    {

      // hasSiblings only affects the tree's very first row, where drawDottedLinks uses it to start
      // a vertical line downward.
      bool hasSiblings = true;
      if (ns.size() == 1) {
        hasSiblings = false;
      }

      if (ns.size() > 0) {
        int i;
        for (i = 0; i < ns.size(); i++) {
          // Push this sibling's is-last flag and pop it after the node and its subtree are drawn.
          // The array then always holds one flag per level of the current path, with the deepest
          // level last.
          if (i == ns.size() - 1) {
            parentIsLast = parentIsLast.add(true);
          }  else {
            parentIsLast = parentIsLast.add(false);
          }

          // Every row except the first of the whole tree moves down one row height before drawing.
          // root is true only in the top-level call, goes false after its first node, and children
          // are always drawn with false. With elem_height 20, rows start at y0, y0+20, y0+40
          // regardless of depth.
          if (!root) {
            //goes to second node
            help = help.setLoc(help.getLoc().setY(help.getLoc().getY() + this.elem_height));
          }
          help = this.drawTreeNode(ns.get(i), parentIsLast, help, parent, root, hasSiblings);
          root = false;


          parentIsLast = parentIsLast.remove(parentIsLast.size() - 1);
        }
      }


      return help;
    }

    //used for drawing nodes
    private DrawHelper drawTreeNode(TreeNode node, BoolArray parentIsLast, DrawHelper help, TreeNodePtr parent, bool root, bool hasSiblings)
    {
      // The full path of this node, compared against the selection paths and the focused path.
      TreeNodePtr ptr = parent.add(node.getKey());
      SSDrawCmds cmds = help.getDrawCmds();

      Point loc = help.getLoc();

      // Rows outside the viewport vertically are not drawn. Their children are still walked below,
      // so the pen moves past them and later rows land at the right y.
      if (this.nodeIsVisible(help.getLoc())) {
        //move to first tab
        loc = loc.setX(loc.getX() + 8);

        cmds = this.drawDottedLinks(parentIsLast, loc, root, hasSiblings, cmds);

        loc = loc.setX(loc.getX() - 4);

        if (TreeRendererFunc.isToogable(node)) {
          cmds = this.drawToogle(node, laf.getBackgr(), loc, cmds);
        }

        loc = loc.setX(loc.getX() + 9 + 8);
        loc = loc.setY(loc.getY() + this.elem_height / 2 - 8);
        //moving 8 points for checkbox

        BoolOption bO = node.tryGetCheckBox();
        if (bO != null) {
          cmds = TreeRendererFunc.drawCheckBox(node, bO, loc, cmds);
          loc = loc.setX(loc.getX() + 16 + 2);
        }

        cmds = TreeRendererFunc.drawIcon(node, loc, this.icons, cmds);
        loc = loc.setX(loc.getX() + 16 + 2);

        // The label is placed at the row's top y, not at the centered image y.
        loc = loc.setY(help.getLoc().getY());
        // The label is skipped only for the focused node while the tree is in edit mode.
        if (!this.isInEditMode || (this.isInEditMode && !ptr.eq(this.focus))) {
          cmds = this.drawLabel(node, loc, ptr, cmds);
        }
        help = help.setDrawCmds(cmds);
      }

      //this part works on childen
      TreeChildren children = node.getChildren();

      // Leaf and collapsed nodes stop here. Expanded children are drawn 21 pixels further right.
      // Only x is restored afterwards, because the returned y is the top of the last row drawn in
      // that subtree and the next sibling continues from it.
      if (children.isNone() || children.isCollapsed()) {
      }  else if (children.isChildren()) {
        TreeNodes tree = children.asChildren();

        help = help.setLoc(help.getLoc().setX(help.getLoc().getX() + 21));
        help = this.drawNodes(tree, help, false, parentIsLast, ptr);
        help = help.setLoc(help.getLoc().setX(help.getLoc().getX() - 21));
      }  else {
        // An unknown children kind throws.
        throw Err.errM(children);
      }

      return help;
    }

    //draws lines between nodes
    private SSDrawCmds drawDottedLinks(BoolArray parentIsLast, Point p, bool root, bool hasSiblings, SSDrawCmds cmds)
    {

      int curX = p.getX();
      int curY = p.getY();

      int i;

      // Walks the is-last flags from the current node's level outward, stepping 21 pixels left per
      // level so each level has its own column. For a depth-two row at x 21, the node's column is
      // 29 and its parent's column is 8. Columns at x 0 or below, or at the width or beyond, are
      // skipped.
      for (i = parentIsLast.size() - 1; i > -1; i--) {
        if (this.isHorizontallyVisible(curX)) {
          // The current level gets a 12 pixel horizontal stub at mid-row. Its vertical line runs
          // full height when more siblings follow and from top to middle for the last sibling. On
          // the tree's first row it runs from middle to bottom, and only if that row has siblings.
          if (i == parentIsLast.size() - 1) {
            //you are dealing with current node 

            cmds = cmds.add(SSDrawCmd.mkLine(curX, curY + this.elem_height / 2, curX + 4 + 8, curY + this.elem_height / 2, this.dotted, TreeStyleFunc.LINK_THICKNESS, this.linkC));

            if (!root) {
              if (!parentIsLast.get(i)) {
                cmds = cmds.add(SSDrawCmd.mkLine(curX, curY + 1, curX, curY + this.elem_height, this.dotted, TreeStyleFunc.LINK_THICKNESS, this.linkC));
              }  else {
                cmds = cmds.add(SSDrawCmd.mkLine(curX, curY + 1, curX, curY + this.elem_height / 2, this.dotted, TreeStyleFunc.LINK_THICKNESS, this.linkC));
              }
            }  else  if (hasSiblings) {
              cmds = cmds.add(SSDrawCmd.mkLine(curX, curY + this.elem_height / 2, curX, curY + this.elem_height, this.dotted, TreeStyleFunc.LINK_THICKNESS, this.linkC));
            }
          }  else if (!parentIsLast.get(i)) {
            cmds = cmds.add(SSDrawCmd.mkLine(curX, curY + 1, curX, curY + this.elem_height, this.dotted, TreeStyleFunc.LINK_THICKNESS, this.linkC));
          }
        }
        curX -= 21;
        root = false;
      }

      return cmds;
    }


    //checks weather node is visible horizontly
    private bool isHorizontallyVisible(int x)
    {
      bool r;
      // The bounds are strict, so x = 0 and x = width both count as outside.
      if (x > 0 && x < this.viewSize.getW()) {
        r = true;
      }  else {
        r = false;
      }
      return r;
    }

    //checks if node has children
    static private bool hasChildren(TreeChildren ch)
    {
      bool r;
      if (ch.isNone() || ch.isCollapsed()) {
        r = false;
      }  else if (ch.isChildren()) {
        r = true;
      }  else {
        throw Err.errM(ch);
      }
      return r;
    }


    //checks weather node is visible vertically
    private bool nodeIsVisible(Point loc)
    {
      bool r;
      // A row whose top sits less than one row height above the viewport still counts, so partly
      // visible rows are drawn. With a row height of 20, y = -19 is drawn and y = -20 is not.
      if (loc.getY() > -this.elem_height && loc.getY() < this.viewSize.getH()) {
        r = true;
      }  else {
        r = false;
      }
      return r;
    }

    //just draws a label (name) of node
    private SSDrawCmds drawLabel(TreeNode n, Point p, TreeNodePtr nodePtr, SSDrawCmds cmds)
    {

      int x = p.getX();
      int y = p.getY();

      String name = n.getText();

      // The node's own bold, italic or color overrides are applied over the look font, and the
      // width and ascent are measured with that font. The selection and focus boxes below take
      // their height from the unmodified look font.
      SSFont font = TreeRendererFunc.getModFont(n, this.laf.getFont());

      int length = RealToInt.doit(LengthHelperFunc.getTextWidth(name, font, this.fontMS, this.screenResolution));
      int f_asc = LengthHelperFunc.getFontAsc(font, this.fontMS, this.screenResolution);
      int f_desc = LengthHelperFunc.getFontDesc(font, this.fontMS, this.screenResolution);

      int f_height = f_asc + f_desc;

      DrawColor focusColor = TreeStyleFunc.FOCUS_COLOR;


      // drawSelection adds commands only for a selected node, so comparing the list before and
      // after tells whether it was selected. A selected label then switches to the selection text
      // color, and its focus outline switches to the selection focus color.
      SSDrawCmds before = cmds;
      RGBAColor selectedColor = null;
      // The highlight color depends on whether the tree itself has focus.
      if (this.hasfocus) {
        selectedColor = laf.getSelectionColor();
      }  else {
        selectedColor = laf.getUnfocusedSelColor();
      }
      cmds = this.drawSelection(n, this.sel, laf.getFont(), selectedColor, p, length, f_height, nodePtr, cmds);
      //changes text color if node is selected
      if (!cmds.eq(before)) {
        font = font.setColor(TreeStyleFunc.SELECTION_TEXT_COLOR);
        focusColor = TreeStyleFunc.FOCUS_SELECTION_COLOR;
      }



      // The focus outline is drawn only on the focused node and only while the tree has focus.
      if (this.focus.eq(nodePtr) && this.hasfocus) {
        cmds = this.drawFocus(p, length, cmds, focusColor, this.laf.getFont());
      }


      // The text starts INP_X_OFFSET pixels right of the row, with its baseline 2 pixels below the
      // row top plus the ascent.
      cmds = cmds.add(
          SSDrawCmd.mkText(
            x + TreeStyleFunc.INP_X_OFFSET,
            y + 2 + f_asc,
            name,
            font,
            false));

      return cmds;
    }

    //very similar to specific class in list functions
    //draws selection if node is selected
    private SSDrawCmds drawSelection(TreeNode n, TreeNodePtrs sel, SSFont font, RGBAColor selColor, Point p, int txtWidth, int f_height, TreeNodePtr nodePtr, SSDrawCmds cmds)
    {
      //you are checking if in selected nodes are in current position (not exactly position - label)
      int i;
      TreeNodePtr s;
      // A linear scan of the selected paths that stops at the first match, so a path listed twice
      // still yields one rectangle.
      for (i = 0; i < sel.size(); i++) {
        s = sel.get(i);
        if (s.eq(nodePtr)) {
          cmds = this.drawSelected(p, selColor, txtWidth, font, cmds);
          break;
        }
      }
      return cmds;

    }
    //this function draws selection rectangle
    private SSDrawCmds drawSelected(Point p, RGBAColor selColor, int txtWidth, SSFont font, SSDrawCmds cmds)
    {
      int x = p.getX();
      int y = p.getY();

      // The rectangle is 6 pixels wider than the text and one row tall, anchored at the row's
      // top-left.
      int w = txtWidth + 6;
      int h = GeomHelperFunc.getElemHeight(font, this.fontMS, this.screenResolution);
      DrawColor a = DrawColor.create(selColor, null);
      cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(x, y, w, h), a));
      return cmds;
    }


    //draws dotted rectangle around node which receive focus
    private SSDrawCmds drawFocus(Point p, int textWidth, SSDrawCmds cmds, DrawColor focusColor, SSFont font)
    {
      int x = p.getX();
      int y = p.getY();
      int height = GeomHelperFunc.getElemHeight(font, this.fontMS, this.screenResolution);
      // text + LEFT_MARGIN + 1 gives text + 6, the same width as the selection rectangle, so the
      // outline frames the highlight. Each edge is pulled in by the line thickness so all four
      // dotted lines stay inside the box.
      int width = textWidth + TreeStyleFunc.LEFT_MARGIN + 1;

      LineStyle style = LineStyle.createDotted();
      DrawColor color = focusColor;
      int thick = TreeStyleFunc.FOCUS_THICKNESS;

      cmds = cmds.add(SSDrawCmd.mkLine(x, y, x, y + height - thick, style, thick, color));
      cmds = cmds.add(SSDrawCmd.mkLine(x, y + height - thick, x + width - thick, y + height - thick, style, thick, color));
      cmds = cmds.add(SSDrawCmd.mkLine(x + width - thick, y + height - thick, x + width - thick, y, style, thick, color));
      cmds = cmds.add(SSDrawCmd.mkLine(x + width - thick, y, x, y, style, thick, color));

      return cmds;
    }

    //subfunction, used by draw label
    public static SSFont getModFont(TreeNode n, SSFont font)
    {
      // Each override is applied only when present. A null bold, italic or color keeps the base
      // setting, and a node without a font mod gets the base font unchanged.
      SSFont r = font;
      SSFontMod fontMod = n.getView().tryGetFont();
      if (fontMod != null) {
        java.lang.Boolean b;
        b = fontMod.tryGetBold();
        if (b != null) {
          r = r.setBold(b.booleanValue());
        }
        b = fontMod.tryGetItalic();
        if (b != null) {
          r = r.setItalic(b.booleanValue());
        }
        RGBColor c;
        c = fontMod.tryGetColor();
        if (c != null) {
          r = r.setColor(c);
        }
      }
      return r;
    }

    //draws icon
    static private SSDrawCmds drawIcon(TreeNode n, Point p, Icons icons, SSDrawCmds cmds)
    {
      int x = p.getX();
      int y = p.getY();

      TreeNodeView v = n.getView();
      String iconName = null;
      // Leaf nodes count as expanded and so use the expanded icon. With no icon name, or a name
      // not found in icons, nothing is drawn.
      if (TreeRendererFunc.isExpanded(n)) {
        iconName = v.tryGetExpandedIcon();
      }  else {
        iconName = v.tryGetCollapsedIcon();
      }

      Icon icon;
      if (iconName != null) {
        icon = icons.tryGet(iconName);
        if (icon != null) {
          Image image = icon.getImage();
          cmds = cmds.add(SSDrawCmd.mkImage(x, y, TreeStyleFunc.ICON, TreeStyleFunc.ICON, image));
        }
      }
      return cmds;
    }


    //draws toogle
    private SSDrawCmds drawToogle(TreeNode n, RGBAColor backgr, Point p, SSDrawCmds cmds)
    {
      int rect_size = TreeStyleFunc.TOGGLE_ICON;
      int w = rect_size, h = w;
      int x_cent = p.getX();
      // Centers the toggle square on the row. With a row height of 20 and the 9 pixel square, the
      // top is at row top + 10 - 4.
      int y_cent = p.getY() + this.elem_height / 2 - rect_size / 2;
      int thick = TreeStyleFunc.TOOGLE_THICKNESS;

      DrawColor toggleC = TreeStyleFunc.TOGGLE_COLOR;
      DrawColor symbolC = TreeStyleFunc.TOGGLE_SYMBOL_COLOR;

      // The whole toggle is skipped when its left edge is not horizontally visible.
      if (this.isHorizontallyVisible(x_cent)) {
        // The square is filled with the tree background color, then outlined with four solid
        // lines.
        cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(x_cent, y_cent, rect_size, h), toggleC.setBase(backgr)));
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent, y_cent, x_cent, y_cent + h - thick, this.solid, thick, toggleC));
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent, y_cent + h - thick, x_cent + rect_size - thick, y_cent + h - thick, this.solid, thick, toggleC));
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent + rect_size - thick, y_cent + h - thick, x_cent + rect_size - thick, y_cent, this.solid, thick, toggleC));
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent + rect_size - thick, y_cent, x_cent, y_cent, this.solid, thick, toggleC));
        // The minus sign runs from x+2 to x+6 at half height, which is y+4 for the 9 pixel box. A
        // collapsed node adds a vertical bar at x+4 from y+2 to y+6 to make a plus.
        cmds = cmds = cmds.add(SSDrawCmd.mkLine(x_cent + 2, y_cent + h / 2, x_cent + 2 + 5 - thick, y_cent + h / 2, this.solid, thick, symbolC));
        if (!TreeRendererFunc.isExpanded(n)) {
          cmds = cmds.add(SSDrawCmd.mkLine(x_cent + rect_size / 2, y_cent + 2, x_cent + rect_size / 2, y_cent + 2 + 5 - thick, this.solid, thick, symbolC));
        }
      }
      return cmds;
    }

    //drawing checkboxes
    static private SSDrawCmds drawCheckBox(TreeNode n, BoolOption box, Point p, SSDrawCmds cmds)
    {

      int rect_size = TreeStyleFunc.CHECKBOX_SPACER;

      int d = TreeStyleFunc.CHECKBOX;
      int w = d, h = w;
      // Centers the 11 pixel box in the 16 pixel slot: x + 8 - 5 gives x + 3, and the same applies
      // to y.
      int x_cent = p.getX() + rect_size / 2 - d / 2;
      int y_cent = p.getY() + rect_size / 2 - d / 2;
      int thick = TreeStyleFunc.BOX_THICKNESS;

      DrawColor boxColor = TreeStyleFunc.BOX_COLOR;
      LineStyle st = TreeStyleFunc.BOX_STYLE;

      //it makes rectangle
      cmds = cmds.add(SSDrawCmd.mkLine(x_cent, y_cent, x_cent, y_cent + h - thick, st, thick, boxColor));
      cmds = cmds.add(SSDrawCmd.mkLine(x_cent, y_cent + h - thick, x_cent + d - thick, y_cent + h - thick, st, thick, boxColor));
      cmds = cmds.add(SSDrawCmd.mkLine(x_cent + d - thick, y_cent + h - thick, x_cent + d - thick, y_cent, st, thick, boxColor));
      cmds = cmds.add(SSDrawCmd.mkLine(x_cent + d - thick, y_cent, x_cent, y_cent, st, thick, boxColor));
      //checks if node is selected
      if (box.isNone()) {
        cmds = cmds.add(SSDrawCmd.mkBgRect(Rect.create(x_cent + 2, y_cent + 2, d - 4, h - 4), boxColor));
      }  else if (box.isTrue()) {
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent + 2, y_cent + 6, x_cent + 4, y_cent + 8, st, thick, boxColor));
        cmds = cmds.add(SSDrawCmd.mkLine(x_cent + 4, y_cent + 8, x_cent + 8, y_cent + 4, st, thick, boxColor));
      }  else if (box.isFalse()) {
      }  else {
        throw Err.errM(box);
      }

      return cmds;
    }

    static private SSDrawCmds drawVerticalLinkPart(TreeNode n, Point p, int elemH, SSDrawCmds cmds)
    {
      TreeChildren c = n.getChildren();
      SSDrawCmds r;

      // Only nodes with expanded children get the short segment, which runs at 8 pixels in from 15
      // pixels below the row top. Leaf and collapsed nodes return the list unchanged.
      if (c.isNone() || c.isCollapsed()) {
        r = cmds;
      }  else if (c.isChildren()) {
        int x = p.getX() + 8;
        int y = p.getY() + 8 + 5;
        r = cmds.add(SSDrawCmd.mkLine(x, y + 2, x, y + (elemH - 11) / 2, TreeStyleFunc.LINK_STYLE, 1, TreeStyleFunc.LINK_COLOR));
      }  else {
        throw Err.errM(c);
      }
      return r;
    }

    static private SSDrawCmds drawTreeArea(TreeState state, SSDrawCmds cmds)
    {
      // Fills the viewport from (0, 0) with the look background color, independent of the scroll
      // offset.
      Size s = state.getViewportSize();
      TreeLookSettings t = state.getLookSettings();
      DrawColor bgcolor = DrawColor.create(t.getBackgr(), null);
      int h = s.getH();
      int w = s.getW();
      Rect area = Rect.create(0, 0, w, h);
      cmds = cmds.add(SSDrawCmd.mkBgRect(area, bgcolor));
      return cmds;
    }

    static private bool isToogable(TreeNode n)
    {
      TreeChildren c = n.getChildren();
      bool r;
      // Collapsed and expanded nodes get a toggle and leaves do not. An unknown children kind
      // throws.
      if (c.isNone()) {
        r = false;
      }  else if (c.isCollapsed() || c.isChildren()) {
        r = true;
      }  else {
        throw Err.errM(c);
      }
      return r;
    }

    static private bool isExpanded(TreeNode n)
    {
      TreeChildren c = n.getChildren();
      bool r;
      // Leaves count as expanded; only a collapsed node is not.
      if (c.isNone() || c.isChildren()) {
        r = true;
      }  else if (c.isCollapsed()) {
        r = false;
      }  else {
        throw Err.errM(c);
      }
      return r;
    }

    private SSDrawCmds drawArtificalRoot(TreeState state, Point loc, SSDrawCmds cmds)
    {
      TreeLookSettings laf = state.getLookSettings();
      // Sizes the placeholder to the width the text artificalRoot would take. It then draws a
      // selection rectangle and an outline whose color has every channel at 255 at the start
      // position. The text itself is not drawn.
      int length = RealToInt.doit(LengthHelperFunc.getTextWidth("artificalRoot", laf.getFont(), this.fontMS, this.screenResolution));
      int asc = 255;
      DrawColor outline = DrawColor.create(RGBAColor.create(asc, asc, asc, asc), null);
      cmds = this.drawSelected(loc, laf.getSelectionColor(), length, laf.getFont(), cmds);
      cmds = this.drawFocus(loc, length, cmds, outline, laf.getFont());
      return cmds;
    }
  }
}
