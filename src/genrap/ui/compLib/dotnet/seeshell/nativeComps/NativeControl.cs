/*
 * Hosts a WinForms control that paints lists of drawing commands and turns its keyboard, mouse,
 * focus and resize events into seeshell key and mouse values sent to an NativeControlEvent.MMIntf.
 * Commands travel the other way through post, which runs doPost on the control's WinForms side;
 * doPost stores draw lists, moves focus, sets the caret, bounds or tooltip, or starts a drag.
 * MyControl.OnPaint reads the fields that doPost and the mouse handlers set: both draw lists, the
 * middle-button scroll point and the caret. Two timer-driven helpers share that state: one blinks
 * the caret and the other keeps scrolling while the middle button is held and the mouse has moved.
 * Instances come from create, and getCompHandle ties the control to a disposer that holds the
 * caret timer.
 */
using zalvoza.ocean.geom;
using seeshell.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using genrap.logic.intf;
using genrap.ui.compLib.dotnet.seeshell.helpers;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.brireRelmpLib.dotnet.gdi;
using SSPoint = global::seeshell.types.Point;
using Dim = genrap.ui.framework.types.Dim;
using BlinkingCursor = seeshell.types.BlinkingCursor;
using MouseEvent = seeshell.types.MouseEvent;
using MouseGesture = seeshell.types.MouseGesture;
using Rect = seeshell.types.Rect;
using SSDrawCmds = seeshell.types.SSDrawCmds;
using Size = seeshell.types.Size;

using ELSpecialKey = seeshell.types.ELSpecialKey;
using Key = seeshell.types.Key;
using KeyEvent = seeshell.types.KeyEvent;
using KeyboardEvent = seeshell.types.KeyboardEvent;
using SpecialKey = seeshell.types.SpecialKey;

namespace genrap.ui.compLib.dotnet.seeshell.nativeComps
{
	public class NativeControl
	{
		/// <summary>
		/// The WinForms control itself, double-buffered, which paints from its owner's fields and
		/// decides which keys reach its KeyDown events instead of WinForms navigation.
		/// </summary>
		private class MyControl : global::System.Windows.Forms.Control
		{
			private NativeControl native;

			public MyControl(NativeControl native)
			{
				this.native = native;
				SetStyle(global::System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			}

			/// <summary>
			/// Paint order sets what lies on top: the whole-control list first, then the rectangle
			/// list over it, then the scroll icon, and the caret last. The rectangle list is kept
			/// until the next rectangle redraw replaces it, so it is painted again on every paint,
			/// full refreshes included.
			/// </summary>
			protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs e)
			{
				SSPainter.paint(e.Graphics, native.cmds, new FontMSImpl(native.fm), native.imageSet);
				SSPainter.paint(e.Graphics, native.rectCmds, new FontMSImpl(native.fm), native.imageSet);
				// The icon needs both a middle-button point and a move that started scrolling;
				// mouseUp and mouseClick clear the point again.
				if (native.drawScrollIcon && native.pointOrNull != null)
				{
					global::System.Drawing.Image image = native.imageSet.getImage32x32(native.scrollIcon);
					// Half sizes centre the image on the press point: a 32x32 image is drawn 16
					// pixels left of and above it.
					int width = image.Width / 2;
					int height = image.Height / 2;
					e.Graphics.DrawImage(image, native.pointOrNull.getX() - width, native.pointOrNull.getY() - height, image.Width, image.Height);
				}
				if (native.drawCursor)
				{
					native.cursor.PaintCaret(e.Graphics);
				}
			}

			protected override bool IsInputKey(global::System.Windows.Forms.Keys keyData)
			{
				// Arrow and page keys count as input keys, so they raise KeyDown on this control
				// rather than being used by WinForms to move between controls.
				if (keyData.Equals(global::System.Windows.Forms.Keys.Down) || keyData.Equals(global::System.Windows.Forms.Keys.Up) || keyData.Equals(global::System.Windows.Forms.Keys.Left) || keyData.Equals(global::System.Windows.Forms.Keys.Right) || keyData.Equals(global::System.Windows.Forms.Keys.Next) || keyData.Equals(global::System.Windows.Forms.Keys.Prior))
				{
					return true;
				}
				// Return is kept out of the input keys, so it goes through dialog key handling in
				// ProcessDialogKey.
				if (keyData.Equals(global::System.Windows.Forms.Keys.Return))
				{
					return false;
				}
				return base.IsInputKey(keyData);
			}

			protected override bool ProcessDialogKey(global::System.Windows.Forms.Keys keyData)
			{
				// Only Return keeps the base dialog handling; every other key returns false, so
				// keys such as Tab are not used to move focus and reach the key events instead.
				if (keyData.Equals(global::System.Windows.Forms.Keys.Return))
				{
					return base.ProcessDialogKey(keyData);
				}
				return false;
			}

			private global::System.Drawing.Rectangle getRectangle(Rect cursor)
			{
				return new global::System.Drawing.Rectangle(cursor.getX(), cursor.getY(), cursor.getW(), cursor.getH());
			}
		}

		/// <summary>
		/// Repeats one vertical scroll step on each timer tick; mouseMove makes a new one for each
		/// middle-button move and stopAutoScroll stops and disposes it.
		/// </summary>
		private class MyAutoScroll : Disposable
		{
			private bool disposing;

			/// <summary>
			/// Public so the owner can start and stop the timer directly.
			/// </summary>
			public readonly global::System.Windows.Forms.Timer timer;

			private readonly NativeControl parent;

			/// <summary>
			/// Passed to ext.vertScroll on every tick: 1 when the mouse is above the press point,
			/// -1 when below.
			/// </summary>
			private readonly int delta;

			private readonly Monitor sync = new Monitor();

			public MyAutoScroll(NativeControl parent, int interval, int delta)
			{
				global::System.Windows.Forms.Timer timer = new global::System.Windows.Forms.Timer();
				timer.Tick += autoScroll;
				timer.Interval = interval;
				this.timer = timer;
				this.parent = parent;
				this.delta = delta;
			}

			/// <summary>
			/// The lock only guards the disposing check; the scroll call runs outside it, so a tick
			/// that has passed the check still scrolls once.
			/// </summary>
			private void autoScroll(object sender, global::System.EventArgs e)
			{
				lock (sync)
				{
					if (disposing)
					{
						return;
					}
				}
				parent.ext.vertScroll(delta);
			}

			/// <summary>
			/// Disposes the timer only once; later calls see disposing already set and do nothing.
			/// </summary>
			public void dispose()
			{
				lock (sync)
				{
					if (!disposing)
					{
						disposing = true;
						timer.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Blinks the caret on a 500 ms timer by toggling show and repainting the caret area;
		/// PaintCaret draws it during OnPaint while show is true.
		/// </summary>
		private class MyBlinkingCursor : Disposable
		{
			private bool disposing;

			private bool show;

			/// <summary>
			/// Caret rectangle in control coordinates; Rectangle.Empty means no caret, and the
			/// timer is then stopped.
			/// </summary>
			private global::System.Drawing.Rectangle caretPos;

			private readonly global::System.Windows.Forms.Timer timer;

			private readonly NativeControl parent;

			private readonly Monitor sync = new Monitor();

			public MyBlinkingCursor(NativeControl parent)
			{
				global::System.Windows.Forms.Timer timer = new global::System.Windows.Forms.Timer();
				timer.Tick += DoBlink;
				timer.Interval = 500;
				this.timer = timer;
				this.parent = parent;
				caretPos = global::System.Drawing.Rectangle.Empty;
			}

			/// <summary>
			/// An empty rectangle stops blinking. A new, different rectangle makes the caret
			/// visible at once and starts the timer. The same rectangle again keeps the current
			/// blink phase, so repeated identical calls do not make the caret flicker.
			/// </summary>
			public void SetShape(global::System.Drawing.Rectangle r)
			{
				lock (sync)
				{
					if (!disposing)
					{
						if (r == global::System.Drawing.Rectangle.Empty)
						{
							timer.Stop();
						}
						else if (!r.Equals(caretPos))
						{
							show = true;
							timer.Start();
						}
						caretPos = r;
					}
				}
			}

			private void DoBlink(object sender, global::System.EventArgs e)
			{
				lock (sync)
				{
					if (disposing)
					{
						return;
					}
				}
				// With focus the flag flips on each tick; without focus it is forced to true, so
				// the caret stays visible and steady while another control has focus.
				bool flag = show;
				flag = (parent.control.Focused ? (!flag) : true);
				// A repaint is requested only when visibility changes, so unfocused ticks after
				// the first one cost nothing.
				if (show != flag)
				{
					show = flag;
					// The repainted area comes from the owner's cursorRect, which doPost sets to
					// the same rectangle it passes to SetShape.
					global::System.Drawing.Rectangle rectangle = new global::System.Drawing.Rectangle(parent.cursorRect.getX(), parent.cursorRect.getY(), parent.cursorRect.getW(), parent.cursorRect.getH());
					global::System.Drawing.Region invalidateRegion = new global::System.Drawing.Region(rectangle);
					parent.control.Invalidate(invalidateRegion);
					parent.control.Update();
				}
			}

			/// <summary>
			/// Called last in OnPaint, so the caret is drawn over the content. Nothing is drawn
			/// when there is no caret or it is in its hidden phase.
			/// </summary>
			public void PaintCaret(global::System.Drawing.Graphics g)
			{
				lock (sync)
				{
					if (disposing)
					{
						return;
					}
				}
				if (caretPos != global::System.Drawing.Rectangle.Empty && show)
				{
					Win32Gdi.invertOnGraphics(g, new RectInt(caretPos.X, caretPos.Y, caretPos.Width, caretPos.Height));
				}
			}

			/// <summary>
			/// Also stops further ticks, because the timer is disposed; the disposer added by the
			/// constructor calls this.
			/// </summary>
			public void dispose()
			{
				lock (sync)
				{
					if (!disposing)
					{
						disposing = true;
						timer.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Signature of invokeCreate, so that create can hand construction to UIThread.postDlg as a
		/// delegate.
		/// </summary>
		private delegate NativeControl Create(NativeControlEvent.MMIntf ext, FontMS fm, ImageSet imageSet, SimpleModel prefSizeSM, Proc focusTransferOrNull, GlobalKeys keys, int scrollIcon);

		/// <summary>
		/// Signature of doPost, for wrapping it in the DelegateWithArgs that post sends.
		/// </summary>
		private delegate void doPostDlg(NativeControlCmd cmd);

		/// <summary>
		/// Caret rectangle from the last blink command; MyBlinkingCursor.DoBlink repaints this
		/// area. It starts as a zero rectangle.
		/// </summary>
		private Rect cursorRect;

		/// <summary>
		/// Receives every translated key, mouse, scroll, focus and size event.
		/// </summary>
		private NativeControlEvent.MMIntf ext;

		private FontMS fm;

		private ImageSet imageSet;

		/// <summary>
		/// Image id passed to imageSet.getImage32x32 to draw the middle-button scroll icon.
		/// </summary>
		private readonly int scrollIcon;

		/// <summary>
		/// Run when a focus request asks this control to give up focus; if it is null, such a
		/// request does nothing.
		/// </summary>
		private Proc focusTransferOrNull;

		private MyBlinkingCursor cursor;

		private MyControl control;

		/// <summary>
		/// True while a blinking caret is set; OnPaint paints the caret only then, and mouseMove
		/// then shows an I-beam pointer.
		/// </summary>
		private bool drawCursor;

		private bool disposed;

		/// <summary>
		/// Set by a middle-button press and cleared by its release; while set, mouse moves drive
		/// auto-scroll instead of sending move gestures.
		/// </summary>
		private bool middleMouseButton;

		/// <summary>
		/// Y of the middle-button press, the reference point for scroll direction and speed.
		/// </summary>
		private int mouseYPoint;

		private MyAutoScroll autoScroll;

		private bool drawScrollIcon;

		private global::System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// Middle-button press point where the scroll icon is centred; null when no middle drag is
		/// active.
		/// </summary>
		private SSPoint pointOrNull;

		/// <summary>
		/// Handed to DelegateWithArgs by post.
		/// </summary>
		private readonly Monitor sync = new Monitor();

		/// <summary>
		/// Latest whole-control draw list; replaced by each whole-region redraw command.
		/// </summary>
		private SSDrawCmds cmds = SSDrawCmds.EMPTY;

		/// <summary>
		/// Latest rectangle draw list, painted over cmds.
		/// </summary>
		private SSDrawCmds rectCmds = SSDrawCmds.EMPTY;

		/// <summary>
		/// Keys that are passed on with Handled left false instead of being consumed; see
		/// maybeConsume.
		/// </summary>
		private GlobalKeys keys = GlobalKeys.EMPTY;

		/// <summary>
		/// Holds the caret helper so that disposing the handle from getCompHandle stops its timer.
		/// </summary>
		private MultiDisposer disposer = new MultiDisposer();

		private readonly SimpleModel prefSizeSM;

		/// <summary>
		/// Builds the instance through UIThread.postDlg with invokeCreate as the delegate and casts
		/// the returned object back to NativeControl.
		/// </summary>
		public static NativeControl create(NativeControlEvent.MMIntf ext, FontMS fm, ImageSet imageSet, SimpleModel prefSizeSM, Proc focusTransferOrNull, GlobalKeys keys, int scrollIcon)
		{
			return (NativeControl)UIThread.postDlg(new Create(invokeCreate), ext, fm, imageSet, prefSizeSM, focusTransferOrNull, keys, scrollIcon);
		}

		private static NativeControl invokeCreate(NativeControlEvent.MMIntf ext, FontMS fm, ImageSet imageSet, SimpleModel prefSizeSM, Proc focusTransferOrNull, GlobalKeys keys, int scrollIcon)
		{
			return new NativeControl(ext, fm, imageSet, prefSizeSM, focusTransferOrNull, keys, scrollIcon);
		}

		/// <summary>
		/// Passed as the close callback to the handle from getCompHandle; it only records that the
		/// control was closed.
		/// </summary>
		private void gotoClose()
		{
			disposed = true;
		}

		public global::System.Windows.Forms.Control getControl()
		{
			return control;
		}

		/// <summary>
		/// Combines the control, the preferred-size model, the disposer and the close callback into
		/// one component handle.
		/// </summary>
		public CompHandle getCompHandle()
		{
			return CompHelper.createHandleWithDisposer(control, prefSizeSM.getModel(), disposer, gotoClose);
		}

		/// <summary>
		/// Private; instances come from create. Both the control and the caret helper are made
		/// before initControl, because event handlers and OnPaint use both.
		/// </summary>
		private NativeControl(NativeControlEvent.MMIntf ext, FontMS fm, ImageSet imageSet, SimpleModel prefSizeSM, Proc focusTransferOrNull, GlobalKeys keys, int scrollIcon)
		{
			this.ext = ext;
			this.fm = fm;
			this.prefSizeSM = prefSizeSM;
			this.imageSet = imageSet;
			this.scrollIcon = scrollIcon;
			this.focusTransferOrNull = focusTransferOrNull;
			control = new MyControl(this);
			cursor = new MyBlinkingCursor(this);
			// Zero-size start value, so DoBlink has a rectangle to repaint before any blink
			// command arrives.
			cursorRect = Rect.create(0, 0, 0, 0);
			this.keys = keys;
			disposer.add(cursor);
			initControl();
			CompHelper.initControl(control);
		}

		private void initControl()
		{
			// The preferred-size model must currently hold a Dim; the cast throws otherwise. Its
			// width and height become the control's starting size.
			Dim dim = (Dim)prefSizeSM.get();
			control.Size = new global::System.Drawing.Size(dim.getW(), dim.getH());
			control.KeyDown += keyDown;
			control.KeyPress += keyPress;
			control.KeyUp += keyUp;
			control.MouseDown += mouseDown;
			control.MouseEnter += mouseEnter;
			control.MouseLeave += mouseLeave;
			control.MouseMove += mouseMove;
			control.MouseUp += mouseUp;
			control.Click += mouseClick;
			control.DoubleClick += doubleClick;
			control.MouseWheel += mouseWheel;
			control.GotFocus += gotFocus;
			control.LostFocus += lostFocus;
			control.Resize += resize;
		}

		/// <summary>
		/// A key that tryGetKey cannot map (Shift or Control alone) sends no event, yet
		/// maybeConsume is still asked whether to mark it handled.
		/// </summary>
		private void keyDown(object sender, global::System.Windows.Forms.KeyEventArgs ex)
		{
			Key key = tryGetKey(ex);
			if (key != null)
			{
				ext.keyEvent(KeyboardEvent.create(KeyEvent.createDown(), key));
			}
			if (maybeConsume(key))
			{
				ex.Handled = true;
			}
		}

		private void keyPress(object sender, global::System.Windows.Forms.KeyPressEventArgs ex)
		{
			char keyChar = ex.KeyChar;
			// Backspace, Return, Escape and Tab are skipped here because tryGetKey already reports
			// them from KeyDown. The modifier test reduces to: Control not held, or Alt held.
			// Characters typed with Control alone are therefore dropped, while Control with Alt
			// together, as used by some keyboard layouts for extra characters, still sends a typed
			// event.
			if (keyChar.ToString() != "\b" && keyChar.ToString() != "\r" && keyChar.ToString() != "\u001b" && keyChar.ToString() != "\t" && ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Control) != 0 && (global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Alt) != 0 || ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Control) == 0 || (global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Alt) != 0)))
			{
				Key key = Key.createOrdinary(keyChar.ToString());
				ext.keyEvent(KeyboardEvent.create(KeyEvent.createTyped(), key));
				if (maybeConsume(key))
				{
					ex.Handled = true;
				}
			}
		}

		/// <summary>
		/// Unlike keyDown, an unmapped key is neither sent nor marked handled.
		/// </summary>
		private void keyUp(object sender, global::System.Windows.Forms.KeyEventArgs ex)
		{
			Key key = tryGetKey(ex);
			if (key != null)
			{
				ext.keyEvent(KeyboardEvent.create(KeyEvent.createUp(), key));
				if (maybeConsume(key))
				{
					ex.Handled = true;
				}
			}
		}

		/// <summary>
		/// Returns false for any key equal to an entry in keys, so that key stays unhandled and
		/// continues through WinForms handling; every other key is consumed. An empty list consumes
		/// all keys.
		/// </summary>
		private bool maybeConsume(Key e)
		{
			for (int i = 0; i < keys.size(); i++)
			{
				Key key = keys.get(i);
				if (key.eq(e))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// A click also ends any middle-button scroll, and the full Refresh repaints without the
		/// scroll icon.
		/// </summary>
		private void mouseClick(object sender, global::System.EventArgs e)
		{
			MouseGesture gesture = MouseGesture.createLeftClick();
			processGesture(gesture);
			stopAutoScroll();
			pointOrNull = null;
			control.Refresh();
		}

		/// <summary>
		/// Left and right presses start drags. A middle press only records the start point; nothing
		/// scrolls until the mouse moves.
		/// </summary>
		private void mouseDown(object sender, global::System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == global::System.Windows.Forms.MouseButtons.Left)
			{
				MouseGesture gesture = MouseGesture.createDragStart(MouseButton.createLeft());
				processGesture(gesture);
			}
			else if (e.Button == global::System.Windows.Forms.MouseButtons.Right)
			{
				MouseGesture gesture2 = MouseGesture.createDragStart(MouseButton.createRight());
				processGesture(gesture2);
			}
			else if (e.Button == global::System.Windows.Forms.MouseButtons.Middle)
			{
				middleMouseButton = true;
				mouseYPoint = e.Y;
				pointOrNull = SSPoint.create(e.X, e.Y);
			}
		}

		private void mouseEnter(object sender, global::System.EventArgs e)
		{
			MouseGesture gesture = MouseGesture.createEnter();
			processGesture(gesture);
		}

		private void mouseLeave(object sender, global::System.EventArgs e)
		{
			MouseGesture gesture = MouseGesture.createLeave();
			processGesture(gesture);
		}

		/// <summary>
		/// Every release ends auto-scroll and clears the icon point, whichever button it is. Any
		/// button other than right or middle is reported as the end of a left drag.
		/// </summary>
		private void mouseUp(object sender, global::System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == global::System.Windows.Forms.MouseButtons.Right)
			{
				// The release ends the drag that the right press began, before the click opens a menu.
				processGesture(MouseGesture.createDragEnd(MouseButton.createRight()));
				MouseGesture gesture = MouseGesture.createRightClick();
				processGesture(gesture);
			}
			else if (e.Button == global::System.Windows.Forms.MouseButtons.Middle)
			{
				middleMouseButton = false;
			}
			else
			{
				MouseGesture gesture2 = MouseGesture.createDragEnd(MouseButton.createLeft());
				processGesture(gesture2);
			}
			stopAutoScroll();
			pointOrNull = null;
			control.Refresh();
		}

		/// <summary>
		/// While the middle button is held, each move replaces the auto-scroll timer. Its speed
		/// follows the distance from the press point: a 20-pixel move up gives num 20, a 5 ms
		/// interval and delta 1; a 50-pixel move down gives num -50, a 2 ms interval and delta -1.
		/// </summary>
		private void mouseMove(object sender, global::System.Windows.Forms.MouseEventArgs e)
		{
			if (middleMouseButton)
			{
				int num = mouseYPoint - e.Y;
				if (num < 0)
				{
					control.Cursor = global::System.Windows.Forms.Cursors.PanSouth;
				}
				else
				{
					control.Cursor = global::System.Windows.Forms.Cursors.PanNorth;
				}
				// Stops the previous timer before a new one is made, so only one auto-scroll runs
				// at a time.
				stopAutoScroll();
				// A move back to the press height leaves scrolling stopped and makes no new timer.
				if (num != 0)
				{
					int interval = 100 / global::System.Math.Abs(num);
					int delta = -1;
					if (num > 0)
					{
						delta = 1;
					}
					// Distances over 100 pixels give interval 0 from integer division; it is
					// raised to 1, the smallest value the timer accepts.
					if (interval == 0)
					{
						interval = 1;
					}
					autoScroll = new MyAutoScroll(this, interval, delta);
					autoScroll.timer.Start();
					drawScrollIcon = true;
					control.Refresh();
				}
			}
			else
			{
				// Outside middle-button scrolling the pointer shows an I-beam while a caret is
				// set, and every move is sent as a gesture.
				if (drawCursor)
				{
					control.Cursor = global::System.Windows.Forms.Cursors.IBeam;
				}
				else
				{
					control.Cursor = global::System.Windows.Forms.Cursors.Default;
				}
				MouseGesture gesture = MouseGesture.createMove();
				processGesture(gesture);
			}
		}

		private void doubleClick(object sender, global::System.EventArgs e)
		{
			MouseGesture gesture = MouseGesture.createDoubleClick();
			processGesture(gesture);
		}

		/// <summary>
		/// Reads modifier state and the mouse position live at the time of the call rather than
		/// from event arguments, so drag ends sent from doPost and Click events, which have no
		/// position, still get coordinates.
		/// </summary>
		private void processGesture(MouseGesture gesture)
		{
			bool isAltDown = false;
			bool isCtrlDown = false;
			bool isShiftDown = false;
			if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Alt) != 0)
			{
				isAltDown = true;
			}
			if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Shift) != 0)
			{
				isShiftDown = true;
			}
			if ((global::System.Windows.Forms.Control.ModifierKeys & global::System.Windows.Forms.Keys.Control) != 0)
			{
				isCtrlDown = true;
			}
			global::System.Drawing.Point point;
			// Converts the control's location to screen coordinates through its parent, so the
			// control needs a parent when any mouse event arrives.
			point = control.Parent.PointToScreen(control.Location);
			global::System.Drawing.Point mousePosition = global::System.Windows.Forms.Control.MousePosition;
			int x = mousePosition.X - point.X;
			int y = global::System.Windows.Forms.Control.MousePosition.Y - point.Y;
			// Positions left of or above the control are dropped; there is no check against its
			// right or bottom edge.
			if (x > -1 && y > -1)
			{
				ext.mouseEvent(MouseEvent.create(isAltDown, isCtrlDown, isShiftDown, gesture, SSPoint.create(x, y)));
			}
		}

		/// <summary>
		/// Passes the raw wheel delta, usually a multiple of 120 per notch, to the same vertScroll
		/// that auto-scroll calls with 1 or -1.
		/// </summary>
		private void mouseWheel(object sender, global::System.Windows.Forms.MouseEventArgs e)
		{
			int delta = e.Delta;
			ext.vertScroll(delta);
		}

		private void gotFocus(object sender, global::System.EventArgs e)
		{
			ext.hasFocus(true);
		}

		private void lostFocus(object sender, global::System.EventArgs e)
		{
			ext.hasFocus(false);
		}

		/// <summary>
		/// Reports the new size of the control that raised the event after each resize, including
		/// resizes made by SetBounds in doPost.
		/// </summary>
		private void resize(object sender, global::System.EventArgs e)
		{
			global::System.Windows.Forms.Control control = (global::System.Windows.Forms.Control)sender;
			ext.sizeChanged(Size.create(control.Size.Width, control.Size.Height));
		}

		/// <summary>
		/// Maps named keys to special keys that carry the Alt, Ctrl and Shift state. Numeric keypad
		/// plus and minus become plain "+" and "-" with no modifiers. Any other key except Shift
		/// and Control is turned into the character with its key code. With Alt or Ctrl it becomes
		/// a special ordinary key; otherwise it is a plain key, uppercase with Shift and lowercase
		/// without: the A key gives "a", Shift+A gives "A", and Ctrl+A gives a special key holding
		/// "A".
		/// </summary>
		private Key tryGetKey(global::System.Windows.Forms.KeyEventArgs ex)
		{
			bool altDown = ex.Alt;
			bool ctrlDown = ex.Control;
			bool shiftDown = ex.Shift;
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Return))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createEnter()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Escape))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createEscape()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Insert))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createInsert()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Delete))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createDelete()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Back))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createBackspace()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Tab))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createTab()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Home))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createHome()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.End))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createEnd()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Prior))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createPageUp()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Next))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createPageDown()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Left))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createLeft()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Right))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createRight()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Up))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createUp()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Down))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createDown()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Space))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createSpacebar()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F1))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF1()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F2))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF2()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F3))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF3()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F4))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF4()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F5))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF5()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F6))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF6()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F7))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF7()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F8))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF8()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F9))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF9()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F10))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF10()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F11))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF11()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.F12))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createF12()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Apps))
			{
				return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createContextMenu()));
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Add))
			{
				return Key.createOrdinary("+");
			}
			if (ex.KeyCode.Equals(global::System.Windows.Forms.Keys.Subtract))
			{
				return Key.createOrdinary("-");
			}
			// Shift and Control pressed alone are the only keys that return null.
			if (!ex.KeyCode.Equals(global::System.Windows.Forms.Keys.ShiftKey) && !ex.KeyCode.Equals(global::System.Windows.Forms.Keys.ControlKey))
			{
				char c = (char)ex.KeyCode;
				string str = "";
				str += c;
				if (altDown || ctrlDown)
				{
					return Key.createSpecial(ELSpecialKey.create(altDown, ctrlDown, shiftDown, SpecialKey.createOrdinary(c.ToString())));
				}
				if (shiftDown)
				{
					return Key.createOrdinary(str);
				}
				return Key.createOrdinary(str.ToLower());
			}
			return null;
		}

		/// <summary>
		/// Runs doPost through WinFormsHelper.invokeInsideWinForms for this control, with cmd as
		/// its one argument, so all command handling happens on the control's WinForms side.
		/// </summary>
		public void post(NativeControlCmd cmd)
		{
			global::System.Delegate obj = new doPostDlg(doPost);
			Monitor monitor = sync;
			WinFormsHelper.invokeInsideWinForms(control, new DelegateWithArgs(obj, monitor, new object[] { cmd }));
		}

		/// <summary>
		/// Carries out one command. Redraw, focus, enable, drag, caret, bounds and tooltip commands
		/// each have a branch; any other command, and any unknown focus, transfer or caret variant,
		/// throws Err.errM.
		/// </summary>
		private void doPost(NativeControlCmd cmd)
		{
			if (cmd.isRedraw())
			{
				Drawing drawing = cmd.asRedraw();
				DrawRegion region = drawing.getRegion();
				// A whole-region redraw replaces the base list and repaints everything. A
				// rectangle redraw replaces only the overlay list and repaints just that area at
				// once through Invalidate and Update.
				if (region.isWhole())
				{
					cmds = drawing.getCmds();
					control.Refresh();
				}
				else if (region.isRect())
				{
					rectCmds = drawing.getCmds();
					Rect rect = region.asRect();
					global::System.Drawing.Rectangle rectangle = new global::System.Drawing.Rectangle(rect.getX(), rect.getY(), rect.getW(), rect.getH());
					global::System.Drawing.Region invalidateRegion = new global::System.Drawing.Region(rectangle);
					control.Invalidate(invalidateRegion);
					control.Update();
				}
			}
			else if (cmd.isSetFocus())
			{
				ChangeFocus changeFocus = cmd.asSetFocus();
				if (changeFocus.isRequest())
				{
					// A request for true focuses this control; a request for false passes focus on
					// through focusTransferOrNull, if one was given.
					if (changeFocus.asRequest())
					{
						control.Focus();
					}
					else if (focusTransferOrNull != null)
					{
						focusTransferOrNull.run();
					}
				}
				else
				{
					if (!changeFocus.isTransfer())
					{
						throw Err.errM(changeFocus);
					}
					Transfer transfer = changeFocus.asTransfer();
					if (transfer.isForward())
					{
						// Moves to the next or previous tab stop within the top-level control,
						// searching nested children and wrapping at the end; nothing happens when
						// the control is not on a form.
						if (control.TopLevelControl != null)
						{
							control.TopLevelControl.SelectNextControl(control, true, true, true, true);
						}
					}
					else if (transfer.isBackward())
					{
						if (control.TopLevelControl != null)
						{
							control.TopLevelControl.SelectNextControl(control, false, true, true, true);
						}
					}
					else
					{
						throw Err.errM(transfer);
					}
				}
			}
			else if (cmd.isSetEnabled())
			{
				control.Enabled = cmd.asSetEnabled();
			}
			else if (cmd.isStartDrag())
			{
				if (cmd.asStartDrag())
				{
					global::System.Windows.Forms.DataObject dataObject = new global::System.Windows.Forms.DataObject();
					dataObject.SetData(ImmOption.createNone());
					// DoDragDrop returns only after the drag has finished, so the drag end below
					// is sent once the drop is over.
					control.DoDragDrop(dataObject, global::System.Windows.Forms.DragDropEffects.Copy);
					// The drag's own loop takes the button's release, so the control is told here that it ended.
					processGesture(MouseGesture.createDragEnd(MouseButton.createLeft()));
				}
			}
			else if (cmd.isSetBlinkingCursor())
			{
				BlinkingCursor blinkingCursor = cmd.asSetBlinkingCursor();
				// The mouse pointer shape is set first, then the caret itself.
				setCursor(blinkingCursor);
				if (blinkingCursor.isBlink())
				{
					// cursorRect is set before SetShape starts the timer, because DoBlink repaints
					// the area stored there.
					cursorRect = blinkingCursor.asBlink();
					global::System.Drawing.Rectangle rectangle2 = new global::System.Drawing.Rectangle(cursorRect.getX(), cursorRect.getY(), cursorRect.getW(), cursorRect.getH());
					global::System.Drawing.Region invalidateRegion2 = new global::System.Drawing.Region(rectangle2);
					control.Invalidate(invalidateRegion2);
					drawCursor = true;
					cursor.SetShape(new global::System.Drawing.Rectangle(new global::System.Drawing.Point(cursorRect.getX(), cursorRect.getY()), new global::System.Drawing.Size(cursorRect.getW(), cursorRect.getH())));
					control.Update();
				}
				else if (blinkingCursor.isNone())
				{
					// Clearing the caret stops the blink timer, and the full Refresh removes any
					// caret still on screen.
					drawCursor = false;
					cursor.SetShape(global::System.Drawing.Rectangle.Empty);
					control.Refresh();
				}
				else
				{
					throw Err.errM(blinkingCursor);
				}
			}
			else if (cmd.isSetBounds())
			{
				Bounds bounds = cmd.asSetBounds();
				global::System.Drawing.Point point = new global::System.Drawing.Point(bounds.getLocation().getX(), bounds.getLocation().getY());
				global::System.Drawing.Size size = new global::System.Drawing.Size(bounds.getSize().getW(), bounds.getSize().getH());
				control.SetBounds(point.X, point.Y, size.Width, size.Height);
			}
			else if (cmd.isSetToolTip())
			{
				// One ToolTip is created on the first tooltip command, using the control's
				// container, and reused for later ones.
				if (toolTip == null)
				{
					toolTip = new global::System.Windows.Forms.ToolTip((global::System.ComponentModel.IContainer)control.Container);
				}
				toolTip.SetToolTip(control, cmd.asSetToolTip());
				toolTip.Active = true;
			}
			else
			{
				throw Err.errM(cmd);
			}
		}

		/// <summary>
		/// Shows an I-beam pointer while a caret blinks and the default arrow when there is none;
		/// any other caret variant throws.
		/// </summary>
		private void setCursor(BlinkingCursor cursor)
		{
			if (cursor.isBlink())
			{
				control.Cursor = global::System.Windows.Forms.Cursors.IBeam;
			}
			else if (cursor.isNone())
			{
				control.Cursor = global::System.Windows.Forms.Cursors.Default;
			}
			else
			{
				throw Err.errM(cursor);
			}
		}

		private void stopAutoScroll()
		{
			// Stopping auto-scroll also turns off drawing of the scroll icon.
			drawScrollIcon = false;
			if (autoScroll != null)
			{
				// Stops and disposes the current auto-scroll. The field keeps the disposed object
				// until mouseMove replaces it, so stopping again is harmless because dispose runs
				// its body once.
				autoScroll.timer.Stop();
				autoScroll.dispose();
			}
		}
	}
}
