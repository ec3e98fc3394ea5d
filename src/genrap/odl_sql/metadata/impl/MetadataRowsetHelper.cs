/*
 * Converts raw SQL rowsets from the metadata queries into typed metadata rowsets. Each as...Rowset
 * method walks the rows in order and builds one typed row per SQL row, reading cells by position.
 * The argument order must therefore match the column order of the matching SELECT in
 * MetadataSqlStmts. Cells with no value become empty strings through @get, except where tryGet
 * keeps null.
 */
using System;
using genrap.odl_sql.metadata.types;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.metadata.impl {
public class MetadataRowsetHelper {
    public MetadataRowsetHelper() {
    }
    /// <summary>
    /// Reads six cells per row. The sixth is a NULL literal in both LIST_COLUMNS_SQL and
    /// LIST_RESULT_TABLES_SQL, so tryGet keeps it null instead of turning it into an empty string.
    /// </summary>
    public static ColumnsRowset asColumnsRowset(SqlRowset rowset) {
        ColumnsRowset res = ColumnsRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            ColumnsRow rowi = ColumnsRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2),
                @get(row, 3),
                @get(row, 4),
                tryGet(row, 5));

            // add hands back the collection to keep, so the result is reassigned on every row; an
            // empty input rowset returns EMPTY unchanged.
            res = res.@add(rowi);
        }

        return res;
    }

    public static ConstraintsRowset asConstraintsRowset(SqlRowset rowset) {
        ConstraintsRowset res = ConstraintsRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            ConstraintsRow rowi = ConstraintsRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2),
                @get(row, 3),
                @get(row, 4)
                );

            res = res.@add(rowi);
        }

        return res;
    }

    public static ForeignKeysRowset asForeignKeysRowset(SqlRowset rowset) {
        ForeignKeysRowset res = ForeignKeysRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            ForeignKeysRow rowi = ForeignKeysRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2),
                @get(row, 3)
                );

            res = res.@add(rowi);
        }

        return res;
    }

    public static KeyColumnsRowset asKeyColumnsRowset(SqlRowset rowset) {
        KeyColumnsRowset res = KeyColumnsRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            KeyColumnsRow rowi = KeyColumnsRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2),
                @get(row, 3)
                );

            res = res.@add(rowi);
        }

        return res;
    }

    public static RoutinesRowset asRoutinesRowset(SqlRowset rowset) {
        RoutinesRowset res = RoutinesRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            RoutinesRow rowi = RoutinesRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2));

            res = res.@add(rowi);
        }

        return res;
    }

    public static ParametersRowset asParametersRowset(SqlRowset rowset) {
        ParametersRowset res = ParametersRowset.EMPTY;

        for (int ix = 0; ix < rowset.size(); ix++) {
            SqlRow row = rowset.@get(ix);
            ParametersRow rowi = ParametersRow.create(
                @get(row, 0),
                @get(row, 1),
                @get(row, 2),
                @get(row, 3),
                @get(row, 4));

            res = res.@add(rowi);
        }

        return res;
    }

    /// <summary>
    /// Null-to-empty wrapper over tryGet: a cell with no value yields "", so typed rows built
    /// through this path never receive null.
    /// </summary>
    public static string @get(SqlRow row, int ix) {
        String res = tryGet(row, ix);
        return res == null ? "" : res;
    }

    public static string tryGet(SqlRow row, int ix) {
        return row.@get(ix).tryGetValue();
    }
}
}
