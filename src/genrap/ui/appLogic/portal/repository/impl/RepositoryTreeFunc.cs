/*
 * Builds the tree-view nodes for a report repository's directory tree and works out which node is
 * selected and which are expanded. The public createTreeView first builds the node list by
 * recursing from the root directory. It then turns the selected report path into a tree-node
 * pointer, falling back to the root's id, and derives the expanded set from that pointer's
 * ancestors. The two convert overloads copy ids one by one between the path and pointer types,
 * keeping their order.
 */
using System;
using schema.runtime.datatypes;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.ui.appLogic.resources;
using TreeView1 = genrap.ui.compLib.types.TreeView;

namespace genrap.ui.appLogic.portal.repository.impl
{
public class RepositoryTreeFunc {
  
  /// <summary>
  /// Starts from EMPTY and appends each id of the pointer in order, reassigning because add returns
  /// the longer path; an empty pointer gives EMPTY.
  /// </summary>
  public static genrap.reportschema.document.ReposedReportPath convert(TreeNodePtr array) {
    genrap.reportschema.document.ReposedReportPath a = genrap.reportschema.document.ReposedReportPath.EMPTY;
    int b;

    

    for (b = 0; b < array.size(); b++) {
      a = a.add(array.get(b));
    }

    genrap.reportschema.document.ReposedReportPath c = a;
    
    return c;

  
  }

  /// <summary>
  /// Mirror of the public convert, turning a report path into a tree-node pointer id by id.
  /// </summary>
  private static TreeNodePtr convert(genrap.reportschema.document.ReposedReportPath array) {
    TreeNodePtr a = TreeNodePtr.EMPTY;
    int b;

    

    for (b = 0; b < array.size(); b++) {
      a = a.add(array.get(b));
    }

    TreeNodePtr c = a;
    
    return c;

  
  }

  public static TreeView1 createTreeView(genrap.reportschema.repository.ReportRepository root, genrap.reportschema.document.ReposedReportPath selectedOrNull, System.Boolean onlyDirs) {
    TreeViewNodes a = RepositoryTreeFunc.createTreeView(root, onlyDirs);
    TreeNodePtr b = (TreeNodePtr)null;

    

    // Without a selection, the pointer holds only the root directory's id, so the root is
    // selected.
    if ((object)(selectedOrNull) != null) {
      b = RepositoryTreeFunc.convert(selectedOrNull);
    }
    else {
      b = TreeNodePtr.EMPTY.add(root.getRoot().getId());
    }

    TreeView1 c = null;
    
    // A directories-only tree opens with nothing expanded; otherwise every ancestor of the
    // selected node is expanded so the selection is visible.
    if (onlyDirs) {
      c = TreeView1.create(b, a, TreeNodePtrSet.EMPTY);
    }else {
      c = TreeView1.create(b, a, RepositoryTreeFunc.getExpandedSelectedNode(b));
    }

    return c;

  
  }

  /// <summary>
  /// Recurses on the pointer minus its first id, nesting one expanded element per id except the
  /// last. For [r, a, b] it gives {r expanded → {a expanded → {}}}, and b is not included.
  /// </summary>
  public static TreeNodePtrSet getExpandedSelectedNode(TreeNodePtr selected) {
    TreeNodePtrSet a = TreeNodePtrSet.EMPTY;
    if(selected.size() > 1){
      a = a.put(TreeNodePtrSetElem.create(selected.get(0), true, RepositoryTreeFunc.getExpandedSelectedNode(selected.remove(0))));
    }
    else {
      return(TreeNodePtrSet.EMPTY);
    }
    
    return(a);
  }

  /// <summary>
  /// A null repository gives an empty list; otherwise the list holds one node, the root directory,
  /// with all descendants nested under it.
  /// </summary>
  public static TreeViewNodes createTreeView(genrap.reportschema.repository.ReportRepository repOrNull, System.Boolean onlyDirs){
    TreeViewNodes a = TreeViewNodes.EMPTY;
    genrap.reportschema.repository.RRepDirectory b = null;
    TreeViewNode c = null;

    

    if ((object)(repOrNull) == null) {
      return(a);
    }
    else {
      b = repOrNull.getRoot();
    }

    c = getTreeViewNode(b, onlyDirs);
    
    return(a.add(c));
  }

  private static TreeViewNode getTreeViewNode(genrap.reportschema.repository.RRepDirectory root, System.Boolean onlyDirs){
    TreeViewNodes a = RepositoryTreeFunc.getTreeViewNodes(root, onlyDirs);
    TreeChildren b;

    // A directory with no children gets createNone rather than an empty children list.
    if (a.size() == 0) {
      b = TreeChildren.createNone();
    }else {
      b = TreeChildren.createChildren(a);
    }

    TreeViewNode c = TreeViewNode.create(root.getId(), root.getLabel(), EditableOption.createNo(), IconsFunc.FOLDER, IconsFunc.FOLDER, root.getLabel(), (ImmObject)null, b);

    return c;

  
  }

  /// <summary>
  /// Subdirectories are added first, each recursing through getTreeViewNode, then reports, so
  /// folders always come before files. Reports are skipped when onlyDirs is true.
  /// </summary>
  private static TreeViewNodes getTreeViewNodes(genrap.reportschema.repository.RRepDirectory root, System.Boolean onlyDirs) {
    TreeViewNodes a = TreeViewNodes.EMPTY;
    genrap.reportschema.repository.RRepDirectories b = root.getSubDirs();
    int c;
    genrap.reportschema.repository.RRepDirectory d;

    for (c = 0; c < b.size(); c++) {
      d = b.get(c);
      a = a.add(RepositoryTreeFunc.getTreeViewNode(d, onlyDirs));
    }

    genrap.reportschema.repository.RRepDataNodes e;
    int f;

    if (!onlyDirs) {
      e = root.getReports();
      
      for (f = 0; f < e.size(); f++) {
        a = a.add(RepositoryTreeFunc.getTreeViewNodeFromReport(e.get(f)));
      }
    }

    return a;

  
  }

  /// <summary>
  /// Reports are leaves with no children and use the NEW_FILE icon in both icon slots.
  /// </summary>
  private static TreeViewNode getTreeViewNodeFromReport(genrap.reportschema.repository.RRepDataNode node) {
    return TreeViewNode.create(node.getId(), node.getLabel(), EditableOption.createNo(), IconsFunc.NEW_FILE, IconsFunc.NEW_FILE, node.getLabel(), (ImmObject)null, TreeChildren.createNone());

  }

}

}
