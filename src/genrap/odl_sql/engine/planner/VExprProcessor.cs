/*
 * Translates an ODL value-expression tree into planner CExpr nodes. Attributes and value
 * references are resolved against an Env, and the columns and joins they need are recorded on the
 * cores held in a shared CoreStack. importExpr creates one processor per expression, walks the
 * tree through the simpleUseExpr dispatch and unifies each result, then turns the first SQL error
 * seen during the walk into an error result. Aggregations, exists and count become either nested
 * subquery cores (via nestCore) or flat aggregation extensions on the enclosing core, chosen by
 * AggregationMode. Flat paths pop and push cores on the shared stack and must leave the parent
 * core back on top before returning.
 */
namespace genrap.odl_sql.engine.planner
{
	using ODLSqlErr = genrap.odl_sql.common.ODLSqlErr;
	using AggregationMode = genrap.odl_sql.engine.planner.types.AggregationMode;
	using BinaryExprKind = genrap.odl.intf.types.expr.BinaryExprKind;
	using BinaryValueExpr = genrap.odl.intf.types.expr.BinaryValueExpr;
	using CmpExprKind = genrap.odl.intf.types.expr.CmpExprKind;
	using EmptyValueExpr = genrap.odl.intf.types.expr.EmptyValueExpr;
	using EntityRef = genrap.odl.intf.types.expr.EntityRef;
	using ForExpr = genrap.odl.intf.types.expr.ForExpr;
	using ForExprVal = genrap.odl.intf.types.expr.ForExprVal;
	using LinkExpr = genrap.odl.intf.types.expr.LinkExpr;
	using LocalEnvRef = genrap.odl.intf.types.expr.LocalEnvRef;
	using MultiExprKind = genrap.odl.intf.types.expr.MultiExprKind;
	using MultiValueExpr = genrap.odl.intf.types.expr.MultiValueExpr;
	using UnaryValueExpr = genrap.odl.intf.types.expr.UnaryValueExpr;
	using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
	using ValueExprs = genrap.odl.intf.types.expr.ValueExprs;
	using DataErrorInfo = genrap.odl.intf.types.datatypes.DataErrorInfo;
	using DataType = genrap.odl.intf.types.datatypes.DataType;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	using TypedSqlValue = genrap.odl.intf.types.datatypes.TypedSqlValue;
	using TypedSqlValues = genrap.odl.intf.types.datatypes.TypedSqlValues;
	using AttrValueExpr = genrap.odl.intf.types.expr.AttrValueExpr;
	using AggregationWithRefExpr = genrap.odl.intf.types.expr.AggregationWithRefExpr;
	using EnvStack = genrap.odl.intf.types.query.EnvStack;
	using AggregationExpr = genrap.odl.intf.types.query.AggregationExpr;
	using IdentExpr = genrap.odl.intf.types.query.IdentExpr;
	using EntityRefOption = genrap.odl.intf.types.query.EntityRefOption;
	using EnvStackItem = genrap.odl.intf.types.query.EnvStackItem;
	using CExprError = genrap.odl_sql.engine.planner.types.CExprError;
	using CoreEnv = genrap.odl_sql.engine.planner.common.CoreEnv;
	using CoreNestChecker = genrap.odl_sql.engine.planner.common.CoreNestChecker;
	using CoreObj = genrap.odl_sql.engine.planner.common.CoreObj;
	using CoreStack = genrap.odl_sql.engine.planner.common.CoreStack;
	using CoreTblRef = genrap.odl_sql.engine.planner.types.CoreTblRef;
	using CoreValRef = genrap.odl_sql.engine.planner.types.CoreValRef;
	using CExpr = genrap.odl_sql.engine.planner.types.CExpr;
	using CExprUnifier = genrap.odl_sql.engine.planner.common.CExprUnifier;
	using Env = genrap.odl_sql.engine.planner.common.Env;
	using ErrHelper = genrap.odl_sql.engine.planner.common.ErrHelper;
	using ExprTypes = genrap.odl_sql.engine.planner.common.ExprTypes;
	using IdentCExpr = genrap.odl_sql.engine.planner.types.IdentCExpr;
	using ODDL = genrap.odl_sql.engine.planner.common.ODDL;
	using ErrorLocation = genrap.odl.intf.types.fixer.ErrorLocation;
	using SqlSpecialResults = genrap.odl_sql.engine.sqlplan.SqlSpecialResults;
	using SqlSpecialResult = genrap.odl_sql.engine.sqlplan.SqlSpecialResult;
	using CExprOpt = genrap.odl_sql.engine.planner.types.CExprOpt;
	using CExprs = genrap.odl_sql.engine.planner.types.CExprs;
	using CExprOp = genrap.odl_sql.engine.planner.types.CExprOp;
	using EmptyExpr = genrap.odl_sql.engine.planner.types.EmptyExpr;
	using CoreAggrExt = genrap.odl_sql.engine.planner.types.CoreAggrExt;
	using MixedSettings = genrap.odl_sql.engine.planner.types.MixedSettings;
	using Err = ocean.common.Err;
	using Core = genrap.odl_sql.engine.planner.types.Core;
	using FlatAggrExpr = genrap.odl_sql.engine.planner.types.FlatAggrExpr;

	public class VExprProcessor
	{
	  /// <summary>
	  /// Integer constant 0; useFlatExists uses it to build the comparison "count &gt; 0".
	  /// </summary>
	  private static readonly ValueExpr VE_ZERO = ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("0", genrap.odl.intf.types.datatypes.DataType.createInteger()));
	  /// <summary>
	  /// Iterator over group level 0 with a constant true filter; useFlatAggr compares iterators to
	  /// it with eq to choose the simple-detail path, and doUseSimpleDatailAggr extends cores with
	  /// it.
	  /// </summary>
	  private static readonly ForExpr SIMPLE_DETAILS = ForExpr.mkIterGroup(0, genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean())));

	  private readonly ODDL oddl;
	  private readonly VParamArgs args;
	  private readonly SqlSpecialResults sqlSpecials;
	  private readonly AggregationMode aggrMode;

	  /// <summary>
	  /// Keeps the first SQL error met during one walk; nestCore, extendCore and getSqlValue set it
	  /// only while it is still null, so later errors never replace it.
	  /// </summary>
	  private DataErrorInfo sqlErrOrNull;

	  /// <summary>
	  /// Reached only through the static importExpr, which makes a fresh instance per expression,
	  /// so error state never carries over between expressions.
	  /// </summary>
	  private VExprProcessor(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl)
	  {
		this.args = args;
		this.sqlSpecials = sqlSpecials;
		this.aggrMode = aggrMode;
		this.oddl = oddl;
		sqlErrOrNull = null;
	  }

	  private CoreEnv nestCore(CoreStack cs, Env env, ForExpr iter)
	  {
		// Delegates to a new CoreProcessing that has the same settings, then keeps any environment
		// error the nested core reports.
		CoreEnv result = (new CoreProcessing(args, sqlSpecials, aggrMode, oddl)).nestCore(cs, env, iter);
		// An error recorded earlier wins; the nested environment's error is adopted only when none
		// is set yet.
		this.sqlErrOrNull = this.sqlErrOrNull != null ? this.sqlErrOrNull : result.env.tryGetEnvErr();
		return result;
	  }

	  private Env extendCore(CoreStack cs, CoreObj core, Env env, ForExpr iter)
	  {
		Env result = (new CoreProcessing(args, sqlSpecials, aggrMode, oddl)).extendCore(cs, core, env, iter);
		this.sqlErrOrNull = this.sqlErrOrNull != null ? this.sqlErrOrNull : result.tryGetEnvErr();
		return result;
	  }

	  /// <summary>
	  /// The walk does not stop on SQL errors, so even on failure the translated expression is
	  /// returned together with the error.
	  /// </summary>
	  public static CExprOpt importExpr(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl, CoreStack cs, Env env, ValueExpr vexpr)
	  {
		VExprProcessor processor = new VExprProcessor(args, sqlSpecials, aggrMode, oddl);
		CExpr expr = processor.useExpr(vexpr, env, cs);
		DataErrorInfo errOrNull = processor.sqlErrOrNull;
		if (errOrNull == null)
		{
		  return CExprOpt.createExpr(expr);
		}
		else
		{
		  // Moves the recorded error to an expression location before it is wrapped with the
		  // partly translated expression.
		  errOrNull = ErrHelper.changeLocation(ErrorLocation.createExpression(), errOrNull);
		  return CExprOpt.createError(CExprError.create(errOrNull, expr));
		}
	  }

	  /// <summary>
	  /// Resolves an identity expression to a core index plus the name of the table reached by its
	  /// link path; joinSingularLink may add joins to the core, so the core is written back to the
	  /// stack.
	  /// </summary>
	  public static IdentCExpr importExpr(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, CoreStack cs, Env env, IdentExpr expr, ODDL oddl)
	  {
		CoreTblRef entityRef = env.translateEntity(expr.getEnvRef());
		CoreObj core = cs.getCore(entityRef.getCore());
		string linkedTableName = FilterEntHelper.joinSingularLink(args, sqlSpecials, aggrMode, entityRef.getTbl(), expr.getLinkPath(), cs, env, oddl, core);
		cs.setCore(entityRef.getCore(), core);
		return IdentCExpr.create(entityRef.getCore(), linkedTableName);
	  }

	  /// <summary>
	  /// Every recursive translation goes through here, so each subexpression is unified as well as
	  /// the root.
	  /// </summary>
	  private CExpr useExpr(ValueExpr vexpr, Env env, CoreStack cs)
	  {
		CExpr expr = this.simpleUseExpr(vexpr, env, cs);
		return CExprUnifier.unify(expr);
	  }

	  /// <exception cref="Error"/>
	  private CExpr simpleUseExpr(ValueExpr vexpr, Env env, CoreStack cs)
	  {
		// Parentheses and multi-expressions recurse through the useExpr overloads; the
		// multi-expression overload special-cases today() before the generic multi path.
		if (vexpr.isConstVal())
		{
		  return genrap.odl_sql.engine.planner.types.CExpr.createConst(ExprTypes.getTypedSqlValue(vexpr.asConstVal()));
		}
		else if (vexpr.isEmpty())
		{
		  return this.useEmpty(vexpr.asEmpty(), env, cs);
		}
		else if (vexpr.isParentheses())
		{
		  return this.useExpr(vexpr.asParentheses(), env, cs);
		}
		else if (vexpr.isValueParam())
		{
		  // A scalar parameter becomes a constant taken from the bound arguments; list parameters
		  // inside function arguments are expanded by useListExpr instead.
		  return genrap.odl_sql.engine.planner.types.CExpr.createConst(this.args.getArg(vexpr.asValueParam()));
		}
		else if (vexpr.isUnary())
		{
		  return this.useUnary(vexpr.asUnary(), env, cs);
		}
		else if (vexpr.isBinaryExpr())
		{
		  return this.useBinary(vexpr.asBinaryExpr(), env, cs);
		}
		else if (vexpr.isMultiExpr())
		{
		  return this.useExpr(vexpr.asMultiExpr(), env, cs);
		}
		else if (vexpr.isAttribute())
		{
		  return this.useAttr(vexpr.asAttribute(), env, cs);
		}
		else if (vexpr.isValueRef())
		{
		  return this.useValRef(vexpr.asValueRef(), env, cs);
		}
		else if (vexpr.isAggregationWithRef())
		{
		  return this.useAggr(vexpr.asAggregationWithRef(), env, cs);
		}
		else if (vexpr.isExistsWithRef())
		{
		  // Exists and count accept only an inline iterator; getForExpr throws ODLSqlErr for the
		  // reference form.
		  return this.useExists(this.getForExpr(vexpr.asExistsWithRef()), env, cs);
		}
		else if (vexpr.isCountWithRef())
		{
		  return this.useCount(this.getForExpr(vexpr.asCountWithRef()), env, cs);
		}
		else if (vexpr.isSpecialSql())
		{
		  // The special SQL text is looked up among precomputed results; a missing or failed
		  // result yields an empty string constant.
		  string s = this.getSqlValue(vexpr.asSpecialSql());
		  return genrap.odl_sql.engine.planner.types.CExpr.createConst(genrap.odl.intf.types.datatypes.TypedSqlValue.create(s, genrap.odl.intf.types.datatypes.SqlDataType.createString()));
		}
		else if (vexpr.isError() || vexpr.isExprRef())
		{
		  // Error nodes and expression references are not translated here and raise ODLSqlErr.
		  throw ODLSqlErr.err();
		}
		else
		{
		  throw Err.errM(vexpr);
		}
	  }

	  /// <summary>
	  /// Returns the precomputed text for a SQL string. A missing result, a connection error or a
	  /// cancel returns "" and records nothing. A SQL error returns "" and is recorded only if no
	  /// error is stored yet; data returns its text.
	  /// </summary>
	  private string getSqlValue(string sql)
	  {
		SqlSpecialResult special = this.sqlSpecials.tryGet(sql);
		if (special == null)
		{
		  return "";
		}
		if (special.isConnectionError() || special.isCancel())
		{
		  return "";
		}
		else if (special.isSqlError())
		{
		  if (this.sqlErrOrNull == null)
		  {
			this.sqlErrOrNull = special.asSqlError();
		  }
		  return "";
		}
		else if (special.isData())
		{
		  return special.asData();
		}
		else
		{
		  throw Err.errM(special);
		}
	  }

	  private CExpr useExpr(MultiValueExpr expr, Env env, CoreStack cs)
	  {
		if (expr.getKind().eq(MultiExprKind.createToday()))
		{
		  // If today() has no usable result (empty string), a fixed datetime constant is used so
		  // that planning can continue.
		  string today = this.getSqlValue("today()");
		  if (string.CompareOrdinal(today, "") == 0)
		  {
			today = "1900-01-01 00:00:00.000";
		  }
		  return genrap.odl_sql.engine.planner.types.CExpr.createConst(genrap.odl.intf.types.datatypes.TypedSqlValue.create(today, genrap.odl.intf.types.datatypes.SqlDataType.createDatetime()));
		}
		else
		{
		  return this.useMulti(expr, env, cs);
		}
	  }

	  /// <summary>
	  /// E and Pi become zero-argument operators typed as decimal; env and cs are not needed.
	  /// </summary>
	  private CExpr useEmpty(EmptyValueExpr expr, Env env, CoreStack cs)
	  {
		CExprs subExprs = CExprs.EMPTY;
		SqlDataType type = SqlDataType.createDecimal();
		CExprOp op;
		if (expr.isE())
		{
		  op = CExprOp.createEmpty(EmptyExpr.createE());
		}
		else if (expr.isPi())
		{
		  op = CExprOp.createEmpty(EmptyExpr.createPi());
		}
		else
		{
		  throw Err.errM(expr);
		}
		return CExpr.mkSimple(op, subExprs, type);
	  }

	  private CExpr useUnary(UnaryValueExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CExprs subExprs = CExprs.EMPTY;
		subExprs = subExprs.add(this_Renamed.useExpr(expr.getExpr(), env, cs));
		CExprOp op = CExprOp.createUnary(expr.getKind());
		// The result type comes from the operator and the child types, checked against the
		// function definitions.
		SqlDataType type = ExprTypes.evalSimpleExprType(op, subExprs, oddl.getFunctionDefs());
		return CExpr.mkSimple(op, subExprs, type);
	  }

	  private CExpr useBinary(BinaryValueExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CExprs subExprs = CExprs.EMPTY;
		// Operands are added in order E1 then E2, which keeps the operand order of the source.
		subExprs = subExprs.add(this_Renamed.useExpr(expr.getE1(), env, cs));
		subExprs = subExprs.add(this_Renamed.useExpr(expr.getE2(), env, cs));
		CExprOp op = CExprOp.createBinary(expr.getKind());
		SqlDataType type = ExprTypes.evalSimpleExprType(op, subExprs, oddl.getFunctionDefs());
		return CExpr.mkSimple(op, subExprs, type);
	  }

	  /// <summary>
	  /// Each argument may expand into several subexpressions, for example f(x, :p) with :p bound
	  /// to three values yields four arguments: x and the three constants.
	  /// </summary>
	  private CExpr useMulti(MultiValueExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CExprs subExprs = CExprs.EMPTY;
		ValueExprs subs = expr.getExprs();
		for (int i = 0; i < subs.size(); i++)
		{
		  CExprs subParts = this_Renamed.useListExpr(subs.get(i), env, cs);
		  subExprs = subExprs.concat(subParts);
		}
		CExprOp op = CExprOp.createMulti(expr.getKind());
		SqlDataType type = ExprTypes.evalSimpleExprType(op, subExprs, oddl.getFunctionDefs());
		return CExpr.mkSimple(op, subExprs, type);
	  }

	  private CExprs useListExpr(ValueExpr vexpr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		if (vexpr.isValueParam())
		{
		  CExprs res = CExprs.EMPTY;
		  string valueExpr = vexpr.asValueParam();
		  TypedSqlValues vals = args.getArgs(valueExpr);
		  for (int i = 0; i < vals.size(); i++)
		  {
			res = res.add(genrap.odl_sql.engine.planner.types.CExpr.createConst(vals.get(i)));
		  }
		  // An empty list parameter still contributes one typed null constant, so the operator
		  // keeps an argument of the parameter's type.
		  if (res.size() == 0)
		  {
			res = res.add(genrap.odl_sql.engine.planner.types.CExpr.createConst(TypedSqlValue.create((string)null, args.getArgType(valueExpr))));
		  }
		  return res;
		}
		else if (vexpr.isConstVal() || vexpr.isParentheses() || vexpr.isUnary() || vexpr.isBinaryExpr() || vexpr.isMultiExpr() || vexpr.isAttribute() || vexpr.isValueRef() || vexpr.isAggregationWithRef() || vexpr.isExistsWithRef() || vexpr.isCountWithRef() || vexpr.isSpecialSql() || vexpr.isError() || vexpr.isExprRef() || vexpr.isEmpty())
		{
		  return CExprs.EMPTY.add(this_Renamed.useExpr(vexpr, env, cs));
		}
		else
		{
		  throw Err.errM(vexpr);
		}
	  }

	  /// <summary>
	  /// Resolves the link target to find the attribute's SQL type, joins the link path onto the
	  /// owning core, marks the attribute as used on the joined table, and writes the core back so
	  /// the join and mark persist.
	  /// </summary>
	  private CExpr useAttr(AttrValueExpr expr, Env env, CoreStack cs)
	  {
		EntityRef entRef = this.tryGetEntRef(env.resolveTarget(LinkExpr.create(expr.getEnvRef(), expr.getLinkPath())));
		Err.errN(entRef);
		SqlDataType type = oddl.getAttrType(entRef, expr.getAttrRef());
		CoreTblRef entityRef = env.translateEntity(expr.getEnvRef());
		CoreObj core = cs.getCore(entityRef.getCore());
		string linkedTableName = FilterEntHelper.joinSingularLink(args, sqlSpecials, aggrMode, entityRef.getTbl(), expr.getLinkPath(), cs, env, oddl, core);
		core.markAttr(linkedTableName, expr.getAttrRef());
		cs.setCore(entityRef.getCore(), core);
		return CExpr.mkAttr(entityRef.getCore(), linkedTableName, expr.getAttrRef(), type);
	  }

	  /// <summary>
	  /// Maps an entity option to its reference, an unknown option to null, and throws for anything
	  /// else.
	  /// </summary>
	  private EntityRef tryGetEntRef(EntityRefOption entRefOption)
	  {
		EntityRef entRef;
		if (entRefOption.isEntity())
		{
		  entRef = entRefOption.asEntity();
		}
		else if (entRefOption.isUnknown())
		{
		  entRef = null;
		}
		else
		{
		  throw Err.errM(entRefOption);
		}
		return entRef;
	  }

	  /// <summary>
	  /// Same join-and-write-back steps as the IdentExpr import, but returns the core index and
	  /// joined table name as a CoreTblRef.
	  /// </summary>
	  public static CoreTblRef importLinkExpr(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, CoreStack cs, Env env, LinkExpr expr, ODDL oddl)
	  {
		CoreTblRef entityRef = env.translateEntity(expr.getEnvRef());
		CoreObj core = cs.getCore(entityRef.getCore());
		string linkedTableName = FilterEntHelper.joinSingularLink(args, sqlSpecials, aggrMode, entityRef.getTbl(), expr.getLinkPath(), cs, env, oddl, core);
		cs.setCore(entityRef.getCore(), core);
		return CoreTblRef.create(entityRef.getCore(), linkedTableName);
	  }

	  private CExpr useValRef(LocalEnvRef @ref, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		// The value's type must resolve in this environment; Err.ensure is called on the result.
		DataType type = env.tryResolveValType(@ref);
		Err.ensure(type != null);
		CoreValRef localRef = env.translateValRef(@ref);
		return this_Renamed.useValRef(cs, ExprTypes.getSqlDataType(type), localRef);
	  }

	  private CExpr useValRef(CoreStack cs, SqlDataType type, CoreValRef @ref)
	  {
		// Marks the value on its owning core so that the core exposes it, then references it by
		// core index and value name.
		CoreObj core = cs.getCore(@ref.getCore());
		core.markVal(@ref.getVal());
		return CExpr.mkValue(@ref.getCore(), @ref.getVal(), type);
	  }

	  private CExpr useAggr(AggregationWithRefExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		// Flat and nested modes are fixed choices. Mixed mode first does a trial nested
		// translation on a second stack, and only if that passes is the nested form built again on
		// the real stack.
		AggregationMode mode = aggrMode;
		if (mode.isFlat())
		{
		  return this_Renamed.useFlatAggr(expr, env, cs);
		}
		else if (mode.isNested())
		{
		  return this_Renamed.useNestedAggr(expr, env, cs);
		}
		else if (mode.isMixed())
		{
		  // The trial runs on a CoreStack that wraps cs.unwrap() with the alias generator's
		  // getCopy(), keeping the real stack's alias generator out of the trial.
		  CoreStack subStack = VExprProcessor.copyCoreStack(cs);
		  if (this_Renamed.canUseNested(expr, env, subStack, mode.asMixed()))
		  {
			return this_Renamed.useNestedAggr(expr, env, cs);
		  }
		  else
		  {
			return this_Renamed.useFlatAggr(expr, env, cs);
		  }
		}
		else
		{
		  throw Err.errM(mode);
		}
	  }

	  private CExpr useFlatAggr(AggregationWithRefExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		return this_Renamed.useFlatAggr(FlatAggrExpr.createAggr(AggregationExpr.create(this_Renamed.getForExpr(expr.getIter()), expr.getExpr(), expr.getAggrFunc())), env, cs);
	  }

	  /// <summary>
	  /// Inside a grouped environment nesting is never chosen; otherwise the nested aggregate is
	  /// built and accepted only if CoreNestChecker finds it clean under the mixed settings.
	  /// </summary>
	  private bool canUseNested(AggregationWithRefExpr expr, Env env, CoreStack cs, MixedSettings settings)
	  {
		VExprProcessor this_Renamed = this;
		if (this_Renamed.isGroupEnv(env))
		{
		  return false;
		}
		CExpr result = this_Renamed.useNestedAggr(expr, env, cs);
		if (CoreNestChecker.isClean(result, settings))
		{
		  return true;
		}
		return false;
	  }

	  /// <summary>
	  /// Same test as above for exists and count, but it checks the nested core itself instead of a
	  /// translated expression.
	  /// </summary>
	  private bool canUseNested(ForExpr iter, Env env, CoreStack cs, MixedSettings settings)
	  {
		VExprProcessor this_Renamed = this;
		if (this_Renamed.isGroupEnv(env))
		{
		  return false;
		}
		CoreEnv result = this_Renamed.nestCore(cs, env, iter);
		Core core = result.core.unwrap();
		if (CoreNestChecker.isCleanCore(core, settings))
		{
		  return true;
		}
		return false;
	  }

	  /// <summary>
	  /// True only when the query environment stack is non-empty and its item at index 0 carries a
	  /// group.
	  /// </summary>
	  private bool isGroupEnv(Env env)
	  {
		EnvStack stack = env.getEnv().getQenv().getStack();
		if (stack.size() == 0)
		{
		  return false;
		}
		EnvStackItem item = stack.get(0);
		if (item.tryGetGroup() != null)
		{
		  return true;
		}
		return false;
	  }

	  /// <summary>
	  /// Builds a CoreStack over the same unwrapped state and ODDL, with the alias generator
	  /// replaced by its getCopy() result.
	  /// </summary>
	  private static CoreStack copyCoreStack(CoreStack cs)
	  {
		return CoreStack.wrap(cs.unwrap(), cs.getODDL(), cs.getAliasGen().getCopy());
	  }

	  /// <summary>
	  /// The nested core is cleared for aggregation and pushed so that references inside the
	  /// aggregated expression resolve against it, then popped again. The core that is popped,
	  /// including any marks added while translating, becomes the aggregate's subquery.
	  /// </summary>
	  private CExpr useNestedAggr(AggregationWithRefExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CoreEnv iterate = this_Renamed.nestCore(cs, env, this_Renamed.getForExpr(expr.getIter()));
		iterate.core.clearForAggr();
		cs.push(iterate.core);
		CExpr subExpr = this_Renamed.useExpr(expr.getExpr(), iterate.env, cs);
		CoreObj core = cs.pop();
		// The aggregate's type is derived from the aggregation function and the translated inner
		// expression.
		SqlDataType type = ExprTypes.evalAggrType(expr.getAggrFunc(), subExpr);
		return CExpr.mkAggr(expr.getAggrFunc(), core.unwrap(), subExpr, type);
	  }

	  private CExpr useFlatAggr(FlatAggrExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		ForExpr iter = VExprProcessor.getForExpr(expr);
		// Iterators equal to SIMPLE_DETAILS aggregate directly over the detail rows and take a
		// separate path.
		if (iter.eq(VExprProcessor.SIMPLE_DETAILS))
		{
		  return this_Renamed.useSimpleDatailAggr(expr, env, cs);
		}
		// The parent core is popped here and must be pushed back on every successful branch below.
		CoreObj parent = cs.pop();
		// An existing extension for the same iterator and environment is reused, so repeated
		// aggregations over one iterator share one extension.
		CoreAggrExt ext = parent.tryFindAggrExt(iter, env.getEnv());
		CoreObj aggregated;
		Env newEnv;
		if (ext == null)
		{
		  // A new extension starts from a copy of the parent with its extensions cleared, so it
		  // does not inherit the parent's own extensions.
		  aggregated = parent.createCopy();
		  aggregated.clearAggrExts();
		  newEnv = this_Renamed.extendCore(cs, aggregated, env, iter);
		}
		else
		{
		  // When an extension is reused, its core and saved aggregation environment are used to
		  // rebuild the core object and Env.
		  aggregated = CoreObj.wrap(ext.getCore(), oddl, cs.getAliasGen());
		  newEnv = Env.create(oddl.getER(), ext.getAggrEnv());
		}
		cs.push(aggregated);
		if (expr.isAggr())
		{
		  AggregationExpr aggrs = expr.asAggr();
		  CExpr subExpr = this_Renamed.useExpr(aggrs.getExpr(), newEnv, cs);
		  // popInto takes back the aggregated core with any joins or marks added while the inner
		  // expression was translated.
		  cs.popInto(aggregated);
		  aggregated.clearForAggr();
		  SqlDataType type = ExprTypes.evalAggrType(aggrs.getAggrFunc(), subExpr);
		  string sqlExpr = parent.addAggrExt(aggregated.unwrap(), subExpr, aggrs.getAggrFunc(), newEnv.getEnv(), iter, env.getEnv());
		  cs.push(parent);
		  // The result is a value reference with core index 0, named by the SQL expression that
		  // addAggrExt returned for the parent.
		  return CExpr.mkValue(0, sqlExpr, type);
		}
		else if (expr.isCount())
		{
		  cs.popInto(aggregated);
		  aggregated.clearForAggr();
		  // Count has no inner expression, so only the aggregated core is registered, and the
		  // result is typed as integer.
		  string sqlExpr = parent.addCountAggrExt(aggregated.unwrap(), newEnv.getEnv(), iter, env.getEnv());
		  cs.push(parent);
		  return CExpr.mkValue(0, sqlExpr, SqlDataType.createInteger());
		}
		else
		{
		  throw Err.errM(expr);
		}
	  }

	  /// <summary>
	  /// Gives the iterator of a flat aggregate or count, so useFlatAggr handles both cases the
	  /// same way.
	  /// </summary>
	  private static ForExpr getForExpr(FlatAggrExpr expr)
	  {
		if (expr.isAggr())
		{
		  return expr.asAggr().getIter();
		}
		else if (expr.isCount())
		{
		  return expr.asCount();
		}
		else
		{
		  throw Err.errM(expr);
		}
	  }

	  /// <summary>
	  /// Clears the top core for aggregation, then starts the descent through its subcores.
	  /// </summary>
	  private CExpr useSimpleDatailAggr(FlatAggrExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CoreObj core = cs.pop();
		core.clearForAggr();
		cs.push(core);
		return this_Renamed.doUseSimpleDatailAggr(expr, env, cs);
	  }

	  /// <summary>
	  /// Walks down the chain of subcores until it reaches a grouped core. Each ungrouped level
	  /// pushes its subcore, recurses, takes the updated subcore back and stores it with the result
	  /// in the core, so every level on the way up is updated.
	  /// </summary>
	  private CExpr doUseSimpleDatailAggr(FlatAggrExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		CoreObj core = cs.pop();
		CoreObj subcore = core.getSubcore();
		if (!core.unwrap().getIsGroupped())
		{
		  cs.push(subcore);
		  CExpr sqlExpr = this_Renamed.doUseSimpleDatailAggr(expr, env, cs);
		  cs.popInto(subcore);
		  core.updateSubcore(subcore.unwrap(), sqlExpr);
		  cs.push(core);
		  return sqlExpr;
		}
		else if (expr.isAggr())
		{
		  // The inner expression is resolved in an environment extended over a copy of the
		  // subcore, while the subcore itself sits on the stack to collect marks; its aggregate
		  // expression is then rolled up into the grouped core.
		  CoreObj aggregated = subcore.createCopy();
		  Env newEnv = this_Renamed.extendCore(cs, aggregated, env, VExprProcessor.SIMPLE_DETAILS);
		  cs.push(subcore);
		  AggregationExpr aggrs = expr.asAggr();
		  CExpr subExpr = this_Renamed.useExpr(aggrs.getExpr(), newEnv, cs);
		  cs.popInto(subcore);
		  SqlDataType type = ExprTypes.evalAggrType(aggrs.getAggrFunc(), subExpr);
		  string aggregatedExpr = subcore.addAggrExpr(subExpr, type);
		  aggregatedExpr = core.addSimpleAggr(subcore.unwrap(), CExpr.mkValue(0, aggregatedExpr, type), aggrs.getAggrFunc(), type);
		  cs.push(core);
		  return CExpr.mkValue(0, aggregatedExpr, type);
		}
		else if (expr.isCount())
		{
		  // A count on a grouped core needs no inner expression and is added directly.
		  string sqlExpr = core.addSimpleCount();
		  cs.push(core);
		  return CExpr.mkValue(0, sqlExpr, SqlDataType.createInteger());
		}
		else
		{
		  throw Err.errM(expr);
		}
	  }

	  /// <summary>
	  /// Only inline iterators are supported; the reference form raises ODLSqlErr.
	  /// </summary>
	  private ForExpr getForExpr(ForExprVal iter)
	  {
		if (iter.isForExpr())
		{
		  return iter.asForExpr();
		}
		else if (iter.isRef())
		{
		  throw ODLSqlErr.err();
		}
		else
		{
		  throw Err.errM(iter);
		}
	  }

	  /// <summary>
	  /// Same mode dispatch as useAggr, including the trial nested build in mixed mode.
	  /// </summary>
	  private CExpr useExists(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		AggregationMode mode = aggrMode;
		if (mode.isFlat())
		{
		  return this_Renamed.useFlatExists(expr, env, cs);
		}
		else if (mode.isNested())
		{
		  return this_Renamed.useNestedExists(expr, env, cs);
		}
		else if (mode.isMixed())
		{
		  CoreStack subStack = VExprProcessor.copyCoreStack(cs);
		  if (this_Renamed.canUseNested(expr, env, subStack, mode.asMixed()))
		  {
			return this_Renamed.useNestedExists(expr, env, cs);
		  }
		  else
		  {
			return this_Renamed.useFlatExists(expr, env, cs);
		  }
		}
		else
		{
		  throw Err.errM(mode);
		}
	  }

	  /// <summary>
	  /// A flat exists is rewritten as count(iterator) &gt; 0 and translated again, so it goes
	  /// through useCount. In mixed mode the nested check therefore runs again for the count.
	  /// </summary>
	  private CExpr useFlatExists(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		ValueExpr zero = VExprProcessor.VE_ZERO;
		ValueExpr countExpr = ValueExpr.createCountWithRef(ForExprVal.createForExpr(expr));
		ValueExpr existsExpr = ValueExpr.mkBinaryExpr(countExpr, zero, BinaryExprKind.createCmp(CmpExprKind.createGt()));
		return this_Renamed.useExpr(existsExpr, env, cs);
	  }

	  /// <summary>
	  /// Same mode dispatch as useAggr, with count as the aggregation.
	  /// </summary>
	  private CExpr useCount(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		AggregationMode mode = aggrMode;
		if (mode.isFlat())
		{
		  return this_Renamed.useFlatCount(expr, env, cs);
		}
		else if (mode.isNested())
		{
		  return this_Renamed.useNestedCount(expr, env, cs);
		}
		else if (mode.isMixed())
		{
		  CoreStack subStack = VExprProcessor.copyCoreStack(cs);
		  if (this_Renamed.canUseNested(expr, env, subStack, mode.asMixed()))
		  {
			return this_Renamed.useNestedCount(expr, env, cs);
		  }
		  else
		  {
			return this_Renamed.useFlatCount(expr, env, cs);
		  }
		}
		else
		{
		  throw Err.errM(mode);
		}
	  }

	  private CExpr useFlatCount(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		// A flat count wraps the iterator as a count FlatAggrExpr and reuses the flat aggregation
		// path.
		return this_Renamed.useFlatAggr(FlatAggrExpr.createCount(expr), env, cs);
	  }

	  private CExpr useNestedExists(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		// A nested exists needs no inner expression, so the cleared nested core is not pushed and
		// is wrapped directly.
		CoreEnv iterate = this_Renamed.nestCore(cs, env, expr);
		iterate.core.clearForAggr();
		return CExpr.mkExists(iterate.core.unwrap());
	  }

	  private CExpr useNestedCount(ForExpr expr, Env env, CoreStack cs)
	  {
		VExprProcessor this_Renamed = this;
		// As with exists, the cleared nested core is wrapped as a count without being pushed onto
		// the stack.
		CoreEnv iterate = this_Renamed.nestCore(cs, env, expr);
		iterate.core.clearForAggr();
		return CExpr.mkCount(iterate.core.unwrap());
	  }
	}

}
