/*
 * Holds the command handlers for a wizard step that edits a list of ODBC data sources, each
 * handler taking the current step state and returning a new one built through setter calls on the
 * state and its input. The static createInvoke runs one command through an InvokerST and forwards
 * any external commands it collected to the outer deliverer. Handlers keep two copies of the data
 * in step: the DataSource held in the selected option and the editable input fields (dsName,
 * odbcName, kind, parameters). updateDSPanel copies the selected source into the fields, and
 * updateDSList writes the selected source back into the datasources list under the possibly
 * renamed key. Error headers are added and removed through getIndex and matching, which compare
 * only the kind of each header.
 */
namespace genrap.ui.appLogic.mgrs.dialogs.datasource.nianio;

[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/ui/appLogic/mgrs/types/DataSourceMultiDSStepCmd+NianioMMFunc;")]
public class DataSourceMultiDSStepCommandInvoker : genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.NianioMMFunc
{
    // Static/Constructors
    public static genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState createInvoke(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState xmlStepState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd value, genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer)
    {
        // The InvokerST is built around the incoming state and a fresh invoker, so each call
        // starts from the given state and shares nothing with earlier calls.
        genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.InvokerST invokerST = genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepCmd.InvokerST.create(xmlStepState, new DataSourceMultiDSStepCommandInvoker());

        // invoke must run before getExternalCmds and getResult are read, because the command
        // handlers post their external commands and produce the new state during this call.
        invokerST.getIntf().invoke(value);
        // External commands are forwarded only after the command has finished, so the outer
        // deliverer receives them in posting order while the step state is already settled.
        invokeMultiDSStepExternal(deliverer, invokerST.getExternalCmds());

        return invokerST.getResult();
    }

    private static void invokeMultiDSStepExternal(genrap.ui.appLogic.mgrs.types.DataSourceExtCmds.AccIntfFunc deliverer, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds result)
    {
        // Each step-level command is wrapped by createMultiDSStepExtCmd so it can travel on the
        // outer DataSourceExtCmds channel; an empty list posts nothing.
        for (int i = 0; i < result.size(); i++)
        {
            deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceExtCmd.createMultiDSStepExtCmd(result.get(i)));
        }
    }

    // Public/Non static

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setODBCParam(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.odl.intf.types.server.ODBCParameter newParam, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        // Replaces the selected ODBC parameter with newParam and selects newParam. State is
        // returned unchanged when no ODBC source is selected or no parameter is selected.
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = multiDSStepState.getInput().getSelectedDS();
        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(selectedDS);
        if (odbcDriverInfoOpt == null)
        {
        }
        else
        {
            genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam = multiDSStepState.getInput().getSelectedParam();
            if (selectedParam.isNone())
            {
            }
            else
            {
                if (!selectedParam.isParam())
                {
                    // The selected option is expected to be either None or Param; any other
                    // variant stops with an error.
                    throw ocean.common.Err.errM((object)selectedParam);
                }

                // The parameters are read from the driver info of the selected source, not from
                // the input's odbcParameters copy, so the source is the one taken as current.
                genrap.odl.intf.types.server.ODBCParameters newParams = odbcDriverInfoOpt.getParameters();
                genrap.odl.intf.types.server.ODBCParameter selectedParamValue = selectedParam.asParam();
                // The old key is removed before put, so a parameter renamed from key K1 to K2
                // leaves no leftover K1 entry; without this step an edit that changes the key
                // would keep both.
                newParams = newParams.remove(selectedParamValue.getKey());
                newParams = newParams.put(newParam);

                multiDSStepState = selfX.updateParams(multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createParam(newParam), selectedDS, odbcDriverInfoOpt, newParams);
            }
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Writes a new parameter collection into every copy that holds it: the driver info, the
    /// selected source, the input's odbcParameters field and, through updateDSList, the datasources
    /// list.
    /// </summary>
    private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState updateParams(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam, genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS, genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfo, genrap.odl.intf.types.server.ODBCParameters @params)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        odbcDriverInfo = odbcDriverInfo.setParameters(@params);
        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiDSInput = multiDSStepState.getInput();
        multiDSInput = multiDSInput.setSelectedParam(selectedParam);
        // The selected source must carry the new driver info before updateDSList runs, because
        // updateDSList builds the list entry from the selected option's body.
        multiDSInput = multiDSInput.setSelectedDS(selfX.setODBCDriverInfo(selectedDS, odbcDriverInfo));
        multiDSInput = multiDSInput.setOdbcParameters(@params);
        multiDSStepState = multiDSStepState.setInput(multiDSInput);

        multiDSStepState = selfX.updateDSList(multiDSStepState);

        return multiDSStepState;
    }

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState addODBCParam(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.odl.intf.types.server.ODBCParameter newParam, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        // Adds newParam to the selected source's parameters and selects it; does nothing when no
        // ODBC source is selected. Key uniqueness rests on what ODBCParameters.put does with an
        // existing key.
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = multiDSStepState.getInput().getSelectedDS();
        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(selectedDS);
        if (odbcDriverInfoOpt != null)
        {
            genrap.odl.intf.types.server.ODBCParameters newParams = odbcDriverInfoOpt.getParameters();
            newParams = newParams.put(newParam);

            multiDSStepState = selfX.updateParams(multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createParam(newParam), selectedDS, odbcDriverInfoOpt, newParams);
        }

        return multiDSStepState;
    }

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState removeODBCParamButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        // Removes the selected parameter and picks a neighbouring one as the new selection, or
        // None when none are left.
        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = input.getSelectedDS();
        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(selectedDS);
        if (odbcDriverInfoOpt == null)
        {
        }
        else
        {
            genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam = input.getSelectedParam();
            if (selectedParam.isNone())
            {
            }
            else
            {
                if (!selectedParam.isParam())
                {
                    throw ocean.common.Err.errM((object)selectedParam);
                }

                genrap.odl.intf.types.server.ODBCParameters newParams = odbcDriverInfoOpt.getParameters();
                genrap.odl.intf.types.server.ODBCParameter selectedParamValue = selectedParam.asParam();
                newParams = newParams.remove(selectedParamValue.getKey());

                // The neighbour is looked up in the collection after removal, so the removed key
                // itself can never be chosen.
                genrap.odl.intf.types.server.ODBCParameter nextParamOpt = selfX.tryGetNextParam(newParams, selectedParamValue.getKey());
                genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption nextParam;
                if (nextParamOpt == null)
                {
                    nextParam = genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createNone();
                }
                else
                {
                    nextParam = genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createParam(nextParamOpt);
                }
                multiDSStepState = selfX.updateParams(multiDSStepState, nextParam, selectedDS, odbcDriverInfoOpt, newParams);
            }
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Looks for the first element, in getAll order, whose key compares greater than key and
    /// returns the element just before it, or that element itself when it is first. With keys A and
    /// C left after removing B: A is not greater, C is, so A is returned. With only D left, D is
    /// returned from index 0. When no key is greater the last element is returned, and an empty
    /// collection gives null.
    /// </summary>
    private genrap.odl.intf.types.server.ODBCParameter tryGetNextParam(genrap.odl.intf.types.server.ODBCParameters @params, string key)
    {
        genrap.odl.intf.types.server.ODBCParameter[] ps = @params.getAll();
        for (int i = 0; i < ps.Length; i++)
        {
            genrap.odl.intf.types.server.ODBCParameter p = ps[i];
            ocean.common.Err.errN((object)p);

            if (com.ms.vjsharp.lang.StringImpl.compareTo(p.getKey(), key) > 0)
            {
                return i > 0 ? ps[i - 1] : ps[0];
            }
        }

        genrap.odl.intf.types.server.ODBCParameter result =
        ps.Length > 0 ? ps[ps.Length - 1] : null;
        return result;
    }

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState editODBCParamButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        // Posts a request to open the parameter editor for the selected parameter; the state
        // itself is not changed here.
        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(multiDSStepState);
        if (odbcDriverInfoOpt != null)
        {
            genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam = multiDSStepState.getInput().getSelectedParam();
            if (selectedParam.isNone())
            {
            }
            else
            {
                if (!selectedParam.isParam())
                {
                    throw ocean.common.Err.errM((object)selectedParam);
                }

                genrap.odl.intf.types.server.ODBCParameter selectedODBCParam = selectedParam.asParam();
                // The editor receives the selected parameter and the driver's other parameters,
                // with the selected key removed from that collection.
                deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createOpenODBCParametrEdit(genrap.ui.appLogic.mgrs.types.ODBCParameterEditParams.create(selectedODBCParam, odbcDriverInfoOpt.getParameters().remove(selectedODBCParam.getKey()))));
            }
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Posts a request to open the add-parameter editor with a new parameter named from prefix and
    /// an empty value. Nothing is stored in the state here.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState addODBCParamButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, string prefix, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(multiDSStepState);
        if (odbcDriverInfoOpt != null)
        {
            // genName gives prefix, or prefix followed by 1, 2, and so on, whichever first is not
            // an existing parameter key.
            genrap.odl.intf.types.server.ODBCParameter emptyODBCParam = selfX.getNewParam(odbcDriverInfoOpt.getParameters(), prefix);
            deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createOpenODBCParametrAdd(genrap.ui.appLogic.mgrs.types.ODBCParameterEditParams.create(emptyODBCParam, odbcDriverInfoOpt.getParameters())));
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Reads the selected source from the state's input; returns null when no source is selected,
    /// and throws for a non-ODBC body.
    /// </summary>
    private genrap.odl.intf.types.server.ODBCDriverInfo tryGetODBCDriverInfo(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = input.getSelectedDS();

        return selfX.tryGetODBCDriverInfo(selectedDS);
    }

    /// <summary>
    /// Builds a parameter with a key not yet in parameters and an empty string value.
    /// </summary>
    private genrap.odl.intf.types.server.ODBCParameter getNewParam(genrap.odl.intf.types.server.ODBCParameters parameters, string prefix)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        string newName = selfX.genName(prefix, parameters);
        return genrap.odl.intf.types.server.ODBCParameter.create(newName, "");
    }

    /// <summary>
    /// Removes the selected source from the list and selects a neighbour, or None when the list
    /// becomes empty. Nothing happens when no source is selected.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState removeDSButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiDSInput = multiDSStepState.getInput();
        genrap.odl.intf.types.server.DataSources datasources = multiDSInput.getDatasources();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = multiDSInput.getSelectedDS();
        if (selectedDS.isNone())
        {
        }
        else
        {
            if (!selectedDS.isDs())
            {
                throw ocean.common.Err.errM((object)selectedDS);
            }

            genrap.odl.intf.types.server.DataSource selectedDSValue = selectedDS.asDs();
            // The removal uses the selected source's current name, which is its key in the list
            // because updateDSList keeps the two in step.
            datasources = datasources.remove(selectedDSValue.getName());
            multiDSInput = multiDSInput.setDatasources(datasources);
            multiDSStepState = multiDSStepState.setInput(multiDSInput);

            // tryGetNextDS follows the same rule as tryGetNextParam: the element before the first
            // name that compares greater than the removed one, else the first or last element,
            // else null.
            genrap.odl.intf.types.server.DataSource nextDSOpt = selfX.tryGetNextDS(datasources, selectedDSValue.getName());
            genrap.ui.appLogic.mgrs.types.SelectedDSOption nextDS;
            if (nextDSOpt == null)
            {
                nextDS = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createNone();
            }
            else
            {
                nextDS = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(nextDSOpt);
            }

            // Going through setSelectedDSCmd also clears the step errors and reloads the input
            // fields from the newly selected source.
            multiDSStepState = selfX.setSelectedDSCmd(multiDSStepState, nextDS, deliverer);
        }

        return multiDSStepState;
    }

    /// <summary>
    /// With names A and C left after removing B, index 1 holds the first greater name, so A at
    /// index 0 is returned; with no greater name the last element is returned, and an empty list
    /// gives null.
    /// </summary>
    private genrap.odl.intf.types.server.DataSource tryGetNextDS(genrap.odl.intf.types.server.DataSources datasources, string name)
    {
        genrap.odl.intf.types.server.DataSource[] dss = datasources.getAll();
        for (int i = 0; i < dss.Length; i++)
        {
            genrap.odl.intf.types.server.DataSource ds = dss[i];
            ocean.common.Err.errN((object)ds);

            if (com.ms.vjsharp.lang.StringImpl.compareTo(ds.getName(), name) > 0)
            {
                return i > 0 ? dss[i - 1] : dss[0];
            }
        }

        genrap.odl.intf.types.server.DataSource result =
        dss.Length > 0 ? dss[dss.Length - 1] : null;
        return result;
    }

    /// <summary>
    /// Adds a new ODBC source with a name not already used and selects it, which also loads its
    /// values into the input fields.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState addDSButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, string prefix, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = multiDSStepState.getInput();
        genrap.odl.intf.types.server.DataSources datasources = input.getDatasources();
        string newName = selfX.genName(prefix, datasources);
        // The new source starts from getInitialODBC: driver name "DSN", no parameters and the DSN
        // driver kind.
        genrap.odl.intf.types.server.DataSource emptyDS = genrap.odl.intf.types.server.DataSource.create(newName, genrap.odl.intf.types.server.DataSourceBody.createOdbc(selfX.getInitialODBC()));
        datasources = datasources.put(emptyDS);
        input = input.setDatasources(datasources);
        multiDSStepState = multiDSStepState.setInput(input);

        multiDSStepState = selfX.setSelectedDSCmd(multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(emptyDS), deliverer);

        return multiDSStepState;
    }

    /// <summary>
    /// Driver info with an empty name, no parameters and the DSN kind; used by getEmptyDS to fill
    /// the fields when nothing is selected.
    /// </summary>
    private genrap.odl.intf.types.server.ODBCDriverInfo getEmptyODBC()
    {
        return genrap.odl.intf.types.server.ODBCDriverInfo.create("", genrap.odl.intf.types.server.ODBCParameters.EMPTY, genrap.odl.intf.types.server.ODBCDriverKind.createDsn());
    }

    /// <summary>
    /// A source with an empty name and empty ODBC info, so updateDSPanel shows blank fields for the
    /// None selection.
    /// </summary>
    private genrap.odl.intf.types.server.DataSource getEmptyDS()
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        return genrap.odl.intf.types.server.DataSource.create("", genrap.odl.intf.types.server.DataSourceBody.createOdbc(selfX.getEmptyODBC()));
    }

    private genrap.odl.intf.types.server.ODBCDriverInfo getInitialODBC()
    {
        return genrap.odl.intf.types.server.ODBCDriverInfo.create("DSN", genrap.odl.intf.types.server.ODBCParameters.EMPTY, genrap.odl.intf.types.server.ODBCDriverKind.createDsn());
    }

    /// <summary>
    /// Starts from prefix and then tries prefix1, prefix2 and so on until a name is not a key. With
    /// prefix "DS" and keys DS and DS1, the loop tries DS, then DS1, then returns DS2; an empty
    /// list returns prefix itself.
    /// </summary>
    private string genName(string prefix, genrap.odl.intf.types.server.DataSources datasources)
    {
        string newName = prefix;
        int nameSuffix = 1;
        while (datasources.hasKey(newName))
        {
            newName = new java.lang.StringBuffer().append(prefix).append(nameSuffix).ToString();
            nameSuffix++;
        }
        return newName;
    }

    /// <summary>
    /// Same naming rule as the overload above, applied to parameter keys instead of data source
    /// names.
    /// </summary>
    private string genName(string prefix, genrap.odl.intf.types.server.ODBCParameters @params)
    {
        string newName = prefix;
        int nameSuffix = 1;
        while (@params.hasKey(newName))
        {
            newName = new java.lang.StringBuffer().append(prefix).append(nameSuffix).ToString();
            nameSuffix++;
        }
        return newName;
    }

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setODBCNameCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, string name, bool setPath, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        // When setPath is set the name is also stored as the DSN file chooser's parameter, before
        // and independently of whether an ODBC source is selected.
        if (setPath)
        {
            multiDSStepState = multiDSStepState.setDsnFileChooserParams(genrap.ui.appLogic.mgrs.types.DsnFileChooserParams.create(name));
        }

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiDSInput = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = multiDSInput.getSelectedDS();

        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(selectedDS);
        if (odbcDriverInfoOpt != null)
        {
            // Adds the empty-ODBC-name error when name is empty and removes it when name is not,
            // keeping at most one such entry.
            multiDSStepState = selfX.setWizardEmptyValidState(multiDSStepState, name, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyODBCName());

            // The input field always takes the typed value, but the source's driver name only
            // changes for a non-empty value, so clearing the field keeps the last non-empty name
            // in the source.
            multiDSInput = multiDSInput.setOdbcName(name);
            if (com.ms.vjsharp.lang.StringImpl.length(name) > 0)
            {
                odbcDriverInfoOpt = odbcDriverInfoOpt.setName(name);
                multiDSInput = multiDSInput.setSelectedDS(selfX.setODBCDriverInfo(selectedDS, odbcDriverInfoOpt));
            }
            multiDSStepState = multiDSStepState.setInput(multiDSInput);

            multiDSStepState = selfX.updateDSList(multiDSStepState);
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Sets the driver kind on the selected source and on the input field, then writes the source
    /// back into the list; does nothing when no source is selected.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setSelectedODBCDriverKind(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.odl.intf.types.server.ODBCDriverKind kind, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiDSInput = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = multiDSInput.getSelectedDS();

        genrap.odl.intf.types.server.ODBCDriverInfo odbcDriverInfoOpt = selfX.tryGetODBCDriverInfo(selectedDS);
        if (odbcDriverInfoOpt != null)
        {
            odbcDriverInfoOpt = odbcDriverInfoOpt.setKind(kind);
            multiDSInput = multiDSInput.setSelectedDS(selfX.setODBCDriverInfo(selectedDS, odbcDriverInfoOpt));
            multiDSInput = multiDSInput.setOdbcDriverKind(kind);
            multiDSStepState = multiDSStepState.setInput(multiDSInput);

            multiDSStepState = selfX.updateDSList(multiDSStepState);
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Changes only the parameter selection; the parameters and the list are left as they are.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setSelectedODBCParamCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption selectedParam, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        multiDSStepState = multiDSStepState.setInput(multiDSStepState.getInput().setSelectedParam(selectedParam));

        return multiDSStepState;
    }

    /// <summary>
    /// Step errors are cleared first, so validation errors shown for the previous source do not
    /// carry over to the new selection.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setSelectedDSCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        multiDSStepState = multiDSStepState.setStepErrors(genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY);

        multiDSStepState = multiDSStepState.setInput(multiDSStepState.getInput().setSelectedDS(selectedDS));

        // updateDSPanel reloads every input field from the new selection and resets the selected
        // parameter to None.
        multiDSStepState = selfX.updateDSPanel(multiDSStepState);

        return multiDSStepState;
    }

    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setDSNameCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, string name, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        // Both checks run on every keystroke: one adds or removes the empty-name error, the other
        // the existing-name error.
        multiDSStepState = selfX.setWizardEmptyValidState(multiDSStepState, name, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createEmptyDSName());
        multiDSStepState = selfX.setWizardExistDSValidState(multiDSStepState, name);

        multiDSStepState = multiDSStepState.setInput(multiDSStepState.getInput().setDsName(name));

        // The list is rewritten only when the name is non-empty and not taken by another source.
        // Otherwise dsName in the input diverges from the selected source's key until a valid name
        // is typed, and updateDSList keeps the old key meanwhile.
        if (selfX.isValidDSName(name, multiDSStepState.getInput()))
        {
            multiDSStepState = selfX.updateDSList(multiDSStepState);
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Adds the existing-name error when name is taken by a source other than the selected one, and
    /// removes the present entry otherwise. Because matching compares only the header kind, an
    /// entry created for an earlier name counts as already present and is neither added again nor
    /// replaced.
    /// </summary>
    private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setWizardExistDSValidState(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState state, string name)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header = genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader.createExistingDSName(name);
        bool shouldAdd = selfX.getIndex(header, state.getStepErrors()) == -1;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = state.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = input.getSelectedDS();

        bool hasDS;
        if (selectedDS.isNone())
        {
            hasDS = false;
        }
        else
        {
            if (!selectedDS.isDs())
            {
                throw ocean.common.Err.errM((object)selectedDS);
            }

            genrap.odl.intf.types.server.DataSources datasources = input.getDatasources();
            // The selected source's own name is removed before the lookup, so typing a source's
            // current name is not reported as a duplicate.
            genrap.odl.intf.types.server.DataSources newDS = datasources.remove(selectedDS.asDs().getName());
            hasDS = newDS.hasKey(name);
        }

        if (!hasDS)
        {
            if (!shouldAdd)
            {
                // getIndex is called again on the current table because state may have changed
                // since shouldAdd was computed; it returns the first matching entry.
                state = state.setStepErrors(state.getStepErrors().remove(selfX.getIndex(header, state.getStepErrors())));
            }
        }
        else
        {
            if (shouldAdd)
            {
                state = state.setStepErrors(state.getStepErrors().add(header));
            }
        }

        return state;
    }

    /// <summary>
    /// Keeps at most one entry of the given header kind: adds it when the value is empty and
    /// absent, removes the first match when the value is non-empty and present.
    /// </summary>
    private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setWizardEmptyValidState(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState state, string @string, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        bool shouldAdd = selfX.getIndex(header, state.getStepErrors()) == -1;

        // Only the exact empty string counts as empty; a value made of spaces is treated as
        // filled.
        if (!com.ms.vjsharp.lang.StringImpl.equals(@string, (object)""))
        {
            if (!shouldAdd)
            {
                state = state.setStepErrors(state.getStepErrors().remove(selfX.getIndex(header, state.getStepErrors())));
            }
        }
        else
        {
            if (shouldAdd)
            {
                state = state.setStepErrors(state.getStepErrors().add(header));
            }
        }

        return state;
    }

    /// <summary>
    /// A name is valid when it is non-empty and, with a source selected, is not the key of any
    /// other source. With sources A and B and A selected, "B" is invalid, while "A" and "C" are
    /// valid. With no selection any non-empty name is valid.
    /// </summary>
    private bool isValidDSName(string name, genrap.ui.appLogic.mgrs.types.MultiDataSourceInput inputs)
    {
        if (com.ms.vjsharp.lang.StringImpl.length(name) == 0)
        {
            return false;
        }
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = inputs.getSelectedDS();
        genrap.odl.intf.types.server.DataSources datasources = inputs.getDatasources();
        if (selectedDS.isNone())
        {
            return true;
        }
        if (selectedDS.isDs())
        {
            datasources = datasources.remove(selectedDS.asDs().getName());
        }
        else
        {
            throw ocean.common.Err.errM((object)selectedDS);
        }
        // XOR with true negates hasKey, so the result is true only when no other source uses the
        // name.
        bool result = datasources.hasKey(name) ^ true;

        return result;
    }

    /// <summary>
    /// Returns the index of the first entry of the same kind as header, or -1 when there is none;
    /// the -1 result is what the callers test to decide whether to add.
    /// </summary>
    private int getIndex(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header, genrap.ui.appLogic.mgrs.types.DataSourceErrorTable stepErrors)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        int result = -1;
        for (int i = 0; i < stepErrors.size(); i++)
        {
            genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader err = stepErrors.get(i);
            bool matches = selfX.matching(err, header);
            if (matches)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Two headers match when they are of the same kind; any data a header carries, such as the
    /// name in ExistingDSName, is not compared.
    /// </summary>
    private bool matching(genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader err, genrap.ui.appLogic.mgrs.types.DataSourceErrorHeader header)
    {
        bool result =
        (err.isEmptyServer() ? header.isEmptyServer() :
        err.isEmptyTnsName() ? header.isEmptyTnsName() :
        err.isEmptyDb() ? header.isEmptyDb() :
        err.isEmptyUser() ? header.isEmptyUser() :
        err.isEmptyPassword() ? header.isEmptyPassword() :
        err.isEmptyXmlFile() ? header.isEmptyXmlFile() :
        err.isEmptyXsdFile() ? header.isEmptyXsdFile() :
        err.isEmptyDSName() ? header.isEmptyDSName() :
        err.isEmptyODBCName() ? header.isEmptyODBCName() :
        err.isExistingDSName() ? header.isExistingDSName() :
        err.isDataSourceNotSupported() ? header.isDataSourceNotSupported() :
        err.isDriverNotSupported() ? header.isDriverNotSupported() :
        err.isAuthenticationNotSupported() ? header.isAuthenticationNotSupported() :
        false);
        // A false result is normal when the kinds differ; the throw is reached only when err is of
        // none of the listed kinds.
        if (result == false
            && !err.isEmptyServer() && !err.isEmptyTnsName() && !err.isEmptyDb() && !err.isEmptyUser() && !err.isEmptyPassword() && !err.isEmptyXmlFile() && !err.isEmptyXsdFile() && !err.isEmptyDSName() && !err.isEmptyODBCName() && !err.isExistingDSName() && !err.isDataSourceNotSupported() && !err.isDriverNotSupported() && !err.isAuthenticationNotSupported())
        {
            throw ocean.common.Err.errM((object)err);
        }
        return result;
    }

    private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState updateDSList(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState)
    {
        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = input.getSelectedDS();
        // With no selection there is nothing to write back, so the list is left as is.
        if (selectedDS.isNone())
        {
        }
        else if (selectedDS.isDs())
        {
            genrap.odl.intf.types.server.DataSource ds = selectedDS.asDs();
            genrap.odl.intf.types.server.DataSourceBody body = ds.getBody();
            genrap.odl.intf.types.server.ODBCDriverInfo newODBCDriverInfo = null;
            if (body.isOdbc())
            {
                newODBCDriverInfo = body.asOdbc();
            }
            else
            {
                throw ocean.common.Err.errM((object)body);
            }

            genrap.odl.intf.types.server.DataSources datasources = input.getDatasources();
            // The source is removed under its old name and re-put under input.getDsName(), which
            // is how a rename reaches the list. If dsName is empty or duplicates another key, the
            // old name is kept instead, so no other source is overwritten and no empty key is stored.
            string newName = isValidDSName(input.getDsName(), input) ? input.getDsName() : ds.getName();
            datasources = datasources.remove(ds.getName());

            // Only the ODBC body is carried over from the selected source, and the name comes from
            // the input field when it is valid.
            ds = genrap.odl.intf.types.server.DataSource.create(newName, genrap.odl.intf.types.server.DataSourceBody.createOdbc(newODBCDriverInfo));
            // After put, the selected option is replaced with the rebuilt source so that the
            // selection and the list entry carry the same name and body.
            datasources = datasources.put(ds);
            input = input.setDatasources(datasources);
            input = input.setSelectedDS(genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(ds));
            multiDSStepState = multiDSStepState.setInput(input);
        }
        else
        {
            throw ocean.common.Err.errM((object)selectedDS);
        }

        return multiDSStepState;
    }

    /// <summary>
    /// Copies the selected source into the input fields, or the blank values from getEmptyDS when
    /// nothing is selected, and resets the parameter selection to None.
    /// </summary>
    private genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState updateDSPanel(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.MultiDataSourceInput input = multiDSStepState.getInput();
        genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS = input.getSelectedDS();
        genrap.odl.intf.types.server.DataSource ds;
        if (selectedDS.isNone())
        {
            ds = selfX.getEmptyDS();
        }
        else if (selectedDS.isDs())
        {
            ds = selectedDS.asDs();
        }
        else
        {
            throw ocean.common.Err.errM((object)selectedDS);
        }

        // dsName is loaded from the source's current key, which makes the input and the list agree
        // again after a selection change.
        input = input.setDsName(ds.getName());

        genrap.odl.intf.types.server.DataSourceBody body = ds.getBody();
        genrap.odl.intf.types.server.ODBCDriverInfo odbc;
        if (body.isOdbc())
        {
            odbc = body.asOdbc();
            input = input.setSelectedParam(genrap.ui.appLogic.mgrs.types.SelectedODBCParamOption.createNone());
            input = input.setOdbcName(odbc.getName());
            input = input.setOdbcDriverKind(odbc.getKind());
            input = input.setOdbcParameters(odbc.getParameters());
        }
        else
        {
            throw ocean.common.Err.errM((object)body);
        }

        multiDSStepState = multiDSStepState.setInput(input);
        return multiDSStepState;
    }

    /// <summary>
    /// Returns the ODBC driver info of the selected source, or null for no selection. Callers take
    /// null to mean "nothing to edit" and return the state unchanged.
    /// </summary>
    private genrap.odl.intf.types.server.ODBCDriverInfo tryGetODBCDriverInfo(genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS)
    {
        genrap.odl.intf.types.server.ODBCDriverInfo result;
        if (selectedDS.isNone())
        {
            result = null;
        }
        else if (selectedDS.isDs())
        {
            genrap.odl.intf.types.server.DataSource ds = selectedDS.asDs();
            genrap.odl.intf.types.server.DataSourceBody body = ds.getBody();
            if (body.isOdbc())
            {
                result = body.asOdbc();
            }
            else
            {
                throw ocean.common.Err.errM((object)body);
            }
        }
        else
        {
            throw ocean.common.Err.errM((object)selectedDS);
        }
        return result;
    }

    /// <summary>
    /// Returns a selection whose source has its ODBC body replaced by newInfo; a None selection is
    /// passed through. Only the option is rebuilt, so the datasources list still holds the old body
    /// until updateDSList runs.
    /// </summary>
    private genrap.ui.appLogic.mgrs.types.SelectedDSOption setODBCDriverInfo(genrap.ui.appLogic.mgrs.types.SelectedDSOption selectedDS, genrap.odl.intf.types.server.ODBCDriverInfo newInfo)
    {
        genrap.ui.appLogic.mgrs.types.SelectedDSOption result;
        if (selectedDS.isNone())
        {
            result = selectedDS;
        }
        else if (selectedDS.isDs())
        {
            genrap.odl.intf.types.server.DataSource ds = selectedDS.asDs();
            genrap.odl.intf.types.server.DataSourceBody body = ds.getBody();
            if (body.isOdbc())
            {
                body = genrap.odl.intf.types.server.DataSourceBody.createOdbc(newInfo);
                result = genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(ds.setBody(body));
            }
            else
            {
                throw ocean.common.Err.errM((object)body);
            }
        }
        else
        {
            throw ocean.common.Err.errM((object)selectedDS);
        }

        return result;
    }

    /// <summary>
    /// Loads a multi-source history entry: records it, converts it to a datasources list, clears
    /// errors, selects the first source or None, and reloads the input fields.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setLastHistoryChosenCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState multiDSStepState, genrap.config.DatabaseServerOption dso, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        DataSourceMultiDSStepCommandInvoker selfX = this;

        genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState result;
        if (dso.isMulti())
        {
            multiDSStepState = multiDSStepState.setLastHistoryChosen(dso);
            genrap.odl.intf.types.server.DataSources datasources = DataSourceServerHelper.convert(dso.asMulti());
            // Errors are cleared because they belonged to the sources being replaced.
            multiDSStepState = multiDSStepState.setStepErrors(genrap.ui.appLogic.mgrs.types.DataSourceErrorTable.EMPTY);
            genrap.ui.appLogic.mgrs.types.MultiDataSourceInput multiInput = multiDSStepState.getInput();
            multiInput = multiInput.setDatasources(datasources);
            genrap.odl.intf.types.server.DataSource ds = selfX.tryGetFirst(datasources);
            if (ds == null)
            {
                multiInput = multiInput.setSelectedDS(genrap.ui.appLogic.mgrs.types.SelectedDSOption.createNone());
            }
            else
            {
                multiInput = multiInput.setSelectedDS(genrap.ui.appLogic.mgrs.types.SelectedDSOption.createDs(ds));
            }
            multiDSStepState = multiDSStepState.setInput(multiInput);
            multiDSStepState = selfX.updateDSPanel(multiDSStepState);
            result = multiDSStepState;
        }
        else
        {
            // The other known option kinds are rejected with a plain error; a kind outside this
            // list is rejected with the option in the error.
            if (dso.isDb2() || dso.isOracle() || dso.isNone() || dso.isServer() || dso.isXml() || dso.isLotus())
            {
                throw ocean.common.Err.err();
            }
            throw ocean.common.Err.errM((object)dso);
        }
        return result;
    }

    /// <summary>
    /// Returns the first element in getAll order, or null for an empty list.
    /// </summary>
    private genrap.odl.intf.types.server.DataSource tryGetFirst(genrap.odl.intf.types.server.DataSources datasources)
    {
        genrap.odl.intf.types.server.DataSource[] dss = datasources.getAll();
        genrap.odl.intf.types.server.DataSource result =
        dss.Length > 0 ? dss[0] : null;
        return result;
    }

    /// <summary>
    /// Opens the DSN file chooser with the parameters stored by setODBCNameCmd when it was called
    /// with setPath; the state is returned unchanged.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState dsnFileButtonPressedCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState state, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        deliverer.post(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmd.createOpenDsnFileChooser(state.getDsnFileChooserParams()));
        return state;
    }

    /// <summary>
    /// Only stores the flag on the state; no other field is touched.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setSelDSChangesEnabledCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState state, bool value, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        return state.setSelDSChangesEnabled(value);
    }

    /// <summary>
    /// Only stores the flag on the state; no other field is touched.
    /// </summary>
    public virtual genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState setSelParamChangesEnabledCmd(genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepState state, bool value, genrap.ui.appLogic.mgrs.types.DataSourceMultiDSStepExtCmds.AccIntfFunc deliverer)
    {
        return state.setSelParamChangesEnabled(value);
    }

    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // The result of ObjectImpl.clone is discarded; the object returned is the shallow copy
        // from base.MemberwiseClone.
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString()
    {
        // The string comes from ObjectImpl.jloToString, not from the .NET default ToString.
        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    }
}
