/*
 * Builds a data retriever that reads the current document and logic from two models on each
 * fetchAllData call and decides what tree data to hand back. When the server state is not online,
 * the caller is told to keep its current data. Otherwise the query is extracted from the logic's
 * rs using the schema, the entities without primary keys, the user privileges and the mapping.
 * Every row is then fetched from the data source, and the resulting tree is passed through the
 * tree data fixer. A missing document, a None logic option, or any failed, cancelled or throwing
 * fetch yields the Error option.
 */
using ocean.models;

using genrap.ui.appLogic.intf;

using genrap.lang.helpers;
using genrap.odl.intf;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.logic.intf.appliers;
using genrap.odl.intf.types.server;
using genrap.logic.factory;
using System;


namespace genrap.ui.appLogic.helpers
{
    public class DataRetrievingHelper
    {
        public static genrap.ui.appLogic.intf.DataRetrieverIntf createDataRetriever(ocean.models.Model docM, ocean.models.Model logicM,
                                                                            genrap.odl.intf.ODDLDataSource dataSource, 
                                                                            genrap.logic.intf.RSQueryExtractorIntf queryExtractor)
        {
            return new DataRetriever(docM, logicM, dataSource, queryExtractor);
        }

        /// <summary>
        /// Holds the four dependencies fixed at construction. The models are read only when
        /// fetchAllData runs, so each call sees their current values.
        /// </summary>
        private class DataRetriever : DataRetrieverIntf
        {
            public virtual TreeDataOption fetchAllData()
            {
                return DataRetrievingHelper.doFetchAllData(docM, logicM, dataSource, queryExtractor);
            }
            public DataRetriever(Model a, Model b, ODDLDataSource c, RSQueryExtractorIntf d)
            {
                docM = a;
                logicM = b;
                dataSource = c;
                queryExtractor = d;
            }
            public readonly ODDLDataSource dataSource;
            public readonly Model docM;
            public readonly Model logicM;
            public readonly genrap.logic.intf.RSQueryExtractorIntf queryExtractor;
        }

        private static TreeDataOption doFetchAllData(Model docM, Model logicM, ODDLDataSource dataSource, RSQueryExtractorIntf queryExtractor)
        {
            DocumentOption docOpt = (DocumentOption) docM.get();

            TreeDataOption r;
            // Only the Online state lets a fetch go ahead. Offline, NoDataSource and Retrieving
            // all fall back to the data already shown.
            if (!isOnline(docOpt))
            {
                r = TreeDataOption.createUseCurrentData();
            }
            else
            {
                ExtLogic logic = (ExtLogic) logicM.get();
                LogicOption logicOpt = logic.getLogicOption();

                ODDLValue oddlV = ODDLHelper.getODDLValue(docOpt);
                AppODDLSchema applOdadlSchema = oddlV.getSchema();
                ODDLSchema oddl = applOdadlSchema.getSchema();
                // Schema, logic and privileges are read before the document is checked, so these
                // calls run even when tryGetDocument returns null.
                Document doc = docOpt.tryGetDocument();
                SchemaPrivileges ufPrivs = logic.getUfs().tryGetPrivileges();

                if (doc == null)
                {
                    r = TreeDataOption.createError();
                }
                else
                {
                    RSQueryArgs args = doc.getQueryArgs();
                    if (logicOpt.isNone())
                    {
                        r = TreeDataOption.createError();
                    }
                    else if (logicOpt.isLogic())
                    {
                        Logic ll = logicOpt.asLogic();
                        // Pairs the ER part of the schema with getEntsWithoutPK from the
                        // application schema. The extractor receives this value together with the
                        // privileges and the mapping.
                        ERSchemaWithPKInfo logicWithPKsExt = ERSchemaWithPKInfo.create(oddl.getEr(), applOdadlSchema.getEntsWithoutPK());
                        RSQuery q = queryExtractor.extractQuery(ll.getRs(), logicWithPKsExt, ufPrivs, oddl.getMapping());
                        TreeData fullTree = tryFetchData(oddl, args, q, dataSource);
                        if (fullTree != null)
                        {
                            // The fixer receives the same rs the query was built from, and only
                            // its output is wrapped as full data.
                            fullTree = LogicFactory.createTreeDataFixer().fixTreeData(fullTree, ll.getRs());
                            r = TreeDataOption.createFullData(fullTree);
                        }
                        else
                        {
                            r = TreeDataOption.createError();
                        }
                    }
                    else
                    {
                        throw ocean.common.Err.errM(logicOpt);
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Returns null as its single failure signal. This covers a cancelled or error result and
        /// any exception, including the one thrown here for an unrecognised result kind, which the
        /// catch below reports through Err.info.
        /// </summary>
        private static TreeData tryFetchData(ODDLSchema oddl, RSQueryArgs args, RSQuery query, ODDLDataSource dataSource)
        {
            try
            {
                LimitedTreeDataResult r = dataSource.fetchData(oddl, query, args, DataLimit.createFetchAll());  // nekonecno...
                if (r.isCancel() || r.isError())
                {
                    return null;
                }
                else
                {
                    if (r.isData())
                    {
                        return r.asData().getData();
                    }
                    else
                    {
                        throw ocean.common.Err.errM(r);
                    }
                }
            }
            catch (System.Exception t)
            {
                ocean.common.Err.info(t);
                return null;
            }
        }

        /// <summary>
        /// Maps the four known ODDL states to a yes/no answer, and an unknown state throws instead
        /// of defaulting.
        /// </summary>
        private static bool isOnline(DocumentOption docOpt)
        {
            ODDLState st = docOpt.getStore().getServerState().getOddlState();
            bool r;
            if (st.isOnline())
            {
                r = true;
            }
            else if (st.isOffline())
            {
                r = false;
            }
            else if (st.isNoDataSource())
            {
                r = false;
            }
            else if (st.isRetrieving())
            {
                r = false;
            }
            else
            {
                throw ocean.common.Err.errM(st);
            }
            return r;
        }
    }
}
