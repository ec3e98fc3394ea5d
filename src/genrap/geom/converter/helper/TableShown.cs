/*
 * Works out once, at creation, which columns and (for tables only) which rows of a grid or table
 * are shown, and then answers visibility queries. The create overloads wrap the grid or table in
 * an AbstractGridOrTable. They then build a column list, count its true entries, and build a row
 * list that stays null for grids. An element counts as shown when DataContext.haveHiddenEfect,
 * applied to its modifiers and the selection values, is false. Column and int-row queries read the
 * precomputed lists, while RSIterRow-row and cell queries are evaluated on each call.
 */
namespace genrap.geom.converter.helper {
    using genrap.geom.arrays.types;
    using genrap.geom.data;
    using genrap.geom.data.formating;
    using genrap.reportschema.document;
    
    
    public class TableShown {
        
        private readonly genrap.geom.converter.helper.AbstractGridOrTable gridOrTable;
        
        private readonly genrap.geom.arrays.types.BoolList shownCols;
        
        private readonly genrap.geom.arrays.types.BoolList shownRowsOrNull;
        
        private readonly genrap.geom.data.DataContext data;
        
        private readonly int shownColsSize;
        
        private TableShown(genrap.geom.converter.helper.AbstractGridOrTable gridOrTable, genrap.geom.data.DataContext data, genrap.geom.arrays.types.BoolList shownCols, int size, genrap.geom.arrays.types.BoolList shownRowsOrNull) {
            this.gridOrTable = gridOrTable;
            this.data = data;
            this.shownCols = shownCols;
            this.shownRowsOrNull = shownRowsOrNull;
            this.shownColsSize = size;
        }
        
        public static genrap.geom.converter.helper.TableShown create(genrap.reportschema.document.RSGrid grid, genrap.geom.data.DataContext data, genrap.geom.data.formating.GridSelAccessor accessor) {
            return genrap.geom.converter.helper.TableShown.create(data, new genrap.geom.converter.helper.AbstractGridOrTable(grid, accessor));
        }
        
        public static genrap.geom.converter.helper.TableShown create(genrap.reportschema.document.RSTable table, genrap.geom.data.DataContext data, genrap.geom.data.formating.TableSelAccessor accessor) {
            return genrap.geom.converter.helper.TableShown.create(data, new genrap.geom.converter.helper.AbstractGridOrTable(table, accessor));
        }
        
        /// <summary>
        /// Columns must exist, so errN checks them; rows may be null, since tryGetRowsSize gives
        /// null for grids.
        /// </summary>
        private static genrap.geom.converter.helper.TableShown create(genrap.geom.data.DataContext data, genrap.geom.converter.helper.AbstractGridOrTable gridOrTable) {
            genrap.geom.arrays.types.BoolList shownCols = genrap.geom.converter.helper.TableShown.tryGetShownCols(gridOrTable, data, true);
            genrap.geom.common.GeomErr.errN(shownCols);
            int shownColsSize = genrap.geom.converter.helper.TableShown.getShownColsSize(shownCols);
            genrap.geom.arrays.types.BoolList shownRowsOrNull = genrap.geom.converter.helper.TableShown.tryGetShownCols(gridOrTable, data, false);
            return new genrap.geom.converter.helper.TableShown(gridOrTable, data, shownCols, shownColsSize, shownRowsOrNull);
        }
        
        /// <summary>
        /// Despite the name, this builds the column list when cols is true and the row list
        /// otherwise. XOR with true negates haveHiddenEfect, so a column whose modifiers hide it
        /// adds false and a visible one adds true.
        /// </summary>
        private static genrap.geom.arrays.types.BoolList tryGetShownCols(genrap.geom.converter.helper.AbstractGridOrTable gridOrTable, genrap.geom.data.DataContext data, bool cols) {
            bool invert = true;
            int size;
            if (cols) {
                size = gridOrTable.getColumnsSize();
            }
            else {
                java.lang.Integer sizeOrNull = gridOrTable.tryGetRowsSize();
                if ((sizeOrNull == null)) {
                    // Grid case: no row list is built, so isWholeRowShown(int) cannot be used on a
                    // grid-based instance.
                    return null;
                }
                size = sizeOrNull.intValue();
            }
            genrap.geom.arrays.types.BoolList shownCols = genrap.geom.arrays.types.BoolList.EMPTY;
            for (int i = 0; (i < size); i++) {
                // The result of add is reassigned, so the list grows by one entry per index, in
                // order, and entry i matches index i. Selection values are fetched again for every
                // index.
                shownCols = shownCols.add((data.haveHiddenEfect((cols ? gridOrTable.getWholeColModifiers(i) : gridOrTable.getWholeRowModifiers(i)), gridOrTable.getSelValues()) ^ invert));
            }
            return shownCols;
        }
        
        /// <summary>
        /// Counts the true entries: [true, false, true] gives 2, and an empty list gives 0.
        /// </summary>
        private static int getShownColsSize(genrap.geom.arrays.types.BoolList shownCols) {
            int s = 0;
            for (int i = 0; (i < shownCols.size()); i++) {
                if (shownCols.get(i)) {
                    s++;
                }
            }
            return s;
        }
        
        /// <summary>
        /// Evaluated on each call through the grid-side accessor, since RSIterRow rows are not
        /// precomputed.
        /// </summary>
        public virtual bool isWholeRowShown(genrap.reportschema.document.RSIterRow row) {
            bool invert = true;
            return (this.data.haveHiddenEfect(this.gridOrTable.getWholeRowModifiers(row), this.gridOrTable.getSelValues()) ^ invert);
        }
        
        /// <summary>
        /// Reads the precomputed row list; on a grid-built instance that list is null and is passed
        /// to errN.
        /// </summary>
        public virtual bool isWholeRowShown(int row) {
            genrap.geom.arrays.types.BoolList shownRowsOrNull = this.shownRowsOrNull;
            genrap.geom.common.GeomErr.errN(shownRowsOrNull);
            return shownRowsOrNull.get(row);
        }
        
        public virtual bool isWholeColShown(int i) {
            return this.shownCols.get(i);
        }
        
        /// <summary>
        /// Like RSIterRow rows, cells are evaluated per call, using the table-only cell modifiers.
        /// </summary>
        public virtual bool isWholeCellShown(int row, int col) {
            bool invert = true;
            return (this.data.haveHiddenEfect(this.gridOrTable.getWholeCellModifiers(row, col), this.gridOrTable.getSelValues()) ^ invert);
        }
        
        public virtual int getShownColsSize() {
            int result = this.shownColsSize;
            return result;
        }
    }
}
