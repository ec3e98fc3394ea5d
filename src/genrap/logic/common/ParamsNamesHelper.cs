// Query parameter edits of the logic: the renames they contain (old name to new name, for the
// report's expressions) and the parameter sets the report keeps afterwards.
using genrap.logic.intf.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
namespace genrap.logic.common {

public class ParamsNamesHelper {

    private static bool isRenamed(string oldNameOrNull, string name) {
        return oldNameOrNull != null && !oldNameOrNull.Equals(name);
    }

    /// <summary>
    /// Entity parameters whose name changed; new parameters (no old name) rename nothing.
    /// </summary>
    public static NamesDict getEntParamsChanges(EntityParamChangesDict changes) {
        NamesDict result = NamesDict.create();
        EntityParamChanges[] all = changes.getAll();
        for (int i = 0; i < all.Length; i++) {
            if (isRenamed(all[i].getOldName(), all[i].getName())) {
                result = result.put(NameDictEntry.create(all[i].getOldName(), all[i].getName()));
            }
        }
        return result;
    }

    public static NamesDict getValParamsChanges(ValueParamChangesDict changes) {
        NamesDict result = NamesDict.create();
        ValueParamChanges[] all = changes.getAll();
        for (int i = 0; i < all.Length; i++) {
            if (isRenamed(all[i].getOldName(), all[i].getName())) {
                result = result.put(NameDictEntry.create(all[i].getOldName(), all[i].getName()));
            }
        }
        return result;
    }

    /// <summary>
    /// The value parameters under their new names, replacing the old set as a whole.
    /// </summary>
    public static RSQueryValueParams getRSQueryValueParams(ValueParamChangesDict changes) {
        RSQueryValueParams result = RSQueryValueParams.EMPTY;
        ValueParamChanges[] all = changes.getAll();
        for (int i = 0; i < all.Length; i++) {
            result = result.put(all[i].getName(), ParamDataType.create(all[i].getType(), all[i].getList()));
        }
        return result;
    }

    public static RSEntityParams getRSEntityParams(EntityParamChangesDict changes) {
        RSEntityParams result = RSEntityParams.EMPTY;
        EntityParamChanges[] all = changes.getAll();
        for (int i = 0; i < all.Length; i++) {
            result = result.put(all[i].getName(), all[i].getValue());
        }
        return result;
    }
}
}
