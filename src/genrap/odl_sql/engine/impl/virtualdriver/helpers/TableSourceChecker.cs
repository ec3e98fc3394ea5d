/*
 * Classifies FROM sources for the virtual driver. isUncorelated reports whether a source depends
 * only on constants: named tables and derived tables always count, while where-tables and user
 * functions count only when ConstStmtCheckerVisitor finds their condition or every argument
 * constant. isCompound reports whether a source is more than a plain table: derived tables and
 * user functions are, where-tables are not, and named tables are only when they are a user query
 * that has a WHERE. Unknown kinds throw Err.errM.
 */
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {
   using com.ms.vjsharp.lang;
   using ocean.common;
   using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;
   using genrap.odl_sql.engine.impl.virtualdriver.types;
   using genrap.odl_sql.engine.impl.virtualdriver.visitors;
   using genrap.odl_sql.sql.types;
   
   public class TableSourceChecker {
      public static bool isUncorelated(TableExpr table) {
         bool ret;
         if (table.isTableName() || table.isDerivedTable()) {
            ret = true;
         }
         else if (table.isWhereTable()) {
            ret = TableSourceChecker.isUncorelated(table.asWhereTable());
         }
         else if (table.isUserFunction()) {
            ret = TableSourceChecker.isUncorelated(table.asUserFunction());
         }
         else {
            throw Err.errM(table);
         }
         return ret;
      }
      
      /// <summary>
      /// Returns false at the first argument that is not constant, so a function with no arguments
      /// counts as uncorrelated.
      /// </summary>
      private static bool isUncorelated(UserFunction function) {
         TypedSqlFuncArgs args = function.getArgs();
         int size = args.size();
         for (int i = 0; i < size; ++i) {
            if (!TableSourceChecker.isConst(args.get(i).getExpr())) {
               return false;
            }
         }
         return true;
      }
      
      private static bool isUncorelated(WhereTable table) {
         return TableSourceChecker.isConst(table.getCondition());
      }
      
      /// <summary>
      /// Walks the expression with an empty environment, so any reference the visitor does not
      /// treat as constant makes the result false.
      /// </summary>
      private static bool isConst(SqlExpr expr) {
         ConstStmtCheckerVisitor vis = new ConstStmtCheckerVisitor();
         StatementWalker.walk(expr, vis, StmtEnv.EMPTY);
         return vis.getRes();
      }
      
      public static bool isCompound(TableExpr table) {
         bool ret;
         if (table.isTableName()) {
            ret = TableSourceChecker.isCompound(table.asTableName());
         }
         else if (table.isWhereTable()) {
            ret = false;
         }
         else if (table.isDerivedTable() || table.isUserFunction()) {
            ret = true;
         }
         else {
            throw Err.errM(table);
         }
         return ret;
      }
      
      /// <summary>
      /// A plain name is never compound, and a user query is compound only if UserQueryProcessor
      /// finds a WHERE in it.
      /// </summary>
      private static bool isCompound(TableName name) {
         bool ret;
         if (name.isName()) {
            ret = false;
         }
         else if (name.isUserQuery()) {
            ret = UserQueryProcessor.hasWhere(name.asUserQuery().getQuery());
         }
         else {
            throw Err.errM(name);
         }
         return ret;
      }
   }
}
