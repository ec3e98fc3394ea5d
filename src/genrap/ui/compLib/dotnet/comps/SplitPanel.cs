/*
 * Arranges up to two child components and a draggable bar between them inside one WinForms
 * container, along one axis. The panel is built on the UI thread, and child adds are moved onto
 * the container's thread through invokeNowInsideWinForms. Each child is wrapped in a
 * LayoutCompHandle, added as a native control, and watched for preferred-size changes. The split
 * position lives in splitPosSM. Bar drags write it, its listener queues invalidate, and invalidate
 * recomputes the container's preferred size and every child's bounds. Disposing the container
 * handle sets disposing so later invalidations do nothing, then disposes all children.
 */
using zalvoza.ocean.util;
using genrap.ui.framework.types;
using genrap.ui.framework;
using ocean.common;
using genrap.ui.compLib.@base;
using ocean.delegates;
using genrap.ui.compLib.dotnet.helpers;
using System.Windows.Forms;
using System.Drawing;
using System;
using ocean.models;
using Panel = System.Windows.Forms.Panel;


namespace genrap.ui.compLib.dotnet.comps {

/// <summary>
/// One object serves as both the vertical and the horizontal handle, and the horizontal flag picks
/// the axis. When horizontal is true, children are stacked top to bottom and the bar spans the full
/// width.
/// </summary>
public class SplitPanel: VSplitHandle, HSplitHandle {

    private delegate SplitPanel CreatePanelDlg(bool horizontal, int offset, int ratio);

    /// <summary>
    /// The panel is built through UIThread.postDlg so its controls are created on the UI thread;
    /// the boolean passed first selects a vertical layout here and a horizontal one in createH.
    /// </summary>
    public static VSplitHandle createV(int offset, int ratio) {
        Delegate dlg = new CreatePanelDlg(invokeCreatePanel);
        return (VSplitHandle) UIThread.postDlg(dlg, false, offset, ratio);
    }

    public static HSplitHandle createH(int offset, int ratio) {
        Delegate dlg = new CreatePanelDlg(invokeCreatePanel);
        return (HSplitHandle) UIThread.postDlg(dlg, true, offset, ratio);
    }

    private static SplitPanel invokeCreatePanel(bool horizontal, int offset, int ratio) {
        return new SplitPanel(horizontal, offset, ratio);
    }

    /// <summary>
    /// When set, each container gets a random background colour so its bounds can be seen.
    /// </summary>
    private static readonly bool DEBUG = false;
    /// <summary>
    /// Lock taken by the add and getHandle calls when they run off the UI thread, so those calls
    /// run one at a time.
    /// </summary>
    private readonly Monitor sync = new Monitor();
    private readonly MultiDisposer disposer = new MultiDisposer();

    /// <summary>
    /// Compared with zero in countLSize; while it is zero, sizes come from the preferred-size
    /// computation.
    /// </summary>
    private int prevAreaS = 0;
    /// <summary>
    /// Seeded with the starting offset so the first offset difference in countLSize is zero.
    /// </summary>
    private int prevOffsetS;
    private int prevFirstS = 0;
    private int prevSecondS = 0;

    private LayoutComp first;
    private LayoutComp second;
    private LayoutComp split;
    private readonly ContainerHandle containerH;

    private readonly Proc invalidateProc;
    private readonly Proc invalidateLaterProc;
    private readonly ProcDispatcher queue;
    private readonly SimpleModel splitPosSM;
    /// <summary>
    /// Fraction of the free space, or of an area change, that goes to the first child; for example,
    /// a ratio of 30 is stored as 0.3.
    /// </summary>
    private readonly double ratio;
    private readonly bool horizontal;
    /// <summary>
    /// Set by removeContainer so that invalidate and invalidateLater stop touching children that
    /// are being torn down.
    /// </summary>
    private bool disposing;


    private SplitPanel(bool horizontal, int offset, int ratio) {
        // Ratio is a percentage, so it must be between 0 and 100 inclusive.
        Err.ensure(0 <= ratio && ratio <= 100);
        this.ratio = ratio/100.0;
        prevOffsetS = offset;
        this.horizontal = horizontal;
        disposing = false;
        containerH = new ContainerHandle(this);
        // Layout work is posted to the container's own control, so invalidations queued from
        // listeners run on the thread that owns it.
        queue = new CachedProcQueue(
                new WinFormsQueue(containerH.getContianer().getNativeComp())
            );
        invalidateProc = new ProcDelegate(this.invalidate);
        invalidateLaterProc = new ProcDelegate(this.invalidateLater);
        // Both coordinates start at the offset; getOffset later reads only the one for the layout
        // axis.
        splitPosSM = new SimpleModel(new Point(offset, offset));
        // Any change of split position, including each drag step, queues a relayout rather than
        // running one inline.
        disposer.add(splitPosSM.getModel().addListener(invalidateLaterProc));
        createSplit();
    }

    /// <summary>
    /// The bar always takes slot 1 and is created before any child, which layout requires because
    /// it insists that split is non-null.
    /// </summary>
    private void createSplit() {
        CompHandle splitHandle = SplitBar.create(
             horizontal, splitPosSM.getSetter(), splitPosSM.getModel(), 
             new EndDragProc(this)
        );
        LayoutCompHandle lch = new LayoutCompHandle(this, splitHandle, 1);
        this.split = lch.getLayoutComp();
        containerH.getContianer().addControl(split.getNativeComp());
        invalidate();
        // A change in the bar's preferred size also queues a relayout; the subscription is owned
        // by the bar's LayoutComp so it is dropped with it.
        Disposable disposable = splitHandle.getComp().getPreferredSizeModel().addListener(invalidateLaterProc);
        split.addDisposable(disposable);
    }

    /// <summary>
    /// Runs on mouse release from SplitBar.
    /// </summary>
    class EndDragProc: Proc {
        SplitPanel parent;
        public EndDragProc(SplitPanel parent) {
            this.parent = parent;
        }

        public void run() {
            parent.updNormalizedOffset();
        }
    }

    /// <summary>
    /// Replaces the raw dragged position with the shift the layout actually applied.
    /// </summary>
    private void updNormalizedOffset() {
        splitPosSM.set(getNormalizedOffset());
    }

    /// <summary>
    /// Lays out twice, once with a zero offset and once with the current one, and returns how much
    /// the first child's size differs between them. With only one child present, the first rect
    /// fills the area both times, so the result is (0,0).
    /// </summary>
    private Point getNormalizedOffset() {
        RectArray prefSizes = doLayout(new Point(0, 0), getLayoutDataArray());
        RectArray currSizes = doLayout((Point) splitPosSM.get(), getLayoutDataArray());                        
        Rect pref = ((Rect) prefSizes.get(0));
        Rect curr = ((Rect) currSizes.get(0));
        int newOfPosW = checked(curr.getW() - pref.getW());
        int newOfPosH = checked(curr.getH() - pref.getH());
        return new Point(newOfPosW, newOfPosH);
    }

    private delegate Disposable AddCompDlg(CompHandle handle, bool isFirst);

    /// <summary>
    /// Slot 0 is the first child: top or left, depending on the axis.
    /// </summary>
    private Disposable addFirst(CompHandle handle) {
        Delegate dlg = new AddCompDlg(addLayoutComp);
        return (Disposable) invokeNowInsideWinForms(dlg, handle, true);
    }

    private Disposable addSecond(CompHandle handle) {
        Delegate dlg = new AddCompDlg(addLayoutComp);
        return (Disposable) invokeNowInsideWinForms(dlg, handle, false);
    }

    /// <summary>
    /// Slot numbers 0 and 2 match the rect indexes used by updateCompsBounds and the cases in
    /// removeLayoutComp.
    /// </summary>
    private Disposable addLayoutComp(CompHandle handle, bool isFirst) {
        LayoutCompHandle lch;
        LayoutComp lc;
        if(isFirst) {
            lch = new LayoutCompHandle(this, handle, 0);
            lc = lch.getLayoutComp();
            first = lc;            
        } else {
            lch = new LayoutCompHandle(this, handle, 2);
            lc = lch.getLayoutComp();
            second = lc;
        }
        // Only logs; a control without a native handle is still added.
        if (!lc.getNativeComp().IsHandleCreated) {
            Err.info("control " + lc.getNativeComp() + " doesn't have control created");
        }
        // Keyboard focus order follows the visual order, first child before second.
        if (isFirst)
            lc.getNativeComp().TabIndex = 0;
        else
            lc.getNativeComp().TabIndex = 1;

        containerH.getContianer().addControl(lc.getNativeComp());
        invalidate();
        // When a child's preferred size changes, a relayout is queued; the subscription goes away
        // when the child's handle is disposed.
        Disposable disposable = handle.getComp().getPreferredSizeModel().addListener(invalidateLaterProc);
        lc.addDisposable(disposable);
        // The returned handle removes this child from the panel when disposed.
        return lch;
    }

    private CompHandle getContainerHandle() {
        return containerH;
    }

    /// <summary>
    /// Clears the slot named by pos (0 first, 1 bar, 2 second) and lays out again, so the remaining
    /// child can fill the area.
    /// </summary>
    private void removeLayoutComp(LayoutComp layoutComp, int pos) {
        containerH.getContianer().removeControl(layoutComp.getNativeComp());
        if (pos == 0) {
            first = null;
        } else if (pos == 1) {
            split = null;
        } else if (pos == 2) {
            second = null;
        }
        invalidate();
    }

    /// <summary>
    /// Wraps an added child. Disposing it on the container's thread disposes its subscriptions and
    /// the framework handle, then frees its slot.
    /// </summary>
    class LayoutCompHandle: Disposable {
        private delegate void DisposeDlg();
        private readonly SplitPanel parent;
        private readonly LayoutComp layoutComp;
        private readonly int pos;

        public LayoutCompHandle(SplitPanel parent, CompHandle handle, int pos) {
            this.parent = parent;
            this.layoutComp = new LayoutComp(handle.getComp());
            this.pos = pos;
            // The framework's own disposer for the child handle is chained here, so disposing the
            // LayoutComp also releases it.
            layoutComp.addDisposable(
                FrameworkGetter.getCompHandleDisp(handle)
            );
        }

        public LayoutComp getLayoutComp() {
            return layoutComp;
        }

        public void dispose() {
            Delegate dlg = new DisposeDlg(invokeDispose);
            parent.invokeNowInsideWinForms(dlg);
        }

        private void invokeDispose() {
            layoutComp.dispose();
            parent.removeLayoutComp(layoutComp, pos);
        }

    }

    class LayoutComp {
        private readonly Comp comp;
        private readonly MultiDisposer disposer;

        public LayoutComp(Comp comp) {
            this.comp = comp;
            this.disposer = new MultiDisposer();
        }

        public void setBounds(Rect rect) {
            comp.setBounds(rect);
        }

        /// <summary>
        /// Only the preferred size is reported; no extra layout option is attached.
        /// </summary>
        public LayoutData getLayoutData() {

            return LayoutData.create(getPrefSize(), ImmOption.createNone());
        }
        public void addDisposable(Disposable disp) {
            disposer.add(disp);
        }
        public void dispose() {
            disposer.dispose();
        }

        public Control getNativeComp() {
            return FrameworkGetter.getNativeComp(comp);
        }

        private Dim getPrefSize() {
            return (Dim) comp.getPreferredSizeModel().get();
        }
    }

    /// <summary>
    /// Carries a delegate call to the UI thread. For methods that return a value, the result is
    /// stored in a WaitableResult that getResult reads from.
    /// </summary>
    class DlgProc: Proc {
        private readonly Delegate dlg;
        private readonly Object[] objs;
        private WaitableResult result;

        public DlgProc(Delegate dlg, params Object[] objs) {
            this.dlg = dlg;
            this.objs = objs;
            // Void methods get no result holder, so getResult returns null for them.
            this.result = dlg.Method.ReturnType == typeof(void) ? null : new WaitableResult(getClass(dlg.Method.ReturnType));
        }
        public void run() {
            if (dlg.Method.ReturnType == typeof(void)) {
                dlg.DynamicInvoke(objs);
            } else {
                result.setResult(dlg.DynamicInvoke(objs));
            }

        }
        public Object getResult() {
            return result == null ? null : result.getResult();
        }
    }


    /// <summary>
    /// The native control that hosts the children. It passes its own preferred size to the
    /// framework through prefSizeSM and asks its owning panel for relayouts.
    /// </summary>
    class Container : Control, CompIntf {
        private readonly SplitPanel parent;
        private readonly Control comp;
        private readonly SimpleModel prefSizeSM;

        public Container(SplitPanel parent) {
            this.parent = parent;
            // Starts at 1x1 until the first invalidate sets the real preferred size.
            this.prefSizeSM = new SimpleModel(Dim.create(1, 1));
            this.comp = this;
            comp.ParentChanged += new EventHandler(doParentChanged);
            comp.Layout += new LayoutEventHandler(doLayout);
            comp.ControlRemoved += new ControlEventHandler(doControlRemoved);
            CompHelper.initControl(comp);
            if (DEBUG) {
                comp.BackColor = getRandomColor();
            }
        }

        public Dim getSize() {
            Size size = comp.ClientSize;
            return Dim.create(size.Width, size.Height);
        }

        private delegate void SetBoundsDlg(Rect rect);

        public void setBounds(Rect rect) {
            Delegate dlg = new SetBoundsDlg(doSetBounds);
            invokeNowInsideWinForms(dlg, rect);
        }

        private void doSetBounds(Rect rect) {
            comp.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
            // Update makes the control repaint at once after the new bounds are applied.
            comp.Update();
        }

        /// <summary>
        /// Only a real change is written, so listeners on the preferred-size model are not
        /// triggered by equal values.
        /// </summary>
        public void setPrefSize(Dim size) {
            Dim curr = (Dim) prefSizeSM.get();
            if (!size.eq(curr)) {
                prefSizeSM.set(size);
            }
        }

        public Model getPreferredSizeModel() {
            return prefSizeSM.getModel();
        }

        public Control getNativeComp() {
            return comp;
        }

        public bool hasParent() {
            return comp.Parent != null;
        }

        public void addControl(Control ctr) {
            comp.Controls.Add(ctr);
        }

        public void removeControl(Control ctr) {
            comp.Controls.Remove(ctr);
        }

        public void dispose() {
            // Unhooked before Clear so the handler does not run for each child as it is removed.
            comp.ControlRemoved -= new ControlEventHandler(doControlRemoved);
            comp.Controls.Clear();
            comp.Dispose();
        }

        /// <summary>
        /// Gaining a parent is what first allows invalidate to run, since both invalidate methods
        /// require hasParent.
        /// </summary>
        private void doParentChanged(Object sender, EventArgs e) {
            parent.invalidateLater();
        }

        private void doControlRemoved(Object sender, ControlEventArgs e) {
        }

        /// <summary>
        /// Reacts only when this control's own bounds changed while it is attached, not to layout
        /// passes caused by its children.
        /// </summary>
        private void doLayout(Object sender, LayoutEventArgs e) {
            if (e.AffectedComponent == comp && comp.Parent != null
                  && e.AffectedProperty != null && e.AffectedProperty.ToString() == "Bounds") {
                parent.invalidateLater();
            }
        }

        private Color getRandomColor() {
            Random rnd = new Random();
            int r = rnd.Next(255);
            int g = rnd.Next(255);
            int b = rnd.Next(255);
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Off the UI thread the call is posted and nothing is returned; on it the delegate runs
        /// directly. Errors are rethrown through Err.err.
        /// </summary>
        private void invokeNowInsideWinForms(Delegate dlg, params Object[] objs) {
            try {
                if (InvokeRequired) {
                    DlgProc proc = new DlgProc(dlg, objs);
                    new WinFormsQueue(this).postProc(proc);
                } else {
                    dlg.DynamicInvoke(objs);
                }
            } catch (Exception ex) {
                throw Err.err(ex);
            }
        }
    }

    /// <summary>
    /// The framework handle for the whole panel. Disposing it disposes the base handle first, then
    /// the container and all children on the UI thread.
    /// </summary>
    class ContainerHandle: CompHandle {
        private readonly SplitPanel parent;

        private readonly Container container;
        private readonly CompHandle baseHandle;

        public ContainerHandle(SplitPanel parent) {
            this.parent = parent;
            this.container = new Container(parent);
            this.container.TabStop = false;
            this.baseHandle = FrameworkCreator.createComp(container);
        }

        public Container getContianer() {
            return container;
        }

        public void dispose() {
            baseHandle.dispose();
            Delegate dlg = new DisposeDlg(invokeDispose);
            parent.invokeNowInsideWinForms(dlg);
        }

        public Comp getComp() {
            return baseHandle.getComp();
        }

        private void invokeDispose() {
            container.dispose();
            // removeContainer sets disposing before releasing children, so invalidations queued
            // earlier become no-ops.
            parent.removeContainer();
        }

        public Proc getFocusTransfer() {
            return baseHandle.getFocusTransfer();
        }

        private delegate void DisposeDlg();

    }

    /// <summary>
    /// Converts a CLR type into the java.lang.Class form that WaitableResult takes.
    /// </summary>
    private static java.lang.Class getClass(Type type) {
        return java.lang.Class.FromType(type);
    }

    /// <summary>
    /// Runs the delegate inline when already on the container's thread; otherwise it posts a
    /// DlgProc and returns what its result holder gives back. Any exception is wrapped by Err.err.
    /// </summary>
    private Object invokeNowInsideWinForms(Delegate dlg, params Object[] objs) {
        try {
            Control control = containerH.getContianer().getNativeComp();
            if (control.InvokeRequired) {
                DlgProc proc = new DlgProc(dlg, objs);
                new WinFormsQueue(control).postProc(proc);
                return proc.getResult();
            } else {
                return dlg.DynamicInvoke(objs);
            }
        } catch (Exception ex) {
            throw Err.err(ex);
        }
    }

    /// <summary>
    /// Sizes along the layout axis for the first child, the bar and the second child.
    /// </summary>
    class LSize {
        public int firstS, splitS, secondS;

        public LSize(int firstS, int splitS, int secondS) {
            this.firstS = firstS;
            this.splitS = splitS;
            this.secondS = secondS;
        }

    }

    private delegate CompHandle GetHandleDlg();

    /// <summary>
    /// The handle is fetched on the UI thread; calls from other threads take the panel lock, so
    /// they are ordered with the add calls.
    /// </summary>
    public CompHandle getHandle() {
        if (isUIThread()) {
            return getContainerHandle();
        }
        lock(sync) {
            Delegate getHandlDlg = new GetHandleDlg(getContainerHandle);
            return (CompHandle) invokeNowInsideWinForms(getHandlDlg);
        }
    }

    /// <summary>
    /// A container whose native handle is not yet created counts as off the UI thread, so callers
    /// take the locked path.
    /// </summary>
    private bool isUIThread() {
        Control control = containerH.getContianer().getNativeComp();
        return control.IsHandleCreated && !control.InvokeRequired;
    }

    /// <summary>
    /// Top and left both go to slot 0, and bottom and right both go to slot 2; which name applies
    /// depends on the axis.
    /// </summary>
    public Disposable addTop(CompHandle handle) {
        if (isUIThread()) {
            return addFirst(handle);
        }
        Disposable top;
        lock(sync) {
            top = addFirst(handle);
        }
        return top;
    }

    public Disposable addBottom(CompHandle handle) {
        if (isUIThread()) {
            return addSecond(handle);
        }
        Disposable bottom;
        lock(sync) {
            bottom = addSecond(handle);
        }
        return bottom;
    }

    public Disposable addLeft(CompHandle handle) {
        if (isUIThread()) {
            return addFirst(handle);
        }
        Disposable left;
        lock(sync) {
            left = addFirst(handle);
        }
        return left;
    }

    public Disposable addRigth(CompHandle handle) {
        if (isUIThread()) {
            return addSecond(handle);
        }
        Disposable right;
        lock(sync) {
            right = addSecond(handle);
        }
        return right;
    }

    /// <summary>
    /// Reads only the coordinate on the layout axis: Y for horizontal, X for vertical.
    /// </summary>
    public int getOffset() {
        Point offset = (Point) splitPosSM.get();
        if (horizontal) {
            return offset.Y;
        } else {
            return offset.X;
        }
    }

    /// <summary>
    /// A 5x5 panel that turns mouse drags into new split positions. A press records where the drag
    /// started, each move reports the start position plus the mouse shift, and a release runs
    /// endDrag.
    /// </summary>
    public class SplitBar {
        private delegate CompHandle Create(bool horizontal, ArgProc posChanged, Model pos, Proc endDrag);

        public static CompHandle create(bool horizontal, ArgProc posChanged, Model pos, Proc endDrag) {
            Delegate dlg = new Create(invokeCreate);
            return (CompHandle) UIThread.postDlg(dlg, horizontal, posChanged, pos, endDrag);
        }

        private static CompHandle invokeCreate(bool horizontal, ArgProc posChanged, Model pos, Proc endDrag) {
            return new SplitBar(horizontal, posChanged, pos, endDrag).getHandle();
        }

        private CompHandle getHandle() {
            // The bar's preferred size is fixed at what the control reports, which is 5x5 after
            // the constructor runs.
            Model prefSizeModel = CompHelper.getConstPreferredSizeModel(comp);
            return CompHelper.createHandle(comp, prefSizeModel, gotoClose);
        }

        private void gotoClose() {
        }

        private delegate void MouseDraggedDlg(Object sender, MouseEventArgs args);

        private readonly ArgProc posChanged;
        private readonly Panel comp;
        private readonly Model pos;
        private readonly Proc endDrag;
        private readonly bool horizontal;
        private Color bc;
        /// <summary>
        /// Point.Empty means no drag is in progress; otherwise this holds the screen point where
        /// the press happened.
        /// </summary>
        private Point initEventOrNull;
        private Point initPosOrNull;

        private SplitBar(bool horizontal, ArgProc posChanged, Model pos, Proc endDrag) {
            this.posChanged = posChanged;
            this.comp = new Panel();
            this.pos = pos;
            this.endDrag = endDrag;
            this.horizontal = horizontal;
            initEventOrNull = Point.Empty;
            initPosOrNull = Point.Empty;
            bc = comp.BackColor;
            comp.Cursor = horizontal ? Cursors.HSplit : Cursors.VSplit;
            comp.MouseDown += new MouseEventHandler(mousePressed);
            comp.MouseUp += new MouseEventHandler(mouseReleased);
            comp.MouseMove += new MouseEventHandler(mouseDragged);
            comp.Width = 5;
            comp.Height = 5;
            CompHelper.initControl(comp);
        }

        private void mousePressed(Object sender, MouseEventArgs e) {
            // A second press during a drag is ignored, so the drag keeps its first anchor.
            if (initEventOrNull == Point.Empty) {
                comp.BackColor = Color.LightGray;
                initEventOrNull = comp.PointToScreen(new Point(e.X, e.Y));
                initPosOrNull = (Point) pos.get();
                Cursor.Current = horizontal ? Cursors.HSplit : Cursors.VSplit;
            }
        }

        private void mouseReleased(Object sender, MouseEventArgs e) {
            // endDrag runs only if a drag was started, and only after the state is reset.
            if (initEventOrNull != Point.Empty) {
                comp.BackColor = bc;
                initEventOrNull = Point.Empty;
                initPosOrNull = Point.Empty;
                Cursor.Current = Cursors.Default;
                endDrag.run();
            }
        }

        /// <summary>
        /// Example: a press at screen (300,200) with a start position of (10,10), then a move to
        /// (320,190), gives (30,0), which is passed to posChanged.
        /// </summary>
        private void mouseDragged(Object sender, MouseEventArgs e) {
            Point initEvent = initEventOrNull;
            Point initPos = initPosOrNull;
            if (initEvent != Point.Empty) {
                Point newEventP = comp.PointToScreen(new Point(e.X, e.Y));
                // Screen coordinates are used so the shift stays correct while the bar itself
                // moves under the mouse.
                newEventP.Offset(checked(0 - initEvent.X), checked(0 - initEvent.Y));
                newEventP.Offset(initPos.X, initPos.Y);
                posChanged.run(newEventP);
            }
        }


    }

    /// <summary>
    /// Uses the container's current client size as the area.
    /// </summary>
    private RectArray doLayout(Point splitPos, LayoutDataArray ldata) {
        Dim area = containerH.getContianer().getSize();
        return layout(splitPos, ldata, area);
    }

    /// <summary>
    /// With both children present, the offset decides the sizes. With only one, that child fills
    /// the whole area and the bar collapses to zero. With neither, only the bar gets its preferred
    /// size at the origin. The result always has three rects, in slot order.
    /// </summary>
    private RectArray layout(Point splitPos, LayoutDataArray ldata, Dim area) {
        RectArray rects = RectArray.EMPTY;
        Err.ensure(split != null);
        if (first != null && second != null) {
            return layoutWithOffset(splitPos, area, ldata);
        } else if (first != null && second == null) {
            rects = rects.add(Rect.create(0, 0, area.getW(), area.getH()));
            rects = rects.add(Rect.create(0, 0, 0, 0));
            rects = rects.add(Rect.create(0, 0, 0, 0));
            prevSecondS = area.getW();
        } else if (first == null && second != null) {
            rects = rects.add(Rect.create(0, 0, 0, 0));
            rects = rects.add(Rect.create(0, 0, 0, 0));
            rects = rects.add(Rect.create(0, 0, area.getW(), area.getH()));
            prevFirstS = area.getW();
        } else if (first == null && second == null) {
            Dim splitPref = ldata.get(1).getPrefSize();
            rects = rects.add(Rect.create(0, 0, 0, 0));
            rects = rects.add(Rect.create(0, 0, splitPref.getW(), splitPref.getH()));
            rects = rects.add(Rect.create(0, 0, 0, 0));
        }
        return rects;
    }

    private RectArray layoutWithOffset(Point offset, Dim area, LayoutDataArray ldata) {
        int firstPS = getSize(horizontal, 0, ldata);
        int splitPS = getSize(horizontal, 1, ldata);
        int secondPS = getSize(horizontal, 2, ldata);
        // areaS is the extent along the layout axis. The local prevAreaS is the extent across it,
        // which every rect takes in full, and it is distinct from the field this.prevAreaS passed
        // on the next line.
        int areaS = horizontal ? area.getH() : area.getW();
        int prevAreaS = horizontal ? area.getW() : area.getH();
        int offsetS = horizontal ? offset.Y : offset.X;
        LSize lsize = countLSize(areaS, this.prevAreaS, offsetS, prevOffsetS, splitPS, firstPS, secondPS, prevFirstS, prevSecondS, ratio);
        RectArray rects = RectArray.EMPTY;
        // Rects are built as if vertical and swapped by add when horizontal, so that one code path
        // serves both axes.
        rects = add(horizontal, 0, 0, lsize.firstS, prevAreaS, rects);
        rects = add(horizontal, lsize.firstS, 0, lsize.splitS, prevAreaS, rects);
        rects = add(horizontal, checked(lsize.firstS + lsize.splitS), 0, lsize.secondS, prevAreaS, rects);
        return rects;
    }

    /// <summary>
    /// Returns the preferred extent on the layout axis: height when horizontal, width otherwise.
    /// </summary>
    private static int getSize(bool horizontal, int ix, LayoutDataArray ldata) {
        Dim d = ldata.get(ix).getPrefSize();
        return horizontal ? d.getH() : d.getW();
    }

    /// <summary>
    /// Splits the space left after the preferred sizes by ratio, then moves offsetS from the second
    /// child to the first and clamps. Example: sizes 50, 5 and 30 in an area of 200, with ratio 0.5
    /// and offset 0, leave 115 free. The first child gets 57 (the cast truncates 57.5) and the
    /// second gets 58, giving 107, 5 and 88, which sum to 200.
    /// </summary>
    private static LSize countPreferredLSize(int firstS, int splitS, int secondS, int area, int offsetS, double ratio) {
        int offsetableS = checked(area - (firstS + splitS + secondS));
        int offsetPF = checked((int) (offsetableS * ratio));
        int offsetPS = checked(offsetableS - offsetPF);
        firstS = checked(firstS + (offsetS + offsetPF));
        secondS = checked(secondS + (offsetPS - offsetS));
        // Clamping keeps both children non-negative and the bar inside the area. Example: the same
        // sizes with offset -200 give first -93 and second 288. The first step gives 0 and 381,
        // and the second step caps the second child at 195.
        if (firstS < 0) {
            secondS = checked(secondS - firstS);
            firstS = 0;
        } else if (firstS + splitS > area) {
            secondS = 0;
            firstS = checked(area - splitS);
        }
        if (secondS < 0) {
            firstS = checked(firstS - secondS);
            secondS = 0;
        } else if (secondS + splitS > area) {
            firstS = 0;
            secondS = checked(area - splitS);
        }
        return new LSize(firstS, splitS, secondS);
    }

    /// <summary>
    /// Without a previous extent, this falls back to preferred sizes. Otherwise it adjusts the last
    /// sizes: an area change is divided by ratio and an offset change moves space between the
    /// children. Example: previous sizes 100 and 95, area 200 to 250, ratio 0.3 and offset +10 give
    /// 125 and 120. The bar keeps 5, and the total is 250.
    /// </summary>
    private static LSize countLSize(int areaS, int prevAreaS, int offsetS, int prevOffsetS,
            int splitS, int firstPS, int secondPS, int prevFirstS, int prevSecondS, double ratio) {
        int firstS = prevFirstS;
        int secondS = prevSecondS;
        int areaSDiff = checked(areaS - prevAreaS);
        if (prevAreaS == 0) {
            return countPreferredLSize(firstPS, splitS, secondPS, areaS, offsetS, ratio);
        }
        int areaSDiffF = checked((int) Math.Round((ratio * areaSDiff)));
        int areaSDiffS = checked(areaSDiff - areaSDiffF);
        firstS = checked(firstS + areaSDiffF);
        secondS = checked(secondS + areaSDiffS);
        int offsetSDiff = checked(offsetS - prevOffsetS);
        firstS = checked(firstS + offsetSDiff);
        secondS = checked(secondS - offsetSDiff);
        return new LSize(firstS, splitS, secondS);
    }

    /// <summary>
    /// Example: (107,0,5,300) becomes (0,107,300,5) when change is true, which places the bar
    /// across the full width.
    /// </summary>
    private static RectArray add(bool change, int x, int y, int w, int h, RectArray rects) {
        if (change) {
            int tmp = x; x = y; y = tmp;
            tmp = w; w = h; h = tmp;
        }
        return rects.add(Rect.create(x, y, w, h));
    }

    /// <summary>
    /// Defers the relayout to the container's queue, and only while the panel is live and attached.
    /// </summary>
    private void invalidateLater() {
        if (!disposing && containerH.getContianer().hasParent()) {
            queue.postProc(invalidateProc);
        }
    }

    /// <summary>
    /// Sets the preferred size before placing children so the parent sees the new size along with
    /// the new bounds.
    /// </summary>
    private void invalidate() {
        if (!disposing && containerH.getContianer().hasParent()) {
            LayoutDataArray ldata = getLayoutDataArray();
            Dim pref = getPrefSize(ldata);
            containerH.getContianer().setPrefSize(pref);
            layout(ldata);
        }
    }

    private void layout(LayoutDataArray ldata) {
        updateCompsBounds(doLayout((Point) splitPosSM.get(), ldata));
    }

    /// <summary>
    /// Sizes add up along the layout axis and take the maximum across it. Example: when horizontal
    /// with (100x40), (5x5) and (80x60), the result is 100 wide and 105 high.
    /// </summary>
    private Dim getPrefSize(LayoutDataArray ldata) {
        int w = 0, h = 0;
        for (int i = 0; i < ldata.size(); i = checked(i + 1)) {
            w = xc(horizontal, w, ldata.get(i).getPrefSize().getW());
            h = xc(!horizontal, h, ldata.get(i).getPrefSize().getH());
        }
        return Dim.create(w, h);
    }

    private static int xc(bool max, int a, int b) {
        return !max ? checked(a + b) : Math.Max(a, b);
    }

    /// <summary>
    /// Rect indexes are fixed by slot, so an empty slot is skipped without shifting the others.
    /// </summary>
    private void updateCompsBounds(RectArray rects) {
        int i = 0;
        if (first != null) {
            first.setBounds(rects.get(0));
            i = checked(i + 1);
        }
        if (split != null) {
            split.setBounds(rects.get(1));
            i = checked(i + 1);
        }
        if (second != null) {
            second.setBounds(rects.get(2));
            i = checked(i + 1);
        }
    }

    /// <summary>
    /// Always yields exactly three entries, with zero-size placeholders for empty slots, so indexes
    /// 0, 1 and 2 stay aligned with first, bar and second.
    /// </summary>
    private LayoutDataArray getLayoutDataArray() {
        LayoutDataArray result = new LayoutDataArray();
        if (first != null) {
            result = result.add(first.getLayoutData());
        } else {
            result = result.add(LayoutData.create(Dim.create(0,0), ImmOption.createNone()));
        }
        if(split != null) {
            result = result.add(split.getLayoutData());
        } else {
            result = result.add(LayoutData.create(Dim.create(0,0), ImmOption.createNone()));
        }
        if(second != null) {
            result = result.add(second.getLayoutData());
        } else {
            result = result.add(LayoutData.create(Dim.create(0,0), ImmOption.createNone()));
        }
        return result;
    }

    /// <summary>
    /// Disposes each child's subscriptions and handle, then the panel's own listener on the split
    /// position.
    /// </summary>
    private void removeContainer() {
        disposing = true;
        if (first != null) {
            first.dispose();
            first = null;
        }
        if (split != null) {
            split.dispose();
            split = null;
        }
        if (second != null) {
            second.dispose();
            second = null;
        }
        disposer.dispose();
    }
}

}
