/*
 * Connects report parameters held by a GenRapEngine with the application's RepParams.
 * setEngineParameters reads the engine's entity and value parameters into RepParams through an
 * accessor interface. It then has ParametersDialog fill them from the given defaults or from the
 * user, and writes the results back into the engine by matching names. Entity parameters are taken
 * only when they have exactly one key, and key index 0 is the one written back. Value parameter
 * types are mapped from type strings, and any string other than the three known ones is treated as
 * text.
 */
using System.Resources;
using System.Globalization;
using ocean.common;
using genrap.engine;

using ZennoRio.ds;
using ZennoRio.types;

namespace ZennoRio {
    public class ParametersHelper {
        
        /// <summary>
        /// Narrow view of the engine's parameter API, so the reading and writing code depends only
        /// on these calls.
        /// </summary>
        private interface ParameterAccessor {
            int GetEntityParametersCount();
            int GetEntityParameterKeysCount(int entityIx);
            string GetEntityParameterName(int entityIx);
            string GetEntityParameterKeyValue(int entityIx, int keyIx);
            string GetEntityParameterType(int entityIx);
            
            int GetValueParametersCount();
            string GetValueParameterName(int ix);
            string GetValueParameterValue(int ix);
            string GetValueParameterType(int ix);
            
            void SetValueParameterValue(int ix, string value);
            void SetEntityParameterKeyValue(int entityIx, int keyIx, string value);
        }
        
        /// <summary>
        /// Forwards every call unchanged to the wrapped engine.
        /// </summary>
        private class EnginAccessor : ParameterAccessor {
            private readonly GenRapEngine del;
            
            public EnginAccessor(GenRapEngine del) {
                this.del = del;
            }

            public int GetEntityParametersCount() {
                return del.GetEntityParametersCount();
            }

            public int GetEntityParameterKeysCount(int entityIx) {
                return del.GetEntityParameterKeysCount(entityIx);
            }
            
            public string GetEntityParameterName(int entityIx) {
                return del.GetEntityParameterName(entityIx);
            }
            
            public string GetEntityParameterKeyValue(int entityIx, int keyIx) {
                return del.GetEntityParameterKeyValue(entityIx, keyIx);
            }
            
            public string GetEntityParameterType(int entityIx) {
                return del.GetEntityParameterType(entityIx);
            }
            
            public int GetValueParametersCount() {
                return del.GetValueParametersCount();
            }
            
            public string GetValueParameterName(int ix) {
                return del.GetValueParameterName(ix);
            }
            
            public string GetValueParameterValue(int ix) {
                return del.GetValueParameterValue(ix);
            }
            
            public string GetValueParameterType(int ix) {
                return del.GetValueParameterType(ix);
            }
            
            public void SetValueParameterValue(int ix, string value) {
                del.SetValueParameterValue(ix, value);
            }

            public void SetEntityParameterKeyValue(int entityIx, int keyIx, string value) {
                del.SetEntityParameterKeyValue(entityIx, keyIx, value);
            }
        }
        
        /// <summary>
        /// Maps an engine type string to a RepParamType. Matching is exact and case sensitive, so
        /// "Decimal" or any unknown string becomes text. A null string throws when Equals is called
        /// on it.
        /// </summary>
        private static RepParamType getParameterType(string type) {
            if (type.Equals("datetime")) {
                return RepParamType.createDatetime();
            } else if (type.Equals("decimal")) {
                return RepParamType.createDecimal();
            } else if (type.Equals("boolean")) {
                return RepParamType.createBoolean();
            } else {
                return RepParamType.createText();
            }
        }
        
        /// <summary>
        /// Entity parameters are added before value parameters, and each group keeps the engine's
        /// index order.
        /// </summary>
        private static RepParams getRepParameters(ParameterAccessor acc) {
            RepParams r = RepParams.EMPTY;

            // entity parameter access
            int lim0 = acc.GetEntityParametersCount();
            for (int i = 0; i < lim0; ++i) {
                int keysCount = acc.GetEntityParameterKeysCount(i);
                // Entity parameters with zero or several keys are reported through Err.info and
                // left out. The user is then never asked for them, and setRepParams never writes
                // them.
                if (keysCount != 1) {
                    Err.info("Parametr " 
                                + acc.GetEntityParameterName(i) 
                                + " ma niewłaściwą liczbę wartości");
                    continue;
                }
                // The engine's entity type string becomes the entity kind, which
                // ParametersDialog.getElems compares against Config's entity names.
                r = r.add(RepParam.create(
                                        acc.GetEntityParameterName(i),
                                        acc.GetEntityParameterKeyValue(i, 0),
                                        RepParamType.createEntity(
                                                acc.GetEntityParameterType(i))
                                        ));
            }
            
            // value parameter access
            int lim1 = acc.GetValueParametersCount();
            for (int i = 0; i < lim1; ++i) {
                r = r.add(RepParam.create(
                                        acc.GetValueParameterName(i),
                                        acc.GetValueParameterValue(i),
                                        getParameterType(
                                                acc.GetValueParameterType(i))
                                        ));
            }

            return r;
        }
        
        /// <summary>
        /// For each parameter, finds the engine index by name within the group its type belongs to
        /// and writes the value there. Names the engine does not have are skipped. Entity values go
        /// to key 0, the single key read in getRepParameters.
        /// </summary>
        private static void setRepParams(ParameterAccessor acc, RepParams parameters) {
            int n = parameters.size();
            for (int i = 0; i < n; ++i) {
                RepParam param = parameters.get(i);
                RepParamType t = param.getType();

                if (t.isBoolean() || 
                    t.isDatetime() ||
                    t.isDecimal() ||
                    t.isText()) {
                    int ix = tryFindValueParamIx(acc, param.getName());
                    if (ix != -1) {
                        acc.SetValueParameterValue(ix, param.getValue());
                    }
                } else if (t.isEntity()) {
                    int ix = tryFindEntityParamIx(acc, param.getName());
                    if (ix != -1) { 
                        acc.SetEntityParameterKeyValue(ix, 0, param.getValue());
                    }
                } else {
                    Err.errM(t);
                }
            }
        }
 
        /// <summary>
        /// The order matters. The engine is read first so that its parameter names, current values
        /// and types are known. Defaults and user input then fill them, and the results are written
        /// back.
        /// </summary>
        public static void setEngineParameters(
                                              GenRapEngine engine,
                                              RepParams parameters, 
                                              DataSet ds,
                                              ResourceManager rm, 
                                              CultureInfo culture) {
            ParameterAccessor acc = new EnginAccessor(engine);
            RepParams repParams = getRepParameters(acc);
            repParams = 
                    ParametersDialog.updateParametersValues(
                                            repParams, parameters, ds, rm, culture);
            setRepParams(acc, repParams);
        }
        
        /// <summary>
        /// Linear search for the first value parameter with exactly this name, returning -1 when
        /// there is none. Each lookup queries the engine again, so writing n parameters makes about
        /// n times the parameter count calls.
        /// </summary>
        private static int tryFindValueParamIx(ParameterAccessor acc, string param) {
            for (int i = 0, lim = acc.GetValueParametersCount(); i < lim; ++i) {
                if (acc.GetValueParameterName(i).Equals(param)) {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same search over the entity parameters, returning -1 when the name is absent.
        /// </summary>
        private static int tryFindEntityParamIx(ParameterAccessor acc, string param) {
            for (int i = 0, lim = acc.GetEntityParametersCount(); i < lim; ++i) {
                if (acc.GetEntityParameterName(i).Equals(param)) {
                    return i;
                }
            }
            return -1;
        }
    }
}
