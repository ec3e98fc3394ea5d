using genrap.logic.intf.appliers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using genrap.ui.appLogic.mgrs.prompting.nianio;
using genrap.ui.appLogic.mgrs.prompting.types;
using Xunit;

namespace GenRap.Tests
{
	// 003: the prompting dialog's state machine, driven as the dialog drives it.
	public class PromptingDialogTests
	{
		// A number parameter typed as "x" keeps the dialog open on OK and names the problem in the
		// header; typed as "42", OK hands the argument over and closes the dialog.
		[Fact]
		public void okClosesTheDialogOnlyWithAValidValue()
		{
			PromptingDefValConst defaults = PromptingDefValConst.create(".", "text", "2026-12-13");
			RSQueryValueParams valueParams = RSQueryValueParams.EMPTY.put("count", ParamDataType.create(DataType.createInteger(), false));
			PromptingState state = PromptingStateFactoryFunc.createInitialPromptingState(null, RSEntityParams.EMPTY, valueParams, RSQueryArgs.EMPTY,
				MetaDataHelper.createEmptyODDL(Server.createExternalXml()), ODDLState.createNoDataSource(), defaults, DataLimit.createFetchAll(),
				SchemaPrivilegesOption.createNone(), PromptingLangConst.create("typed", defaults), true, null);

			state = invoke(state, PromptingDialogCmd.mkParamValueChanged("count", PromptingDialogValueChange.createValueChange(ParameterValueChange.createSingleValueChanged("x"))));
			PromptingDialogExtCmds cmds = invokeCmds(ref state, PromptingDialogCmd.createOkPressed());
			PromptingHeader header = ((PromptingUI)new PromptingDialog.UIFilter(null).filter(state)).getHeader();
			Assert.True(header.isDisplError());
			Assert.True(header.asDisplError().getProblem().asNotValidType().isInteger());
			Assert.Equal(-1, cmds.find(PromptingDialogExtCmd.createClose()));

			state = invoke(state, PromptingDialogCmd.mkParamValueChanged("count", PromptingDialogValueChange.createValueChange(ParameterValueChange.createSingleValueChanged("42"))));
			cmds = invokeCmds(ref state, PromptingDialogCmd.createOkPressed());
			PromptingDialogExtCmd close = cmds.get(cmds.size() - 1);
			PromptingDialogExtCmd result = cmds.get(cmds.size() - 2);
			Assert.True(close.isClose());
			RSQueryArgs args = result.asSetResult();
			Assert.Equal(1, args.size());
			Assert.Equal("count", args.get(0).getName());
			Assert.Equal("42", args.get(0).getValue().asValue().get(0));
		}

		// One command through the dialog's own PromptingNianio, as its invoker applies it.
		private static PromptingDialogExtCmds invokeCmds(ref PromptingState state, PromptingDialogCmd cmd)
		{
			NianioInvoker.NianioInvResult res = new PromptingDialog.PromptingNianio(null).invoke(state, cmd);
			state = (PromptingState)res.getResult();
			return (PromptingDialogExtCmds)res.getExternalCmds();
		}

		private static PromptingState invoke(PromptingState state, PromptingDialogCmd cmd)
		{
			invokeCmds(ref state, cmd);
			return state;
		}
	}
}
