/*
 * Collects buttons into a single panel built with a UniLayout(0, 1). Each added button is made by
 * the factory from the given action together with a Proc whose run does nothing. getHandle exposes
 * the panel for placing in a dialog.
 */
using genrap.ui.appLogic.layouts;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;

namespace genrap.ui.appLogic.dialog
{
	public class DialogLeftButtons
	{
		/// <summary>
		/// Gives the factory a Proc whose run has an empty body.
		/// </summary>
		public class NoOpProc : Proc
		{
			private genrap.ui.appLogic.dialog.DialogLeftButtons owner;

			public virtual void run()
			{
			}

			public NoOpProc(DialogLeftButtons owner)
			{
				this.owner = owner;
			}
		}

		private Panel panel;

		private readonly CompsFactory cFactory;

		public DialogLeftButtons(CompsFactory cFactory)
		{
			this.cFactory = cFactory;
			panel = genrap.ui.framework.FrameworkCreator.createPanel(new UniLayout(0, 1));
		}

		public virtual void addButton(Action action)
		{
			Proc proc = new DialogLeftButtons.NoOpProc(this);
			CompHandle button = cFactory.createButton(action, proc);
			// Buttons are added with no layout options, in the order addButton is called.
			panel.add(button, ImmOption.createNone());
		}

		public virtual CompHandle getHandle()
		{
			return panel.getHandle();
		}
	}
}
