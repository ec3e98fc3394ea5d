/*
 * Keeps a report's parameter tables in step with a remapping and produces unique parameter names.
 * updateReportParams applies the remapper's entries in order, adding an entity parameter for each
 * add-parameter action and a value parameter for each add-value-parameter action. It then writes
 * both tables back onto the report. createNewKeyName picks a name not yet used as either a key or
 * a value in an AllParams collection, appending a space and a counter when needed.
 */
using DataEnvHelpers = genrap.manip.impl.common.helpers.DataEnvHelpers;
using AllParams = genrap.manip.impl.types.AllParams;
using ParamDataType = genrap.odl.intf.types.query.ParamDataType;
using RSQueryValueParams = genrap.odl.intf.types.query.RSQueryValueParams;
using AddParamAction = genrap.reportschema.AddParamAction;
using AddVParamAction = genrap.reportschema.AddVParamAction;
using SelectedRemapperArray = genrap.reportschema.SelectedRemapperArray;
using RSEntityParam = genrap.reportschema.document.RSEntityParam;
using RSEntityParams = genrap.reportschema.document.RSEntityParams;
using ReportSchema = genrap.reportschema.document.ReportSchema;

namespace genrap.manip.impl.data
{
    public class ContentRefUpdater {

        public static ReportSchema updateReportParams(ReportSchema report, SelectedRemapperArray remapper) {
            RSEntityParams entParams = report.getEntityParams();
            RSQueryValueParams valParams = report.getValueParams();
            AllParams @params = DataEnvHelpers.getAllParams(entParams, valParams);
            // Entries are applied in array order. The two action checks are independent, so an
            // entry with neither action is passed over.
            for (int i = 0; i < remapper.size(); i++) {
                if (remapper.get(i).getAction().isAddParam()) {
                    AddParamAction action = remapper.get(i).getAction().asAddParam();
                    // The action's entity is both the key in the entity table and the entity
                    // stored in the new RSEntityParam, paired with the action's reference.
                    entParams = entParams.put(action.getEntity(), RSEntityParam.create(action.getEntity(), action.getRef()));
                    @params = @params.put(action.getEntity(), action.getEntity());
                }
                if (remapper.get(i).getAction().isAddVParam()) {
                    AddVParamAction action = remapper.get(i).getAction().asAddVParam();
                    // A value parameter is keyed by its name and records its data type together
                    // with the list flag.
                    valParams = valParams.put(action.getName(), ParamDataType.create(action.getType(), action.getIsList()));
                    @params = @params.put(action.getName(), action.getName());
                }
            }
            // Both updated tables are set on the report, and the schema these setters return is
            // the result.
            return report.setEntityParams(entParams).setValueParams(valParams);
        }

        /// <summary>
        /// An unused name is returned as is. Otherwise suffixes are tried from 1 upward with no
        /// bound, joined by a space. Example: with "Customer" and "Customer 1" taken, "Customer 1"
        /// is rejected, then "Customer 2" is returned.
        /// </summary>
        public static string createNewKeyName(AllParams @params, string entKey) {
            int suffix;
            string newKey;
            if (!isNameInParams(@params, entKey)) {
                newKey = entKey;
            } else {
                suffix = 1;
                while (true) {
                    if (!isNameInParams(@params, entKey + " " + suffix)) {
                        newKey = entKey + " " + suffix;
                        break;
                    }
                    suffix++;
                }
            }
            return newKey;
        }

        /// <summary>
        /// Linear scan: a name counts as taken if it equals either the key or the value of any
        /// entry.
        /// </summary>
        private static bool isNameInParams(AllParams @params, string entKey) {
            AllParams.Entry[] entries = @params.getAll();
            for (int i = 0; i < entries.Length; i++) {
                if (entries[i].value.Equals(entKey) || entries[i].key.Equals(entKey)) {
                    return true;
                }
            }
            return false;
        }

    }
}
