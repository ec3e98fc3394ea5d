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
	// appLogic: the prompting dialog's state machine, driven as the dialog drives it.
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

		// The parameter wizard's Set value: the dialog prompts only the new parameter, gets the
		// report's other arguments along and must hand back exactly the prompted one (the wizard
		// ensures one argument; with the others returned too, the value was lost).
		[Fact]
		public void okHandsBackOnlyThePromptedArguments()
		{
			PromptingDefValConst defaults = PromptingDefValConst.create(".", "text", "2026-12-13");
			ParamDataType number = ParamDataType.create(DataType.createDecimal(), false);
			RSQueryArgs args = RSQueryArgs.EMPTY.add(RSQueryArgHelper.createValueArg("limit", RSQueryArgValue.createValue(DataValueArray.EMPTY.add("50")), number))
				.add(RSQueryArgHelper.createValueArg("max", RSQueryArgValue.createValue(DataValueArray.EMPTY.add("0")), number));
			PromptingState state = PromptingStateFactoryFunc.createInitialPromptingState(ParameterPrompts.EMPTY.put(ParamFunc.getDefaultPrompt("max", number, defaults)), RSEntityParams.EMPTY,
				RSQueryValueParams.EMPTY.put("limit", number), args, MetaDataHelper.createEmptyODDL(Server.createExternalXml()), ODDLState.createNoDataSource(), defaults,
				DataLimit.createFetchAll(), SchemaPrivilegesOption.createNone(), PromptingLangConst.create("typed", defaults), false, null);

			state = invoke(state, PromptingDialogCmd.mkParamValueChanged("max", PromptingDialogValueChange.createValueChange(ParameterValueChange.createSingleValueChanged("88"))));
			PromptingDialogExtCmds cmds = invokeCmds(ref state, PromptingDialogCmd.createOkPressed());
			RSQueryArgs result = cmds.get(cmds.size() - 2).asSetResult();
			Assert.Equal(1, result.size());
			Assert.Equal("max", result.get(0).getName());
			Assert.Equal("88", result.get(0).getValue().asValue().get(0));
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
