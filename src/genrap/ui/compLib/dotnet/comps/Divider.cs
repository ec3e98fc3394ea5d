/*
 * A panel that draws a text label followed by a horizontal line out to its right edge. It reports
 * its preferred size, the measured text width plus 4 by the font height, through a model that is
 * recomputed whenever the text model changes. The panel is built on the UI thread and is reached
 * only through a CompHandle, whose disposer removes the text listener.
 */
namespace genrap.ui.compLib.dotnet.comps
{
	using genrap.ui.compLib.dotnet.helpers;
	using genrap.ui.compLib.types;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using ocean.common;
	using ocean.delegates;
	using ocean.models;
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Color = System.Drawing.Color;
	using Panel = System.Windows.Forms.Panel;
	


	public class Divider : Panel
	{
		/// <summary>
		/// Set by gotoClose, so text changes that arrive during closing no longer measure the
		/// control.
		/// </summary>
		private bool disposing;
		
		private readonly Model text;
		
		private readonly SimpleModel prefSizeSM;
		
		private readonly MultiDisposer disposer;
		
		private delegate CompHandle Create(Model text);
		
		public static CompHandle create(Model text)
		{
			return (CompHandle) UIThread.postDlg(new Create(Divider.invokeCreate), text);
		}
		
		private static CompHandle invokeCreate(Model text)
		{
			return new Divider(text).getHandle();
		}
		
		private Divider(Model text)
			: base()
		{
			this.text = text;
			this.prefSizeSM = new SimpleModel(Dim.create(this.getWidth(), this.Font.Height));
			this.disposer = new MultiDisposer();
			// The handler runs once now and is then subscribed through WinFormsHelper; the
			// subscription is kept in the disposer, so it is released along with the handle.
			Proc textChangedProc = new ProcDelegate(new ProcHandler(doTextChanged));
			textChangedProc.run();
			disposer.add(text.addListener(WinFormsHelper.createWinFormsProc(this, textChangedProc)));
		}
		
		private void doTextChanged()
		{
			if (this.disposing)
			{
				return;
			}
			this.prefSizeSM.set(Dim.create(this.getWidth(), this.Font.Height));
		}
		
		private int getWidth()
		{
			Graphics graphics = CreateGraphics();
			SizeF sizef = graphics.MeasureString((String)text.get(), this.Font);
			graphics.Dispose();
			return (int)sizef.Width + 4;
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			
			String text = (String)this.text.get();
			
			SizeF size = e.Graphics.MeasureString(text, this.Font);
			
			// Half the text height, such as 7 for 14-pixel text. The text is drawn at the top (y =
			// 0), and the line runs at this middle height from the end of the text to the panel
			// width, in a darker shade of the back color.
			int height = (int)size.Height / 2;
			
			int line1X1 = 0;
			int line1Y1 = height;
			int line1X2 = this.Width - line1X1;
			
			using (Brush brush = new SolidBrush(Color.Black))
			{
				e.Graphics.DrawString(text, this.Font, brush, (float) line1X1, (float)(line1Y1 - height));
			}
			
			Color dark = ControlPaint.Dark(this.BackColor);
			using (Pen pen = new Pen(dark))
			{
				e.Graphics.DrawLine(pen, line1X1 + (int)size.Width, line1Y1, line1X2, line1Y1);
			}
		}
		
		private void gotoClose()
		{
			disposing = true;
		}
		
		private CompHandle getHandle()
		{
			return CompHelper.createHandleWithDisposer(this, this.prefSizeSM.getModel(), this.disposer, new CompHelper.GotoClose(this.gotoClose));
		}
	}
}
