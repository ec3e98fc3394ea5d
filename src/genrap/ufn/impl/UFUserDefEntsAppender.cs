/*
 * Merges a second UF schema's user-defined entities and user-defined keys into a base schema. An
 * item from the appended schema is added only when the base list has no item with the same name,
 * so on a name clash the base item wins. Entities are merged first and keys second, onto the
 * result, and every other part of the base schema is kept unchanged.
 */
namespace genrap.ufn.impl {
    using System;
    
    
    public class UFUserDefEntsAppender {
        
        private const bool BASE_PREFERED = true;
        
        /// <summary>
        /// The key merge reads keys from result, the schema that already has the merged entities;
        /// its keys are the base schema's keys, so the order of the two steps does not change the
        /// outcome.
        /// </summary>
        public static genrap.ufn.intf.types.UFSchema append(genrap.ufn.intf.types.UFSchema baseUfs, genrap.ufn.intf.types.UFSchema appUfs) {
            genrap.ufn.intf.types.UFSchema result = baseUfs.setUserDefEnts(genrap.ufn.impl.UFUserDefEntsAppender.append(baseUfs.getUserDefEnts(), appUfs.getUserDefEnts()));
            result = result.setUserDefKeys(genrap.ufn.impl.UFUserDefEntsAppender.append(result.getUserDefKeys(), appUfs.getUserDefKeys()));
            return result;
        }
        
        /// <summary>
        /// Example: base keys for A and B, appended keys for B and C, give A, B, C, with B taken
        /// from the base. find searches the growing list, so an appended list holding C twice adds
        /// only the first C.
        /// </summary>
        private static genrap.ufn.intf.types.UFUserDefKeysArray append(genrap.ufn.intf.types.UFUserDefKeysArray baseArr, genrap.ufn.intf.types.UFUserDefKeysArray appArr) {
            for (int i = 0; (i < appArr.size()); i++) {
                genrap.ufn.intf.types.UFDefKey defKey = appArr.get(i);
                if ((genrap.ufn.impl.UFUserDefEntsAppender.find(baseArr, defKey.getEntName()) == false)) {
                    baseArr = baseArr.add(defKey);
                }
            }
            return baseArr;
        }
        
        /// <summary>
        /// Linear scan using string Equals on the entity name, so the match is exact and
        /// case-sensitive.
        /// </summary>
        private static bool find(genrap.ufn.intf.types.UFUserDefKeysArray arr, string name) {
            for (int i = 0; (i < arr.size()); i++) {
                genrap.ufn.intf.types.UFDefKey defKey = arr.get(i);
                if (defKey.getEntName().Equals(name)) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same rule as the key merge, but matching entities by getName.
        /// </summary>
        private static genrap.ufn.intf.types.UFUserDefEntArray append(genrap.ufn.intf.types.UFUserDefEntArray baseArr, genrap.ufn.intf.types.UFUserDefEntArray appArr) {
            for (int i = 0; (i < appArr.size()); i++) {
                genrap.ufn.intf.types.UFUserDefEnt defKey = appArr.get(i);
                if ((genrap.ufn.impl.UFUserDefEntsAppender.find(baseArr, defKey.getName()) == false)) {
                    baseArr = baseArr.add(defKey);
                }
            }
            return baseArr;
        }
        
        private static bool find(genrap.ufn.intf.types.UFUserDefEntArray arr, string name) {
            for (int i = 0; (i < arr.size()); i++) {
                genrap.ufn.intf.types.UFUserDefEnt defKey = arr.get(i);
                if (defKey.getName().Equals(name)) {
                    return true;
                }
            }
            return false;
        }
    }
}
