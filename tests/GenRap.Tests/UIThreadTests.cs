using System;
using genrap.ui.framework;
using Xunit;

namespace GenRap.Tests
{
	// The designer, the designer exec and the API all start by posting their work through UIThread.
	public class UIThreadTests
	{
		private delegate object Get();

		[Fact]
		public void syncPostDlgReturnsTheResultAndKeepsANullResultNull()
		{
			Assert.Equal("done", UIThread.syncPostDlg(new Get(() => "done"), new object[0]));
			Assert.Null(UIThread.syncPostDlg(new Get(() => null), new object[0]));
		}

		[Fact]
		public void postDlgRunsTheDelegateWithItsArguments()
		{
			string seen = null;
			UIThread.postDlg(new Action<string, int>((s, n) => seen = s + n), "page", 2);
			Assert.Equal("page2", seen);
		}
	}
}
