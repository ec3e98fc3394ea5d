/*
 * Builds the tree implementation from a font measurer and exposes it only through TreeIntfFunc.
 */
using seeshell.intf;
using seeshell.tree.intf;
using seeshell.tree.impl;

namespace seeshell.tree.fact
{
  public class TreeFactoryFunc
  {
    public static TreeIntfFunc createTreeImpl(FontMSFunc fonts)
    {
      TreeIntfFunc res = TreeImplFunc.create(fonts);

      return res;
    }
  }
}
