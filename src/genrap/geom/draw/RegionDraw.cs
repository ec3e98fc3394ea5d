/*
 * Turns one laid-out page (an optional header, an optional footer and a content region tree) into
 * draw commands in three passes: backgrounds, then content tokens, then borders, signs and charts.
 * drawPage runs the three passes in that order into one DrawingAccumulator, so later passes paint
 * over earlier ones; the other static entry points run a single pass into an accumulator the
 * caller supplies. Within each pass the header and footer are drawn first, then the main content.
 * Before each part, the greyed-out flag in DrawUtils and the show-signs/fake-borders parameters
 * are reset for that part, according to the DisplayMode. Some commands go straight to DrawUtils,
 * while token backgrounds, grid column signs and styled border lines are queued in accDrawCmds.
 * The queue is replayed at the end of the pass, so those commands follow everything else drawn in
 * that pass.
 */
using System;
using genrap.geom.barcode;
using genrap.geom.chart.draw;
using genrap.geom.common;
using genrap.geom.draw_utils;
using genrap.geom.geom_doc;
using genrap.geom.impltypes;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
using static genrap.geom.rdom.intf.RDOM;
using genrap.renderschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using Color = genrap.reportschema.@base.Color;
using Rect = genrap.geom.geom_doc.Rect;
using LineStyle = genrap.renderschema.LineStyle;
using RSWallpaper = genrap.geom.geom_doc.RSWallpaper;

namespace genrap.geom.draw
{
    /// <summary>
    /// Holds per-pass mutable state: the current parameters, the queue of deferred commands, and
    /// the DrawUtils whose greyed-out flag several methods save, change and restore around
    /// recursive calls.
    /// </summary>
    public class RegionDraw
    {
        private const bool DEBUG_REGIONS = false;

        /// <summary>
        /// Replaces every colour that goes through color() while DrawUtils is in greyed-out mode.
        /// </summary>
        private const string INACTIVE_FG_COLOR = "#AAAAAA";
        /// <summary>
        /// Grey used for the dashed header/footer surrounder and for fake borders drawn where a
        /// border style is none.
        /// </summary>
        private const string LINE_COLOR = "#c0c0c0";
        private static readonly long LINE_THICKNESS = LengthHelper.calcLogPx(LengthHelper.createPx(1));
        private static readonly LineStyle LINE_STYLE = LineStyle.createSolid();

        /// <summary>
        /// Dashed style for the rectangle drawn around the header and footer areas in header/footer
        /// display mode.
        /// </summary>
        private static readonly LineStyle HEADRES_SURROUNDER_LINE = LineStyle.createDashed();
        private static readonly long HEADRES_SURROUNDER_THICKNESS = LINE_THICKNESS;

        private static readonly Color HEADRES_SURROUNDER_COLOR = Color.createColor(LINE_COLOR);

        /// <summary>
        /// Receives every draw command and owns the greyed-out flag that the per-section and
        /// per-element logic toggles.
        /// </summary>
        private readonly DrawUtils utils;

        /// <summary>
        /// The parameters as passed in; updateShowSpecialSigns always starts from these so that
        /// switching between header/footer and content never inherits flags switched off for the
        /// other part.
        /// </summary>
        private readonly DrawParams initParams;
        /// <summary>
        /// Current parameters for the part of the page being drawn; reassigned by each pass before
        /// the header/footer part and again before the content part.
        /// </summary>
        private DrawParams @params;

        /// <summary>
        /// Queue of deferred commands; add returns a new collection that is assigned back, and
        /// addAcumulate replays and clears it at the end of each pass.
        /// </summary>
        private DrawCmds accDrawCmds;

        private RegionDraw(DrawParams initParams, DrawingAccumulator acc)
        {
            this.initParams = this.@params = initParams;
            utils = new DrawUtils(acc, this.@params.getShowSpecialSigns());
            accDrawCmds = DrawCmds.EMPTY;
        }

        /// <summary>
        /// The pass order matters: backgrounds first so that text and borders are drawn on top of
        /// fills, and borders last so that lines stay visible over token content.
        /// </summary>
        public static DrawCmds drawPage(LDOM.LPageObj pageObj, DrawParams @params)
        {
            // The accumulator is created and disposed here; dispose yields the collected commands
            // returned to the caller.
            DrawingAccumulator accum = new DrawingAccumulator();
            RegionDraw rd = new RegionDraw(@params, accum);
            rd.doDrawBackgrounds(pageObj);
            rd.doDrawPageNoBg(pageObj);
            rd.doDrawPageBorders(pageObj);
            return accum.dispose();
        }

        /// <summary>
        /// Builds its own parameters from the mode alone, passing false for both flags, instead of
        /// taking caller parameters like the other single-pass entry points.
        /// </summary>
        public static void drawBackgrounds(LDOM.LPageObj pageObj, DisplayMode mode, DrawingAccumulator acc)
        {
            DrawParams @params = DrawParams.create(false, false, mode);
            RegionDraw rd = new RegionDraw(@params, acc);
            rd.doDrawBackgrounds(pageObj);
        }

        /// <summary>
        /// Single content pass into the caller's accumulator, letting the caller interleave other
        /// drawing between the passes.
        /// </summary>
        public static void drawPageNoBg(LDOM.LPageObj pageObj, DrawParams @params, DrawingAccumulator acc)
        {
            RegionDraw rd = new RegionDraw(@params, acc);
            rd.doDrawPageNoBg(pageObj);
        }

        /// <summary>
        /// Single border pass into the caller's accumulator; like the other passes it flushes its
        /// own deferred queue before returning.
        /// </summary>
        public static void drawPageBorders(LDOM.LPageObj pageObj, DrawParams @params, DrawingAccumulator acc)
        {
            RegionDraw rd = new RegionDraw(@params, acc);
            rd.doDrawPageBorders(pageObj);
        }

        /// <summary>
        /// Only in header/footer mode draws a dashed grey rectangle around each present header and
        /// footer; main content and document modes draw nothing here, and any other mode throws.
        /// </summary>
        private void drawHeadersSurrounder(LDOM.LPageObj pageObj)
        {
            RegionDraw a = this;
            DisplayMode mode = this.@params.getMode();

            if (mode.isHeaderFooter())
            {
                ContentRgn contentRgn = pageObj.getContent().getRgn();

                LDOM.ContentRegion ch = pageObj.tryGetHeader();
                if (ch != null)
                {
                    // The header box runs from the header's top down to the content's top rather
                    // than using the header's own height; with the header at y 0 and the content
                    // at y 1200 the box is 1200 high.
                    ContentRgn chRgn = ch.getRgn();
                    a.drawSurrounder(chRgn.getX(), chRgn.getY(), chRgn.getW(),
                        contentRgn.getY() - chRgn.getY());
                }

                LDOM.ContentRegion cf = pageObj.tryGetFooter();
                if (cf != null)
                {
                    // The footer box uses the footer region's own rectangle as it is.
                    ContentRgn cfRgn = cf.getRgn();
                    a.drawSurrounder(cfRgn.getX(), cfRgn.getY(), cfRgn.getW(), cfRgn.getH());
                }
            }
            else if (!mode.isMainContent() && !mode.isDocument())
            {
                throw Err.errM(mode);
            }
        }

        /// <summary>
        /// Background pass; header and footer are drawn with header/footer settings, then the
        /// content with content settings, and queued token backgrounds are flushed last.
        /// </summary>
        private void doDrawBackgrounds(LDOM.LPageObj pageObj)
        {
            RegionDraw a = this;
            utils.setDrawInactive(a.shouldDrawInactive(true));
            @params = a.updateShowSpecialSigns(true);
            a.drawBackgrounds(tryGetRegion(pageObj.tryGetHeader()));
            a.drawBackgrounds(tryGetRegion(pageObj.tryGetFooter()));
            // Drawn after the header and footer fills so the dashed box stays visible over them,
            // and before the content fills.
            a.drawHeadersSurrounder(pageObj);
            utils.setDrawInactive(a.shouldDrawInactive(false));
            @params = a.updateShowSpecialSigns(false);
            // The content region always exists, so unlike header and footer it needs no null
            // check.
            a.drawBackgrounds(pageObj.getContent().getRegion());
            a.addAcumulate();
        }

        /// <summary>
        /// Header and footer are optional; returning null lets the recursive drawing methods treat
        /// a missing part as nothing to draw.
        /// </summary>
        private static Region tryGetRegion(LDOM.ContentRegion regionOrNull)
        {
            return regionOrNull != null ? regionOrNull.getRegion() : null;
        }

        /// <summary>
        /// Converts the geometry rect to a render rect and strokes it directly through DrawUtils
        /// with the dashed surrounder style.
        /// </summary>
        private void drawSurrounder(long x1, long y1, long w, long h)
        {
            RegionDraw a = this;
            a.utils.drawRect(a.conv(Rect.create(x1, y1, w, h)), HEADRES_SURROUNDER_LINE,
                HEADRES_SURROUNDER_THICKNESS, HEADRES_SURROUNDER_COLOR);
        }

        /// <summary>
        /// Content pass; each tree starts with isHidden false, and hidden elements are detected
        /// while recursing down.
        /// </summary>
        private void doDrawPageNoBg(LDOM.LPageObj pageObj)
        {
            RegionDraw a = this;
            utils.setDrawInactive(a.shouldDrawInactive(true));
            @params = a.updateShowSpecialSigns(true);
            a.drawRegion(tryGetRegion(pageObj.tryGetHeader()), false);
            a.drawRegion(tryGetRegion(pageObj.tryGetFooter()), false);
            utils.setDrawInactive(a.shouldDrawInactive(false));
            @params = a.updateShowSpecialSigns(false);
            a.drawRegion(pageObj.getContent().getRegion(), false);
            a.addAcumulate();
        }

        /// <summary>
        /// Border pass; lines, element signs, grid column signs and charts are produced by
        /// drawLines for each part.
        /// </summary>
        private void doDrawPageBorders(LDOM.LPageObj pageObj)
        {
            RegionDraw a = this;
            utils.setDrawInactive(a.shouldDrawInactive(true));
            @params = a.updateShowSpecialSigns(true);
            a.drawLines(tryGetRegion(pageObj.tryGetHeader()), false);
            a.drawLines(tryGetRegion(pageObj.tryGetFooter()), false);
            utils.setDrawInactive(a.shouldDrawInactive(false));
            @params = a.updateShowSpecialSigns(false);
            a.drawLines(pageObj.getContent().getRegion(), false);
            a.addAcumulate();
        }

        /// <summary>
        /// Replays the queued commands into DrawUtils in the order they were queued, then empties
        /// the queue so the next pass starts fresh.
        /// </summary>
        private void addAcumulate()
        {
            DrawCmds cmds = accDrawCmds;
            for (int i = 0; i < cmds.size(); i++)
            {
                utils.drawCmd(cmds.get(i));
            }

            accDrawCmds = DrawCmds.EMPTY;
        }

        /// <summary>
        /// Decides whether the current part is greyed out: in header/footer mode the content is
        /// greyed (the XOR with true inverts the flag), in main content mode the header and footer
        /// are greyed, and in document mode nothing is. Any other mode throws.
        /// </summary>
        private bool shouldDrawInactive(bool drawingHeaderFooter)
        {
            var invert = true;
            DisplayMode mode = this.@params.getMode();
            bool b;

            if (mode.isHeaderFooter())
            {
                // With invert true this is the negation: drawingHeaderFooter true gives false,
                // false gives true.
                b = drawingHeaderFooter ^ invert;
            }
            else if (mode.isMainContent())
            {
                b = drawingHeaderFooter;
            }
            else if (mode.isDocument())
            {
                b = false;
            }
            else
            {
                throw Err.errM(mode);
            }

            return b;
        }

        /// <summary>
        /// Returns parameters derived from initParams: the part that is not being edited gets
        /// special signs and fake borders switched off, while document mode keeps both as passed.
        /// Modes other than the three known ones throw.
        /// </summary>
        private DrawParams updateShowSpecialSigns(bool drawingHeaderFooter)
        {
            DisplayMode mode = initParams.getMode();
            DrawParams @params = initParams;

            if (mode.isHeaderFooter())
            {
                // In header/footer mode the content part is the one losing signs and fake borders.
                if (!drawingHeaderFooter)
                {
                    @params = @params.setShowSpecialSigns(false);
                    @params = @params.setShowFakeBorders(false);
                }
            }
            else
            {
                if (mode.isMainContent())
                {
                    // In main content mode the header and footer lose signs and fake borders.
                    if (drawingHeaderFooter)
                    {
                        @params = @params.setShowSpecialSigns(false);
                        @params = @params.setShowFakeBorders(false);
                    }
                }
                else if (!mode.isDocument())
                {
                    throw Err.errM(mode);
                }
            }

            return @params;
        }

        /// <summary>
        /// Sends a command straight to DrawUtils, bypassing the deferred queue.
        /// </summary>
        private void drawCmd(DrawCmd drawCmd)
        {
            utils.drawCmd(drawCmd);
        }

        /// <summary>
        /// Queues a command for the end of the current pass.
        /// </summary>
        private void acumulateDrawCmd(DrawCmd drawCmd)
        {
            accDrawCmds = accDrawCmds.add(drawCmd);
        }

        /// <summary>
        /// Walks the region tree depth first. A token leaf gets its background and ends the
        /// recursion; any other region first fills its own background and then recurses, so
        /// children paint over parents. Variants other than table, grid, grid cell, table cell and
        /// paragraph draw no own fill but still recurse into their children.
        /// </summary>
        private void drawBackgrounds(Region regionOrNull)
        {
            RegionDraw a = this;
            if (regionOrNull == null)
            {
                return;
            }

            LDOM.RegionVariant rv = regionOrNull.asVariant();
            if (rv.isLToken())
            {
                a.drawLTokenBackground(rv.asLToken());
            }
            else
            {
                if (rv.isTable())
                {
                    TableRegion t = rv.asTable();
                    a.drawRegionBackground(t.getRegion(), t.getBgStyle());
                }
                else if (rv.isGrid())
                {
                    GridRegion g = rv.asGrid();
                    a.drawRegionBackground(g.getRegion(), g.getBgStyle());
                }
                else if (rv.isGCell())
                {
                    GCellRegion gc = rv.asGCell();
                    a.drawRegionBackground(gc.getRegion(), gc.getBgStyle());
                }
                else if (rv.isTCell())
                {
                    TCellRegion tc = rv.asTCell();
                    a.drawRegionBackground(tc.getRegion(), tc.getBgStyle());
                }
                else if (rv.isPar())
                {
                    ParRegion pr = rv.asPar();
                    a.drawRegionBackground(pr.getRegion(), pr.getBgStyle());
                }

                // Children may be null; the null guard at the top of this method skips them.
                for (int i = 0, size = regionOrNull.size(); i < size; i++)
                {
                    a.drawBackgrounds(regionOrNull.tryGetChild(i));
                }
            }
        }

        /// <summary>
        /// Skips regions with zero or negative width or height. Otherwise it dispatches on the
        /// background kind; a kind other than solid, gradient or image throws.
        /// </summary>
        private void drawRegionBackground(Region region, GeomBackgroundStyle bgStyle)
        {
            RegionDraw a = this;
            Rect rect = region.getRect();
            if (rect.getW() > 0 && rect.getH() > 0)
            {
                if (bgStyle.isSolidFill())
                {
                    a.drawSolidFillBackground(region, bgStyle.asSolidFill());
                }
                else if (bgStyle.isGradientFill())
                {
                    a.drawGradientFillBackground(region, bgStyle.asGradientFill());
                }
                else if (bgStyle.isImageBackground())
                {
                    RSWallpaper wallpaper = bgStyle.asImageBackground();
                    a.drawWallpaper(region, wallpaper.getImage(), wallpaper.getRegions());
                }
                else
                {
                    throw Err.errM(bgStyle);
                }
            }
        }

        /// <summary>
        /// Draws the same image once for every entry in the image region list, so an empty list
        /// draws nothing. Each entry's x, y, w and h are converted as they are into a render rect;
        /// the region's own rect is not added to them.
        /// </summary>
        private void drawWallpaper(Region region, RSImage image, ImageRgns rgns)
        {
            RegionDraw a = this;
            for (int i = 0; i < rgns.size(); i++)
            {
                ImageRgn rgn = rgns.get(i);
                a.drawUtilImage(a.conv(Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH())), image);
            }
        }

        /// <summary>
        /// Passes the image's pixel size and data along with the target rect, leaving scaling to
        /// DrawUtils.
        /// </summary>
        private void drawUtilImage(genrap.renderschema.Rect rect, RSImage image)
        {
            utils.drawImage(rect, image.getWidth(), image.getHeigth(), image.getData());
        }

        /// <summary>
        /// The gradient is created over the region's whole converted rect, so its colour run spans
        /// the full region.
        /// </summary>
        private void drawGradientFillBackground(Region region, genrap.reportschema.document.Gradient gradient)
        {
            RegionDraw a = this;
            genrap.renderschema.Rect rect = a.conv(region.getRect());
            genrap.renderschema.Gradient g =
                genrap.renderschema.Gradient.create(gradient.getColor1(), gradient.getColor2(), rect);
            a.utils.drawBgFillRect(rect, FillColor.createGradient(g));
        }

        /// <summary>
        /// A transparent colour draws nothing; a plain colour fills the region rect directly; any
        /// other colour kind throws.
        /// </summary>
        private void drawSolidFillBackground(Region region, Color clr)
        {
            RegionDraw a = this;
            if (clr.isTransparent())
            {
            }
            else if (clr.isColor())
            {
                a.utils.drawBg(a.conv(region.getRect()), clr.asColor());
            }
            else
            {
                throw Err.errM(clr);
            }
        }

        /// <summary>
        /// Finds the grid schema cell behind a layout grid cell. Detail rows read the column's
        /// detail cell; header, footer, page header and page footer rows read the optional header
        /// object, which is passed to Err.errN before use, then index its cells by column. Any
        /// other row kind throws.
        /// </summary>
        private RSCell getRSCell(GCellRegion cell)
        {
            GCellRgn rgn = cell.getRgn();
            RSIterEdge row = rgn.getRow();
            int col = rgn.getCol();

            RSGrid g = cell.getParent().getNode().getRS();
            RSCell result;

            if (row.isDetail())
            {
                result = g.getColumns().get(col).getDetail();
            }
            else if (row.isHeader())
            {
                RSGridHeader h = g.tryGetNormalHeader();
                Err.errN(h);
                result = h.getCells().get(col);
            }
            else if (row.isFooter())
            {
                RSGridHeader f = g.tryGetNormalFooter();
                Err.errN(f);
                result = f.getCells().get(col);
            }
            else if (row.isPageHeader())
            {
                RSGridPageHeader h = g.tryGetPageHeader();
                Err.errN(h);
                result = h.getHeader().getCells().get(col);
            }
            else if (row.isPageFooter())
            {
                RSGridPageHeader h = g.tryGetPageFooter();
                Err.errN(h);
                result = h.getHeader().getCells().get(col);
            }
            else
            {
                throw GeomErr.err();
            }

            return result;
        }

        /// <summary>
        /// Draws a token's background only when it has a background colour. Paragraph ends, line
        /// breaks, anchors, page breaks and empty-content tokens are filled only while special
        /// signs are shown; tabs, text and paragraph-break symbols are always filled. Images get no
        /// fill. Barcodes draw their background directly through BarcodeDraw, and unknown pointer
        /// kinds throw.
        /// </summary>
        private void drawLTokenBackground(LDOM.LTokenObj tt)
        {
            RegionDraw a = this;
            Rect rect = tt.getRect();
            LToken t = tt.getToken();

            string bgColor = t.tryGetBgColor();
            if (bgColor != null)
            {
                bool showSpecialSigns = this.@params.getShowSpecialSigns();
                TokenPtr tp = t.getPtr();

                if (tp.isParEnd())
                {
                    if (showSpecialSigns)
                    {
                        // Token fills are queued, so they land after all container fills of this
                        // pass instead of being covered by a later parent or sibling fill.
                        a.drawColorBgRect(rect, bgColor);
                    }
                }
                else if (tp.isBr())
                {
                    if (showSpecialSigns)
                    {
                        a.drawColorBgRect(rect, bgColor);
                    }
                }
                else if (tp.isAnchor())
                {
                    if (showSpecialSigns)
                    {
                        a.drawColorBgRect(rect, bgColor);
                    }
                }
                else if (tp.isHTab())
                {
                    a.drawColorBgRect(rect, bgColor);
                }
                else if (tp.isPagebr())
                {
                    if (showSpecialSigns)
                    {
                        a.drawColorBgRect(rect, bgColor);
                    }
                }
                else if (tp.isText())
                {
                    a.drawColorBgRect(rect, bgColor);
                }
                else if (tp.isImage())
                {
                }
                else if (tp.isBarcode())
                {
                    // Unlike the other token kinds, barcode backgrounds go to DrawUtils
                    // immediately and are not queued.
                    BarcodeDraw.drawBarcodeBackground(rect, utils, tp.asBarcode().getRgn(),
                        Color.createColor(bgColor));
                }
                else if (tp.isEmptyContent())
                {
                    if (showSpecialSigns)
                    {
                        a.drawColorBgRect(rect, bgColor);
                    }
                }
                else if (tp.isParBrSym())
                {
                    a.drawColorBgRect(rect, bgColor);
                }
                else
                {
                    throw Err.errM(tp);
                }
            }
        }

        /// <summary>
        /// Wraps the rect and colour string in a background-rect command and queues it; the colour
        /// is used as given, not passed through color().
        /// </summary>
        private void drawColorBgRect(Rect rect, String bgColor)
        {
            RegionDraw a = this;
            a.acumulateDrawCmd(DrawCmd.createBgRect(DrawBgRect.create(a.conv(rect), bgColor)));
        }

        /// <summary>
        /// Content pass recursion. A hidden element greys itself and all its descendants, because
        /// the isHidden flag is passed down. For container regions the previous greyed-out state is
        /// restored after the children, so a hidden subtree does not grey its siblings. For a token
        /// leaf the previous state is not restored here; the enclosing container's call restores it
        /// after its child loop.
        /// </summary>
        private void drawRegion(Region regionOrNull, bool isHidden)
        {
            RegionDraw a = this;
            if (regionOrNull == null)
            {
                return;
            }

            LDOM.RegionVariant variant = regionOrNull.asVariant();
            // Once an ancestor is hidden, descendants stay hidden whatever their own flag says.
            isHidden = isHidden || a.isElemHidden(variant);
            bool prevDrawInactive = utils.getDrawInactive();
            if (isHidden)
            {
                utils.setDrawInactive(true);
            }

            if (variant.isLToken())
            {
                a.drawLToken(variant.asLToken());
            }
            else
            {
                for (int i = 0, size = regionOrNull.size(); i < size; i++)
                {
                    a.drawRegion(regionOrNull.tryGetChild(i), isHidden);
                }

                utils.setDrawInactive(prevDrawInactive);
            }
        }

        /// <summary>
        /// Border pass recursion with the same hidden handling as drawRegion, except that the
        /// previous greyed-out state is restored for every region, leaves included. Token leaves
        /// draw nothing in this pass. Paragraphs, grids and tables draw their borders, with grids
        /// and tables also drawing their before/after signs. Page breaks draw their signs only when
        /// special signs are shown, and charts draw their signs under the same condition but always
        /// draw the chart itself.
        /// </summary>
        private void drawLines(Region regionOrNull, bool isHidden)
        {
            RegionDraw a = this;
            if (regionOrNull == null)
            {
                return;
            }

            LDOM.RegionVariant variant = regionOrNull.asVariant();
            isHidden = isHidden || a.isElemHidden(variant);
            bool prevDrawInactive = utils.getDrawInactive();
            if (isHidden)
            {
                utils.setDrawInactive(true);
            }

            if (!variant.isLToken())
            {
                if (variant.isPar())
                {
                    a.drawParBorders(variant.asPar());
                }
                else if (variant.isGrid())
                {
                    GridRegion gr = variant.asGrid();
                    a.drawGridBorders(gr);
                    a.drawBeforeElemSign(gr);
                    a.drawAfterElemSign(gr);
                    // Grid column markers appear only when fake borders are enabled for the
                    // current part.
                    if (this.@params.getShowFakeBorders())
                    {
                        a.drawGridColSigns(gr);
                    }
                }
                else if (variant.isTable())
                {
                    TableRegion tr = variant.asTable();
                    a.drawTableBorders(tr);
                    a.drawBeforeElemSign(tr);
                    a.drawAfterElemSign(tr);
                }
                else if (variant.isPageBr())
                {
                    if (this.@params.getShowSpecialSigns())
                    {
                        a.drawPageBrSign(variant.asPageBr());
                        a.drawAfterElemSign(variant.asPageBr());
                    }
                }
                else if (variant.isChart())
                {
                    ChartRegion chart = variant.asChart();
                    if (this.@params.getShowSpecialSigns())
                    {
                        a.drawBeforeElemSign(chart);
                        a.drawAfterElemSign(chart);
                    }

                    // The chart is drawn directly by VChartDraw with the shared DrawUtils, so it
                    // follows the current greyed-out state.
                    VChartDraw.drawVChart(variant.asChart().getVChartRgn(), utils);
                }

                // Children are walked after the parent's own borders, so nested elements draw
                // their lines on top of the container's.
                for (int i = 0, size = regionOrNull.size(); i < size; i++)
                {
                    a.drawLines(regionOrNull.tryGetChild(i), isHidden);
                }
            }

            utils.setDrawInactive(prevDrawInactive);
        }

        /// <summary>
        /// Chart signs are read straight from the chart region; a null sign is skipped by
        /// drawSpecialSign.
        /// </summary>
        private void drawBeforeElemSign(ChartRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getBeforeElemSign());
        }

        private void drawAfterElemSign(ChartRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getAfterElemSign());
        }

        /// <summary>
        /// Reads the hidden flag for paragraphs, grids, tables, page breaks and charts; the chart
        /// flag comes from the region itself, the others from their rgn. Tokens and every other
        /// variant count as not hidden.
        /// </summary>
        private bool isElemHidden(LDOM.RegionVariant variant)
        {
            bool result;

            if (variant.isPar())
            {
                result = variant.asPar().getRgn().getIsHidden();
            }
            else if (variant.isGrid())
            {
                result = variant.asGrid().getRgn().getIsHidden();
            }
            else if (variant.isTable())
            {
                result = variant.asTable().getRgn().getIsHidden();
            }
            else if (variant.isPageBr())
            {
                result = variant.asPageBr().getRgn().getIsHidden();
            }
            else if (variant.isChart())
            {
                result = variant.asChart().getIsHidden();
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The page-break sign rect is relative to the page-break region's rect and is shifted onto
        /// it by drawSpecialSign.
        /// </summary>
        private void drawPageBrSign(LDOM.PageBrRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().getPageBrSign());
        }

        /// <summary>
        /// Column sign rects are stored relative to the grid; each is moved by the grid's origin.
        /// For example a grid at (1000, 2000) and a sign at (50, 0, 30, 40) give (1050, 2000, 30,
        /// 40).
        /// </summary>
        private void drawGridColSigns(GridRegion region)
        {
            RegionDraw a = this;
            Rect regionRect = region.getRect();
            GridColSigns sign = region.getRgn().getGridColSigns();
            for (int i = 0; i < sign.size(); i++)
            {
                GridColSign signRgn = sign.get(i);
                a.drawGridColSign(shiftRect(signRgn.getRect(), regionRect));
            }
        }

        /// <summary>
        /// Queues a green fill and a black 1 pt outline for one column marker; both colours are
        /// fixed strings that do not pass through color(), so greyed-out mode does not change them.
        /// </summary>
        private void drawGridColSign(Rect rect)
        {
            RegionDraw a = this;
            LineStyle lineStyle = LineStyle.createSolid();
            long thick = LengthHelper.calcLogPx(LengthHelper.createPt(1));
            a.acumulateDrawCmd(DrawCmd.createBgRect(DrawBgRect.create(a.conv(rect), "#00ff00")));
            a.drawColSignRect(a.conv(rect), lineStyle, thick, "#000000");
        }

        /// <summary>
        /// Queues the four edges of the rect as separate lines: top, bottom, left, right.
        /// </summary>
        private void drawColSignRect(genrap.renderschema.Rect rect, LineStyle style, long thickness, String color)
        {
            RegionDraw a = this;
            long x1, y1, x2, y2;
            x1 = rect.getX();
            y1 = rect.getY();
            x2 = x1 + rect.getW();
            y2 = y1 + rect.getH();

            a.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y1, style, thickness, color)));
            a.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y2, x2, y2, style, thickness, color)));
            a.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x1, y2, style, thickness, color)));
            a.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x2, y1, x2, y2, style, thickness, color)));
        }

        private void drawAfterElemSign(TableRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
        }

        private void drawBeforeElemSign(TableRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().tryGetBeforeElemSign());
        }

        private void drawAfterElemSign(GridRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
        }

        private void drawBeforeElemSign(GridRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().tryGetBeforeElemSign());
        }

        private void drawAfterElemSign(PageBrRegion region)
        {
            RegionDraw a = this;
            a.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
        }

        /// <summary>
        /// Sign rects are relative to the element's rect. The sign token is drawn with its own rect
        /// height as the line height, so its baseline is computed as for a one-line token. A null
        /// sign draws nothing.
        /// </summary>
        private void drawSpecialSign(Rect @base, DelimitingSign signOrNull)
        {
            RegionDraw a = this;
            if (signOrNull != null)
            {
                Rect t = shiftRect(signOrNull.getRect(), @base);
                a.drawToken(t, signOrNull.getToken(), t.getH());
            }
        }

        /// <summary>
        /// Builds a small marker at the left edge of the rect, centred vertically, 2 pt wide and 4
        /// pt tall. For example, with 1 pt equal to 10 units, y 100 and h 60, the marker runs from
        /// y 110 to 150. It is filled cyan and outlined dark red directly through DrawUtils.
        /// </summary>
        private void drawAfterTableMarg(Rect rect)
        {
            RegionDraw a = this;
            long thick = LengthHelper.calcLogPx(LengthHelper.createPt(1));
            var clipSize = 4 * thick;
            var clipW = 2 * thick;

            var markRect = Rect.create(rect.getX(), rect.getY() + rect.getH() / 2 - clipSize / 2
                , clipW, clipSize);
            LineStyle lineStyle = LineStyle.createSolid();
            long lineWidth = thick;

            a.utils.drawBg(a.conv(markRect), "#00ffff");
            a.utils.drawRect(a.conv(markRect), lineStyle, lineWidth, Color.createColor("#604040"));
        }

        /// <summary>
        /// Adds the base rect's origin to the rect's origin and keeps the rect's size; width and
        /// height of the base do not matter.
        /// </summary>
        private static Rect shiftRect(Rect rect, Rect @base)
        {
            Rect result = Rect.create(@base.getX() + rect.getX(), @base.getY() + rect.getY(), rect.getW(),
                rect.getH());
            return result;
        }

        /// <summary>
        /// Draws the four paragraph borders using half-thicknesses. When the rgn asks to add border
        /// thickness, the bottom line is raised by the bottom border's full thickness and the sides
        /// are shortened to match, keeping all borders inside the rect. Otherwise the bottom line
        /// sits on the rect's bottom edge. The sides pass prevM 0, so drawVertLine drops their top
        /// trim whenever the side's half-thickness is not negative.
        /// </summary>
        private void drawParBorders(ParRegion region)
        {
            RegionDraw a = this;
            Rect rect = region.getRect();
            RSParBorder pb = region.getNode().getRS().getBorder();
            long topM = a.thicknessM(pb.getTop());
            long bottomM = a.thicknessM(pb.getBottom());
            long leftM = a.thicknessM(pb.getLeft());
            long rightM = a.thicknessM(pb.getRight());
            a.drawTopLine(rect, pb.getTop(), topM, leftM, rightM, false);
            if (region.getRgn().getAddBorderThickness())
            {
                a.drawBottomParLine(rect, pb.getBottom(), bottomM, leftM, rightM, false);
                a.drawLeftParLine(rect, pb.getLeft(), leftM, topM, bottomM, 0, false);
                a.drawRightParLine(rect, pb.getRight(), rightM, topM, bottomM, 0, false);
            }
            else
            {
                a.drawBottomLine(rect, pb.getBottom(), bottomM, false);
                a.drawLeftLine(rect, pb.getLeft(), leftM, topM, bottomM, 0, false);
                a.drawRightLine(rect, pb.getRight(), rightM, topM, bottomM, 0, false);
            }
        }

        /// <summary>
        /// The line height comes from the parent region's rect, which is the height of the line box
        /// holding the token and sets where the text sits vertically.
        /// </summary>
        private void drawLToken(LDOM.LTokenObj tt)
        {
            RegionDraw a = this;
            Rect rect = tt.getRect();
            LToken token = tt.getToken();
            var lineH = tt.getParent().getRegion().getRect().getH();
            a.drawToken(rect, token, lineH);
        }

        /// <summary>
        /// Draws one token in the content pass. Its baseline is the rect top plus the token's base
        /// offset, and a hidden token is greyed and restored at the end. Paragraph ends, line
        /// breaks, page breaks and empty-content tokens draw their display text only when special
        /// signs are shown, and anchors draw their marker under the same condition. Tabs, text and
        /// paragraph-break symbols draw whenever display text exists; images and barcodes always
        /// draw. Unknown pointer kinds throw.
        /// </summary>
        private void drawToken(Rect rect, LToken token, long lineH)
        {
            RegionDraw a = this;
            long textBase = rect.getY() + token.getBase();
            bool oldDrawInactive = utils.getDrawInactive();
            // The saved state is taken before this change, so the restore at the end undoes
            // exactly what happened here.
            if (token.getIsHidden())
            {
                utils.setDrawInactive(true);
            }

            bool showSpecialSigns = this.@params.getShowSpecialSigns();

            var ptr = token.getPtr();
            LText lText = token.tryGetDisplayText();

            if (ptr.isParEnd())
            {
                if (showSpecialSigns && lText != null)
                {
                    a.drawTextToken(lText, textBase, rect, lineH, false);
                }
            }
            else if (ptr.isBr())
            {
                if (showSpecialSigns && lText != null)
                {
                    a.drawTextToken(lText, textBase, rect, lineH, false);
                }
            }
            else if (ptr.isAnchor())
            {
                if (showSpecialSigns)
                {
                    a.drawAnchor(rect);
                }
            }
            else if (ptr.isHTab())
            {
                if (lText != null)
                {
                    a.drawHTabToken(ptr.asHTab(), lText, textBase, rect, lineH, showSpecialSigns);
                }
            }
            else if (ptr.isPagebr())
            {
                if (showSpecialSigns && lText != null)
                {
                    a.drawTextToken(lText, textBase, rect, lineH, false);
                }
            }
            else if (ptr.isText())
            {
                if (lText != null)
                {
                    // Only real text is drawn with isText true; every sign-like token passes
                    // false.
                    a.drawTextToken(lText, textBase, rect, lineH, true);
                }
            }
            else if (ptr.isImage())
            {
                a.drawImage(rect, ptr.asImage());
            }
            else if (ptr.isBarcode())
            {
                // Barcodes get the baseline and line height so BarcodeDraw can place any
                // human-readable text like normal text.
                BarcodeDraw.drawBarcodeRgn(rect, ptr.asBarcode().getRgn(), utils, textBase, lineH);
            }
            else if (ptr.isEmptyContent())
            {
                if (showSpecialSigns && lText != null)
                {
                    a.drawTextToken(lText, textBase, rect, lineH, false);
                }
            }
            else if (ptr.isParBrSym())
            {
                if (lText != null)
                {
                    a.drawTextToken(lText, textBase, rect, lineH, false);
                }
            }
            else
            {
                throw Err.errM(ptr);
            }

            utils.setDrawInactive(oldDrawInactive);
        }

        /// <summary>
        /// Draws the token's image data scaled into the converted token rect, passing the image's
        /// own width and height.
        /// </summary>
        private void drawImage(Rect rect, TokenImagePtr tip)
        {
            RegionDraw a = this;
            a.utils.drawImage(a.conv(rect), tip.getWidth(), tip.getHeight(), tip.getData());
        }

        /// <summary>
        /// Converts the stored text with WeightTextHelper before drawing and passes the token font,
        /// baseline, converted rect and line height through to DrawUtils.
        /// </summary>
        private void drawTextToken(LText text, long textBase, Rect rect, long lineH, bool isText)
        {
            RegionDraw a = this;
            a.utils.drawString(a.getDisplayText(text), text.getFont(), textBase, a.conv(rect), lineH, isText);
        }

        /// <summary>
        /// A transparent font colour draws nothing and a colour kind other than transparent or
        /// plain colour throws. With a plain colour the tab sign is first drawn with its own sign
        /// font and width, but only when special is true; then drawTextSpecial is called for the
        /// tab rect in every plain-colour case.
        /// </summary>
        private void drawHTabToken(TokenHTabPtr ptr, LText text, long textBase, Rect rect, long lineH,
            bool special)
        {
            RegionDraw a = this;
            Color c = text.getFont().getColor();
            if (c.isTransparent())
            {
            }
            else if (c.isColor())
            {
                if (special)
                {
                    var longWidth = ptr.getSignWidth();
                    RSFont sFont = ptr.getSignFont();
                    a.utils.drawColorHTabToken(c.asColor(), longWidth, sFont, a.getDisplayText(text),
                        textBase, a.conv(rect));
                }

                a.utils.drawTextSpecial(a.conv(rect), textBase, lineH, text.getFont());
            }
            else
            {
                throw Err.errM(c);
            }
        }

        /// <summary>
        /// All token text shown on screen goes through this conversion, so text, tabs and sign
        /// tokens share the same display rules.
        /// </summary>
        private String getDisplayText(LText lText)
        {
            var text = lText.getText();
            return WeightTextHelper.getDisplayText(text);
        }

        /// <summary>
        /// Table borders in two loops over the cells: first every horizontal line, then every
        /// vertical line. Each cell draws its top edge, and its bottom edge only when it reaches
        /// the table's last row, so shared edges are drawn once. Each cell draws its left edge, and
        /// its right edge only when it reaches the last column.
        /// </summary>
        private void drawTableBorders(TableRegion region)
        {
            RegionDraw ba = this;
            TableNode node = region.getNode();
            // getLastCol is a column index, compared against col plus colspan minus 1 in
            // isLastCol.
            var lastCols = region.getRgn().getLastCol();
            RSBorderLinesArray horizBorders = node.getRS().getHorizBorders();
            RSBorderLinesArray vertBorders = node.getRS().getVertBorders();
            var lastRow = ba.getLastRow(region);
            var firstRow = ba.getFirstRow(region);
            var row1 = firstRow;
            for (int i = 0; i < region.size(); i++)
            {
                TCellRegion cell = region.getCell(i);
                Rect rect = cell.getRect();
                TCellRgn cellRgn = cell.getRgn();
                var row = cellRgn.getRow();
                var col = cellRgn.getCol();
                var rowspan = cellRgn.getRowspan();
                // The top edge is drawn for every cell; the row above supplies no bottom edge
                // except on the table's last row.
                ba.drawTableTopLine(rect, horizBorders, row, col, rowspan, cellRgn.getColsWidths(), true);
                if (isLastRow(lastRow, row1, row, col, node))
                {
                    ba.drawTableBottomLine(rect, horizBorders, row, col, rowspan, cellRgn.getColsWidths(),
                        true);
                }

                if (lastCols == 0)
                {
                    row1++;
                }
                else
                {
                    row1 += col / lastCols;
                }
            }

            for (int i = 0; i < region.size(); i++)
            {
                TCellRegion cell = region.getCell(i);
                Rect rect = cell.getRect();
                TCellRgn cellRgn = cell.getRgn();
                var row = cellRgn.getRow();
                var col = cellRgn.getCol();
                var colspan = cellRgn.getColspan();
                var rowspan = cellRgn.getRowspan();
                // Half-thicknesses of the horizontal borders at this cell's top row and at the row
                // just below its span, in the cell's first column.
                var hLineMin = ba.thicknessM(horizBorders.get(row).get(col));
                var hLineMax = ba.thicknessM(horizBorders.get(row + rowspan).get(col));
                long hLineMinPrev = 0;
                long hLineMaxPrev = 0;
                long vLineMinPrev = 0;
                long vLineMaxPrev = 0;
                // Only cells below the first displayed row read the vertical borders one row up,
                // at the cell's left and right column positions; for the first row these stay 0.
                if (!isFirstRow(firstRow, row))
                {
                    hLineMinPrev = ba.thicknessM(vertBorders.get(row - 1).get(col));
                    hLineMaxPrev = ba.thicknessM(vertBorders.get(row - 1).get(col + colspan));
                }

                // Only cells after column 0 read the left neighbour column's horizontal borders at
                // this cell's bottom and top rows.
                if (!isFirstCol(col))
                {
                    vLineMinPrev = ba.thicknessM(horizBorders.get(row + rowspan).get(col - 1));
                    vLineMaxPrev = ba.thicknessM(horizBorders.get(row).get(col - 1));
                }

                // The left edge is trimmed at the top and extended at the bottom by the larger of
                // this cell's and the left neighbour's horizontal half-thicknesses, so the
                // vertical line meets the thicker crossing line. For example, half-thicknesses 1
                // and 2 give a top trim of 2.
                ba.drawTableLeftLine(rect, vertBorders, row, col, colspan, cellRgn.getRowsHeights(),
                    MathHelper.max(hLineMin, vLineMaxPrev), MathHelper.max(hLineMax, vLineMinPrev),
                    hLineMinPrev, true);
                // The right edge uses only this cell's own horizontal values, since no cell lies
                // to its right.
                if (isLastCol(lastCols, row, col, node))
                {
                    ba.drawTableRightLine(rect, vertBorders, row, col, colspan, cellRgn.getRowsHeights(),
                        hLineMin, hLineMax, hLineMaxPrev, true);
                }
            }
        }

        /// <summary>
        /// True for column 0 and, by the same test, any negative column.
        /// </summary>
        private static bool isFirstCol(int col)
        {
            int b;
            if (col > 0)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }

            return b != 0;
        }

        /// <summary>
        /// True when the row is at or above the first row of the displayed slice.
        /// </summary>
        private static bool isFirstRow(int firstRow, int row)
        {
            int b;
            if (row > firstRow)
            {
                b = 0;
            }
            else
            {
                b = 1;
            }

            return b != 0;
        }

        /// <summary>
        /// A cell reaches the last column when its last spanned column index is at least lastCol;
        /// colspan 2 at col 3 with lastCol 4 gives 4, so it is last. Looking up a covered cell, or
        /// any cell that is not a table cell, throws.
        /// </summary>
        private static bool isLastCol(int lastCol, int row, int col, TableNode node)
        {
            var cell = node.getRS().getRows().get(row).getCells().get(col);
            bool a;

            if (cell.isTableCell())
            {
                int b;
                if (cell.asTableCell().getColspan() + col - 1 < lastCol)
                {
                    b = 0;
                }
                else
                {
                    b = 1;
                }

                a = b != 0;
            }
            else if (cell.isCovered())
            {
                throw GeomErr.err();
            }
            else
            {
                throw GeomErr.errM(cell);
            }

            return a;
        }

        /// <summary>
        /// The same test as isLastCol using rowspan and rows: rowspan 2 at row 6 with lastRow 7
        /// ends at 7, so it is last. The drawRows argument is not read by this test.
        /// </summary>
        private static bool isLastRow(int lastRow, int drawRows, int row, int col, TableNode node)
        {
            var cell = node.getRS().getRows().get(row).getCells().get(col);
            bool a;

            if (cell.isTableCell())
            {
                int b;
                if (cell.asTableCell().getRowspan() + row - 1 < lastRow)
                {
                    b = 0;
                }
                else
                {
                    b = 1;
                }

                a = b != 0;
            }
            else if (cell.isCovered())
            {
                throw GeomErr.err();
            }
            else
            {
                throw GeomErr.errM(cell);
            }

            return a;
        }

        /// <summary>
        /// Index of the last displayed row; with rowFirst 5 and rowNum 3 it is 5 + 3 - 1 = 7.
        /// </summary>
        private int getLastRow(TableRegion region)
        {
            return region.getRgn().getRowFirst() + region.getRgn().getRowNum() - 1;
        }

        private int getFirstRow(TableRegion region)
        {
            return region.getRgn().getRowFirst();
        }

        private int getLastRow(GridRegion region)
        {
            return region.getRgn().getRowFirst() + region.getRgn().getRowNum() - 1;
        }

        /// <summary>
        /// Grid borders in two loops over the cells, all horizontal lines first and then all
        /// vertical lines. The optional normal and page headers and footers are looked up once here
        /// and passed to each cell.
        /// </summary>
        private void drawGridBorders(GridRegion region)
        {
            RegionDraw a = this;
            GridNode node = region.getNode();
            var lastCols = region.getRgn().getLastCol();
            RSGridBorder borders = node.getRS().getBorder();
            RSGridHeader header = node.getRS().tryGetNormalHeader();
            RSGridHeader footer = node.getRS().tryGetNormalFooter();
            RSGridPageHeader ph = node.getRS().tryGetPageHeader();
            RSGridPageHeader pf = node.getRS().tryGetPageFooter();
            RSGridHeader pageHeader = ph == null ? null : ph.getHeader();
            RSGridHeader pageFooter = pf == null ? null : pf.getHeader();
            var numRows = node.getNumRows();
            var firstRow = region.getRgn().getRowFirst();
            var lastRow = a.getLastRow(region);

            for (int i = 0; i < region.size(); i++)
            {
                GCellRegion cell = region.getCell(i);
                // lastCol is an index, so the column count is lastCol + 1; the last column is
                // numCols - 1 further down.
                a.drawGridBorderForRegion(lastCols + 1, borders, cell, header, footer, pageHeader,
                    pageFooter, firstRow, lastRow, numRows, true);
            }

            for (int i = 0; i < region.size(); i++)
            {
                GCellRegion cell = region.getCell(i);
                a.drawGridBorderForRegion(lastCols + 1, borders, cell, header, footer, pageHeader,
                    pageFooter, firstRow, lastRow, numRows, false);
            }
        }

        /// <summary>
        /// Dispatches one grid cell to the border routine for its row kind. For detail rows,
        /// firstRow and lastRow compare against the displayed slice, while firstRowInGrid and
        /// lastRowInGrid compare against the whole grid (row 0 and numRows - 1). Header and footer
        /// kinds check their optional header with Err.errN. The extra grid-border line is drawn
        /// only in the horizontal loop, and unknown row kinds throw.
        /// </summary>
        private void drawGridBorderForRegion(int numCols, RSGridBorder bd, GCellRegion cellRegion,
            RSGridHeader headerOrNull, RSGridHeader footerOrNull, RSGridHeader pageHeaderOrNull,
            RSGridHeader pageFooterOrNull, int firstRow, int lastRow, int numRows, bool drawHoriz)
        {
            RegionDraw ad = this;
            Rect rect = cellRegion.getRect();
            GCellRgn cell = cellRegion.getRgn();
            var col = cell.getCol();
            var row = cell.getRow();
            // The extra line is drawn only in the horizontal loop, so it is not drawn twice.
            var additionalBorder = cellRegion.getRgn().getDrawAdditionalBorder() && drawHoriz;
            if (row.isDetail())
            {
                var row1 = row.asDetail();
                ad.drawDetailCellBorder(
                    numCols, firstRow == row1, lastRow == row1, bd, rect, cell, col, headerOrNull,
                    numRows - 1 == row1, row1 == 0, pageFooterOrNull, pageHeaderOrNull, drawHoriz);
            }
            else if (row.isHeader())
            {
                Err.errN(headerOrNull);
                RSBorderLines top = headerOrNull.getHorizBorders();
                RSBorderLines vertical = headerOrNull.getVertBorders();
                ad.drawHeaderCellBorder(numCols, rect, col, bd, top, vertical, drawHoriz, pageHeaderOrNull);
                if (additionalBorder)
                {
                    ad.drawDetailLine(rect, bd, col, true);
                }
            }
            else if (row.isFooter())
            {
                Err.errN(footerOrNull);
                RSBorderLines vertical = footerOrNull.getVertBorders();
                RSBorderLines bottom = footerOrNull.getHorizBorders();
                ad.drawFooterCellBorder(numCols, rect, col, bd, vertical, bottom, drawHoriz, pageFooterOrNull);
                if (additionalBorder)
                {
                    ad.drawDetailLine(rect, bd, col, false);
                }
            }
            else if (row.isPageHeader())
            {
                Err.errN(pageHeaderOrNull);
                RSBorderLines top = pageHeaderOrNull.getHorizBorders();
                RSBorderLines vertical = pageHeaderOrNull.getVertBorders();
                ad.drawHeaderCellBorder(numCols, rect, col, bd, top, vertical, drawHoriz, pageHeaderOrNull);
                if (additionalBorder)
                {
                    ad.drawDetailLine(rect, bd, col, true);
                }
            }
            else if (row.isPageFooter())
            {
                Err.errN(pageFooterOrNull);
                RSBorderLines vertical = pageFooterOrNull.getVertBorders();
                RSBorderLines bottom = pageFooterOrNull.getHorizBorders();
                ad.drawFooterCellBorder(numCols, rect, col, bd, vertical, bottom, drawHoriz, pageFooterOrNull);
                if (additionalBorder)
                {
                    ad.drawDetailLine(rect, bd, col, false);
                }
            }
            else
            {
                throw GeomErr.errM(row);
            }
        }

        /// <summary>
        /// For a header row, draws the grid's top border for this column along the cell's bottom
        /// edge, separating the header from the detail rows; for a footer row, draws the grid's
        /// bottom border along the cell's top edge.
        /// </summary>
        private void drawDetailLine(Rect rect, RSGridBorder bd, int col, bool isHeader)
        {
            RegionDraw a = this;
            RSBorderLine line;

            if (isHeader)
            {
                line = bd.getTop().get(col);
            }
            else
            {
                line = bd.getBottom().get(col);
            }

            long thickness = a.thicknessM(line);
            RSBorderLines Vborders = bd.getVertical();
            long drawL = a.thicknessM(Vborders.get(col));
            long drawR = a.thicknessM(Vborders.get(col + 1));
            if (isHeader)
            {
                a.drawBottomLine(rect, line, thickness, true);
            }
            else
            {
                a.drawTopLine(rect, line, thickness, drawL, drawR, true);
            }
        }

        /// <summary>
        /// Footer cell borders. The horizontal loop draws the footer's own bottom line. The
        /// vertical loop draws the left edge, whose top trim is the larger of the grid bottom
        /// border here and a neighbour value, and whose bottom extension is the larger of the
        /// footer bottom and another neighbour value. The neighbour values come from the grid's
        /// bottom and the footer when there is no page footer, otherwise from the page footer, and
        /// stay 0 in column 0. The last column also draws the right edge with the footer's
        /// rightmost vertical border.
        /// </summary>
        private void drawFooterCellBorder(int numCols, Rect rect, int col, RSGridBorder bd,
            RSBorderLines vb, RSBorderLines hb, bool drawHoriz, RSGridHeader pageFooterOrNull)
        {
            RegionDraw a = this;

            var bottomTh = a.thicknessM(hb.get(col));
            var leftTh = a.thicknessM(vb.get(col));
            var rightTh = a.thicknessM(vb.get(col + 1));
            var bdBottomTh1 = a.thicknessM(bd.getBottom().get(col));
            if (drawHoriz)
            {
                a.drawBottomLine(rect, hb.get(col), bottomTh, true);
            }
            else
            {
                long v1 = 0;
                long v2 = 0;
                long th1 = 0;
                long th2 = 0;
                // The grid's vertical border at this column becomes prevM, which decides in
                // drawVertLine whether the top trim applies.
                if (pageFooterOrNull == null)
                {
                    v1 = a.thicknessM(bd.getVertical().get(col));
                    v2 = a.thicknessM(bd.getVertical().get(col + 1));
                    if (col > 0)
                    {
                        th2 = a.thicknessM(hb.get(col - 1));
                        th1 = a.thicknessM(bd.getBottom().get(col - 1));
                    }
                }
                else
                {
                    v1 = a.thicknessM(pageFooterOrNull.getVertBorders().get(col));
                    v2 = a.thicknessM(pageFooterOrNull.getVertBorders().get(col + 1));
                    if (col > 0)
                    {
                        th2 = a.thicknessM(pageFooterOrNull.getHorizBorders().get(col - 1));
                        th1 = a.thicknessM(pageFooterOrNull.getHorizBorders().get(col - 1));
                    }
                }


                a.drawLeftLine(rect, vb.get(col), leftTh, MathHelper.max(bdBottomTh1, th1),
                    MathHelper.max(bottomTh, th2), v1, true);
                if (col == numCols - 1)
                {
                    a.drawRightLine(rect, vb.get(numCols), rightTh, MathHelper.max(bdBottomTh1, th1),
                        bottomTh, v2, true);
                }
            }
        }

        /// <summary>
        /// Header cell borders. The horizontal loop draws the header's top line for this column.
        /// The vertical loop draws the left edge trimmed at the top by the header's top
        /// half-thickness and extended at the bottom by the larger of the grid (or page header)
        /// horizontal border here and in the previous column. The previous column's value is 0 in
        /// column 0, and prevM is always 0. The last column also draws the right edge with the
        /// header's rightmost vertical border.
        /// </summary>
        private void drawHeaderCellBorder(int numCols, Rect rect, int col, RSGridBorder bd, RSBorderLines hb,
            RSBorderLines vb, bool drawHoriz, RSGridHeader pageHeaderOrNull)
        {
            RegionDraw ai = this;

            RSBorderLine topL = hb.get(col);
            var topTh = ai.thicknessM(topL);

            var leftTh = ai.thicknessM(vb.get(col));
            var rightTh = ai.thicknessM(vb.get(col + 1));
            var Th2 = 0;
            long pageHTh1;
            long pageHTh2 = 0;
            var vHTh1 = 0;
            var vHTh2 = 0;
            if (drawHoriz)
            {
                ai.drawTopLine(rect, topL, topTh, leftTh, rightTh, true);
            }
            else
            {
                if (pageHeaderOrNull == null)
                {
                    pageHTh1 = ai.thicknessM(bd.getTop().get(col));
                    if (col <= 0)
                    {
                        pageHTh2 = Th2;
                    }
                    else
                    {
                        pageHTh2 = ai.thicknessM(bd.getTop().get(col - 1));
                    }
                }
                else
                {
                    pageHTh1 = ai.thicknessM(pageHeaderOrNull.getHorizBorders().get(col));
                    if (col <= 0)
                    {
                        pageHTh2 = Th2;
                    }
                    else
                    {
                        pageHTh2 = ai.thicknessM(pageHeaderOrNull.getHorizBorders().get(col - 1));
                    }
                }

                ai.drawLeftLine(rect, vb.get(col), leftTh, topTh, MathHelper.max(pageHTh1, pageHTh2), vHTh2,
                    true);
                if (col == numCols - 1)
                {
                    ai.drawRightLine(rect, vb.get(numCols), rightTh, topTh, pageHTh1, vHTh1, true);
                }
            }
        }

        /// <summary>
        /// Detail cells split into the horizontal and vertical routines by the loop flag; the
        /// header is needed only for verticals and the page header and footer only for horizontals.
        /// </summary>
        private void drawDetailCellBorder(int numCols, bool firstRow, bool lastRow, RSGridBorder bd,
            Rect rect, GCellRgn cell, int col, RSGridHeader headerOrNull, bool lastRowInGrid,
            bool firstRowInGrid, RSGridHeader pageFooterOrNull, RSGridHeader pageHeaderOrNull, bool drawHoriz)
        {
            RegionDraw ad = this;

            if (drawHoriz)
            {
                ad.drawHorizontalDetailCellBorder(firstRow, lastRow, firstRowInGrid, lastRowInGrid, bd, col,
                    rect, pageFooterOrNull, pageHeaderOrNull);
            }
            else
            {
                ad.drawVerticalDetailCellBorder(firstRow, lastRow, firstRowInGrid, lastRowInGrid, bd, col,
                    rect, headerOrNull, numCols);
            }
        }

        /// <summary>
        /// Picks the top and bottom adjustments for a detail cell's vertical edges. At the real top
        /// or bottom of the grid it uses the grid's top or bottom border, and anywhere else the
        /// middle border between rows. The left neighbour's matching border is read as well, and
        /// the left edge takes the larger of the two so it reaches past the thicker crossing line.
        /// The right edge, drawn only in the last column, uses this cell's own values alone.
        /// </summary>
        private void drawVerticalDetailCellBorder(bool firstRow, bool lastRow, bool firstRowInGrid,
            bool lastRowInGrid, RSGridBorder bd, int col, Rect rect, RSGridHeader headerOrNull, int numCols)
        {
            RegionDraw ae = this;
            RSBorderLine topL = bd.getTop().get(col);
            RSBorderLine bottomL = bd.getBottom().get(col);
            RSBorderLine middleL = bd.getMiddle().get(col);
            RSBorderLine leftL = bd.getVertical().get(col);
            RSBorderLine rightL = bd.getVertical().get(col + 1);
            long topM = ae.thicknessM(topL);
            long middleM = ae.thicknessM(middleL);
            long bottomM = ae.thicknessM(bottomL);
            long leftM = ae.thicknessM(leftL);
            long rightM = ae.thicknessM(rightL);
            long topMPrev = 0;
            long bottomMPrev = 0;
            long intrgMHeaderR = 0;
            long intrgMHeaderL = 0;
            // A slice of one row is both first and last, so the top and the bottom each need their
            // own grid-edge check.
            if (firstRow && lastRow)
            {
                if (firstRowInGrid)
                {
                    if (!isFirstCol(col))
                    {
                        topMPrev = ae.thicknessM(bd.getTop().get((col - 1)));
                    }
                }
                else
                {
                    if (!isFirstCol(col))
                    {
                        topMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    }

                    topM = middleM;
                }

                if (lastRowInGrid)
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getBottom().get(col - 1));
                    }
                }
                else
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    }

                    bottomM = middleM;
                }
            }
            else if (firstRow && !lastRow)
            {
                if (firstRowInGrid)
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                        topMPrev = ae.thicknessM(bd.getTop().get(col - 1));
                    }

                    bottomM = middleM;
                    // Only the grid's first row in a slice of several rows reads the header's
                    // vertical borders; they are passed as prevM to decide whether the top trim is
                    // dropped.
                    if (headerOrNull != null)
                    {
                        RSGridHeader header = headerOrNull;
                        intrgMHeaderR = ae.thicknessM(header.getVertBorders().get(col));
                        intrgMHeaderL = ae.thicknessM(header.getVertBorders().get(col + 1));
                    }
                }
                else
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                        topMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    }

                    topM = middleM;
                    bottomM = middleM;
                }
            }
            else if (!firstRow && lastRow)
            {
                if (lastRowInGrid)
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getBottom().get(col - 1));
                        topMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    }

                    topM = middleM;
                }
                else
                {
                    if (!isFirstCol(col))
                    {
                        bottomMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                        topMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    }

                    topM = middleM;
                    bottomM = middleM;
                }
            }
            else if (!firstRow && !lastRow)
            {
                if (!isFirstCol(col))
                {
                    bottomMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                    topMPrev = ae.thicknessM(bd.getMiddle().get(col - 1));
                }

                topM = middleM;
                bottomM = middleM;
            }

            ae.drawLeftLine(rect, leftL, leftM, MathHelper.max(topM, topMPrev),
                MathHelper.max(bottomM, bottomMPrev), intrgMHeaderR, true);
            if (col == numCols - 1)
            {
                ae.drawRightLine(rect, rightL, rightM, topM, bottomM, intrgMHeaderL, true);
            }
        }

        /// <summary>
        /// Horizontal lines for a detail cell. The top line is drawn for every cell: the grid's top
        /// border for the grid's first row, or for a slice's first row when a page header exists,
        /// otherwise the middle border. A bottom line is drawn only on the slice's last row, as the
        /// grid's bottom border for the grid's last row or when a page footer exists, otherwise as
        /// the middle border. Rows inside the slice rely on the next row's top line.
        /// </summary>
        private void drawHorizontalDetailCellBorder(bool firstRow, bool lastRow, bool firstRowInGrid,
            bool lastRowInGrid, RSGridBorder bd, int col, Rect rect, RSGridHeader pageFooterOrNull,
            RSGridHeader pageHeaderOrNull)
        {
            RegionDraw ad = this;
            RSBorderLine topL = bd.getTop().get(col);
            RSBorderLine bottomL = bd.getBottom().get(col);
            RSBorderLine middleL = bd.getMiddle().get(col);
            RSBorderLine leftL = bd.getVertical().get(col);
            RSBorderLine rightL = bd.getVertical().get(col + 1);
            long topM = ad.thicknessM(topL);
            long middleM = ad.thicknessM(middleL);
            long bottomM = ad.thicknessM(bottomL);
            long leftM = ad.thicknessM(leftL);
            long rightM = ad.thicknessM(rightL);
            if (firstRow && lastRow)
            {
                if (firstRowInGrid)
                {
                    ad.drawTopLine(rect, topL, topM, leftM, rightM, true);
                }
                else if (pageHeaderOrNull == null)
                {
                    ad.drawTopLine(rect, middleL, middleM, leftM, rightM, true);
                }
                else
                {
                    ad.drawTopLine(rect, topL, topM, leftM, rightM, true);
                }

                if (lastRowInGrid)
                {
                    ad.drawBottomLine(rect, bottomL, bottomM, true);
                }
                else if (pageFooterOrNull == null)
                {
                    ad.drawBottomLine(rect, middleL, middleM, true);
                }
                else
                {
                    ad.drawBottomLine(rect, bottomL, bottomM, true);
                }
            }
            else if (firstRow && !lastRow)
            {
                if (firstRowInGrid || pageHeaderOrNull != null)
                {
                    ad.drawTopLine(rect, topL, topM, leftM, rightM, true);
                }
                else
                {
                    ad.drawTopLine(rect, middleL, middleM, leftM, rightM, true);
                }
            }
            else if (!firstRow && lastRow)
            {
                ad.drawTopLine(rect, middleL, middleM, leftM, rightM, true);
                if (lastRowInGrid || pageFooterOrNull != null)
                {
                    ad.drawBottomLine(rect, bottomL, bottomM, true);
                }
                else
                {
                    ad.drawBottomLine(rect, middleL, middleM, true);
                }
            }
            else if (!firstRow && !lastRow)
            {
                ad.drawTopLine(rect, middleL, middleM, leftM, rightM, true);
            }
        }

        /// <summary>
        /// Half the line thickness in logical units, using integer division so 15 gives 7. A none
        /// style counts as 0, and an unknown style throws.
        /// </summary>
        private long thicknessM(RSBorderLine line)
        {
            genrap.reportschema.@base.LineStyle ls = line.getLineStyle();
            long result;
            if (ls.isDashed() || ls.isDotdash() || ls.isSolid() || ls.isDotted())
            {
                result = LengthHelper.calcLogPx(line.getThickness()) / 2;
            }
            else if (ls.isNone())
            {
                result = 0;
            }
            else
            {
                throw Err.err();
            }

            return result;
        }

        /// <summary>
        /// Draws a horizontal border inset by its half-thickness at both ends and moved down by the
        /// margin. A none style uses half of LINE_THICKNESS for both, so a fake border keeps the
        /// same geometry. For example x 0, w 1000 and lineM 5 give a line from 5 with length 990 at
        /// y + 5, before drawLine's upward shift.
        /// </summary>
        private void drawHorizLine(long x, long y, long w, RSBorderLine line, long lineM, bool mark)
        {
            RegionDraw a = this;
            genrap.reportschema.@base.LineStyle ls = line.getLineStyle();
            long hMargin;
            if (ls.isNone())
            {
                lineM = LINE_THICKNESS / 2;
                hMargin = lineM;
            }
            else if (!ls.isDashed() && !ls.isDotdash() && !ls.isDotted() && !ls.isSolid())
            {
                throw Err.err();
            }
            else
            {
                hMargin = lineM;
            }

            a.drawLine(line, mark, x + lineM, y + hMargin, w - 2 * lineM, 0);
        }

        private void drawTableBottomLine(Rect rect, RSBorderLinesArray hb, int row, int col, int rowspan,
            ColsWidths widths, bool mark)
        {
            RegionDraw a = this;
            a.drawTableHorizLine(rect, hb, row, col, rowspan, widths, mark, false);
        }

        private void drawTableTopLine(Rect rect, RSBorderLinesArray hb, int row, int col, int rowspan,
            ColsWidths widths, bool mark)
        {
            RegionDraw a = this;
            a.drawTableHorizLine(rect, hb, row, col, rowspan, widths, mark, true);
        }

        /// <summary>
        /// Draws a cell's top or bottom edge as one segment per spanned column, each with that
        /// column's own border and width. For example widths 300 and 200 starting at x 100 give
        /// segments at 100 and 400. A bottom edge reads the border row just past the span (row +
        /// rowspan).
        /// </summary>
        private void drawTableHorizLine(Rect rect, RSBorderLinesArray hb, int row, int col, int rowspan,
            ColsWidths widths, bool mark, bool isTop)
        {
            RegionDraw j = this;
            long x1 = rect.getX();
            long y1 = !isTop ? rect.getY() + rect.getH() : rect.getY();
            row += !isTop ? rowspan : 0;
            for (int i = 0; i < widths.size(); i++)
            {
                RSBorderLine line = hb.get(row).get(col + i);
                long m = j.thicknessM(line);

                long w = widths.get(i);
                j.drawHorizLine(x1, y1, w, line, m, mark);
                x1 = x1 + w;
            }
        }

        private void drawTableLeftLine(Rect rect, RSBorderLinesArray hb, int row, int col, int colspan,
            RowsHeights heights, long topM, long bottomM, long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawTableVertLine(rect, hb, row, col, colspan, heights, topM, bottomM, prevM, mark, true);
        }

        private void drawTableRightLine(Rect rect, RSBorderLinesArray hb, int row, int col, int colspan,
            RowsHeights heights, long topM, long bottomM, long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawTableVertLine(rect, hb, row, col, colspan, heights, topM, bottomM, prevM, mark, false);
        }

        /// <summary>
        /// Draws a cell's left or right edge as one segment per row height, each with that row's
        /// border. The rows are indexed from the heights' row offset and not from the row argument.
        /// A right edge reads the border column just past the span (col + colspan).
        /// </summary>
        private void drawTableVertLine(Rect rect, RSBorderLinesArray hb, int row, int col, int colspan,
            RowsHeights heights, long topM, long bottomM, long prevM, bool mark, bool isLeft)
        {
            RegionDraw k = this;
            long x1 = !isLeft ? rect.getX() + rect.getW() : rect.getX();
            long y1 = rect.getY();
            col += !isLeft ? colspan : 0;
            int rowOffset = heights.getRowOffset();
            for (int i = 0; i < heights.getHeights().size(); i++)
            {
                RSBorderLine line = hb.get(rowOffset + i).get(col);
                long m = k.thicknessM(line);
                long h = heights.getHeights().get(i);
                k.drawVertLine(x1, y1, h, line, m, topM, bottomM, prevM, mark);
                y1 = y1 + h;
            }
        }

        /// <summary>
        /// Top edge along the rect's top; the left and right half-thicknesses are accepted but the
        /// segment length comes from drawHorizLine's own inset.
        /// </summary>
        private void drawTopLine(Rect rect, RSBorderLine line, long lineM, long leftM, long rightM, bool mark)
        {
            RegionDraw a = this;
            a.drawHorizLine(rect.getX(), rect.getY(), rect.getW(), line, lineM, mark);
        }

        /// <summary>
        /// Raised by twice the half-thickness so the full bottom border lies inside the paragraph
        /// rect.
        /// </summary>
        private void drawBottomParLine(Rect rect, RSBorderLine line, long lineM, long leftM, long rightM,
            bool mark)
        {
            RegionDraw a = this;
            a.drawHorizLine(rect.getX(), rect.getY() + rect.getH() - 2 * lineM, rect.getW(), line, lineM, mark);
        }

        /// <summary>
        /// Placed exactly on the rect's bottom edge, straddling it like the other borders.
        /// </summary>
        private void drawBottomLine(Rect rect, RSBorderLine line, long lineM, bool mark)
        {
            RegionDraw a = this;
            a.drawHorizLine(rect.getX(), rect.getY() + rect.getH(), rect.getW(), line, lineM, mark);
        }

        /// <summary>
        /// Draws a vertical border. When this line's half-thickness is at least prevM the top trim
        /// is dropped; the comparison uses the value before a none style swaps in half of
        /// LINE_THICKNESS. The segment starts at y + lineM + 2 * topM and runs h - 2 * lineM - 2 *
        /// topM + 2 * bottomM. For example y 0, h 1000, lineM 5, topM 10 and bottomM 8 give a start
        /// of 25 and a length of 986. Other unknown styles throw.
        /// </summary>
        private void drawVertLine(long x, long y, long h, RSBorderLine line, long lineM, long topM,
            long bottomM, long prevM, bool mark)
        {
            RegionDraw ae = this;

            genrap.reportschema.@base.LineStyle ls = line.getLineStyle();
            if (lineM >= prevM)
            {
                topM = 0;
            }

            if (ls.isNone())
            {
                lineM = LINE_THICKNESS / 2;
            }
            else if (!ls.isDashed() && !ls.isDotdash() && !ls.isDotted() && !ls.isSolid())
            {
                throw Err.err();
            }

            ae.drawLine(line, mark, x, y + lineM + 2 * topM, 0, h - 2 * lineM - 2 * topM + 2 * bottomM);
        }

        /// <summary>
        /// Left edge at the rect's x over its full height.
        /// </summary>
        private void drawLeftLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM,
            long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawVertLine(rect.getX(), rect.getY(), rect.getH(), line, lineM, topM, bottomM, prevM, mark);
        }

        /// <summary>
        /// Right edge at x plus width over its full height.
        /// </summary>
        private void drawRightLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM,
            long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawVertLine(rect.getX() + rect.getW(), rect.getY(), rect.getH(), line, lineM, topM, bottomM,
                prevM, mark);
        }

        /// <summary>
        /// Height reduced by twice the bottom half-thickness to end where the raised paragraph
        /// bottom line starts.
        /// </summary>
        private void drawLeftParLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM,
            long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawVertLine(rect.getX(), rect.getY(), rect.getH() - 2 * bottomM, line, lineM, topM, bottomM,
                prevM, mark);
        }

        /// <summary>
        /// Same shortening as the left paragraph edge, placed at the right side.
        /// </summary>
        private void drawRightParLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM,
            long prevM, bool mark)
        {
            RegionDraw a = this;
            a.drawVertLine(rect.getX() + rect.getW(), rect.getY(), rect.getH() - 2 * bottomM, line, lineM,
                topM, bottomM, prevM, mark);
        }

        /// <summary>
        /// Copies x, y, w and h from the geometry rect into the render schema's rect type.
        /// </summary>
        private genrap.renderschema.Rect conv(Rect r)
        {
            return genrap.renderschema.Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
        }

        /// <summary>
        /// Draws a grey outline of the rect plus both diagonals, each line sent directly to
        /// DrawUtils.
        /// </summary>
        private void drawRegionRect(Rect rect)
        {
            RegionDraw a = this;
            long x1 = rect.getX();
            long y1 = rect.getY();
            long x2 = x1 + rect.getW();
            long y2 = y1 + rect.getH();
            a.drawLine(x1, y1, x2, y1);
            a.drawLine(x1, y2, x2, y2);
            a.drawLine(x1, y1, x1, y2);
            a.drawLine(x2, y1, x2, y2);
            a.drawLine(x1, y1, x2, y2);
            a.drawLine(x1, y2, x2, y1);
        }

        /// <summary>
        /// Shifts every border up by half a screen pixel. A none style draws a thin grey line
        /// immediately, but only when mark is set and fake borders are shown. Any other style
        /// queues a line with the border's full thickness and a colour greyed by color() when
        /// inactive. A transparent colour draws nothing, and another colour kind throws.
        /// </summary>
        private void drawLine(RSBorderLine line, bool mark, long x, long y, long w, long h)
        {
            RegionDraw a = this;
            y = y - LINE_THICKNESS / 2;
            LineStyle lineStyle = a.tryConvLineStyle(line.getLineStyle());
            if (lineStyle == null)
            {
                if (mark && @params.getShowFakeBorders())
                {
                    a.drawLine(x, y, x + w, y + h);
                }
            }
            else
            {
                Color color = line.getColor();

                if (color.isColor())
                {
                    a.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x, y, x + w, y + h, lineStyle,
                        LengthHelper.calcLogPx(line.getThickness()), a.color(color.asColor()))));
                }
                else if (color.isTransparent())
                {
                }
                else
                {
                    throw GeomErr.err();
                }
            }
        }

        /// <summary>
        /// Maps the schema line style to a render line style; none gives null, which drawLine
        /// treats as a fake border, and an unknown style throws.
        /// </summary>
        private LineStyle tryConvLineStyle(genrap.reportschema.@base.LineStyle style)
        {
            LineStyle result;

            if (style.isNone())
            {
                result = null;
            }
            else if (style.isDashed())
            {
                result = LineStyle.createDashed();
            }
            else if (style.isDotdash())
            {
                result = LineStyle.createDotdash();
            }
            else if (style.isDotted())
            {
                result = LineStyle.createDotted();
            }
            else if (style.isSolid())
            {
                result = LineStyle.createSolid();
            }
            else
            {
                throw GeomErr.err();
            }

            return result;
        }

        /// <summary>
        /// Sends a 1 px solid grey line straight to DrawUtils instead of queueing it; color() turns
        /// it to the inactive grey in greyed-out mode.
        /// </summary>
        private void drawLine(long x1, long y1, long x2, long y2)
        {
            RegionDraw a = this;
            a.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y2, LINE_STYLE, LINE_THICKNESS,
                a.color(LINE_COLOR))));
        }

        /// <summary>
        /// All border colours that pass through here turn to INACTIVE_FG_COLOR while DrawUtils is
        /// greyed out, whatever was requested.
        /// </summary>
        private String color(String color)
        {
            string result;

            if (utils.getDrawInactive())
            {
                result = INACTIVE_FG_COLOR;
            }
            else
            {
                result = color;
            }

            return result;
        }

        /// <summary>
        /// Draws an anchor marker: a vertical line at the rect's x, from half the rect height above
        /// its top to a full height below it, plus a filled square of half the rect height to the
        /// left of the line's upper part. Because x1 is moved left by w / 2 and then w / 2 is added
        /// back, the line lands exactly on the rect's x. For example a height of 40 gives a line
        /// from y - 20 to y + 40 and a 20 by 20 square ending at y.
        /// </summary>
        private void drawAnchor(Rect rect)
        {
            RegionDraw h = this;
            long x1 = rect.getX();
            long y1 = rect.getY();
            long w = rect.getW();
            long th = rect.getH();
            String lineColor = "#5555ff";
            String fillColor = "#aaaaee";
            w = th / 4;
            x1 = x1 - w / 2;
            h.drawCmd(DrawCmd.createLine(DrawLine.create(x1 + w / 2, y1 - th / 2, x1 + w / 2, y1 + th,
                LineStyle.createSolid(), 1, lineColor)));
            // x0 is half the rect height, used as both the square's width and its height.
            long x0 = th / 2;
            h.drawRect(x1 + w / 2 - x0, y1 - x0, x1 + w / 2, y1, lineColor, fillColor);
        }

        /// <summary>
        /// Takes corner coordinates rather than a width and height, fills the box first so the four
        /// 1 px edges stay on top, and sends everything directly; the colours are used as given,
        /// not passed through color().
        /// </summary>
        private void drawRect(long x0, long y0, long x1, long y1, String color, String bgColor)
        {
            RegionDraw a = this;
            a.drawCmd(DrawCmd.createBgRect(DrawBgRect.create(genrap.renderschema.Rect.create(x0, y0, x1 - x0, y1 - y0), bgColor)));
            a.drawCmd(DrawCmd.createLine(DrawLine.create(x0, y0, x1, y0, LineStyle.createSolid(), 1, color)));
            a.drawCmd(DrawCmd.createLine(DrawLine.create(x0, y0, x0, y1, LineStyle.createSolid(), 1, color)));
            a.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x1, y0, LineStyle.createSolid(), 1, color)));
            a.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x0, y1, LineStyle.createSolid(), 1, color)));
        }
    }
}
