/*
 * Builds the tree helper functions from a font measurer and exposes them only through
 * TreeFunctionsIntfFunc.
 */
using seeshell.intf;
using seeshell.tree.intf;
using seeshell.tree.impl;

namespace seeshell.tree.fact
{
  public class TreeFunctionsFunc
  {
    public static TreeFunctionsIntfFunc createTreeFunctions(FontMSFunc fonts)
    {
      TreeFunctionsIntfFunc res = TreeFunctionsImplFunc.create(fonts);

      return res;
    }
  }
}
