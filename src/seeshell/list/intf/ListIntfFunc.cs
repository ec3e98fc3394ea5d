/*
 * Declares the list's single command step, which takes the current state, a command and an
 * external accessor and returns the next state.
 */
using java.util;
using seeshell.helpers;
using seeshell.list.intf.types;
using seeshell.types;
using java.io;
using seeshell.intf;
using seeshell.list.intf;

using seeshell.list.impl;

using ocean.common;
namespace seeshell.list.intf
{
  public interface ListIntfFunc {
    
    ListState invoke(ListState state, ListCmd cmd, ListExternalCmds.AccIntfFunc externalMM);
  }
}
