/*
 * Rebuilds a parsed SQL query tree node by node while tracking which table aliases are in scope.
 * Every parameter and every alias-qualified column reference is handed to a StatementVisitor, and
 * the expression it returns replaces that node. Each setter result is assigned back, so the walk
 * returns the rebuilt tree. Scopes live in a StmtEnv managed through StmtEnvUtil: each query
 * expression pushes a fresh innermost scope, FROM items add their aliases to it in order, and
 * WHERE and the select list are then walked with all those aliases visible. Subqueries start
 * another walker on the same visitor, so a stateful visitor gathers results across every nesting
 * level.
 */
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using ocean.common;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors {

	public class StatementWalker {

		/// <summary>
		/// The only instance state; scope information travels in the env arguments, which is why
		/// nested queries can simply build another walker around the same visitor.
		/// </summary>
		private readonly StatementVisitor visitor;
		private StatementWalker(StatementVisitor visitor) { this.visitor = visitor; }
		
		// public static methods ---------------------------------------------------------
		
		public static QuerySpec walk(QuerySpec querySpec, StatementVisitor visitor) {			
			StatementWalker walker = new StatementWalker(visitor);
			// Entry for a bare query specification: walk1 pushes the one scope that
			// walk(QueryExpr) would otherwise push, starting from an empty stack.
			return walker.walk1(querySpec, StmtEnvUtil.createEmpty());
		}
		
		/// <summary>
		/// Walks the statement's query expression from an empty scope stack and stores the rebuilt
		/// expression back through setQueryExpr.
		/// </summary>
		public static SelectStmt walk(SelectStmt stmt, StatementVisitor visitor) {
			QueryExpr expr = stmt.getQueryExpr();
			return stmt.setQueryExpr(new StatementWalker(visitor).walk(expr, StmtEnvUtil.createEmpty()));
		}

		/// <summary>
		/// Same as the overload above but starts from a caller-supplied env, so the walked query
		/// sees the caller's aliases in outer scopes.
		/// </summary>
		public static SelectStmt walk(SelectStmt stmt, StatementVisitor visitor, StmtEnv env) {
			QueryExpr expr = stmt.getQueryExpr();
			return stmt.setQueryExpr(new StatementWalker(visitor).walk(expr, env));
		}

		/// <summary>
		/// Walks a lone expression without pushing a scope, so the visitor's alias lookups see
		/// exactly the env given.
		/// </summary>
		public static SqlExpr walk(SqlExpr expr, StatementVisitor visitor, StmtEnv env) {
			StatementWalker walker = new StatementWalker(visitor);
			SqlExpr result = walker.walk(expr, env);
			return result;
		}

		/// <summary>
		/// Like the SqlExpr overload, pushes no scope of its own.
		/// </summary>
		public static Predicate walk(Predicate predicate, StatementVisitor visitor, StmtEnv env) {
			StatementWalker walker = new StatementWalker(visitor);
			return walker.walk(predicate, env);
		}

		// non-public methods ------------------------------------------------------------
				
		private QuerySpec walk1(QuerySpec querySpec, StmtEnv env) {
			// This push gives a QuerySpec entered directly its own innermost scope for its FROM
			// aliases, matching what walk(QueryExpr) does for full query expressions.
			env = StmtEnvUtil.push(env);
			return walk(querySpec, env);
		}
		
		
		private QueryExpr walk(QueryExpr queryExpr, StmtEnv env) {
			// Every query expression, including each union member and each subquery, opens a new
			// scope at index 0; aliases of enclosing queries stay visible further down the stack.
			env = StmtEnvUtil.push(env);
			QueryExpr x;
			
			if (queryExpr.isSelect()) {
				x = QueryExpr.createSelect(walk(queryExpr.asSelect(), env));
			}
			else if (queryExpr.isUnion()) {
				x = walk(queryExpr.asUnion(), env);
			}			
			else {
				throw Err.errM(queryExpr);
			}
			
			return x;
		}

		private QueryExpr walk(UnionSpec union, StmtEnv env) {
			UnionQueries queries = union.getQueries();
			UnionQueries qs2 = UnionQueries.EMPTY;
			
			// Each member is walked from the same env, so each gets its own scope and aliases from
			// one branch do not carry into the next; results are appended to a fresh list in the
			// original order.
			for (int i = 0; i < queries.size(); i++) {
				QueryExpr q = queries.get(i);
				qs2 = qs2.add(walk(q, env));
			} 
					
			return QueryExpr.createUnion(union.setQueries(qs2));
		}

		private QuerySpec walk(QuerySpec spec, StmtEnv env) {
			FromClause fromClause = spec.tryGetFrom();
			
			if (fromClause != null) {
				// FROM is walked first because it fills the current scope; the env it returns, not
				// the incoming one, is then used for WHERE and the select list so their column
				// references find those aliases.
				FromClauseWithEnv fe = walk(fromClause, env);
				spec = spec.setFrom(fe.getFromClause());
				env = fe.getEnv();
			}
			
			Predicate whereClause = spec.tryGetWhere();
			
			if (whereClause != null) {
				spec = spec.setWhere(walk(whereClause, env));
			}
						
			// Walked last, after FROM has filled the scope; without a FROM clause the pushed scope
			// is simply empty here.
			spec = spec.setSelectList(walk(spec.getSelectList(), env));
			
			return spec;
		}

		private FromClauseWithEnv walk(FromClause from, StmtEnv env) {
			int n = from.size();
			
			// The env is threaded left to right: for FROM a, b the scope holds {a} while b is
			// walked and {a, b} afterward, so a subquery or condition inside b already sees a.
			for (int i = 0; i < n; i++) {
				TableSourceWithEnv te = walk(from.get(i), env);
				from = from.put(i, te.getTableSource());
				env = te.getEnv();
			}
			
			return FromClauseWithEnv.create(from, env);
		}

		private TableSourceWithEnv walk(TableSource source, StmtEnv env) {
			if (source.isTable()) {
				TableAliasExpr tableExpr = source.asTable();
				TableName tableName = tryGetName(tableExpr);
				
				if (tableName != null) {
					// The alias is registered before the table expression itself is walked, so a
					// where-table condition that names its own alias finds it in scope; a null
					// name adds nothing.
					env = StmtEnvUtil.set(env, getBareName(tableName));
				}
						
				TableSourceWithEnv x = TableSourceWithEnv.create(
					TableSource.createTable(
							tableExpr.setTable(walk(source.asTable().getTable(), env))), env);
							
				return x;
			}
			
			if (source.isJoinedTable()) {
				JoinedTable joinedTable = source.asJoinedTable();
				TableSourceWithEnv e = walk(joinedTable.getLeft(), env);
				joinedTable = joinedTable.setLeft(e.getTableSource());
				// The right side starts from the env the left side produced, and the ON condition
				// is walked with both sides' aliases present; for a JOIN b ON a.x = b.y both a and
				// b are in scope when the condition's columns reach the visitor.
				e = walk(joinedTable.getRight(), e.getEnv());
				joinedTable = joinedTable.setRight(e.getTableSource());
				joinedTable = joinedTable.setSearchCondition(walk(joinedTable.getSearchCondition(), e.getEnv()));
				TableSourceWithEnv x = TableSourceWithEnv.create(
						TableSource.createJoinedTable(joinedTable), e.getEnv());
				return x;
			}
			
			// Threads the env left then right like a join, but has no search condition to walk.
			if (source.isCrossJoin()) {
				CrossJoinedTable cross = source.asCrossJoin();
				TableSourceWithEnv e1 = walk(cross.getLeft(), env);
				cross = cross.setLeft(e1.getTableSource());
				e1 = walk(cross.getRight(), e1.getEnv());
				cross = cross.setRight(e1.getTableSource());
				TableSourceWithEnv x = TableSourceWithEnv.create(
						TableSource.createCrossJoin(cross), e1.getEnv());
				return x;
			}
	
			throw Err.errM(source);
		}
		
		/// <summary>
		/// Gives the string placed in scope: a plain name as is, or a user query's query text; any
		/// other name kind throws.
		/// </summary>
		private string getBareName(TableName name) {
			string x;
			
			if (name.isName()) {
				x = name.asName();
			}
			else if (name.isUserQuery()) {
				x = name.asUserQuery().getQuery();
			}
			else {
				throw Err.errM(name);
			}
			
			return x;
		}
			
		/// <summary>
		/// An explicit alias wins; otherwise the table name itself, or the where-table's underlying
		/// name, is used. Unaliased derived tables and user functions return null, so no alias is
		/// recorded for them.
		/// </summary>
		private TableName tryGetName(TableAliasExpr table) {
			string alias = table.tryGetAlias();
			TableName x;
			
			if (alias != null) {
				x = TableName.createName(alias); 
			}
			else {			
				TableExpr tableExpr = table.getTable();
				if (tableExpr.isTableName()) {
					x = tableExpr.asTableName();
				}
				else if (tableExpr.isWhereTable()) {
					x = tableExpr.asWhereTable().getTableName();
				}
				else if (tableExpr.isDerivedTable() || tableExpr.isUserFunction()) {
					x = null;
				}	
				else {
					throw Err.errM(tableExpr);
				}
			}
			
			return x;
		}
		
		private TableExpr walk(TableExpr table, StmtEnv env) {
			TableExpr x;
			
			// Plain table names hold no expressions and pass through unchanged; the other kinds
			// have their condition, subquery or arguments walked with the current env.
			if (table.isTableName()) {
				x = table;
			}
			else if (table.isWhereTable()) {
				WhereTable whereTab = table.asWhereTable();
				x = TableExpr.createWhereTable(whereTab.setCondition(
							walk(whereTab.getCondition(), env)));
			}
			else if (table.isDerivedTable()) {
				x = TableExpr.createDerivedTable(walk(table.asDerivedTable(), env));				
			}
			else if (table.isUserFunction()) {
				UserFunction userFunc = table.asUserFunction();
				x = TableExpr.createUserFunction(userFunc.setArgs(walk(userFunc.getArgs(), env)));
			}
			else {
				throw Err.errM(table);
			}
			
			return x;
		}

		
		/// <summary>
		/// Each argument is walked and written back at its own index, so argument count and order
		/// stay the same.
		/// </summary>
		private TypedSqlFuncArgs walk(TypedSqlFuncArgs args, StmtEnv env) {
			int n = args.size();

			for (int i = 0; i < n; i++) {
				args = args.put(i, walk(args.get(i), env));				
			}
			
			return args;
		}

		private TypedSqlFuncArg walk(TypedSqlFuncArg expr, StmtEnv env) {			
			return expr.setExpr(walk(expr.getExpr(), env));
		}
		
		private SelectStmt walk(SelectStmt stmt, StmtEnv env) {
			QueryExpr expr = stmt.getQueryExpr();
			// A fresh walker on the same visitor; walk(QueryExpr) then pushes a new scope above
			// env, so the nested query still sees outer aliases.
			return stmt.setQueryExpr(new StatementWalker(visitor).walk(expr, env));
		}
		
		private SelectList walk(SelectList selectList, StmtEnv env) {
			// Items are replaced one at a time at their index; only each item's body is rewritten.
			for (int i = 0; i < selectList.size(); i++) {
				SelectItem item = selectList.get(i);
				selectList = selectList.put(i, item.setItem(walk(item.getItem(), env)));
			}
			
			return selectList;
		}
		
		private SelectItemBody walk(SelectItemBody item, StmtEnv env) {
			SelectItemBody x;
			
			if (item.isColumn()) {
				x = SelectItemBody.createColumn(walk(item.asColumn(), env));
			}
			else if (item.isColAlias()) {
				ColumnAliasItem columnAlias = item.asColAlias();
				x = SelectItemBody.createColAlias(
						columnAlias.setExpr(walk(columnAlias.getExpr(), env)));
			}
			else {
				throw Err.errM(item);
			}
			
			return x;
		}
		
		private ColumnItem walk(ColumnItem item, StmtEnv env) {
			ColumnItem x;
			
			if (item.isExpr()) {
				x = ColumnItem.createExpr(walk(item.asExpr(), env));
			}
			else if (item.isCountRows()) {
				x = item;
			}
			else if (item.isAggrExpr()) {
				SqlAggrExpr aggrExpr = item.asAggrExpr();
				x = ColumnItem.createAggrExpr(
						aggrExpr.setExpr(walk(item.asAggrExpr().getExpr(), env)));
			}
			else {
				throw Err.errM(item);
			}
			
			return x;				
		}

		/// <summary>
		/// Core dispatch for scalar expressions: constants and keywords are leaves kept as they
		/// are, composite kinds rebuild themselves around walked children, and only parameters and
		/// columns reach the visitor.
		/// </summary>
		private SqlExpr walk(SqlExpr expr, StmtEnv env) {
			SqlExpr x;
			
			if (expr.isConstant() || expr.isKeyword()) {
				x = expr;
			}
			
			else if (expr.isParam()) {
				// Whatever the visitor returns goes into the tree as-is, so a visitor may
				// substitute a different expression.
				x = visitor.visitParam(expr.asParam(), env);
			}
			
			else if (expr.isColumn()) {
				ColumnExpr column = expr.asColumn();
				string table = column.tryGetTableAlias();
				// Only columns qualified with a table alias reach the visitor; an unqualified
				// column is kept and never reported, since there is no alias to look up in env.
				if (table != null) {
					x = visitor.visit(table, column.getName(), column.getType(), env);
				} else {
					x = expr;
				}
			}
			
			else if (expr.isScalarFunc()) {
				ScalarFunction func = expr.asScalarFunc();
				x = SqlExpr.createScalarFunc(
						func.setArgs(walk(expr.asScalarFunc().getArgs(), env)));
			}
			
			else if (expr.isCast()) {
				CastExpr cast = expr.asCast();
				x = SqlExpr.createCast(
						cast.setExpr(walk(expr.asCast().getExpr(), env)));
			}
			
			else if (expr.isConvert()) {
				ConvertExpr conv = expr.asConvert();
				x = SqlExpr.createConvert(
						conv.setExpr(walk(expr.asConvert().getExpr(), env)));
			}
			
			else if (expr.isScalarSubquery()) {
				// Goes through the ScalarQuery overload, which starts a nested walker and so a new
				// scope.
				x = SqlExpr.createScalarSubquery(
						walk(expr.asScalarSubquery(), env));
			}
			
			else if (expr.isUnaryExpr()) {
				SqlUnaryOpExpr op = expr.asUnaryExpr();
				x = SqlExpr.createUnaryExpr(
						op.setExpr(walk(expr.asUnaryExpr().getExpr(), env)));
			}
			
			else if (expr.isBinaryExpr()) {
				SqlBinaryOpExpr op = expr.asBinaryExpr();
				// Operands are walked left then right, which is the order the visitor receives
				// their columns.
				op = op.setExpr1(walk(expr.asBinaryExpr().getExpr1(), env));
				op = op.setExpr2(walk(expr.asBinaryExpr().getExpr2(), env));
				x = SqlExpr.createBinaryExpr(op);
			}
			
			else if (expr.isPredicate()) {
				x = SqlExpr.createPredicate(
						walk(expr.asPredicate(), env));
			}
			
			else if (expr.isCaseSimple()) {
				x = SqlExpr.createCaseSimple(
						walk(expr.asCaseSimple(), env));
			}
			
			else if (expr.isCaseSearched()) {
				x = SqlExpr.createCaseSearched(
						walk(expr.asCaseSearched(), env));
			}
			
			else if (expr.isExprWithKeyword()) {
				x = SqlExpr.createExprWithKeyword(walk(expr.asExprWithKeyword(), env));
			}
			
			else if (expr.isClientSideSqlExpr()) {
				x = SqlExpr.createClientSideSqlExpr(walk(expr.asClientSideSqlExpr(), env));
			}
			
			else {
				throw Err.errM(expr);
			}
			
			return x;
		}		

		private ExprWithKeyword walk(ExprWithKeyword exprWithKey, StmtEnv env) {
			ExprWithKeyword x = 
				ExprWithKeyword.create(walk(exprWithKey.getExpr(), env), exprWithKey.getKeyword());
	
			return x;
		}
		
		private ClientSideSqlExpr walk(ClientSideSqlExpr expr, StmtEnv env) {
			ClientSideSqlExpr x;
			
			if (expr.isSqlExpr()) {
				x = ClientSideSqlExpr.createSqlExpr(walk(expr.asSqlExpr(), env));
			}
			else if (expr.isEmpty()) {
				x = expr;
			}
			else if (expr.isUnary()) {
				ClientSideUnaryValueExpr unary = expr.asUnary();
				unary = unary.setExpr(walk(unary.getExpr(), env));		
				x = ClientSideSqlExpr.createUnary(unary);
			}
			else if (expr.isBinaryExpr()) {
				ClientSideBinaryValueExpr bin = expr.asBinaryExpr();
				bin = bin.setE1(walk(bin.getE1(), env));
				bin = bin.setE2(walk(bin.getE2(), env));				
				x = ClientSideSqlExpr.createBinaryExpr(bin);
			}
			else if (expr.isMultiExpr()) {
				ClientSideMultiValueExpr multi = expr.asMultiExpr();
				SqlExprs es2 = SqlExprs.EMPTY;
				
				SqlExprs es = multi.getExprs();
				for (int i = 0, n = es.size(); i < n; i++) {
					es2 = es2.add(walk(es.get(i), env));
				}
				
				x = ClientSideSqlExpr.createMultiExpr(multi.setExprs(es2));
			}			
			else {
				throw Err.errM(expr);
			} 
			
			return x;
		}
		
		/// <summary>
		/// Within each rule the result is walked before the when condition, the reverse of the
		/// simple CASE below; a visitor sensitive to call order sees different orders for the two
		/// forms. The else branch is walked only when present.
		/// </summary>
		private CaseSearchedExpr walk(CaseSearchedExpr expr, StmtEnv env) {
			CaseSearchedRules rules = expr.getRules();
			
			for (int i = 0, size = rules.size(); i < size; i++) {
				CaseSearchedRule rule = rules.get(i);
				rule = rule.setResult(walk(rule.getResult(), env));
				rule = rule.setWhen(walk(rule.getWhen(), env));
				rules = rules.put(i, rule);
			}

			expr = expr.setRules(rules);
			
			SqlExpr elseResult = expr.tryGetElseResult();
			
			if (elseResult != null) {
				expr = expr.setElseResult(walk(elseResult, env));
			}
			
			return expr;
		}

		private CaseSimpleExpr walk(CaseSimpleExpr expr, StmtEnv env) {
			// The input expression is walked before any rule, then each rule's when and result,
			// then the optional else.
			expr = expr.setInput(walk(expr.getInput(), env));
			CaseSimpleRules rules = expr.getRules();
			
			for (int i = 0, size = rules.size(); i < size; i++) {
				CaseSimpleRule rule = rules.get(i);
				rule = rule.setWhen(walk(rule.getWhen(), env));
				rule = rule.setResult(walk(rule.getResult(), env));
				rules = rules.put(i, rule);
			}

			expr = expr.setRules(rules);

			SqlExpr elseResult = expr.tryGetElseResult();
			
			if (elseResult != null) {
				expr = expr.setElseResult(walk(elseResult, env));
			}
			
			return expr;
		}

		private ScalarQuery walk(ScalarQuery query, StmtEnv env) {
			// Same nested-walker pattern: a new scope is pushed above env for the subquery.
			return query.setQueryExpr(new StatementWalker(visitor).walk(query.getQueryExpr(), env));
		}
		
		/// <summary>
		/// Rewrites each expression at its index, keeping list length and order.
		/// </summary>
		private SqlExprs walk(SqlExprs exprs, StmtEnv env) {
			int n = exprs.size();

			for (int i = 0; i < n; i++) {
				exprs = exprs.put(i, walk(exprs.get(i), env));				
			}
			
			SqlExprs x = exprs;
			return x;
		}

		/// <summary>
		/// Mirrors the SqlExpr dispatch: compound predicates recurse into their parts, comparisons,
		/// null checks and IN walk their operand expressions, and unknown kinds throw.
		/// </summary>
		private Predicate walk(Predicate pred, StmtEnv env) {
			Predicate x;
			
			if (pred.isExpr()) {
				x = Predicate.createExpr(walk(pred.asExpr(), env));
			}
			else if (pred.isNegation()) {
				x = Predicate.createNegation(walk(pred.asNegation(), env));
			}
			else if (pred.isConjunction()) {
				x = Predicate.createConjunction(walk(pred.asConjunction(), env));
			}
			else if (pred.isAlternative()) {
				x = Predicate.createAlternative(walk(pred.asAlternative(), env));
			}
			else if (pred.isComparision()) {
				CmpPredicate comparision = pred.asComparision();
				comparision = comparision.setExpr1(walk(comparision.getExpr1(), env));
				comparision = comparision.setExpr2(walk(comparision.getExpr2(), env));
				x = Predicate.createComparision(comparision);
			}
			else if (pred.isCheckNull()) {
				CheckNullPredicate cn = pred.asCheckNull();
				x = Predicate.createCheckNull(cn.setExpr(walk(cn.getExpr(), env)));
			}
			else if (pred.isBelongsTo()) {
				InPredicate @in = pred.asBelongsTo();
				@in = @in.setExpr(walk(@in.getExpr(), env));
				// The target set is walked by whichever overload matches its type, using the same
				// env as the tested expression.
				@in = @in.setTargetSet(walk(@in.getTargetSet(), env));
				x = Predicate.createBelongsTo(@in);
			}
			else if (pred.isExists()) {
				x = Predicate.createExists(walk(pred.asExists(), env));
			}			
			else {
				throw Err.errM(pred);
			} 
			
			return x;
		}

		private RestrictedSelectStmt walk(RestrictedSelectStmt query, StmtEnv env) {
			// Nested query again: fresh walker, new scope pushed by walk(QueryExpr).
			return query.setQueryExpr(new StatementWalker(visitor).walk(query.getQueryExpr(), env));
		}
		
		private PredicateList walk(PredicateList list, StmtEnv env) {
			int n = list.size();

			for (int i = 0; i < n; i++) {
				// Each predicate is walked and written back at its own index.
				list = list.put(i, walk(list.get(i), env));			
			}
			
			return list;
		}
	}
}
