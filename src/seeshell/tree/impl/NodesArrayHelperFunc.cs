/*
 * Finds the node whose key equals the given key in one level of a node list, returning null when
 * none matches.
 */
using System;
using seeshell.textbox.intf.types;
using seeshell.helpers;
using seeshell.tree.intf.types;
using seeshell.types;
using ocean.common;

namespace seeshell.tree.impl
{
  public class NodesArrayHelperFunc
  {

    public static TreeNode tryGet(TreeNodes nodes, string key)
    {
      for (int i = 0; i < nodes.size(); i++)
      {
        TreeNode n = nodes.get(i);
        string key2 = n.getKey();
        if(key2.Equals(key))
        {
          return n;
        }
      }
      return null;
    }
  }
}
