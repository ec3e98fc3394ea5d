/*
 * Hosts a list widget in a WinForms panel and drives it from a list state that changes only
 * through commands. Each command yields external commands, which this code turns into redraws,
 * selection and focus reports, tooltip and context-menu requests, and scrollbar updates. Input
 * from the native control, from the two scrollbar managers and from callers of post(LiCmd) all
 * becomes ListCmd values that pass through one queue. A post made while a command is being applied
 * therefore runs after it, in order, not nested inside it. Scrollbar callbacks record the current
 * scroll content and call doLayout, which places the list and the bars inside the bordered panel.
 */
using genrap.logic.intf;
using System.Drawing;
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.seeshell.comps {

    using genrap.ui.compLib.dotnet.helpers;
    using genrap.ui.compLib.types;
    using genrap.ui.framework;
    using genrap.ui.framework.types;
    using ocean.common;
    using ocean.models;
    using global::seeshell.list.fact;
    using global::seeshell.list.impl;
    using global::seeshell.list.intf;
    using global::seeshell.list.intf.types;
    using global::seeshell.scrollbar.intf.types;
    using global::seeshell.types;
    using System;

    using helpers;
    using System.Drawing.Drawing2D;
    using nativeComps;
    using ListCmd = global::seeshell.list.intf.types.ListCmd;
    using Point = global::seeshell.types.Point;
    using RGBAColor = global::seeshell.types.RGBAColor;
    using RGBColor = global::seeshell.types.RGBColor;
    using SSFont = global::seeshell.types.SSFont;
    using Size = global::seeshell.types.Size;

    using DashStyle = System.Drawing.Drawing2D.DashStyle;
    using Panel = System.Windows.Forms.Panel;
    using ELSpecialKey = global::seeshell.types.ELSpecialKey;
    using Key = global::seeshell.types.Key;
    using KeyboardEvent = global::seeshell.types.KeyboardEvent;
    using ListContent = global::seeshell.list.intf.types.ListContent;
    using MouseEvent = global::seeshell.types.MouseEvent;
    using Orientation = global::seeshell.types.Orientation;
    using SSDrawCmds = global::seeshell.types.SSDrawCmds;
    using SpecialKey = global::seeshell.types.SpecialKey;
    using TrySetContentListCmd = global::seeshell.list.intf.types.TrySetContentListCmd;

    /// <summary>
    /// Owns the current ListState; doInvoke replaces it with whatever the list implementation
    /// returns for each command, and nothing else writes it after construction.
    /// </summary>
    class ListManager {
        /// <summary>
        /// Set by goToClose; panelSizeChanged and layoutPanel return early once it is true.
        /// </summary>
        private bool disposed = false;
        private FontMS fm;
        private ListState state;
        
        private ScrollBarManager vScrollManager;
        private ScrollBarManager hScrollManager;
        /// <summary>
        /// Last scroll content reported by each bar's callback. Both start as none, and a bar whose
        /// content is none gets zero size in doLayout.
        /// </summary>
        private ScrollContent hScroll;
        private ScrollContent vScroll;

        /// <summary>
        /// Scrollbar thickness from the look-and-feel helper, used as the visible horizontal bar's
        /// height and the visible vertical bar's width in doLayout.
        /// </summary>
        private int scWidth;

        private Panel panel;
        
        private NativeControl list;

        /// <summary>
        /// Receives the selection, focused item, selection anchor and context-menu requests emitted
        /// by the list logic.
        /// </summary>
        private ListExtMMCmd.MMIntf externalMM;

        /// <summary>
        /// True while post drains the queue; a post that arrives then only appends to the queue and
        /// returns.
        /// </summary>
        private bool applying;

        /// <summary>
        /// Custom row renderer or null. When it is non-null, the initial state is created with
        /// shouldFindMeasurements true, and it is passed to every list implementation built in
        /// doInvoke.
        /// </summary>
        private RendererIntfFunc rendererOrNull;

        private readonly MultiDisposer disposer;

        /// <summary>
        /// Holds the preferred dimension taken from the initial state; it is given to the native
        /// control and exposed through the handle from getCompHandle.
        /// </summary>
        private SimpleModel listSizeM;

        /// <summary>
        /// Pending internal commands, taken from the front.
        /// </summary>
        ListCmds queue = ListCmds.EMPTY;
        

        public static ListManager create(MultiDisposer disposer, ListContent content, bool enabled, RowGraphicUnit prefRows, CharGraphicUnit prefWidth, FontMS fontMS, ListExtMMCmd.MMIntf ext, 
                SelectionKind selKind, int scrollIcon, Icons icons, ImageSet imgSet, RendererIntfFunc rendererOrNull) {
            return new ListManager(disposer, content, enabled, prefRows, prefWidth, fontMS, ext, selKind, scrollIcon, icons, imgSet, rendererOrNull);
        }
        
        private ListManager(MultiDisposer disposer, ListContent content, bool enabled, RowGraphicUnit prefRows, CharGraphicUnit prefWidth, 
            FontMS fontMS, ListExtMMCmd.MMIntf ext, SelectionKind selKind, int scrollIcon, Icons icons, ImageSet imgSet, RendererIntfFunc rendererOrNull) {
            this.externalMM = ext;
            this.rendererOrNull = rendererOrNull;
            this.fm = fontMS;
            this.disposer = disposer;
            
            bool shouldFindMeasurements = false;
            
            this.scWidth = LookAndFeelHelper.getScrollBarWidth();
            if (rendererOrNull != null) {
                shouldFindMeasurements = true;
            }

            // These functions are used only during construction, to build the look settings and
            // the initial state.
            ListFunctionsIntfFunc functions = ListFunctionsImplFunc.create(new FontMSImpl(fontMS));

            this.hScroll = ScrollContent.createNone();
            this.vScroll = ScrollContent.createNone();
            
            ListLookSettings lookings = getListLookings(functions);

            // The preferred dimension read on the next line comes from this state, so the state
            // has to exist before the panel and the control are sized.
            this.state = functions.createInitState(content, enabled, prefRows.getNumRows(), prefWidth.getNumChars(), lookings, selKind, icons, shouldFindMeasurements);
            Dim dimension = getDimension();

            this.listSizeM = new SimpleModel(dimension);

            // The native control reports focus, mouse, key, size and wheel input back through
            // NativeControlExt, and gets Enter and Escape as its global keys.
            this.list = NativeControl.create(new NativeControlExt(this), fm,
                imgSet, listSizeM, null, getListGlobalKey(), scrollIcon);

            this.hScrollManager = ScrollBarManager.create(fm, Orientation.createHorizontal(), 
                new HScrollBarExt(this));
            this.vScrollManager = ScrollBarManager.create(fm, Orientation.createVertical(), 
                new VScrollBarExt(this));
         
            this.panel = new MyPanel(); 
            panel.ContextMenu = null;
            
            { //make layout
                // The panel starts at the preferred size; the positions of its children are set
                // later by doLayout and the panel handlers.
                panel.SetBounds(0, 0, dimension.getW(), dimension.getH() );

                panel.Controls.Add(getNativeComponent(list));
                panel.Controls.Add(hScrollManager.getComp());
                panel.Controls.Add(vScrollManager.getComp());
            }

            //scrollbars may change because of styles of windows xp
            hScrollManager.getComp().SizeChanged += new System.EventHandler(this.scrollBarSizeChanged);
            vScrollManager.getComp().SizeChanged += new System.EventHandler(this.scrollBarSizeChanged);

            // Layout only re-sends the list's current bounds, while SizeChanged also reruns
            // doLayout so the list and bars follow the panel.
            panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.layoutPanel);
            panel.SizeChanged += new System.EventHandler(this.panelSizeChanged);
            
            CompHelper.initControl(panel);

            // Queued while applying is false, so it runs at once, and its external commands, such
            // as a redraw, reach the controls just built.
            post(ListCmd.createInitDraw());
        }

        /// <summary>
        /// Example: while command A is applied, a SetVScroll result can make the vertical bar call
        /// back and post a vertical scroll B. B is appended, the inner call returns at once, and
        /// the loop runs B after A completes, so state updates never nest.
        /// </summary>
        private void post(ListCmd cmd) {
            queue = queue.add(cmd);
            if(applying) { return; }
            applying = true;
            while(queue.size() > 0) {
                ListCmd singleCmd = queue.get(0);
                queue = queue.remove(0);
                doInvoke(singleCmd);
            }
            applying = false;
        }
        
        private void doInvoke(ListCmd c) {
            // A new implementation is built for every command; between commands only the returned
            // state is kept.
            ListIntfFunc listIntf = ListFactoryFunc.createListImpl(new FontMSImpl(fm), rendererOrNull);

            ListExternalCmds.AccST ac = new ListExternalCmds.AccST();
            // The external commands are applied only after the new state is stored, so any
            // callback they trigger and any post it makes work from the updated state.
            this.state = listIntf.invoke(this.state, c, ac);
            ListExternalCmds resultCmds = ac.getResult();

            applyExternal(resultCmds);
        }

        private void applyExternal(ListExternalCmds results) {
            for(int i = 0; i < results.size(); i++) {
                doApplyExternal(results.get(i));
            }
        }

        /// <summary>
        /// Each external command kind is handled by exactly one branch; an unknown kind throws the
        /// exception returned by Err.errM.
        /// </summary>
        private void doApplyExternal(ListExternalCmd cmd) {
            if(cmd.isRedraw()) {
                SSDrawCmds cmds = cmd.asRedraw();
                // Redraws always target the whole control region.
                list.post(NativeControlCmd.mkRedraw(cmds, DrawRegion.createWhole()));
                return;
            }

            if(cmd.isSetSelection()) {
                externalMM.setSelection(cmd.asSetSelection());
                return;
            }

            if(cmd.isSetFousedItem()) {
                externalMM.setFocusedItem(cmd.asSetFousedItem());
                return;
            }

            if(cmd.isSetSelAnchor()) {
                externalMM.setSelAnchor(cmd.asSetSelAnchor());
                return;
            }

            if(cmd.isSetVScroll()) {
                // Scroll settings go to the matching bar manager, which may call back through
                // VScrollBarExt or HScrollBarExt and so post more list commands.
                vScrollManager.post(ScBarCmd.createSetScroll(cmd.asSetVScroll()));
                return;
            }

            if(cmd.isSetHScroll()) {
                hScrollManager.post(ScBarCmd.createSetScroll(cmd.asSetHScroll()));
                return;
            }

            if(cmd.isShowContextMenu()) {
                externalMM.showContextMenu(cmd.asShowContextMenu());
                return;
            }

            if (cmd.isSetFocus()) {
                list.post(NativeControlCmd.createSetFocus(cmd.asSetFocus()));
                return;
            }

            if(cmd.isSetToolTip()) {
                list.post(NativeControlCmd.createSetToolTip(cmd.asSetToolTip()));
                return;
            }
            
            throw Err.errM(cmd);
        }

        /// <summary>
        /// Sends the list's current bounds to the native control, then recomputes the bounds of
        /// every child for the new panel size.
        /// </summary>
        private void panelSizeChanged(object sender, EventArgs e) {
            if(disposed) { return; } //#141
            System.Windows.Forms.Control comp = getNativeComponent(list);
            System.Drawing.Rectangle rect = comp.Bounds;

            list.post(NativeControlCmd.mkSetBounds(Point.create(rect.X, rect.Y), Size.create(rect.Width, rect.Height)));
            
            doLayout();
        }

        /// <summary>
        /// Only re-sends the list's current bounds; unlike panelSizeChanged, it does not rerun
        /// doLayout.
        /// </summary>
        private void layoutPanel(object sender, LayoutEventArgs e) {
            if(disposed) { return; } //#141

            System.Windows.Forms.Control comp = getNativeComponent(list);
            System.Drawing.Rectangle rect = comp.Bounds;
            
            list.post(NativeControlCmd.mkSetBounds(Point.create(rect.X, rect.Y), Size.create(rect.Width, rect.Height)));
        }

        /// <summary>
        /// Example: for a 200x100 panel with a thickness of 1, a visible vertical bar 17 wide and
        /// no horizontal bar, the list gets origin (1,1) and size 181x98. The vertical bar then
        /// sits at x 182 with height 98, and the horizontal bar gets zero height.
        /// </summary>
        private void doLayout() {
            Size sizeOfHScrollBar;
            if(hScroll.isNone()) { sizeOfHScrollBar = Size.create(0, 0); }
            else { sizeOfHScrollBar = Size.create(hScrollManager.getComp().Width, scWidth); }
            
            Size sizeOfVScrollBar;
            if(vScroll.isNone()) { sizeOfVScrollBar = Size.create(0, 0); }
            else { sizeOfVScrollBar = Size.create(scWidth, vScrollManager.getComp().Height); }

            int width = panel.Width;
            int height = panel.Height;
            int heightOfHScrollBar = sizeOfHScrollBar.getH();
            int widthOfVScrollBar = sizeOfVScrollBar.getW();
            int BORDER_THICKNESS = LookAndFeelHelper.BORDER_THICKNESS;

            // The list fills the area inside the border that is left after the bottom and right
            // bars; the bars sit inside the border along those edges.
            this.list.post(NativeControlCmd.mkSetBounds(Point.create(BORDER_THICKNESS, BORDER_THICKNESS), Size.create(width - widthOfVScrollBar - 2*BORDER_THICKNESS, height - heightOfHScrollBar - 2*BORDER_THICKNESS)));
            this.hScrollManager.post(ScBarCmd.mkSetBounds(Point.create(BORDER_THICKNESS, height - heightOfHScrollBar - BORDER_THICKNESS), 
                Size.create(width - widthOfVScrollBar - 2*BORDER_THICKNESS, heightOfHScrollBar)));
            this.vScrollManager.post(ScBarCmd.mkSetBounds(Point.create(width - widthOfVScrollBar - BORDER_THICKNESS, BORDER_THICKNESS), 
                Size.create(widthOfVScrollBar, height - heightOfHScrollBar - 2*BORDER_THICKNESS)));
        }

        private void scrollBarSizeChanged(object sender, EventArgs e) {
            doLayout();
        }
            
        /// <summary>
        /// Draws a one-pixel border in BORDER_COLOR along all four edges. The children are inset by
        /// BORDER_THICKNESS in doLayout, so they leave room for this border.
        /// </summary>
        private class MyPanel : Panel {
            protected override void OnPaint(PaintEventArgs e) {
                System.Drawing.Color color = LookAndFeelHelper.BORDER_COLOR;
                SolidBrush brush = new SolidBrush(color);
                Pen pen = new Pen(brush);
                pen.DashStyle = DashStyle.Solid;
                
                System.Drawing.Point p = new System.Drawing.Point();
                System.Drawing.Point q = new System.Drawing.Point();
                
                p.X = 0; p.Y = 0; 
                q.X = this.Size.Width-1; q.Y = 0;
                e.Graphics.DrawLine(pen, p, q);
                
                // p keeps X 0 from the first line, so this draws the left edge from y 1 down to
                // the bottom row.
                p.Y = 1; 
                q.X = 0; q.Y = this.Size.Height - 1;
                e.Graphics.DrawLine(pen, p, q);
                
                // Draws the bottom edge from x 1 to the right corner, and the last line draws the
                // right edge from y 1 to height - 2, so no pixel is drawn twice.
                p.X = this.Size.Width-1; p.Y = this.Size.Height - 1; 
                q.X = 1; 
                e.Graphics.DrawLine(pen, q, p);
                
                q.X = this.Size.Width-1; q.Y = 1; 
                p.Y = this.Size.Height - 2;
                e.Graphics.DrawLine(pen, p, q);
            }
        }
        
        private System.Windows.Forms.Control getNativeComponent(NativeControl list) {
            return list.getControl();
        }

        /// <summary>
        /// Stores the bar's new content, forwards its offset to the list as a vertical scroll (none
        /// becomes offset 0), then lays out again because the bar may have appeared or vanished.
        /// </summary>
        private class VScrollBarExt : ScBarExtCmd.MMIntf {
            ListManager parent;
            public VScrollBarExt(ListManager parent) {
                this.parent = parent;
            }

            public void doLayout() { }
            
            public void scroll(ScrollTo scrolling, ScrollContent content) {
                parent.vScroll = content;
                if(scrolling.isNone()) {
                    parent.post(ListCmd.createScrollVertical(0));
                } else if(scrolling.isOffset()) {
                    parent.post(ListCmd.createScrollVertical(scrolling.asOffset()));
                } else {
                    throw Err.errM(scrolling);
                }
                parent.doLayout();
            }
        }

        /// <summary>
        /// Same steps as VScrollBarExt, for horizontal scrolling and hScroll.
        /// </summary>
        private class HScrollBarExt : ScBarExtCmd.MMIntf {
            ListManager parent;
            public HScrollBarExt(ListManager parent) {
                this.parent = parent;
            }

            public void doLayout() {}
            
            public void scroll(ScrollTo scrolling, ScrollContent content) {
                parent.hScroll = content;
                if(scrolling.isNone()) {
                    parent.post(ListCmd.createScrollHorizontal(0));
                } else if(scrolling.isOffset()) {
                    parent.post(ListCmd.createScrollHorizontal(scrolling.asOffset()));
                } else {
                    throw Err.errM(scrolling);
                }
                parent.doLayout();
            }
        }

        /// <summary>
        /// Turns native control input into list commands on the shared queue; wheel input is sent
        /// to the vertical bar manager instead.
        /// </summary>
        private class NativeControlExt : NativeControlEvent.MMIntf {
            ListManager parent;
            public NativeControlExt(ListManager parent) { 
                this.parent = parent;
            }

            public void hasFocus(bool focusEvent) {
                ListCmd cmd = ListCmd.createSetFocus(focusEvent);
                parent.post(cmd);
            }

            public void mouseEvent(MouseEvent mEvent) {
                ListCmd cmd = ListCmd.createMouseEvent(mEvent);
                parent.post(cmd);
            }

            public void keyEvent(KeyboardEvent kEvent) {
                ListCmd cmd = ListCmd.createKeyboardEvent(kEvent);
                parent.post(cmd);
            }

            public void sizeChanged(Size size) {
                ListCmd cmd = ListCmd.createSetViewportSize(size);
                parent.post(cmd);
            }

            public void vertScroll(int value) {
                // Only the sign of the input is kept: any negative value becomes -18, and zero or
                // any positive value becomes 18. The bar manager adds that amount to its current
                // offset.
                value = (value < 0 ? (-18) : 18);
                parent.vScrollManager.post(ScBarCmd.createSetScrollOffset(value));
            }
        }

        /// <summary>
        /// Disposal and the component come from the panel's handle, while focus transfer is taken
        /// from the inner native control.
        /// </summary>
        private class CompHandleWithFocusTransfer : CompHandle {
            private readonly CompHandle baseHandle;
            private readonly Proc focusTransfer;

            public CompHandleWithFocusTransfer(CompHandle baseHandle, Proc focusTransfer) {
                this.baseHandle = baseHandle;
                this.focusTransfer = focusTransfer;
            }

            public void dispose() { baseHandle.dispose(); }

            public Comp getComp() { return baseHandle.getComp(); }
            
            public Proc getFocusTransfer() { return focusTransfer;  }
        }

        //***********************************************************

        private void goToClose() {
            // Passed as the close callback to the handle built in getCompHandle.
            disposed = true;
        }

        /// <summary>
        /// Each call builds a new handle over the same panel, size model and disposer.
        /// </summary>
        public CompHandle getCompHandle() {
            CompHandle dotNet = CompHelper.createHandleWithDisposer(panel, listSizeM.getModel(), disposer, goToClose);
            Proc focusTransfer = list.getCompHandle().getFocusTransfer();
            
            return new CompHandleWithFocusTransfer(dotNet, focusTransfer);
        }
        
        /// <summary>
        /// Maps the public content, try-set-content and enable commands onto internal list commands
        /// and queues them; any other kind throws.
        /// </summary>
        public void post(LiCmd cmd) {
            if(cmd.isSetContent()) {
                ListCmd internalCmd = ListCmd.createSetContent(cmd.asSetContent());
                post(internalCmd);
            } else if(cmd.isTrySetContent()) {
                TrySetContentLiCmd trySet = cmd.asTrySetContent();
                ListCmd internalCmd = ListCmd.createTrySetContent(TrySetContentListCmd.create(trySet.getItem(), trySet.getContent()));
                post(internalCmd);
            } else if(cmd.isEnable()) {
                ListCmd internalCmd = ListCmd.createSetEnabled(cmd.asEnable());
                post(internalCmd);
            } else {
                throw Err.errM(cmd);
            }
        }
        
        /// <summary>
        /// Enter and Escape, each created with all three flags false.
        /// </summary>
        private GlobalKeys getListGlobalKey() {
            Key enterKey = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEnter()));
            Key escapeKey = Key.createSpecial(ELSpecialKey.create(false, false, false, SpecialKey.createEscape()));
            return GlobalKeys.EMPTY.add(enterKey).add(escapeKey);
        }

        /// <summary>
        /// Converts the state's preferred viewport size into the Dim used for the initial panel
        /// bounds and the size model.
        /// </summary>
        private Dim getDimension() {
            Size size = state.getPreferredViewportSize();
            return Dim.create(size.getW(), size.getH());
        }
        
        /// <summary>
        /// Selection and background colours use alpha 255 when active and 128 when inactive. The
        /// selected and disabled text colours keep only their RGB parts. The remaining values are
        /// fixed: first x margin 1, minimum row height 16 with margin 3, and 96 dpi.
        /// </summary>
        private ListLookSettings getListLookings(ListFunctionsIntfFunc functions) {
            RGBAColor activeSelection = LookAndFeelHelper.getSystemHighlightColor(255);
            RGBAColor inactiveSelection = LookAndFeelHelper.getSystemHighlightColor(128);
            SSFont font = LookAndFeelHelper.getSystemListBoxFont();
            RGBAColor nc = LookAndFeelHelper.getSystemBackgroundColor(255);
            RGBAColor ncInactive = LookAndFeelHelper.getSystemBackgroundColor(128);
            RGBAColor barLook = LookAndFeelHelper.getSystemActiveBorderColor(255);
            RGBAColor hl = LookAndFeelHelper.getSystemHighlightTextColor(255);
            RGBAColor grayTxt = LookAndFeelHelper.getSystemGrayTextColor(255);
            RGBColor selText = RGBColor.create(hl.getR(), hl.getG(), hl.getB());
            RGBColor disText = RGBColor.create(grayTxt.getR(), grayTxt.getG(), grayTxt.getB());
            RGBAColor borderColor = LookAndFeelHelper.getSystemActiveBorderColor(255);
            RGBAColor hlTextColor = LookAndFeelHelper.getSystemHighlightTextColor(255);
            int firstXMargin = 1;
            int minRowHeight = 16;
            int minRowHeightMargin = 3;
            int dpi = 96;
         
            return functions.getLookSettings(activeSelection, selText, disText, inactiveSelection, borderColor, 
                hlTextColor, font, nc, ncInactive, firstXMargin, minRowHeight, minRowHeightMargin, dpi);
        }
    }
}
