/*
 * Turns a ListState into drawing commands: one background rectangle for the whole area, then
 * commands for each visible row. Each row is either built here or produced by a supplied renderer
 * and shifted to the row's position. Rows have a fixed height derived from font, resolution and
 * icon size. Layout starts at the negated viewport location, so scrolling moves the content up and
 * left. SSDrawCmds is extended by reassigning what each add returns, and the order of adds is the
 * order of the returned commands, with the background first.
 */
namespace seeshell.list.impl {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using seeshell;
    using seeshell.list;
    using seeshell.list.intf;
    using seeshell.intf;
    using seeshell.list.intf.types;
    using seeshell.helpers;
    using seeshell.types;
    using ocean.common;
    
    /// <summary>
    /// Has no fields; drawing goes through the static draw entry point.
    /// </summary>
    public class ListRendererFunc {
        
        /// <summary>
        /// The row height is computed once and shared by every row, and the area background is
        /// added before any row commands.
        /// </summary>
        public static SSDrawCmds draw(ListState newState, FontMSFunc fonts, RendererIntfFunc rendererOrNull) {
            SSDrawCmds cmds = SSDrawCmds.EMPTY;
            ListLookSettings laf = newState.getLookSettings();
            int elem_height = GeomHelperFunc.getElemHeight(laf.getFont(), fonts, laf.getResolution(), laf.getIconDim());
            cmds = drawListArea(newState, cmds);
            cmds = drawListContent(newState, elem_height, fonts, rendererOrNull, cmds);
            return cmds;
        }
        
        /// <summary>
        /// Walks the items from the top, skipping rows that end above the viewport and stopping
        /// once the next row starts below its bottom. For example, with viewport y 50 and row
        /// height 20, rows 0 and 1 end at -30 and -10 and are skipped, while row 2 spans -10 to 10
        /// and is drawn.
        /// </summary>
        private static SSDrawCmds drawListContent(ListState newState, int elem_height, FontMSFunc fonts, RendererIntfFunc rendererOrNull, SSDrawCmds cmds) {
            ListContent content = newState.getContent();
            ListItems items = content.getItems();
            int focIdx = content.getFocusedItem();
            ListSelection sel = content.getSelection();
            bool focState = false;
            bool selState = false;
            Point p = newState.getViewportLoc();
            p = p.setX(-p.getX());
            p = p.setY(-p.getY());
            bool customRendering = false;
            RendererIntfFunc r = rendererOrNull;
            if (r != null) {
                customRendering = true;
            }
            for (int i = 0; i < items.size(); i++) {
                if ((p.getY() + elem_height) >= 0) {
                    ListItem item = items.get(i);
                    // Focus and selection are matched by item.getIndex(), not by loop position,
                    // and both flags are reset at the end of every iteration.
                    if (focIdx == item.getIndex()) {
                        focState = true;
                    }
                    if (isSelected(sel, item.getIndex())) {
                        selState = true;
                    }
                    // A custom renderer gets the viewport width and row height as the cell size,
                    // and translateCellDrawCmds then shifts its commands to this row.
                    if (customRendering) {
                        SSDrawCmds drawCmds = r.render(item, selState, newState.getHasFocus(), focState, Size.create(newState.getViewportSize().getW(), elem_height), newState.getLookSettings());
                        cmds = translateCellDrawCmds(p, drawCmds, newState.getLookSettings(), cmds);
                    }
                    else {
                        cmds = drawItem(item, elem_height, newState.getViewportSize().getW(), newState.getSize().getW(), p, focState, newState.getEnabled(), selState, newState.getHasFocus(), newState.getLookSettings(), fonts, newState.getIcons(), cmds);
                    }
                }
                p = p.setY(p.getY() + elem_height);
                if (p.getY() > newState.getViewportSize().getH()) {
                    break;
                }
                selState = false;
                focState = false;
            }
            return cmds;
        }
        
        /// <summary>
        /// Shifts text, line and image commands only vertically, by p.y, and keeps their x values
        /// as given. For example, text at y 15 in a row at p.y 40 ends up at 55. A background rect
        /// instead gets both x and y replaced by p, so its own position is discarded. Any other
        /// command kind throws.
        /// </summary>
        private static SSDrawCmds translateCellDrawCmds(Point p, SSDrawCmds cellDrawCmds, ListLookSettings ui, SSDrawCmds cmds) {
            for (int i = 0; i < cellDrawCmds.size(); i++) {
                SSDrawCmd cmd = cellDrawCmds.get(i);
                if (cmd.isBgRect()) {
                    DrawBgRect bg = cmd.asBgRect();
                    Rect rect = bg.getRect();
                    rect = rect.setY(p.getY()).setX(p.getX());
                    cmds = cmds.add(SSDrawCmd.mkBgRect(rect, bg.getBgColor()));
                }
                else {
                    if (cmd.isText()) {
                        DrawText txt = cmd.asText();
                        int x = txt.getX();
                        int y = (txt.getY() + p.getY());
                        cmds = cmds.add(SSDrawCmd.mkText(x, y, txt.getText(), txt.getFont(), txt.getLetterwise()));
                    }
                    else {
                        if (cmd.isLine()) {
                            DrawLine l = cmd.asLine();
                            int x1 = l.getX1();
                            int x2 = l.getX2();
                            int y1 = (l.getY1() + p.getY());
                            int y2 = (l.getY2() + p.getY());
                            cmds = cmds.add(SSDrawCmd.mkLine(x1, y1, x2, y2, l.getLineStyle(), l.getThickness(), l.getColor()));
                        }
                        else {
                            if (cmd.isImage()) {
                                DrawImage img = cmd.asImage();
                                int x = img.getX();
                                int y = (img.getY() + p.getY());
                                cmds = cmds.add(SSDrawCmd.mkImage(x, y, img.getVisualHeight(), img.getVisualWidth(), img.getImage()));
                            }
                            else {
                                throw Err.errM(cmd);
                            }
                        }
                    }
                }
            }
            return cmds;
        }
        
        /// <summary>
        /// Builds one default row in this order: icon, selection background, dotted focus outline,
        /// then the text label. The row spans the wider of the viewport and list widths. When the
        /// icon id resolves to an icon, the later parts start after the icon width plus two border
        /// thicknesses; for example, icon 16 and thick 1 shift x by 18.
        /// </summary>
        private static SSDrawCmds drawItem(ListItem item, int elem_height, int viewWidth, int listWidth, Point p, bool hasFocus, bool enabled, bool isSelected, bool listFocused, ListLookSettings laf, FontMSFunc fonts, Icons icons, SSDrawCmds cmds) {
            SSFont txtFont = laf.getFont();
            ListItemView wholeCell = item.getView();
            int thick = laf.getBorderThickness();
            int icon_dim = laf.getIconDim();
            int x1 = p.getX();
            int y1 = p.getY();
            int used_width = listWidth;
            if (used_width < viewWidth) {
                used_width = viewWidth;
            }
            int used_height = elem_height;
            DrawColor cFocus = DrawColor.create(laf.getFocusColor(), null);
            string iconResId = wholeCell.tryGetIcon();
            if (iconResId != null) {
                int y = y1;
                // Centres the icon vertically only when the row is taller than the icon. For
                // example, row 24 and icon 16 give y1 + 12 - 8 = y1 + 4.
                if (elem_height > icon_dim) {
                    y = y1 + (elem_height / 2) - (icon_dim / 2);
                }
                Icon icon = icons.tryGet(iconResId);
                if (icon != null) {
                    Image imageIcon = icon.getImage();
                    DrawImage img = DrawImage.create(x1, y, icon_dim, icon_dim, imageIcon);
                    cmds = cmds.add(SSDrawCmd.createImage(img));
                    x1 = (x1 + icon_dim + (2 * thick));
                }
            }
            // Selection also changes the text colour and the base of the focus outline colour. A
            // list without focus uses its unfocused selection colour for the background.
            if (isSelected) {
                RGBAColor cSel = laf.getSelColor();
                if (!listFocused) {
                    cSel = laf.getUnfocusedSelColor();
                }
                Rect rect = Rect.create(x1, y1, used_width, elem_height);
                DrawColor dc = DrawColor.create(cSel, null);
                txtFont = txtFont.setColor(laf.getSelTextColor());
                cFocus = cFocus.setBase(laf.getFocusSelColor());
                cmds = cmds.add(SSDrawCmd.mkBgRect(rect, dc));
            }
            // Drawn only for the focused row while the list has focus. Four dotted lines trace the
            // row, inset by the line thickness on the right and bottom edges.
            if (hasFocus) {
                if (listFocused) {
                    LineStyle dotted = LineStyle.createDotted();
                    cmds = cmds.add(SSDrawCmd.mkLine(x1, y1, x1, ((y1 + used_height) - thick), dotted, thick, cFocus));
                    cmds = cmds.add(SSDrawCmd.mkLine(x1, ((y1 + used_height) - thick), ((x1 + used_width) - thick), ((y1 + used_height) - thick), dotted, thick, cFocus));
                    cmds = cmds.add(SSDrawCmd.mkLine(((x1 + used_width) - thick), ((y1 + used_height) - thick), ((x1 + used_width) - thick), y1, dotted, thick, cFocus));
                    cmds = cmds.add(SSDrawCmd.mkLine(((x1 + used_width) - thick), y1, x1, y1, dotted, thick, cFocus));
                }
            }
            // Baseline offset from the row bottom: 20% of the scaled font size, converted by
            // Utilities.doubleToInt, plus getFontDesc's value. For example, a scaled size of 20
            // and a getFontDesc of 4 give 4 + 4 = 8.
            int textOffset = Utilities.doubleToInt(LengthHelperFunc.getScaledFontSize(txtFont.getFontSize(), laf.getResolution()) * 0.2) + LengthHelperFunc.getFontDesc(txtFont, fonts, laf.getResolution());
            // Comes after the selection colour was set, so disabled text colour wins over selected
            // text colour.
            if (!enabled) {
                txtFont = txtFont.setColor(laf.getDisabledTextColor());
            }
            cmds = cmds.add(SSDrawCmd.mkText((x1 + laf.getLabelXOffset()), ((y1 + elem_height) - textOffset), item.getText(), txtFont, false));
            return cmds;
        }
        
        /// <summary>
        /// Linear membership test over the selection entries.
        /// </summary>
        private static bool isSelected(ListSelection sel, int idx) {
            for (int i = 0; i < sel.size(); i++) {
                int selIdx = sel.get(i);
                if (selIdx == idx) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Covers the viewport plus the border on both sides. For example, a 200x100 viewport with
        /// border 2 gives a 204x104 rect at 0,0. The enabled flag picks the normal or the disabled
        /// background colour.
        /// </summary>
        private static SSDrawCmds drawListArea(ListState newState, SSDrawCmds cmds) {
            Size vSize = newState.getViewportSize();
            ListLookSettings laf = newState.getLookSettings();
            int totalWidth = vSize.getW() + (2 * laf.getBorderThickness());
            int totalHeight = vSize.getH() + (2 * laf.getBorderThickness());
            Rect rectangle = Rect.create(0, 0, totalWidth, totalHeight);
            DrawColor dColor;
            if (newState.getEnabled()) {
                dColor = DrawColor.create(newState.getLookSettings().getBgColor(), null);
            }
            else {
                dColor = DrawColor.create(newState.getLookSettings().getDisabledBgColor(), null);
            }
            cmds = cmds.add(SSDrawCmd.mkBgRect(rectangle, dColor));
            return cmds;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
