/*
 * Drives the prompt settings dialog's state machine by hand: a default prompt for a string
 * parameter seeds the initial state, and each later command is applied to the state the previous
 * one returned. The label and default-value changes therefore go in order before OK is pressed,
 * and OK's external commands are checked for the edited prompt and then the close.
 */
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.server;
using genrap.reportschema.document;
using genrap.ufn.helpers;
using genrap.ui.appLogic.mgrs.prompting.dialogs;
using genrap.ui.appLogic.mgrs.helpers;
using genrap.ui.appLogic.mgrs.prompting.nianio;
using genrap.ui.appLogic.mgrs.prompting.types;
using Xunit;

namespace GenRap.Tests
{
	// appLogic: the prompt settings dialog's state machine, driven as the dialog drives it.
	public class PromptingSettingsTests
	{
		// A new text parameter gets a label and a default value; OK hands back the prompt with both
		// and then closes the dialog.
		[Fact]
		public void okDeliversThePromptWithTheChangedSettings()
		{
			PromptingDefValConst defaults = PromptingDefValConst.create(",", "text", "2026-12-13");
			RSQueryParamKey key = RSQueryParamKey.create("city", RSQueryParamType.mkValue(DataType.createString(), false));
			ParamPrompt prompt = PromptSetStateFunc.createDefaultPrompt(key, defaults, null);
			ERSchema er = MetaDataHelper.createEmptyODDL(Server.createExternalXml()).getEr();
			PromptingSettingsDialogState state = PromptingSettingsDialogFunc.createInitialState(prompt, UFNHelpers.EMPTY_UFNAMES, ODDLState.createOffline(), PromptSetLangConst.create(defaults, "row"), er, RSEntityParams.EMPTY, RSQueryValueParams.EMPTY, ParameterPrompts.EMPTY.put(prompt));

			// The label's check command comes first and its text second; both go through the basic
			// settings, while the default value goes through the advanced single-value settings.
			state = invoke(state, PromptingSettingsDialogCmd.createSettingChanged(PromptSetCmd.createBasic(PromptSetBasicCmd.createLabelCmd(EnableableStringChange.createCheck()))));
			state = invoke(state, PromptingSettingsDialogCmd.createSettingChanged(PromptSetCmd.createBasic(PromptSetBasicCmd.createLabelCmd(EnableableStringChange.createValue("Town")))));
			state = invoke(state, PromptingSettingsDialogCmd.createSettingChanged(PromptSetCmd.createAdvanced(PromptSetAdvancedCmd.createSingle(PromptSetSingleCmd.createDefaultVal(PromptSetDefaultValCmd.createInputChange("Oslo"))))));
			// The UI filter turns the state into the dialog's view, where OK has to be enabled
			// before it is pressed.
			Assert.True(((PromptSetDialogUI)new PromptingSettingsDialog.DialogUIFilter(null).filter(state)).getOkEnabled());

			// Only the external commands are read here; the state that OK returns is not kept.
			PromptingSettingsDialogExtCmds cmds = (PromptingSettingsDialogExtCmds)new PromptingSettingsDialog.DialogNianio(null).invoke(state, PromptingSettingsDialogCmd.createOkPressed()).getExternalCmds();
			// Two commands in this order: the result prompt at index 0 and the dialog's close at
			// index 1.
			Assert.Equal(2, cmds.size());
			ParamPrompt result = cmds.get(0).asSetResult();
			Assert.Equal("city", result.getName());
			Assert.Equal("Town", result.tryGetLabel());
			// No description command was sent, so the delivered prompt has none.
			Assert.Null(result.tryGetDescription());
			Assert.Equal("Oslo", result.getParamType().asSingleValue().getDefaultValue().asVal());
			Assert.True(cmds.get(1).asDialogCmd().isDoCloseDialog());
		}

		// One command through the dialog's own DialogNianio, as its invoker applies it.
		private static PromptingSettingsDialogState invoke(PromptingSettingsDialogState state, PromptingSettingsDialogCmd cmd)
		{
			// Builds a new DialogNianio on each call and keeps only the resulting state, dropping
			// the external commands of intermediate steps.
			return (PromptingSettingsDialogState)new PromptingSettingsDialog.DialogNianio(null).invoke(state, cmd).getResult();
		}
	}
}
