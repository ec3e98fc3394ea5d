/*
 * Creates a fresh node-pointer set function object on each call and exposes it only through its
 * interface.
 */
using seeshell.tree.intf;
using seeshell.tree.impl;

namespace seeshell.tree.fact
{
  public class TreeNodePtrsSetFuncsFunc
  {
    public static TreeNodePtrsSetFuncIntfFunc createTreeNodePtrsSetFuncs()
    {
      TreeNodePtrsSetFuncIntfFunc setfuncs = new TreeNodePtrsSetFuncImplFunc();

      return setfuncs;
    }
  }
}
