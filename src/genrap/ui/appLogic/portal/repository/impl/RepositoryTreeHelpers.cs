/*
 * Builds a tree view whose selection is kept only if the pointer is found among the given nodes.
 * Otherwise the selection is reset to the empty pointer, while the nodes and expanded set are
 * passed through unchanged.
 */
using genrap.reportschema.repository;
using genrap.reportschema.document;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using TreeView1 = genrap.ui.compLib.types.TreeView;

namespace genrap.ui.appLogic.portal.repository.impl
{
public class RepositoryTreeHelpers {

  public static TreeView1 getTree(TreeViewNodes nodes, TreeNodePtr selected, TreeNodePtrSet expandedNodes) {
    return TreeView1.create(RepositoryTreeHelpers.repair(selected, nodes), nodes, expandedNodes);
  }

  private static TreeNodePtr repair(TreeNodePtr ptr, TreeViewNodes nodes) {
    return (object)TreeViewHelper.tryFindTreeNode(nodes, ptr) == null ? TreeNodePtr.EMPTY : ptr;
  }

}

}
