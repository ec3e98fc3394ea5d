/*
 * Static factory for framework pieces. It wraps a CompIntf in a handle, builds parent components
 * from forms or existing components, creates card panels and panels with various insets, borders
 * and header flags, and adapts .NET actions as Procs. Overloads without a constraint model share a
 * constant model that holds an empty option. Handles from createComp build a new Comp on every
 * getComp call and have nothing to release.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using genrap.ui.framework.types;
using ocean.common;
using ocean.models;
using Image = System.Drawing.Image;


namespace genrap.ui.framework
{
	public class FrameworkCreator
	{
		public const int HEADER_VERTICAL_SPACE = 11;

		public const int HEADER_HORIZONTAL_SPACE = 5;

		/// <summary>
		/// Shared by every overload that takes no constraint-model argument.
		/// </summary>
		private static readonly Model emptyModel = new ConstModel(ImmOption.createNone());

		public static CompHandle createComp(CompIntf icomp)
		{
			return new MyCompHandle(icomp);
		}

		public static ParentComp createParentCompFromFrame(Form form)
		{
			return new ParentComp(form);
		}

		/// <summary>
		/// Always builds a ParentComp around the component's native control; this method has no
		/// failure branch.
		/// </summary>
		public static ParentComp tryCreateParentCompFromComp(Comp comp)
		{
			Control nativeComp = FrameworkGetter.getNativeComp(comp);
			return new ParentComp(nativeComp);
		}

		public static CardPanel createCardPanel(Model layoutConstrainM)
		{
			return CardPanel.create(layoutConstrainM);
		}

		public static Panel createPanel(Layout layout)
		{
			return Panel.createPanel(Insets.create(0, 0, 0, 0), layout, PanelBorder.createNone(), false, emptyModel);
		}

		public static Panel createPanel(Layout layout, Model layoutConstrainM)
		{
			return Panel.createPanel(Insets.create(0, 0, 0, 0), layout, PanelBorder.createNone(), false, layoutConstrainM);
		}

		public static Panel createPanelWithInsets(Insets insets, Layout layout)
		{
			return Panel.createPanel(insets, layout, PanelBorder.createNone(), false, emptyModel);
		}

		public static Panel createPanelWithInsets(Insets insets, Layout layout, Model layoutConstrainM)
		{
			return Panel.createPanel(insets, layout, PanelBorder.createNone(), false, layoutConstrainM);
		}

		/// <summary>
		/// The border overloads derive the insets from the border through
		/// PanelBorderHelper.countTotalInsets instead of taking them as an argument.
		/// </summary>
		public static Panel createPanelWithBorder(PanelBorder border, Layout layout)
		{
			Insets insets = PanelBorderHelper.countTotalInsets(border);
			return Panel.createPanel(insets, layout, border, false, emptyModel);
		}

		public static Panel createPanelWithBorder(PanelBorder border, Layout layout, Model layoutConstrainM)
		{
			Insets insets = PanelBorderHelper.countTotalInsets(border);
			return Panel.createPanel(insets, layout, border, false, layoutConstrainM);
		}

		/// <summary>
		/// The header variants pass true for the flag that the plain panel overloads pass as false.
		/// </summary>
		public static Panel createHeaderWithoutBorder(Insets insets, Layout layout)
		{
			return Panel.createPanel(insets, layout, PanelBorder.createNone(), true, emptyModel);
		}

		public static Panel createHeaderWithoutBorder(Insets insets, Layout layout, Model layoutConstrainM)
		{
			return Panel.createPanel(insets, layout, PanelBorder.createNone(), true, layoutConstrainM);
		}

		/// <summary>
		/// A header with a divider border; its insets are the total that
		/// PanelBorderHelper.countTotalInsets computes for that border.
		/// </summary>
		public static Panel createHeader(Layout layout)
		{
			PanelBorder border = PanelBorder.createValue(BorderValue.create(BorderType.createDivider(), Insets.create(11, 11, 5, 5), Insets.create(0, 0, 0, 0)));
			Insets insets = PanelBorderHelper.countTotalInsets(border);
			return Panel.createPanel(insets, layout, border, true, emptyModel);
		}

		public static ImageSet createImageSet(Image[] images, Image[] images32x32, Cursor[] cursors, Hashtable iconsOrNull, Image[] appImages, IconMappings mappings)
		{
			return new ImageSet(images, images32x32, cursors, iconsOrNull, appImages, mappings);
		}

		/// <summary>
		/// Wraps a .NET action as a Proc; running the proc runs the action on the calling thread.
		/// </summary>
		public static Proc createSimpleProc(System.Action action)
		{
			Err.errN(action);
			return new SimpleProc(action);
		}

		private class SimpleProc : Proc
		{
			private readonly System.Action action;

			public SimpleProc(System.Action action)
			{
				this.action = action;
			}

			public virtual void run()
			{
				action();
			}
		}

		private class MyCompHandle : CompHandle
		{
			private readonly CompIntf icomp;

			public MyCompHandle(CompIntf icomp)
			{
				this.icomp = icomp;
			}

			/// <summary>
			/// Nothing to release: this handle does not dispose the wrapped component.
			/// </summary>
			public virtual void dispose()
			{
			}

			/// <summary>
			/// Returns a new Comp on each call, so two calls give distinct wrappers around the same
			/// CompIntf.
			/// </summary>
			public virtual Comp getComp()
			{
				return new Comp(icomp);
			}

			/// <summary>
			/// Each call returns a new FocusTransfer bound to this handle's component.
			/// </summary>
			public virtual Proc getFocusTransfer()
			{
				return new FocusTransfer(icomp);
			}
		}

		/// <summary>
		/// A Proc that, when run, moves keyboard focus to the native control of the given
		/// component.
		/// </summary>
		private class FocusTransfer : Proc
		{
			public CompIntf icomp;

			public FocusTransfer(CompIntf icomp)
			{
				this.icomp = icomp;
			}

			public virtual void run()
			{
				icomp.getNativeComp().Focus();
			}
		}
	}
}
