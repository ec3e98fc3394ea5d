/*
 * Implements a hand-drawn toolbar button on a MyButtonControl that runs an Action when clicked or
 * when a key is pressed. It mirrors the action's label, enabled and selected models. Mouse events
 * are always wired. Focus and key events are wired only when no outside focus model is given; with
 * such a model, focus is read from it and the button is not a tab stop. Input handlers only update
 * state flags and repaint, and doPaint then picks a look from those flags. Listeners on the models
 * go into one disposer inside the returned CompHandle, and gotoClose sets disposing so that later
 * model callbacks are ignored.
 */
using System;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.dotnet.resources;
using System.Drawing;
using System.Windows.Forms;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.models;
using ocean.common;
using ocean.delegates;
using Image = System.Drawing.Image;


namespace genrap.ui.compLib.dotnet.comps
{
	public class ToolbarButton
	{
		/// <summary>
		/// This overload passes null as the outside focus model, so the button tracks its own focus
		/// and keys.
		/// </summary>
		public static CompHandle create(bool displayLabel, Image image, genrap.ui.compLib.@base.Action action, Proc focusTransfer)
		{
			Create createD = new Create(invokeCreate);
			return (CompHandle) UIThread.postDlg(createD, displayLabel, image, action, focusTransfer, null);
		}

		public static CompHandle create(bool displayLabel, Image image, genrap.ui.compLib.@base.Action action, Proc focusTransfer, Model outsideFocus)
		{
			Create createD = new Create(invokeCreate);
			return (CompHandle) UIThread.postDlg(createD, displayLabel, image, action, focusTransfer, outsideFocus);
		}

		private static CompHandle invokeCreate(bool displayLabel, Image image, genrap.ui.compLib.@base.Action action, Proc focusTransfer, Model outsideFocusOrNull)
		{
			return new ToolbarButton(displayLabel, image, action, focusTransfer, outsideFocusOrNull).getHandle();
		}
		
		/// <summary>
		/// ButtonWidth is the height of every button and the width of one without a label; a
		/// displayed label adds its measured width plus 5.
		/// </summary>
		public const int ButtonWidth = 21;
		private readonly Monitor sync = new Monitor();
		
		/// <summary>
		/// This flag is set by gotoClose and makes doLabelChanged and doSelectedChanged return
		/// without touching comp.
		/// </summary>
		private bool disposing;
		private ToolTip tip = new ToolTip();
		private readonly Image image;
		private readonly genrap.ui.compLib.@base.Action action;
		private readonly Control comp;
		private readonly Proc focusTransfer;
		private readonly MultiDisposer disposer;
		private readonly bool displayLabel;
		/// <summary>
		/// The value starts false and stays false for actions that have no selected model.
		/// </summary>
		private BoolOption selected = BoolOption.createFalse();
		private bool mouseDown;
		private bool mouseEnter;
		private bool isFocused;
		/// <summary>
		/// KeyDown sets this flag on Return, Space or Escape, so that doKeyUp acts only on a key
		/// press this control saw begin.
		/// </summary>
		private bool actionKeyDown;
		/// <summary>
		/// When this model is non-null, its Boolean value replaces isFocused in hasFocus, and the
		/// key and focus handlers are never attached.
		/// </summary>
		private Model outsideFocusOrNull;
		
		private delegate CompHandle Create(bool displayLabel, Image image, genrap.ui.compLib.@base.Action action, Proc focusTransfer, Model outsideFocusOrNull);
		
		private ToolbarButton(bool displayLabel, Image image, genrap.ui.compLib.@base.Action action, Proc focusTransfer, Model outsideFocusOrNull)
		{
			this.image = image;
			this.action = action;
			this.displayLabel = displayLabel;
			this.focusTransfer = focusTransfer;
			this.outsideFocusOrNull = outsideFocusOrNull;
			comp = MyButtonControl.create();
			comp.Paint += new PaintEventHandler(doPaint);
			if (this.outsideFocusOrNull == null)
			{
				comp.TabStop = true;
				comp.GotFocus += new System.EventHandler(doFocusGain);
				comp.LostFocus += new System.EventHandler(doFocusLost);
				comp.KeyDown += new System.Windows.Forms.KeyEventHandler(doKeyDown);
				comp.KeyUp += new System.Windows.Forms.KeyEventHandler(doKeyUp);
			}
			else
			{
				comp.TabStop = false;
			}
			comp.MouseDown += new System.Windows.Forms.MouseEventHandler(doMouseDown);
			comp.MouseUp += new System.Windows.Forms.MouseEventHandler(doMouseUp);
			comp.MouseEnter += new System.EventHandler(doMouseEnter);
			comp.MouseLeave += new System.EventHandler(doMouseLeave);
			int w = 0;
			if (displayLabel)
			{
				// Example: a label measuring 40 pixels gives a control of 21 + 45 = 66 by 21.
				w = getLabelWidth(comp, (String) action.label.get()) + 5;
			}
			comp.Size = new Size(ButtonWidth + w, ButtonWidth);
			disposer = new MultiDisposer();
			disposer.add(CompHelper.addEnableListener(comp, action.enabled));
			if (this.action.selectedOrNull != null)
			{
				// Each model callback is wrapped with comp by WinFormsHelper.createWinFormsProc
				// before it is registered, and the listener's disposer is collected.
				Proc doSelChanged = new ProcDelegate(new ProcHandler(this.doSelectedChanged));
				selected = (BoolOption) this.action.selectedOrNull.get();
				disposer.add(this.action.selectedOrNull.addListener(WinFormsHelper.createWinFormsProc(comp, doSelChanged)));
			}
			Proc doLabel = new ProcDelegate(new ProcHandler(this.doLabelChanged));
			// The label handler runs once at once, so the tooltip and painting match the current
			// label before any change arrives.
			doLabel.run();
			disposer.add(action.label.addListener(WinFormsHelper.createWinFormsProc(comp, doLabel)));
		}
		
		private CompHandle getHandle()
		{
			Monitor tempSync;
			CompHandle result;
			// The handle is created while the lock on sync is held, and the lock is released in
			// finally even if creation throws.
			System.Threading.Monitor.Enter((tempSync = sync));
			try
			{
				Model pref = CompHelper.getConstPreferredSizeModel(comp);
				result = CompHelper.createHandleWithDisposer(comp, pref, disposer, new CompHelper.GotoClose(gotoClose));
			}
			finally
			{
				System.Threading.Monitor.Exit(tempSync);
			}
			return result;
		}
		
		private void gotoClose()
		{
			disposing = true;
		}
		
		private void doLabelChanged()
		{
			if (disposing)
			{
				return ;
			}
			updateTooltip();
			comp.Invalidate();
			comp.Update();
		}
		
		private void doFocusGain(object o, System.EventArgs e)
		{
			isFocused = true;
			comp.Invalidate();
			comp.Update();
		}
		
		private void doFocusLost(object o, System.EventArgs e)
		{
			isFocused = false;
			comp.Invalidate();
			comp.Update();
		}
		
		private void doKeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The key event is marked handled so that other handlers treat these keys as consumed.
			if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Space || e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				actionKeyDown = true;
				e.Handled = true;
			}
		}
		
		private void  doKeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (!actionKeyDown)
			{
				return ;
			}
			actionKeyDown = false;
			e.Handled = true;
			// Return and Space fire the action, while Escape only gives focus away. In every case
			// focusTransfer runs afterwards and the button repaints.
			if (e.KeyCode == System.Windows.Forms.Keys.Return || e.KeyCode == System.Windows.Forms.Keys.Space)
			{
				action.run();
			}
			else
			{
				System.Diagnostics.Debug.Assert(e.KeyCode == System.Windows.Forms.Keys.Escape);
			}
			focusTransfer.run();
			comp.Invalidate();
			comp.Update();
		}
		
		private void doSelectedChanged()
		{
			if (disposing)
			{
				return ;
			}
			if (action.selectedOrNull == null)
			{
				return ;
			}
			selected = (BoolOption) action.selectedOrNull.get();
			comp.Invalidate();
			comp.Update();
		}
		
		private void doMouseEnter(object o, System.EventArgs e)
		{
			updateTooltip();
			mouseEnter = true;
			comp.Invalidate();
			comp.Update();
		}
		
		private void doMouseLeave(object o, System.EventArgs e)
		{
			mouseEnter = false;
			comp.Invalidate();
			comp.Update();
		}
		
		private void doMouseDown(object o, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				mouseDown = true;
				comp.Invalidate();
				comp.Update();
			}
		}
		
		private void doMouseUp(object o, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				mouseDown = false;
				System.Drawing.Size size = comp.Size;
				comp.Invalidate();
				comp.Update();
				// The action fires only if the left button is released inside the control, with x
				// and y from 0 up to the width and height inclusive. A press that is dragged off
				// and released outside is therefore cancelled. Example: on a 21-wide button, X 21
				// fires, while X 22 or -1 does not.
				if (e.X <= size.Width && e.Y <= size.Height && e.X > - 1 && e.Y > - 1)
				{
					action.run();
					focusTransfer.run();
				}
			}
		}
		
		private int getLabelWidth(Control control, String text)
		{
			Graphics graphics = control.CreateGraphics();
			int result;
			Font fn = createFont();
			try
			{
				// The measured width is truncated to whole pixels, and the font is disposed even
				// if measuring throws.
				result = (int) graphics.MeasureString(text, fn).Width;
			}
			finally
			{
				fn.Dispose();
			}
			return result;
		}
		
		private void doPaint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			System.Drawing.Size size = comp.Size;
			// States are checked in this order: disabled, left button held, hover or focus,
			// selected, normal. The first match paints and returns.
			bool isSelected = selected.isTrue();
			bool enabled = ((java.lang.Boolean) action.enabled.get()).booleanValue();
			string label = displayLabel?(String) action.label.get():null;
			
			if (!enabled)
			{
				drawNormalState(g, size, image, true, label);
				return ;
			}
			
			if (mouseDown)
			{
				Color selectedColor;
				// While the button is held, a strong tint with a flat image shows if the pointer
				// is over it or the action is selected. Otherwise a lighter tint with the shadowed
				// image marks a press that was dragged outside.
				if (mouseEnter || isSelected)
				{
					selectedColor = Color.FromArgb(90, SystemColors.Highlight);
					drawSelectedState(g, size, selectedColor, image, false, label);
				}
				else
				{
					selectedColor = Color.FromArgb(60, SystemColors.Highlight);
					drawSelectedState(g, size, selectedColor, image, true, label);
				}
				return ;
			}
						
			if (mouseEnter || hasFocus())
			{
				Color selectedColor;
				if (isSelected)
				{
					selectedColor = Color.FromArgb(90, SystemColors.Highlight);
				}
				else
				{
					selectedColor = Color.FromArgb(60, SystemColors.Highlight);
				}
				// On hover or focus, the tint alpha is 90 when selected and 60 otherwise. The
				// shadowed image is used unless the action is selected and the button is
				// unfocused.
				drawSelectedState(g, size, selectedColor, image, !isSelected || hasFocus(), label);
				return ;
			}
			
			if (isSelected)
			{
				// When selected but idle, the button gets a faint tint with alpha 25 and a flat
				// image.
				Color selectedColor = Color.FromArgb(25, SystemColors.Highlight);
				drawSelectedState(g, size, selectedColor, image, false, label);
				return ;
			}
			
			drawNormalState(g, size, image, false, label);
		}
		
		private bool hasFocus()
		{
			Model m = outsideFocusOrNull;
			if (m == null)
			{
				return isFocused;
			}
			return ((java.lang.Boolean) m.get()).booleanValue();
		}
		
		private void updateTooltip()
		{
			// On the Win32Windows platform (the Windows 9x family), tooltips are never set.
			if (System.Environment.OSVersion.Platform == System.PlatformID.Win32Windows)
			{
				return ;
			}
			bool enabled = ((java.lang.Boolean) action.enabled.get()).booleanValue();
			tip.RemoveAll();
			String text = (String) action.label.get();
			// An empty label clears the tooltip, and the tooltip is active only while the action
			// is enabled.
			if (text.Length > 0)
			{
				tip.SetToolTip(comp, text);
			}
			else
			{
				tip.SetToolTip(comp, null);
			}
			tip.Active = enabled;
		}
		
		private static void drawNormalState(Graphics g, System.Drawing.Size s, Image img, bool disImage, string label)
		{
			SizeF si = img.PhysicalDimension;
			int xd = 0;
			if (label == null)
			{
				// The image is centred horizontally only when there is no label; with a label it
				// starts at x 0 so the text fits to its right. Example: a 16-pixel image on a
				// 21-pixel button gives xd = yd = 2.
				xd = (s.Width - (int) si.Width) / 2;
			}
			int yd = (s.Height - (int) si.Height) / 2;
			if (disImage)
			{
				// In the disabled look, ControlPaint greys the image against the Control system
				// colour, and drawLabel uses grey text.
				ControlPaint.DrawImageDisabled(g, img, xd, yd, SystemColors.Control);
			}
			else
			{
				g.DrawImage(img, xd, yd, img.Width, img.Height);
			}
			drawLabel(g, s, disImage, (int) si.Height, label);
		}
		
		private static void drawSelectedState(Graphics g, System.Drawing.Size s, Color selColor, Image img, bool disImage, string label)
		{
			Rectangle r = new Rectangle(new Point(), s);
			using (SolidBrush sb = new SolidBrush(selColor))
			{
				g.FillRectangle(sb, r);
			}
			using (Pen pen = new Pen(SystemColors.Highlight))
			{
				g.DrawRectangle(pen, r.Left, r.Top, r.Width - 1, r.Height - 1);
			}
			SizeF si = img.PhysicalDimension;
			int xd = 0;
			if (label == null)
			{
				xd = (s.Width - (int) si.Width) / 2;
			}
			int yd = (s.Height - (int) si.Height) / 2;
			// With disImage, the disabled rendering is drawn 1 pixel down and right, and the
			// normal image 1 pixel up and left on top of it, giving a raised shadow. Without
			// disImage, the image is drawn once at its place.
			int adj = 1;
			if (disImage)
			{
				ControlPaint.DrawImageDisabled(g, img, xd + adj, yd + adj, SystemColors.Control);
			}
			else
			{
				adj = 0;
			}
			g.DrawImage(img, xd - adj, yd - adj, img.Width, img.Height);
			// The label in the selected states is always drawn in black.
			drawLabel(g, s, false, (int) si.Height, label);
		}
		
		private static void drawLabel(Graphics g, System.Drawing.Size s, bool disImage, int imgWidth, string label)
		{
			if (label != null)
			{
				Color textColor;
				if (disImage)
				{
					textColor = Color.Gray;
				}
				else
				{
					textColor = Color.Black;
				}
				Font fn = createFont();
				int labHeight = (int) g.MeasureString(label, fn).Height;
				// The text is centred vertically using its measured height.
				int yd = (s.Height - labHeight) / 2;
				// The text starts 5 pixels after imgWidth. With 16, it starts at 21, matching
				// ButtonWidth, and the 5 extra pixels added in the constructor leave a right
				// margin.
				int xd = imgWidth + 5;
				System.Drawing.Brush textBrush = new SolidBrush(textColor);
				g.DrawString(label, fn, textBrush, xd, yd);
				fn.Dispose();
				textBrush.Dispose();
			}
		}
		
		private static Font createFont()
		{
			// A new font is created on each call, and every caller disposes it after use.
			return FontFactory.createFont(Config.TOOLBUTTON_FONT_NAME, Config.TOOLBUTTON_FONT_SIZE, System.Drawing.GraphicsUnit.Pixel);
		}
	}
}
