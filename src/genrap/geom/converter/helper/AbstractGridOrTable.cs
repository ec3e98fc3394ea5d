/*
 * Wraps either a report grid or a report table, each with its matching selection accessor, behind
 * one set of queries for row, column and cell modifiers, selection values and sizes. The
 * constructor used decides which pair of fields is set, and the other pair stays null. Each method
 * picks its path by testing those fields. Some queries serve only one kind: whole-row modifiers by
 * RSIterRow need the grid side, while whole-row modifiers by int index and cell modifiers need the
 * table side, so callers must match the query to the kind they built.
 */
namespace genrap.geom.converter.helper {
    public class AbstractGridOrTable {
        
        private readonly genrap.reportschema.document.RSGrid gOrNull;
        
        private readonly genrap.geom.data.formating.GridSelAccessor gAccOrNull;
        
        private readonly genrap.reportschema.document.RSTable tOrNull;
        
        private readonly genrap.geom.data.formating.TableSelAccessor tAccOrNull;
        
        /// <summary>
        /// Grid form: the table pair is nulled, so getWholeColModifiers, getSelValues and the size
        /// methods take their grid branches.
        /// </summary>
        public AbstractGridOrTable(genrap.reportschema.document.RSGrid grid, genrap.geom.data.formating.GridSelAccessor accessor) {
            this.gOrNull = grid;
            this.gAccOrNull = accessor;
            this.tOrNull = null;
            this.tAccOrNull = null;
        }
        
        /// <summary>
        /// Table form: with the grid pair null, the shared methods fall through to their table
        /// branches, and tryGetRowsSize yields a count.
        /// </summary>
        public AbstractGridOrTable(genrap.reportschema.document.RSTable table, genrap.geom.data.formating.TableSelAccessor accessor) {
            this.gOrNull = null;
            this.gAccOrNull = null;
            this.tOrNull = table;
            this.tAccOrNull = accessor;
        }
        
        /// <summary>
        /// Grid-only: on a table-built instance g is null and is passed to GeomErr.errN before the
        /// accessor is used.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray getWholeRowModifiers(genrap.reportschema.document.RSIterRow row) {
            genrap.reportschema.document.RSGrid g = this.gOrNull;
            genrap.geom.data.formating.GridSelAccessor acc = this.gAccOrNull;
            genrap.geom.common.GeomErr.errN(g);
            genrap.geom.common.GeomErr.ensure((acc != null));
            return acc.getWholeRowModifiers(g, row);
        }
        
        public virtual genrap.reportschema.document.RSContentModifierArray getWholeRowModifiers(int row) {
            genrap.reportschema.document.RSTable t = this.tOrNull;
            genrap.geom.data.formating.TableSelAccessor acc = this.tAccOrNull;
            genrap.geom.common.GeomErr.errN(t);
            genrap.geom.common.GeomErr.ensure((acc != null));
            return acc.getWholeRowModifiers(t, row);
        }
        
        /// <summary>
        /// Table-only; unlike the row and column queries, the cell's modifiers come from the
        /// content accessor at (row, col) via getParentModifiers rather than from a call that takes
        /// the table.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray getWholeCellModifiers(int row, int col) {
            genrap.reportschema.document.RSTable t = this.tOrNull;
            genrap.geom.data.formating.TableSelAccessor acc = this.tAccOrNull;
            genrap.geom.common.GeomErr.errN(t);
            genrap.geom.common.GeomErr.ensure((acc != null));
            return acc.getContentAccessor(row, col).getParentModifiers();
        }
        
        /// <summary>
        /// Branches on the grid accessor rather than on the grid itself; i is passed on unchecked
        /// to whichever accessor answers.
        /// </summary>
        public virtual genrap.reportschema.document.RSContentModifierArray getWholeColModifiers(int i) {
            genrap.geom.data.formating.GridSelAccessor gAcc = this.gAccOrNull;
            if ((gAcc != null)) {
                genrap.reportschema.document.RSGrid g = this.gOrNull;
                genrap.geom.common.GeomErr.errN(g);
                return gAcc.getWholeColModifiers(g, i);
            }
            genrap.reportschema.document.RSTable t = this.tOrNull;
            genrap.geom.data.formating.TableSelAccessor tAcc = this.tAccOrNull;
            genrap.geom.common.GeomErr.errN(t);
            genrap.geom.common.GeomErr.ensure((tAcc != null));
            return tAcc.getWholeColModifiers(t, i);
        }
        
        public virtual genrap.geom.data.types.ExprValues getSelValues() {
            genrap.geom.data.formating.GridSelAccessor gAcc = this.gAccOrNull;
            if ((gAcc != null)) {
                return gAcc.getSelValues();
            }
            genrap.geom.data.formating.TableSelAccessor tAcc = this.tAccOrNull;
            genrap.geom.common.GeomErr.ensure((tAcc != null));
            return tAcc.getSelValues();
        }
        
        /// <summary>
        /// Returns null whenever a grid is present, so callers can tell the kinds apart; for a
        /// table it boxes getRows().size(), so a table with 4 rows gives 4. TableShown uses the
        /// null to skip building its row list.
        /// </summary>
        public virtual java.lang.Integer tryGetRowsSize() {
            genrap.reportschema.document.RSGrid gOrNull = this.gOrNull;
            if ((gOrNull != null)) {
                return null;
            }
            else {
                genrap.reportschema.document.RSTable tOrNull = this.tOrNull;
                genrap.geom.common.GeomErr.errN(tOrNull);
                return new java.lang.Integer(tOrNull.getRows().size());
            }
        }
        
        /// <summary>
        /// Unlike tryGetRowsSize, this yields a count for both kinds: grid columns via getColumns,
        /// table columns via getCols.
        /// </summary>
        public virtual int getColumnsSize() {
            genrap.reportschema.document.RSGrid gOrNull = this.gOrNull;
            if ((gOrNull != null)) {
                return gOrNull.getColumns().size();
            }
            else {
                genrap.reportschema.document.RSTable tOrNull = this.tOrNull;
                genrap.geom.common.GeomErr.errN(tOrNull);
                return tOrNull.getCols().size();
            }
        }
    }
}
