/*
 * Declares a cell renderer that turns one list item, its selection and focus flags, cell size and
 * look settings into draw commands.
 */
using java.util;
using seeshell.helpers;
using seeshell.list.intf.types;
using seeshell.types;
using java.io;
using seeshell.list.impl;
using seeshell.intf;
using ocean.common;
namespace seeshell.list.intf
{
  public interface RendererIntfFunc {
    SSDrawCmds render(ListItem item,
        bool isSelected, bool componentHasFocus, bool cellHasFocus,
        Size elementSize, ListLookSettings ui);
  }
}
