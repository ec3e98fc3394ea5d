/*
 * Static helpers for the function editor dialog that rebuild dialog state and look up, remove or
 * pick function parameters by name. Each state update is a get-modify-set chain that keeps every
 * setter's return value, so callers must use the state these methods return. Name lookups match
 * exactly and case-sensitively. tryUpdateSelectedParam first orders parameters with the
 * case-insensitive FullComparatorImpl and then picks a neighbour of the given name.
 */
using System;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.metadataEditor.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using ocean.common;

namespace genrap.ui.appLogic.metadataEditor
{
    public class FunctionEditorDialogHelper
    {
        /// <summary>
        /// Replaces the function definition inside the SQL mapping and puts that mapping back into
        /// the state, keeping the value each setter returns.
        /// </summary>
        public static FunctionEditorDialogState updateFunDefInMapping(FunctionEditorDialogState state, Function fun)
        {
            SQLFunction funMapping = state.getMapping();
            funMapping = funMapping.setDef(fun);
            state = state.setMapping(funMapping);
            return state;
        }

        public static FunctionEditorDialogState updateEntityInputForFunction(FunctionEditorDialogState state, String newName)
        {
            // update also return entity, if it is present in proper state
            EntityEditorDialogState returnEntityInput = state.tryGetReturnEntity();
            // With no return-entity state the rename is skipped and the state comes back as given.
            if (returnEntityInput != null)
            {
                // Entity name, ER name input and mapping entity name are all set to newName, so
                // the three stay in agreement.
                returnEntityInput = returnEntityInput.setEntity(returnEntityInput.getEntity().setEntityName(newName));
                returnEntityInput = returnEntityInput.setErName(StringInput.createValid(newName));
                returnEntityInput = returnEntityInput.setMapping(returnEntityInput.getMapping().setEntityName(newName));
                state = state.setReturnEntity(returnEntityInput);
            }
            return state;
        }

        public static ListFilter createParamsListDisplayFilter()
        {
            // Items are built from the name string alone; every other ListItem argument is null,
            // so the list shows only the text.
            return new ListFilterImpl();
        }

        // find param by name - if found, returns its description, if not throws exception
        public static FunctionParam findParam(FunctionParams @params, String paramName)
        {
            int i;
            // Linear scan that returns the first parameter whose name equals paramName exactly,
            // case included.
            for (i = 0; i < @params.size(); i++) {
                FunctionParam currentParam = @params.get(i);
                if (currentParam.getName().Equals(paramName)) {
                    return currentParam;
                }
            }

            // A missing name is an error here, not a null result.
            throw Err.err("param not found");
        }

        // find param by name - if found, returns its index, if not throws exception
        public static int findParamIdx(FunctionParams @params, String paramName)
        {
            int i;
            for (i = 0; i < @params.size(); i++) {
                if (@params.get(i).getName().Equals(paramName)) {
                    return i;
                }
            }

            throw Err.err("param not found");
        }

        /// <summary>
        /// Picks the parameter to select after paramName goes away, using case-insensitive name
        /// order; null means there is nothing else to select.
        /// </summary>
        public static String tryUpdateSelectedParam(FunctionParams funParams, String paramName)
        {
            FunctionParam[] funParamsSorted = new FunctionParam[funParams.size()];
            for (int i = 0; i < funParams.size(); i++)
            {
                funParamsSorted[i] = funParams.get(i);
            }
            // Sorting a separate array leaves the order of funParams untouched.
            Sorter.sort(funParamsSorted, new FullComparatorImpl());
            int len = funParamsSorted.Length;
            // Only the single-parameter case returns null.
            if (len == 1) // only one parameter, no other one to select
            {
                return null;
            }

            // A name that is not found also leaves idx at 0.
            int idx = 0;
            int selectedIdx = 0;
            for (int i = 0; i < len; i++)
            {
                FunctionParam param = funParamsSorted[i];
                Err.errN(param);
                String fieldName = param.getName();
                if (fieldName.Equals(paramName))
                {
                    idx = i;
                    break;
                }
            }

            // Selects the previous neighbour, or the next one when paramName is first: for sorted
            // [a, B, c], "B" gives "a" and "a" gives "B".
            if (idx == 0)
            {
                selectedIdx = 1;
            }
            else
            {
                selectedIdx = idx - 1;
            }

            FunctionParam param1 = funParamsSorted[selectedIdx];
            Err.errN(param1);
            return param1.getName();
        }

        // removes selected field from the list
        public static FunctionData remove(FunctionParams @params, String paramName)
        {
            // Every parameter with a matching name is dropped, duplicates included, and the rest
            // keep their order.
            FunctionParams newparams = FunctionParams.EMPTY;
            for (int i = 0; i < @params.size(); i++)
            {
                if (!@params.get(i).getName().Equals(paramName))
                {
                    newparams = newparams.add(@params.get(i));
                }
            }

            FunctionData fd = FunctionData.create(newparams);

            return fd;
        }

        public static EntityEditorDialogState tryGetEntityDialogState(EntityEditorDialogInput entityInput)
        {
            EntityEditorDialogState res;
            // New input yields null because there is no existing entity state; edit input yields
            // its state; any other input variant throws.
            if (entityInput.isNew())
            {
                res = null;
            }
            else
            {
                if (entityInput.isEdit())
                {
                    res = entityInput.asEdit();
                }
                else
                {
                    throw Err.errM(entityInput);
                }
            }

            return res;
        }

        public class ListFilterImpl : ListFilter
        {
            /// <summary>
            /// Expects each list element to be a String.
            /// </summary>
            public virtual ListItem convert(Object o)
            {
                return ListItem.create((String)o, null, null, null);
            }
        }

        public class FullComparatorImpl : FullComparator
        {
            public virtual int compare(Object o1, Object o2)
            {
                FunctionParam param1 = (FunctionParam)o1;
                FunctionParam param2 = (FunctionParam)o2;
                // Lowercases both names before the ordinal compare, so "apple" sorts before
                // "Banana" (negative result).
                int res = String.CompareOrdinal(param1.getName().ToLower(), param2.getName().ToLower());
                return res;
            }
        }
    }
}
