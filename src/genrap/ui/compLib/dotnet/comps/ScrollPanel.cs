/*
 * Puts a view inside an AutoScroll Panel and sizes the view to fill the panel's visible area
 * without shrinking below its own preferred size, so the panel's scroll bars cover any overflow.
 * invalidate recomputes the view bounds; it runs on a view preferred-size change, a panel Resize
 * or Layout of its Bounds, and, deferred through a queue, on ParentChanged. The panel's preferred
 * size is maxW×maxH when not resizable; otherwise it is the view's preferred size plus a scroll
 * bar width, capped at maxW and maxH. The disposer holds the view's handle disposer and the
 * listener.
 */
namespace genrap.ui.compLib.dotnet.comps {
    using ocean.common;
    using ocean.delegates;
    using ocean.models;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using genrap.ui.compLib.dotnet.helpers;
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using Panel = System.Windows.Forms.Panel;


    public class ScrollPanel {
        /// <summary>
        /// Used when the scroll bar width query returns 0 or less.
        /// </summary>
        private const int DEFAULT_SB_WIDTH = 20;

        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        private static extern int GetSystemMetricsUser32(int index);
        // Mono has no user32: there the width is the one its WinForms gives its scroll bars.
        private static int GetSystemMetrics(int index) {
            return Environment.OSVersion.Platform == PlatformID.Unix ? SystemInformation.VerticalScrollBarWidth : GetSystemMetricsUser32(index);
        }
        /// <summary>
        /// Index passed to GetSystemMetrics; the result is used as the scroll bar width.
        /// </summary>
        private const int SB_WIDTH_PROPERTY = 2;

        private readonly Comp view;
        /// <summary>
        /// Caps for the resizable preferred size; the fixed preferred size when not resizable.
        /// </summary>
        private readonly int maxW;
        private readonly int maxH;
        private readonly bool resizable;

        private Panel scrollPanel;
        /// <summary>
        /// Starts at 0×0 when resizable, otherwise maxW×maxH; updatePrefSize only runs when
        /// resizable, so the fixed value stays.
        /// </summary>
        private SimpleModel prefSizeSM;
        private readonly Proc invalidateProc;
        private readonly Proc invalidateLaterProc;
        /// <summary>
        /// Deferred invalidations are posted here through a WinFormsQueue on the panel.
        /// </summary>
        private readonly ProcDispatcher queue;
        private MultiDisposer disposer;
        private bool disposing = false;

        /// <summary>
        /// The panel is built first because the queue and listener use it; the view's handle
        /// disposer goes into the disposer with the listener. The closing invalidate does nothing
        /// until the panel has a parent.
        /// </summary>
        private ScrollPanel(CompHandle view,
                                    int maxW,
                                    int maxH, bool resizable) {
            this.view = view.getComp();
            this.maxW = maxW;
            this.maxH = maxH;
            this.resizable = resizable;
            scrollPanel = mkContainer(this.view);
            prefSizeSM = new SimpleModel(resizable ? Dim.create(0, 0) : Dim.create(maxW, maxH));
            queue = new CachedProcQueue(new WinFormsQueue(scrollPanel));
            invalidateProc = new ProcDelegate(new ProcHandler(invalidate));
            invalidateLaterProc =
                new ProcDelegate(new ProcHandler(invalidateLater));
            disposer = new MultiDisposer();
            disposer.add(FrameworkGetter.getCompHandleDisp(view));
            disposer.add(this.view.getPreferredSizeModel().addListener(
                             WinFormsHelper.createWinFormsProc(scrollPanel,
                                     invalidateProc)));
            invalidate();
        }

        public static CompHandle create(CompHandle view,
                                        int maxW,
                                        int maxH,
                                        bool resizable) {
            CreateScrollPanelDlg dlg = new CreateScrollPanelDlg(invokeCreateScrollPanel);
            return (CompHandle) UIThread.postDlg(dlg,
                          view, maxW, maxH, resizable);
        }

        private delegate CompHandle
            CreateScrollPanelDlg(CompHandle view,
                                 int maxW,
                                 int maxH, bool resizable);

        private static CompHandle invokeCreateScrollPanel(CompHandle view,
            int maxW,
            int maxH, bool resizable) {
            return new ScrollPanel(view,
                                             maxW,
                                             maxH,
                                             resizable).getHandle();
        }

        private CompHandle getHandle() {
            Model preferredSize = prefSizeSM.getModel();
            return CompHelper.createHandleWithDisposer(scrollPanel,
                                 preferredSize,
                                 disposer,
                                 new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose() {
            disposing = true;
        }

        /// <summary>
        /// The view's native control is its only child; AutoScroll makes the panel show scroll bars
        /// when the child is larger.
        /// </summary>
        private Panel mkContainer(Comp view) {
            Panel result = new Panel();
            result.AutoScroll = true;

            result.ParentChanged +=
                new EventHandler(doParentChanged);
            result.Layout +=
                new LayoutEventHandler(doLayout);
            result.Resize +=
                new EventHandler(doResize);

            result.Controls.Add(FrameworkGetter.getNativeComp(view));

            CompHelper.initControl(result);

            return result;
        }

        /// <summary>
        /// Works only once the panel has a parent; keeps the view's location, sets its size from
        /// getViewDim, and for resizable panels updates the preferred size.
        /// </summary>
        private void invalidate() {
            if (disposing) {
                return;
            }
            if (scrollPanel.Parent != null) {
                // -- calculate view dimensions
                {
                    Dim area = (Dim) view.getPreferredSizeModel().get();
                    Size size = scrollPanel.Size;
                    area = getViewDim(size, area);

                    // -- calculate new bounds
                    Rectangle oldBoundsOrNull =
                        view.icomp.getNativeComp().Bounds;
                    Rect newBounds =
                        calculateNewBounds(oldBoundsOrNull, area);

                    // -- set new bounds
                    view.setBounds(newBounds);
                }
                if (resizable) {
                    // update prefferedSize
                    updatePrefSize();
                }
            }
        }

        /// <summary>
        /// Example: panel 300×200, view 400×150 and bar width 17: the view is wider, so height
        /// becomes 183, and 200 is not below 150, so width stays 300. The result is max(300, 400) ×
        /// max(183, 150) = 400×183.
        /// </summary>
        private Dim getViewDim(Size size, Dim area) {
            int vsbWidth = GetSystemMetrics(SB_WIDTH_PROPERTY);
            int sbw = vsbWidth > 0 ? vsbWidth : DEFAULT_SB_WIDTH;

            //vertical
            int height = size.Width < area.getW()
                               ? size.Height - sbw
                               : size.Height;
            // horizontal
            int width = size.Height < area.getH()
                              ? size.Width - sbw
                              : size.Width;

            return Dim.create(Math.Max(width, area.getW()),
                              Math.Max(height, area.getH()));
        }

        private void updatePrefSize() {
            if (disposing) {
                return;
            }

            Dim newPrefSize = (Dim) view.getPreferredSizeModel().get();
            newPrefSize = clip(newPrefSize);
            Dim oldModel = (Dim) prefSizeSM.get();

            // Sets the model only on a real change.
            if (!newPrefSize.eq(oldModel)) {
                prefSizeSM.set(newPrefSize);
            }
        }

        /// <summary>
        /// Keeps the view's current X and Y and takes the size from area.
        /// </summary>
        private Rect calculateNewBounds(Rectangle oldBoundsOrNull,
            Dim area) {
            int x;
            int y;
            x = oldBoundsOrNull.X;
            y = oldBoundsOrNull.Y;

            return Rect.create(x, y, area.getW(), area.getH());
        }

        /// <summary>
        /// Only Bounds changes of this panel while it has a parent lead to invalidate; the property
        /// is matched by its name.
        /// </summary>
        private void doLayout(object sender, LayoutEventArgs e) {
            //boundsChanged
            if (e.AffectedComponent == scrollPanel && scrollPanel.Parent != null
                                                     && e.AffectedProperty !=
                                                     null &&
                                                     e.AffectedProperty.
                                                         ToString() ==
                                                     "Bounds") {
                invalidate();
            }
        }

        /// <summary>
        /// Adds the scroll bar width to both sides, then caps: view 200×100, bar 17 and caps
        /// 300×110 give 217×110.
        /// </summary>
        private Dim clip(Dim newPrefSize) {
            int vsbWidth = GetSystemMetrics(SB_WIDTH_PROPERTY);
            int sbw = vsbWidth > 0 ? vsbWidth : DEFAULT_SB_WIDTH;
            int sbh = vsbWidth > 0 ? vsbWidth : DEFAULT_SB_WIDTH;
            return Dim.create(
                newPrefSize.getW() + sbw > maxW ? maxW : newPrefSize.getW() + sbw,
                newPrefSize.getH() + sbh > maxH ? maxH : newPrefSize.getH() + sbh);
        }

        /// <summary>
        /// Posts invalidate to the queue instead of running it now, and only when a parent is
        /// present.
        /// </summary>
        private void invalidateLater() {
            if (disposing) {
                return;
            }
            if (scrollPanel.Parent != null) {
                queue.postProc(invalidateProc);
            }
        }

        private void doParentChanged(object sender, EventArgs e) {
            invalidateLater();
        }
        /// <summary>
        /// Resizes are handled at once, not through the queue.
        /// </summary>
        private void doResize(object sender, EventArgs e) {
            invalidate();
        }
    }
}
