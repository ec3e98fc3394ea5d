/*
 * Builds a WinForms container panel that holds child components, places them with a pluggable
 * layouter, and reports its own preferred size through a model. Creation goes through
 * UIThread.postDlg, and the public add and getHandle calls go through invokeNowInsideWinForms, so
 * the list of children and the native controls are worked on inside that call. Changes to the
 * layout-constraint model, to a child's preferred size, or to the container's parent or bounds all
 * lead to invalidate. invalidate computes the preferred size inside the insets and then runs
 * doLayout. doLayout sets child bounds and tab order. Disposing the container handle sets the
 * disposing flag, after which every layout path returns without doing any work.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using ocean.delegates;
using ocean.models;
using zalvoza.ocean.util;
using genrap.ui.framework.types;
using System.Drawing;
using System.Windows.Forms;

namespace genrap.ui.framework
{

	/// <summary>
	/// Panel stanowi zgrupowanie komponentów wewnątrz ramki.
	/// </summary>
	public partial class Panel 
	{
		/// <summary>
		/// Typed delegates used to pass methods, with their arguments boxed in an Object array, to
		/// UIThread.postDlg or invokeNowInsideWinForms.
		/// </summary>
		private delegate Disposable AddCompDlg(CompHandle handle, ImmOption constrain);
		private delegate Panel CreatePanelDlg(Insets insets, Layout layouter, PanelBorder border, SysBoolean isHeader, Model layoutConstrainM);
		private delegate void DisposeDlg();
		private delegate CompHandle GetHandleDlg();
		private delegate void SetBoundsDlg(Rect rect);

		private const bool DEBUG = false;
		/// <summary>
		/// Lock taken by add and getHandle, so two callers never run their delegate dispatches at
		/// the same time.
		/// </summary>
		private readonly Monitor sync = new Monitor();

		private readonly Insets insets;
		private readonly Layout layouter;

		private readonly PanelBorder border;
		/// <summary>
		/// Children in the order they were added; layout data and layout rectangles are matched to
		/// them by index.
		/// </summary>
		private readonly System.Collections.ArrayList layoutComps;
		private readonly ContainerHandle containerH;
		/// <summary>
		/// invalidateProc runs layout at once; invalidateLaterProc posts it to the container's
		/// queue and is the listener attached to the constraint model.
		/// </summary>
		private readonly Proc invalidateProc;
		private readonly Proc invalidateLaterProc;
		private readonly ProcDispatcher queue;
		private readonly Model layoutConstrainM;
		private readonly Disposable constrainModelDisposer;

		/// <summary>
		/// Pending constraints for doLayout; a non-empty list also marks that a layout pass is
		/// already running.
		/// </summary>
		private readonly System.Collections.ArrayList layoutQueue = new System.Collections.ArrayList();
		/// <summary>
		/// Set once by gotoClose during disposal and never cleared.
		/// </summary>
		private bool disposing = false;

		/// <summary>
		/// isHeader is wrapped in a SysBoolean before it goes into the argument array, and
		/// invokeCreatePanel unwraps it on the other side.
		/// </summary>
		public static Panel createPanel(Insets insets, Layout layouter, PanelBorder border, bool isHeader, Model layoutConstrainM)
		{
			CreatePanelDlg dlg = new CreatePanelDlg(invokeCreatePanel);
			return (Panel) UIThread.postDlg(dlg, new Object[] { insets, layouter, border, toSysBoolean(isHeader), layoutConstrainM });
		}

		private static SysBoolean toSysBoolean(bool val)
		{
				if( val )
				{
					return SysBoolean.createTrue();
				}
				else
				{
					return SysBoolean.createFalse();
				}
		}

		/// <summary>
		/// Accepts only a value that reports true or false; any other SysBoolean raises Err.errM.
		/// </summary>
		private static bool getSysBooleanValue(SysBoolean val)
		{
				if (val.isTrue())
				{
					return true;
				}
				else if(val.isFalse())
				{
					return false;
				}
				else
				{
					throw Err.errM(val);
				}
		}

		private static Panel invokeCreatePanel(Insets insets, Layout layouter, PanelBorder border, SysBoolean isHeader, Model layoutConstrainM)
		{
			return new Panel(insets, layouter, border, getSysBooleanValue(isHeader), layoutConstrainM);
		}

		/// <summary>
		/// The queue is built after the container handle because it is bound to the container's
		/// native control.
		/// </summary>
		private Panel(Insets insets, Layout layouter, PanelBorder border, bool isHeader, Model layoutConstrainM)
		{
			this.insets = insets;
			this.layouter = layouter;
			this.border = border;

			this.layoutComps = new System.Collections.ArrayList();
			this.containerH = new ContainerHandle(this, this, isHeader);
			this.queue = new CachedProcQueue(new WinFormsQueue(containerH.getContianer().getNativeComp()));
			this.invalidateProc = new ProcDelegate(new ProcHandler(invalidate));
			this.invalidateLaterProc = new ProcDelegate(new ProcHandler(invalidateLater));

			this.layoutConstrainM = layoutConstrainM;
			// The disposer is kept so disposeConstrainModel can detach this listener on close.
			this.constrainModelDisposer = layoutConstrainM.addListener(invalidateLaterProc);
		}

		private void gotoClose()
		{
			disposing = true;
		}

		/// <summary>
		/// Returns the LayoutCompHandle built by addLayoutComp; disposing that handle takes the
		/// component back out.
		/// </summary>
		public virtual Disposable add(CompHandle handle, ImmOption constrain)
		{	
			lock (sync)
			{
				AddCompDlg dlg = new AddCompDlg(addLayoutComp);
				return (Disposable) invokeNowInsideWinForms(dlg, new Object[] {handle, constrain});
			}
		}

		public virtual CompHandle getHandle()
		{
			lock( sync )
			{
				GetHandleDlg dlg = new GetHandleDlg(getContainerHandle);
				return (CompHandle) invokeNowInsideWinForms(dlg, new Object[] {});
			}
		}

		/// <summary>
		/// The component joins layoutComps before invalidate runs, so the first layout pass already
		/// includes it.
		/// </summary>
		private Disposable addLayoutComp(CompHandle handle, ImmOption constrain)
		{
			LayoutCompHandle layoutCompHandle = new LayoutCompHandle(this, this, handle, constrain);
			LayoutComp layoutComp = layoutCompHandle.getLayoutComp();
			layoutComps.Add(layoutComp);
			      
			// A child whose native handle is not yet created is only logged here; it is still
			// added.
			if(!layoutComp.getNativeComp().IsHandleCreated)
			{
				Err.info("control " + layoutComp.getNativeComp() + " doesn't have control created");
			}
			      
			containerH.getContianer().addControl(layoutComp.getNativeComp());
			invalidate();
			// The WinFormsProc wrapper runs invalidate directly on the control's thread, or posts
			// it there when the size model fires from another thread.
			Disposable constrainDisposable = handle.getComp().getPreferredSizeModel().addListener(new WinFormsProc(this, containerH.getContianer(), invalidateProc));
			layoutComp.addDisposable(constrainDisposable);
			return layoutCompHandle;
		}

		private CompHandle getContainerHandle()
		{
			return containerH;
		}

		private void disposeConstrainModel()
		{
			constrainModelDisposer.dispose();
		}

		/// <summary>
		/// Called from LayoutCompHandle.invokeDispose after that component's own disposables have
		/// already been released.
		/// </summary>
		private void removeLayoutComp(LayoutComp layoutComp)
		{
			containerH.getContianer().removeControl(layoutComp.getNativeComp());
			layoutComps.Remove(layoutComp);
			invalidate();
		}

		/// <summary>
		/// Disposes every child's disposables and empties the list; the native controls were
		/// already cleared by Container.dispose.
		/// </summary>
		private void removeContainer()
		{
			System.Collections.IEnumerator enumerator = layoutComps.GetEnumerator();
			while(enumerator.MoveNext())
			{
				LayoutComp layoutComp = (LayoutComp) enumerator.Current;
				layoutComp.dispose();
			}
			layoutComps.Clear();
		}

		/// <summary>
		/// Unlike invalidate, this does no work now. It only queues invalidateProc, and only while
		/// the panel is open and has a parent.
		/// </summary>
		private void invalidateLater()
		{
			if( !disposing && containerH.getContianer().hasParent())
			{
				queue.postProc(invalidateProc);
			}
		}

		/// <summary>
		/// Does nothing until the container has a parent; doParentChanged calls it again once a
		/// parent is attached. Example: client size 200x100 with insets left 5, right 5, top 10,
		/// bottom 0 gives 190x90 for the layouter, and a 150x80 preferred size is published as
		/// 160x90.
		/// </summary>
		private void invalidate()
		{
			if( !disposing && containerH.getContianer().hasParent())
			{
				Dim containerDim = containerH.getContianer().getSize();

				Dim dim = minusInsets(containerDim);

				// The constraint model's current value is read on every pass, not cached.
				Dim prefSize = layouter.getPrefSize(getLayoutDataComp((ImmOption) layoutConstrainM.get()), dim);

				prefSize = plusInsets(prefSize);

				containerH.getContianer().setPrefSize(prefSize);
				doLayout((ImmOption) layoutConstrainM.get());
			}
		}

		/// <summary>
		/// Guards against re-entry. Setting child bounds can raise Layout events that call back
		/// into invalidate. Trace: A is added and the count becomes 1, so the loop starts. A nested
		/// call adds B, sees a count of 2 and returns. The outer loop finishes A, removes it, and
		/// then lays out B with a fresh container size.
		/// </summary>
		private void doLayout( ImmOption layoutConstrain )
		{
			if(!disposing)
			{
				layoutQueue.Add(layoutConstrain);
				if(layoutQueue.Count > 1)
				{
					return;
				}

				while(layoutQueue.Count >= 1)
				{
					ImmOption constrain = (ImmOption) layoutQueue[0];

					Dim containerDim = containerH.getContianer().getSize();

					Dim dim = minusInsets( containerDim );

					// Each pass uses the current client size minus the insets, so a resize queued
					// behind it is laid out with the new size.
					RectArray rects = layouter.layout(getLayoutDataComp(constrain), dim);
					updateCompsBounds(rects);
					updateCompsFocusOrder();

					layoutQueue.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Runs after the bounds are set because the comparer reads the native controls' new
		/// Bounds.
		/// </summary>
		private void updateCompsFocusOrder()
		{
			System.Collections.IComparer comparer = new LayoutOrderComparer(this);
			System.Array array = layoutComps.ToArray();
			System.Array.Sort(array, comparer);

			for(int i=0; i<array.Length; i++)
			{
				LayoutComp item = (LayoutComp) array.GetValue(i);
				item.getNativeComp().TabIndex = i;
			}
		}

		/// <summary>
		/// Rectangle i is applied to layoutComps[i]. This relies on getLayoutDataComp having listed
		/// the layout data in the same list order.
		/// </summary>
		private void updateCompsBounds(RectArray rects)
		{
			if( !disposing )
			{
				for(int i=0, last = rects.size(); i<last; i++)
				{
					// The layouter works in inset-free coordinates; offsetInsets moves each
					// rectangle right by the left inset and down by the top inset. For example,
					// (0,0) with insets left 5 and top 10 becomes (5,10).
					Rect rect = offsetInsets(rects.get(i));
					((LayoutComp) layoutComps[i]).setBounds(rect);
				}
			}
		}

		/// <summary>
		/// The data array is rebuilt from scratch on each call. Each entry pairs a child's current
		/// preferred size with the constraint that child was added with.
		/// </summary>
		private LayoutDataComp getLayoutDataComp(ImmOption constrain)
		{
			LayoutDataArray dataArray = new LayoutDataArray();
			for( int i = 0; i<layoutComps.Count; i++ )
			{
				LayoutComp layoutComp = (LayoutComp) layoutComps[i];
				LayoutData layoutData = layoutComp.getLayoutData();
				dataArray = dataArray.add(layoutData);
			}
			return LayoutDataComp.create(dataArray, constrain);
		}

		/// <summary>
		/// Shifts only the position; width and height are left unchanged.
		/// </summary>
		private Rect offsetInsets(Rect rect)
		{
			rect = rect.setX(rect.getX()+insets.getLeft());
			rect = rect.setY(rect.getY()+insets.getTop());
			return rect;
		}

		/// <summary>
		/// Reverses minusInsets, turning a size inside the insets into the container's outer
		/// preferred size.
		/// </summary>
		private Dim plusInsets(Dim dim)
		{
			dim = dim.setW(dim.getW()+insets.getLeft()+insets.getRight());
			dim = dim.setH(dim.getH()+insets.getTop()+insets.getBottom());
			return dim;
		}

		/// <summary>
		/// No lower bound is applied, so insets wider than the client area give a negative width or
		/// height.
		/// </summary>
		private Dim minusInsets(Dim dim)
		{
			dim = dim.setW(dim.getW()-insets.getLeft()-insets.getRight());
			dim = dim.setH(dim.getH()-insets.getTop()-insets.getBottom());
			return dim;
		}

		/// <summary>
		/// Maps a CLR type to the java.lang.Class that WaitableResult takes.
		/// </summary>
		private static java.lang.Class getClass(System.Type type)
		{
			return java.lang.Class.FromType(type);
		}

		/// <summary>
		/// Wraps a delegate and its arguments as a Proc. Whether the method returns void is decided
		/// by comparing the return type's name with "System.Void".
		/// </summary>
		private class DlgProc : Proc
		{
			private readonly Delegate dlg;
			private readonly Object[] objs;
			private WaitableResult result;

			public DlgProc(Panel panel, Delegate dlg, Object[] objs)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.dlg = dlg;
				this.objs = objs;
				// A WaitableResult is created only for non-void methods; for void methods result
				// stays null.
				this.result = !dlg.Method.ReturnType.ToString().Equals("System.Void") ? new WaitableResult(getClass(dlg.Method.ReturnType)) : (WaitableResult) null;
			}

			/// <summary>
			/// Runs on whatever thread the Proc is executed on, and stores any return value in the
			/// WaitableResult.
			/// </summary>
			public virtual void run()
			{
				if (dlg.Method.ReturnType.ToString().Equals("System.Void"))
				{
					dlg.DynamicInvoke(this.objs);
				}
				else
				{
					result.setResult(dlg.DynamicInvoke(this.objs));
				}
			}

			/// <summary>
			/// Returns null for void delegates.
			/// </summary>
			public virtual System.Object getResult()
			{
				return result == null ? null : result.getResult();
			}
		}

		/// <summary>
		/// Per-child record pairing the framework component with its add-time constraint. The
		/// MultiDisposer collects everything to release when the child is removed.
		/// </summary>
		private class LayoutComp
		{
			private readonly Comp comp;
			private readonly ImmOption constrain;
			private readonly MultiDisposer disposer;

			public LayoutComp(Panel panel, Comp comp, ImmOption constrain)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.comp = comp;
				this.constrain = constrain;
				this.disposer = new MultiDisposer();
			}

			public virtual void setBounds(Rect rect)
			{
				comp.setBounds(rect);
			}

			/// <summary>
			/// Reads the preferred-size model on each call, so layout always sees the child's
			/// latest size.
			/// </summary>
			public virtual LayoutData getLayoutData()
			{
				return LayoutData.create(getPrefSize(), constrain);
			}

			public virtual void addDisposable(Disposable disp)
			{
				disposer.add(disp);
			}

			public virtual void dispose()
			{
				disposer.dispose();
			}

			public virtual Control getNativeComp()
			{
				return FrameworkGetter.getNativeComp(comp);
			}

			private Dim getPrefSize()
			{
				return (Dim) comp.getPreferredSizeModel().get();
			}
		}

		/// <summary>
		/// Handle given to callers of Panel.add. It owns the child's LayoutComp and releases it
		/// when disposed.
		/// </summary>
		private class LayoutCompHandle : Disposable
		{
			private readonly Panel parent;
			private readonly LayoutComp layoutComp;
			
			public LayoutCompHandle(Panel panel, Panel parent, CompHandle handle, ImmOption constrain)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.parent = parent;
				layoutComp = new LayoutComp(panel, handle.getComp(), constrain);
				layoutComp.addDisposable(FrameworkGetter.getCompHandleDisp(handle));
			}

			public virtual LayoutComp getLayoutComp()
			{
				return layoutComp;
			}

			/// <summary>
			/// Releases the child's disposables first and then removes its native control. Both
			/// happen inside invokeNowInsideWinForms, followed by a relayout of the remaining
			/// children.
			/// </summary>
			public virtual void dispose()
			{
				DisposeDlg dlg = new DisposeDlg(invokeDispose);
				parent.invokeNowInsideWinForms(dlg, new Object[] {});
			}

			private void invokeDispose()
			{
				layoutComp.dispose();
				parent.removeLayoutComp(layoutComp);
			}
		}

		private partial class Container : System.Windows.Forms.Panel, CompIntf
		{
			/// <summary>
			/// The native WinForms panel behind a Panel. It paints the configured border, exposes
			/// its preferred size as a model starting at 1x1, and sends parent and bounds changes
			/// back to the owning Panel.
			/// </summary>
			private readonly Panel parent;
			private readonly Control comp;
			private readonly SimpleModel prefSizeSM;

			public Container(Panel panel, Panel parent, bool isHeader)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.parent = parent;
				this.prefSizeSM = new SimpleModel(Dim.create(1, 1));
				this.comp = this;
				
				// Both handlers call the owner's invalidate, which stays a no-op until the
				// container has a parent.
				this.ParentChanged += new System.EventHandler(doParentChanged);
				this.Layout += new System.Windows.Forms.LayoutEventHandler(doLayout);
				this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(doControlRemoved);
				
				// Requests the native control right away; the owning Panel's WinFormsQueue is
				// built on this control.
				comp.CreateControl();

				if (isHeader)
				{
					comp.BackColor = System.Drawing.Color.White;
				}
			}

			/// <summary>
			/// Border types map to Border3DStyle values. A plain divider draws only the bottom
			/// edge. The titled variants paint their own text and lines and return before the
			/// shared DrawBorder3D call, and an unknown type raises Err.errM.
			/// </summary>
			protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
			{
				Panel.Container container = this;
				
				base.OnPaint(e);
								
			    PanelBorder border = parent.border;
			    Border3DStyle style ;
			    Border3DSide side = Border3DSide.All;
			    
			    if(border.isNone())
			    {
			        // Adjust is only a placeholder value here; a None border skips drawing in the
			        // block below.
			        style = Border3DStyle.Adjust;
			    }
			    else if(border.isValue())
			    {
			        BorderValue borderValue = border.asValue();
			        if(borderValue.getType().isLoweredEtched())
			        {
			            style = Border3DStyle.Etched;
			        }
			        else if(borderValue.getType().isRaisedEtched())
			        {
			            style = Border3DStyle.Bump;
			        }
			        else if(borderValue.getType().isLoweredBevel())
			        {
			            style = Border3DStyle.Sunken;
			        }
			        else if(borderValue.getType().isRaisedBevel())
			        {
			            style = Border3DStyle.Raised;
			        }
			        else if(borderValue.getType().isSingle())
			        {
			            style = Border3DStyle.Flat;
			        }
			        else if(borderValue.getType().isDivider())
			        {
			            // Same etched style as LoweredEtched, but limited to the bottom side.
			            style = Border3DStyle.Etched;
			            side = Border3DSide.Bottom;
			        }
			        else if(borderValue.getType().isTitledDivider())
			        {
			            String text = borderValue.getType().asTitledDivider();
						SizeF eSizeF = e.Graphics.MeasureString(text, this.Font);
						// height is half the text height. Example: a 16-pixel-high title gives 8,
						// so the text is drawn at the top offset and the line runs 8 pixels lower,
						// through the middle of the text.
						int height = (int) (eSizeF.Height/2);

						int leftOffset = PanelBorderHelper.getLeftOffset(border);
						int topOffset = PanelBorderHelper.getTopOffset(border) + height;
						int width = container.Width - PanelBorderHelper.getRightOffset(border) - leftOffset;

						Brush brush = new SolidBrush(System.Drawing.Color.Black);
						e.Graphics.DrawString(text, this.Font, brush, (float) leftOffset, (float) (topOffset - height));

						Pen pen = new Pen(ControlPaint.Dark(BackColor));
						e.Graphics.DrawLine(pen, leftOffset + (int) eSizeF.Width, topOffset, width, topOffset);
						return;
			        }
			        else if(borderValue.getType().isTitledBorder())
			        {
			            String text = borderValue.getType().asTitledBorder();
						SizeF eSizeF = e.Graphics.MeasureString(text, this.Font);
						int height = (int) (eSizeF.Height/2);

						int leftOffset = PanelBorderHelper.getLeftOffset(border);
						int topOffset = PanelBorderHelper.getTopOffset(border) + height;
						int width = container.Width - PanelBorderHelper.getRightOffset(border) - leftOffset;

						Brush brush = new SolidBrush(System.Drawing.Color.Black);
						e.Graphics.DrawString(text, this.Font, brush, (float) leftOffset, (float) (topOffset - height));

						Pen pen = new Pen(ControlPaint.Dark(BackColor));
						e.Graphics.DrawLine(pen, leftOffset + (int) eSizeF.Width, topOffset, width-1, topOffset);

						// Right, left and bottom edges complete the frame under the title. The
						// left edge is drawn at x = 0, not at leftOffset.
						e.Graphics.DrawLine(pen, width-1, topOffset, width-1, container.Height-1);
						e.Graphics.DrawLine(pen, 0, topOffset, 0, container.Height-1);
						e.Graphics.DrawLine(pen, 0, container.Height-1, width, container.Height-1);
						return;
			        }
			        else
			        {
			            throw Err.errM(borderValue.getType());
			        }
			    }
			    else
			    {
			        throw Err.errM(border);
			    }
			    
			    // Reached only by None and by the untitled border types. The rectangle is the
			    // client area shrunk by the helper's offsets on each side.
			    if(!border.isNone())
			    {
			        if(border.isValue())
			        {
			            ControlPaint.DrawBorder3D(e.Graphics,
			                                      0 + PanelBorderHelper.getLeftOffset(border),
			                                      0 + PanelBorderHelper.getTopOffset(border),
			                                      container.Width - PanelBorderHelper.getRightOffset(border)-PanelBorderHelper.getLeftOffset(border),
					                              container.Height - PanelBorderHelper.getBottomOffset(border)-PanelBorderHelper.getTopOffset(border),
				                                  style, side);
			        }
			        else
			        {
			            throw Err.errM(border);
			        }
			    }
			}

			/// <summary>
			/// Uses ClientSize, so the size handed to layout excludes any non-client area.
			/// </summary>
			public virtual Dim getSize()
			{
				System.Drawing.Size size = comp.ClientSize;
				return Dim.create(size.Width, size.Height);
			}

			public virtual void setBounds(Rect rect)
			{
				SetBoundsDlg dlg = new SetBoundsDlg(doSetBounds);
				invokeNowInsideWinForms(dlg, new Object[] {rect});
			}

			private void doSetBounds(Rect rect)
			{
				comp.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
				comp.Update();
			}

			/// <summary>
			/// Stores the new size only when it differs from the current value, so an equal size is
			/// never set again.
			/// </summary>
			public virtual void setPrefSize(Dim size)
			{
				Dim dim = (Dim) prefSizeSM.get();
				if (!size.eq(dim))
				{
					prefSizeSM.set(size);
					return;
				}
			}

			public virtual Model getPreferredSizeModel()
			{
				return prefSizeSM.getModel();
			}

			public virtual Control getNativeComp()
			{
				return comp;
			}

			/// <summary>
			/// Layout and invalidation are skipped while this is false.
			/// </summary>
			public virtual bool hasParent()
			{
				return (comp.Parent != null);
			}

			public virtual void addControl(Control ctr)
			{
				comp.Controls.Add(ctr);
				comp.Update();
			}

			public virtual void removeControl(Control ctr)
			{
				comp.Controls.Remove(ctr);
				comp.Update();
			}

			/// <summary>
			/// Detaches the ControlRemoved handler before clearing the children and disposing the
			/// control.
			/// </summary>
			public virtual void dispose()
			{
				comp.ControlRemoved -= new System.Windows.Forms.ControlEventHandler(doControlRemoved);
				comp.Controls.Clear();
				comp.Dispose();
			}

			private void doParentChanged(Object sender, System.EventArgs e)
			{
				parent.invalidate();
			}

			private void doControlRemoved(Object sender, ControlEventArgs e)
			{
			}

			/// <summary>
			/// Relayout is triggered only when this control's own Bounds change while it is
			/// attached. Layout events raised by children or by other properties are ignored.
			/// </summary>
			private void doLayout(Object sender, System.Windows.Forms.LayoutEventArgs evt)
			{
			    if(evt.AffectedComponent == comp && hasParent())
			    {
			        if(evt.AffectedProperty != null && evt.AffectedProperty.ToString().Equals("Bounds"))
			        {
						parent.invalidate();
			        }
			    }
			}

			private Color getRandomColor()
			{
				System.Random rand = new System.Random();
				int r = rand.Next(255);
				int g = rand.Next(255);
				int b = rand.Next(255);

				return Color.FromArgb(r, g, b);
			}

		}

		/// <summary>
		/// Exposes the Container as a CompHandle by delegating to a base handle that
		/// FrameworkCreator builds from it.
		/// </summary>
		private class ContainerHandle : CompHandle
		{
			private readonly Panel parent;
			private readonly Container container;
			private readonly CompHandle baseHandle;

			public ContainerHandle(Panel panel, Panel parent, bool isHeader)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.parent = parent;
				this.container = new Container(panel, parent, isHeader);
				this.baseHandle = FrameworkCreator.createComp(container);
			}

			public virtual Container getContianer()
			{
				return container;
			}

			/// <summary>
			/// The base handle is disposed on the calling thread; the rest of the teardown runs
			/// through invokeNowInsideWinForms.
			/// </summary>
			public virtual void dispose()
			{
				baseHandle.dispose();
				DisposeDlg dlg = new DisposeDlg(invokeDispose);
				parent.invokeNowInsideWinForms(dlg, new Object[] {});
			}

			public virtual Comp getComp()
			{
				return baseHandle.getComp();
			}

			/// <summary>
			/// gotoClose must come first. That way any invalidate, doLayout or updateCompsBounds
			/// reached during the teardown returns without work.
			/// </summary>
			private void invokeDispose()
			{
				parent.gotoClose();
				container.dispose();
				parent.removeContainer();
				parent.disposeConstrainModel();
			}

			public virtual Proc getFocusTransfer()
			{
				return baseHandle.getFocusTransfer();
			}

		}

		/// <summary>
		/// Runs the wrapped Proc inline when already on the control's thread. Otherwise it posts
		/// the Proc through a new WinFormsQueue for that control and does not wait for it to
		/// finish.
		/// </summary>
		private class WinFormsProc : Proc
		{
			private readonly System.Windows.Forms.Control ctrl;
			private readonly Proc proc;

			public WinFormsProc(Panel panel, System.Windows.Forms.Control ctrl, Proc proc)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
				this.ctrl = ctrl;
				this.proc = proc;
			}

			public virtual void run()
			{
				if( ctrl.InvokeRequired )
				{
					new WinFormsQueue(ctrl).postProc(proc);
				}
				else
				{
					proc.run();
				}
			}

		}

		/// <summary>
		/// Orders children in reading order: top to bottom, then left to right. This order becomes
		/// their TabIndex.
		/// </summary>
		public class LayoutOrderComparer : System.Collections.IComparer
		{
			public LayoutOrderComparer(Panel panel)
			{
				if (panel == null)
				{
					throw new NullPointerException();
				}
			}

		    public virtual int Compare(Object o1, Object o2) {
		        Panel.LayoutComp lc1 = (Panel.LayoutComp) o1;
		        Panel.LayoutComp lc2 = (Panel.LayoutComp) o2;

		        System.Drawing.Rectangle r1 = lc1.getNativeComp().Bounds;
		        System.Drawing.Rectangle r2 = lc2.getNativeComp().Bounds;

		        // Example: bounds at (40,5) and (10,5) share Y = 5, so the X difference of 30
		        // decides, and (10,5) sorts first.
		        int diff = r1.Y - r2.Y;
				if( diff == 0 )
				{
					diff = r1.X - r2.X;
				}
				return diff;
		    }
		}
	}
}
