/*
 * Keeps a report designer's fetched data in step with its document by running query work on three
 * low-priority background threads. A change to the updater data model steps a refresh counter and
 * wakes the update thread. That thread builds a probe from the report schema, server state,
 * arguments and data limit, and fetches only when the cache accepts the probe. The same change
 * wakes the cancel thread, which keeps cancelling the data source while the refresh state manager
 * reports that the running fetch is outdated. An explicit refresh through doRefreshDataProc
 * reloads the data source first. A fetch completes the report arguments, writes changed arguments
 * back to the document, runs the query, and then either stores the fixed tree data or marks the
 * connection offline and shows an error box.
 */
using System;
using java.lang;
using ocean.common;
using ocean.models;
using static genrap.logic.intf.appliers.DocumentCmd;
using genrap.logic.intf.appliers;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.log.intf;
using genrap.log.fact;
using genrap.log.types;
using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.helpers.types;
using genrap.ui.appLogic.dialogs;
using genrap.ui.appLogic.intf;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.lang;
using genrap.ui.appLogic.updaters.types;
using genrap.reportschema.document;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.server;

namespace genrap.ui.appLogic.updaters
{
  public partial class DataUpdater
    : ocean.common.Disposable
  {
    #region Member Variables
    private readonly ParentComp parentComp;
    private readonly CompsFactory cFactory;
    private readonly RSQueryExtractorIntf queryExtractor;
    private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;
    private readonly Model updaterDataM;
    /// <summary>
    /// Holds the two model listener registrations made in the constructor, so dispose can remove
    /// them before the threads are stopped.
    /// </summary>
    private readonly MultiDisposer disposer;
    private readonly Dictionary dictionary;
    private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM;
    private readonly StatusBarOperationInstance statOper;
    private readonly ODDLDataSource dataSource;
    private readonly DataUpdaterCache cache;

    /// <summary>
    /// Held for the whole of doRefreshData, so fetches from the update thread and the refresh
    /// thread never overlap.
    /// </summary>
    private readonly Monitor lockRefreshData = new Monitor();
    /// <summary>
    /// Guards every write to refreshingSM, so the TRUE and FALSE sets of one fetch are not
    /// interleaved with those of another.
    /// </summary>
    private readonly Monitor lockRefreshing = new Monitor();
    /// <summary>
    /// Taken by UpdateProc around each change-driven update.
    /// </summary>
    private readonly Monitor mainRefreshLock = new Monitor();
    /// <summary>
    /// Shared by three parties: CancelStepperProc steps it on each model change, refreshData
    /// brackets the fetch with nextRun and nextDone, and doCancelQuery asks it whether the running
    /// fetch must be cancelled.
    /// </summary>
    private readonly RefreshStateMgr refreshStateMgr = new RefreshStateMgr();

    private readonly GenrapLog genrapLog;

    /// <summary>
    /// Its updateProc is attached to the model through the cancel stepper, so it runs doUpdate
    /// after every change.
    /// </summary>
    private readonly Updater dataUpdater;
    /// <summary>
    /// Woken only through doRefreshDataProc, for explicit refreshes.
    /// </summary>
    private readonly Updater dataRefresher;
    /// <summary>
    /// Listens to the model directly and runs doCancelQuery after every change.
    /// </summary>
    private readonly Updater dataCanceller;

    /// <summary>
    /// Exposed through getRefreshingM. It is TRUE only while doRefreshData is past its checks and
    /// fetching.
    /// </summary>
    private readonly SimpleModel refreshingSM = new SimpleModel(java.lang.Boolean.FALSE);
    #endregion

    #region Constructors and Finalizers
    public static DataUpdater create(ParentComp pc,
                                     CompsFactory cFactory,
                                     Model updaterDataM,
                                     genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
                                     genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM,
                                     StatusBarOperation statOper,
                                     ODDLDataSource dataSource,
                                     DataUpdaterCache cache,
                                     Dictionary dictionary)
    {
      // The only way to build an instance. Building it starts the three worker threads at once.
      return new DataUpdater(pc, cFactory, updaterDataM, logicMM, docMM, statOper,
                             dataSource, cache, dictionary);
    }

    private DataUpdater(ParentComp pc,
                        CompsFactory cFactory,
                        Model updaterDataM,
                        genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
                        genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM,
                        StatusBarOperation statOper,
                        ODDLDataSource dataSource,
                        DataUpdaterCache cache,
                        Dictionary dictionary)
    {
      parentComp = pc;
      this.cFactory = cFactory;
      this.logicMM = logicMM;
      this.updaterDataM = updaterDataM;
      disposer = new MultiDisposer();
      this.cache = cache;
      this.queryExtractor = LogicFactory.createQueryExtractor();
      // Takes a separate status-bar instance, so this updater's messages are kept apart from the
      // one passed in.
      this.statOper = statOper.getNewInstance();
      this.dataSource = dataSource;
      this.docMM = docMM;
      this.dictionary = dictionary;
      genrapLog = genrap.log.fact.GenrapLogFact.getInstance();

      dataUpdater = new Updater(getUpdateProc(mainRefreshLock));
      dataRefresher = new Updater(getRefreshDataProc());
      dataCanceller = new Updater(getCancelQueryProc());

      // Each Updater runs as the body of its own named minimum-priority thread. The Procs returned
      // by updateProc() are what listeners and callers invoke to wake that thread.
      Thread t1 = new Thread(dataUpdater, "DataUpdater");
      t1.setPriority(Thread.MIN_PRIORITY);
      t1.start();

      Thread t2 = new Thread(dataRefresher, "DataRefresher");
      t2.setPriority(Thread.MIN_PRIORITY);
      t2.start();

      Thread t3 = new Thread(dataCanceller, "DataCanceller");
      t3.setPriority(Thread.MIN_PRIORITY);
      t3.start();

      // The stepper runs before the update proc. The refresh state manager has therefore already
      // counted a change before a new update can start.
      disposer.add(updaterDataM.addListener(mkCancelStepper(dataUpdater.updateProc())));
      // Registered separately, so a change also triggers a cancel check of any fetch still running
      // for older data.
      disposer.add(updaterDataM.addListener(dataCanceller.updateProc()));
    }
    #endregion

    #region Methods
    /// <summary>
    /// Wraps proc so that every call first advances the refresh state manager. This is what lets
    /// doCancelQuery notice that data has changed during a fetch.
    /// </summary>
    private Proc mkCancelStepper(Proc proc)
    {
      return new CancelStepperProc(this, proc);
    }

    /// <summary>
    /// The lock is passed in rather than read from the field. The constructor hands over
    /// mainRefreshLock.
    /// </summary>
    private Proc getUpdateProc(Monitor lock_Renamed)
    {
      return new UpdateProc(this, lock_Renamed);
    }

    private UpdaterData getData()
    {
      return ((UpdaterData)updaterDataM.get());
    }

    /// <summary>
    /// Change-driven update: no reload, and nothing happens when there is no report schema or when
    /// cache.testAndSet rejects the probe.
    /// </summary>
    private void doUpdate()
    {
      UpdaterData data = getData();
      RefreshDataProbe probe = tryExtract(queryExtractor, data);

      if (probe != null && cache.testAndSet(probe))
      {
        doRefreshData(data, false);
      }
    }

    /// <summary>
    /// Returns null when the document has no report schema. Otherwise it builds the query from the
    /// schema, the ER model with its primary-key info, the privileges and the mapping, and packs it
    /// with the server state, arguments and data limit. These are the inputs of a fetch, and they
    /// are compared by the cache and the refresh state manager.
    /// </summary>
    private static RefreshDataProbe tryExtract(RSQueryExtractorIntf queryExtractor, UpdaterData data)
    {
      genrap.reportschema.document.ReportSchema rs = data.tryGetRs();

      if (rs == null)
      {
        return null;
      }

      genrap.logic.intf.appliers.ServerState serverState = data.getServerState();
      genrap.odl.intf.types.erschema.AppODDLSchema oddl = data.getOddl();

      RSQuery query = queryExtractor.extractQuery(rs,
                                                  genrap.odl.intf.types.erschema.ERSchemaWithPKInfo.create(oddl.getSchema().getEr(), oddl.getEntsWithoutPK()),
                                                  data.getPrivileges(),
                                                  oddl.getSchema().getMapping()
                                                  );
      genrap.odl.intf.types.query.RSQueryArgs queryArgs = data.getArgs();
      DataLimit limit = data.getDataLimit();
      return RefreshDataProbe.create(query, serverState, queryArgs, limit);
    }

    /// <summary>
    /// The designer's data fetch: the report's arguments are completed, then its query is run on
    /// the data source and the result handed to the document. reload is true for an explicit
    /// refresh (RefreshDataProc) and makes the data source reload its data first.
    /// </summary>
    private void doRefreshData(UpdaterData data, bool reload)
    {
      // One fetch at a time: a change-driven update and an explicit refresh wait for each other.
      lock (lockRefreshData)
      {
        // Only Online may query; the other states leave the document's data as it is.
        if (!canRefresh(data.getServerState()))
        {
          return;
        }

        genrap.reportschema.document.ReportSchema rs = data.tryGetRs();

        if (rs == null)
        {
          return;
        }

        lock (lockRefreshing)
        {
          refreshingSM.set(java.lang.Boolean.TRUE);
        }

        try
        {
          // Argument completion may itself query the data source for defaults, so it runs inside
          // the refreshing flag and the fetch lock.
          RSQueryArgsAndUpdateDataOrError args = retrieveQueryArgs(rs, data.getArgs(), data.getOddl().getSchema());
          setOddlArgsAndRefresh(rs, args, data, reload);
        }
        finally
        {
          lock (lockRefreshing)
          {
            refreshingSM.set(java.lang.Boolean.FALSE);
          }
        }
      }
    }

    public virtual Proc doRefreshDataProc()
    {
      return dataRefresher.updateProc();
    }

    private Proc getRefreshDataProc()
    {
      return new RefreshDataProc(this);
    }

    private Proc getCancelQueryProc()
    {
      return new CancelQueryProc(this);
    }

    /// <summary>
    /// Polls every 100 ms. While the refresh state manager says the probe needs cancelling, it
    /// cancels the data source and checks again. Once no cancel is needed, it records the probe as
    /// cancel-done and stops. It also stops at once when the state is not Online or when there is
    /// no report schema.
    /// </summary>
    private void doCancelQuery()
    {
      while (true)
      {
        UpdaterData data = getData();

        if (!canRefresh(data.getServerState()))
        {
          return;
        }

        RefreshDataProbe probe = tryExtract(queryExtractor, data);

        if (probe == null)
        {
          return;
        }

        if (refreshStateMgr.needCancel(probe))
        {
          dataSource.cancel();
          // Pauses before the next check, so the cancel has time to end the fetch and let nextDone
          // run.
          sleep100Ms();
        }
        else
        {
          refreshStateMgr.cancelDone(probe);
          return;
        }
      }
    }

    /// <summary>
    /// An interruption only shortens the pause. The caller's loop carries on either way.
    /// </summary>
    private void sleep100Ms()
    {
      try
      {
        Thread.sleep(100);
      }
      catch (InterruptedException e)
      {
      }
    }

    /// <summary>
    /// Marks the document offline, which makes canRefresh refuse further fetches until the state
    /// changes. It then shows infoMsg under the failure caption.
    /// </summary>
    private void closedConnection(ocean.models.Model infoMsg, UpdaterData data)
    {
      docMM.setODDLState(ODDLState.createOffline());
      showError(dictionary.get(MessageDictLabelKeys.getFailureCaption()), infoMsg);
    }

    /// <summary>
    /// After a successful fetch, an Online state that carried an error is reset to Online OK. Every
    /// other state is left untouched.
    /// </summary>
    private void connectDone(UpdaterData data)
    {
      ServerState sState = data.getServerState();
      ODDLState state = tryCreateOk(sState);

      if (state != null)
      {
        docMM.setODDLState(state);
      }
    }

    /// <summary>
    /// Mirror of tryCreateOk. Online OK becomes Online with an invalid-server error. Online error,
    /// Retrieving, Offline and NoDataSource give null, meaning no change. Any other state throws.
    /// </summary>
    private static ODDLState tryCreateError(ServerState sState)
    {
      genrap.logic.intf.appliers.ODDLState oddlState = sState.getOddlState();

      if (oddlState.isOnline())
      {
        genrap.logic.intf.appliers.OperationStatus os = oddlState.asOnline();

        if (os.isOk())
        {
          return ODDLState.createOnline(OperationStatus.createError(SetServerError.createInvalidServer()));
        }
        else if (os.isError())
        {
          return null;
        }
        else
        {
          throw ocean.common.Err.errM(os);
        }
      }
      else if (oddlState.isRetrieving())
      {
        return null;
      }
      else if (oddlState.isOffline())
      {
        return null;
      }
      else if (oddlState.isNoDataSource())
      {
        return null;
      }
      else
      {
        throw ocean.common.Err.errM(oddlState);
      }
    }

    /// <summary>
    /// Returns a new state only for Online with an error status, turning it into Online OK. For
    /// example, Online(error) leads to Online(ok), and Offline leads to null. An unknown state or
    /// status throws.
    /// </summary>
    private static ODDLState tryCreateOk(ServerState sState)
    {
      ODDLState oddlState = sState.getOddlState();

      if (oddlState.isOnline())
      {
        genrap.logic.intf.appliers.OperationStatus os = oddlState.asOnline();

        if (os.isOk())
        {
          return null;
        }
        else if (os.isError())
        {
          return ODDLState.createOnline(genrap.logic.intf.appliers.OperationStatus.createOk());
        }
        else
        {
          throw ocean.common.Err.errM(os);
        }
      }
      else if (oddlState.isRetrieving())
      {
        return null;
      }
      else if (oddlState.isOffline())
      {
        return null;
      }
      else if (oddlState.isNoDataSource())
      {
        return null;
      }
      else
      {
        throw ocean.common.Err.errM(oddlState);
      }
    }

    /// <summary>
    /// Runs the fetch with the already completed arguments. It recomputes the query from rs,
    /// because the arguments may have changed since the probe was made.
    /// </summary>
    private void refreshData(genrap.reportschema.document.ReportSchema rs,
                             genrap.odl.intf.types.query.RSQueryArgs queryArgs, UpdaterData data,
                             bool reload)
    {
      statOper.setOperationInfo(((string)(dictionary.get(MessageDictLabelKeys.getRefreshingData()).get())));
      genrap.odl.intf.types.erschema.AppODDLSchema oddl = data.getOddl();
      genrap.odl.intf.types.erschema.ODDLSchema schema = oddl.getSchema();
      genrap.odl.intf.types.erschema.SchemaPrivileges privileges = data.getPrivileges();

      RSQuery query =
        queryExtractor.extractQuery(rs, genrap.odl.intf.types.erschema.ERSchemaWithPKInfo.create(schema.getEr(), oddl.getEntsWithoutPK()),
                                    privileges, schema.getMapping());

      if (reload)
      {
        // Explicit refreshes ask the data source to reload before querying. Change-driven updates
        // reuse what it holds.
        dataSource.reloadData();
      }

      // nextRun and nextDone mark the span in which the cancel thread may cancel this fetch.
      // Between them, a model change makes needCancel able to ask for a cancel.
      refreshStateMgr.nextRun();
      LimitedTreeDataResult tdr = fetchData(schema, queryArgs, query, data.getDataLimit());
      refreshStateMgr.nextDone();
      // The status operation is closed before the outcome is handled, so the cancel message below
      // replaces the refreshing text.
      statOper.setOperationDone();

      // A cancelled fetch only reports on the status bar. The document data and connection state
      // stay as they were.
      if (tdr.isCancel())
      {
        statOper.setOperationInfo(((string)(dictionary.get(MessageDictLabelKeys.getDataRefreshingCancelled()).get())));
      }
      else if (tdr.isError())
      {
        closedConnection(dictionary.get(MessageDictLabelKeys.getErrorRefreshingData()), data);
      }
      else if (tdr.isData())
      {
        LimitedTreeData ltdr = tdr.asData();
        // The raw tree data is adjusted against the report schema before it is handed to the logic
        // model. The data limit info in ltdr is kept and only its data is replaced.
        ltdr = ltdr.setData(LogicFactory.createTreeDataFixer().fixTreeData(ltdr.getData(), rs));
        logicMM.setData(ltdr);
        connectDone(data);
      }
      else
      {
        throw ocean.common.Err.errM(tdr);
      }
    }

    /// <summary>
    /// Builds the arguments in this order: validate and correct the current ones, add defaults for
    /// value and entity parameters, then fetch defaults from the data source for parameters listed
    /// in the model's args-to-update. The first fetch error aborts with an incorrect-parameters
    /// message. Parameters that are not found are skipped. On success, every resulting argument
    /// name is returned as not-to-update.
    /// </summary>
    private RSQueryArgsAndUpdateDataOrError retrieveQueryArgs(genrap.reportschema.document.ReportSchema rs, genrap.odl.intf.types.query.RSQueryArgs curArgs,
                                                              genrap.odl.intf.types.erschema.ODDLSchema oddl)
    {
      RSEntityParams @params = rs.getEntityParams();
      RSQueryValueParams vparams = rs.getValueParams();
      curArgs = correctArgs(curArgs, oddl, @params, vparams);
      curArgs = setEmptyArgs(curArgs, @params, vparams, oddl);
      RSEntityParams notSetParams = getNotSetParams(curArgs, @params);
      RSEntityParams.Entry[] paramsAsArray = notSetParams.getAll();

      for (int x = 0, len = paramsAsArray.Length; x < len; ++x)
      {
        RSEntityParams.Entry eparam = paramsAsArray[x];
        ocean.common.Err.errN(eparam);

        RSQueryArgsOrError fetchResult =
          ODDLParamHelper.getDefaultRSQueryArgs(curArgs, eparam, oddl, dataSource, dictionary);

        if (fetchResult.isArgs())
        {
          // Each fetched default feeds into the next iteration, so a later parameter's default is
          // looked up with the earlier ones already set.
          curArgs = fetchResult.asArgs();
        }
        else if (fetchResult.isError())
        {
          return (RSQueryArgsAndUpdateDataOrError.createError(((string)(dictionary.get(MessageDictLabelKeys.getIncorrectParameters()).get()))));
        }
        else if (fetchResult.isNotFound())
        {
          //ignore this reportschema
        }
        else
        {
          throw ocean.common.Err.errM(fetchResult);
        }
      }

      return (RSQueryArgsAndUpdateDataOrError.createArgs(RSQueryArgsAndUpdateData.create(curArgs, getArgsNotToUpdate(curArgs))));
    }

    /// <summary>
    /// Both validator outcomes give usable arguments. An incorrect result carries its own corrected
    /// arguments, so only an unknown result kind throws.
    /// </summary>
    private genrap.odl.intf.types.query.RSQueryArgs correctArgs(genrap.odl.intf.types.query.RSQueryArgs curArgs,
                                                                genrap.odl.intf.types.erschema.ODDLSchema oddl,
                                                                RSEntityParams @params, RSQueryValueParams vparams)
    {
      ODLValidatorIntf validator = ODLFactory.createValidator();
      RSQueryArgsValidationResult r = validator.validateAndCorrectArgs(curArgs, extractRSQueryParams(@params), vparams, oddl);
      genrap.odl.intf.types.query.RSQueryArgs correctArgsRes;

      if (r.isCorrect())
      {
        correctArgsRes = r.asCorrect();
      }
      else if (r.isIncorrect())
      {
        correctArgsRes = r.asIncorrect().getCorrectArgs();
      }
      else
      {
        throw ocean.common.Err.errM(r);
      }

      return correctArgsRes;
    }

    /// <summary>
    /// Turns entity parameters into query parameters by key. For example, entries a→A and b→B give
    /// {a: A.getRef(), b: B.getRef()}. With no entries, EMPTY is returned.
    /// </summary>
    private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
    {
      RSEntityParams.Entry[] entries = @params.getAll();
      RSQueryParams res = RSQueryParams.EMPTY;

      for (int x = 0; x < entries.Length; ++x)
      {
        RSEntityParams.Entry entry = entries[x];
        ocean.common.Err.errN(entry);
        res = res.put(entry.key, entry.value.getRef());
      }

      return res;
    }

    /// <summary>
    /// Collects the name of every current argument. Once an argument has been filled in or
    /// confirmed, it is not requested again in the next pass.
    /// </summary>
    private ArgNamesDict getArgsNotToUpdate(genrap.odl.intf.types.query.RSQueryArgs curArgs)
    {
      ArgNamesDict res = ArgNamesDict.EMPTY;

      for (int x = 0; x < curArgs.size(); ++x)
      {
        res = res.put(ArgName.create(RSQueryArgHelper.getArgName(curArgs.get(x))));
      }

      return res;
    }

    /// <summary>
    /// Only an Online state allows fetching, whatever its status. An unknown state throws instead
    /// of returning false.
    /// </summary>
    private bool canRefresh(ServerState serverState)
    {
      genrap.logic.intf.appliers.ODDLState oddlState = serverState.getOddlState();

      if (oddlState.isOffline())
      {
        return (false);
      }
      else if (oddlState.isOnline())
      {
        return (true);
      }
      else if (oddlState.isNoDataSource())
      {
        return (false);
      }
      else if (oddlState.isRetrieving())
      {
        return (false);
      }
      else
      {
        throw ocean.common.Err.errM(oddlState);
      }
    }

    /// <summary>
    /// First applies value-parameter defaults. Then, for each entity parameter whose empty dialog
    /// value list is empty, it adds an entity argument only if no argument of that name exists yet.
    /// For example, parameter "p" with zero empty values and args without "p" gets a new entity arg
    /// for p. If "p" is already present, args stay unchanged.
    /// </summary>
    private genrap.odl.intf.types.query.RSQueryArgs setEmptyArgs(genrap.odl.intf.types.query.RSQueryArgs args, RSEntityParams @params,
                                                                 RSQueryValueParams vparams,
                                                                 genrap.odl.intf.types.erschema.ODDLSchema oddl)
    {
      args = genrap.odl.helpers.ValueParamsHelper.setDefaultArgs(args, vparams);
      RSEntityParams.Entry[] entries = @params.getAll();

      for (int x = 0; x < entries.Length; ++x)
      {
        RSEntityParams.Entry entry = entries[x];
        ocean.common.Err.errN(entry);
        DialogParamValues pValues = QueryParamsHelper.getDialogEmptyParamValues(entry.value.getRef(), oddl);

        if (pValues.size() == 0)
        {
          string pName = entry.key;
          bool found = false;

          for (int y = 0, len = args.size(); y < len; ++y)
          {
            string argName = RSQueryArgHelper.getArgName(args.get(y));

            // Names are compared by value, since these are C# strings.
            if ((argName) == (pName))
            {
              found = true;
              break;
            }
          }

          if (!found)
          {
            RSQueryArgValue qArgValue = QueryParamsHelper.getRSQueryArgValue(pValues, entry.value.getRef(), oddl);
            args = args.add(RSQueryArgHelper.createEntityArg(pName, qArgValue,
                                                             RSQueryArgHelper.extractEntityArgType(oddl, entry.value.getRef().
                                                                                                   getEntityName())));
          }
        }
      }

      return (args);
    }

    /// <summary>
    /// Reads the args-to-update list from the current model value, not from the data passed to
    /// doRefreshData. Names that are not report parameters are dropped.
    /// </summary>
    private RSEntityParams getNotSetParams(genrap.odl.intf.types.query.RSQueryArgs args, RSEntityParams @params)
    {
      ArgName[] argsToUpdate = getData().getArgsToUpdate().getAll();
      RSEntityParams res = RSEntityParams.EMPTY;

      for (int x = 0; x < argsToUpdate.Length; ++x)
      {
        ArgName argName = argsToUpdate[x];
        ocean.common.Err.errN(argName);
        string name = argName.getName();

        if (@params.hasKey(name))
        {
          RSEntityParam p = @params.tryGet(name);
          ocean.common.Err.errN(p);
          res = res.put(name, p);
        }
      }

      return res;
    }

    /// <summary>
    /// The schema is validated before every query, so a schema error surfaces here rather than
    /// inside the data source call.
    /// </summary>
    private LimitedTreeDataResult fetchData(ODDLSchema oddl, genrap.odl.intf.types.query.RSQueryArgs args, RSQuery query,
                                            DataLimit limit)
    {
      genrapLog.log(InfoMsgType.createQuery(), "Report query=" + genrap.odl.helpers.QueryPrettyPrinter.print(query));
      ODLFactory.createValidator().validateOddl(oddl);
      LimitedTreeDataResult res = dataSource.fetchData(oddl, query, args, limit);
      genrapLog.log(InfoMsgType.createQuery(), "fetchData done");
      return res;
    }

    private void showError(ocean.models.Model title, ocean.models.Model message)
    {
      MsgBox.show(parentComp, cFactory, MsgBoxIcon.createERROR(), title,
                  message,
                  MsgBoxButtons.EMPTY.add(MsgBoxButton.createOK()), MsgBoxButton.createOK(), dictionary);
    }

    /// <summary>
    /// Arguments are written back to the document only when they differ from those in data. An
    /// error result takes the same offline-and-message path as a failed fetch, and a NotFound
    /// result leaves everything unchanged.
    /// </summary>
    private void setOddlArgsAndRefresh(genrap.reportschema.document.ReportSchema rs,
                                       RSQueryArgsAndUpdateDataOrError args,
                                       UpdaterData data, bool reload)
    {
      if (args.isArgs())
      {
        RSQueryArgsAndUpdateData args0 = args.asArgs();
        genrap.odl.intf.types.query.RSQueryArgs rsArgs = args0.getArgs();

        if (!rsArgs.eq(data.getArgs()))
        {
          docMM.setODDLArgsAndArgsNotToUpdate(rsArgs, args0.getArgsNotToUpdate());
        }

        refreshData(rs, rsArgs, data, reload);
      }
      else if (args.isError())
      {
        closedConnection(dictionary.get(ErrorDictLabelKeys.getRetrieveOddl()), data);
      }
      else if (args.isNotFound())
      {
      }
      else
      {
        throw ocean.common.Err.errM(args);
      }
    }

    public virtual Model getRefreshingM()
    {
      return refreshingSM.getModel();
    }

    /// <summary>
    /// Listeners are removed before the updaters are killed, so no model change can wake a stopped
    /// thread.
    /// </summary>
    public virtual void dispose()
    {
      disposer.dispose();
      dataUpdater.kill();
      dataRefresher.kill();
      dataCanceller.kill();
    }
    #endregion
    #region Nested Types
    /// <summary>
    /// Decorates a Proc so that the refresh state manager is stepped before the decorated proc
    /// runs.
    /// </summary>
    public class CancelStepperProc
      : Proc
    {
      public virtual void run()
      {
        owner.refreshStateMgr.step();
        proc.run();
      }

      public CancelStepperProc(DataUpdater owner, ocean.common.Proc proc)
      {{ this.owner = owner;  this.proc = proc; }}

      private DataUpdater owner;
      public readonly ocean.common.Proc proc;
    } // End of class CancelStepperProc.

    /// <summary>
    /// Runs doUpdate while holding the given monitor. In this class that is mainRefreshLock, so
    /// change-driven updates run one at a time.
    /// </summary>
    public class UpdateProc
      : Proc
    {
      public virtual void run()
      {
        lock(_lock)
        {
          owner.doUpdate();
        }
      }

      public UpdateProc(DataUpdater owner, ocean.common.Monitor monitor)
      {{ this.owner = owner;  this._lock = monitor; }}

      private DataUpdater owner;
      public readonly ocean.common.Monitor _lock;
    } // End of class UpdateProc.

    public class RefreshDataProc
      : Proc
    {
      /// <summary>
      /// Stores the current probe in the cache before refreshing. A later change-driven update then
      /// sees this probe as already set when it calls testAndSet.
      /// </summary>
      public virtual void run()
      {
        genrap.logic.intf.appliers.UpdaterData data = owner.getData();
        genrap.ui.appLogic.updaters.types.RefreshDataProbe pp = DataUpdater.tryExtract(
                                                                  owner.queryExtractor, data);
        if(pp != null)
            owner.cache.set(pp);

        RefreshDataProbe probe = DataUpdater.tryExtract(owner.queryExtractor, owner.getData());

        if (probe != null)
        {
          owner.doRefreshData(data, true);

          // Uses the retrieving flag of the data read before the refresh. If retrieving was
          // disabled, it is turned on after an explicit refresh.
          if (!data.getServerState().getRetrState().getEnabled())
          {
            owner.docMM.setRetrievingState(RetrievingState.create(true));
          }
        }
      }

      public RefreshDataProc(DataUpdater owner)
      {{ this.owner = owner; }}

      private DataUpdater owner;
    } // End of class RefreshDataProc.

    public class CancelQueryProc
      : Proc
    {
      /// <summary>
      /// Runs on the DataCanceller thread after each model change, independently of the fetch in
      /// progress.
      /// </summary>
      public virtual void run()
      {
        owner.doCancelQuery();
      }

      public CancelQueryProc(DataUpdater owner)
      {{ this.owner = owner; }}

      private DataUpdater owner;
    } // End of class CancelQueryProc.
    #endregion
  }
}
