/*
 * Draws a model's drawing commands into a paint control. The constructor builds an image cache and
 * a control one pixel larger than the given size in each dimension. It runs the change handler
 * once, then registers it on the model, wrapped by WinFormsHelper for the native control. Each
 * model change requests a repaint until gotoClose sets disposing. Each paint fills a white
 * background and passes the current DrawCmds to GdiPainter. The handle carries the listener's
 * disposer and the gotoClose callback.
 */
namespace genrap.ui.brireRelmpLib.dotnet.comps;

using ocean.models;
using System.Drawing;

using genrap.ui.framework;
using genrap.renderschema;
using genrap.ui.framework.types;
using genrap.ui.compLib.dotnet.comps;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.brireRelmpLib.dotnet.image;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using genrap.logic.intf;
using Dim = genrap.ui.framework.types.Dim;


public class FillStyleView
{
    static float DPI = 65536f;

    private delegate CompHandle Create(Model m, Dim dim, FontMS fms);
    public static CompHandle create(Model m, Dim size, FontMS fms)
    {
        var d = new Create(invokeCreate);
        return (CompHandle)UIThread.postDlg(d, m, size, fms);
    }

    private static CompHandle invokeCreate(Model m, Dim size, FontMS fms)
    {
        return new FillStyleView(m, size, fms).getHandle();
    }

    private bool disposing = false;
    private readonly Model fillM;
    private readonly WinImageCache ic;
    private readonly PaintControl comp;
    private readonly ocean.common.Disposable disposer;
    private Dim size;
    private readonly FontMS fms;

    private FillStyleView(Model m, Dim size, FontMS fms)
    {
        fillM = m;
        this.size = size;
        this.fms = fms;
        ic = WinImageCache.create();
        comp = PaintControl.create(doViewPaint);
        // The extra pixel in each dimension matches the paint rectangle in doViewPaint, which also
        // adds one to the width and height.
        comp.getNativeComp().Size = new Size(size.getW() + 1, size.getH() + 1);


        ocean.common.Proc viewModelChangedProc = new ocean.delegates.ProcDelegate(doViewModelChanged);
        viewModelChangedProc.run();
        disposer = fillM.addListener(WinFormsHelper.createWinFormsProc(comp.getNativeComp(), viewModelChangedProc));
    }

    private CompHandle getHandle()
    {
        var size = CompHelper.getConstPreferredSizeModel(comp.getNativeComp());
        return CompHelper.createHandleWithDisposer(comp.getNativeComp(), size, disposer, gotoClose);
    }

    private void gotoClose()
    {
        disposing = true;
    }

    private void doViewModelChanged()
    {
        // Once gotoClose has run, late model notifications no longer ask for a repaint.
        if (disposing) { return; }
        comp.needPaint();
    }

    private void doViewPaint(Graphics g, Size size, Color bg)
    {
        var drawCmds = (DrawCmds)fillM.get();
        RectangleF rect = new RectangleF(0, 0, size.Width + 1, size.Height + 1);
        var trans = new PositionTranslator(new DpiTranslator(DPI), 0, 0, 1);
        // The white fill uses the size given at construction, not the paint size, while the
        // commands get the enlarged rectangle.
        g.FillRectangle(Brushes.White, rect.X, rect.Y, this.size.getW(), this.size.getH());
        GdiPainter.renderDrawComands(g, drawCmds, ic, trans, fms, rect);
    }
}
