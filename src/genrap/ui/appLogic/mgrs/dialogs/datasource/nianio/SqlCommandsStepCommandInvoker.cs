/*
 * Edits the ordered list of SQL commands in a data-source step as pure state transitions: each
 * handler takes an SQLCommandsStepState and returns an updated one, reading the selected entry and
 * the edit-box text from that state. createInvoke is the entry point. It wraps the state and a
 * fresh invoker in an InvokerST, dispatches one SqlCommandsCmd through it, and then forwards every
 * external command collected during that call to the outer deliverer. Most handlers finish with
 * setEnablementState, which posts Up, Down and Remove button enablement matching the new selection
 * and list size. The selected entry keeps its own copy of both index and text, so each handler
 * that moves, adds or removes an entry rebuilds it.
 */
using Err = ocean.common.Err;
using SQLCommandEntry = genrap.ui.appLogic.mgrs.types.SQLCommandEntry;
using SQLCommandEntryOption = genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio
{
/// <summary>
/// The invoker keeps no fields; all data travels in the state argument and the returned state, so
/// one instance can be created for each call.
/// </summary>
public class SqlCommandsStepCommandInvoker : genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.NianioMMFunc
{
  public static genrap.ui.appLogic.mgrs.types.SQLCommandsStepState createInvoke(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.InvokerST invokerST = genrap.ui.appLogic.mgrs.types.SqlCommandsCmd.InvokerST.create(state, new genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.SqlCommandsStepCommandInvoker());
    
    // The invoke runs before external commands are forwarded, so the deliverer receives exactly
    // the commands the handler posted while producing the result.
    invokerST.getIntf().invoke(value);
    
    // Each collected SqlCommandsExtCmd is wrapped as a DataSourceExtCmd and posted in collection
    // order, lifting the step's commands to the data-source level.
    genrap.ui.appLogic.mgrs.dialogs.datasource.nianio.SqlCommandsStepCommandInvoker.invokeSQLCommandsStepExternal(deliverer,invokerST.getExternalCmds());
    
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState result = invokerST.getResult();
    
    return result;
}

  private static void invokeSQLCommandsStepExternal(genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds result)
{
    for(int i=0; i<result.size(); i++)
    {
        deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createSqlCommandsExtCmd(result.get(i)));
    }
}

  /// <summary>
  /// Moves the selected command one place toward the start of the list and keeps it selected; with
  /// no selection only the enablement is refreshed.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState sqlCommandUp(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();
    
    if(option.isCommand())
    {
        genrap.ui.appLogic.mgrs.types.SQLCommandEntry command = option.asCommand();

        int idx = command.getIdx();
        genrap.odl.intf.types.server.SQLCommands cmds = state.getCommands();

        // Index 0 is already first, so nothing moves. Example: commands [a,b,c] with c selected at
        // 2: removing gives [a,b], inserting at 1 gives [a,c,b], and the selection becomes (1,c).
        if(idx!=0)
        {
            string val = cmds.get(idx);
            cmds = cmds.remove(idx);
            idx = idx - 1;
            cmds = cmds.insert(idx, val);
            
            // The entry is rebuilt because it stores its index, and a stale index would break
            // later up, down and remove steps.
            command = SQLCommandEntry.create(idx, val);
            
            state = state.setCommands(cmds);
            state = state.setSelectedCmd(SQLCommandEntryOption.createCommand(command));
        }
    }
    else if(option.isNone())
    {}
    else
    {
        throw Err.errM(option);
    }
    
    setEnablementState(state, deliverer);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Mirror of sqlCommandUp, moving the selected command one place toward the end.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState sqlCommandDown(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();

    if(option.isCommand())
    {
        genrap.ui.appLogic.mgrs.types.SQLCommandEntry command = option.asCommand();

        int idx = command.getIdx();
        genrap.odl.intf.types.server.SQLCommands cmds = state.getCommands();
        
        // Only indexes up to size-2 can move down. Example: with 3 commands, index 0 or 1 moves
        // and index 2 stays; an empty list makes the bound -1, so nothing moves.
        if(idx<(cmds.size()-1) && idx>=0)
        {
            string val = cmds.get(idx);
            cmds = cmds.remove(idx);
            idx = idx + 1;
            cmds = cmds.insert(idx, val);
            
            command = SQLCommandEntry.create(idx, val);
            
            state = state.setCommands(cmds);
            state = state.setSelectedCmd(SQLCommandEntryOption.createCommand(command));
        }
    }
    else if(option.isNone())
    {}
    else
    {
        throw Err.errM(option);
    }
    
    setEnablementState(state, deliverer);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Inserts the current edit-box text as a new command and selects it.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState addSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();
    
    genrap.odl.intf.types.server.SQLCommands cmds = state.getCommands();
    
    int idx;
    
    if(option.isCommand())
    {
        genrap.ui.appLogic.mgrs.types.SQLCommandEntry selected = option.asCommand();

        // With a selection the new command goes right after it: selected index 1 of [a,b,c]
        // inserts at 2, giving [a,b,new,c].
        idx = selected.getIdx()+1;
    }
    else if(option.isNone())
    {
        // With no selection the command is appended at the end, index equal to the current size.
        idx = cmds.size();
    }
    else
    {
        throw Err.errM(option);
    }
    
    string val = state.getCommand();
    
    cmds = cmds.insert(idx, val);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandEntry command = SQLCommandEntry.create(idx, val);
    
    state = state.setCommands(cmds);
    state = state.setSelectedCmd(SQLCommandEntryOption.createCommand(command));

    setEnablementState(state, deliverer);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Removes the selected command and moves the selection to a neighbour so that a command stays
  /// selected whenever the list is not empty.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState removeSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();
    
    genrap.odl.intf.types.server.SQLCommands cmds = state.getCommands();

    if(option.isCommand())
    {
        genrap.ui.appLogic.mgrs.types.SQLCommandEntry command = option.asCommand();

        int idx = command.getIdx();
        
        cmds = cmds.remove(idx);
        
        // Removing the last entry leaves idx past the end, so it is clamped to the new last index.
        // Example: [a,b,c] with 2 selected becomes [a,b], idx becomes 1, and b is selected.
        if(idx>(cmds.size()-1))
        {
            idx = cmds.size()-1;
        }
        
        // When the list became empty the clamp gives -1, so the selection turns to none and the
        // edit text is cleared.
        if(idx>=0)
        {
            string val = cmds.get(idx);
            option = SQLCommandEntryOption.createCommand(SQLCommandEntry.create(idx, val));
            // The edit-box text follows the new selection so that it shows the newly selected
            // command.
            state = state.setCommand(val);
        }
        else
        {
            option = SQLCommandEntryOption.createNone();
            state = state.setCommand("");
        }
        
        state = state.setCommands(cmds);
        state = state.setSelectedCmd(option);
    }
    else if(option.isNone())
    {}
    else
    {
        throw Err.errM(option);
    }
    
    setEnablementState(state, deliverer);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Stores typed text as the edit-box value and, when a command is selected, writes it into the
  /// list at that command's index as well. This handler posts no enablement commands.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState setSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, string cmd, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    state = state.setCommand(cmd);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();
    
    if(option.isCommand())
    {
        genrap.ui.appLogic.mgrs.types.SQLCommandEntry command = option.asCommand();
        genrap.odl.intf.types.server.SQLCommands cmds = state.getCommands();

        command = command.setCommand(cmd);
        
        int idx = command.getIdx();
        
        cmds = cmds.put(idx, cmd);
        
        state = state.setCommands(cmds);
        // The selected entry is rebuilt with the new text so that its copy matches the list.
        state = state.setSelectedCmd(SQLCommandEntryOption.createCommand(SQLCommandEntry.create(idx, cmd)));
    }
    else if(option.isNone())
    {}
    else
    {
        throw Err.errM(option);
    }

    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Changes the selection and loads the chosen command's text into the edit box; selecting none
  /// clears the text.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState setSelectedSqlCommand(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption selectedCmd, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{    
    state = state.setSelectedCmd(selectedCmd);
    
    if(selectedCmd.isCommand())
    {
        string cmd = selectedCmd.asCommand().getCommand();

        state = state.setCommand(cmd);
    }
    else if(selectedCmd.isNone())
    {
        state = state.setCommand("");
    }
    else
    {
        throw Err.errM(selectedCmd);
    }

    setEnablementState(state, deliverer);

    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Replaces the whole list and selects its first command, or selects none with empty edit text
  /// when the list is empty.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState setSqlCommands(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.odl.intf.types.server.SQLCommands commands, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    state = state.setCommands(commands);
    
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option;
    string command = "";
    
    if(commands.size()>0)
    {
        command = commands.get(0);
        option = SQLCommandEntryOption.createCommand(SQLCommandEntry.create(0, command));
    }
    else
    {
        option = SQLCommandEntryOption.createNone();
    }
    
    state = state.setSelectedCmd(option);
    state = state.setCommand(command);
    
    setEnablementState(state, deliverer);

    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state;
    
    return nextState;
}

  /// <summary>
  /// Only records the last server; no enablement commands are posted.
  /// </summary>
  public virtual genrap.ui.appLogic.mgrs.types.SQLCommandsStepState setLastServer(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.LastServer server, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandsStepState nextState = state.setLastServer(server);
    
    return nextState;
}

  /// <summary>
  /// Posts one enablement command each for Up, Down and Remove. Up is enabled when idx&gt;0, Down
  /// when idx&lt;size-1, and Remove whenever a command is selected. Example: size 3, idx 2 gives Up
  /// true, Down false, Remove true. With no selection all three are disabled.
  /// </summary>
  private void setEnablementState(genrap.ui.appLogic.mgrs.types.SQLCommandsStepState state, genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmds.AccIntfFunc deliverer)
{
    genrap.ui.appLogic.mgrs.types.SQLCommandEntryOption option = state.getSelectedCmd();
    
    if(option.isCommand())
    {
        int idx = option.asCommand().getIdx();
        int sizeCmds = state.getCommands().size();

        if(idx>0)
        {
            deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetUpSqlCommandEnabled(true));
        }
        else
        {
            deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetUpSqlCommandEnabled(false));
        }
        if(idx<sizeCmds-1)
        {
            deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetDownSqlCommandEnabled(true));
        }
        else
        {
            deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetDownSqlCommandEnabled(false));
        }
        deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetRemoveSqlCommandEnabled(true));
    }
    else if(option.isNone())
    {
        deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetUpSqlCommandEnabled(false));
        deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetDownSqlCommandEnabled(false));
        deliverer.post(genrap.ui.appLogic.mgrs.types.SqlCommandsExtCmd.createSetRemoveSqlCommandEnabled(false));
    }
    else
    {
        throw Err.errM(option);
    }
}
}
}
