/*
 * Splits a WHERE predicate into the part that mentions only one table and the rest, so that part
 * can be attached to that table's own query. Only conjunctions are split into their members. Every
 * other predicate kind is judged as a whole by ExclusiveTableFilterVisitor. The keeping walk and
 * the removing walk use the same test, so for one table they return complementary parts of the
 * same predicate. A result with nothing left becomes null.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
   using System;
   using com.ms.vjsharp.lang;
   using ocean.common;
   using genrap.odl_sql.engine.impl.virtualdriver.types;
   using genrap.odl_sql.engine.impl.virtualdriver.visitors;
   using genrap.odl_sql.sql.types;
   
   public class TableFilterHelper {
      /// <summary>
      /// A null filter yields null, meaning no filter applies to this table.
      /// </summary>
      public static Predicate tryGetFilter(Predicate filterOrNull, String table) {
         Predicate ret;
         if (filterOrNull == null) {
            ret = null;
         }
         else {
            ret = TableFilterHelper.tryGetTableFilter(filterOrNull, table);
         }
         return ret;
      }
      
      /// <summary>
      /// Only AND is split. An OR, negation or other leaf that touches another table is not
      /// exclusive, so it is dropped as a whole. Kinds outside the listed ones throw Err.errM.
      /// </summary>
      private static Predicate tryGetTableFilter(Predicate filter, String table) {
         Predicate ret;
         if (filter.isConjunction()) {
            ret = TableFilterHelper.tryGetConjunctionFilter(filter.asConjunction(), table);
         }
         else if (filter.isNegation() || filter.isExpr() || filter.isAlternative() || filter.isComparision() || filter.isCheckNull() || filter.isBelongsTo() || filter.isExists()) {
            if (TableFilterHelper.isExclusiveTableFilter(filter, table)) {
               ret = filter;
            }
            else {
               ret = null;
            }
         }
         else {
            throw Err.errM(filter);
         }
         return ret;
      }
      
      /// <summary>
      /// For example, with a AND b AND c where only a and c are exclusive to the table, the result
      /// is a AND c. If only b were exclusive, the result would be b alone, and with none it would
      /// be null.
      /// </summary>
      private static Predicate tryGetConjunctionFilter(PredicateList preds, String table) {
         PredicateList filteredPreds = PredicateList.EMPTY;
         int size = preds.size();
         for (int idx = 0; idx < size; ++idx) {
            Predicate filter = TableFilterHelper.tryGetTableFilter(preds.get(idx), table);
            if (filter != null) {
               filteredPreds = filteredPreds.add(filter);
            }
         }
         return TableFilterHelper.tryGetConjunction(filteredPreds);
      }
      
      /// <summary>
      /// Wraps the predicate as an expression and walks it with an empty environment. The visitor's
      /// isExclusive result decides the answer.
      /// </summary>
      private static bool isExclusiveTableFilter(Predicate filter, String table) {
         ExclusiveTableFilterVisitor vis = new ExclusiveTableFilterVisitor(table);
         StatementWalker.walk(SqlExpr.createPredicate(filter), vis, StmtEnv.EMPTY);
         return vis.isExclusive();
      }
      
      public static Predicate tryGetFilter(QuerySpec querySpec, String table) {
         return TableFilterHelper.tryGetFilter(querySpec.tryGetWhere(), table);
      }
      
      /// <summary>
      /// Returns querySpec with its WHERE replaced by the predicates that are not exclusive to
      /// table. The new WHERE may be null.
      /// </summary>
      public static QuerySpec removeFilter(QuerySpec querySpec, String table) {
         return querySpec.setWhere(TableFilterHelper.tryRemoveFilter(querySpec.tryGetWhere(), table));
      }
      
      private static Predicate tryRemoveFilter(Predicate filterOrNull, String table) {
         Predicate ret;
         if (filterOrNull == null) {
            ret = null;
         }
         else {
            ret = TableFilterHelper.tryRemoveTableFilter(filterOrNull, table);
         }
         return ret;
      }
      
      /// <summary>
      /// The mirror of tryGetTableFilter: exclusive leaves are dropped here and every other leaf is
      /// kept.
      /// </summary>
      private static Predicate tryRemoveTableFilter(Predicate filter, String table) {
         Predicate ret;
         if (filter.isConjunction()) {
            ret = TableFilterHelper.tryRemoveConjunctionFilter(filter.asConjunction(), table);
         }
         else if (filter.isNegation() || filter.isExpr() || filter.isAlternative() || filter.isComparision() || filter.isCheckNull() || filter.isBelongsTo() || filter.isExists()) {
            if (TableFilterHelper.isExclusiveTableFilter(filter, table)) {
               ret = null;
            }
            else {
               ret = filter;
            }
         }
         else {
            throw Err.errM(filter);
         }
         return ret;
      }
      
      private static Predicate tryRemoveConjunctionFilter(PredicateList preds, String table) {
         PredicateList filteredPreds = PredicateList.EMPTY;
         int size = preds.size();
         for (int idx = 0; idx < size; ++idx) {
            Predicate filter = TableFilterHelper.tryRemoveTableFilter(preds.get(idx), table);
            if (filter != null) {
               filteredPreds = filteredPreds.add(filter);
            }
         }
         return TableFilterHelper.tryGetConjunction(filteredPreds);
      }
      
      /// <summary>
      /// An empty list gives null, and one member is returned unwrapped, so a single-member
      /// conjunction is never created.
      /// </summary>
      private static Predicate tryGetConjunction(PredicateList ret) {
         Predicate res;
         if (ret.size() == 0) {
            res = null;
         }
         else if (ret.size() == 1) {
            res = ret.get(0);
         }
         else {
            res = Predicate.createConjunction(ret);
         }
         return res;
      }
      
      public static java.lang.Integer tryGetLimit(QuerySpec querySpec) {
         return querySpec.tryGetLimit();
      }
      
      /// <summary>
      /// Wraps whereCond as an expression predicate and appends it after any existing filter. The
      /// two are not flattened, so a filter that is already a conjunction ends up nested inside the
      /// new one.
      /// </summary>
      public static Predicate getWhereFilter(Predicate filterOrNull, SqlExpr whereCond) {
         Predicate filter = Predicate.createExpr(whereCond);
         Predicate ret;
         if (filterOrNull == null) {
            ret = filter;
         }
         else {
            PredicateList conj = PredicateList.EMPTY.add(filterOrNull).add(filter);
            ret = Predicate.createConjunction(conj);
         }
         return ret;
      }
   }
}
