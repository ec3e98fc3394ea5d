/*
 * Builds a preview control that draws a border model's lines with GDI+. create runs construction
 * on the UI thread through UIThread.postDlg. The constructor reads the model once and then
 * subscribes to its changes. Each change caches the model value in lastModify and asks for a
 * repaint, and doViewPaint draws each line setting that is set. gotoClose, handed to the handle,
 * sets the flag that makes doViewModelChanged return early.
 */
namespace genrap.ui.brireRelmpLib.dotnet.comps;

using ocean.common;
using ocean.models;
using System.Drawing;

using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.compLib.dotnet.comps;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using genrap.logic.intf.types;
using genrap.logic.intf;
using Dim = genrap.ui.framework.types.Dim;
using Painter = genrap.ui.brireRelmpLib.dotnet.helpers.Painter;



/// <summary>
/// Preview of the set border lines: outer, inner vertical, inner horizontal and edge lines inside a
/// fixed margin.
/// </summary>
public class BorderView {

    /// <summary>
    /// Pixel inset of the lines from the control edge.
    /// </summary>
    const int MARGIN = 10;

    private delegate CompHandle Create(Model m, Dim size);
    public static CompHandle create(Model m, Dim size) {
        var d = new Create(invokeCreate);
        // postDlg runs invokeCreate with m and size through the delegate, and its object result is
        // cast back to CompHandle.
        return (CompHandle)UIThread.postDlg(d, m, size);
    }

    private static CompHandle invokeCreate(Model m, Dim size) {
        return new BorderView(m, size).getHandle();
    }

    /// <summary>
    /// Set only by gotoClose and never cleared, so once the handle closes no later change
    /// notification reads the model or repaints.
    /// </summary>
    private bool disposing = false;
    private readonly Model borderM;
    private readonly PaintControl comp;
    private readonly ocean.common.Disposable disposer;

    private BorderModify lastModify;

    private BorderView(Model m, Dim size) {
        borderM = m;
        comp = PaintControl.create(doViewPaint);
        comp.getNativeComp().Size = new Size(size.getW(), size.getH());

        // The handler runs once by hand before the listener is added, so lastModify holds the
        // model value before the first paint.
        ocean.common.Proc viewModelChangedProc = new ocean.delegates.ProcDelegate(doViewModelChanged);
        viewModelChangedProc.run();
        // The listener is wrapped together with the native control by WinFormsHelper, and the
        // returned disposer is passed into the handle in getHandle.
        disposer = borderM.addListener(
            WinFormsHelper.createWinFormsProc(comp.getNativeComp(), viewModelChangedProc));
    }

    private CompHandle getHandle() {
        var size = CompHelper.getConstPreferredSizeModel(comp.getNativeComp());
        // Handle creation receives the native control, its preferred-size model, the listener's
        // disposer and the gotoClose callback.
        return CompHelper.createHandleWithDisposer(comp.getNativeComp(), size, disposer, gotoClose);
    }

    private void gotoClose() {
        disposing = true;
    }

    private void doViewModelChanged() {
        if (disposing) { return; }
        // The model value is cached, because painting reads lastModify and not the model.
        lastModify = (BorderModify)borderM.get();
        comp.needPaint();
    }

    private void doViewPaint(Graphics g, Size size, Color bg) {

        g.Clear(Color.White);
        g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);

        // The cached value is read once into a local, so every line in this paint comes from the
        // same BorderModify.
        var mod = lastModify;
        // Inner lines are drawn first, so edge lines paint over them where they cross.
        if (mod.tryGetCenter() != null) {
            drawVertical(g, size, mod.tryGetCenter());
        }
        if (mod.tryGetMiddle() != null) {
            drawHorizontal(g, size, mod.tryGetMiddle());
        }
        if (mod.tryGetLeft() != null) {
            drawLeft(g, size, mod.tryGetLeft());
        }
        if (mod.tryGetRight() != null) {
            drawRight(g, size, mod.tryGetRight());
        }
        if (mod.tryGetTop() != null) {
            drawTop(g, size, mod.tryGetTop());
        }
        if (mod.tryGetBottom() != null) {
            drawBottom(g, size, mod.tryGetBottom());
        }
    }

    private static void drawVertical(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        // Two vertical lines split the inner width into thirds. With a width of 100 the inner
        // width is 80, so width is 26 and the lines are at x 36 and 62.
        var width = checked(size.Width - (2 * MARGIN)) / 3;
        // Each checked expression throws OverflowException instead of wrapping if the int
        // arithmetic overflows.
        var sy = MARGIN;
        var ey = checked(size.Height - MARGIN);

        var firstX = checked(MARGIN + width);
        drawLine(g, line, firstX, sy, firstX, ey);

        var secondX = checked(MARGIN + (2 * width));
        drawLine(g, line, secondX, sy, secondX, ey);
    }

    private static void drawHorizontal(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        // The middle line sits at half the full height, not half the inner height. With a height
        // of 101 it lands at y 50 and runs from x 10 to Width minus 10.
        var height = (size.Height) / (2);
        var sx = MARGIN;
        var ex = checked(size.Width - MARGIN);
        drawLine(g, line, sx, height, ex, height);
    }

    private static void drawLeft(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        // The left line is at x 10. With a height of 100 it runs from y 10 to y 90, which is the
        // same span as the right line.
        var width = MARGIN;
        var sy = MARGIN;
        var ey = checked(size.Height - MARGIN);
        drawLine(g, line, width, sy, width, ey);
    }

    private static void drawRight(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        // With a width of 100 the right line is at x 90, mirroring the left line at the same
        // 10-pixel inset.
        var width = checked(size.Width - MARGIN);
        var sy = MARGIN;
        var ey = checked(size.Height - MARGIN);
        drawLine(g, line, width, sy, width, ey);
    }

    private static void drawTop(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        var height = MARGIN;
        var sx = MARGIN;
        var ex = checked(size.Width - MARGIN);
        drawLine(g, line, sx, height, ex, height);
    }

    private static void drawBottom(Graphics g, Size size, reportschema.@base.RSBorderLine line) {
        // With a height of 100 the bottom line is at y 90, and it spans the same x range as the
        // top line.
        var height = checked(size.Height - MARGIN);
        var sx = MARGIN;
        var ex = checked(size.Width - MARGIN);
        drawLine(g, line, sx, height, ex, height);
    }

    private static void drawLine(Graphics g, reportschema.@base.RSBorderLine line,
        int sx, int sy, int ex, int ey) {

        // A transparent colour or a None line style draws nothing. Any other colour kind throws.
        if (line.getColor().isColor()) {
            if (!line.getLineStyle().isNone()) {
                // Colour and style are converted to Painter and render-schema forms, and the
                // thickness value is cast to float pixels for PaintLine.
                var color = Painter.ParseColor(line.getColor().asColor());
                var style = convertLineStyle(line.getLineStyle());
                var thickness = (float)line.getThickness().getValue();
                Painter.PaintLine(g, thickness, color, style, sx, sy, ex, ey);
            }
        }
        else if (line.getColor().isTransparent()) { }
        else { throw Err.err(); }
    }

    /// <summary>
    /// None has no render-schema equivalent, so callers must filter it out first, as drawLine does.
    /// </summary>
    static renderschema.LineStyle convertLineStyle(reportschema.@base.LineStyle style) {
        // Each report line style maps to the render-schema style of the same kind, and any kind
        // not listed throws.
        if (style.isSolid()) {
            return renderschema.LineStyle.createSolid();
        }
        else if (style.isDashed()) {
            return renderschema.LineStyle.createDashed();
        }
        else if (style.isDotted()) {
            return renderschema.LineStyle.createDotted();
        }
        else if (style.isDotdash()) {
            return renderschema.LineStyle.createDotdash();
        }
        else if (style.isNone()) {
            throw Err.err("Render schema dosen't have empty line");
        }
        else { throw Err.err(); }
    }
}
