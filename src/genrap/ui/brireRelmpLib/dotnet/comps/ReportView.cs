/*
 * Shows a paginated report in a WinForms control and turns user input into calls on a view model
 * (ViewMM). DoViewModelChanged copies scroll position, margins, zoom, page height and rendered
 * pages from the view Model into fields and a PositionTranslator. DoPaint draws from those fields,
 * and getLoc uses them to map screen points, so the two use the same geometry. MyEventHandler
 * turns mouse, wheel, key and focus events into view-model calls, using a drag state machine and
 * an auto-scroll timer. OLE drag and drop goes through a source handler and a target handler that
 * share the dragInside flag. A blinking caret and a popup context menu fed by a second, optional
 * model complete the view, and creation, context-model changes, resizes and focus are marshalled
 * onto the WinForms thread.
 */
using System;
using System.Drawing;
using System.Text;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.renderschema;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.brireRelmpLib.@base;
using genrap.ui.brireRelmpLib.dotnet.gdi;
using genrap.ui.brireRelmpLib.dotnet.helpers;
using genrap.ui.brireRelmpLib.dotnet.image;
using genrap.ui.brireRelmpLib.dotnet.resources;
using genrap.ui.brireRelmpLib.types;
using zalvoza.ocean.geom;
using ocean.common;
using ocean.delegates;
using ocean.models;
using Component = System.ComponentModel.Component;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using KeyEventHandler = System.Windows.Forms.KeyEventHandler;
using QueryContinueDragEventArgs = System.Windows.Forms.QueryContinueDragEventArgs;
using Timer = System.Threading.Timer;
using TimerCallback = System.Threading.TimerCallback;
using WinFormsPoint = System.Drawing.Point;
using DragState = genrap.ui.brireRelmpLib.types.DragState;
using ELSpecialKey = genrap.logic.intf.types.ELSpecialKey;
using MouseGesture = genrap.logic.intf.types.MouseGesture;
using SpecialKey = genrap.logic.intf.types.SpecialKey;

using Pnt = genrap.logic.intf.types.Pnt;


namespace genrap.ui.brireRelmpLib.dotnet.comps {
    /// <summary>
    /// View handle backed by a custom control. It is built only through create, so construction
    /// happens on the UI thread, and it is closed through the handle's gotoClose, which stops later
    /// invalidation and model updates.
    /// </summary>
    public class ReportView : ViewHandle {
        /// <summary>
        /// Signature matches invokeCreate, so create can pass its seven arguments through
        /// UIThread.postDlg.
        /// </summary>
        private delegate ViewHandle Create(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM,
            ImageSet imageSet, int contScrollIcon, Shortcuts shortcuts);

        private delegate void DoViewSizeChangedDlg(object sender, EventArgs e);

        private delegate void SetContextActionModel(Model contextM);

        /// <summary>
        /// Disposable that does nothing. It is the value of contextActionListenerDisp when no
        /// context model is attached, so the field can always be disposed without a null check.
        /// </summary>
        private class NoDisp : Disposable {
            public void dispose() { }
        }

        private static Disposable NO_DISP = new NoDisp();

        /// <summary>
        /// Registered once with the main disposer, but reads contextActionListenerDisp only when
        /// disposed. It therefore releases whichever context listener is current at close time,
        /// even after setContextActionModel has replaced it.
        /// </summary>
        private class CtxActDisp : Disposable {
            private readonly ReportView parent;

            public CtxActDisp(ReportView parent) {
                this.parent = parent;
            }

            public void dispose() {
                parent.contextActionListenerDisp.dispose();
            }
        }

        /// <summary>
        /// Watches the OLE drag that this control starts itself through DoDragDrop in MouseMove.
        /// When that drag ends, it tells the view model whether the data was dropped inside this
        /// view, dropped elsewhere or cancelled.
        /// </summary>
        private class MyDragSourceHandler {
            private readonly ReportView parent;
            private readonly MyDragTargetHandler dragHandler;
            /// <summary>
            /// Set by GiveFeedback and true while the current drag effect is not None, so a drop or
            /// cancel is reported only if some target last accepted the data.
            /// </summary>
            private bool drop;

            public MyDragSourceHandler(ReportView parent, MyDragTargetHandler dragHandler) {
                this.parent = parent;
                this.dragHandler = dragHandler;

                var view = parent.view;
                view.QueryContinueDrag += DoDragQuery;
                view.GiveFeedback += DoGiveFeedback;
            }

            private void DoGiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e) {
                drop = e.Effect != System.Windows.Forms.DragDropEffects.None;
            }

            private void DoDragQuery(object sender, QueryContinueDragEventArgs e) {
                if (drop) {
                    if (e.Action == System.Windows.Forms.DragAction.Drop
                        || e.Action == System.Windows.Forms.DragAction.Cancel) {
                        // dragInside is shared with MyDragTargetHandler, which also clears it
                        // before reporting a drop. Reading and clearing it here fixes the inside
                        // or outside decision at the moment the drag ends; whichever handler
                        // clears the flag first is the one that treats the drop as inside.
                        var inside = parent.dragInside;
                        parent.dragInside = false;

                        // The model call is posted to the control's queue, with a snapshot of
                        // inside and the event args, instead of running inside the drag callback.
                        var dlg = new DoDragQueryDlg(InvokeDoDragQuery);
                        Proc proc = new DelegateWithArgs(dlg, new Monitor(), inside, e);
                        new WinFormsQueue(parent.view).postProc(proc);
                    }
                }
            }

            private delegate void DoDragQueryDlg(bool inside,
                System.Windows.Forms.QueryContinueDragEventArgs e);

            private void InvokeDoDragQuery(bool inside, // Okay on WinForms thread.
                QueryContinueDragEventArgs e) {
                // A drop inside uses the last point the target handler recorded, mapped through
                // getLoc. As in the target handler, the flag passed on is true when CTRL (key
                // state bit 8) is not held, which matches the Move effect getDragEffect picks in
                // that case.
                if (e.Action == System.Windows.Forms.DragAction.Drop) {
                    if (inside) {
                        var loc = dragHandler.getLastLoc();
                        parent.GetViewMM().dndStopInside(loc, (e.KeyState & 8) == 0);
                    }
                    else {
                        parent.GetViewMM().dropStopOutside((e.KeyState & 8) == 0);
                    }
                }
                else if (e.Action == System.Windows.Forms.DragAction.Cancel) {
                    parent.GetViewMM().dndCancel();
                }
                else {
                    // DoDragQuery posts only Drop and Cancel, so other actions reach this branch
                    // only if that filter changes.
                    Err.err();
                }
            }
        }

        /// <summary>
        /// Accepts drags whose data holds an ImmOption and keeps the latest key state and screen
        /// point. Enter, move, drop and leave are forwarded to the view model as dndMove,
        /// dndStopInside and dndExit.
        /// </summary>
        private class MyDragTargetHandler {
            private readonly ReportView parent;
            /// <summary>
            /// Screen coordinates as delivered by DragEventArgs; getLastLoc converts them to client
            /// coordinates before mapping them to a report location.
            /// </summary>
            private WinFormsPoint lastPnt;
            private int lastKey;

            public MyDragTargetHandler(ReportView parent) {
                this.parent = parent;

                var view = parent.view;
                view.AllowDrop = true;
                view.DragEnter += DoDragEnter;
                view.DragLeave += DoDragLeave;
                view.DragDrop += DoDragDrop;
                view.DragOver += DoDragOver;
            }

            private void handle(Exception e) {
                PrintException.print(e);
            }

            /// <summary>
            /// dragInside becomes true only when the data holds an ImmOption and the allowed
            /// effects permit Move or Copy. Any other drag is shown as None and ignored by the
            /// other handlers.
            /// </summary>
            private void DoDragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
                parent.dragInside = false;

                if (e.Data.GetDataPresent(typeof (ImmOption))) {
                    e.Effect = getDragEffect(e);
                    if (e.Effect != System.Windows.Forms.DragDropEffects.None) {
                        parent.dragInside = true;
                    }
                }
                else {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                }

                lastKey = e.KeyState;
                lastPnt = new WinFormsPoint(e.X, e.Y);
            }

            private void DoDragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
                if (parent.dragInside) {
                    parent.dragInside = false;
                    DoDrag(true, (e.KeyState & 8) == 0);
                }
            }

            private void DoDragLeave(object sender, EventArgs e) {
                if (parent.dragInside) {
                    parent.dragInside = false;
                    parent.GetViewMM().dndExit();
                }
            }

            /// <summary>
            /// The effect is recomputed only when the key state changes, so pressing or releasing
            /// CTRL mid-drag switches between Move and Copy. dndMove is sent only when the point
            /// really moves, not on every repeated DragOver.
            /// </summary>
            private void DoDragOver(object sender, System.Windows.Forms.DragEventArgs e) {
                if (parent.dragInside) {
                    if (lastKey != e.KeyState) {
                        e.Effect = getDragEffect(e);
                        lastKey = e.KeyState;
                    }
                    if ((lastPnt.X != e.X) || (lastPnt.Y != e.Y)) {
                        lastPnt = new WinFormsPoint(e.X, e.Y);
                        DoDrag(false, (e.KeyState & 8) == 0);
                    }
                }
            }

            /// <summary>
            /// Converts the stored screen point to client coordinates, then to a page location
            /// through ReportView.getLoc.
            /// </summary>
            public Loc getLastLoc() {
                var pnt = parent.view.PointToClient(lastPnt);
                return parent.getLoc(pnt);
            }

            /// <summary>
            /// A drop focuses the view before dndStopInside, so keyboard input goes to the report
            /// after the drop.
            /// </summary>
            private void DoDrag(bool drop, bool delete) {
                var loc = getLastLoc();
                if (drop) {
                    parent.Focus();
                    parent.GetViewMM().dndStopInside(loc, delete);
                }
                else {
                    parent.GetViewMM().dndMove(loc);
                }
            }

            /// <summary>
            /// With CTRL up and Move allowed the result is Move. With CTRL down and Copy allowed it
            /// is Copy. With CTRL down and only Move allowed it is None.
            /// </summary>
            private System.Windows.Forms.DragDropEffects getDragEffect(System.Windows.Forms.DragEventArgs e) {
                // 8: CTRL, 2: MOVE, 1: COPY.
                if ((((e.KeyState & 8) == 0) && ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) > 0))) {
                    return System.Windows.Forms.DragDropEffects.Move;
                }
                else if ((e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) > 0) {
                    return System.Windows.Forms.DragDropEffects.Copy;
                }
                else {
                    return System.Windows.Forms.DragDropEffects.None;
                }
            }
        }

        /// <summary>
        /// Translates raw mouse, wheel, key and focus events into view-model calls. The state field
        /// is a small machine: None; ShouldDragged when dragStart reported an OLE drag source that
        /// waits for the drag threshold; IsDragged for an in-view drag with auto-scroll; IsRewind
        /// while the middle button scrolls continuously; AfterFocusLost after focus loss cancelled
        /// a drag, lasting until the next press.
        /// </summary>
        private class MyEventHandler {
            /// <summary>
            /// The standard mouse-wheel delta of one notch, used to turn e.Delta into a number of
            /// notches.
            /// </summary>
            private const int WHEEL_DATA = 120;

            private readonly ReportView parent;
            /// <summary>
            /// Set by KeyDown when a key was consumed as a shortcut, so the KeyPress that WinForms
            /// raises for the same key does not also insert a character.
            /// </summary>
            private bool keyHandled;

            private bool leftMousePressed;
            private bool rightMousePressed;
            private bool middleMousePressed;
            /// <summary>
            /// Point of the last button press. It is the drag origin passed to dragStart and the
            /// reference for the drag threshold test.
            /// </summary>
            private WinFormsPoint dragStartPnt;

            private MyEventHandler.AutoScrollTimer autoScrollTimer;

            // is this event from right button or middle button
            private bool special;

            /// <summary>
            /// Position of the last click, recorded on release in doMouseClicked and compared by
            /// the next MouseDown to count multi-clicks.
            /// </summary>
            private WinFormsPoint lastClickPoint;
            private DragState state = DragState.createNone();
            private DateTime lastClickTime;

            // do mouse was moved after mouse button pressed 
            private bool mouseMovedAfterClick;
            /// <summary>
            /// Number of consecutive clicks at the same point within the system double-click time;
            /// 1 for a single click.
            /// </summary>
            private int clickCount;

            public MyEventHandler(ReportView parent) {
                this.parent = parent;
                special = false;

                var view = parent.view;
                view.KeyPress += KeyPress;
                view.KeyDown += KeyDown;
                view.MouseDown += MouseDown;
                view.MouseMove += MouseMove;
                view.MouseUp += MouseUp;
                view.MouseWheel += MouseWheel;
                view.LostFocus += LostFocus;

                lastClickTime = DateTime.Now;

                autoScrollTimer = new MyEventHandler.AutoScrollTimer(parent);
            }

            /// <summary>
            /// Each modifier flag is set by equality, so it is true only when that modifier is the
            /// only one held; with Ctrl+Shift all three are false. The point is sent both as a
            /// report location and as raw pixels.
            /// </summary>
            private void ProcessMouseEvent(MouseGesture gesture, WinFormsPoint pnt) {
                var modifierKeys = System.Windows.Forms.Control.ModifierKeys;
                var alt = modifierKeys == System.Windows.Forms.Keys.Alt;
                var ctrl = modifierKeys == System.Windows.Forms.Keys.Control;
                var shift = modifierKeys == System.Windows.Forms.Keys.Shift;

                var loc = parent.getLoc(pnt);

                var msg = ELMouseEvent.create(alt, ctrl, shift, gesture, loc, Pnt.create(pnt.X, pnt.Y));
                parent.GetViewMM().processMouseEvent(msg);
            }

            /// <summary>
            /// Only an in-view drag (IsDragged) is cancelled on focus loss. The button flags are
            /// cleared because the release may go to another window, and AfterFocusLost makes later
            /// move and up events be ignored until the next press.
            /// </summary>
            private void LostFocus(object sender, EventArgs e) {
                var localState = state;
                if (!localState.isNone() && !localState.isShouldDragged() && !localState.isIsRewind()) {
                    if (localState.isAfterFocusLost()) {
                        return;
                    }
                    if (localState.isIsDragged()) {
                        autoScrollTimer.stop();
                        parent.GetViewMM().mouseDraggedCancel();
                        state = DragState.createAfterFocusLost();
                        leftMousePressed = false;
                        rightMousePressed = false;
                        middleMousePressed = false;
                    }
                    else {
                        throw Err.errM(localState);
                    }
                }
            }

            /// <summary>
            /// Example: lineHeight 11 px, Delta 120 and 3 lines per notch give (-11*120*3)/120 =
            /// -33, so a forward notch yields a negative delta. Multiplying before dividing lets
            /// partial notches count: Delta 40 gives -11.
            /// </summary>
            private void MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                try {
                    var lineHeight = (int) parent.tr.dpt.GetFontPx(8);
                    var viewDelta = ((0 - lineHeight)*e.Delta*System.Windows.Forms.SystemInformation.MouseWheelScrollLines)/WHEEL_DATA;
                    parent.viewMM.scrollVertical(viewDelta);
                }
                catch (NullReferenceException)
                {
                }
            }

            /// <summary>
            /// With no button held, each move is sent as a Move gesture. With a button held and
            /// state None, the first move decides which kind of drag begins by calling dragStart at
            /// the original press point.
            /// </summary>
            private void MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                mouseMovedAfterClick = true;
                var viewModel = parent.GetViewModel();

                if (viewModel.isNone()) {
                    return;
                }
                if (viewModel.isView()) {
                    if (!leftMousePressed && !rightMousePressed && !middleMousePressed) {
                        ProcessMouseEvent(MouseGesture.createMove(), new WinFormsPoint(e.X, e.Y));
                    }
                    else {
                        var localState = state;
                        if (localState.isNone()) {
                            // Uses dragStartPnt rather than the current point, so the drag refers
                            // to what was under the press, not where the pointer has moved.
                            var loc = parent.getLoc(dragStartPnt);
                            var res = parent.GetViewMM().dragStart(loc, special);
                            // isDrag means the press hit something draggable with OLE. The real
                            // DoDragDrop waits until the pointer passes the system drag threshold.
                            if (res.isDrag()) {
                                state = DragState.createShouldDragged();
                            }
                            else if (res.isNotDrag()) {
                                // An in-view drag starts only for the left button. For right or
                                // middle presses the state stays None and this check repeats on
                                // the next move.
                                if (!special) {
                                    state = DragState.createIsDragged();
                                    ProcessMouseEvent(MouseGesture.createDragStart(), new WinFormsPoint(e.X, e.Y));
                                    autoScrollTimer.setPos(new WinFormsPoint(e.X, e.Y));
                                    autoScrollTimer.start();
                                }
                            }
                            else if (res.isError()) {
                                return;
                            }
                            else {
                                throw Err.err();
                            }
                        }
                        else {
                            // During an in-view drag, moves only update the auto-scroll timer's
                            // point; the timer itself sends the location to the view model.
                            if (localState.isIsDragged()) {
                                autoScrollTimer.setPos(new WinFormsPoint(e.X, e.Y));
                            }
                            else {
                                if (localState.isAfterFocusLost()) {
                                    return;
                                }
                                if (localState.isShouldDragged()) {
                                    // Example: with a 4x4 drag size and a press at (100,100), a
                                    // move to (103,104) leaves the drag pending, while a move to
                                    // (105,101) starts it because dx 5 exceeds 4.
                                    var dragSize = System.Windows.Forms.SystemInformation.DragSize;
                                    var dx = Math.Abs(e.X - dragStartPnt.X);
                                    var dy = Math.Abs(e.Y - dragStartPnt.Y);
                                    if (dx > dragSize.Width || dy > dragSize.Height) {
                                        // DoDragDrop runs the OLE drag loop and returns when it
                                        // ends. The button flags and state are reset afterwards
                                        // because the release happened inside that loop.
                                        parent.view.DoDragDrop(ImmOption.createNone(),
                                            System.Windows.Forms.DragDropEffects.All);
                                        leftMousePressed = false;
                                        rightMousePressed = false;
                                        middleMousePressed = false;
                                        state = DragState.createNone();
                                    }
                                }
                                else {
                                    if (localState.isIsRewind()) {
                                        mouseRewindMove(e, viewModel.asView());
                                    }
                                    else {
                                        throw Err.err();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// True when the new press comes no later than the system double-click time after the
            /// last click. With 500 ms, a press 400 ms after the last click counts.
            /// </summary>
            private bool isClickTimeOK(DateTime clickTime) {
                var doubleClickTime = System.Windows.Forms.SystemInformation.DoubleClickTime;
                return (clickTime.Subtract(lastClickTime).TotalMilliseconds <= doubleClickTime);
            }

            /// <summary>
            /// Requires exactly the same pixel, with no tolerance.
            /// </summary>
            private bool isClickPointOK(WinFormsPoint clickPoint) {
                return (clickPoint.X == lastClickPoint.X) && (clickPoint.Y == lastClickPoint.Y);
            }

            /// <summary>
            /// Runs before MouseUp, so clickCount is updated here and read by doMouseClicked on
            /// release.
            /// </summary>
            private void MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                mouseMovedAfterClick = false;

                // Any button other than Left marks the press as special. MouseMove passes that
                // flag to dragStart and uses it to block in-view drags.
                if (!e.Button.Equals(System.Windows.Forms.MouseButtons.None)) {
                    special = !e.Button.Equals(System.Windows.Forms.MouseButtons.Left);
                }

                if (ReportViewHelper.isMiddleButton(e)) {
                    mouseRewindStart(e);
                }
                    // If we are dragging a TAB and we click the left button again.
                    // If we are dragging the cursor and we click the right button again.
                else {
                    var localState = state;
                    if (localState.isNone() || localState.isShouldDragged() || localState.isAfterFocusLost()) {
                        state = DragState.createNone();
                    }
                    else if (localState.isIsDragged()) {
                        if (!e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                            state = DragState.createNone();
                        }
                    }
                        // If we are rewinding then stop that.
                    else if (localState.isIsRewind()) {
                        mouseRewindEnd(e);
                    }
                    else {
                        throw Err.errM(localState);
                    }
                }

                // Focus is taken on every press so later key events reach this control.
                parent.Focus();

                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left)) {
                    leftMousePressed = true;
                }
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                    rightMousePressed = true;
                }
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Middle)) {
                    middleMousePressed = true;
                }
                dragStartPnt = new WinFormsPoint(e.X, e.Y);

                // Example: three left presses at the same pixel, each within the double-click time
                // of the previous release, give clickCount 1, 2 and 3. These are reported as left
                // click, double click and multiclick(3).
                var clickPoint = new WinFormsPoint(e.X, e.Y);
                var clickTime = DateTime.Now;
                if (isClickPointOK(clickPoint) && isClickTimeOK(clickTime) && !mouseMovedAfterClick) {
                    clickCount++;
                }
                else {
                    clickCount = 1;
                }
            }

            /// <summary>
            /// The right button yields a RightClick gesture only when a context action model
            /// exists; other buttons use clickCount. The click point and time are stored even when
            /// no gesture is sent.
            /// </summary>
            private void doMouseClicked(System.Windows.Forms.MouseEventArgs e) {
                MouseGesture gesture = null;

                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                    if (GetContextActionModel() != null) {
                        gesture = MouseGesture.createRightClick();
                    }
                }
                else if (clickCount == 1) {
                    gesture = MouseGesture.createLeftClick();
                }
                else if (clickCount == 2) {
                    gesture = MouseGesture.createDoubleClick();
                }
                else {
                    gesture = MouseGesture.createMulticlick(clickCount);
                }

                var clickPoint = new WinFormsPoint(e.X, e.Y);
                if (gesture != null) {
                    ProcessMouseEvent(gesture, clickPoint);
                }
                lastClickPoint = clickPoint;
                lastClickTime = DateTime.Now;
            }

            /// <summary>
            /// A release ends an in-view drag only for a non-right button, mirroring MouseDown, so
            /// a right press and release during a left drag leave the drag running.
            /// </summary>
            private void MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left)) {
                    leftMousePressed = false;
                }
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                    rightMousePressed = false;
                }
                if (e.Button.Equals(System.Windows.Forms.MouseButtons.Middle)) {
                    middleMousePressed = false;
                }

                var localState = state;
                // A press and release that never crossed the drag threshold, even on a draggable
                // object, is reported as a click.
                if (localState.isNone() || localState.isShouldDragged()) {
                    doMouseClicked(e);
                }
                    // If we were dragging, stop.
                else if (localState.isIsDragged()) {
                    if (!e.Button.Equals(System.Windows.Forms.MouseButtons.Right)) {
                        state = DragState.createNone();
                        ProcessMouseEvent(MouseGesture.createDragEnd(), new WinFormsPoint(e.X, e.Y));
                        autoScrollTimer.stop();
                    }
                }
                    // If we were rewinding then stop.
                else if (localState.isIsRewind()) {
                    mouseRewindEnd(e);
                }
                else if (localState.isAfterFocusLost()) {
                    return;
                }
                else {
                    throw Err.errM(localState);
                }
            }

            /// <summary>
            /// Stores the rewind base in the view model. The view later returns it through
            /// tryGetRewind, both for the scroll amount and for the icon drawn by doDrawRewinder.
            /// </summary>
            private void mouseRewindStart(System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                state = DragState.createIsRewind();
                parent.viewMM.setRewindBase(ReportViewHelper.convert(new WinFormsPoint(e.X, e.Y)));
                ProcessMouseEvent(MouseGesture.createRewind(RewindDir.createMiddle()),
                    new WinFormsPoint(e.X, e.Y));
            }

            /// <summary>
            /// Each move while rewinding turns the vertical distance from the base into a direction
            /// gesture and a continuous scroll amount. Nothing happens until the view reports a
            /// rewind base.
            /// </summary>
            private void mouseRewindMove(System.Windows.Forms.MouseEventArgs e, View view) {
                // Okay on WinForms thread.
                var base1 = view.tryGetRewind();
                if (base1 != null) {
                    var eventPnt = new WinFormsPoint(e.X, e.Y);
                    Err.errN(eventPnt);

                    var yDif = ReportViewHelper.yDif(base1, eventPnt);
                    ProcessMouseEvent(MouseGesture.createRewind(ReportViewHelper.getRewindDir(yDif)),
                        new WinFormsPoint(e.X, e.Y));
                    parent.viewMM.scrollVerticalContinuously(new java.lang.Integer(yDif));
                }
            }

            /// <summary>
            /// Clearing the base and passing null to scrollVerticalContinuously stops the
            /// continuous scroll before the RewindEnd gesture is sent.
            /// </summary>
            private void mouseRewindEnd(System.Windows.Forms.MouseEventArgs e) { // Okay on WinForms thread.
                state = DragState.createNone();
                parent.viewMM.setRewindBase(null);
                parent.viewMM.scrollVerticalContinuously(null);
                ProcessMouseEvent(MouseGesture.createRewindEnd(), new WinFormsPoint(e.X, e.Y));
            }

            /// <summary>
            /// Returns null when no context action model is attached, which makes right clicks send
            /// no gesture.
            /// </summary>
            private genrap.ui.compLib.@base.ContextMenu GetContextActionModel() {
                if (parent.contextActionM == null) {
                    return null;
                }

                return (genrap.ui.compLib.@base.ContextMenu) parent.contextActionM.get();
            }

            /// <summary>
            /// Only the keys listed below become SpecialKey values, and letters are always passed
            /// in lower case with Shift carried as a separate flag. Unlike ProcessMouseEvent,
            /// modifiers are tested as bits, so several can be true at once.
            /// </summary>
            private void KeyDown(object sender, KeyEventArgs e) {
                SpecialKey key = null;

                var keys = (System.Windows.Forms.Keys) e.KeyCode;
                var modifierKeys = System.Windows.Forms.Control.ModifierKeys;
                var alt = (modifierKeys & System.Windows.Forms.Keys.Alt) != 0;
                var ctrl = (modifierKeys & System.Windows.Forms.Keys.Control) != 0;
                var shift = (modifierKeys & System.Windows.Forms.Keys.Shift) != 0;

                // Any key press stops a middle-button rewind scroll.
                parent.viewMM.setRewindBase(null);
                parent.viewMM.scrollVerticalContinuously(null);

                if (keys == System.Windows.Forms.Keys.Space) {
                    key = SpecialKey.createSpacebar();
                }
                else if (keys == System.Windows.Forms.Keys.Return) {
                    key = SpecialKey.createEnter();
                }
                else if (keys == System.Windows.Forms.Keys.Insert) {
                    key = SpecialKey.createInsert();
                }
                else if (keys == System.Windows.Forms.Keys.Delete) {
                    key = SpecialKey.createDelete();
                }
                else if (keys == System.Windows.Forms.Keys.Back) {
                    key = SpecialKey.createBackspace();
                }
                else if (keys == System.Windows.Forms.Keys.Tab) {
                    key = SpecialKey.createTab();
                }
                else if (keys == System.Windows.Forms.Keys.Home) {
                    key = SpecialKey.createHome();
                }
                else if (keys == System.Windows.Forms.Keys.End) {
                    key = SpecialKey.createEnd();
                }
                else if (keys == System.Windows.Forms.Keys.Prior) {
                    key = SpecialKey.createPageUp();
                }
                else if (keys == System.Windows.Forms.Keys.Next) {
                    key = SpecialKey.createPageDown();
                }
                else if (keys == System.Windows.Forms.Keys.Left) {
                    key = SpecialKey.createLeft();
                }
                else if (keys == System.Windows.Forms.Keys.Right) {
                    key = SpecialKey.createRight();
                }
                else if (keys == System.Windows.Forms.Keys.Up) {
                    key = SpecialKey.createUp();
                }
                else if (keys == System.Windows.Forms.Keys.Down) {
                    key = SpecialKey.createDown();
                }
                else if (keys == System.Windows.Forms.Keys.A) {
                    key = SpecialKey.createOrdinary("a");
                }
                else if (keys == System.Windows.Forms.Keys.C) {
                    key = SpecialKey.createOrdinary("c");
                }
                else if (keys == System.Windows.Forms.Keys.V) {
                    key = SpecialKey.createOrdinary("v");
                }
                else if (keys == System.Windows.Forms.Keys.N) {
                    key = SpecialKey.createOrdinary("n");
                }
                else if (keys == System.Windows.Forms.Keys.O) {
                    key = SpecialKey.createOrdinary("o");
                }
                else if (keys == System.Windows.Forms.Keys.S) {
                    key = SpecialKey.createOrdinary("s");
                }
                else if (keys == System.Windows.Forms.Keys.Z) {
                    key = SpecialKey.createOrdinary("z");
                }
                else if (keys == System.Windows.Forms.Keys.Y) {
                    key = SpecialKey.createOrdinary("y");
                }
                else if (keys == System.Windows.Forms.Keys.X) {
                    key = SpecialKey.createOrdinary("x");
                }
                else if (keys == System.Windows.Forms.Keys.B) {
                    key = SpecialKey.createOrdinary("b");
                }
                else if (keys == System.Windows.Forms.Keys.I) {
                    key = SpecialKey.createOrdinary("i");
                }
                else if (keys == System.Windows.Forms.Keys.W) {
                    key = SpecialKey.createOrdinary("w");
                }
                else if (keys == System.Windows.Forms.Keys.F) {
                    key = SpecialKey.createOrdinary("f");
                }
                else if (keys == System.Windows.Forms.Keys.P) {
                    key = SpecialKey.createOrdinary("p");
                }
                else if (keys == System.Windows.Forms.Keys.G) {
                    key = SpecialKey.createOrdinary("g");
                }
                else if (keys == System.Windows.Forms.Keys.D) {
                    key = SpecialKey.createOrdinary("d");
                }
                else if (keys == System.Windows.Forms.Keys.U) {
                    key = SpecialKey.createOrdinary("u");
                }
                else if (keys == System.Windows.Forms.Keys.L) {
                    key = SpecialKey.createOrdinary("l");
                }
                else if (keys == System.Windows.Forms.Keys.R) {
                    key = SpecialKey.createOrdinary("r");
                }
                else if (keys == System.Windows.Forms.Keys.E) {
                    key = SpecialKey.createOrdinary("e");
                }
                else if (keys == System.Windows.Forms.Keys.J) {
                    key = SpecialKey.createOrdinary("j");
                }
                else if (keys == System.Windows.Forms.Keys.H) {
                    key = SpecialKey.createOrdinary("h");
                }
                else if (keys == System.Windows.Forms.Keys.K) {
                    key = SpecialKey.createOrdinary("k");
                }
                else if (keys == System.Windows.Forms.Keys.M) {
                    key = SpecialKey.createOrdinary("m");
                }
                else if (keys == System.Windows.Forms.Keys.Q) {
                    key = SpecialKey.createOrdinary("q");
                }
                else if (keys == System.Windows.Forms.Keys.T) {
                    key = SpecialKey.createOrdinary("t");
                }
                else if (keys == System.Windows.Forms.Keys.F1) {
                    key = SpecialKey.createF1();
                }
                else if (keys == System.Windows.Forms.Keys.F2) {
                    key = SpecialKey.createF2();
                }
                else if (keys == System.Windows.Forms.Keys.F3) {
                    key = SpecialKey.createF3();
                }
                else if (keys == System.Windows.Forms.Keys.F4) {
                    key = SpecialKey.createF4();
                }
                else if (keys == System.Windows.Forms.Keys.F5) {
                    key = SpecialKey.createF5();
                }
                else if (keys == System.Windows.Forms.Keys.F6) {
                    key = SpecialKey.createF6();
                }
                else if (keys == System.Windows.Forms.Keys.F7) {
                    key = SpecialKey.createF7();
                }
                else if (keys == System.Windows.Forms.Keys.F8) {
                    key = SpecialKey.createF8();
                }
                else if (keys == System.Windows.Forms.Keys.F9) {
                    key = SpecialKey.createF9();
                }
                else if (keys == System.Windows.Forms.Keys.F10) {
                    key = SpecialKey.createF10();
                }
                else if (keys == System.Windows.Forms.Keys.F11) {
                    key = SpecialKey.createF11();
                }
                else if (keys == System.Windows.Forms.Keys.F12) {
                    key = SpecialKey.createF12();
                }
                else if (keys == System.Windows.Forms.Keys.Escape) {
                    key = SpecialKey.createEscape();
                }

                // A mapped key is consumed only if it matches one of the configured shortcuts.
                // Otherwise keyHandled stays false and the character, if any, arrives through
                // KeyPress instead.
                if (key != null) {
                    var keyEv = ELSpecialKey.create(alt, ctrl, shift, key);
                    // Check shortcuts.
                    var shortcut = ShortcutHelper.mapToConfig(keyEv);
                    var shortcutActive = getIsShortcutActive(shortcut);
                    if (shortcutActive) {
                        e.Handled = true;
                        keyHandled = true;
                        parent.GetViewMM().processKeyEvent(ELKeyboardEvent.createSpecial(keyEv));
                    }
                    else {
                        keyHandled = false;
                    }
                }
                else {
                    keyHandled = false;
                }
            }

            /// <summary>
            /// Linear search through parent.shortcuts using eq; an empty list means no key is
            /// handled here.
            /// </summary>
            private bool getIsShortcutActive(Shortcut shortcut) {
                for (var n = 0; n < parent.shortcuts.size(); n++) {
                    var sc = parent.shortcuts.get(n);
                    if (sc.eq(shortcut)) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Characters below 256 are treated as one byte in the system's default ANSI code page
            /// and converted to UTF-16, so the result can differ from the char itself. Characters
            /// at 256 or above are returned unchanged.
            /// </summary>
            private string convertToUnicode(char key) {
                if (key >= 256) {
                    return Convert.ToString(key);
                }
                Encoding unicode = Encoding.Unicode;
                Encoding defaultE = Encoding.Default;
                var unicodeBytes = Encoding.Convert(defaultE, unicode, new[] {(byte) key});
                var unicodeChars = new Char[unicode.GetCharCount(unicodeBytes, 0, unicodeBytes.Length)];
                unicode.GetChars(unicodeBytes, 0, unicodeBytes.Length, unicodeChars, 0);

                return new string(unicodeChars);
            }

            /// <summary>
            /// Sends printable characters only: control characters, space and DEL (127) are
            /// dropped, though the event is still marked handled. For example, 'a' (97) is sent,
            /// while tab (9) and space (32) are not.
            /// </summary>
            private void KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { // Okay on WinForms thread.
                if (!keyHandled) {
                    if (Config.DEBUG_LEVEL > 0) {
                        Console.WriteLine("Key Press");
                    }

                    var ascii = (int) e.KeyChar;
                    if ((ascii > ' ') && (ascii != 127)) {
                        var c = e.KeyChar;
                        var str = convertToUnicode(c);
                        parent.GetViewMM().processKeyEvent(ELKeyboardEvent.createOrdinary(str));
                    }

                    e.Handled = true;
                }
            }

            /// <summary>
            /// During an in-view drag, periodically reports the pointer's report location to the
            /// view model, so the model receives it even while the pointer rests. Ticks run on a
            /// thread-pool thread, since this is a System.Threading.Timer.
            /// </summary>
            private class AutoScrollTimer {
                private readonly Timer timer;
                private readonly ReportView parent;

                /// <summary>
                /// Last reported location, -1 until the first report, so a tick sends
                /// setAutoScrollLocation only when the location has changed.
                /// </summary>
                private long lastPosX;
                private long lastPosY;
                private WinFormsPoint pos;

                public AutoScrollTimer(ReportView parent) {
                    // A due time and period of -1 create the timer disabled; start and stop switch
                    // it with Change.
                    timer = new Timer(timerTickAction, null, -1, -1);
                    this.parent = parent;
                    lastPosX = -1;
                    lastPosY = -1;
                }

                private void timerTickAction(object obj) {
                    var loc = parent.getLoc(new WinFormsPoint(pos.X, pos.Y));

                    if (lastPosX != loc.getX() || lastPosY != loc.getY()) {
                        parent.GetViewMM().setAutoScrollLocation(loc);

                        lastPosX = loc.getX();
                        lastPosY = loc.getY();
                    }
                }

                public void setPos(WinFormsPoint pos) {
                    this.pos = pos;
                }

                /// <summary>
                /// Ticks immediately and then every 150 ms. The location is also sent directly,
                /// before startAutoScroll.
                /// </summary>
                public void start() {
                    // Timer period = 150 ms.
                    timer.Change(0, 150);

                    var pnt = parent.getLoc(new WinFormsPoint(pos.X, pos.Y));
                    parent.GetViewMM().setAutoScrollLocation(pnt);
                    parent.GetViewMM().startAutoScroll();
                }

                public void stop() {
                    timer.Change(-1, -1);
                    parent.GetViewMM().stopAutoScroll();
                }
            }
        }

        /// <summary>
        /// Blinks the caret with a WinForms timer every 500 ms. Each toggle invalidates the caret
        /// rectangle, and the repaint inverts those pixels only while show is true.
        /// </summary>
        private class BlinkingCaret : Disposable {
            private bool disposing;
            private bool show;
            private System.Drawing.Rectangle caretPos;
            private readonly System.Windows.Forms.Timer timer;
            private readonly ReportView parent;
            /// <summary>
            /// Guards the disposing flag, which dispose sets once and every public method checks
            /// first.
            /// </summary>
            private readonly Monitor sync = new Monitor();

            public BlinkingCaret(ReportView parent) { // Okay on its thread.
                timer = new System.Windows.Forms.Timer();
                timer.Tick += DoBlink;
                timer.Interval = 500;

                this.parent = parent;
                caretPos = System.Drawing.Rectangle.Empty;
            }

            /// <summary>
            /// An Empty rectangle stops the timer, and a new rectangle hides the caret and restarts
            /// the timer. The same rectangle leaves the blink phase alone, so repeated model
            /// updates do not reset it.
            /// </summary>
            public void SetShape(System.Drawing.Rectangle rect) {
                lock (sync) {
                    if (disposing) {
                        return;
                    }
                }

                if (rect == System.Drawing.Rectangle.Empty) // Not inside page.
                {
                    timer.Stop();
                }
                else if (!rect.Equals(caretPos)) // After page change.
                {
                    show = false;
                    timer.Start();
                }
                caretPos = rect;
            }

            /// <summary>
            /// Without focus the caret is held visible rather than blinking. A repaint is requested
            /// only when visibility actually changes.
            /// </summary>
            private void DoBlink(object sender, EventArgs e) {
                bool showNow;
                lock (sync) {
                    if (disposing) {
                        return;
                    }
                    showNow = show;
                }

                if (parent.view.Focused) {
                    showNow = !showNow;
                }
                else {
                    showNow = true;
                }

                if (show != showNow) {
                    show = showNow;
                    parent.invalidate(caretPos);
                }
            }

            /// <summary>
            /// Called from DoPaint for the page that holds the caret.
            /// </summary>
            public void PaintCaret(System.Drawing.Graphics g) {
                lock (sync) {
                    if (disposing) {
                        return;
                    }
                }
                if ((caretPos != System.Drawing.Rectangle.Empty) && show) {
                    Win32Gdi.invertOnGraphics(g, new RectInt(caretPos.X, caretPos.Y, caretPos.Width, caretPos.Height));
                }
            }

            /// <summary>
            /// The second and later calls return at once. The flag makes SetShape, DoBlink and
            /// PaintCaret no-ops afterwards.
            /// </summary>
            public void dispose() {
                lock (sync) {
                    if (disposing) {
                        return;
                    }
                    disposing = true;
                }
                timer.Dispose();
            }
        }

        /// <summary>
        /// IsInputKey returning true stops arrow keys, Tab and similar keys from being used for
        /// dialog navigation, so they reach KeyDown.
        /// </summary>
        private class MyControl : System.Windows.Forms.Control {
            public MyControl() {
                // This disables standard, background drawing
                // Do all drawing in the OnPaint event
                SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
                // Together with UserPaint and AllPaintingInWmPaint, this paints through an
                // off-screen buffer, which avoids flicker when DoPaint clears and redraws.
                SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
                SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

                CompHelper.initControl(this);
            }

            protected override bool IsInputKey(System.Windows.Forms.Keys keyData) {
                return true;
            }
        }

        private readonly ReportView.MyControl view;
        /// <summary>
        /// Set by gotoClose; it makes invalidate and DoViewModelChanged do nothing afterwards.
        /// </summary>
        private bool disposing;

        private readonly FontMS fms;

        private readonly Model viewM;
        private readonly ViewMM viewMM;
        private Model contextActionM;
        /// <summary>
        /// Never null: holds NO_DISP when no context model is being listened to.
        /// </summary>
        private Disposable contextActionListenerDisp = NO_DISP;

        private readonly ReportView.MyContextMenu ctxMenu;
        /// <summary>
        /// Builds the view on the UI thread through UIThread.postDlg and returns the handle that
        /// invokeCreate produced there.
        /// </summary>
        public static ViewHandle create(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM,
            ImageSet imageSet, int contScrollIcon, Shortcuts shortcuts) {
            return (ViewHandle) UIThread.postDlg(new Create(invokeCreate), viewM, viewMM, fms, contextActionM, imageSet, contScrollIcon, shortcuts);
        }

        private static ViewHandle invokeCreate(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM,
            ImageSet imageSet, int contScrollIcon, Shortcuts shortcuts) {
            return new ReportView(viewM, viewMM, fms, contextActionM, imageSet, contScrollIcon, shortcuts);
        }

        private readonly ImageSet imageSet;
        private readonly int contScrollIcon;

        private readonly MyEventHandler eventHandler;
        private readonly MyDragSourceHandler dragSourceHandler;
        private readonly MyDragTargetHandler dragTargetHandler;

        /// <summary>
        /// Copies of the last View model values, set by DoViewModelChanged and read by getLoc, so
        /// mouse points map with the same geometry that was drawn.
        /// </summary>
        private int viewX;
        private int viewY;
        private int firstPage;
        private int pageH;

        private int firstPageOffset;

        private int marginW;
        private int marginH;
        private float zoom;
        private BlinkingCaret caret;

        /// <summary>
        /// Both are null while the model is None; DoPaint checks tr before it touches renderPages.
        /// </summary>
        private RenderDocPages renderPages;
        private PositionTranslator tr;

        private readonly MultiDisposer disposer = new MultiDisposer();
        private readonly WinImageCache wic;
        private readonly CompHandle handle;
        private readonly Shortcuts shortcuts;
        /// <summary>
        /// Previous model value, compared with the new one by PainterFunc.needRepaint to skip
        /// repaints that are not needed.
        /// </summary>
        private ViewOption lastView;
        /// <summary>
        /// True while an accepted drag is over the control. Both drag handlers share it, and it
        /// also stops DoViewModelChanged from changing the cursor during that drag.
        /// </summary>
        private bool dragInside;
        private readonly Monitor sync = new Monitor();
        /// <summary>
        /// Cleared while a context menu is open, so model updates do not change the cursor under
        /// the menu.
        /// </summary>
        private bool allowChangeCursor = true;

        /// <summary>
        /// Order matters. The control must exist before updateContextMenuListener and the three
        /// handlers subscribe to its events. The caret must exist before the first
        /// DoViewModelChanged, which runs directly so the fields are filled before the first paint.
        /// </summary>
        private ReportView(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM, ImageSet imageSet,
            int contScrollIcon, Shortcuts shortcuts) { // Okay on WinForms thread.
            this.contextActionM = contextActionM;
            contextActionListenerDisp = NO_DISP;
            ctxMenu = new ReportView.MyContextMenu(this);
            this.fms = fms;
            this.viewM = viewM;
            this.viewMM = viewMM;
            this.imageSet = imageSet;
            this.shortcuts = shortcuts;
            this.contScrollIcon = contScrollIcon;
            lastView = (ViewOption) viewM.get();
            caret = new BlinkingCaret(this);
            wic = WinImageCache.create();
            view = new ReportView.MyControl();
            view.BackColor = System.Drawing.SystemColors.ControlDark;
            view.Paint += DoPaint;
            view.Resize += DoViewSizeChangedLater;

            updateContextMenuListener(contextActionM);

            eventHandler = new ReportView.MyEventHandler(this);
            dragTargetHandler = new ReportView.MyDragTargetHandler(this);
            dragSourceHandler = new ReportView.MyDragSourceHandler(this, dragTargetHandler);

            Proc prc = new ProcDelegate(DoViewModelChanged);
            prc.run();

            // Later model changes run DoViewModelChanged through the control's thread wrapper; the
            // returned disposer removes that listener on close.
            var disposer1 = viewM.addListener(WinFormsHelper.createWinFormsProc(view, prc));
            disposer.add(disposer1);

            // Dipose any dependences from model.
            disposer.add(new CtxActDisp(this));
            disposer.add(caret);

            handle = createHandle();
        }

        /// <summary>
        /// Forces the first DoViewModelChanged to repaint even if needRepaint reports no change.
        /// </summary>
        private bool first = true;

        public void setContextActionModel(Model action) {
            UIThread.postDlg(new SetContextActionModel(invokeSetContextAction), action);
        }

        /// <summary>
        /// Always disposes the current listener first, so at most one context model is listened to;
        /// a null model leaves NO_DISP in place.
        /// </summary>
        private void updateContextMenuListener(Model caMOrNull) {
            contextActionListenerDisp.dispose();

            if (caMOrNull == null) {
                contextActionListenerDisp = NO_DISP;
                return;
            }

            Proc prc = new ProcDelegate(DoCtxMenuModelChanged);

            contextActionListenerDisp = caMOrNull.addListener(WinFormsHelper.createWinFormsPostProc(view, prc));
        }

        private void invokeSetContextAction(Model actionOrNull) { // Okay on WinForms thread.
            contextActionM = actionOrNull;
            updateContextMenuListener(actionOrNull);
        }

        private void DoCtxMenuModelChanged() { // Okay on WinForms thread.
            ctxMenu.update((genrap.ui.compLib.@base.ContextMenu) contextActionM.get());
        }

        public CompHandle getHandle() {
            return handle;
        }

        /// <summary>
        /// The shared disposer is handed to the handle together with gotoClose, so the model
        /// listener, context listener and caret are tied to the handle's lifetime.
        /// </summary>
        private CompHandle createHandle() {
            Model msize = CompHelper.getConstPreferredSizeModel(view);

            // VIEW does not depend on its PSize model (VIEW are never layouted, they ocupy all avialable area).
            // Therefore, it makes no sense to track PSize model and invoke layout methods.
            return CompHelper.createHandleWithDisposer(view, msize, disposer, new CompHelper.GotoClose(gotoClose));
        }

        private void gotoClose() {
            disposing = true;
        }

        /// <summary>
        /// Invalidate followed by Update paints the area at once rather than waiting for a later
        /// paint message.
        /// </summary>
        public void invalidate(System.Drawing.Rectangle r) { // Okay on its thread.
            if (disposing) {
                return;
            }

            view.Invalidate(r);
            view.Update();
        }

        public Proc getFocusTransfer() { // Okay on its thread.
            return new ProcDelegate(Focus);
        }

        /// <summary>
        /// Runs invokeFocus on the control's thread with sync as the lock.
        /// </summary>
        private void Focus() {
            Proc proc = new DelegateWithArgs(new ProcHandler(invokeFocus), sync);
            WinFormsHelper.invokeInsideWinForms(view, proc);
        }

        private void invokeFocus() {
            view.Focus();
        }

        private int GetPage() { // Okay on WinForms thread.
            return firstPage;
        }

        /// <summary>
        /// Invalidates the whole control and paints it at once.
        /// </summary>
        private void Repaint() { // Okay on WinForms thread.
            if (Config.DEBUG_LEVEL > 0) Console.WriteLine("View Repainting");
            view.Invalidate();
            view.Update();
        }

        private ViewOption GetViewModel() { // Okay on WinForms thread.
            return (ViewOption) viewM.get();
        }

        private ViewMM GetViewMM() { // Okay on WinForms thread.
            return viewMM;
        }

        /// <summary>
        /// Example: margins 10 and 20, viewY 500, firstPageOffset 30, pageH 1000 and client point
        /// (110,700) give x 100 and y 500+700-20-30 = 1150; the loop leaves y 150 on page
        /// firstPage+1. A y exactly equal to pageH stays on the current page. Before the first View
        /// model tr is null, and the result is (0,0) on firstPage.
        /// </summary>
        private Loc getLoc(WinFormsPoint pnt) { // Okay on WinForms thread.
            long x = pnt.X - marginW;
            int y = viewY + pnt.Y - marginH - firstPageOffset;
            var page = firstPage;
            if (pageH > 0) {
                while (y > pageH) {
                    y -= pageH;
                    page++;
                }
            }
            var xx = 0;
            var yy = 0;
            // Pixels are turned into logical units by the DPI translator and then divided by zoom,
            // so the location is in unzoomed page coordinates.
            if (tr != null) {
                xx = (int) (tr.dpt.GetLogPx(x + viewX)/zoom);
                yy = (int) (tr.dpt.GetLogPx(y)/zoom);
            }
            return Loc.create(xx, yy, page);
        }

        /// <summary>
        /// Draws a frame for every visible page, whether or not its content has been rendered: a
        /// 3-pixel black shadow to the right and below, then a white page with a black border. The
        /// loop stops at the page count or after getVisPages pages, whichever comes first, and
        /// checked makes an overflowing first+vis throw instead of wrapping.
        /// </summary>
        private void PaintEmptyPages(System.Drawing.Graphics g, View v) { // Okay on WinForms thread.
            var pageH = v.getPageHeight();
            var first = v.getFirstVisPageNo();
            var vis = v.getVisPages();
            var count = v.getPagesCount();
            var dpiTr = new DpiTranslator((float) v.getDpi());
            var scale = new PositionTranslator(dpiTr, 0 - v.getX() + v.getXGap(), 0 - v.getY() + v.getYGap(), (float) v.getZoom());
            var idx = v.getFirstVisPageNo();
            scale = scale.translate(0, v.getFirstVisPageOffset());

            for (; (idx < count) && (idx < checked(first + vis)); idx++) {
                // Uses the same scale(1/zoom) and per-page translate steps as DoPaint, so each
                // frame lines up with the rendered page drawn over it.
                var r = scale.scale(1f/scale.zoom).translateRelativeRectangle(0, 0, v.getPageWidth(), v.getPageHeight());

                g.FillRectangle(System.Drawing.Brushes.Black, r.Right, r.Top + 3, 3, r.Height);
                g.FillRectangle(System.Drawing.Brushes.Black, r.Left + 3, r.Bottom, r.Width, 3);
                g.FillRectangle(System.Drawing.Brushes.White, r);
                g.DrawRectangle(System.Drawing.Pens.Black, r.X, r.Y, r.Width, r.Height);
                scale = scale.translate(0, pageH);
            }
        }

        /// <summary>
        /// Paints the View only once DoViewModelChanged has built tr, and throws for a model that
        /// is neither None nor View. Timing is printed when DEBUG_LEVEL is above 2.
        /// </summary>
        private void DoPaint(object sender, System.Windows.Forms.PaintEventArgs e) { // Okay on WinForms thread.
            Stopper s = null;
            if (Config.DEBUG_LEVEL > 2) {
                s = new Stopper();
            }
            var g = e.Graphics;
            g.Clear(view.BackColor);
            var v = GetViewModel();

            if (v.isView()) {
                if (tr != null) {
                    // This local view is the model's View, not the control field.
                    var view = v.asView();
                    var pageH = view.getPageHeight();
                    var pageOffset = view.getFirstPageOffset();
                    PaintEmptyPages(g, view);
                    var scale = tr.translate(0, pageOffset);
                    // Rendered pages are stacked starting from the first page offset, each pageH
                    // further down, matching PaintEmptyPages.
                    for (var idx = 0; idx < renderPages.size(); idx++) {
                        var r =
                            scale.scale(1f/scale.zoom).translateRelativeRectangle(0, 0, view.getPageWidth(),
                                view.getPageHeight());
                        g.FillRectangle(System.Drawing.Brushes.White, r);
                        g.DrawRectangle(System.Drawing.Pens.Black, r.X, r.Y, r.Width, r.Height);
                        GdiPainter.paintPage(g, fms, scale, renderPages.get(idx), wic, e.ClipRectangle);
                        // caret.PaintCaret uses the rectangle computed in DoViewModelChanged, so
                        // it is called only for the page that holds the caret.
                        if (renderPages.get(idx).tryGetCaret() != null) {
                            caret.PaintCaret(g);
                        }
                        scale = scale.translate(0, pageH);
                    }

                    doDrawRewinder(g, imageSet, view.tryGetRewind(), contScrollIcon);
                }
            }
            else if (!v.isNone()) {
                throw Err.err();
            }

            if (Config.DEBUG_LEVEL > 2) Console.WriteLine("[UI] Paint: " + s.getTime());
        }

        /// <summary>
        /// Example: a rewind point at (200,300) with a 32x32 icon draws the icon at (184,284),
        /// centred on the point. Nothing is drawn when the view has no rewind point.
        /// </summary>
        private static void doDrawRewinder(System.Drawing.Graphics g, ImageSet imageSet, genrap.ui.brireRelmpLib.types.Pnt pointOrNull,
            int contScrollIcon) { // Okay on WinForms thread.
            if (pointOrNull != null) {
                var img = imageSet.getImage32x32(contScrollIcon);
                var xOffset = img.Width/2;
                var yOffset = img.Height/2;
                checked {
                    g.DrawImage(img, (int)pointOrNull.getX() - xOffset, (int)pointOrNull.getY() - yOffset, img.Width, img.Height);
                }
            }
        }

        /// <summary>
        /// Runs once from the constructor and then on each model change; after gotoClose it does
        /// nothing.
        /// </summary>
        private void DoViewModelChanged() { // Okay on WinForms thread.
            if (disposing) {
                return;
            }

            var model = GetViewModel();
            // A None model clears the render state, so getLoc falls back to (0,0) and DoPaint
            // draws only the background.
            if (model.isNone()) {
                renderPages = null;
                tr = null;
                view.Cursor = getWinCursor(null);
            }
            else if (model.isView()) {
                var v = model.asView();
                firstPage = v.getPageNo();
                firstPageOffset = v.getFirstPageOffset();
                zoom = (float) v.getZoom();
                viewX = v.getX();
                marginW = v.getXGap();
                viewY = v.getY();
                marginH = v.getYGap();
                pageH = v.getPageHeight();
                var dpiTr = new DpiTranslator((float) v.getDpi());
                // The offsets are the negative scroll position plus the margin, so content at the
                // view origin appears at the margin.
                tr = new PositionTranslator(dpiTr, 0 - viewX + marginW, 0 - viewY + marginH,  zoom);
                // Cursor changes from the model are skipped during an accepted drag and while a
                // context menu is open, and the cursor is assigned only when it differs.
                if (!dragInside) {
                    if (allowChangeCursor) {
                        var cursor = getWinCursor(v.getMouseCursor());
                        if (!view.Cursor.Equals(cursor)) {
                            view.Cursor = cursor;
	                    }
                    }
                }
                renderPages = v.getPages();

                // tr.scale(1/zoom) is the same scaling DoPaint applies to page rectangles, so the
                // caret rectangle matches the drawn page.
                caret.SetShape(tryGetCaretRect(v, tr.scale(1/zoom)));
            }
            else {
                Err.err();
            }

            var needRepaint = PainterFunc.needRepaint(lastView, model);
            if (first) {
                needRepaint = true;
                first = false;
            }

            // Updated after the comparison, so the next call compares against this model.
            lastView = model;

            if (needRepaint) {
                Repaint();
            }
        }

        /// <summary>
        /// Returns Empty when there is no caret or no rendered page carries one. Example: page
        /// offset -40, page height 1100 and the caret on rendered page index 1 give pagePosY
        /// -40+1100 = 1060, added to the caret's y before translation. The width comes unscaled
        /// from the caret, while x, y and height come from the translated rectangle.
        /// </summary>
        private static System.Drawing.Rectangle tryGetCaretRect(View v, PositionTranslator tr) {
            var vc = v.getCaret();
            if (vc.isNone()) {
                return System.Drawing.Rectangle.Empty;
            }

            if (vc.isRect()) {
                var pageIx = findCaretPageIx(v.getPages());
                if (pageIx < 0) {
                    return System.Drawing.Rectangle.Empty;
                }
                var pageH = v.getPageHeight();
                var pageOffset = v.getFirstPageOffset();

                var pagePosY = checked(pageOffset + (pageH*pageIx));

                var caretRect = vc.asRect();

                var rect2 = tr.translateRelativeRectangle(
                        caretRect.getX(),
                        checked(caretRect.getY() + pagePosY),
                        caretRect.getW(),
                        caretRect.getH()
                );

                return new System.Drawing.Rectangle(
                        (int) Math.Round(rect2.X),
                        (int) Math.Round(rect2.Y),
                        caretRect.getW(),
                        (int) Math.Round(rect2.Height));
            }
            throw Err.errM(vc);
        }

        /// <summary>
        /// Index of the first rendered page whose caret is non-null, or -1 if there is none.
        /// </summary>
        private static int findCaretPageIx(RenderDocPages rdp) {
            for (var pageIx = 0; pageIx < rdp.size(); pageIx++) {
                if (rdp.get(pageIx).tryGetCaret() != null) {
                    return pageIx;
                }
            }
            return -1;
        }

        /// <summary>
        /// Resize is handled later through the control's queue, so setSize runs after the current
        /// resize processing finishes.
        /// </summary>
        private void DoViewSizeChangedLater(object sender, EventArgs e) { // Okay on its thread.
            DoViewSizeChangedDlg a = DoViewSizeChanged;
            Proc b = new DelegateWithArgs(a, sync, sender, e);
            var c = new WinFormsQueue(view);
            c.postProc(b);
        }

        /// <summary>
        /// Negative sizes are clamped to zero before they reach the view model.
        /// </summary>
        private void DoViewSizeChanged(object sender, EventArgs e) { // Okay on WinForms thread.
            var w = view.Width;
            if (w < 0) {
                w = 0;
            }
            var h = view.Height;
            if (h < 0) {
                h = 0;
            }
            GetViewMM().setSize(w, h);
        }

        /// <summary>
        /// A null cursor or Arrow gives Arrow, and a cursor kind not listed gives Default. Several
        /// model cursors share one Windows cursor; for example, column move and both drop kinds all
        /// use Hand.
        /// </summary>
        private System.Windows.Forms.Cursor getWinCursor(MouseCursor cursor) // Okay on WinForms thread.
            {
            System.Windows.Forms.Cursor ret = System.Windows.Forms.Cursors.Default;

            if (cursor == null || cursor.isArrow()) {
                ret = System.Windows.Forms.Cursors.Arrow;
            }
            else if (cursor.isText()) {
                ret = System.Windows.Forms.Cursors.IBeam;
            }
            else if (cursor.isHorizResize()) {
                ret = System.Windows.Forms.Cursors.SizeWE;
            }
            else if (cursor.isVerticalResize()) {
                ret = System.Windows.Forms.Cursors.SizeNS;
            }
            else if (cursor.isHvtlResize()) {
                ret = System.Windows.Forms.Cursors.SizeNWSE;
            }
            else if (cursor.isHvtrResize()) {
                ret = System.Windows.Forms.Cursors.SizeNESW;
            }
            else if (cursor.isHvblResize()) {
                ret = System.Windows.Forms.Cursors.SizeNESW;
            }
            else if (cursor.isHvbrResize()) {
                ret = System.Windows.Forms.Cursors.SizeNWSE;
            }
            else if (cursor.isColumnMove()) {
                ret = System.Windows.Forms.Cursors.Hand;
            }
            else if (cursor.isOverSelection()) {
                ret = System.Windows.Forms.Cursors.UpArrow;
            }
            else if (cursor.isReverse()) {
                ret = imageSet.getCursor(0);
            }
            else if (cursor.isDropCopy()) {
                ret = System.Windows.Forms.Cursors.Hand;
            }
            else if (cursor.isDropMove()) {
                ret = System.Windows.Forms.Cursors.Hand;
            }
            else if (cursor.isDropIllegal()) {
                ret = System.Windows.Forms.Cursors.No;
            }
            else if (cursor.isVerticRewinder()) {
                ret = imageSet.getCursor(1);
            }
            else if (cursor.isVerticUpRewinder()) {
                ret = imageSet.getCursor(2);
            }
            else if (cursor.isVerticDownRewinder()) {
                ret = imageSet.getCursor(3);
            }
            return ret;
        }

        /// <summary>
        /// Turns an Opened context-menu model into a WinForms ContextMenu shown at the model's
        /// coordinates; a Closed model does nothing.
        /// </summary>
        private class MyContextMenu {
            private readonly ReportView parent;
            private readonly ocean.common.MultiDisposer disposerContextMenu = new ocean.common.MultiDisposer();

            public MyContextMenu(ReportView parent) {
			    this.parent = parent;
            }

            public void update(genrap.ui.compLib.@base.ContextMenu state) {
                if (state.isClosed()) {
                    return;
                }
                if (state.isOpened()) {
                    openPopup(state.getX(), state.getY(), state.asOpened());
                }
                else {
                    throw Err.err();
                }
            }

            /// <summary>
            /// An empty item list shows nothing and does not call contextMenuClosed.
            /// </summary>
            private void openPopup(int x, int y, genrap.ui.compLib.@base.Menu om) {
                if (om.getItems().size() == 0) {
                    return;
                }

                // Resources created for the items are collected in disposerContextMenu and
                // released after the menu closes.
                var items = MenuHelper.createMenu(om, parent.imageSet, disposerContextMenu, parent.view as System.Windows.Forms.Control);
                var ctxMenu = new System.Windows.Forms.ContextMenu();
                ctxMenu.MenuItems.AddRange(items);

				this.parent.allowChangeCursor = false;
                // The menu is attached only while shown and detached right after Show returns, so
                // a later right click does not open it again without the model.
                this.parent.view.ContextMenu = ctxMenu;
                ctxMenu.Show(this.parent.view, new WinFormsPoint(x, y));
                this.parent.view.ContextMenu = null;

                // Tells the view model the menu closed, passing the point where it opened, before
                // cursor changes are allowed again.
                this.parent.viewMM.contextMenuClosed(Pnt.create(x, y));

                this.parent.allowChangeCursor = true;

                disposerContextMenu.dispose();
            }
        }
    }
}
