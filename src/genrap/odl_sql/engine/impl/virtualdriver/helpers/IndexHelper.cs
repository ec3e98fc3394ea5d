/*
 * Works out whether a join predicate between two aliased rowsets can be answered by equality
 * lookups, and if so builds a nested value index over one rowset and probes it with rows of the
 * other. tryGetIndexMap accepts only a top-level conjunction in which every conjunct is a column
 * equality across the two aliases, or that equality in an alternative with a matching pair of null
 * checks. Each conjunct becomes one level in a pair of left and right column-position maps.
 * buildIndex files every row under one key per level, ending in leaves of row ids, and getRowset
 * walks the same levels with a probe row's values to collect the matching source rows.
 */
using System;
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
    
    /// <summary>
    /// Stateless set of static helpers; every structure is passed in and the returned value is what
    /// callers keep, so nothing is shared between calls.
    /// </summary>
    public class IndexHelper
    {
        
        /// <summary>
        /// Returns null when the predicate cannot be turned into an index map; a lone comparison
        /// that is not wrapped in a conjunction also gives null, because only a conjunction is
        /// unpacked here.
        /// </summary>
        public static FullIndexPosMap tryGetIndexMap(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, Predicate predicate)
        {
            // Null here means the top-level predicate is some other kind, such as a comparison,
            // alternative or negation.
            PredicateList list = tryAsConjunction(predicate);
            FullIndexPosMap res;
            if (list != null)
            {
                res = tryGetIndexMap(leftRowset, rightRowset, list);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// The result is all-or-nothing: one unusable conjunct makes the whole map null, and an
        /// empty conjunction also gives null, so a non-null map always has at least one level.
        /// </summary>
        private static FullIndexPosMap tryGetIndexMap(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, PredicateList list)
        {
            IndexPosMap leftMap = IndexPosMap.EMPTY;
            // Both maps start from the same empty value; add returns the grown map, which is why
            // each call's result is assigned back.
            IndexPosMap rightMap = leftMap;
            ColsWithType leftCols = leftRowset.getCols();
            ColsWithType rightCols = rightRowset.getCols();
            int size = list.size();
            FullIndexPosMap res;
            if (size > 0)
            {
                int i;
                genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry;
                for (i = 0; i < size; i++)
                {
                    // Aliases decide which column of an equality belongs to which rowset, so the
                    // entry's left column always names a column of leftRowset.
                    entry = tryGetGeneralIndexMapEntry(list.get(i), leftRowset.getTableAlias(), rightRowset.getTableAlias());
                    if (entry == null)
                    {
                        res = null;
                        return res;
                    }
                    // Level i of leftMap and level i of rightMap come from the same conjunct,
                    // keeping the two maps aligned position by position. The column lookup runs as
                    // each conjunct is accepted, so a missing column throws even if a later
                    // conjunct would have made the result null.
                    leftMap = leftMap.add(getIndexPosEntry(leftCols, entry.getLeftCol(), entry.getCheckNull()));
                    rightMap = rightMap.add(getIndexPosEntry(rightCols, entry.getRightCol(), entry.getCheckNull()));
                }
                // Example: l.a = r.x AND l.b = r.y, with a at column 0 of left and y at column 3
                // of right, gives leftMap [0, idxOf b] and rightMap [idxOf x, 3].
                res = FullIndexPosMap.create(leftMap, rightMap);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Turns a column name into its position in the rowset's column list, carrying the
        /// null-matching flag along; an unknown name throws a SqlError instead of returning a
        /// partial map.
        /// </summary>
        private static IndexPosMapEntry getIndexPosEntry(ColsWithType cols, string col, bool checkNull)
        {
            int idx = findName(cols, col);
            if (idx == -1)
            {
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
            }
            return IndexPosMapEntry.create(idx, checkNull);
        }
        
        /// <summary>
        /// Linear scan with case-sensitive string equality; with duplicate names the first position
        /// wins, and -1 means no column has that name.
        /// </summary>
        private static int findName(ColsWithType cols, string col)
        {
            int size = cols.size();
            int i = 0;
            while (i < size)
            {
                if (cols.get(i).getName().Equals(col))
                {
                    return i;
                }
                i++;
            }
            return -1;
        }
        
        /// <summary>
        /// Sorts one conjunct by kind: only a comparison or an alternative can yield an entry, the
        /// other known kinds give null, and an unknown kind throws through Err.errM.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryGetGeneralIndexMapEntry(Predicate predicate, string leftAlias, string rightAlias)
        {
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (predicate.isComparision())
            {
                res = tryGetComparasionIndexMapEntry(predicate.asComparision(), leftAlias, rightAlias);
            }
            else
            {
                if (predicate.isAlternative())
                {
                    res = tryGetAlternativeIndexMapEntry(predicate.asAlternative(), leftAlias, rightAlias);
                }
                else
                {
                    if (predicate.isNegation())
                    {
                        res = null;
                    }
                    else
                    {
                        if (predicate.isExpr())
                        {
                            res = null;
                        }
                        else
                        {
                            if (predicate.isConjunction())
                            {
                                res = null;
                            }
                            else
                            {
                                if (predicate.isCheckNull())
                                {
                                    res = null;
                                }
                                else
                                {
                                    if (predicate.isBelongsTo())
                                    {
                                        res = null;
                                    }
                                    else
                                    {
                                        if (predicate.isExists())
                                        {
                                            res = null;
                                        }
                                        else
                                        {
                                            // Reached only when the predicate reports none of the
                                            // kinds tested above.
                                            throw Err.errM(predicate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Handles a two-term alternative such as (l.a = r.x) OR (l.a IS NULL AND r.x IS NULL); any
        /// other number of terms gives null.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryGetAlternativeIndexMapEntry(PredicateList list, string leftAlias, string rightAlias)
        {
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (list.size() == 2)
            {
                Predicate p1 = list.get(0);
                Predicate p2 = list.get(1);
                // The equality may come first or second, so the pair is tried as written and then
                // swapped.
                genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry = tryGetSimpleAlternativeMapEntry(p1, p2, leftAlias, rightAlias);
                if (entry != null)
                {
                    res = entry;
                }
                else
                {
                    res = tryGetSimpleAlternativeMapEntry(p2, p1, leftAlias, rightAlias);
                }
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// leftPred must be an equality between the two aliases and rigthPred a conjunction of two
        /// plain null checks on the same column pair; the combined entry has its null flag set.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryGetSimpleAlternativeMapEntry(Predicate leftPred, Predicate rigthPred, string leftAlias, string rightAlias)
        {
            CmpPredicate cmpPred = tryAsCmpPred(leftPred);
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (cmpPred == null)
            {
                res = null;
            }
            else
            {
                genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry1 = tryGetComparasionIndexMapEntry(cmpPred, leftAlias, rightAlias);
                if (entry1 == null)
                {
                    res = null;
                }
                else
                {
                    // Aliases are checked here as well, so entry2's columns come out in the same
                    // left/right order as entry1's.
                    genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry2 = tryGetCheckNullIndexMapEntry(rigthPred, leftAlias, rightAlias);
                    if (entry2 == null)
                    {
                        res = null;
                    }
                    else
                    {
                        // If either part fails, the swapped call in tryGetAlternativeIndexMapEntry
                        // gets its chance before the conjunct is rejected.
                        res = tryJoinMapEntries(entry1, entry2);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Merges only when both entries name the same left column and the same right column; l.a =
        /// r.x with l.a IS NULL AND r.x IS NULL merges, while l.a = r.x with l.b IS NULL AND r.x IS
        /// NULL gives null.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryJoinMapEntries(genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry1, genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry entry2)
        {
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (entry1.getLeftCol().Equals(entry2.getLeftCol()) && entry1.getRightCol().Equals(entry2.getRightCol()))
            {
                // The merged entry always carries true, which lets a null on both sides match in
                // buildIndex and getRowIds.
                res = genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry.create(entry1.getLeftCol(), entry1.getRightCol(), true);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Expects exactly two conjuncts, each a plain null check on a column; the two columns are
        /// then ordered by alias like an equality, with checkNull set to true.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryGetCheckNullIndexMapEntry(Predicate predicate, string leftAlias, string rightAlias)
        {
            PredicateList list = tryAsConjunction(predicate);
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (list != null && list.size() == 2)
            {
                Predicate p1 = list.get(0);
                Predicate p2 = list.get(1);
                // Either extraction can return null, and tryCreateIndexMapEntry turns that into a
                // null entry.
                res = tryCreateIndexMapEntry(tryExtractNullCheckCol(p1), tryExtractNullCheckCol(p2), leftAlias, rightAlias, true);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Gives the checked column only for a null check whose getNot() is false and whose operand
        /// is a bare column; anything else gives null.
        /// </summary>
        private static ColumnExpr tryExtractNullCheckCol(Predicate predicate)
        {
            CheckNullPredicate check = tryAsNullCheck(predicate);
            ColumnExpr res;
            if (check == null)
            {
                res = null;
            }
            else
            {
                if (check.getNot())
                {
                    res = null;
                }
                else
                {
                    res = tryAsCol(check.getExpr());
                }
            }
            return res;
        }
        
        /// <summary>
        /// Only equality produces an entry; the other known comparison kinds give null, and an
        /// unknown kind throws.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryGetComparasionIndexMapEntry(CmpPredicate predicate, string leftAlias, string rightAlias)
        {
            CmpKind cmp = predicate.getCmpKind();
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (cmp.isEq())
            {
                // Both sides must be bare columns; l.a = 5 or l.a = r.x + 1 gives null through
                // tryAsCol.
                res = tryCreateIndexMapEntry(tryAsCol(predicate.getExpr1()), tryAsCol(predicate.getExpr2()), leftAlias, rightAlias, false);
            }
            else
            {
                if (cmp.isNeq())
                {
                    res = null;
                }
                else
                {
                    if (cmp.isGt())
                    {
                        res = null;
                    }
                    else
                    {
                        if (cmp.isLt())
                        {
                            res = null;
                        }
                        else
                        {
                            if (cmp.isGeq())
                            {
                                res = null;
                            }
                            else
                            {
                                if (cmp.isLeq())
                                {
                                    res = null;
                                }
                                else
                                {
                                    throw Err.errM(cmp);
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Both columns must carry a table alias. If the aliases match leftAlias/rightAlias in
        /// written order, the entry keeps that order; if they match in reverse, the names are
        /// swapped. Any other pairing, including both columns on one side, gives null.
        /// </summary>
        private static genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry tryCreateIndexMapEntry(ColumnExpr colExpr1OrNull, ColumnExpr colExpr2OrNull, string leftAlias, string rightAlias, bool checkNull)
        {
            genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry res;
            if (colExpr1OrNull != null && colExpr2OrNull != null)
            {
                string alias1 = colExpr1OrNull.tryGetTableAlias();
                string alias2 = colExpr2OrNull.tryGetTableAlias();
                if (alias1 != null && alias2 != null)
                {
                    // Example: r.lid = l.id with leftAlias "l" and rightAlias "r" fails this test,
                    // passes the next, and yields (id, lid).
                    if (alias1.Equals(leftAlias) && alias2.Equals(rightAlias))
                    {
                        res = genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry.create(colExpr1OrNull.getName(), colExpr2OrNull.getName(), checkNull);
                    }
                    else
                    {
                        if (alias2.Equals(leftAlias) && alias1.Equals(rightAlias))
                        {
                            res = genrap.odl_sql.engine.impl.virtualdriver.types.IndexMapEntry.create(colExpr2OrNull.getName(), colExpr1OrNull.getName(), checkNull);
                        }
                        else
                        {
                            res = null;
                        }
                    }
                }
                else
                {
                    res = null;
                }
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Narrows a predicate to a null check, giving null for the other known kinds and throwing
        /// for an unknown kind; tryAsConjunction and tryAsCmpPred follow the same pattern for their
        /// own kinds.
        /// </summary>
        private static CheckNullPredicate tryAsNullCheck(Predicate predicate)
        {
            CheckNullPredicate res;
            if (predicate.isCheckNull())
            {
                res = predicate.asCheckNull();
            }
            else
            {
                if (predicate.isConjunction())
                {
                    res = null;
                }
                else
                {
                    if (predicate.isExpr())
                    {
                        res = null;
                    }
                    else
                    {
                        if (predicate.isNegation())
                        {
                            res = null;
                        }
                        else
                        {
                            if (predicate.isAlternative())
                            {
                                res = null;
                            }
                            else
                            {
                                if (predicate.isComparision())
                                {
                                    res = null;
                                }
                                else
                                {
                                    if (predicate.isBelongsTo())
                                    {
                                        res = null;
                                    }
                                    else
                                    {
                                        if (predicate.isExists())
                                        {
                                            res = null;
                                        }
                                        else
                                        {
                                            throw Err.errM(predicate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Used both for the top-level predicate and for the second term of an alternative; a
        /// non-conjunction gives null rather than a one-element list.
        /// </summary>
        private static PredicateList tryAsConjunction(Predicate predicate)
        {
            PredicateList res;
            if (predicate.isConjunction())
            {
                res = predicate.asConjunction();
            }
            else
            {
                if (predicate.isExpr())
                {
                    res = null;
                }
                else
                {
                    if (predicate.isNegation())
                    {
                        res = null;
                    }
                    else
                    {
                        if (predicate.isAlternative())
                        {
                            res = null;
                        }
                        else
                        {
                            if (predicate.isComparision())
                            {
                                res = null;
                            }
                            else
                            {
                                if (predicate.isCheckNull())
                                {
                                    res = null;
                                }
                                else
                                {
                                    if (predicate.isBelongsTo())
                                    {
                                        res = null;
                                    }
                                    else
                                    {
                                        if (predicate.isExists())
                                        {
                                            res = null;
                                        }
                                        else
                                        {
                                            throw Err.errM(predicate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        private static CmpPredicate tryAsCmpPred(Predicate predicate)
        {
            CmpPredicate res;
            if (predicate.isComparision())
            {
                res = predicate.asComparision();
            }
            else
            {
                if (predicate.isAlternative())
                {
                    res = null;
                }
                else
                {
                    if (predicate.isNegation())
                    {
                        res = null;
                    }
                    else
                    {
                        if (predicate.isExpr())
                        {
                            res = null;
                        }
                        else
                        {
                            if (predicate.isConjunction())
                            {
                                res = null;
                            }
                            else
                            {
                                if (predicate.isCheckNull())
                                {
                                    res = null;
                                }
                                else
                                {
                                    if (predicate.isBelongsTo())
                                    {
                                        res = null;
                                    }
                                    else
                                    {
                                        if (predicate.isExists())
                                        {
                                            res = null;
                                        }
                                        else
                                        {
                                            throw Err.errM(predicate);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Only a column reference passes; every other known expression kind gives null, and an
        /// unrecognised kind throws through Err.errM.
        /// </summary>
        private static ColumnExpr tryAsCol(SqlExpr expr)
        {
            ColumnExpr res;
            if (expr.isColumn())
            {
                res = expr.asColumn();
            }
            else
            {
                if (expr.isConstant())
                {
                    res = null;
                }
                else
                {
                    if (expr.isParam())
                    {
                        res = null;
                    }
                    else
                    {
                        if (expr.isScalarFunc())
                        {
                            res = null;
                        }
                        else
                        {
                            if (expr.isCast())
                            {
                                res = null;
                            }
                            else
                            {
                                if (expr.isConvert())
                                {
                                    res = null;
                                }
                                else
                                {
                                    if (expr.isScalarSubquery())
                                    {
                                        res = null;
                                    }
                                    else
                                    {
                                        if (expr.isUnaryExpr())
                                        {
                                            res = null;
                                        }
                                        else
                                        {
                                            if (expr.isBinaryExpr())
                                            {
                                                res = null;
                                            }
                                            else
                                            {
                                                if (expr.isPredicate())
                                                {
                                                    res = null;
                                                }
                                                else
                                                {
                                                    if (expr.isCaseSimple())
                                                    {
                                                        res = null;
                                                    }
                                                    else
                                                    {
                                                        if (expr.isCaseSearched())
                                                        {
                                                            res = null;
                                                        }
                                                        else
                                                        {
                                                            if (expr.isKeyword())
                                                            {
                                                                res = null;
                                                            }
                                                            else
                                                            {
                                                                if (expr.isExprWithKeyword())
                                                                {
                                                                    res = null;
                                                                }
                                                                else
                                                                {
                                                                    if (expr.isClientSideSqlExpr())
                                                                    {
                                                                        res = null;
                                                                    }
                                                                    else
                                                                    {
                                                                        throw Err.errM(expr);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// The map's positions index into the rows of rowset, and its entry order fixes the nesting
        /// order of the index levels; row ids are the rows' positions in rowset, which getRowset
        /// later uses to fetch rows from the source rowset.
        /// </summary>
        public static RowIndex buildIndex(SqlRowset rowset, IndexPosMap map)
        {
            // Starts with no values and no null branch; each insertRow returns the updated index,
            // which replaces res.
            RowIndex res = getEmptyIndex();
            int size = rowset.size();
            int i = 0;
            while (i < size)
            {
                // Example with map positions [0, 1] and rows 0:(1,"a"), 1:(1,"b"), 2:(2,"a"): key
                // 1 leads to an inner index where "a" holds leaf {0} and "b" holds leaf {1}, and
                // key 2 leads to an inner index where "a" holds leaf {2}.
                res = insertRow(res, i, rowset.get(i), map, 0);
                i++;
            }
            return res;
        }
        
        /// <summary>
        /// An empty index has no keyed values and null in place of the null-value branch.
        /// </summary>
        private static RowIndex getEmptyIndex()
        {
            return RowIndex.create(RowIndexValues.EMPTY, null);
        }
        
        /// <summary>
        /// Files one row under the value found at level pos and descends to later levels through
        /// the body below that value. A null value with checkNull false drops the row from the
        /// index entirely, so it can never be found by getRowset.
        /// </summary>
        private static RowIndex insertRow(RowIndex index, int rowId, SqlRow row, IndexPosMap map, int pos)
        {
            IndexPosMapEntry mapEntry = map.get(pos);
            SqlScalar sqlScalar = row.get(mapEntry.getIdx());
            string valOrNull = sqlScalar.tryGetValue();
            RowIndexBody insertResult;
            // A null value at a checkNull level goes into the index's single null branch instead
            // of the keyed values, so nulls match only nulls at that level.
            if (valOrNull == null)
            {
                if (mapEntry.getCheckNull())
                {
                    insertResult = index.tryGetNullValue();
                    insertResult = insertRow(rowId, row, map, pos, insertResult);
                    index = RowIndex.create(index.getValues(), insertResult);
                }
                else
                {
                    // The index is returned unchanged, so no level below this one receives the
                    // row.
                    return index;
                }
            }
            else
            {
                // Non-string values are keyed through getUnifiedVal so that building and probing
                // key numbers the same way.
                valOrNull = getUnifiedVal(valOrNull, sqlScalar.getIsString());
                RowIndexValues values = index.getValues();
                RowIndexEntry valueEntry = values.tryGet(valOrNull);
                if (valueEntry == null)
                {
                    // First row with this value at this level: a fresh body is created, either a
                    // leaf or a new inner index, depending on how many levels remain.
                    valueEntry = RowIndexEntry.create(valOrNull, insertRow(rowId, row, map, pos, null));
                }
                else
                {
                    // The existing body is extended; setBody and put return the updated
                    // structures, which are assigned back all the way up to the returned index.
                    valueEntry = valueEntry.setBody(insertRow(rowId, row, map, pos, valueEntry.getBody()));
                }
                values = values.put(valueEntry);
                index = index.setValues(values);
            }
            return index;
        }
        
        /// <summary>
        /// For non-string scalars that parse as decimals, the key becomes BigNum's decimal
        /// rendering of the parsed value rather than the raw text; strings and unparseable values
        /// are used as they are.
        /// </summary>
        private static string getUnifiedVal(string val, bool isString)
        {
            string res;
            if (!isString)
            {
                BigNum numericVal = BigNum.tryParseDecimal(val);
                if (numericVal != null)
                {
                    res = BigNum.toStringDecimal(numericVal);
                }
                else
                {
                    res = val;
                }
            }
            else
            {
                res = val;
            }
            return res;
        }
        
        /// <summary>
        /// Advances to the next level before deciding the body's shape; a null body means nothing
        /// has been stored below this value yet.
        /// </summary>
        private static RowIndexBody insertRow(int rowId, SqlRow row, IndexPosMap map, int pos, RowIndexBody bodyOrNull)
        {
            // After the increment, pos equal to map.size() means the level just keyed was the last
            // one, so the body must be a leaf of row ids.
            pos++;
            RowIndexBody res;
            if (bodyOrNull == null)
            {
                res = insertNewBody(rowId, row, map, pos);
            }
            else
            {
                res = updateBody(rowId, row, map, pos, bodyOrNull);
            }
            return res;
        }
        
        /// <summary>
        /// Adds the row to an existing body: at the last level it must be a leaf, otherwise an
        /// inner index that receives the row at level pos.
        /// </summary>
        private static RowIndexBody updateBody(int rowId, SqlRow row, IndexPosMap map, int pos, RowIndexBody body)
        {
            RowIndexBody res;
            if (map.size() <= pos)
            {
                res = insertRowLeaf(body, rowId);
            }
            else
            {
                res = insertRowIndex(rowId, row, map, pos, body);
            }
            return res;
        }
        
        /// <summary>
        /// Recurses into the inner index at level pos. A leaf here means this body was built for
        /// fewer levels than the map has, which raises a SqlError.
        /// </summary>
        private static RowIndexBody insertRowIndex(int rowId, SqlRow row, IndexPosMap map, int pos, RowIndexBody body)
        {
            RowIndexBody res;
            if (body.isIndex())
            {
                res = RowIndexBody.createIndex(insertRow(body.asIndex(), rowId, row, map, pos));
            }
            else
            {
                if (body.isLeaf())
                {
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
                }
                else
                {
                    throw Err.errM(body);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Appends the row id to the existing leaf; finding an inner index where a leaf was
        /// expected raises a SqlError.
        /// </summary>
        private static RowIndexBody insertRowLeaf(RowIndexBody body, int rowId)
        {
            RowIndexBody res;
            if (body.isLeaf())
            {
                res = RowIndexBody.createLeaf(body.asLeaf().add(rowId));
            }
            else
            {
                if (body.isIndex())
                {
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
                }
                else
                {
                    throw Err.errM(body);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Creates the body for a value seen for the first time: a one-id leaf at the last level,
        /// otherwise an empty inner index that receives the row at level pos.
        /// </summary>
        private static RowIndexBody insertNewBody(int rowId, SqlRow row, IndexPosMap map, int pos)
        {
            RowIndexBody res;
            if (map.size() <= pos)
            {
                res = RowIndexBody.createLeaf(RowIds.EMPTY.add(rowId));
            }
            else
            {
                res = RowIndexBody.createIndex(insertRow(getEmptyIndex(), rowId, row, map, pos));
            }
            return res;
        }
        
        /// <summary>
        /// searchedRow is read through map, so map must give positions in searchedRow's layout,
        /// while its level order must match the map the index was built with. The result holds only
        /// rows of sourceRowset, taken by the ids stored in the leaves.
        /// </summary>
        public static SqlRowset getRowset(RowIndex index, SqlRow searchedRow, IndexPosMap map, SqlRowset sourceRowset)
        {
            // Finding no match at any level gives RowIds.EMPTY, and the result is then an empty
            // rowset.
            RowIds ids = getRowIds(index, searchedRow, map, 0);
            SqlRowset res = getRowset(searchedRow, sourceRowset, ids);
            return res;
        }
        
        /// <summary>
        /// Copies rows in the order the ids come out of the leaf; searchedRow is passed in but not
        /// read here.
        /// </summary>
        private static SqlRowset getRowset(SqlRow searchedRow, SqlRowset rowset, RowIds ids)
        {
            SqlRowset res = SqlRowset.EMPTY;
            int size = ids.size();
            int i = 0;
            while (i < size)
            {
                res = res.add(rowset.get(ids.get(i)));
                i++;
            }
            return res;
        }
        
        /// <summary>
        /// Mirrors insertRow level by level: a null value follows the null branch only when the
        /// level's checkNull is set, and otherwise matches nothing, as in SQL equality.
        /// </summary>
        private static RowIds getRowIds(RowIndex index, SqlRow row, IndexPosMap map, int pos)
        {
            IndexPosMapEntry mapEntry = map.get(pos);
            SqlScalar sqlScalar = row.get(mapEntry.getIdx());
            string valOrNull = sqlScalar.tryGetValue();
            RowIds res;
            if (valOrNull == null)
            {
                if (mapEntry.getCheckNull())
                {
                    RowIndexBody body = index.tryGetNullValue();
                    if (body != null)
                    {
                        // Example: for a conjunct built from l.a = r.x OR (l.a IS NULL AND r.x IS
                        // NULL), a probe row with a null x reaches the rows whose a was null at
                        // build time.
                        res = getRowIds(row, map, pos, body);
                    }
                    else
                    {
                        res = RowIds.EMPTY;
                    }
                }
                else
                {
                    res = RowIds.EMPTY;
                }
            }
            else
            {
                // The same normalisation used by insertRow, so that probe and stored keys are
                // compared in the same form.
                valOrNull = getUnifiedVal(valOrNull, sqlScalar.getIsString());
                RowIndexValues values = index.getValues();
                RowIndexEntry valueEntry = values.tryGet(valOrNull);
                if (valueEntry != null)
                {
                    res = getRowIds(row, map, pos, valueEntry.getBody());
                }
                else
                {
                    res = RowIds.EMPTY;
                }
            }
            return res;
        }
        
        /// <summary>
        /// Advances to the next level; at the last level the body must be a leaf and its ids are
        /// the answer.
        /// </summary>
        private static RowIds getRowIds(SqlRow row, IndexPosMap map, int pos, RowIndexBody body)
        {
            pos++;
            RowIds res;
            // Reaching pos == map.size() here matches the point where insertRow stored a leaf,
            // provided both maps have the same number of levels.
            if (map.size() <= pos)
            {
                res = getRowIdsFromLeaf(body);
            }
            else
            {
                res = getRowIdsFromIndex(row, map, pos, body);
            }
            return res;
        }
        
        /// <summary>
        /// Continues the lookup in the inner index at level pos; a leaf here means the index has
        /// fewer levels than the probe map, which raises a SqlError.
        /// </summary>
        private static RowIds getRowIdsFromIndex(SqlRow row, IndexPosMap map, int pos, RowIndexBody body)
        {
            RowIds res;
            if (body.isIndex())
            {
                res = getRowIds(body.asIndex(), row, map, pos);
            }
            else
            {
                if (body.isLeaf())
                {
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
                }
                else
                {
                    throw Err.errM(body);
                }
            }
            return res;
        }
        
        /// <summary>
        /// Returns the leaf's ids as stored; an inner index at this depth means the index has more
        /// levels than the probe map, which raises a SqlError.
        /// </summary>
        private static RowIds getRowIdsFromLeaf(RowIndexBody body)
        {
            RowIds res;
            if (body.isLeaf())
            {
                res = body.asLeaf();
            }
            else
            {
                if (body.isIndex())
                {
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
                }
                else
                {
                    throw Err.errM(body);
                }
            }
            return res;
        }
        public IndexHelper()
        {
        }
    }
}
