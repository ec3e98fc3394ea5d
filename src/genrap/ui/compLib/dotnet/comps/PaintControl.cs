/*
 * Hosts a caller-supplied PaintHandler on a bare double-buffered WinForms control built on the UI
 * thread through create. Each Paint event passes the graphics, the current size and the background
 * color to the handler. needPaint forces a repaint, and getNativeComp exposes the control for
 * embedding.
 */
using genrap.ui.framework;
using genrap.ui.compLib.dotnet.helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Common paint control .NET implementation.
/// </summary>
namespace genrap.ui.compLib.dotnet.comps
{
	public class PaintControl
	{
		private delegate PaintControl Create(PaintHandler ph);

		private readonly MyControl comp;
		private readonly PaintHandler ph;

		public delegate void PaintHandler(Graphics g, Size s, Color bg);

		public static PaintControl create(PaintHandler ph)
		{
			Delegate del = new Create (invokeCreate);
			return (PaintControl) UIThread.postDlg (del, ph);
		}

		private static PaintControl invokeCreate(PaintHandler ph)
		{
			return new PaintControl (ph);
		}

		private PaintControl(PaintHandler ph)
		{
			this.ph = ph;
			this.comp = new MyControl();
			this.comp.Paint += this.doPaint;
		}

		public Control getNativeComp()
		{
			return this.comp;
		}

		private void doPaint(object sender, PaintEventArgs e)
		{
			this.ph.Invoke (e.Graphics, this.comp.Size, this.comp.BackColor);
		}

		/// <summary>
		/// Update right after Invalidate repaints immediately instead of waiting for the next paint
		/// message.
		/// </summary>
		public void needPaint()
		{
			this.comp.Invalidate ();
			this.comp.Update ();
		}

		/// <summary>
		/// Native winforms form control.
		/// </summary>
		private class MyControl : Control
		{
			public MyControl ()
			{
                // Kept out of keyboard tab navigation.
                TabStop = false;

				//the control paints itself
				SetStyle (ControlStyles.UserPaint, true);
				//enable double buffering of graphics
				SetStyle (ControlStyles.DoubleBuffer, true);
				//enable double buffering of all paint ops
				SetStyle (ControlStyles.AllPaintingInWmPaint, true);

                CompHelper.initControl (this);
			}
		}
	}
}
