/*
 * Static helpers that turn tree-view node pointers into UFTreeData items, classify a return type
 * as unknown or not, and hand clipboard preparation to UFSClipboardPreparer. getUFSTreeDatas
 * resolves each pointer through tryAsUFTreeData and keeps only nodes that exist and carry data.
 */
namespace genrap.ui.appLogic.ufscomp.ufstree;

using genrap.odl.intf.types.erschema;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.ui.compLib.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.intf;
using genrap.reportschema.clipboard;
using schema.runtime.datatypes;
using TreeNodePtr = genrap.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = genrap.ui.compLib.types.TreeNodesPtr;
using TreeViewNode = genrap.ui.compLib.types.TreeViewNode;
using TreeViewNodes = genrap.ui.compLib.types.TreeViewNodes;

public class UFSHelpers {

 /// <summary>
 /// Returns false for simple or table return types and true for unknown ones; any other kind throws
 /// via Err.errM, so a new ReturnType variant must be handled here.
 /// </summary>
 public static bool isUnknown(ReturnType returnType) {
  bool r_;
  if (returnType.isSimple() || returnType.isTable()) {
   r_ = false;
  } else if (returnType.isUnknown()) {
   r_ = true;
  } else {
   throw ocean.common.Err.errM(returnType);
  }
  return r_;
 }

 /// <summary>
 /// Appends in pointer order; pointers whose node is missing or has no data are skipped, and an
 /// empty pointer list yields UFTreeDatas.EMPTY.
 /// </summary>
 public static UFTreeDatas getUFSTreeDatas(TreeViewNodes nodes, TreeNodesPtr nodesPtr) {
  UFTreeDatas result = UFTreeDatas.EMPTY;
  int i = 0;
  int count = nodesPtr.size();
  for (; i < count; i++) {
   TreeNodePtr ptr = nodesPtr.get(i);
   UFTreeData elem = tryAsUFTreeData(nodes, ptr);
   if (elem != null) {
    result = result.add(elem);
   }
  }
  return result;
 }

 private static UFTreeData tryAsUFTreeData(TreeViewNodes nodes, TreeNodePtr ptr) {
  TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, ptr);
  ImmObject data;
  if (node == null) {
   return null;
  } else {
   data = node.tryGetData();
   if (data == null) {
    return null;
   } else {
    // The data is cast through object to UFTreeData, so node data of another type throws an
    // InvalidCastException instead of being skipped.
    return (UFTreeData)(object)data;
   }
  }
 }

 /// <summary>
 /// Only reorders arguments: special and defaultFormat move behind er, ufn and func in the call to
 /// UFSClipboardPreparer.
 /// </summary>
 public static RSClipboard tryGetClipboard(bool special, bool defaultFormat, ERSchema er, UFSchema ufn, ExpressionIntf func, RelationshipDefs relDefs, UFTreeDatas elem, ocean.models.Model configM) {
  return UFSClipboardPreparer.tryGetClipboard(er, ufn, func, special, defaultFormat, relDefs, elem, configM);
 }
}
