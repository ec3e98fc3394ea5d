/*
 * Declares tree setup operations: building an initial state, deriving content from old content,
 * nodes and selected pointers, finding a first node pointer, and assembling look settings that
 * embed input-field settings.
 */
using seeshell.tree.intf.types;
using seeshell.intf;
using seeshell.types;
using seeshell.textbox.intf.types;

namespace seeshell.tree.intf
{
	public interface TreeFunctionsIntfFunc
	{
		TreeState createInitState( TreeContent treeContent, Size prefSize, bool enabled, TreeLookSettings laf, Icons icons, bool multi, bool editable );

		TreeContent getTreeContent( TreeContent oldContent, TreeNodes nodes, TreeNodePtrs sel );

		TreeNodePtr getFirstNodePtr( TreeNodes nodes );

		TreeLookSettings getLookSettings( RGBAColor itemHiglight, RGBAColor unfocusedSelColor, RGBAColor OBackgr, SSFont font, int screenResolution, RGBAColor backgr, InFdLookSettings textbox );
	}
  
}
