/*
 * Reports which entities lack primary-key columns in an SQL mapping, either for one entity name or
 * as a set over the whole mapping. XML mappings count as always having key information, and any
 * other mapping kind throws.
 */
using genrap.odl.intf.types.erschema;

using ocean.common;

namespace genrap.odl.helpers {
  public class PrimaryKeyHelper {
    //############################################################
    /** Returns true if the entity has given information in meta */
    public static bool hasPK(string entName, ODDLSchema oddl) {
      Mapping mapping = oddl.getMapping();
      bool result;
      if (mapping.isSql()) {
        SQLMapping sqlMapping = mapping.asSql();
        EntitySQLMapping entityMapping = sqlMapping.getEntities().tryGet(entName);
        // An entity that is missing from the SQL mapping counts as having no key.
        if (entityMapping == null) {
          result = false;
        }
        else {
          result = entityMapping.getPkCols().size() > 0;
        }
      }
      else if (mapping.isXml()) {
        // No key check is made for XML mappings.
        result = true;
      }
      else {
        throw Err.errM(mapping);
      }
      return result;
    }

    //############################################################
    /** Creates lost of all entities that have no primay key information in meta */
    public static EntsWithoutPK createEntsWithoutPK(Mapping mapping) {
      // Starts from the empty set and is rebound on each put; for an XML mapping it stays empty.
      EntsWithoutPK result = EntsWithoutPK.EMPTY;
      if (mapping.isSql()) {
        SQLMapping sqlMapping = mapping.asSql();
        EntitiesSQLMapping entities = sqlMapping.getEntities();
        foreach (EntitiesSQLMapping.Entry entry in entities.getAll()) {
          // Null entries from getAll are skipped.
          if (entry != null) {
            EntitySQLMapping entityMapping = entry.value;
            // Only entities with zero key columns are added, under their mapping key.
            if (entityMapping.getPkCols().size() == 0) {
              result = result.put(EntWithoutPK.create(entry.key));
            }
          }
        }
      }
      else if (mapping.isXml()) {
      }
      else {
        throw Err.errM(mapping);
      }
      return result;
    }
  }
}
