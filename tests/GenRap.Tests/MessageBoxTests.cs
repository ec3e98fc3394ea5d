using System;
using genrap.ui.framework;
using Xunit;

// The program runs its static set-up and its UI work on one thread; under Mono the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenRap.Tests
{
	public class MessageBoxTests
	{
		// A message box disposes its panel from the background operation after the box is gone
		// (CustomMsgBox.showModal): a container whose control is disposed runs the call at once.
		[Fact]
		public void aPanelIsDisposedFromAnotherThreadAfterItsControlIsGone()
		{
			Panel panel = FrameworkCreator.createPanel(new genrap.ui.appLogic.layouts.GridLayout());
			System.Windows.Forms.Control ctrl = FrameworkGetter.getNativeComp(panel.getHandle().getComp());
			Assert.NotEqual(IntPtr.Zero, ctrl.Handle);
			ctrl.Dispose();
			System.Threading.Thread t = new System.Threading.Thread(() => panel.getHandle().dispose());
			t.IsBackground = true;
			t.Start();
			Assert.True(t.Join(10000));
		}
	}
}
