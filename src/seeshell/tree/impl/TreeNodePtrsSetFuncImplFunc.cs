/*
 * Keeps a set of tree node paths as nested elements keyed by path segment, where each element
 * records whether its own path is in the set and holds the set of its children. add, contains and
 * remove each take the first segment, look up that element, and then either act on its flag when
 * the path ends there or recurse into its children with the rest of the path.
 */
using System;
using java.lang;
using java.util;
using seeshell.intf;

using seeshell.tree.intf.types;
using seeshell.tree.intf;
using ocean.common;
namespace seeshell.tree.impl
{
public class TreeNodePtrsSetFuncImplFunc : TreeNodePtrsSetFuncIntfFunc {

  public virtual TreeNodePtrSet add(TreeNodePtrSet nds, TreeNodePtr ptr)
  {
    // Paths must have at least one segment. The recursion only calls back in with a non-empty
    // rest, so this check holds on every level.
    Err.ensure(ptr.size() > 0);
    String k = ptr.get(0);
    TreeNodePtrSetElem e = nds.tryGet(k);
    if (e == null) {
      // A missing segment gets a new element that is not itself a member and has no children, so
      // adding a long path creates its intermediate levels as non-members.
      e = TreeNodePtrSetElem.create(k, false, TreeNodePtrSet.EMPTY);
    }
    e = this.add(e, ptr.remove(0));
    return nds.put(e);
  }
  
  private TreeNodePtrSetElem add(TreeNodePtrSetElem e, TreeNodePtr ptr)
  {
    TreeNodePtrSetElem r;
    if (ptr.size() == 0) {
      r = e.setContainsThis(true);
    }  else {
      r = e.setChildren(this.add(e.getChildren(), ptr));
    }
    return r;
  }

  public virtual bool contains(TreeNodePtrSet nds, TreeNodePtr ptr)
  {
    Err.ensure(ptr.size() > 0);
    String k = ptr.get(0);
    TreeNodePtrSetElem e = nds.tryGet(k);
    bool r;
    if (e == null) {
      r = false;
    }  else {
      ptr = ptr.remove(0);
      if (ptr.size() == 0) {
        r = e.getContainsThis();
      }  else {
        r = this.contains(e.getChildren(), ptr);
      }
    }
    return r;
  }

  public virtual TreeNodePtrSet remove(TreeNodePtrSet nds, TreeNodePtr ptr)
  {
    Err.ensure(ptr.size() > 0);
    String k = ptr.get(0);
    TreeNodePtrSetElem e = nds.tryGet(k);
    TreeNodePtrSet newNds;
    if (e == null) {
      newNds = nds;
    }  else {
      ptr = ptr.remove(0);
      if (ptr.size() == 0) {
        e = e.setContainsThis(false);
      }
      else {
        e = e.setChildren(this.remove(e.getChildren(), ptr));
      }
      // An element left with no flag and no children is dropped, so no empty branches remain. For
      // example, removing a then b from a set holding only that path clears b, which then empties
      // a, and a is removed too.
      if (e.getChildren().size() == 0 && !e.getContainsThis()) {
        newNds = nds.remove(k);
      }  else {
        newNds = nds.put(e);
      }
    }
    return newNds;
  }
}
}
