/*
 * Performs the reverse of the file-format-to-odl union mapper, turning an odl union entity into
 * file-format types by the same steps: the name and distinct flag are copied, related entities are
 * appended with add, and each column pair is inserted with put after Err.errN.
 */
using ocean.common;

using genrap.fileformat.types.erschema;

namespace genrap.fileformat.mapper.helpers {
    public class MapperUnionEntToFF {

        public static UnionEnt map(genrap.odl.intf.types.erschema.UnionEnt unionEnt) {
            return UnionEnt.create(unionEnt.getEntName(), unionEnt.getDistinct(), map(unionEnt.getUnionEnts()));
        }

        private static UnionRelatedEnts map(genrap.odl.intf.types.erschema.UnionRelatedEnts fEnts) {
            UnionRelatedEnts ents = UnionRelatedEnts.EMPTY;
            for (int i = 0; i < fEnts.size(); i++) {
                genrap.odl.intf.types.erschema.UnionRelatedEnt e = fEnts.get(i);
                ents = ents.add(UnionRelatedEnt.create(e.getEntName(), map(e.getCols().getAll())));
            }
            return ents;
        }

        /// <summary>
        /// The columns arrive as the array from getAll, so the loop bounds on Length rather than
        /// size.
        /// </summary>
        private static UnionRelatedCols map(genrap.odl.intf.types.erschema.UnionRelatedCol[] cols) {
            UnionRelatedCols rCols = UnionRelatedCols.EMPTY;
            for (int i = 0; i < cols.Length; i++) {
                genrap.odl.intf.types.erschema.UnionRelatedCol c = cols[i];
                Err.errN(c);
                rCols = rCols.put(UnionRelatedCol.create(c.getColName(), c.getEntColName()));
            }
            return rCols;
        }
    }
}
