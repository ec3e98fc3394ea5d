/*
 * Declares one tree step from a state, command and external-command accessor to a state.
 */
using seeshell.tree.intf.types;


namespace seeshell.tree.intf
{
	public interface TreeIntfFunc
	{
		TreeState invoke( TreeState state, TreeCmd cmd, TreeExternalCmds.AccIntfFunc externalMM );
	}
}
