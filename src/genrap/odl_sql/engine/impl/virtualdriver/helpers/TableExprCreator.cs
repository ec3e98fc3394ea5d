/*
 * Builds the SQL syntax trees that the virtual driver uses to read from named tables, user
 * functions, literal rows, parameter arrays and rowsets already held in memory, and works out
 * which column names a table source yields. Every statement it builds is a single SELECT ALL query
 * spec wrapped in a statement. Callers supply the limit, the FROM source and the WHERE predicate,
 * or leave them empty. Select lists come from the columns recorded for an alias in UsedCols, from
 * a ColsWithType list qualified by a table alias, or from parameter values. getColNames builds the
 * same select lists and reads the names back through ColNameHelper, so the names it reports match
 * the columns these statements produce.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
   using System;
   using com.ms.vjsharp.lang;
   using ocean.common;
   using genrap.odl.intf.types.datatypes;
   using genrap.odl_sql.engine.impl.virtualdriver.exception;
   using genrap.odl_sql.engine.impl.virtualdriver.types;
   using genrap.odl_sql.sql.types;
   using ColWithType = genrap.odl_sql.engine.impl.virtualdriver.types.ColWithType;
   
   public class TableExprCreator {
      /// <summary>
      /// Turns one literal row into a derived table aliased tableAlias, using the default driver
      /// and a SELECT with no FROM. Value i becomes a constant that is named and typed after column
      /// i. The row and the column list must have the same length and must not be empty, otherwise
      /// SqlError is thrown. For example, a row of two values with three columns throws, and so
      /// does an empty row with no columns.
      /// </summary>
      public static TableAliasExpr getSimpleTable(SqlRow row, ColsWithType cols, String tableAlias) {
         SelectList scalarList = SelectList.EMPTY;
         if (row.size() != cols.size() || row.size() == 0) {
            throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createDiffRowAndColSize()));
         }
         {
            int i;
            int size = row.size();
            for (i = 0; i < size; ++i) {
               SqlScalar scalar = row.get(i);
               ColWithType col = cols.get(i);
               // Each raw value is converted with the column's type by SqlConstsHelper inside
               // createConstItem, then typed again with that same type on the select item.
               scalarList = scalarList.add(SelectItem.create(createConstItem(scalar.tryGetValue(), col.getName(), col.getType()), col.getType()));
            }
         }
         return TableAliasExpr.create(TableExpr.createDerivedTable(SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, scalarList, null, null, null)), null)), tableAlias, SQLTableDriver.createDefault());
      }
      
      /// <summary>
      /// Selects from the user function aliased alias through the given driver. The select list
      /// covers the columns UsedCols records under that alias. The filter and limit go straight
      /// into the query spec, so null for either leaves that clause out.
      /// </summary>
      public static SelectStmt getFunctionTable(UserFunction function, UsedCols usedCols, String alias, SQLTableDriver driver, Predicate filterOrNull, java.lang.Integer limitOrNull) {
         SelectList selectList = getSelectList(usedCols.tryGet(alias), alias);
         FromClause from = getFrom(function, alias, driver);
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limitOrNull, selectList, from, filterOrNull, null)), null);
      }
      
      private static FromClause getFrom(UserFunction function, String alias, SQLTableDriver driver) {
         return FromClause.EMPTY.add(TableSource.createTable(TableAliasExpr.create(TableExpr.createUserFunction(function), alias, driver)));
      }
      
      /// <summary>
      /// The string value is turned into a typed SQL constant by SqlConstsHelper.getSqlConst, then
      /// given colAlias as its output name.
      /// </summary>
      private static SelectItemBody createConstItem(String valOrNull, String colAlias, SqlDataType type) {
         return SelectItemBody.mkColAlias(colAlias, ColumnItem.createExpr(SqlExpr.createConstant(SqlConstsHelper.getSqlConst(valOrNull, type))));
      }
      
      /// <summary>
      /// The column reference is qualified by tableAlias and re-aliased with its own name, so the
      /// output column keeps the source column's name.
      /// </summary>
      private static SelectItemBody createColItem(String name, SqlDataType type, String tableAlias) {
         return SelectItemBody.createColAlias(ColumnAliasItem.create(name, ColumnItem.createExpr(SqlExpr.createColumn(ColumnExpr.create(name, tableAlias, type)))));
      }
      
      /// <summary>
      /// With no recorded columns, the list holds one integer constant 1 named constcol, so the
      /// SELECT still has a select item. Otherwise it holds one aliased column reference per entry
      /// of getAll, in that order.
      /// </summary>
      public static SelectList getSelectList(ColsWithTypeDict colsOrNull, String tableAlias) {
         SelectList selectList = SelectList.EMPTY;
         if (colsOrNull == null) {
            selectList = selectList.add(SelectItem.create(createConstItem("1", "constcol", SqlDataType.createInteger()), SqlDataType.createInteger()));
         }
         else {
            ColWithType iterator;
            for (java.util.Iterator ctx = java.util.Arrays.asList(colsOrNull.getAll()).iterator(); ctx.hasNext();) {
               iterator = (ColWithType)ctx.next();
               Err.errN((Object)iterator);
               // SelectList.add's result is assigned back, so the list grows by taking the value
               // that add returns.
               selectList = selectList.add(SelectItem.create(createColItem(iterator.getName(), iterator.getType(), tableAlias), iterator.getType()));
            }
         }
         return selectList;
      }
      
      /// <summary>
      /// Same shape as getFunctionTable, but the FROM is a named table and it always uses the
      /// default driver.
      /// </summary>
      public static SelectStmt getTableSelect(TableName tableName, String alias, Predicate filterOrNull, UsedCols usedCols, java.lang.Integer limitOrNull) {
         ColsWithTypeDict cols = usedCols.tryGet(alias);
         SelectList selectList = TableExprCreator.getSelectList(cols, alias);
         FromClause from = getFrom(tableName, alias, SQLTableDriver.createDefault());
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limitOrNull, selectList, from, filterOrNull, null)), null);
      }
      
      private static FromClause getFrom(TableName tableName, String alias, SQLTableDriver driver) {
         return FromClause.EMPTY.add(TableSource.createTable(TableAliasExpr.create(TableExpr.createTableName(tableName), alias, driver)));
      }
      
      /// <summary>
      /// Selects the rowset's columns, qualified by the rowset's alias, with the join condition as
      /// WHERE. The statement has no FROM clause and no limit.
      /// </summary>
      public static SelectStmt getJoinStmt(ExtSqlRowsetElem rightRowset, JoinInfo info) {
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, TableExprCreator.getSelectList(rightRowset), null, info.getCondition(), null)), null);
      }
      
      /// <summary>
      /// Appends one unaliased column reference per column, in list order, each typed with its
      /// column's type. This differs from the UsedCols overload of getSelectList, which aliases
      /// every column.
      /// </summary>
      private static SelectList appendToList(SelectList selectList, ColsWithType cols, String tableAlias) {
         int size = cols.size();
         for (int idx = 0; idx < size; ++idx) {
            ColWithType colWithType = cols.get(idx);
            selectList = selectList.add(SelectItem.create(getColumnExpr(tableAlias, colWithType), colWithType.getType()));
         }
         return selectList;
      }
      
      private static SelectItemBody getColumnExpr(String tableAlias, ColWithType colWithType) {
         return SelectItemBody.createColumn(ColumnItem.createExpr(SqlExpr.mkColumn(colWithType.getName(), tableAlias, colWithType.getType())));
      }
      
      /// <summary>
      /// The table must carry an alias, as Err.ensure checks. Named tables and where-tables take
      /// their names from the columns UsedCols records for that alias. Derived tables take them
      /// from their inner query, and user functions take them according to their kind. Any other
      /// table kind throws Err.errM.
      /// </summary>
      public static ColsWithType getColNames(TableAliasExpr table, UsedCols usedCols) {
         TableExpr tableExpr = table.getTable();
         String alias = table.tryGetAlias();
         Err.ensure(alias != null);
         if (tableExpr.isTableName()) {
            return getColNames(usedCols, alias);
         }
         if (tableExpr.isWhereTable()) {
            return getColNames(usedCols, alias);
         }
         if (tableExpr.isDerivedTable()) {
            return TableExprCreator.getDerivedColNames(tableExpr.asDerivedTable(), alias);
         }
         if (tableExpr.isUserFunction()) {
            return TableExprCreator.getFunctionColNames(tableExpr.asUserFunction(), usedCols, alias);
         }
         throw Err.errM(tableExpr);
      }
      
      /// <summary>
      /// A function's names come from the same UsedCols-based select list that getFunctionTable
      /// builds. Procedures and queries have their names read from the kind itself. Any other kind
      /// throws.
      /// </summary>
      private static ColsWithType getFunctionColNames(UserFunction function, UsedCols usedCols, String alias) {
         SQLFunctKind kind = function.getKind();
         if (kind.isFunc()) {
            SelectList funcSelectList = TableExprCreator.getSelectList(usedCols.tryGet(alias), alias);
            return ColNameHelper.getColNames(funcSelectList);
         }
         if (kind.isProc()) {
            return ColNameHelper.getColNames(kind.asProc());
         }
         if (kind.isQuery()) {
            return ColNameHelper.getColNames(kind.asQuery());
         }
         throw Err.errM(kind);
      }
      
      /// <summary>
      /// Names come from the derived statement's own query expression.
      /// </summary>
      private static ColsWithType getDerivedColNames(SelectStmt stmt, String alias) {
         return ColNameHelper.getColNames(stmt.getQueryExpr());
      }
      
      private static ColsWithType getColNames(UsedCols usedCols, String alias) {
         SelectList sl = TableExprCreator.getSelectList(usedCols.tryGet(alias), alias);
         return ColNameHelper.getColNames(sl);
      }
      
      /// <summary>
      /// Selects rightColNames, qualified by right's alias, FROM right, with the join condition as
      /// WHERE and the optional limit.
      /// </summary>
      public static SelectStmt getJoinStmt(TableAliasExpr right, ColsWithType rightColNames, JoinInfo info, java.lang.Integer limitOrNull) {
     
         String rightAlias = right.tryGetAlias();
         Err.errN(rightAlias);
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limitOrNull, TableExprCreator.getSelectList(rightColNames, rightAlias), TableExprCreator.getFrom(right), info.getCondition(), null)), null);
      }
      
      private static FromClause getFrom(TableAliasExpr rightTableExpr) {
         return FromClause.EMPTY.add(TableSource.createTable(rightTableExpr));
      }
      
      private static SelectList getSelectList(ColsWithType rightColNames, String rightAlias) {
         return TableExprCreator.appendToList(SelectList.EMPTY, rightColNames, rightAlias);
      }
      
      /// <summary>
      /// Same as the join overload above, but with no condition, so the statement has no WHERE
      /// clause.
      /// </summary>
      public static SelectStmt getJoinStmt(TableAliasExpr right, ColsWithType rightColNames, java.lang.Integer limitOrNull) {
         String rightAlias = right.tryGetAlias();
         Err.errN(rightAlias);
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limitOrNull, TableExprCreator.getSelectList(rightColNames, rightAlias), TableExprCreator.getFrom(right), null, null)), null);
      }
      
      /// <summary>
      /// Wraps the rowset's columns in a FROM-less SELECT and exposes it as a derived table aliased
      /// with the rowset's alias.
      /// </summary>
      public static TableAliasExpr getTable(ExtSqlRowsetElem rowset) {
         return TableAliasExpr.create(TableExpr.createDerivedTable(SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, TableExprCreator.getSelectList(rowset), null, null, null)), null)), rowset.getTableAlias(), SQLTableDriver.createDefault());
      }
      
      private static SelectList getSelectList(ExtSqlRowsetElem rowset) {
         return TableExprCreator.appendToList(SelectList.EMPTY, rowset.getCols(), rowset.getTableAlias());
      }
      
      /// <summary>
      /// Selects the rowset's columns under the given filter and limit. The FROM clause is left
      /// empty.
      /// </summary>
      public static SelectStmt getFilterStmtSkeleton(ExtSqlRowsetElem rowset, Predicate filter, java.lang.Integer limitOrNull) {
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limitOrNull, TableExprCreator.getSelectList(rowset), null, filter, null)), null);
      }
      
      public static SelectStmt getAuxStmt(ParamArray array) {
         return SelectStmt.create(QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), null, TableExprCreator.getSelectList(array), null, null, null)), null);
      }
      
      /// <summary>
      /// Each parameter value is output under a positional name, so three parameters give p0, p1
      /// and p2, each typed through SqlConstsHelper.getSqlDataType. A parameter whose kind is
      /// neither supported nor other throws Err.errM, which aborts the whole list.
      /// </summary>
      private static SelectList getSelectList(ParamArray @params) {
         SelectList selectList = SelectList.EMPTY;
         int size = @params.size();
         for (int i = 0; i < size; ++i) {
            SQLFuncParam param = @params.get(i);
            SQLFuncParamType paramType = param.getKind();
            if (paramType.isSupported() || paramType.isOther()) {
               selectList = selectList.add(SelectItem.create(SelectItemBody.mkColAlias("p" + i, ColumnItem.createExpr(param.getValue())), SqlConstsHelper.getSqlDataType(param.getType())));
            }
            else {
               throw Err.errM(param);
            }
         }
         return selectList;
      }
   }
}
