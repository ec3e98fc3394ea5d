/*
 * Draws a horizontal or vertical ruler from the Ruler value in rulerM, with gray margin areas, a
 * white text area, unit numbers with ticks and tab-stop markers, and lets the user drag the two
 * margin handles or click to add and remove tab stops. A model listener runs DoRulerChanged, which
 * stores the value in lastData, rebuilds the margin handle positions and asks for a repaint;
 * DoPaint draws only from lastData, shifted by dragDx while a drag is shown. MouseDown picks a
 * handle, MouseMove and MouseDrag update dragDx and the cursor, and MouseUp sends the new margin
 * or tab change to rulerMM. The disposing flag set by gotoClose makes later model notifications do
 * nothing.
 */
namespace genrap.ui.compLib.dotnet.comps {
    using ocean.common;
    using ocean.delegates;
    using ocean.models;
    using java.lang;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.compLib.@base;
    using genrap.ui.compLib.types;
    using genrap.ui.compLib.dotnet.helpers;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using Dim = genrap.ui.framework.types.Dim;
    using Integer = java.lang.Integer;
    using Math = System.Math;
    using Orientation = genrap.ui.compLib.types.Orientation;
    using Color = System.Drawing.Color;
    using Size = System.Drawing.Size;


    public class Ruler
    {
        /// <summary>
        /// Shared by every ruler: its Height sets the ruler thickness and all numbers are measured
        /// and drawn in it.
        /// </summary>
        private static readonly Font rulerFont = FontFactory.createFont("Tahoma", 7);

        /// <summary>
        /// Set by gotoClose; DoRulerChanged returns early afterwards, so model notifications after
        /// close no longer touch lastData or the control.
        /// </summary>
        private bool disposing = false;

        // provided
        private readonly Orientation orientation;
        /// <summary>
        /// Thickness across the ruler axis, 1.5 times the font height (font height 12 gives 18). It
        /// is also the preferred-size thickness, and half of size - 6 is the tab click tolerance.
        /// </summary>
        private readonly int size;
        /// <summary>
        /// rulerM supplies the displayed Ruler value through get(); rulerMM only receives edits
        /// (margins, tab insert and remove).
        /// </summary>
        private readonly Model rulerM;
        private readonly RulerMM rulerMM;

        // created
        private readonly PaintControl comp;
        /// <summary>
        /// Returned by the rulerM listener registration and passed to the handle, so the listener's
        /// lifetime belongs to the handle.
        /// </summary>
        private readonly Disposable disposer;

        /// <summary>
        /// point is the ruler offset and offset is the start margin, so getPos() is the start
        /// handle's coordinate. Rebuilt by DoRulerChanged only while no drag is active.
        /// </summary>
        private DragPosition marginStartPosition;
        /// <summary>
        /// point is offset + total and offset is the negated end margin, so getPos() is the end
        /// handle's coordinate, e.g. offset 10, total 500 and end margin 40 give 470.
        /// </summary>
        private DragPosition marginEndPosition;
        /// <summary>
        /// dragDx is handle position minus current dragged position, so it is negative when the
        /// handle moves toward higher coordinates. dragOffset is handle position minus pointer at
        /// press, so grabbing a handle off-center does not make it jump.
        /// </summary>
        private int dragDx;
        private int dragOffset;
        private bool dragStart;
        private bool dragEnd;
        /// <summary>
        /// Set by MouseUp so the released margin keeps being drawn at its dragged place until the
        /// next DoRulerChanged clears them.
        /// </summary>
        private bool drawDragStart = false;
        private bool drawDragEnd = false;
        /// <summary>
        /// Tracks whether the resize cursor is on, so the cursor is only assigned when this state
        /// changes.
        /// </summary>
        private bool sizeCursor;
        /// <summary>
        /// Copied from lastData; tab markers are drawn and clicks handled only when it is an
        /// HTabPosStyle.
        /// </summary>
        private HTabPosArrayOption tabPosOpt;
        private genrap.ui.compLib.types.Ruler lastData;

        /// <summary>
        /// The instance is built on the UI thread through UIThread.postDlg, and the handle it
        /// returns is passed back to the caller.
        /// </summary>
        public static CompHandle create(Orientation orientation, Model rulerM, RulerMM rulerMM) {
            Create dlg = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(dlg, orientation, rulerM, rulerMM);
        }

        private delegate CompHandle Create(Orientation orientation, Model rulerM, RulerMM rulerMM);

        private static CompHandle invokeCreate(Orientation orientation, Model rulerM, RulerMM rulerMM) {
            return new Ruler(orientation, rulerM, rulerMM).getHandle();
        }

        private Ruler(Orientation orientation, Model rulerM, RulerMM rulerMM) {
            this.orientation = orientation;
            // Float result is truncated, e.g. font height 13 gives 19.
            this.size = (int) (rulerFont.Height * 1.5);

            this.rulerM = rulerM;
            this.rulerMM = rulerMM;

            comp = PaintControl.create(new PaintControl.PaintHandler(
                          DoPaint));
            Control nativecomp = comp.getNativeComp();
            // Only the dimension across the axis is fixed; the length is left to the layout.
            if (orientation.isVertical()) {
                nativecomp.Width = size;
            } else {
                nativecomp.Height = size;
            }
            nativecomp.MouseDown += new MouseEventHandler(MouseDown);
            nativecomp.MouseMove += new MouseEventHandler(MouseMove);
            nativecomp.MouseUp += new MouseEventHandler(MouseUp);

            CompHelper.initControl(nativecomp);

            // This first call fills lastData, tabPosOpt and both margin positions, which DoPaint
            // and the mouse handlers dereference.
            DoRulerChanged();

            Proc proc = new ProcDelegate(new ProcHandler(
                                             DoRulerChanged));
            // Registered after the first DoRulerChanged; notifications are wrapped by
            // WinFormsHelper for this control.
            disposer = rulerM.addListener(WinFormsHelper.createWinFormsProc(
                                              nativecomp, proc));
        }

        /// <summary>
        /// Preferred-size filter over rulerM values: a Ruler equal to the all-zero ruler with no
        /// tabs gives 0×0, any other Ruler gives size across the axis and 0 along it, and a
        /// non-Ruler value gives 0×0.
        /// </summary>
        private object rulerSize(object o) {
            {
                genrap.ui.compLib.types.Ruler null1 = genrap.ui.compLib.types.Ruler.create(0.0, 0, 0, 0, 0, HTabPosArrayOption.createNone());
                if (o is genrap.ui.compLib.types.Ruler) {
                    genrap.ui.compLib.types.Ruler ruler = (genrap.ui.compLib.types.Ruler) o;
                    if (ruler.eq(null1)) {
                        return Dim.create(0, 0);
                    }
                    if (orientation.isVertical()) {
                        return Dim.create(size, 0);
                    }
                    return Dim.create(0, size);
                }
            }
            return Dim.create(0, 0);
        }

        private CompHandle getHandle() {
            Filter filterHandler = new FilterDelegate(new FilterHandler(rulerSize));
            // The preferred size is derived from rulerM through rulerSize, so it changes with the
            // ruler data rather than being fixed.
            Model preferredSize = new CachedModel(new FilterModel(rulerM, filterHandler), Comparators.getEqualsComparator());
            return CompHelper.createHandleWithDisposer(comp.getNativeComp(), preferredSize, disposer, new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose() {
            disposing = true;
        }

        private genrap.ui.compLib.types.Ruler getRulerData() {
            return (genrap.ui.compLib.types.Ruler) rulerM.get();
        }

        /// <summary>
        /// Runs once from the constructor and then on every rulerM change.
        /// </summary>
        private void DoRulerChanged() {
            if (disposing) {
                return;
            }
            lastData = getRulerData();
            tabPosOpt = lastData.getHTabPos();
            // During a drag the handle positions stay as they were at the press, because dragDx
            // and the drag limits are measured from them.
            if (!dragStart && !dragEnd) {
                marginStartPosition = new DragPosition(lastData.getOffset(), lastData.getStartMargin());
                marginEndPosition = new DragPosition(lastData.getOffset() + lastData.getTotal(), 0 - lastData.getEndMargin());
            }
            // The model now holds the committed margins, so the post-release drag display is
            // dropped.
            drawDragStart = false;
            drawDragEnd = false;
            comp.needPaint();
        }

        private void DoPaint(Graphics g, Size s, Color bg) {
            genrap.ui.compLib.types.Ruler data = lastData;
            // Nothing is drawn while total is 0 or less.
            if (data.getTotal() > 0) {
                int ms = data.getStartMargin();
                // Example: start margin 50 and handle dragged 10 px to the right gives dragDx =
                // -10 and ms = 60.
                if (dragStart || drawDragStart) {
                    ms -= dragDx;
                }
                int me = data.getEndMargin();
                // Example: end margin 40 and handle dragged 10 px to the right gives dragDx = -10
                // and me = 30.
                if (dragEnd || drawDragEnd) {
                    me += dragDx;
                }
                // Leaves a 3 px strip at both edges across the axis; the painted band is size - 6
                // thick.
                int gap = 3;
                int newSize = size - gap * 2;
                paint(g, orientation, data.getUnit(),
                          data.getOffset(), data.getOffset() + data.getTotal(),
                          ms, me,
                          gap, newSize);
            }
        }

        /// <summary>
        /// Horizontal rulers use x along the axis; vertical ones swap every rectangle's
        /// coordinates. Draws the gray start margin from start, the white text area, the gray end
        /// margin ending at end, and 2 px light bars centered on each margin edge as handles, then
        /// numbers and tab markers.
        /// </summary>
        private void paint(Graphics g,
                                  Orientation orientation,
                                  double cm,
                                  int start, int end,
                                  int mStart, int mEnd,
                                  int pTop, int pHeight) {
            // The two SolidBrushes are disposed by the using blocks; Brushes.White is a shared
            // stock brush and is not disposed here.
            using (Brush grayBrush = new SolidBrush(SystemColors.ControlDark)) {
                using (Brush whiteBrush = new SolidBrush(SystemColors.Control)) {
                    if (orientation.isHorizontal()) {
                        g.FillRectangle(grayBrush, start,
                                       pTop, mStart, pHeight);
                        g.FillRectangle(Brushes.White, start + mStart,
                                       pTop,
                                       end - start - mEnd - mStart,
                                       pHeight);
                        g.FillRectangle(grayBrush, end - mEnd,
                                       pTop, mEnd, pHeight);
                        g.FillRectangle(whiteBrush, start + mStart - 1,
                                       pTop, 2, pHeight);
                        g.FillRectangle(whiteBrush, end - mEnd - 1,
                                       pTop, 2, pHeight);
                    } else {
                        g.FillRectangle(grayBrush, pTop,
                                       start, pHeight, mStart);
                        g.FillRectangle(Brushes.White, pTop,
                                       start + mStart,
                                       pHeight,
                                       end - start - mEnd - mStart);
                        g.FillRectangle(grayBrush, pTop,
                                       end - mEnd, pHeight, mEnd);
                        g.FillRectangle(whiteBrush, pTop,
                                       start + mStart - 1, pHeight, 2);
                        g.FillRectangle(whiteBrush, pTop,
                                       end - mEnd - 1, pHeight, 2);
                    }
                }
            }

            // Midline of the band: numbers are centered on it and ticks reach 1 or 2 px to either
            // side.
            int center = pTop + pHeight / 2;

            // Numbering starts at start + mStart, so the margin edge is zero.
            drawNumbers(orientation, g, start, end, mStart, cm, center);

            if (tabPosOpt.isHTabPosStyle()) {
                // Tab positions are relative to the left margin edge; markers stand on the band's
                // bottom edge, and end is passed as the limit beyond which they are skipped.
                drawHTabPosArray(tabPosOpt.asHTabPosStyle(), g, cm, start + mStart, pTop + pHeight, end, pHeight);
            }
        }

        private static void drawNumbers(Orientation orientation,
                                               Graphics g,
                                               int start, int end,
                                               int offset,
                                               double cm,
                                               int baseLine) {
            // A quarter unit per tick step; it is drawn once forward and once with -dx backward,
            // so numbers count up from the margin edge in both directions. Example: unit 40 gives
            // ticks every 10 px and a number every 40 px.
            float dx = (float) (cm / 4);
            drawNumbers(orientation, g, rulerFont, dx, start, end, offset, baseLine);
            drawNumbers(orientation, g, rulerFont, -dx, start, end, offset, baseLine);
        }

        /// <summary>
        /// Each loop pass covers one unit: the number at f1 (none at 0, the margin edge), a short
        /// tick at +dx, a longer half-unit tick at +2dx, a short tick at +3dx, then the next unit.
        /// The loop stops once f1 leaves [start, end].
        /// </summary>
        private static void drawNumbers(Orientation orientation,
                                               Graphics g, Font font,
                                               float dx,
                                               int start, int end,
                                               int offset,
                                               int baseLine) {
            float f1 = start + offset;
            float f0 = f1;
            int num = 0;
            while (f1 >= start && f1 <= end) {
                if (num != 0) {
                    string str = Convert.ToString(num);
                    SizeF size = g.MeasureString(str, font);
                    // f0 is the last drawn number, so a number is skipped unless it is more than
                    // its own width away, which thins labels at small units.
                    if (Math.Abs(f0 - f1) > size.Width) {
                        f0 = f1;
                        if (orientation.isHorizontal()) {
                            g.DrawString(str, font, Brushes.Black,
                                        f1 - (size.Width / 2),
                                        baseLine - (size.Height / 2) + 1);
                        } else {
                            g.DrawString(str, font, Brushes.Black,
                                        baseLine - (size.Width / 2) + 1,
                                        f1 - (size.Height / 2));
                        }
                    }
                }

                f1 += dx;
                // Short ticks pass dx/2 as spacing and half-unit ticks pass dx, so with dx = 6
                // only half-unit ticks appear, since 3 is not above 4.
                drawLine(orientation, g, dx / 2,
                             start, end,
                             f1, baseLine - 1, f1, baseLine + 1);
                f1 += dx;
                drawLine(orientation, g, dx,
                             start, end,
                             f1, baseLine - 2, f1, baseLine + 2);
                f1 += dx;
                drawLine(orientation, g, dx / 2,
                             start, end,
                             f1, baseLine - 1, f1, baseLine + 1);
                f1 += dx;
                num++;
            }
        }

        /// <summary>
        /// Draws only when sx lies within [start, end] and the spacing is over 4 px; vertical
        /// rulers swap x and y.
        /// </summary>
        private static void drawLine(Orientation orientation,
                                            Graphics g, double space,
                                            int start, int end,
                                            float sx, float sy,
                                            float ex, float ey) {
            if (sx >= start && sx <= end && Math.Abs(space) > 4.0) {
                if (orientation.isHorizontal()) {
                    g.DrawLine(Pens.Black, sx, sy, ex, ey);
                } else {
                    g.DrawLine(Pens.Black, sy, sx, ey, ex);
                }
            }
        }

        /// <summary>
        /// Each handle's hit zone is 5 px either side; the start handle is tested first, so it wins
        /// where both overlap. Example: handle at 100 and press at 97 give dragOffset 3.
        /// </summary>
        private void MouseDown(object sender, MouseEventArgs e) {
            int mouse = getMouseCoord(orientation, e);

            if (isInsideStartHandler(mouse)) {
                dragOffset = marginStartPosition.getPos() - mouse;
                dragDx = 0;
                dragStart = true;
            } else if (isInsideEndHandler(mouse)) {
                dragOffset = marginEndPosition.getPos() - mouse;
                dragDx = 0;
                dragEnd = true;
            }
        }

        /// <summary>
        /// Ends a drag by committing the margin, or treats the release as a tab click when no drag
        /// was active.
        /// </summary>
        private void MouseUp(object sender, MouseEventArgs e) {
            if (dragStart) {
                dragStart = false;
                drawDragStart = true;
                // Same result DoPaint shows: original margin 50 and dragDx -10 commit 60.
                rulerMM.setStartMargin(marginStartPosition.offset - dragDx);
            } else if (dragEnd) {
                dragEnd = false;
                drawDragEnd = true;
                // The end offset is the negated margin, so margin 40 and dragDx -10 commit 30.
                rulerMM.setEndMargin(0 - marginEndPosition.offset + dragDx);
            } else {
                int mouse = getMouseCoord(orientation, e);

                // Clicks count only strictly between the two margin edges and only when tab style
                // data is present.
                if (tabPosOpt.isHTabPosStyle() && isInsideWritableDoc(mouse)) {
                    HTabPosStyle tabPosStyle = tabPosOpt.asHTabPosStyle();

                    HTabPosArray tabPos = tabPosStyle.getFirstParTabPos();
                    bool equalInAllPar = tabPosStyle.getEqualInAllPar();

                    // Half the painted band thickness, e.g. size 18 gives 6 px.
                    int tolerancePx = (size - 6) / 2;

                    int mouseCoordPx = convertToTabPos(mouse);
                    int idx = getTabPosIndexAt(tabPos, mouseCoordPx, tolerancePx);
                    if (idx == -1) {
                        double cm = getRulerData().getUnit();
						// New tabs snap to the nearest multiple of 0.3 units: unit 40 gives step
						// 12, and click at 50 gives 50/12 ≈ 4.17, rounded to 4, so 48. Math.Round
						// rounds halves to even, so 6 gives 0.
						double step = cm * 0.3;
                        mouseCoordPx = (int) (Math.Round((double)mouseCoordPx / step) * step);
                        rulerMM.insertTabPos(mouseCoordPx);
                    } else {
                        mouseCoordPx = tabPos.get(idx).getPos();
                        if (equalInAllPar) {
                            rulerMM.removeTabPos(mouseCoordPx);
                        } else {
                            rulerMM.insertTabPos(mouseCoordPx);
                        }
                    }
                }
            }
            // Repaints in every case; after a drag the drawDrag flag keeps the dragged margin
            // visible until the model answers.
            comp.needPaint();
        }

        /// <summary>
        /// During a drag it turns on the resize cursor once and forwards to MouseDrag; otherwise
        /// the cursor follows whether the pointer is over a handle.
        /// </summary>
        private void MouseMove(object sender, MouseEventArgs e) {
            if (dragStart || dragEnd) {
                if (!sizeCursor) {
                    sizeCursor = true;
                    bool horiz = orientation.isHorizontal();
                    // Horizontal rulers get the west-east cursor and vertical ones north-south;
                    // passing complementary flags keeps setSizeCursor's precondition.
                    setSizeCursor(horiz, !horiz);
                }
                MouseDrag(sender, e);
            } else if (marginStartPosition != null && marginEndPosition != null) {
                int mouse = getMouseCoord(orientation, e);

                if (isInsideStartHandler(mouse) || isInsideEndHandler(mouse)) {
                    if (!sizeCursor) {
                        sizeCursor = true;
                        bool horiz = orientation.isHorizontal();
                        setSizeCursor(horiz, !horiz);
                    }
                } else if (sizeCursor) {
                    sizeCursor = false;
                    comp.getNativeComp().Cursor = Cursors.Arrow;
                }
            }
        }

        private void setSizeCursor(bool horiz, bool vert) {
            // Precondition: at most one of the two flags may be true.
            Err.ensure(!(horiz && vert));
            if (horiz) {
                comp.getNativeComp().Cursor = Cursors.SizeWE;
            }
            if (vert) {
                comp.getNativeComp().Cursor = Cursors.SizeNS;
            }
        }

        /// <summary>
        /// An 11 px zone centered on the start handle.
        /// </summary>
        private bool isInsideStartHandler(int mouseCoord) {
            return mouseCoord >= marginStartPosition.getPos() - 5
                && mouseCoord <= marginStartPosition.getPos() + 5;
        }

        private bool isInsideEndHandler(int mouseCoord) {
            return mouseCoord >= marginEndPosition.getPos() - 5
                && mouseCoord <= marginEndPosition.getPos() + 5;
        }

        /// <summary>
        /// dragOffset makes the value the handle position rather than the pointer position.
        /// </summary>
        private void MouseDrag(object sender, MouseEventArgs e) {
            int mouse = getMouseCoord(orientation, e);

            mouse += dragOffset;

            if (dragStart) {
                // The start handle stays between the ruler offset (margin 0) and just before the
                // end handle; moves outside are ignored, so the handle keeps its last valid place.
                if (mouse >= marginStartPosition.point
                           && mouse < marginEndPosition.getPos()) {
                    dragDx = marginStartPosition.getPos() - mouse;
                    comp.needPaint();
                }
            } else if (dragEnd) {
                // The end handle stays after the start handle and no further than offset + total.
                if (mouse > marginStartPosition.getPos()
                           && mouse <= marginEndPosition.point) {
                    dragDx = marginEndPosition.getPos() - mouse;
                    comp.needPaint();
                }
            }
        }

        /// <summary>
        /// Returns the pointer coordinate along the ruler axis.
        /// </summary>
        private static int getMouseCoord(Orientation orientation,
            MouseEventArgs e) {
            if (orientation.isHorizontal()) {
                return e.X;
            }
            return e.Y;
        }

        /// <summary>
        /// A fixed reference point with a signed offset; getPos() is their sum.
        /// </summary>
        private class DragPosition {
            public readonly int point;
            public readonly int offset;
            public DragPosition(int point, int offset) {
                this.point = point;
                this.offset = offset;
            }
            public int getPos() {
                return point + offset;
            }
        }

        /// <summary>
        /// Reads current model data, not lastData; both margin edges are excluded.
        /// </summary>
        private bool isInsideWritableDoc(int mouse) {
            genrap.ui.compLib.types.Ruler ruler = getRulerData();
            return mouse > ruler.getOffset() + ruler.getStartMargin()
                && mouse < ruler.getTotal() + ruler.getOffset() - ruler.getEndMargin();
        }

        /// <summary>
        /// Converts to the tab coordinate, the distance from the left margin edge: offset 10, start
        /// margin 50 and mouse 110 give 50.
        /// </summary>
        private int convertToTabPos(int mouse) {
            genrap.ui.compLib.types.Ruler ruler = getRulerData();
            return (mouse - (ruler.getOffset() + ruler.getStartMargin()));
        }

        /// <summary>
        /// Returns the index of the nearest tab no more than tolerancePx away, or -1 when none is
        /// or the array is empty. minDist starts at tolerance + 1 to allow exactly tolerance, and
        /// the strict &lt; keeps the lower index on ties.
        /// </summary>
        private int getTabPosIndexAt(HTabPosArray tabPos, int mouseCoordPx, int tolerancePx) {
            int minDist = tolerancePx + 1;
            int minIdx = -1;
            for (int i = 0; i < tabPos.size(); i++) {
                int coordPx = tabPos.get(i).getPos();
                int dist = Math.Abs(mouseCoordPx - coordPx);
                if (dist < minDist) {
                    minDist = dist;
                    minIdx = i;
                }
            }
            return (minIdx);
        }

        /// <summary>
        /// Draws only the first paragraph's tab positions; black when getEqualInAllPar is true,
        /// gray otherwise.
        /// </summary>
        private void drawHTabPosArray(HTabPosStyle tabPosStyle,
                                             Graphics g,
                                             double cm,
                                             int baseX, int baseY,
                                             int drawingWidth, int totalHight) {
            HTabPosArray tabPos = tabPosStyle.getFirstParTabPos();
            Color col;
            if (tabPosStyle.getEqualInAllPar()) {
                col = Color.Black;
            } else {
                col = Color.Gray;
            }
            for (int j = 0; j < tabPos.size(); j++) {
                drawHTabPos(tabPos.get(j), col, g,
                            cm, baseX, baseY,
                            drawingWidth, totalHight);
            }
        }

        /// <summary>
        /// Stroke thickness in px of both bars of a tab marker.
        /// </summary>
        private static readonly int TAB_SIGN_WIDTH = 2;

        // - baseX is equal to the left margin (end of left margin).
        //      Left margin is a grey area on the ruler.
        // - baseY is at the (almost) bottom edge of the ruler.
        private void drawHTabPos(HTabPos tabPos, Color col,
                                    Graphics g,
                                    double cm,
                                    int baseX, int baseY,
                                    int drawingWidth, int totalHight) {
            // Marker height is half the band thickness; markers whose x is past drawingWidth are
            // skipped.
            int posPx = tabPos.getPos();
            int tabPosHigh = (int) (totalHight / 2);

            int posX = baseX + posPx;

            if (posX > drawingWidth) {
                return;
            }
            int posY = baseY;

            SolidBrush b = new SolidBrush(col);

            HPosType kind = tabPos.getKind();
            if (kind.isLeft()) {
                drawLeftTab(g, b, posX, posY, tabPosHigh);
            } else if (kind.isRight()) {
                drawRightTab(g, b, posX, posY, tabPosHigh);
            } else if (kind.isCenter()) {
                drawCenterTab(g, b, posX, posY, tabPosHigh);
            } else {
                // Any kind other than left, right or center throws.
                throw Err.err("HPosType match not exhaustive");
            }
        }

        /// <summary>
        /// An inverted T: a vertical stem at posX and a base bar from posX - high + 2 to posX +
        /// high.
        /// </summary>
        private void drawCenterTab(Graphics g,
                                          Brush brush,
                                          int posX, int posY, int high) {

            g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
            g.FillRectangle(brush,
                           posX - high + TAB_SIGN_WIDTH,
                           posY - TAB_SIGN_WIDTH,
                           2 * high - TAB_SIGN_WIDTH, TAB_SIGN_WIDTH);
        }

        /// <summary>
        /// The base bar runs left from the stem's right edge, from posX - high + 2 to posX + 2.
        /// </summary>
        private void drawRightTab(Graphics g,
                                         Brush brush,
                                         int posX, int posY, int high) {
            g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
            g.FillRectangle(brush,
                           posX - high + TAB_SIGN_WIDTH,
                           posY - TAB_SIGN_WIDTH,
                           high, TAB_SIGN_WIDTH);
        }

        /// <summary>
        /// The base bar runs right from posX for high px, e.g. high 6 covers posX to posX + 6.
        /// </summary>
        private void drawLeftTab(Graphics g,
                                        Brush brush,
                                        int posX, int posY, int high) {
            g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
            g.FillRectangle(brush,
                           posX,
                           posY - TAB_SIGN_WIDTH,
                           high,
                           TAB_SIGN_WIDTH);
        }

    }
}
