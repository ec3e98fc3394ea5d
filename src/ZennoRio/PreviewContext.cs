/*
 * Bundles what a report preview needs: the DataSet, an initial GRS byte array, parallel arrays of
 * built-in GRS data and their names, a context path and report parameters. The constructor checks
 * each reference argument with Err.errN and requires both built-in arrays to have equal length. It
 * also appends two parameters to the given ones: the application name and the creation time. The
 * getters return the stored references directly, and the index getters check bounds first.
 */
using System;
using System.Globalization;
using System.Resources;

using ZennoRio.ds;

using ocean.common;

namespace ZennoRio {
    public class PreviewContext {
        private readonly DataSet dataSet;
        private readonly byte[][] buildInGRS;
        private readonly byte[] initialGRS;
        private readonly string[] buildInGRSNames;
        private readonly string path;
        private readonly RepParams parameters;
        
        private readonly ResourceManager rm;
        private readonly CultureInfo culture;
        
        public PreviewContext(DataSet dataSet, 
                              byte[][] buildInGRS,
                              string[] buildInGRSNames,
                              byte[] initialGRS, 
                              RepParams parameters, 
                              string ctxPath,
                              ResourceManager rm, 
                              CultureInfo culture) {
            this.rm = rm;
            this.culture = culture;

            Err.errN(buildInGRS);
            Err.errN(buildInGRSNames);
            Err.errN(dataSet);
            Err.errN(ctxPath);
            Err.errN(initialGRS);
            Err.errN(parameters);
            // buildInGRS[i] and buildInGRSNames[i] describe the same entry, so the lengths must
            // match; for example, three blobs need three names.
            Err.ensure(buildInGRS.Length == buildInGRSNames.Length);

            this.dataSet = dataSet;
            this.buildInGRS = buildInGRS;
            this.buildInGRSNames = buildInGRSNames;
            this.initialGRS = initialGRS;
            this.path = ctxPath;
            // Stores the extended list, so getGrsParameters always includes the application name
            // and the timestamp.
            this.parameters = addAllParams(parameters, rm, culture);
        }
        
        /// <summary>
        /// Adds a text parameter holding the localized application name and a datetime parameter
        /// holding the local time in yyyy-MM-dd HH:mm:ss form. The time is taken once at
        /// construction, so every later read from this context returns the same timestamp.
        /// </summary>
        private static RepParams addAllParams(RepParams pars,
                                              ResourceManager rm, 
                                              CultureInfo culture) {
            return 
                    pars.add(RepParam.create(
                                            rm.GetString("app_param_name", culture),
                                            rm.GetString("app_name", culture),
                                            RepParamType.createText()
                                            ))
                        .add(RepParam.create(
                                            rm.GetString("date_param_name", culture),
                                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                            RepParamType.createDatetime()
                                            ));
        }
        
        /// <summary>
        /// The name is looked up in the resources for the stored culture on each call rather than
        /// kept in a field.
        /// </summary>
        public string getInitialGRSName() {
            return rm.GetString("initial_grs_name", culture);
        }
        
        public byte[] getInitialGRS() {
            return initialGRS;
        }

        public byte[] getBuildInGRS(int ix) { 
            // The index must lie between 0 and Length minus 1. The names array has the same
            // length, so a valid index works for getBuildInGRSName too.
            Err.ensure(ix >= 0 && ix < buildInGRS.Length);
            return buildInGRS[ix];
        }

        public string getBuildInGRSName(int ix) { 
            Err.ensure(ix >= 0 && ix < buildInGRSNames.Length);
            return buildInGRSNames[ix];
        }
        
        public string[] getBuildInGRSNames() { 
            return buildInGRSNames;
        }
        
        public string getCtxPath() { 
            return path;
        }
        
        public RepParams getGrsParameters() {
            return parameters;
        }
        
        public DataSet getDataSet() { 
            return dataSet;
        }
    }
}
