/*
 * Builds the GROUP BY expression list for a SELECT list. getGroupColExprs walks the select items,
 * unwraps aliases and keeps only non-aggregate expressions that reference at least one column
 * somewhere inside them; constants, parameters, keywords, subqueries, EXISTS, row counts and
 * aggregates are dropped. A family of mutually recursive hasColumn/getGroupExprs overloads
 * descends through each expression kind it handles, and throws via Err.errM on any other kind.
 * Duplicates are removed by eq, keeping the first occurrence in select order. toSqlExprs then
 * renders the list for the target dialect.
 */
using System;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.engine.planner.types;
using ColumnExpr = genrap.odl_sql.sql.types.ColumnExpr;
using SqlExpr = genrap.odl_sql.sql.types.SqlExpr;
using SelectList = genrap.odl_sql.sql.types.SelectList;
using SqlExprs = genrap.odl_sql.sql.types.SqlExprs;
using SelectItem = genrap.odl_sql.sql.types.SelectItem;
using SelectItemBody = genrap.odl_sql.sql.types.SelectItemBody;
using SqlBinaryOpExpr = genrap.odl_sql.sql.types.SqlBinaryOpExpr;
using ColumnItem = genrap.odl_sql.sql.types.ColumnItem;
using CaseSearchedExpr = genrap.odl_sql.sql.types.CaseSearchedExpr;
using CaseSearchedRule = genrap.odl_sql.sql.types.CaseSearchedRule;
using CaseSearchedRules = genrap.odl_sql.sql.types.CaseSearchedRules;
using CaseSimpleExpr = genrap.odl_sql.sql.types.CaseSimpleExpr;
using CaseSimpleRule = genrap.odl_sql.sql.types.CaseSimpleRule;
using CaseSimpleRules = genrap.odl_sql.sql.types.CaseSimpleRules;
using Predicate = genrap.odl_sql.sql.types.Predicate;
using ClientSideSqlExpr = genrap.odl_sql.sql.types.ClientSideSqlExpr;
using ClientSideBinaryValueExpr = genrap.odl_sql.sql.types.ClientSideBinaryValueExpr;
using InPredicate = genrap.odl_sql.sql.types.InPredicate;
using CmpPredicate = genrap.odl_sql.sql.types.CmpPredicate;
using PredicateList = genrap.odl_sql.sql.types.PredicateList;
using ScalarFunction = genrap.odl_sql.sql.types.ScalarFunction;
using ocean.common;

namespace genrap.odl_sql.engine.planner.sqlproducer {

public class GroupListGetter {

  /// <summary>
  /// Each kept expression carries its select item's type, because toSqlExprs needs the type to
  /// decide on casts. Example: SELECT a, a + 1, COUNT(*), 5, a gives [a, a + 1]. COUNT(*) and 5
  /// yield null, and the second a is a duplicate.
  /// </summary>
  public static SqlExprs getGroupColExprs(SelectList list, SqlFormatType sqlFormatType)
  {
    // add's result is assigned back to cols, so the list is only extended through that
    // reassignment.
    TypedSqlExprs cols = TypedSqlExprs.EMPTY;

    int size = list.size();
    for (int i = 0; i < size; i++) {
      SelectItem selectItem = list.get(i);
      SelectItemBody itemBody = selectItem.getItem();
      SqlExpr itemExpr = tryGetGroupExpr(itemBody);
      // A null expression means the item is an aggregate or contains no column. The duplicate
      // check is a linear scan, so the work grows quadratically with the list size.
      if ((itemExpr != null) && (! hasItem(cols, itemExpr))) {
        cols = cols.add(TypedSqlExpr.create(itemExpr, selectItem.getType()));
      }
    }

    return toSqlExprs(cols, sqlFormatType);
  }

  /// <summary>
  /// Compares only expressions, not types, so a repeated expression keeps the type of its first
  /// occurrence.
  /// </summary>
  private static bool hasItem(TypedSqlExprs cols, SqlExpr itemExpr)
  {
    int size = cols.size();

    for (int i = 0; i < size; i++) {
      SqlExpr expr = cols.get(i).getExpr();
      if (expr.eq(itemExpr))
          return true;
    }

    return false;
  }

  private static SqlExprs toSqlExprs(TypedSqlExprs cols, SqlFormatType sqlFormatType)
  {
    // The dialect is resolved before any output is built. MSSQL gets extra casts, while Oracle,
    // DB2 and ODBC do not. Any other format throws, so no partial list is returned.
    bool castStringCols;
    if (sqlFormatType.isMssql()) 
      castStringCols = true;
    else if ( sqlFormatType.isOracle() || 
              sqlFormatType.isDb2() || 
              sqlFormatType.isOdbc() )
      castStringCols = false;
    else
      throw Err.errM(sqlFormatType);

    SqlExprs sqlCols = SqlExprs.EMPTY;
    int size = cols.size();

    for (int i = 0; i < size; i++) {
      TypedSqlExpr typedSqlExpr = cols.get(i);
      SqlExpr expr = typedSqlExpr.getExpr();
      // The expression itself always comes first. For MSSQL strings its varbinary cast follows
      // right after it, so [name (string), id] becomes [name, cast(name), id].
      sqlCols = sqlCols.add(expr);
      /* This is workaround needed because
       * of problems with group by in MSSQL */
      if (castStringCols && SqlProducerHelper.isString(typedSqlExpr.getType()))
        sqlCols = sqlCols.add(SqlProducerHelper.mkVarbinaryCast(expr));
    }

    return sqlCols;
  }

  /// <summary>
  /// Only column items and column aliases are accepted. An alias is unwrapped to its underlying
  /// expression, so grouping uses the expression and never the alias name.
  /// </summary>
  private static SqlExpr tryGetGroupExpr(SelectItemBody item)
  {
    if (item.isColumn()) 
      return tryGetGroupExprs(item.asColumn());
    else if (item.isColAlias()) 
      return tryGetGroupExprs(item.asColAlias().getExpr());
    else throw Err.errM(item);
  }

  /// <summary>
  /// Row counts and aggregate expressions return null so they never enter the group list. A plain
  /// expression is kept only when hasColumn finds a column in it.
  /// </summary>
  private static SqlExpr tryGetGroupExprs(ColumnItem item)
  {
    if (item.isExpr()) {
      SqlExpr expr = item.asExpr();
      if (hasColumn(expr))
        return expr;
      else
        return null;
    } 
    else if (item.isCountRows()) 
      return null;
    else if (item.isAggrExpr()) 
      return null;
    else throw Err.errM(item);
  }

  /// <summary>
  /// Returns true as soon as any reachable subexpression is a column. Constants, parameters,
  /// keywords and scalar subqueries count as column-free. Example: UPPER(t.name) yields true, and 1
  /// + 2 yields false.
  /// </summary>
  private static bool hasColumn(SqlExpr expr)
  {
    if (expr.isConstant()) 
      return false;
    else if (expr.isParam()) 
      return false;
    else if (expr.isKeyword()) 
      return false;
    else if (expr.isColumn())
      return true;
    else if (expr.isScalarFunc()) 
      return getGroupExprs(expr.asScalarFunc());
    else if (expr.isCast()) 
      return hasColumn(expr.asCast().getExpr());
    else if (expr.isConvert()) 
      return hasColumn(expr.asConvert().getExpr());
    else if (expr.isScalarSubquery()) 
      return false;
    else if (expr.isUnaryExpr()) 
      return hasColumn(expr.asUnaryExpr().getExpr());
    else if (expr.isBinaryExpr()) {
      SqlBinaryOpExpr cmpExpr = expr.asBinaryExpr();
      // The operands are checked with short-circuit ||, so the second operand is only inspected
      // when the first has no column.
      return hasColumn(cmpExpr.getExpr1()) || hasColumn(cmpExpr.getExpr2());
    }
    else if (expr.isPredicate()) 
      return hasColumn(expr.asPredicate());
    else if (expr.isCaseSimple()) 
      return getGroupExprs(expr.asCaseSimple());
    else if (expr.isCaseSearched()) 
      return hasColumn(expr.asCaseSearched());
    else if (expr.isExprWithKeyword()) 
      return hasColumn(expr.asExprWithKeyword().getExpr());
    else if (expr.isClientSideSqlExpr()) 
      return getGroupExprs(expr.asClientSideSqlExpr());
    else throw Err.errM(expr);
  }

  /// <summary>
  /// Pairs a column with its full name from getFullName.
  /// </summary>
  private static SqlCol getSqlCol(ColumnExpr col)
  {
    SqlCol sqlCol = SqlCol.create(getFullName(col), col);
    return sqlCol;
  }

  /// <summary>
  /// With table alias t and name id this returns "t.id", and without an alias it returns "id".
  /// </summary>
  private static string getFullName(ColumnExpr expr)
  {
    string alias = expr.tryGetTableAlias();
    if (alias != null) 
      return alias + "." + expr.getName();
    else
      return expr.getName();
  }

  /// <summary>
  /// The ELSE result is checked first, and a missing ELSE counts as column-free. After that, every
  /// WHEN and THEN in the rules is searched.
  /// </summary>
  private static bool hasColumn(CaseSearchedExpr expr)
  {
    SqlExpr elseResult = expr.tryGetElseResult();
    if ((elseResult != null) && hasColumn(elseResult)) 
      return true;
    else
      return getGroupExprs(expr.getRules());    
  }

  private static bool getGroupExprs(CaseSearchedRules rules)
  {
    int length = rules.size();
    for (int i = 0; i < length; i++) {
      CaseSearchedRule rule = rules.get(i);
      if (hasColumn(rule.getWhen()) || hasColumn(rule.getResult()))
        return true;
    }

    return false;
  }

  /// <summary>
  /// The input is searched first, so CASE t.x WHEN 1 THEN 'a' END is true from its input alone.
  /// </summary>
  private static bool getGroupExprs(CaseSimpleExpr expr)
  {
    return hasColumn(expr.getInput()) || hasColumn(expr.getRules());
  }

  private static bool hasColumn(CaseSimpleRules rules)
  {
    int length = rules.size();
    for (int i = 0; i < length; i++) {
      CaseSimpleRule rule = rules.get(i);
      if (hasColumn(rule.getWhen()) || hasColumn(rule.getResult()))
        return true;
    }

    return false;
  }


  /// <summary>
  /// EXISTS returns false, matching scalar subqueries, so columns inside subqueries never make an
  /// expression groupable.
  /// </summary>
  private static bool hasColumn(Predicate predicate)
  {
    if (predicate.isExpr()) 
      return hasColumn(predicate.asExpr());
    else if (predicate.isNegation()) 
      return hasColumn(predicate.asNegation()); 
    else if (predicate.isConjunction()) 
      return getGroupExprs(predicate.asConjunction()); 
    else if (predicate.isAlternative()) 
      return getGroupExprs(predicate.asAlternative()); 
    else if (predicate.isComparision()) 
      return hasColumn(predicate.asComparision());
    else if (predicate.isCheckNull()) 
      return hasColumn(predicate.asCheckNull().getExpr());
    else if (predicate.isBelongsTo()) 
      return getGroupExprs(predicate.asBelongsTo());
    else if (predicate.isExists()) 
      return false;
    else throw Err.errM(predicate);
  }

  /// <summary>
  /// An empty client-side expression is column-free. A multi-expression is true if any member has a
  /// column.
  /// </summary>
  private static bool getGroupExprs(ClientSideSqlExpr expr)
  {
    if (expr.isSqlExpr()) 
      return hasColumn(expr.asSqlExpr());
    else if (expr.isEmpty()) 
      return false;
    else if (expr.isUnary()) 
      return hasColumn(expr.asUnary().getExpr());
    else if (expr.isBinaryExpr()) {
      ClientSideBinaryValueExpr binaryExpr = expr.asBinaryExpr();
      return hasColumn(binaryExpr.getE1()) || hasColumn(binaryExpr.getE2());
    }
    else if (expr.isMultiExpr()) {
      SqlExprs exprs = expr.asMultiExpr().getExprs();
      int size = exprs.size();
      for (int i = 0; i < size; i++) {
        if (hasColumn(exprs.get(i))) 
          return true; 
      }
      return false;
    }
    else throw Err.errM(expr);
  }

  /// <summary>
  /// True when either the tested expression or any element of its target set contains a column.
  /// </summary>
  private static bool getGroupExprs(InPredicate predicate)
  {
    return hasColumn(predicate.getExpr()) || hasColumn(predicate.getTargetSet());
  }

  private static bool hasColumn(SqlExprs list)
  {
    int size = list.size();
    for (int i = 0; i < size; i++) {
      if (hasColumn(list.get(i))) 
        return true;
    }
    return false;
  }

  private static bool hasColumn(CmpPredicate predicate)
  {
    return hasColumn(predicate.getExpr1()) || hasColumn(predicate.getExpr2());
  }

  /// <summary>
  /// Shared by conjunctions and alternatives: any single predicate holding a column is enough.
  /// </summary>
  private static bool getGroupExprs(PredicateList list)
  {
    int size = list.size();
    for (int i = 0; i < size; i++) {
      if (hasColumn(list.get(i))) 
        return true;
    }
    return false;
  }

  /// <summary>
  /// A function with no arguments has no column, so it is left out of the group list.
  /// </summary>
  private static bool getGroupExprs(ScalarFunction function)
  {
    SqlExprs args = function.getArgs();
    int size = args.size();
    for (int i = 0; i < size; i++) {
      if (hasColumn(args.get(i))) 
        return true;
    }
    return false;
  }
}

}
