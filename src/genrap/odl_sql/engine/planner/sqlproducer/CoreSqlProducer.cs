/*
 * Turns a planner Core into an SqlCore: its select list, a FROM clause, WHERE predicates and an
 * optional GROUP BY. The static entry points build a producer that holds the schema, SQL dialect,
 * parameter arguments and special results, and passes them to every nested expression translation.
 * getJoin walks the core's sources in order and folds each one into an immutable JoinCond, whose
 * single FROM table source grows through cross joins or conditioned joins. Subcores, aggregate
 * extensions, filtered entities and parameter tables are rendered recursively through toSql and
 * wrapped as aliased derived tables. Core references are resolved against the Cores sequence,
 * counted back from its last entry.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;
using SQLTableDriver = genrap.odl_sql.sql.types.SQLTableDriver;
using UserTableDriver = genrap.odl.intf.types.erschema.SQLTableDriver;
using ColWithType = genrap.odl_sql.engine.planner.types.ColWithType;

namespace genrap.odl_sql.engine.planner.sqlproducer;

/// <summary>
/// Apart from four readonly settings fixed at construction, the producer keeps no state, so each
/// public call builds a fresh instance and uses it for the whole recursive translation.
/// </summary>
public class CoreSqlProducer
{
    /// <summary>
    /// Used both for schema lookups (functions, entities, drivers, column types, relations) and as
    /// the first argument of every nested SqlProducer and CoreHelpers call.
    /// </summary>
    private readonly ODDL oddl;
    /// <summary>
    /// Selects the SQL dialect; isMsSQL throws for any kind other than MSSQL, Oracle, DB2 or ODBC.
    /// </summary>
    private readonly SqlFormatType formatType;
    private readonly VParamArgs vpArgs;
    private readonly SqlSpecialResults sqlSpecials;

    private CoreSqlProducer(ODDL oddl, SqlFormatType formatType,
        VParamArgs args, SqlSpecialResults sqlSpecials)
    {
        this.oddl = oddl;
        this.formatType = formatType;
        this.vpArgs = args;
        this.sqlSpecials = sqlSpecials;
    }

    /// <summary>
    /// Main entry. selectListForGroupBy is kept separate from list so the GROUP BY columns can come
    /// from a select list other than the one the query outputs.
    /// </summary>
    public static SqlCore toSql(ODDL oddl, SelectList list, SelectList selectListForGroupBy,
        Core core, Cores cs, SqlFormatType formatType, VParamArgs args,
        SqlSpecialResults sqlSpecials)
    {
        CoreSqlProducer primMe = new CoreSqlProducer(oddl, formatType, args, sqlSpecials);
        return primMe.toSql(list, selectListForGroupBy, core, cs);
    }
    /// <summary>
    /// Used for nested queries (subcores, aggregate extensions, filtered entities), where the
    /// output list also supplies the GROUP BY columns.
    /// </summary>
    private SqlCore toSql(SelectList list, Core core, Cores cs)
    {
        return toSql(list, list, core, cs);
    }

    private SqlCore toSql(SelectList list, SelectList selectListForGroupBy,
        Core core, Cores cs)
    {
        // The join is built first because link and parameter tables may already have put
        // predicates into its WHERE list, and the core's filters are appended after them.
        JoinCond join = getJoin(list, core, cs);
        PredicateList where = join.getWhere();
        for (int i = 0; i < core.getFilters().size(); i++)
        {
            CExpr filter = core.getFilters().get(i);
            // Filters are translated with the current core added to cs, so inside them a core
            // reference of 0 resolves to this core through getCore.
            SqlExpr se = SqlProducer.toSqlExpr(oddl, filter, cs.add(core), formatType, vpArgs, sqlSpecials);
            where = where.add(SQL.mkPredicate(se));
        }

        GroupByClause groupByCl = null;
        // A grouped core gets a GROUP BY only when the getter returns at least one expression;
        // when it returns none, no GROUP BY clause is produced.
        if (core.getIsGroupped())
        {
            SqlExprs groupListExprs = GroupListGetter.getGroupColExprs(selectListForGroupBy, formatType);
            if (groupListExprs.size() > 0)
            {
                groupByCl = GroupByClause.create(groupListExprs, null);
            }
        }

        // The accumulated FromList is reduced to a FromClause holding one table source, which may
        // be a nested join tree.
        SqlCore res = SqlCore.create(list, toFromClause(join.getFrom()), where, groupByCl);
        return res;
    }

    /// <summary>
    /// The result starts with an empty FROM and empty WHERE. The core's subcore, if any, is added
    /// first so it becomes the leftmost source, and every table is then joined onto it in list
    /// order.
    /// </summary>
    private JoinCond getJoin(SelectList list, Core core, Cores cs)
    {
        JoinCond res = JoinCond.create(FromList.createEmpty(), PredicateList.EMPTY);
        Subcore subcore0 = core.tryGetSubcore();
        if (subcore0 != null)
        {
            res = addSubcore(res, subcore0, cs);
        }

        for (int n = 0; n < core.getTables().size(); n++)
        {
            CTable cTbl = core.getTables().get(n);
            CTableSource source = cTbl.getSource();
            if (source.isDbTable())
            {
                // Database tables get cs with the current core added so that link conditions can
                // find the target table in this core at reference 0.
                res = addDbTable(res, source.asDbTable(), cTbl.getKey(), cs.add(core));
            }
            else if (source.isSubcore())
            {
                // Subcore table sources add nothing here because the core's subcore was already
                // added through tryGetSubcore above.
                continue;
            }
            else if (source.isFunction())
            {
                res = addDbFunction(res, source.asFunction(), cs.add(core));
            }
            else if (source.isAggrExt())
            {
                int aggrExtIdx = source.asAggrExt();
                // An index of -1 means the source has no extension attached, and nothing is added
                // for it.
                if (aggrExtIdx != -1)
                {
                    // cs is passed without the current core; addAggrExt looks up the extension's
                    // own core and the outer core explicitly.
                    res = addAggrExt(res, core.getAggrExts().get(aggrExtIdx), core, cs);
                }
            }
            else
            {
                throw Err.errM(source);
            }
        }

        return res;
    }

    /// <summary>
    /// Returns only the FROM/WHERE pair, without building an SqlCore, for callers that assemble the
    /// remaining clauses themselves.
    /// </summary>
    public static JoinCond getJoin(ODDL oddl, SelectList list, Core core, Cores cores,
        SqlFormatType formatType, VParamArgs args, SqlSpecialResults sqlSpecials)
    {
        CoreSqlProducer producer = new CoreSqlProducer(oddl, formatType, args, sqlSpecials);
        return producer.getJoin(list, core, cores);
    }

    /// <summary>
    /// addTS and addTSWithJoin keep the FromList either empty or a single table source, so any
    /// other shape raises an error here.
    /// </summary>
    private FromClause toFromClause(FromList from)
    {
        FromClause res;
        if (from.isEmpty())
        {
            res = FromClause.EMPTY;
        }
        else if (from.isTableSource())
        {
            TableSource from0 = from.asTableSource();
            res = FromClause.EMPTY.add(from0);
        }
        else
        {
            throw Err.errM(from);
        }

        return res;
    }

    /// <summary>
    /// Renders an aggregate extension as a grouped derived table that is left-outer joined to the
    /// current query. The extension signature is evaluated twice, once against the extension's core
    /// and once against the outer core, and the two results are paired by position. For example, a
    /// two-item signature gives a derived table exposing c0 and c1 plus the aggregate aliases,
    /// joined on outer0 = alias.c0 AND outer1 = alias.c1.
    /// </summary>
    private JoinCond addAggrExt(JoinCond join, CoreAggrExt ext, Core core, Cores cs)
    {
        NullInfoSelectList extCore = CoreHelpers.getExtendedSigItems(oddl,
            ext.getSig(),
            ext.getCore(),
            cs,
            formatType,
            false,
            vpArgs,
            sqlSpecials);

        // extOuter holds the signature items renamed to c0, c1, … so the join can refer to them by
        // alias. extInner keeps the same normalized items without renaming, and is used to derive
        // the GROUP BY expressions.
        SelectList extOuter = SelectList.EMPTY;
        SelectList extInner = SelectList.EMPTY;
        for (int i = 0; i < extCore.size(); i++)
        {
            NullInfoSelectItem item = extCore.get(i);
            SelectItem normalizedItem = getNormalizedItem(item);
            SelectItemBody itemBody = SelectItemBody.mkColAlias("c" + i, getColumnItem(normalizedItem.getItem()));
            extOuter = extOuter.add(normalizedItem.setItem(itemBody));
            extInner = extInner.add(normalizedItem);
        }

        // GROUP BY is built from the unrenamed items, so grouping repeats the signature
        // expressions rather than referring to the c<i> aliases.
        SqlExprs groupListExprs = GroupListGetter.getGroupColExprs(extInner, formatType);

        // Aggregate columns follow the signature columns, so positions 0..extCore.size()-1 of
        // extall are exactly the c<i> columns read back in the join loop.
        SelectList corePart = getSelectList(ext, cs);
        SelectList extall = extOuter.concat(corePart);

        string extTableAlias = ext.getTableAlias();
        // toSql may already attach a GROUP BY taken from extall; whenever signature group
        // expressions exist, that clause is replaced by one built from them.
        SqlCore extSql = toSql(extall, ext.getCore(), cs);
        if (groupListExprs.size() > 0)
        {
            extSql = extSql.setGroupBy(GroupByClause.create(groupListExprs, null));
        }

        // The same signature is evaluated against the outer core, so queryItems.get(i) is the
        // outer counterpart of extCore.get(i).
        NullInfoSelectList queryItems = CoreHelpers.getExtendedSigItems(oddl,
            ext.getSig(), core, cs, formatType, false, vpArgs, sqlSpecials);

        PredicateList conds = PredicateList.EMPTY;
        for (int i = 0; i < extCore.size(); i++)
        {
            SelectItem extOuterItem = extOuter.get(i);
            NullInfoSelectItem extCoreItem = extCore.get(i);
            SqlExpr extExpr = getExpr(getNormalizedItem(queryItems.get(i)));
            SqlExpr queryExpr2 = getExpr(queryItems.get(i).getItem());

            // This is the extension column as seen from outside, referenced as alias.c<i> with the
            // type of the renamed item.
            SqlExpr extColExpr = SQL.mkColumn(getColAlias(extOuterItem.getItem()), extTableAlias, extOuterItem.getType());

            // Nullable positions get a comparison from mkEqualsOrNulls, built from the normalized
            // outer expression, the raw outer expression and the extension column. Non-nullable
            // positions get a plain equality between the normalized outer expression and the
            // extension column.
            if (extCoreItem.getNullable())
            {
                conds = conds.add(SqlProducerHelper.mkEqualsOrNulls(extExpr, queryExpr2, extColExpr, false));
            }
            else
            {
                conds = conds.add(SQL.mkEquals(extExpr, extColExpr));
            }
        }

        // inner is false, so the extension is left-outer joined when there are conditions. With an
        // empty signature there are no conditions, and it is cross joined instead.
        return addJoin(join, conds, extSql, extTableAlias, false);
    }

    /// <summary>
    /// Only nullable string items on MSSQL are rewritten, with their expression wrapped in a
    /// varbinary cast. Every other item is returned unchanged. The same rewrite is applied to inner
    /// and outer items, so both sides of the join comparison take the same form.
    /// </summary>
    private SelectItem getNormalizedItem(NullInfoSelectItem extItem)
    {
        SelectItem item = extItem.getItem();
        if (extItem.getNullable() && SqlProducerHelper.isString(item.getType()) && isMsSQL())
        {
            SqlExpr strExpr = getExpr(item);
            item = setExpr(item, SqlProducerHelper.mkVarbinaryCast(strExpr));
        }

        return item;
    }

    private SelectItem setExpr(SelectItem item, SqlExpr expr)
    {
        SelectItemBody itemBody = item.getItem();
        itemBody = setColumnItem(itemBody, expr);
        return item.setItem(itemBody);
    }

    /// <summary>
    /// Replaces the expression and keeps the item's shape: a plain column stays a plain column, and
    /// an aliased item keeps its alias.
    /// </summary>
    private SelectItemBody setColumnItem(SelectItemBody itemBody, SqlExpr expr)
    {
        SelectItemBody result;
        if (itemBody.isColumn())
        {
            result = SelectItemBody.createColumn(ColumnItem.createExpr(expr));
        }
        else if (itemBody.isColAlias())
        {
            ColumnAliasItem colAlias = itemBody.asColAlias();
            result = SelectItemBody.createColAlias(colAlias.setExpr(ColumnItem.createExpr(expr)));
        }
        else
        {
            throw Err.errM(itemBody);
        }

        return result;
    }

    /// <summary>
    /// Unknown dialect kinds raise an error instead of being treated as non-MSSQL.
    /// </summary>
    private bool isMsSQL()
    {
        SqlFormatType pKind = formatType;
        bool sw_result;
        if (pKind.isMssql())
        {
            sw_result = true;
        }
        else if (pKind.isOracle() || pKind.isDb2() || pKind.isOdbc())
        {
            sw_result = false;
        }
        else
        {
            throw Err.errM(pKind);
        }

        return sw_result;
    }

    /// <summary>
    /// Produces one aliased column per aggregate expression in extension order, typed by
    /// ExprTypes.evalAggrType.
    /// </summary>
    private SelectList getSelectList(CoreAggrExt ext, Cores cs)
    {
        SelectList res = SelectList.EMPTY;

        CAggrExprs aggrExprs = ext.getAggrExpr();
        int aggrCount = aggrExprs.size();
        for (int i = 0; i < aggrCount; i++)
        {
            CAggrExpr aggrExpr = aggrExprs.get(i);
                CAggrExprBody aggrExprBody = aggrExpr.getBody();

                ColumnItem columnItem = getSqlColumnItem(aggrExprBody, cs, ext.getCore());

                res = res.add(SelectItem.create(
                    SelectItemBody.mkColAlias(aggrExpr.getColAlias(), columnItem),
                    ExprTypes.evalAggrType(aggrExprBody)
                ));
        }

        return res;
    }

    /// <summary>
    /// Normal aggregates are translated with the extension's core added to cs, so the aggregated
    /// expression resolves inside that core. A count body becomes a row count with no expression.
    /// </summary>
    private ColumnItem getSqlColumnItem(CAggrExprBody body, Cores cs, Core aggrCore)
    {
        ColumnItem res;
        if (body.isNormal())
        {
            NormalCAggrExpr normal = body.asNormal();
            SqlExpr convertedExpr = SqlProducer.toSqlExpr(oddl, normal.getExpr(),
                cs.add(aggrCore), formatType, vpArgs, sqlSpecials);
            SqlAggrKind aggrKind = CoreHelpers.getSqlAggrKind(normal.getAggrOp());
            res = ColumnItem.mkAggrExpr(convertedExpr, aggrKind);
        }
        else if (body.isCount())
        {
            res = ColumnItem.createCountRows();
        }
        else
        {
            throw Err.errM(body);
        }

        return res;
    }

    /// <summary>
    /// Only plain expression items can serve as join operands. Row counts and aggregate items raise
    /// an error.
    /// </summary>
    private SqlExpr getExpr(SelectItem item)
    {
        SelectItemBody selectItemBody = item.getItem();
        ColumnItem columnItem = getColumnItem(selectItemBody);
        SqlExpr res;
        if (columnItem.isExpr())
        {
            res = columnItem.asExpr();
        }
        else if (columnItem.isCountRows())
        {
            throw ODLSqlErr.err();
        }
        else if (columnItem.isAggrExpr())
        {
            throw ODLSqlErr.err();
        }
        else
        {
            throw Err.errM(columnItem);
        }

        return res;
    }

    /// <summary>
    /// Accepts only aliased items; a bare column raises an error. This is how the c&lt;i&gt;
    /// aliases are read back in addAggrExt.
    /// </summary>
    private static string getColAlias(SelectItemBody item)
    {
        if (item.isColumn())
        {
            throw ODLSqlErr.err();
        }
        string res;
        if (item.isColAlias())
        {
            res = item.asColAlias().getAlias();
        }
        else
        {
            throw Err.errM(item);
        }

        return res;
    }

    private static ColumnItem getColumnItem(SelectItemBody item)
    {
        ColumnItem res;
        if (item.isColumn())
        {
            res = item.asColumn();
        }
        else if (item.isColAlias())
        {
            res = item.asColAlias().getExpr();
        }
        else
        {
            throw Err.errM(item);
        }

        return res;
    }

    /// <summary>
    /// The subcore's query becomes a derived table under the subcore alias and is appended to FROM
    /// with addTS. toSql adds the subcore's core to cs for its own filters.
    /// </summary>
    private JoinCond addSubcore(JoinCond join, Subcore sc, Cores cs)
    {
        SelectList list = prepareSelectList(sc, sc.getCore(), cs);
        SqlCore sqlCore = toSql(list, sc.getCore(), cs);
        join = addTS(join, mkSubqueryTS(sqlCore, sc.getTableAlias()));
        return join;
    }

    private SelectList prepareSelectList(Subcore sc, Core core, Cores cs)
    {
        SelectList res = SelectList.EMPTY;
        // Aliased table columns come first and value aliases second, which fixes the column order
        // of the derived table.
        res = addAliasedItems(res, core, sc.getAliases());
        res = addValueItems(res, core, sc.getValAliases(), cs);
        return res;
    }

    /// <summary>
    /// Each alias re-exports one column of a table in the given core under a new name, with the
    /// type taken from that table's info.
    /// </summary>
    private SelectList addAliasedItems(SelectList items, Core core, TblColAliases aas)
    {
        for (int i = 0; i < aas.size(); i++)
        {
            TblColAlias aa = aas.get(i);
            TableInfo ti = new CoreInfo(oddl, core).getTable(aa.getTbl());
            string alias = aa.getAlias();
            SqlDataType type = ti.getColType(aa.getCol());
            SqlExpr expr = getColExpr(ti, aa.getCol(), type);
            items = items.add(SelectItem.create(
                SelectItemBody.mkColAlias(alias, ColumnItem.createExpr(expr)), type));
        }

        return items;
    }

    private SqlExpr getColExpr(TableInfo tInfo, string col, SqlDataType colType)
    {
        SqlExpr res = SQL.mkColumn(tInfo.getColAlias(col), tInfo.getTableAlias(), colType);
        return res;
    }

    /// <summary>
    /// Each value alias is computed by CoreHelpers from its value reference and takes the name and
    /// type declared on the alias.
    /// </summary>
    private SelectList addValueItems(SelectList items, Core core, ValAliases vas, Cores cs)
    {
        for (int i = 0; i < vas.size(); i++)
        {
            ValAlias va = vas.get(i);
            ColumnItem expr = CoreHelpers.getSubcoreColItem(oddl, core, va.getValref(), formatType, cs, vpArgs, sqlSpecials);
            ColWithType colAlias = va.getColAlias();
            items = items.add(SelectItem.create(
                SelectItemBody.mkColAlias(colAlias.getName(), expr), colAlias.getType()));
        }

        return items;
    }

    /// <summary>
    /// Derived tables always use the default driver, whatever drivers the tables inside them use.
    /// </summary>
    private TableSource mkSubqueryTS(SqlCore sqlCore, string tableAlias)
    {
        return TableSource.mkTable(TableExpr.createDerivedTable(SQL.mkSelectStmt(sqlCore, formatType)), tableAlias, SQLTableDriver.createDefault());
    }

    /// <summary>
    /// Adds a user function as a table source. The function name, parameter list, kind and driver
    /// are all looked up from the schema through the function's entity.
    /// </summary>
    private JoinCond addDbFunction(JoinCond join, DbFunction function, Cores cores)
    {
        string functionName = this.oddl.getFunctionName(function.getFunc());
        FunctionParams parameters = this.oddl.getSqlFunct(function.getFunc()).getDef().getParams();
        string alias = function.getFunctionAlias();
        EntityRef entityRef = EntityRef.create(function.getFunc().getFn());
        Entity entity = this.oddl.getEnt(entityRef);
        TableSource ts = mkTableTS(
            TableExpr.mkUserFunction(
                functionName, getAgrs(function.getArgs(), parameters, cores), toFuncKind(oddl.getSqlFunct(function.getFunc()).getKind(), entity,
                    oddl.getSqlEnt(EntityRef.create(function.getFunc().getFn())))),
            alias, toSqlDriver(this.oddl.getDriver(entityRef)));

        return addTS(join, ts);
    }

    /// <summary>
    /// Procedures and queries also carry a return column order computed from the entity attributes
    /// and their SQL mapping; plain functions carry none.
    /// </summary>
    private SQLFunctKind toFuncKind(FunctKind kind, Entity entity, EntitySQLMapping mapping)
    {
        SQLFunctKind res;
        if (kind.isFunc())
        {
            res = SQLFunctKind.createFunc();
        }
        else if (kind.isProc())
        {
            res = SQLFunctKind.createProc(this.oddl.getRetColOrder(entity.getAttr(), mapping.getAttrs()));
        }
        else if (kind.isQuery())
        {
            res = SQLFunctKind.createQuery(this.oddl.getRetColOrder(entity.getAttr(), mapping.getAttrs()));
        }
        else
        {
            throw Err.errM(kind);
        }

        return res;
    }

    /// <summary>
    /// Arguments are matched to declared parameters by index, so parameters must have an entry for
    /// every argument. Each argument is typed by its parameter's declared type, not by the argument
    /// expression.
    /// </summary>
    private TypedSqlFuncArgs getAgrs(CExprs args, FunctionParams parameters, Cores cores)
    {
        var res = TypedSqlFuncArgs.EMPTY;
        for (int i = 0, n = args.size(); i < n; i++)
        {
            
            SqlExpr sqlExpr = SqlProducer.toSqlExpr(oddl, args.get(i), cores, formatType, vpArgs, sqlSpecials);
            FunctionParam parameter = parameters.get(i);
            res = res.add(TypedSqlFuncArg.create(parameter.getName(), sqlExpr, ExprTypes.getSqlDataType(parameter.getType())));
        }

        return res;
    }

    /// <summary>
    /// Dispatches on entity kind: ordinary entity, filtered entity core, or union. Any other kind
    /// raises an error.
    /// </summary>
    private JoinCond addDbTable(JoinCond join, DbTable dbt, string tblRef, Cores cs)
    {
        EntityKind entityKind = dbt.getEntityKind();
        JoinCond res;
        if (entityKind.isEnt())
        {
            res = addDbTable(join, dbt, tblRef, cs, entityKind.asEnt());
        }
        else if (entityKind.isFilteredEntityCore())
        {
            res = addDbTable(join, dbt, tblRef, cs, entityKind.asFilteredEntityCore());
        }
        else if (entityKind.isUnion())
        {
            res = addDbTable(join, dbt, tblRef, cs,entityKind.asUnion());
        }
        else
        {
            throw Err.errM(entityKind);
        }

        return res;
    }

    /// <summary>
    /// Same as the ordinary-entity overload, except that the union entity is passed to getTableDef.
    /// </summary>
    private JoinCond addDbTable(JoinCond join, DbTable dbt, string tblRef, Cores cs, UnionEntity unionEntity)
    {
        EntityRef ent = unionEntity.getEnt();
        TableExpr tableExpr = this.oddl.getTableDef(ent, unionEntity, formatType, vpArgs, sqlSpecials, cs);
        SQLTableDriver driver = toSqlDriver(this.oddl.getDriver(ent));

        string tableAlias = dbt.getTableAlias();
        DbTableKind kind = dbt.getKind();
        // All: the table is appended without a join condition, as the first source or as a cross
        // join.
        if (kind.isAll())
        {
            TableSource ts = mkTableTS(tableExpr, tableAlias, driver);
            join = addTS(join, ts);
        }
        else if (kind.isParam())
        {
            join = addParamDbTableJoin(join, dbt, tableExpr, driver, tableAlias, kind.asParam(), ent);
        }
        else if (kind.isLink())
        {
            DbTableLink link = kind.asLink();
            TableSource ts = null;
            PredicateList predicateList = getLinkCondition(link, tblRef, cs);
            Predicate predicate = Predicate.createConjunction(predicateList);
            ts = mkTableTS(tableExpr, tableAlias, driver);
            // A singular, non-domain link is left-outer joined so the preceding rows survive
            // without a match; every other link is an inner join.
            if (dbt.getSingular() && !dbt.getDomainTable())
            {
                join = addTSWithJoin(join, ts, predicate, JoinKind.createLeftOuter());
            }
            else
            {
                 join = addTSWithJoin(join, ts, predicate, JoinKind.createInnerJoin());
            }
        }
        else if (kind.isWhere())
        {
            // Where: only a table that resolves to a plain name is wrapped in a where-table with
            // the translated condition. For derived, function or where-table definitions, no table
            // source is added at all.
            TableName tableName = tryGetTableName(tableExpr);
            if (tableName != null)
            {
                TableSource ts = mkTableTS(TableExpr.mkWhereTable(tableName,
                    SqlProducer.toSqlExpr(this.oddl, kind.asWhere(), cs, formatType, vpArgs, sqlSpecials)),
                    tableAlias, driver);
                join = addTS(join, ts);
            }
        }
        else
        {
            throw Err.errM(kind);
        }

        return join;
    }

    /// <summary>
    /// Plain entity: the table definition is requested without a union entity.
    /// </summary>
    private JoinCond addDbTable(JoinCond join, DbTable dbt, string tblRef, Cores cs, EntityRef ent)
    {
        TableExpr tableExpr = this.oddl.getTableDef(ent, null, formatType, vpArgs, sqlSpecials, cs);
        SQLTableDriver driver = toSqlDriver(this.oddl.getDriver(ent));

        string tableAlias = dbt.getTableAlias();
        DbTableKind kind = dbt.getKind();
        if (kind.isAll())
        {
            TableSource ts = mkTableTS(tableExpr, tableAlias, driver);
            join = addTS(join, ts);
        }
        else if (kind.isParam())
        {
            join = addParamDbTableJoin(join, dbt, tableExpr, driver, tableAlias, kind.asParam(), ent);
        }
        else if (kind.isLink())
        {
            DbTableLink link = kind.asLink();
            TableSource ts = null;
            PredicateList conds = getLinkCondition(link, tblRef, cs);
            Predicate predicate = Predicate.createConjunction(conds);
            ts = mkTableTS(tableExpr, tableAlias, driver);
            if (dbt.getSingular() && !dbt.getDomainTable())
            {
                join = addTSWithJoin(join, ts, predicate, JoinKind.createLeftOuter());
            }
            else
            {
                join = addTSWithJoin(join, ts, predicate, JoinKind.createInnerJoin());
            }
        }
        else if (kind.isWhere())
        {
            TableName tableName = tryGetTableName(tableExpr);
            if (tableName != null)
            {
                TableSource ts = mkTableTS(TableExpr.mkWhereTable(tableName,
                    SqlProducer.toSqlExpr(this.oddl, kind.asWhere(), cs, formatType, vpArgs, sqlSpecials)),
                    tableAlias, driver);
                join = addTS(join, ts);
            }
        }
        else
        {
            throw Err.errM(kind);
        }

        return join;
    }

    /// <summary>
    /// Returns null instead of throwing for the three table expression forms that have no plain
    /// table name.
    /// </summary>
    private TableName tryGetTableName(TableExpr tableExpr)
    {
        TableName tableName;
        if (tableExpr.isTableName())
        {
            tableName = tableExpr.asTableName();
        }
        else if (tableExpr.isWhereTable() || tableExpr.isDerivedTable() || tableExpr.isUserFunction())
        {
            tableName = null;
        }
        else
        {
            throw Err.errM(tableExpr);
        }

        return tableName;
    }

    /// <summary>
    /// Filtered entity core: the entity comes from the first table of that core, and the All and
    /// Where kinds raise errors.
    /// </summary>
    private JoinCond addDbTable(JoinCond join, DbTable dbt, string tblRef, Cores cs, Core filteredEntityCore)
    {
        EntityRef ent = filteredEntityCore.getTables().get(0).getEnt();
        SQLTableDriver driver = toSqlDriver(oddl.getDriver(ent));
        string tableAlias = dbt.getTableAlias();
        DbTableKind kind = dbt.getKind();
        if (kind.isAll())
        {
            throw Err.errM(kind);
        }

        if (kind.isWhere())
        {
            throw Err.errM(kind);
        }

        if (kind.isParam())
        {
            join = addParamDbTableJoin(join, dbt, driver, tableAlias, kind.asParam(), filteredEntityCore, cs);
        }
        //this is the case of ADDED-LINKED ENTITY ENT ON SOME CONDITION
        else if (kind.isLink())
        {
            // The link target becomes a subquery over the filtered core. It selects the mark
            // columns qualified with the table's alias and is joined with the same outer/inner
            // rule as a plain link.
            Columns markCols = dbt.getMarks();
            SelectList selectList = SelectList.EMPTY;
            for (int i = 0; i < markCols.size(); i++)
            {
                string sqlColumn = markCols.get(i);
                SqlDataType type = oddl.getType(ent, sqlColumn);
                selectList = selectList.add(SelectItem.create(
                    SelectItemBody.createColumn(ColumnItem.createExpr(SqlExpr.createColumn(ColumnExpr.create(sqlColumn, tableAlias, type)))),
                    type)
                );
            }

            SqlCore sqlCore = toSql(selectList, filteredEntityCore, cs);
            DbTableLink link = kind.asLink();
            PredicateList predicateList = getLinkCondition(link, tblRef, cs);
            Predicate predicate = Predicate.createConjunction(predicateList);
            TableSource offerTS = mkSubqueryTS(sqlCore, tableAlias);
            if (dbt.getSingular() && !dbt.getDomainTable())
            {
                join = addTSWithJoin(join, offerTS, predicate, JoinKind.createLeftOuter());
            }
            else
            {
                join = addTSWithJoin(join, offerTS, predicate, JoinKind.createInnerJoin());
            }
        }
        else
        {
            throw Err.errM(kind);
        }

        return join;
    }

    /// <summary>
    /// inner chooses between inner and left outer join. With an empty condition list, the derived
    /// table is cross joined instead.
    /// </summary>
    private JoinCond addJoin(JoinCond join, PredicateList conds, SqlCore sqlCore, string tableAlias, bool inner)
    {
        if(conds.size() > 0)
        {
            JoinKind joinKind = inner ? JoinKind.createInnerJoin() : JoinKind.createLeftOuter();
            join = addTSWithJoin(join, mkSubqueryTS(sqlCore, tableAlias), Predicate.createConjunction(conds), joinKind);
        }
        else
        {
            join = addTS(join, mkSubqueryTS(sqlCore, tableAlias));
        }
        return join;
    }
    
    /// <summary>
    /// Builds SELECT marks FROM (SELECT 1 AS x) artT LEFT OUTER JOIN (filtered core subquery) pt ON
    /// pt.pk = parameter AND artT.x = 1. The one-row artT table on the left makes the result yield
    /// at least one row even when no entity matches the parameters.
    /// </summary>
    private JoinCond addParamDbTableJoin(JoinCond join, DbTable dbt, SQLTableDriver driver, string tableAlias, ParamIdents idents, Core core, Cores cs)
    {
        EntityRef entityRef = core.getTables().get(0).getEnt();
        PredicateList predicateList = PredicateList.EMPTY;
        PKColumns pkList = this.oddl.getSqlEntPk(entityRef);
        for(int n = 0; n < pkList.size(); n++)
        {
            AttrRef attrRef = pkList.get(n).getAttrRef();
            string sqlColumn = oddl.getSqlAttrColumn(entityRef, attrRef);
            SqlDataType type = oddl.getAttrType(entityRef, attrRef);
            // Primary key columns are matched to parameter identifiers by position, so idents
            // needs at least as many entries as the key has columns.
            predicateList = predicateList.add(SQL.mkParamJoin("pt", sqlColumn, type, idents.get(n)));
        }

        // artT.x = 1 holds for artT's only row; it is added to the ON conjunction with the key
        // conditions.
        predicateList = predicateList.add(SQL.mkEquals(
            SqlExpr.mkColumn("x", "artT", SqlDataType.createInteger()),
            SqlExpr.createConstant(SqlConstant.createNumberValue("1")))
        );
        TableSource offerTS = mkTableTS(getArtParamTable("x", "1"), "artT", driver);

        SelectList tableItems = SelectList.EMPTY;
        SelectList selectItems = SelectList.EMPTY;

        Columns markCols = dbt.getMarks();
        // Key columns are added to the marks, so the wrapper exposes the key along with the
        // requested columns.
        markCols = addPK(markCols, pkList, entityRef);
        for(int n = 0; n < markCols.size(); n++)
        {
            string sqlColumn = markCols.get(n);
            SqlDataType sqlDataType = oddl.getType(entityRef, sqlColumn);
            SqlExpr columnExpr = SQL.mkColumn(sqlColumn, "pt", sqlDataType);
            tableItems = tableItems.add((SelectItem.create(SelectItemBody.mkColAlias(sqlColumn, ColumnItem.createExpr(columnExpr)), sqlDataType)));
            selectItems = selectItems.add(SelectItem.create(SelectItemBody.createColumn(
                                ColumnItem.createExpr(SqlExpr.createColumn(
                                    ColumnExpr.create(sqlColumn, dbt.getTableAlias(), sqlDataType)
                                ))), sqlDataType)
            );
        }

        // If nothing is selected (no marks and no key columns), a constant 1 is selected so the
        // wrapper query still has a select list.
        if(tableItems.size() == 0)
        {
            tableItems = tableItems.add(SQL.mkSelectItem(SQL.ONE_EXPR, SqlDataType.createInteger(), formatType, false));
        }
        // The inner subquery selects the mark columns qualified with the table's own alias and is
        // then aliased pt, which the outer columns and ON conditions refer to.
        SqlCore sqlCore = toSql(selectItems, core, cs);

        TableSource ts = mkSubqueryTS(sqlCore, "pt");
        TableSource ts2 = TableSource.mkJoinedTable(offerTS, ts, Predicate.createConjunction(predicateList), JoinKind.createLeftOuter());
        SqlCore sc = SqlCore.create(tableItems, FromClause.EMPTY.add(ts2), PredicateList.EMPTY, null);
        join = addTS(join, mkSubqueryTS(sc, tableAlias));

        return join;
    }

    /// <summary>
    /// Same one-row left-outer-join shape as the filtered-core overload, except that the entity's
    /// table definition is joined directly as pt instead of as a subquery.
    /// </summary>
    private JoinCond addParamDbTableJoin(JoinCond join, DbTable dbt, TableExpr tableExpr, SQLTableDriver driver, string tableAlias, ParamIdents idents, EntityRef ent)
    {
        PredicateList conditionList = PredicateList.EMPTY;
        PKColumns pkList = oddl.getSqlEntPk(ent);
        for (int n = 0; n < pkList.size(); n++)
        {
            AttrRef attrRef = pkList.get(n).getAttrRef();
            string sqlColumn = oddl.getSqlAttrColumn(ent, attrRef);
            SqlDataType type = oddl.getAttrType(ent, attrRef);
            conditionList = conditionList.add(SQL.mkParamJoin("pt", sqlColumn, type, idents.get(n)));
        }

        conditionList = conditionList.add(SQL.mkEquals(
            SqlExpr.mkColumn("x", "artT", SqlDataType.createInteger()),
            SqlExpr.createConstant(SqlConstant.createNumberValue("1")))
        );
        TableSource artTableTs = mkTableTS(getArtParamTable("x", "1"), "artT", driver);
        TableSource tableTs = mkTableTS(tableExpr, "pt", driver);
        TableSource joined = TableSource.mkJoinedTable(artTableTs,tableTs, Predicate.createConjunction(conditionList), JoinKind.createLeftOuter());

        SelectList selectList = SelectList.EMPTY;
        Columns markCols = dbt.getMarks();
        markCols = addPK(markCols, pkList, ent);
        for (int n = 0; n < markCols.size(); n++)
        {
            string sqlColumn = markCols.get(n);
            SqlDataType sqlDataType = oddl.getType(ent, sqlColumn);
            SqlExpr columnExpr = SQL.mkColumn(sqlColumn, "pt", sqlDataType);
            selectList = selectList.add((SelectItem.create(SelectItemBody.mkColAlias(sqlColumn, ColumnItem.createExpr(columnExpr)), sqlDataType)));
        }

        if (selectList.size() == 0)
        {
            selectList = selectList.add(SQL.mkSelectItem(SQL.ONE_EXPR, SqlDataType.createInteger(), formatType, false));
        }
        SqlCore sqlCore = SqlCore.create(selectList, FromClause.EMPTY.add(joined), PredicateList.EMPTY, null);
        join = addTS(join, mkSubqueryTS(sqlCore, tableAlias));

        return join;
    }

    /// <summary>
    /// Derived table equivalent to SELECT &lt;colVal&gt; AS &lt;colName&gt;: one row with one
    /// integer column.
    /// </summary>
    private TableExpr getArtParamTable(string colName, string colVal)
    {
        TableExpr te =TableExpr.createDerivedTable(SelectStmt.create(
            QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null,
                SelectList.EMPTY.add(SelectItem.create(SelectItemBody.createColAlias(ColumnAliasItem.create(colName,
                    ColumnItem.createExpr(SqlExpr.createConstant(SqlConstant.createNumberValue(colVal))))),
                SqlDataType.createInteger())), null, null, null)), null));
        return te;
    }

    /// <summary>
    /// Mark order is kept and missing key columns are appended in key order. For example, marks
    /// [name] with key [id] give [name, id], while marks [name, id] stay unchanged.
    /// </summary>
    private Columns addPK(Columns markCols, PKColumns pkCols, EntityRef @ref)
    {
        for(int n = 0; n < pkCols.size(); n++) {
            string sqlColumn = this.oddl.getSqlAttrColumn(@ref, pkCols.get(n).getAttrRef());
            if(!hasColumn(markCols, sqlColumn))
            {
                markCols = markCols.add(sqlColumn);
            }
        }

        return markCols;
    }

    /// <summary>
    /// Uses string Equals, so matching is ordinal and case-sensitive.
    /// </summary>
    private bool hasColumn(Columns markCols, string sqlColumn)
    {
        for(int i = 0; i < markCols.size(); i++)
        {
            if(markCols.get(i).Equals((object)sqlColumn))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The source table is found in the core selected by the link's core reference, and the target
    /// table in the core at reference 0. One equality predicate is produced per equality condition
    /// of the relation, and the caller combines them into a conjunction.
    /// </summary>
    private PredicateList getLinkCondition(DbTableLink link, string tgtTblRef, Cores cs)
    {
        PredicateList result = PredicateList.EMPTY;

        TableInfo srcInfo = getSrcTableInfo(link, cs);
        TableInfo tgtInfo = getTgtTableInfo(getCore(cs, 0), tgtTblRef);

        RelLink relLink = link.getLink();
        SqlEqConds eqConds = oddl.getRelSql(relLink);

        for (int i = 0; i < eqConds.size(); i++)
        {
            result = result.add(preapreEqJoin(eqConds.get(i), relLink, srcInfo, tgtInfo));
        }

        return result;
    }

    private TableInfo getTgtTableInfo(Core core, string dstTblRef)
    {
        return new CoreInfo(oddl, core).getTable(dstTblRef);
    }

    private Predicate preapreEqJoin(SqlEqCond cond, RelLink link, TableInfo srcInfo, TableInfo tgtInfo)
    {
        string srcColumn = getSrcColumn(link, cond);
        string srcColumnAlias = srcInfo.getColAlias(srcColumn);
        SqlDataType srcColumnType = srcInfo.getColType(srcColumn);
        string srcTableAlias = srcInfo.getTableAlias();
        string tgtColumn = getTgtColumn(link, cond);
        string aliasedColAlias = tgtInfo.getColAlias(tgtColumn);
        string tgtTableAlias = tgtInfo.getTableAlias();
        SqlDataType tgtColumnType = tgtInfo.getColType(tgtColumn);
        Predicate eqJoin = SQL.mkEqJoin(srcTableAlias, srcColumnAlias, srcColumnType, tgtTableAlias,
            aliasedColAlias, tgtColumnType);
        return eqJoin;
    }

    private TableInfo getSrcTableInfo(DbTableLink link, Cores cs)
    {
        Core core = getCore(cs, link.getCore());
        return new CoreInfo(oddl, core).getTable(link.getTbl());
    }

    /// <summary>
    /// For a forward link, col2 of each condition belongs to the target and col1 to the source; a
    /// backward link swaps them.
    /// </summary>
    private static string getTgtColumn(RelLink link1, SqlEqCond cond)
    {
        return !link1.getForward() ? cond.getCol1() : cond.getCol2();
    }

    private static string getSrcColumn(RelLink link1, SqlEqCond cond)
    {
        return !link1.getForward() ? cond.getCol2() : cond.getCol1();
    }

    /// <summary>
    /// References count back from the end of cs: with three cores, reference 0 is index 2 and
    /// reference 1 is index 1.
    /// </summary>
    private static Core getCore(Cores cs, int coreRef)
    {
        return cs.get(cs.size() - 1 - coreRef);
    }

    private static JoinCond addFilter(JoinCond join, Predicate expr)
    {
        return join.setWhere(join.getWhere().add(expr));
    }

    /// <summary>
    /// The first source becomes the whole FROM, and each later one is cross joined onto the
    /// accumulated source, giving a left-deep tree such as ((A × B) × C).
    /// </summary>
    private static JoinCond addTS(JoinCond join, TableSource ts)
    {
        FromList from = join.getFrom();
        if (from.isEmpty())
        {
            from = FromList.createTableSource(ts);
        }
        else if (from.isTableSource())
        {
            ts = TableSource.mkCrossJoin(from.asTableSource(), ts);
            from = FromList.createTableSource(ts);
        }
        else
        {
            throw Err.errM(from);
        }

        return join.setFrom(from);
    }

    /// <summary>
    /// When FROM is still empty there is no left side to join to, so the condition goes into WHERE
    /// and the join kind is not used.
    /// </summary>
    private static JoinCond addTSWithJoin(JoinCond join, TableSource ts, Predicate cond, JoinKind joinKind)
    {
        FromList from = join.getFrom();
        if (from.isEmpty())
        {
            from = FromList.createTableSource(ts);
            join = addFilter(join, cond);
        }
        else if (from.isTableSource())
        {
            ts = TableSource.mkJoinedTable(from.asTableSource(), ts, cond, joinKind);
            from = FromList.createTableSource(ts);
        }
        else
        {
            throw Err.errM(from);
        }

        return join.setFrom(from);
    }

    private static TableSource mkTableTS(TableExpr tableExpr, string tableAlias, SQLTableDriver driver)
    {
        return TableSource.mkTable(tableExpr, tableAlias, driver);
    }

    /// <summary>
    /// Maps the schema-level driver to the SQL-level driver; any variant other than default or
    /// named raises an error.
    /// </summary>
    private SQLTableDriver toSqlDriver(UserTableDriver driver)
    {
        SQLTableDriver res;
        if (driver.isDefault())
        {
            res = SQLTableDriver.createDefault();
        }
        else if (driver.isNamed())
        {
            res = SQLTableDriver.createNamed(driver.asNamed());
        }
        else
        {
            throw Err.errM(driver);
        }

        return res;
    }
}
