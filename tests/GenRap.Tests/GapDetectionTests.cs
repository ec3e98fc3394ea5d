using genrap.ui.appLogic.mgrs.analysis;
using genrap.ui.appLogic.mgrs.types;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the gap detection dialog's logic (GapDetectionDlgNianioImpl), which the analysis manager's dialog drives.
	public class GapDetectionTests
	{
		private class Collect : GapDetectionDlgExtCmd.MM
		{
			public GapDetectionDlgExtCmds cmds = new GapDetectionDlgExtCmds();
			public void invoke(GapDetectionDlgExtCmd cmd) { cmds = cmds.add(cmd); }
		}

		// A negative gap is echoed but keeps the old gap and blocks OK with the gap error; zero is accepted.
		[Fact]
		public void aNegativeGapBlocksOkAndZeroIsAccepted()
		{
			genrap.reportschema.document.RSStyleModifier style = genrap.reportschema.document.RSStyleModifier.create(genrap.reportschema.document.RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null);
			GapDetectionDlgState state = GapDetectionDlgState.create(ResultType.createSelect(), 3, false, false, false, genrap.odl.intf.types.query.DataTypeExt.createInteger(), style, ActivePanel.createFields(), Field.createExpr("x"), null, true, true, true);
			GapDetectionDlgNianioImpl impl = new GapDetectionDlgNianioImpl(null);
			Collect acc = new Collect();
			GapDetectionDlgState bad = impl.invoke(state, GapDetectionDlgCmd.createSetGapValue("-1"), acc);
			Assert.Equal(3, bad.getGap());
			Assert.False(bad.getIsGapOk());
			Assert.True(acc.cmds.find(GapDetectionDlgExtCmd.createSetMsg(Msgs.createErrGapValue())) >= 0);
			Assert.True(acc.cmds.find(GapDetectionDlgExtCmd.createSetOkDisable()) >= 0);
			GapDetectionDlgState zero = impl.invoke(bad, GapDetectionDlgCmd.createSetGapValue("0"), new Collect());
			Assert.Equal(0, zero.getGap());
			Assert.True(zero.getIsGapOk());
		}
	}
}
