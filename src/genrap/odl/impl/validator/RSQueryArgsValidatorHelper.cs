/*
 * Reconciles the arguments given to a report query with its declared value parameters.
 * validateValueParams walks the parameters in order, finds each argument with tryFindArg, checks
 * it with isValueArgOK and, on failure, tries tryCorrectDateArgByTrimming before falling back to a
 * none value. Problems become warnings through showError, not exceptions. checkObsoleteArguments
 * separately picks out arguments that no parameter declares, and the members are static and share
 * no state.
 */
using System;
using com.ms.vjsharp;
using java.lang;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using ocean.common;
using genrap.odl.impl.common;

namespace genrap.odl.impl.validator
{
    public class RSQueryArgsValidatorHelper
    {
        /// <summary>
        /// Returns the corrected list, with one argument per value parameter in parameter order,
        /// paired with the original arguments that were replaced. Arguments that match no value
        /// parameter go into neither list. Example: integer parameter n with argument n="abc" fails
        /// the check and integers get no trimming, so corrected gets n as none and uncorrected gets
        /// n="abc".
        /// </summary>
        public static CorrectedQueryArgs validateValueParams(RSQueryArgs args, RSQueryParams entityParams,
                RSQueryValueParams valueParams)
        {
            RSQueryArgs correctedArgs=RSQueryArgs.EMPTY;
            RSQueryArgs unCorrectedArgs=RSQueryArgs.EMPTY;

            RSQueryValueParams.Entry[] valueParamsArray=valueParams.getAll();

            for (int i=0; i<valueParamsArray.Length; i++) {
                RSQueryValueParams.Entry entry=valueParamsArray[i];

                Err.errN(entry);
                string name=entry.key;
                // A clash with an entity parameter name is only warned about, and the entry is
                // still processed.
                if (entityParams.hasKey(name)) showError(" duplicate definition of query param, name=" + name);

                RSQueryArg arg=tryFindArg(args, name);

                if (arg==(RSQueryArg) null) {
                    // Filling the gap keeps every value parameter present in the corrected list.
                    RSQueryArg correct=makeNullValueForMissingParam(name);
                    correctedArgs=correctedArgs.add(correct);
                }
                else if (!isValueArgOK(arg.getValue(), name, entry.value)) {
                    RSQueryArg correctDate=tryCorrectDateArgByTrimming(arg, entry.value);
                    if (correctDate!=(RSQueryArg) null) {
                        correctedArgs=correctedArgs.add(correctDate);
                    }
                    else {
                        RSQueryArg correct=RSQueryArg.create(name, RSQueryArgValue.createNone());
                        correctedArgs=correctedArgs.add(correct);
                        unCorrectedArgs=unCorrectedArgs.add(arg);
                    }
                }
                else {
                    correctedArgs=correctedArgs.add(arg);
                }
            }

            return CorrectedQueryArgs.create(correctedArgs, unCorrectedArgs);
        }

        /// <summary>
        /// Only datetime parameters are repaired: each value is trimmed and must then pass the type
        /// check, or the result is null. More than one value for a non-list parameter also gives
        /// null, as do the other listed base kinds, while unknown kinds or value states throw.
        /// </summary>
        private static RSQueryArg tryCorrectDateArgByTrimming(RSQueryArg arg, ParamDataType type)
        {
            DataType baseType=type.getSimpleType();

            if (baseType.isInteger() || baseType.isBoolean() || baseType.isDecimal() || baseType.isString() ||
                    baseType.isError()) return (RSQueryArg) null;
            else if (baseType.isDatetime()) {
                RSQueryArgValue value=arg.getValue();
                if (value.isNone()) return (RSQueryArg) null;
                if (value.isValue()) {
                    DataValueArray correctValue=DataValueArray.EMPTY;
                    DataValueArray array=value.asValue();
                    if (!type.getList() && array.size() > 1) return (RSQueryArg) null;
                    for (int i=0; i<array.size(); i++) {
                        string curArgVal=StringHelper.trim(array.get(i));
                        if (RSQueryArgHelper.isTypeCorrect(curArgVal, baseType)) correctValue=correctValue.add(curArgVal);
                        else return (RSQueryArg) null;
                    }

                    return RSQueryArg.create(arg.getName(), RSQueryArgValue.createValue(correctValue));
                }
                else throw Err.errM(value);
            }
            else throw Err.errM(baseType);
        }

        /// <summary>
        /// Ignores entityName and returns a new none value.
        /// </summary>
        public static RSQueryArgValue getEmptyEntityParam(string entityName)
        {
            RSQueryArgValue res=RSQueryArgValue.createNone();
            return res;
        }

        /// <summary>
        /// A none value always passes. A list parameter has its whole array checked at once. A
        /// simple one fails on more than one value, checks a single value against the base type and
        /// accepts an empty array. Each failure is warned about before false is returned.
        /// </summary>
        private static bool isValueArgOK(RSQueryArgValue value, string name, ParamDataType type)
        {
            if (type.getList()) {
                if (value.isNone()) return true;
                else if (value.isValue()) {
                    DataValueArray array=value.asValue();
                    if (!RSQueryArgHelper.isTypeCorrect(array, type)) {
                        showError(" incorrect type for query value param, name=" + name);
                        return false;
                    }
                    else return true;
                }
                else throw Err.errM(value);
            }
            else {//simple
                if (value.isNone()) return true;
                else if (value.isValue()) {
                    DataValueArray array=value.asValue();
                    if (array.size() > 1) {
                        showError("expected one arg value for value param, name=" + name);
                        return false;
                    }
                    if (array.size()==1) {
                        if (!RSQueryArgHelper.isTypeCorrect(array.get(0), type.getSimpleType())) {
                            showError(" incorrect type for query value param, name=" + name);
                            return false;
                        }
                    }

                    return true;
                }
                else throw Err.errM(value);
            }
        }

        /// <summary>
        /// Every validation message gets the same prefix and is reported through ODLErr.warn.
        /// </summary>
        public static void showError(string msg)
        {
            ODLErr.warn("report parameters validation error: " + msg);
        }

        /// <summary>
        /// Linear scan by exact, case-sensitive name; the first match wins, and null means no
        /// argument has that name.
        /// </summary>
        public static RSQueryArg tryFindArg(RSQueryArgs args, string key)
        {
            for (int i=0; i<args.size(); i++) {
                RSQueryArg arg=args.get(i);
                if (eqStr(arg.getName(), key)) return arg;
            }

            return (RSQueryArg) null;
        }

        private static bool eqStr(string @string, string key)
        {
            return @string.Equals(key);
        }

        /// <summary>
        /// The result holds only arguments named in neither the entity nor the value parameters,
        /// each one warned about, and declared arguments are left out.
        /// </summary>
        public static RSQueryArgs checkObsoleteArguments(RSQueryArgs args, RSQueryParams entityParams,
                RSQueryValueParams valueParams)
        {
            RSQueryArgs correct=RSQueryArgs.EMPTY;

            for (int i=0; i<args.size(); i++) {
                RSQueryArg arg=args.get(i);
                string argName=arg.getName();
                if (!entityParams.hasKey(argName) && !valueParams.hasKey(argName)) {
                    showError("argument " + argName + " not listed in query params");
                    correct=correct.add(arg);
                }
            }

            return correct;
        }

        /// <summary>
        /// Used for value parameters with no matching argument; the empty value comes from
        /// RSQueryArgHelper.
        /// </summary>
        public static RSQueryArg makeNullValueForMissingParam(string argName)
        {
            RSQueryArg result=RSQueryArgHelper.createArgWithEmptyValue(argName);
            return result;
        }
    }
}
