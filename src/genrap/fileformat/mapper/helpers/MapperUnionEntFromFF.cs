/*
 * Converts a file-format union entity into the odl erschema model, copying its entity name and
 * distinct flag and rebuilding every related entity together with its columns. Related entities
 * are appended with add in index order. Columns are read from getAll as an array, passed to
 * Err.errN and inserted with put.
 */
using ocean.common;

using genrap.odl.intf.types.erschema;

namespace genrap.fileformat.mapper.helpers {
    public class MapperUnionEntFromFF {

        public static UnionEnt map(genrap.fileformat.types.erschema.UnionEnt unionEnt) {
            return UnionEnt.create(unionEnt.getEntName(), unionEnt.getDistinct(), map(unionEnt.getUnionEnts()));
        }

        /// <summary>
        /// The result starts at EMPTY and keeps what add returns for each entity, so an empty input
        /// gives UnionRelatedEnts.EMPTY.
        /// </summary>
        private static UnionRelatedEnts map(genrap.fileformat.types.erschema.UnionRelatedEnts fEnts) {
            UnionRelatedEnts ents = UnionRelatedEnts.EMPTY;            
            for (int i = 0; i < fEnts.size(); i++) {
                genrap.fileformat.types.erschema.UnionRelatedEnt e = fEnts.get(i);
                ents = ents.add(UnionRelatedEnt.create(e.getEntName(), map(e.getCols().getAll())));
            }
            return ents;
        }

        private static UnionRelatedCols map(genrap.fileformat.types.erschema.UnionRelatedCol[] fCols) {
            UnionRelatedCols cols = UnionRelatedCols.EMPTY;     
            for (int i = 0; i < fCols.Length; i++) {
                genrap.fileformat.types.erschema.UnionRelatedCol c = fCols[i];
                Err.errN(c);
                cols = cols.put(UnionRelatedCol.create(c.getColName(), c.getEntColName()));                
            }
            return cols;
        }
    }
}
