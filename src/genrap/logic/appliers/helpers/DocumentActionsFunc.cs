/*
 * Works out which document commands are available and stores that flag set on the document.
 * updateActionsEnabled starts from an all-false set and passes it through a chain of update steps,
 * reassigning the returned set each time. The steps draw on the run flags, whether a logic state
 * is loaded, whether the repository is open, and the server kind and data-layer state held in the
 * document store. The private predicates list every server kind or data-layer state explicitly,
 * and throw through ocean.common.Err when a value matches none of them.
 */
using System.Runtime.CompilerServices;

using genrap;
using genrap.logic.intf.appliers;
using genrap.reportschema;
using genrap.reportschema.document;
using odt = genrap.odl.intf.types.query;
using odts = genrap.odl.intf.types.server;

namespace genrap.logic.appliers.helpers
{
    public class DocumentActionsFunc
    {
        /// <summary>
        /// Starting point: all fifteen constructor arguments are false, and each update step below
        /// overwrites the specific flags it owns.
        /// </summary>
        private static readonly DocumentActionsEnabled DISABLED = DocumentActionsEnabled.create(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);

        public static DocumentDoc updateActionsEnabled(DocumentDoc doc, RunFlags runFlags, bool isRepositoryOpen)
        {
            bool enabled = true;
            DocumentActionsEnabled a = DISABLED;
            // Must come before updateGrsOps and updateUfnOps, which read getIsNotAppletMode back
            // from this set rather than from runFlags.
            a = a.setIsNotAppletMode(!runFlags.getAppletMode());
            // True only when a logic state is loaded and false for the none state. Several later
            // steps AND their own condition with this value.
            enabled = isEnabled(doc.getLogic());
            bool repOpen = isRepositoryOpen;
            a = updateGrsOps(a, runFlags, enabled);
            a = updateUfnOps(a, enabled, repOpen);
            a = updateXlsOps(a, runFlags, enabled);
            ServerState state = doc.getDocument().getStore().getServerState();
            a = updateDataOps(a, state, doc.getLogic(), enabled);
            a = updateDataLimit(a, doc.getDocument().getStore().getServerState(), enabled);
            return doc.setActionsEnabled(a);
        }

        private static DocumentActionsEnabled updateDataLimit(DocumentActionsEnabled enabled, ServerState serverState, bool isEnabled)
        {
            // Choosing a data limit needs a loaded document and a server kind for which
            // isDataSourceWithLimit is true.
            return enabled.setSelectDataLimit(isEnabled && isDataSourceWithLimit(serverState));
        }

        /// <summary>
        /// XML and external XML are the only kinds that report false; every other listed kind,
        /// including none, reports true.
        /// </summary>
        private static bool isDataSourceWithLimit(ServerState serverState)
        {
            odts.Server serv = serverState.getServer();
            if (serv.isServer() || serv.isOracle() || serv.isDb2() || serv.isLotus() || serv.isExternalOracle() || serv.isExternalResultSets() || serv.isNone() || serv.isMulti() || serv.isNamed())
            {
                return true;
            }
            else if (serv.isXml() || serv.isExternalXml())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(serv);
            }
        }

        private static DocumentActionsEnabled updateDataOps(DocumentActionsEnabled enabled, ServerState state, LogicDoc logic, bool isEnabled)
        {
            // Of these flags only refresh depends on the enabled value. Data-source choice, going
            // offline, prompting, user queries, the metadata editor and metadata retrieval depend
            // only on server state, data-layer state or the report.
            enabled = enabled.setSelectDataSource(canSelectDataSource(state.getServer()));
            enabled = enabled.setGoOffline(canGoOffline(state.getOddlState()));
            enabled = enabled.setPromptAllParams(getPromptEnabled(logic));
            DocumentActionsEnabled a = enabled.setRefreshData(isEnabled && isOnline(state.getOddlState()));
            a = a.setAddUserQuery(muliDSEnabled(state));
            // Offered for SQL-type servers whenever no retrieval is running. For example, an
            // offline Oracle server qualifies: isRetrieving gives false and isSQL gives true.
            a = a.setShowMetadataEditor(!isRetrieving(state.getOddlState()) && isSQL(state.getServer()));
            a = a.setMetaDataRetrieve(canRetrieveMetaData(state.getOddlState()));
            return a;
        }

        private static DocumentActionsEnabled updateXlsOps(DocumentActionsEnabled enabled, RunFlags runFlags, bool isEnabled)
        {
            enabled = enabled.setGenerateXls(runFlags.getCanGenerateXls() && isEnabled);
            return enabled.setXlsPreview(runFlags.getCanOpenXls() && isEnabled);
        }

        private static DocumentActionsEnabled updateUfnOps(DocumentActionsEnabled enabled, bool isEnabled, bool isRepOpen)
        {
            // Associating a report with a ufn needs non-applet mode, a loaded document and a
            // closed repository. Saving a ufn drops only the loaded-document condition.
            bool a = enabled.getIsNotAppletMode() && isEnabled && !isRepOpen;
            enabled = enabled.setAssociateReportWithUfn(a);
            return enabled.setSaveUfn(enabled.getIsNotAppletMode() && !isRepOpen);
        }

        private static DocumentActionsEnabled updateGrsOps(DocumentActionsEnabled enabled, RunFlags runFlags, bool isEnabled)
        {
            // Save-as also needs run-flag support, while closing needs non-applet mode; both need
            // a loaded document.
            enabled = enabled.setSaveGrsAs(runFlags.getSaveAsSupported() && isEnabled);
            return enabled.setCloseGrs(enabled.getIsNotAppletMode() && isEnabled);
        }

        /// <summary>
        /// Metadata can be fetched only in the online state; retrieving, offline and no-data-source
        /// all refuse.
        /// </summary>
        private static bool canRetrieveMetaData(ODDLState state)
        {
            if (state.isOnline())
            {
                return true;
            }
            else if (state.isRetrieving())
            {
                return false;
            }
            else if (state.isOffline())
            {
                return false;
            }
            else if (state.isNoDataSource())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(state);
            }
        }

        /// <summary>
        /// Adding a user query is offered only for multi, generic server, Oracle and DB2 kinds.
        /// </summary>
        private static bool muliDSEnabled(ServerState state)
        {
            odts.Server serv = state.getServer();
            if (serv.isMulti() || serv.isServer() || serv.isOracle() || serv.isDb2())
            {
                return true;
            }
            else if (serv.isXml() || serv.isExternalOracle() || serv.isExternalXml() || serv.isExternalResultSets() || serv.isNone() || serv.isNamed() || serv.isLotus())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(serv);
            }
        }

        private static bool isOnline(ODDLState state)
        {
            if (state.isOnline())
            {
                return true;
            }
            else if (state.isOffline() || state.isNoDataSource() || state.isRetrieving())
            {
                return false;
            }
            else
            {
                // Unlike the other predicates, an unknown state throws here without passing the
                // value.
                throw ocean.common.Err.err();
            }
        }

        /// <summary>
        /// True when the loaded report declares at least one entity or value parameter. For
        /// example, 0 entity and 2 value parameters sum to 2, so the result is true. With no logic
        /// state it is false.
        /// </summary>
        private static bool getPromptEnabled(LogicDoc logicDoc)
        {
            DocumentLogicState dl = logicDoc.getDocumentLogicState();
            if (dl.isNone())
            {
                return false;
            }
            else if (dl.isLogic())
            {
                ReportSchema r = dl.asLogic().getState().getReport();
                if (r.getEntityParams().size() + r.getValueParams().size() == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                throw ocean.common.Err.errM(dl);
            }
        }

        private static bool isEnabled(LogicDoc doc)
        {
            DocumentLogicState l = doc.getDocumentLogicState();
            if (l.isNone())
            {
                return false;
            }
            else if (l.isLogic())
            {
                return true;
            }
            else
            {
                throw ocean.common.Err.errM(l);
            }
        }

        /// <summary>
        /// Allowed when online or already offline, and refused while retrieving or when there is no
        /// data source.
        /// </summary>
        private static bool canGoOffline(ODDLState state)
        {
            if (state.isOnline())
            {
                return true;
            }
            else if (state.isRetrieving())
            {
                return false;
            }
            else if (state.isOffline())
            {
                return true;
            }
            else if (state.isNoDataSource())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(state);
            }
        }

        /// <summary>
        /// External result sets are the only kind that cannot pick a data source.
        /// </summary>
        private static bool canSelectDataSource(odts.Server server)
        {
            if (server.isServer() || server.isOracle() || server.isXml() || server.isExternalOracle() || server.isExternalXml() || server.isNone() || server.isDb2() || server.isMulti() || server.isNamed() || server.isLotus())
            {
                return true;
            }
            else if (server.isExternalResultSets())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(server);
            }
        }

        private static bool isRetrieving(ODDLState state)
        {
            if (state.isOnline() || state.isOffline() || state.isNoDataSource())
            {
                return false;
            }
            else if (state.isRetrieving())
            {
                return true;
            }
            else
            {
                throw ocean.common.Err.errM(state);
            }
        }

        /// <summary>
        /// The none kind counts as SQL here. XML, external XML and external result sets do not.
        /// </summary>
        private static bool isSQL(odts.Server server)
        {
            if (server.isServer() || server.isMulti() || server.isNamed() || server.isDb2() || server.isOracle() || server.isLotus() || server.isExternalOracle() || server.isNone())
            {
                return true;
            }
            else if (server.isXml() || server.isExternalXml() || server.isExternalResultSets())
            {
                return false;
            }
            else
            {
                throw ocean.common.Err.errM(server);
            }
        }
    }
}
