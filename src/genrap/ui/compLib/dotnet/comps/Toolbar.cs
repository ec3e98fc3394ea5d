/*
 * Builds a toolbar as a plain container control (dock) that places added components left to right
 * in one row and grows to fit them. The layout state is kept in lastX (the next free x) and maxY
 * (the tallest item so far). Both add and addSpace read and update that state, so each item lands
 * after the one added before it. Callers get a ToolbarHandle whose methods marshal each call onto
 * dock through WinFormsHelper, passing one shared sync object. Its getHandle wraps dock together
 * with the disposer that has collected the disposer of every added component.
 */
using System;
using genrap.ui.compLib.dotnet.helpers;
using System.Drawing;
using System.Windows.Forms;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.models;
using ocean.common;
using Image = System.Drawing.Image;


namespace genrap.ui.compLib.dotnet.comps
{
	public class Toolbar
	{
		public static genrap.ui.compLib.@base.ToolbarHandle create(Image spaceImage)
		{
			Create createDlg = new Create(invokeCreate);
			return (genrap.ui.compLib.@base.ToolbarHandle) UIThread.postDlg(createDlg, spaceImage);
		}
		
		private static genrap.ui.compLib.@base.ToolbarHandle invokeCreate(Image spaceImage)
		{
			return new Toolbar(spaceImage).createHandle();
		}

		private class MyToolbarHandle : genrap.ui.compLib.@base.ToolbarHandle
		{
			private readonly Toolbar parent;
			/// <summary>
			/// This single lock object is passed with every call that this handle marshals onto the
			/// dock.
			/// </summary>
			private readonly Monitor sync = new Monitor();

			public MyToolbarHandle(Toolbar parent)
			{
				this.parent = parent;
			}

			public genrap.ui.framework.CompHandle getHandle()
			{
				System.Delegate invoker = new GetHandleDlg(parent.getHandle);
				ResultProc invokeDlg = new ResultDelegateWithArgs(invoker, sync, new Object[] {});
				return (CompHandle) WinFormsHelper.invokeInsideWinFormsR(parent.dock, invokeDlg);
			}

			public void add(genrap.ui.framework.CompHandle handle)
			{
				System.Delegate invoker = new AddDlg(parent.add);
				Proc invokeDlg = new DelegateWithArgs(invoker, sync, new Object[] {handle});
				WinFormsHelper.invokeInsideWinForms(parent.dock, invokeDlg);
			}

			public void addSeparator()
			{
				System.Delegate invoker = new AddSpaceDlg(parent.addSpace);
				Proc invokeDlg = new DelegateWithArgs(invoker, sync, new Object[] {});
				WinFormsHelper.invokeInsideWinForms(parent.dock, invokeDlg);
			}

			#region Delegates
			delegate void AddDlg(CompHandle handle);

			delegate void AddSpaceDlg();

			delegate CompHandle GetHandleDlg();
			#endregion
		}
		
		private const int hspace = 5;
		private const int vspace = 2;
		private const int handleW = 3;
		private const int spaceW = 2;
		
		private readonly Control dock;
		private readonly Image spaceImage;
		private readonly MultiDisposer disposer;
		private int lastX;
		private int maxY;
		
		delegate genrap.ui.compLib.@base.ToolbarHandle Create(Image spaceImage);
		
		private Toolbar(Image spaceImage)
		{
			this.spaceImage = spaceImage;
			disposer = new MultiDisposer();
			dock = new Control();
			dock.TabStop = false;
			CompHelper.initControl(dock);
		}
		
		private genrap.ui.compLib.@base.ToolbarHandle createHandle()
		{
			return new MyToolbarHandle(this);
		}
		
		private void add(CompHandle handle)
		{
			// The added component's disposer is collected into disposer, which getHandle later
			// passes into the toolbar's own handle.
			disposer.add(FrameworkGetter.getCompHandleDisp(handle));
			Dim preffered = (Dim) handle.getComp().getPreferredSizeModel().get();
			int w = preffered.getW();
			int handleSpace = 0;
			// A non-square item gets a 3-pixel gap. Only the first item shifts right by it; for
			// later items the gap only widens the dock. Example: a first item of 60x21 starts at x
			// 3, lastX becomes 63, and the dock becomes 66 wide and 21 + 4 + 1 = 26 high.
			if (w != preffered.getH())
			{
				handleSpace = handleW;
				if (maxY == 0)
				{
					lastX += handleSpace;
				}
			}
			// Each item is placed vspace (2) pixels below the top of the dock, at its preferred
			// size.
			Rect b = Rect.create(lastX, vspace, w, preffered.getH());
			handle.getComp().setBounds(b);
			lastX += w;
			maxY = System.Math.Max(maxY, preffered.getH());
			Control nativeComp = FrameworkGetter.getNativeComp(handle.getComp());
			if (!nativeComp.IsHandleCreated)
			{
				// A control without a native handle is only logged; it is still added to the dock.
				Err.info("control " + nativeComp + " doesn't have control created");
			}
			dock.Controls.Add(nativeComp);
			dock.Size = new Size(lastX + handleSpace, maxY + 2 * vspace + 1);
		}
		
		private void  addSpace()
		{
			PaintControl c = createSpaceControl();
			Control nativeComp = c.getNativeComp();
			nativeComp.Enabled = false;
			// The separator is a disabled 2x20 painted control placed 2 pixels past lastX, and
			// lastX then advances by 5. Example: with lastX at 21, the separator sits at x 23 and
			// lastX moves to 26. The dock width is then reset to lastX, with no handle gap added.
			nativeComp.Location = new Point(lastX + spaceW, 2 * vspace);
			nativeComp.Size = new Size(spaceW, 20);
			dock.Controls.Add(nativeComp);
			lastX += hspace;
			dock.Size = new Size(lastX, maxY + 2 * vspace + 1);
		}
		
		private PaintControl createSpaceControl()
		{
			return PaintControl.create(new PaintControl.PaintHandler(paintSpaceImage));
		}
		
		private void paintSpaceImage(Graphics g, Size s, Color bg)
		{
			g.Clear(bg);
			g.DrawImageUnscaled(spaceImage, 0, 0);
		}
		
		private CompHandle getHandle()
		{
			Model constPrefModel = CompHelper.getConstPreferredSizeModel(dock);
			return CompHelper.createHandleWithDisposer(dock, constPrefModel, disposer, new CompHelper.GotoClose(this.gotoClose));
		}

		private void gotoClose()
		{
		}
	}
}
