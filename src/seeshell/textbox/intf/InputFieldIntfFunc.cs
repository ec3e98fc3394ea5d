/*
 * Declares one step that maps a state, a command and an external-command accessor to a state.
 */
namespace seeshell.textbox.intf
{
	using seeshell.textbox.intf.types;

	public interface InputFieldIntfFunc
	{
		InputFieldState invoke( InputFieldState state, 
		  InputFieldCmd cmd, seeshell.textbox.intf.types.InputFieldExternalCmds.AccIntfFunc externalMM );
	}
}
