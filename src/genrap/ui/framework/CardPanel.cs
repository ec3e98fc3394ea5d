/*
 * Stacks several child components ("cards") in one container, sizes each to the container's full
 * client area, and shows only the cards whose constraint equals the current value of a constraint
 * model. Each public call is wrapped in a delegate and passed to invokeNowInsideWinForms under a
 * lock, and the private counterpart does the work. A listener on the constraint model reruns
 * updateVisibility. Listeners on each card's preferred-size model post invalidate through a queue.
 * Disposing the handle sets the disposing flag first, so later layout and visibility calls return
 * early, and then tears down the container, the cards and the constraint listener.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.ms.vjsharp.lang;
using genrap.ui.framework.types;
using zalvoza.ocean.util;
using ocean.common;
using ocean.delegates;
using ocean.models;

namespace genrap.ui.framework
{
	public partial class CardPanel
	{
		/// <summary>
		/// Delegate types that let each private worker method be wrapped and handed to
		/// UIThread.postDlg or invokeNowInsideWinForms; each signature must match its worker method
		/// exactly.
		/// </summary>
		private delegate CardPanel CreatePanelDlg(Model layoutConstrainM);

		private delegate void AddCompDlg(CompHandle handle, CardPanelConstrain constrain);

		private delegate void ChangeCompDlg(CompHandle handle, CardPanelConstrain constrain);

		private delegate void SetBoundsDlg(Rect rect);

		private delegate void DisposeDlg();

		private delegate CompHandle GetHandleDlg();

		/// <summary>
		/// Serializes the public entry points addCard, changeCard and getHandle against each other.
		/// </summary>
		private readonly Monitor sync = new Monitor();

		/// <summary>
		/// Cards in insertion order; setCompsFocusOrder turns this order into the tab order.
		/// </summary>
		private readonly ArrayList cards;

		private readonly ContainerHandle containerH;

		private readonly Proc invalidateProc;

		private readonly Proc invalidateLaterProc;

		private readonly Proc updateVisibilityProc;

		private readonly ProcDispatcher queue;

		private readonly Model layoutConstrainM;

		private readonly Disposable constrainModelDisposer;

		/// <summary>
		/// Set by gotoClose at the start of disposal; invalidate, invalidateLater, updateVisibility
		/// and updateCompsBounds check it and do nothing once it is true.
		/// </summary>
		private bool disposing = false;

		/// <summary>
		/// Builds the panel by passing invokeCreatePanel to UIThread.postDlg and casting whatever
		/// that returns to CardPanel.
		/// </summary>
		public static CardPanel create(Model layoutConstrainM)
		{
			Delegate dlg = new CreatePanelDlg(invokeCreatePanel);
			object[] @params = new object[1]
			{
				layoutConstrainM
			};
			return (CardPanel)UIThread.postDlg(dlg, @params);
		}

		private static CardPanel invokeCreatePanel(Model layoutConstrainM)
		{
			return new CardPanel(layoutConstrainM);
		}

		/// <summary>
		/// The container handle is created first because the queue is built on its native control;
		/// the constraint listener is registered last, and its disposer is kept so disposal can
		/// detach it.
		/// </summary>
		private CardPanel(Model layoutConstrainM)
		{
			cards = new ArrayList();
			containerH = new ContainerHandle(this, this);
			queue = new CachedProcQueue(new WinFormsQueue(containerH.getContianer().getNativeComp()));
			invalidateProc = new ProcDelegate(invalidate);
			invalidateLaterProc = new ProcDelegate(invalidateLater);
			updateVisibilityProc = new ProcDelegate(updateVisibility);
			this.layoutConstrainM = layoutConstrainM;
			// Registers updateVisibilityProc wrapped by UIProc.getUIProc, so model changes reach
			// updateVisibility through that wrapper.
			constrainModelDisposer = layoutConstrainM.addListener(UIProc.getUIProc(updateVisibilityProc));
		}

		private void gotoClose()
		{
			disposing = true;
		}

		public virtual void addCard(CompHandle handle, CardPanelConstrain constrain)
		{
			lock (sync)
			{
				Delegate dlg = new AddCompDlg(addLayoutComp);
				invokeNowInsideWinForms(dlg, new object[] { handle, constrain });
			}
		}

		public virtual void changeCard(CompHandle handle, CardPanelConstrain constrain)
		{
			lock (sync)
			{
				Delegate dlg = new ChangeCompDlg(changeLayoutComp);
				invokeNowInsideWinForms(dlg, new object[] { handle, constrain });
			}
		}

		public virtual CompHandle getHandle()
		{
			lock (sync)
			{
				Delegate dlg = new GetHandleDlg(getContainerHandle);
				return (CompHandle)invokeNowInsideWinForms(dlg, new object[0]);
			}
		}

		/// <summary>
		/// The card collects both the handle's disposer and the preferred-size listener, so one
		/// card.dispose releases both. After the control is added, layout is recomputed immediately
		/// and updateVisibility runs, so the new card is shown only if its constraint matches the
		/// model.
		/// </summary>
		private void addLayoutComp(CompHandle handle, CardPanelConstrain constrain)
		{
			CardPanel cardPanel = this;
			Card card = new Card(this, handle.getComp(), constrain);
			card.addDisposable(FrameworkGetter.getCompHandleDisp(handle));
			cards.Add(card);
			// Only logs when the native control has no window handle yet; the control is added
			// either way.
			if (!card.getComp().icomp.getNativeComp().IsHandleCreated)
			{
				Err.info("control " + card.getComp().icomp.getNativeComp() + " doesn't have control created");
			}
			containerH.getContianer().addControl(card.getComp().icomp.getNativeComp());
			cardPanel.invalidate();
			// Preferred-size changes go through invalidateLater, which posts to the queue instead
			// of recomputing layout synchronously.
			Disposable disposable = handle.getComp().getPreferredSizeModel().addListener(invalidateLaterProc);
			card.addDisposable(disposable);
			updateVisibilityProc.run();
		}

		/// <summary>
		/// Replaces the first card whose constraint equals the given one: it releases that card's
		/// disposables, removes its control, and adds the new handle through addCard, which appends
		/// it to the end of the list. The break is required because removeCard has just changed the
		/// list being enumerated. If no card matches, nothing changes.
		/// </summary>
		private void changeLayoutComp(CompHandle handle, CardPanelConstrain constrain)
		{
			CardPanel cardPanel = this;
			foreach (Card card in cards)
			{
				if (card.getConstrain().eq(constrain))
				{
					card.dispose();
					cardPanel.removeCard(card);
					addCard(handle, constrain);
					break;
				}
			}
		}

		private CompHandle getContainerHandle()
		{
			return containerH;
		}

		private void disposeConstrainModel()
		{
			constrainModelDisposer.dispose();
		}

		private void removeCard(Card card)
		{
			CardPanel cardPanel = this;
			containerH.getContianer().removeControl(card.getComp().icomp.getNativeComp());
			cards.Remove(card);
			cardPanel.invalidate();
		}

		/// <summary>
		/// Releases each card's disposables and empties the list; it does not remove controls,
		/// because invokeDispose has already cleared them through container.dispose.
		/// </summary>
		private void removeContainer()
		{
			foreach (Card card in cards)
			{
				card.dispose();
			}
			cards.Clear();
		}

		/// <summary>
		/// Posts nothing while disposing or while the container has no parent, since invalidate
		/// would do nothing in those states.
		/// </summary>
		private void invalidateLater()
		{
			if (!disposing && containerH.getContianer().hasParent())
			{
				queue.postProc(invalidateProc);
			}
		}

		/// <summary>
		/// The order matters: the preferred size goes from the cards to the container first, then
		/// each card's bounds are set, then the tab order.
		/// </summary>
		private void invalidate()
		{
			CardPanel cardPanel = this;
			if (!disposing && containerH.getContianer().hasParent())
			{
				Dim prefSize = cardPanel.getPrefSize();
				containerH.getContianer().setPrefSize(prefSize);
				cardPanel.updateCompsBounds();
				cardPanel.setCompsFocusOrder();
			}
		}

		/// <summary>
		/// Reads the current constraint from the model, shows each card whose constraint is eq to
		/// it and hides the rest; if several cards share that constraint, all of them are shown.
		/// The model value is cast to CardPanelConstrain, so it must hold one.
		/// </summary>
		private void updateVisibility()
		{
			if (disposing)
			{
				return;
			}
			foreach (Card card in cards)
			{
				if (card != null)
				{
					if (card.getConstrain().eq((CardPanelConstrain)layoutConstrainM.get()))
					{
						card.getComp().icomp.getNativeComp().Show();
					}
					else
					{
						card.getComp().icomp.getNativeComp().Hide();
					}
				}
			}
		}

		/// <summary>
		/// The tab index is the card's list position, so the first card added gets 0.
		/// </summary>
		private void setCompsFocusOrder()
		{
			Array array = cards.ToArray();
			for (int i = 0; i < array.Length; i++)
			{
				Card card = (Card)array.GetValue(i);
				card.getComp().icomp.getNativeComp().TabIndex = i;
			}
		}

		/// <summary>
		/// Every card gets the same bounds, so cards overlap and visibility decides which one is
		/// seen.
		/// </summary>
		private void updateCompsBounds()
		{
			CardPanel cardPanel = this;
			if (disposing)
			{
				return;
			}
			foreach (Card card in cards)
			{
				card.setBounds(cardPanel.getBounds());
			}
		}

		private static java.lang.Class getClass(Type type)
		{
			return java.lang.Class.FromType(type);
		}

		/// <summary>
		/// Takes the maximum width and the maximum height over all cards, starting from 0x0. For
		/// example, cards of 100x20 and 60x40 give 100x40, and an empty panel yields 0x0.
		/// </summary>
		private Dim getPrefSize()
		{
			Dim prefSize = Dim.create(0, 0);
			foreach (Card card in cards)
			{
				prefSize = max(prefSize, (Dim)card.getComp().getPreferredSizeModel().get());
			}
			return prefSize;
		}

		private Dim max(Dim dim1, Dim dim2)
		{
			return Dim.create(max(dim1.getW(), dim2.getW()), max(dim1.getH(), dim2.getH()));
		}

		private int max(int val1, int val2)
		{
			return (val1 <= val2) ? val2 : val1;
		}

		/// <summary>
		/// The origin is 0,0 because cards are placed inside the container's client area.
		/// </summary>
		private Rect getBounds()
		{
			Dim size = containerH.getContianer().getSize();
			return Rect.create(0, 0, size.getW(), size.getH());
		}

		public static CardPanelConstrain createConstrain(int constrain)
		{
			return CardPanelConstrain.create(constrain);
		}

		/// <summary>
		/// Runs a delegate as a Proc. For a non-void delegate, it creates a WaitableResult typed by
		/// the return type and stores the return value there. For a void delegate, result stays
		/// null and getResult returns null.
		/// </summary>
		private class DlgProc : Proc
		{
			private readonly Delegate dlg;

			private readonly object[] objs;

			private WaitableResult result;

			public DlgProc(CardPanel enclosingInstance, Delegate dlg, object[] objs)
			{
				this.dlg = dlg;
				this.objs = objs;
				result = ((!StringImpl.equals(dlg.Method.ReturnType.ToString(), "System.Void")) ? new WaitableResult(getClass(dlg.Method.ReturnType)) : null);
			}

			public virtual void run()
			{
				if (StringImpl.equals(dlg.Method.ReturnType.ToString(), "System.Void"))
				{
					dlg.DynamicInvoke(objs);
				}
				else
				{
					result.setResult(dlg.DynamicInvoke(objs));
				}
			}

			public virtual object getResult()
			{
				return (result == null) ? null : result.getResult();
			}
		}

		/// <summary>
		/// Pairs a component with its constraint and owns a MultiDisposer holding the listeners and
		/// the handle disposer tied to that card.
		/// </summary>
		private class Card
		{
			private readonly Comp comp;

			private readonly CardPanelConstrain constrain;

			private readonly MultiDisposer disposer;

			public Card(CardPanel enclosingInstance, Comp comp, CardPanelConstrain constrain)
			{
				this.comp = comp;
				this.constrain = constrain;
				disposer = new MultiDisposer();
			}

			public virtual void setBounds(Rect rect)
			{
				comp.setBounds(rect);
			}

			public virtual CardPanelConstrain getConstrain()
			{
				return constrain;
			}

			public virtual Comp getComp()
			{
				return comp;
			}

			private Dim getPrefSize()
			{
				return (Dim)comp.getPreferredSizeModel().get();
			}

			public virtual void addDisposable(Disposable disp)
			{
				disposer.add(disp);
			}

			public virtual void dispose()
			{
				disposer.dispose();
			}
		}

		private partial class Container : System.Windows.Forms.Panel, CompIntf
		{
			private readonly CardPanel parent;

			private readonly Control comp;

			private readonly SimpleModel prefSizeSM;

			/// <summary>
			/// The preferred size starts at 1x1 until the first invalidate. CreateControl forces
			/// the native control to be created during construction.
			/// </summary>
			public Container(CardPanel enclosingInstance, CardPanel parent)
			{
				this.parent = parent;
				prefSizeSM = new SimpleModel(Dim.create(1, 1));
				comp = this;
				comp.ParentChanged += doParentChanged;
				comp.Layout += doLayout;
				comp.ControlRemoved += doControlRemoved;
				comp.CreateControl();
			}

			public virtual Dim getSize()
			{
				System.Drawing.Size clientSize = comp.ClientSize;
				return Dim.create(clientSize.Width, clientSize.Height);
			}

			public virtual void setBounds(Rect rect)
			{
				Delegate dlg = new SetBoundsDlg(doSetBounds);
				invokeNowInsideWinForms(dlg, new object[] { rect });
			}

			private void doSetBounds(Rect rect)
			{
				comp.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
				comp.Update();
			}

			/// <summary>
			/// Sets the model only when the size differs, so repeated invalidate calls with an
			/// unchanged size do not set it again.
			/// </summary>
			public virtual void setPrefSize(Dim size)
			{
				Dim dim = (Dim)prefSizeSM.get();
				if (!size.eq(dim))
				{
					prefSizeSM.set(size);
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

			public virtual bool hasParent()
			{
				return comp.Parent != null;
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
			/// Detaches ControlRemoved, clears all child controls, then disposes the native panel.
			/// </summary>
			public virtual void dispose()
			{
				comp.ControlRemoved -= doControlRemoved;
				comp.Controls.Clear();
				comp.Dispose();
			}

			private void doParentChanged(object sender, EventArgs e)
			{
				parent.invalidate();
			}

			private void doControlRemoved(object sender, ControlEventArgs e)
			{
			}

			/// <summary>
			/// Relays out the cards only for layout events about this panel's own Bounds while it
			/// has a parent; layout passes caused by other components or properties are ignored.
			/// </summary>
			private void doLayout(object sender, LayoutEventArgs e)
			{
				if ((object)e.AffectedComponent == comp && hasParent() && e.AffectedProperty != null && StringImpl.equals(e.AffectedProperty.ToString(), "Bounds"))
				{
					parent.invalidate();
				}
			}
		}

		/// <summary>
		/// The handle callers hold for the whole card panel; getComp and getFocusTransfer forward
		/// to a generic handle built over the Container.
		/// </summary>
		private class ContainerHandle : CompHandle
		{
			private readonly CardPanel parent;

			private readonly Container container;

			private readonly CompHandle baseHandle;

			public ContainerHandle(CardPanel enclosingInstance, CardPanel parent)
			{
				this.parent = parent;
				container = new Container(enclosingInstance, parent);
				baseHandle = FrameworkCreator.createComp(container);
			}

			public virtual Container getContianer()
			{
				return container;
			}

			/// <summary>
			/// Disposes the generic handle first, then runs invokeDispose through
			/// invokeNowInsideWinForms.
			/// </summary>
			public virtual void dispose()
			{
				baseHandle.dispose();
				Delegate dlg = new DisposeDlg(invokeDispose);
				parent.invokeNowInsideWinForms(dlg, new object[0]);
			}

			public virtual Comp getComp()
			{
				return baseHandle.getComp();
			}

			/// <summary>
			/// gotoClose must come first, so callbacks fired while the container and the cards are
			/// torn down find disposing set and return early.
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
	}
}
