/*
 * Turns the planner's cores (their tables, values, aggregate extensions and subcores) into SQL
 * column expressions and select lists, and answers lookups over those structures. A select list is
 * built by getExtendedSigItems: it walks a core signature, adds primary-key columns for the tables
 * that need them, then resolves each signature value through getSigSelectItem, getValSqlExpr or
 * getSimpleAggrColItem according to the value's kind. Attribute and key columns pass through
 * getFullAttrSqlExpr, which applies a cast for the target SQL dialect. Every lookup is a
 * first-match linear scan by key: the find and get helpers raise ODLSqlErr when nothing matches,
 * and the try helpers return null. All methods are static and keep no state between calls.
 */
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.planner.sqlproducer;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;
using ColWithType = genrap.odl_sql.engine.planner.types.ColWithType;

namespace genrap.odl_sql.engine.planner.common
{
    public class CoreHelpers
    {
        /// <summary>
        /// Builds the column reference from the table's alias for the attribute, the table alias
        /// and the attribute type. It then passes it through getFullAttrSqlExpr, so datetime,
        /// binary, bit and unique-id attributes get their dialect-specific cast.
        /// </summary>
        public static SqlExpr getAttrSqlExpr(ODDL oddl, TableInfo info, AttrRef attr, SqlFormatType formatType)
        {
            SqlExpr attrColRef = SQL.mkColumn(info.getAttrAlias(attr), info.getTableAlias(), info.getAttrType(attr));
            SqlExpr expr = getFullAttrSqlExpr(oddl, attr, info, attrColRef, formatType);
            return expr;
        }

        /// <summary>
        /// Each call builds a new CoreInfo over the given core and looks the table reference up in
        /// it, so nothing is cached between calls.
        /// </summary>
        public static TableInfo getTableInfo(ODDL oddl, Core core, string tblRef)
        {
            return new CoreInfo(oddl, core).getTable(tblRef);
        }

        /// <summary>
        /// Resolves one named value of a core to a SQL expression by dispatching on the value's
        /// kind. Expressions are rendered by SqlProducer, subcore values become a column of the
        /// subcore's table, and aggregate-extension values become a column of that extension's
        /// table. Parameter and simple-detail-aggregate values raise ODLSqlErr here; simple
        /// aggregates are turned into columns by getSimpleAggrColItem instead.
        /// </summary>
        public static SqlExpr getValSqlExpr(ODDL oddl, Core core, string valRef, SqlFormatType formatType, Cores cs, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            CValue val1 = findValue(core.getValues(), valRef);
            CValueKind kind = val1.getKind();
            if (kind.isExpr())
            {
                CExpr expr1 = kind.asExpr().getExpr();
                // The core stack handed to SqlProducer is cs with this core added, so references
                // inside the expression can be resolved against this core as well as the enclosing
                // ones.
                SqlExpr expr = SqlProducer.toSqlExpr(oddl, expr1, cs.add(core), formatType, args, sqlSpecials);
                return expr;
            }
            else if (kind.isParam() || kind.isSimpleDetailAggr())
            {
                throw ODLSqlErr.err();
            }
            else if (kind.isSubcore())
            {
                // For a subcore value, the kind holds the value reference inside the subcore. That
                // reference is matched against the subcore's value aliases to get the column name
                // and type; findAlias raises ODLSqlErr when no alias matches.
                string buffer = kind.asSubcore();
                Subcore sc1 = core.tryGetSubcore();
                if (sc1 == null)
                {
                    throw ODLSqlErr.err();
                }
                ColWithType alias1 = findAlias(sc1.getValAliases(), buffer);
                SqlExpr expr = SQL.mkColumn(alias1.getName(), sc1.getTableAlias(), alias1.getType());
                // This check uses the outer valRef against the subcore core's simple detail
                // aggregates. Only SUM and COUNT columns are wrapped with SQL.mkNvlZero; AVG, MAX
                // and MIN columns are left as they are.
                if (isSumOrCountRef(sc1.getCore().getSimpleDetailAggrs(), valRef))
                {
                    expr = SQL.mkNvlZero(expr);
                }
                return expr;
            }
            else if (kind.isAggrExt())
            {
                // findAggrExt returns the first extension whose aggregate list defines valRef. It
                // bundles that extension's table alias, the aggregate's column alias and body, and
                // the declared type of val1.
                CAggrExprInfo info = findAggrExt(core.getAggrExts(), val1, valRef);
                string tableAlias = info.getTableAlias();
                string colAlias = info.getColAlias();
                SqlExpr expr = SQL.mkColumn(colAlias, tableAlias, info.getType());
                // As with subcore values, only sum and count aggregate-extension columns are
                // wrapped with SQL.mkNvlZero.
                if (isSumOrCount(info.getBody()))
                {
                    expr = SQL.mkNvlZero(expr);
                }
                return expr;
            }
            else
            {
                // Err.errM is raised for any value kind that none of the branches above recognise.
                throw Err.errM(val1.getKind());
            }
        }

        /// <summary>
        /// Produces the select item for one signature value. Expression, parameter, subcore and
        /// aggregate-extension kinds go through getValSqlExpr and SQL.mkSelectItem, which receives
        /// the format and the top-level flag. A simple detail aggregate instead becomes an
        /// aggregate column, such as SUM(expr) or a row count, wrapped directly in a SelectItem of
        /// the signature's type.
        /// </summary>
        private static SelectItem getSigSelectItem(ODDL oddl, Core core, CSigValue sigValue, SqlFormatType formatType, Cores cs, bool isTopLevel, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            string key = sigValue.getKey();
            CValue theVal = findValue(core.getValues(), key);
            CValueKind kind = theVal.getKind();
            if (kind.isExpr() || kind.isParam() || kind.isSubcore() || kind.isAggrExt())
            {
                SqlExpr expr = getValSqlExpr(oddl, core, key, formatType, cs, args, sqlSpecials);
                return SQL.mkSelectItem(expr, sigValue.getType(), formatType, isTopLevel);
            }
            else if (kind.isSimpleDetailAggr())
            {
                CSimpleAggrExpr aggr = getAggrExpr(core.getSimpleDetailAggrs(), key);
                ColumnItem col = getSimpleAggrColItem(oddl, core, formatType, cs, aggr, args, sqlSpecials);
                return SelectItem.create(SelectItemBody.createColumn(col), sigValue.getType());
            }
            else
            {
                throw Err.errM(theVal.getKind());
            }
        }

        /// <summary>
        /// Uses the same kind dispatch as getSigSelectItem but returns a bare ColumnItem rather
        /// than a typed select item. A missing valRef raises ODLSqlErr from findValue.
        /// </summary>
        public static ColumnItem getSubcoreColItem(ODDL oddl, Core core, string valRef, SqlFormatType formatType, Cores cs, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            CValue theVal = findValue(core.getValues(), valRef);
            CValueKind kind = theVal.getKind();
            if (kind.isExpr() || kind.isParam() || kind.isSubcore() || kind.isAggrExt())
            {
                return SQL.mkColItem(getValSqlExpr(oddl, core, valRef, formatType, cs, args, sqlSpecials));
            }
            else if (kind.isSimpleDetailAggr())
            {
                CSimpleAggrExpr aggr = getAggrExpr(core.getSimpleDetailAggrs(), valRef);
                return getSimpleAggrColItem(oddl, core, formatType, cs, aggr, args, sqlSpecials);
            }
            else
            {
                throw Err.errM(theVal.getKind());
            }
        }

        /// <summary>
        /// Requires the core to have a subcore and raises ODLSqlErr otherwise. A normal body
        /// renders its argument through SqlProducer and pairs it with the SQL aggregate kind from
        /// getSqlAggrKind. A count body becomes a row-count column with no argument expression.
        /// </summary>
        private static ColumnItem getSimpleAggrColItem(ODDL oddl, Core core, SqlFormatType formatType, Cores cs, CSimpleAggrExpr aggrExpr, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            Subcore subcore = core.tryGetSubcore();
            if (subcore == null)
            {
                throw ODLSqlErr.err();
            }
            CAggrExprBody body = aggrExpr.getBody();
            ColumnItem result;
            if (body.isNormal())
            {
                NormalCAggrExpr normal = body.asNormal();
                CExpr expr1 = normal.getExpr();
                SqlExpr expr = SqlProducer.toSqlExpr(oddl, expr1, cs.add(core), formatType, args, sqlSpecials);
                SqlAggrKind kind = getSqlAggrKind(normal.getAggrOp());
                result = ColumnItem.createAggrExpr(SqlAggrExpr.create(expr, kind));
            }
            else if (body.isCount())
            {
                result = ColumnItem.createCountRows();
            }
            else
            {
                throw Err.errM(body);
            }
            return result;
        }

        /// <summary>
        /// Maps SUM, AVG, MAX and MIN one to one. Any other operator raises Err.errM, so a new
        /// AggrFunction needs a branch here and another in isSumOrCount.
        /// </summary>
        public static SqlAggrKind getSqlAggrKind(AggrFunction aggrOp)
        {
            SqlAggrKind kind;
            if (aggrOp.isSum())
            {
                kind = SqlAggrKind.createSum();
            }
            else if (aggrOp.isAvg())
            {
                kind = SqlAggrKind.createAvg();
            }
            else if (aggrOp.isMax())
            {
                kind = SqlAggrKind.createMax();
            }
            else if (aggrOp.isMin())
            {
                kind = SqlAggrKind.createMin();
            }
            else
            {
                throw Err.errM(aggrOp);
            }
            return kind;
        }

        /// <summary>
        /// Returns false when valRef is not among the simple detail aggregates, so plain subcore
        /// values are never wrapped with the zero default.
        /// </summary>
        private static bool isSumOrCountRef(CSimpleAggrExprs simpleDetailAggrs, string valRef)
        {
            CSimpleAggrExpr aggr = tryGetAggrExpr(simpleDetailAggrs, valRef);
            bool result;
            if (aggr == null)
            {
                result = false;
            }
            else
            {
                result = isSumOrCount(aggr.getBody());
            }
            return result;
        }

        /// <summary>
        /// Finds the table by key (ODLSqlErr if it is absent) and reads the alias from its source.
        /// </summary>
        public static string getTableAlias(CTables tables, string tblRef)
        {
            return getTableAlias(findTable(tables, tblRef).getSource());
        }

        /// <summary>
        /// Only database-table sources yield an alias. Subcore, function and aggregate-extension
        /// sources raise ODLSqlErr, and any other source kind raises Err.errM.
        /// </summary>
        private static string getTableAlias(CTableSource source)
        {
            string result;
            if (source.isDbTable())
            {
                result = source.asDbTable().getTableAlias();
            }
            else
            {
                if (!source.isSubcore() && !source.isFunction() && !source.isAggrExt())
                {
                    throw Err.errM(source);
                }
                throw ODLSqlErr.err();
            }
            return result;
        }

        /// <summary>
        /// Decides which aggregate columns getValSqlExpr wraps with SQL.mkNvlZero. It is true for
        /// SUM and for count bodies, false for AVG, MAX and MIN, and any other operator or body
        /// kind raises Err.errM.
        /// </summary>
        public static bool isSumOrCount(CAggrExprBody aggrExpr)
        {
            bool result;
            if (aggrExpr.isNormal())
            {
                NormalCAggrExpr normal = aggrExpr.asNormal();
                AggrFunction aggrOp = normal.getAggrOp();
                if (aggrOp.isSum())
                {
                    result = true;
                }
                else if (aggrOp.isAvg() || aggrOp.isMax() || aggrOp.isMin())
                {
                    result = false;
                }
                else
                {
                    throw Err.errM(aggrOp);
                }
            }
            else if (aggrExpr.isCount())
            {
                result = true;
            }
            else
            {
                throw Err.errM(aggrExpr);
            }
            return result;
        }

        public static CAggrExprInfo findAggrExt(CoreAggrExts exts, CValue val, string valRef)
        {
            // Extensions are searched in order, and the first one whose aggregate list defines
            // valRef wins.
            for (int i = 0; i < exts.size(); i++)
            {
                CoreAggrExt caExt = exts.get(i);
                CAggrExpr aggr = tryGetAggrExpr(caExt.getAggrExpr(), valRef);
                if (aggr != null)
                {
                    return CAggrExprInfo.create(caExt.getTableAlias(), valRef, aggr.getColAlias(), aggr.getBody(), val.getType());
                }
            }
            // Raised when no aggregate extension of the core defines valRef.
            throw ODLSqlErr.err();
        }

        /// <summary>
        /// Both tryGetAggrExpr overloads do the same first-match scan on the value reference over
        /// different collection types. Each returns null when nothing matches, so callers must
        /// check the result.
        /// </summary>
        private static CAggrExpr tryGetAggrExpr(CAggrExprs exprs, string valRef)
        {
            int sz = exprs.size();
            for (int i = 0; i < sz; i++)
            {
                CAggrExpr aggr = exprs.get(i);
                if (eq(aggr.getValref(), valRef))
                {
                    return aggr;
                }
            }
            return null;
        }

        private static CSimpleAggrExpr tryGetAggrExpr(CSimpleAggrExprs exprs, string valRef)
        {
            int sz = exprs.size();
            for (int i = 0; i < sz; i++)
            {
                CSimpleAggrExpr aggr = exprs.get(i);
                if (eq(aggr.getValref(), valRef))
                {
                    return aggr;
                }
            }
            return null;
        }

        /// <summary>
        /// Variant of tryGetAggrExpr that treats a missing aggregate as an error and raises
        /// ODLSqlErr instead of returning null.
        /// </summary>
        private static CSimpleAggrExpr getAggrExpr(CSimpleAggrExprs exprs, string valRef)
        {
            CSimpleAggrExpr result = tryGetAggrExpr(exprs, valRef);
            if (result == null)
            {
                throw ODLSqlErr.err();
            }
            return result;
        }

        /// <summary>
        /// Matches on the value reference and returns the alias's column, which carries both name
        /// and type. It raises ODLSqlErr when no alias matches.
        /// </summary>
        private static ColWithType findAlias(ValAliases aliases, string valRef)
        {
            for (int i = 0; i < aliases.size(); i++)
            {
                if (eq(aliases.get(i).getValref(), valRef))
                {
                    return aliases.get(i).getColAlias();
                }
            }
            throw ODLSqlErr.err();
        }

        /// <summary>
        /// Derives the next aggregate-extension column alias from the number of expressions the
        /// extension already has. With 2 expressions, the result is "agrc_3".
        /// </summary>
        public static string genAlias(CoreAggrExt caExt)
        {
            return new java.lang.StringBuffer().append("agrc_").append(1 + caExt.getAggrExpr().size()).ToString();
        }

        /// <summary>
        /// Builds the condition that two tables refer to the same entity instance; the tables may
        /// come from different cores. ensure requires both tables to have the same entity. For each
        /// key position i, it equates the i-th key column on each side, cast as attributes would
        /// be, and ANDs the results: a two-column key gives a1 = b1 AND a2 = b2.
        /// </summary>
        public static SqlExpr getEntityEqSqlExpr(ODDL oddl, Core core1, string tblRef1, Core core2, string tblRef2, SqlFormatType formatType)
        {
            TableInfo info1 = new CoreInfo(oddl, core1).getTable(tblRef1);
            TableInfo info2 = new CoreInfo(oddl, core2).getTable(tblRef2);
            ODLSqlErr.ensure(info1.getEntity().eq(info2.getEntity()));
            PredicateList result = PredicateList.EMPTY;
            int pkSize = info1.getPkSize();
            for (int i = 0; i < pkSize; i++)
            {
                TypedSqlExpr expr1 = getPkExpr(oddl, info1, i, formatType);
                TypedSqlExpr expr2 = getPkExpr(oddl, info2, i, formatType);
                result = result.add(SQL.mkEquals(expr1.getExpr(), expr2.getExpr()));
            }
            SqlExpr expr;
            // An entity with no key columns leaves the predicate list empty, so the result is
            // SQL.FALSE_EXPR and no pair of rows matches.
            if (result.size() == 0)
            {
                expr = SQL.FALSE_EXPR;
            }
            else
            {
                expr = SQL.mkConjunction(result);
            }
            return expr;
        }

        /// <summary>
        /// Public entry point that first resolves the table reference through a new CoreInfo.
        /// </summary>
        public static TypedSqlExpr getPkExpr(ODDL oddl, Core core, string tblRef, int pkIx, SqlFormatType formatType)
        {
            TableInfo info = new CoreInfo(oddl, core).getTable(tblRef);
            return getPkExpr(oddl, info, pkIx, formatType);
        }

        /// <summary>
        /// Builds key column pkIx from the key alias and key type, then applies getFullAttrSqlExpr
        /// for the key's attribute. The returned type is the key's SQL type as stored, even when a
        /// cast has changed the expression.
        /// </summary>
        private static TypedSqlExpr getPkExpr(ODDL oddl, TableInfo info, int pkIx, SqlFormatType formatType)
        {
            SqlDataType type = info.getPkType(pkIx);
            SqlExpr expr = SQL.mkColumn(info.getPkAlias(pkIx), info.getTableAlias(), type);
            expr = getFullAttrSqlExpr(oddl, info.getPKAttrRef(pkIx), info, expr, formatType);
            return TypedSqlExpr.create(expr, type);
        }

        public static TypedSqlExprs getPkExprs(ODDL oddl, Core core, string tblRef, SqlFormatType formatType)
        {
            return getPkExprs(oddl, new CoreInfo(oddl, core).getTable(tblRef), formatType);
        }

        /// <summary>
        /// Collects one typed expression per key column, in key order from 0 to getPkSize() - 1. An
        /// empty key gives TypedSqlExprs.EMPTY.
        /// </summary>
        private static TypedSqlExprs getPkExprs(ODDL oddl, TableInfo info, SqlFormatType formatType)
        {
            TypedSqlExprs result = TypedSqlExprs.EMPTY;
            for (int pkIx = 0; pkIx < info.getPkSize(); pkIx++)
            {
                result = result.add(getPkExpr(oddl, info, pkIx, formatType));
            }
            return result;
        }

        /// <summary>
        /// Computes a core's signature, meaning the tables and values it exposes.
        /// Aggregate-extension tables are skipped as special; every other table enters with its
        /// key, entity, singular flag, group-item flag and parameter flag. Values enter only when
        /// isSigValue accepts their kind, keep their key and type, and stay in core order.
        /// </summary>
        public static CoreSig getCoreSig(Core core)
        {
            CSigTables sigTables = CSigTables.EMPTY;
            for (int i = 0; i < core.getTables().size(); i++)
            {
                CTable table = core.getTables().get(i);
                if (isSpecialTable(table.getSource()))
                {
                    continue;
                }
                bool singular = isSingular(core, table.getSource());
                sigTables = sigTables.add(CSigTable.create(table.getKey(), table.getEnt(), singular, table.getIsGroupItem(), isParameter(table.getSource())));
            }
            CSigValues sigValues = CSigValues.EMPTY;
            for (int i = 0; i < core.getValues().size(); i++)
            {
                CValue val1 = core.getValues().get(i);
                CValueKind kind = val1.getKind();
                if (isSigValue(kind, core.tryGetSubcore()))
                {
                    sigValues = sigValues.add(CSigValue.create(val1.getKey(), val1.getType()));
                }
            }
            return CoreSig.create(sigTables, sigValues);
        }

        /// <summary>
        /// Only database tables of the param kind count as parameters. All, where and link tables,
        /// subcore, function and aggregate-extension sources are not parameters, and unknown kinds
        /// raise Err.errM.
        /// </summary>
        private static bool isParameter(CTableSource table)
        {
            bool result;
            if (table.isDbTable())
            {
                DbTable dbTable = table.asDbTable();
                DbTableKind kind = dbTable.getKind();
                if (kind.isAll() || kind.isWhere() || kind.isLink())
                {
                    result = false;
                }
                else if (kind.isParam())
                {
                    result = true;
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
            else if (table.isSubcore() || table.isFunction() || table.isAggrExt())
            {
                result = false;
            }
            else
            {
                throw Err.errM(table);
            }
            return result;
        }

        /// <summary>
        /// Decides whether a value is part of the signature. Group expressions and parameters are;
        /// aggregate expressions, aggregate extensions and simple detail aggregates are not. A
        /// subcore value is looked up in the subcore's core and decided by its kind there,
        /// recursing down nested subcores until a non-subcore kind answers.
        /// </summary>
        public static bool isSigValue(CValueKind kind, Subcore subcoreOrNull)
        {
            bool result;
            if (kind.isExpr())
            {
                CExprValueKind kind2 = kind.asExpr().getKind();
                if (kind2.isGroup())
                {
                    result = true;
                }
                else if (kind2.isAggr())
                {
                    result = false;
                }
                else
                {
                    throw Err.errM(kind2);
                }
            }
            else if (kind.isParam())
            {
                result = true;
            }
            else if (kind.isSubcore())
            {
                // A subcore value in a core that has no subcore raises ODLSqlErr.
                if (subcoreOrNull == null)
                {
                    throw ODLSqlErr.err();
                }
                Core subcore = subcoreOrNull.getCore();
                result = isSigValue(findValue(subcore.getValues(), kind.asSubcore()).getKind(), subcore.tryGetSubcore());
            }
            else if (kind.isAggrExt() || kind.isSimpleDetailAggr())
            {
                result = false;
            }
            else
            {
                throw Err.errM(kind);
            }
            return result;
        }

        /// <summary>
        /// Only aggregate-extension sources are special: they are left out of signatures and out of
        /// getAllRegularTblRefs. Unknown source kinds raise Err.errM.
        /// </summary>
        public static bool isSpecialTable(CTableSource source)
        {
            bool result;
            if (source.isDbTable() || source.isSubcore() || source.isFunction())
            {
                result = false;
            }
            else if (source.isAggrExt())
            {
                result = true;
            }
            else
            {
                throw Err.errM(source);
            }
            return result;
        }

        /// <summary>
        /// A database table takes its own singular flag. A subcore table follows its reference into
        /// the subcore's core and asks again, recursively through nested subcores. Function and
        /// aggregate-extension tables are never singular.
        /// </summary>
        private static bool isSingular(Core core, CTableSource cts)
        {
            bool result;
            if (cts.isDbTable())
            {
                result = cts.asDbTable().getSingular();
            }
            else if (cts.isSubcore())
            {
                string buffer = cts.asSubcore();
                Core core1 = core.tryGetSubcore().getCore();
                result = isSingular(core1, findTable(core1.getTables(), buffer).getSource());
            }
            else if (cts.isFunction() || cts.isAggrExt())
            {
                result = false;
            }
            else
            {
                throw Err.errM(cts);
            }
            return result;
        }

        /// <summary>
        /// Returns the first table whose key matches and raises ODLSqlErr carrying tblRef when none
        /// does.
        /// </summary>
        public static CTable findTable(CTables tables, string tblRef)
        {
            for (int i = 0; i < tables.size(); i++)
            {
                CTable t = tables.get(i);
                if (eq(t.getKey(), tblRef))
                {
                    return t;
                }
            }
            throw ODLSqlErr.err(tblRef);
        }

        /// <summary>
        /// Every key, alias and reference comparison in this class goes through this helper, except
        /// where StringImpl.equals is called directly.
        /// </summary>
        private static bool eq(string s1, string s2)
        {
            return StringImpl.equals(s1, s2);
        }

        /// <summary>
        /// Returns the first value with the given key and raises ODLSqlErr when none matches.
        /// </summary>
        public static CValue findValue(CValues values, string valref)
        {
            for (int i = 0; i < values.size(); i++)
            {
                if (eq(values.get(i).getKey(), valref))
                {
                    return values.get(i);
                }
            }
            throw ODLSqlErr.err();
        }


        /// <summary>
        /// Replaces the first table whose key matches and returns what tables.put returns. It
        /// raises ODLSqlErr when no key matches, so it cannot add a new table.
        /// </summary>
        public static CTables setTable(CTables tables, string tblRef, CTable ct)
        {
            for (int i = 0; i < tables.size(); i++)
            {
                if (eq(tables.get(i).getKey(), tblRef))
                {
                    return tables.put(i, ct);
                }
            }
            throw ODLSqlErr.err();
        }

        /// <summary>
        /// Keys of every non-special table, in core order.
        /// </summary>
        public static TblRefs getAllRegularTblRefs(Core core)
        {
            TblRefs result = TblRefs.EMPTY;
            for (int i = 0; i < core.getTables().size(); i++)
            {
                if (!isSpecialTable(core.getTables().get(i).getSource()))
                {
                    result = result.add(core.getTables().get(i).getKey());
                }
            }
            return result;
        }

        /// <summary>
        /// Appends group-by items to a signature, pairing items.get(i) with refs.get(i), so refs
        /// needs at least as many entries as items. Expression items add a value typed by
        /// ExprTypes. Link items add a table flagged singular, group item and non-parameter.
        /// getExtendedSigItems still emits key columns for such a table because of the group-item
        /// flag.
        /// </summary>
        public static CoreSig extendSig(CoreSig sig, CGroupByItems items, GBItemRefs refs)
        {
            for (int i = 0; i < items.size(); i++)
            {
                string buf = refs.get(i);
                CGroupByItem item = items.get(i);
                if (item.isExpr())
                {
                    SqlDataType sqlDataType = ExprTypes.getType(item.asExpr());
                    sig = sig.setValues(sig.getValues().add(CSigValue.create(buf, sqlDataType)));
                }
                else if (item.isLink())
                {
                    EntityRef er = EntityRef.create("unimportant");
                    sig = sig.setTables(sig.getTables().add(CSigTable.create(buf, er, true, true, false)));
                }
                else
                {
                    throw Err.errM(item);
                }
            }
            return sig;
        }

        /// <summary>
        /// Includes every value of the core with its key and type, not only signature values.
        /// </summary>
        public static ValRefs getAllValRefs(Core core)
        {
            ValRefs res = ValRefs.EMPTY;
            for (int i = 0; i < core.getValues().size(); i++)
            {
                CValue val1 = core.getValues().get(i);
                res = res.add(TypedValRef.create(val1.getKey(), val1.getType()));
            }
            return res;
        }

        /// <summary>
        /// Returns the alias of the first entry matching both the table reference and the column,
        /// or null when there is none.
        /// </summary>
        public static string tryFindColAlias(TblColAliases @as, string tblRef, string column)
        {
            for (int i = 0; i < @as.size(); i++)
            {
                TblColAlias al = @as.get(i);
                if (eq(al.getTbl(), tblRef) && eq(al.getCol(), column))
                {
                    return al.getAlias();
                }
            }
            return null;
        }

        /// <summary>
        /// Removes only the first table with the key. If no key matches, the core comes back with
        /// its table list as it was.
        /// </summary>
        public static Core removeTable(Core core, string linkSrcTblRef)
        {
            CTables tables = core.getTables();
            int qty = tables.size();
            for (int i = 0; i < qty; i++)
            {
                CTable current = tables.get(i);
                if (StringImpl.equals(current.getKey(), linkSrcTblRef))
                {
                    tables = tables.remove(i);
                    break;
                }
            }
            return core.setTables(tables);
        }

        /// <summary>
        /// Gives the name a column has as seen from this core. Database tables use the column name
        /// unchanged. Subcore tables map the table and column to the alias recorded in the
        /// subcore's aliases, and a missing subcore or alias raises ODLSqlErr. Function and
        /// aggregate-extension tables raise ODLSqlErr, and unknown sources raise Err.errM.
        /// </summary>
        public static string findColName(Core core, string column, string tblRef)
        {
            CTable table = findTable(core.getTables(), tblRef);
            CTableSource source = table.getSource();
            string result;
            if (source.isDbTable())
            {
                result = column;
            }
            else if (source.isSubcore())
            {
                Subcore subcore = core.tryGetSubcore();
                if (subcore == null)
                {
                    throw ODLSqlErr.err();
                }
                string colAlias = tryFindColAlias(subcore.getAliases(), tblRef, column);
                if (colAlias == null)
                {
                    throw ODLSqlErr.err();
                }
                result = colAlias;
            }
            else
            {
                if (!source.isFunction() && !source.isAggrExt())
                {
                    throw Err.errM(source);
                }
                throw ODLSqlErr.err();
            }
            return result;
        }

        /// <summary>
        /// Same items as getExtendedSigItems with the per-item null flags dropped.
        /// </summary>
        public static SelectList getSigItems(ODDL oddl, CoreSig sig, Core core, Cores cs, SqlFormatType formatType, bool isTopLevel, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            NullInfoSelectList items1 = getExtendedSigItems(oddl, sig, core, cs, formatType, isTopLevel, args, sqlSpecials);
            return getSelectList(items1);
        }

        private static SelectList getSelectList(NullInfoSelectList list)
        {
            SelectList result = SelectList.EMPTY;
            int size = list.size();
            for (int i = 0; i < size; i++)
            {
                result = result.add(list.get(i).getItem());
            }
            return result;
        }

        /// <summary>
        /// Builds the select list for a signature in a fixed order: first the key columns of each
        /// table that is not singular or is a group item, then one item per signature value in
        /// signature order. A key item carries its table's parameter flag in the null-info flag,
        /// and a value item always carries true.
        /// </summary>
        public static NullInfoSelectList getExtendedSigItems(ODDL oddl, CoreSig sig, Core core, Cores cs, SqlFormatType formatType, bool isTopLevel, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            NullInfoSelectList result = NullInfoSelectList.EMPTY;
            CSigTables tables = sig.getTables();
            for (int i = 0; i < tables.size(); i++)
            {
                CSigTable table = tables.get(i);
                if (table.getSingular() && !table.getIsGroupItem())
                {
                    continue;
                }
                TypedSqlExprs pkExprs = getPkExprs(oddl, core, table.getKey(), formatType);
                for (int j = 0; j < pkExprs.size(); j++)
                {
                    TypedSqlExpr pkExpr = pkExprs.get(j);
                    result = result.add(NullInfoSelectItem.create(SQL.mkSelectItem(pkExpr.getExpr(), pkExpr.getType(), formatType, isTopLevel), table.getIsParameter()));
                }
            }
            CSigValues values = sig.getValues();
            for (int i = 0; i < values.size(); i++)
            {
                CSigValue value = values.get(i);
                SelectItem item = getSigSelectItem(oddl, core, value, formatType, cs, isTopLevel, args, sqlSpecials);
                result = result.add(NullInfoSelectItem.create(item, true));
            }
            return result;
        }

        /// <summary>
        /// Next value alias from the current count: with 3 value aliases, the result is "v4".
        /// </summary>
        public static string genAlias(ValAliases vas)
        {
            return new java.lang.StringBuffer().append("v").append(1 + vas.size()).ToString();
        }

        /// <summary>
        /// Next column alias from the current count: with 0 column aliases, the result is "c1".
        /// </summary>
        public static string genAlias(TblColAliases aas)
        {
            return new java.lang.StringBuffer().append("c").append(1 + aas.size()).ToString();
        }

        /// <summary>
        /// Next simple-aggregate alias from the current count: with 2 expressions, the result is
        /// "sa3".
        /// </summary>
        public static string genAlias(CAggrExprs simpleAggrs)
        {
            return new java.lang.StringBuffer().append("sa").append(1 + simpleAggrs.size()).ToString();
        }

        /// <summary>
        /// SQL type of a column as seen from this core. Database and function tables ask ODDL using
        /// the table's entity; subcore tables hand off to the subcore overload; aggregate-extension
        /// tables raise ODLSqlErr, and unknown sources raise Err.errM.
        /// </summary>
        public static SqlDataType getColType(ODDL oddl, Core core, string tblRef, string column)
        {
            CTable table = findTable(core.getTables(), tblRef);
            CTableSource source = table.getSource();
            SqlDataType result;
            if (source.isDbTable() || source.isFunction())
            {
                result = oddl.getType(table.getEnt(), column);
            }
            else if (source.isSubcore())
            {
                Subcore subcore = core.tryGetSubcore();
                if (subcore == null)
                {
                    throw ODLSqlErr.err();
                }
                result = getColType(oddl, subcore, source.asSubcore(), column);
            }
            else
            {
                if (source.isAggrExt())
                {
                    throw ODLSqlErr.err();
                }
                throw Err.errM(source);
            }
            return result;
        }

        /// <summary>
        /// Inside a subcore, the column is first looked up as a table-column alias. If found, the
        /// call recurses on the subcore's core with that alias's table and column, which may
        /// descend through further subcores. Otherwise the column is read as a value alias's column
        /// name and takes that alias's type; ODLSqlErr is raised when neither lookup matches.
        /// </summary>
        private static SqlDataType getColType(ODDL oddl, Subcore sc, string tblRef, string column)
        {
            TblColAlias alias = tryFindColumn(tblRef, sc.getAliases(), column);
            SqlDataType result;
            if (alias != null)
            {
                result = getColType(oddl, sc.getCore(), alias.getTbl(), alias.getCol());
            }
            else
            {
                ValAlias valAlias = tryFindValue(sc.getValAliases(), column);
                if (valAlias != null)
                {
                    result = valAlias.getColAlias().getType();
                }
                else
                {
                    throw ODLSqlErr.err();
                }
            }
            return result;
        }

        /// <summary>
        /// Matches on the alias column name rather than on the value reference, unlike findAlias.
        /// </summary>
        private static ValAlias tryFindValue(ValAliases valAliases, string colAlias)
        {
            int size = valAliases.size();
            for (int i = 0; i < size; i++)
            {
                ValAlias current = valAliases.get(i);
                if (StringImpl.equals(current.getColAlias().getName(), colAlias))
                {
                    return current;
                }
            }
            return null;
        }

        /// <summary>
        /// Requires both the table reference and the column to match, and returns null when no
        /// alias does.
        /// </summary>
        private static TblColAlias tryFindColumn(string tblRef, TblColAliases aliases, string column)
        {
            int size = aliases.size();
            for (int i = 0; i < size; i++)
            {
                TblColAlias current = aliases.get(i);
                if (StringImpl.equals(current.getTbl(), tblRef) && StringImpl.equals(current.getCol(), column))
                {
                    return current;
                }
            }
            return null;
        }

        /// <summary>
        /// Adjusts a raw column expression to the attribute's storage type. Datetime columns get a
        /// timestamp cast on Oracle and DB2, stay unchanged on MSSQL and ODBC, and raise Err.errM
        /// on other dialects. Binary columns are cast to varchar, bit columns to int, and unique-id
        /// columns get a varchar conversion. The checks run in this order, so an attribute that
        /// matches several gets only the first adjustment; any other attribute is returned
        /// unchanged.
        /// </summary>
        private static SqlExpr getFullAttrSqlExpr(ODDL oddl, AttrRef attrRef, TableInfo info, SqlExpr colExpr, SqlFormatType formatType)
        {
            SqlFormatType dialect = formatType;
            if (oddl.isSqlDatetime(info.getEntity(), attrRef))
            {
                if (dialect.isOracle())
                {
                    colExpr = SqlProducerHelper.mkTimestampCast(colExpr);
                }
                else if (dialect.isDb2())
                {
                    colExpr = SqlProducerHelper.mkDb2TimestampCast(colExpr);
                }
                else if (!dialect.isMssql() && !dialect.isOdbc())
                {
                    throw Err.errM(dialect);
                }
            }
            else if (oddl.isBinaryType(info.getEntity(), attrRef, formatType))
            {
                colExpr = SqlProducerHelper.asVarcharCast(colExpr, formatType);
            }
            else if (oddl.isSqlBit(info.getEntity(), attrRef))
            {
                colExpr = SqlProducerHelper.asIntCast(colExpr, formatType);
            }
            else if (oddl.isUniqueId(info.getEntity(), attrRef, formatType))
            {
                colExpr = SqlProducerHelper.asIdVarcharConvert(colExpr, formatType);
            }
            SqlExpr result = colExpr;
            return result;
        }

        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }

}
