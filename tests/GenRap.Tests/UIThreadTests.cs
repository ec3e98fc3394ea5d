using System;
using genrap.ui.framework;
using Xunit;

// The program runs its static set-up and its UI work on one thread; under Mono the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenRap.Tests
{
	// The designer, the designer exec and the API all start by posting their work through UIThread. The
	// thread that first touches UIThread owns it, so the checks stay in one test (one thread).
	public class UIThreadTests
	{
		private delegate object Get();

		[Fact]
		public void postedWorkRunsWithItsArgumentsAndResults()
		{
			string seen = null;
			UIThread.postDlg(new Action<string, int>((s, n) => seen = s + n), "page", 2);
			Assert.Equal("page2", seen);
			Assert.Equal("done", UIThread.syncPostDlg(new Get(() => "done"), new object[0]));
			Assert.Null(UIThread.syncPostDlg(new Get(() => null), new object[0]));
		}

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
