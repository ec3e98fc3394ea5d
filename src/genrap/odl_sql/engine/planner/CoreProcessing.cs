/*
 * Turns ODL iteration expressions (entity iteration, group-by and iteration over a group) into a
 * query core, extending a CoreObj with joins, filters and grouping while threading an Env that
 * tracks bound entities and the first data error. initCore creates the starting core and registers
 * entity parameters. nestCore and extendCore then dispatch on the iterator kind, and each branch
 * returns an extended Env. Every expression import pushes the core onto the CoreStack, calls
 * VExprProcessor, and pops it back. An import error does not stop planning: the expression part is
 * still used, and the first error is recorded in the Env with its location.
 */
namespace genrap.odl_sql.engine.planner
{

using System;

using com.ms.vjsharp.lang;

using genrap.odl.intf.types.query;
using genrap.odl.intf.types.fixer;
using genrap.odl.helpers;

using genrap.odl_sql.common;
using genrap.odl_sql.engine.sqlplan;

using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.planner.common;

using ValueExpr = genrap.odl.intf.types.expr.ValueExpr;
using ValueExprs = genrap.odl.intf.types.expr.ValueExprs;

public class CoreProcessing : System.Object
{
    /// <summary>
    /// Boolean constant true. Each iterator filter is compared against it so that a filter which is
    /// always true adds nothing to the core.
    /// </summary>
    private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_VEXPR;
    static CoreProcessing()
    {
        TRUE_VEXPR = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));
    }

    private static readonly CExprOp OR_OP = CExprOp.createBinary(genrap.odl.intf.types.expr.BinaryExprKind.createOr());
    private static readonly CExprOp IS_NULL_OP = CExprOp.createUnary(genrap.odl.intf.types.expr.UnaryExprKind.createIsNull());
    private static readonly CExprOp AND_OP = CExprOp.createBinary(genrap.odl.intf.types.expr.BinaryExprKind.createAnd());
    private static readonly CExprOp CMP_OP = CExprOp.createBinary(genrap.odl.intf.types.expr.BinaryExprKind.createCmp(genrap.odl.intf.types.expr.CmpExprKind.createEq()));

    /// <summary>
    /// These four fields are passed unchanged to every VExprProcessor and FilterEntHelper call.
    /// </summary>
    private readonly VParamArgs args;
    private readonly SqlSpecialResults sqlSpecials;
    /// <summary>
    /// Default aggregation mode for expression imports. Group-by items override it with flat mode.
    /// </summary>
    private readonly AggregationMode aggrMode;
    private readonly genrap.odl_sql.engine.planner.common.ODDL oddl;

    public CoreProcessing(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, genrap.odl_sql.engine.planner.common.ODDL oddl)
        /*throws ODLError*/
    {
        this.args = args;
        this.sqlSpecials = sqlSpecials;
        this.aggrMode = aggrMode;
        this.oddl = oddl;
    }

    
    /// <summary>
    /// Imports a value expression using the instance aggregation mode.
    /// </summary>
    private CExprOpt importExpr(CoreStack cs, CoreObj core, Env env, ValueExpr vexpr)
    {
        return importExpr(cs, core, env, vexpr, aggrMode);
    }


    /// <summary>
    /// Push and popInto bracket the import so the processor sees this core as the innermost stack
    /// level. Any other import must keep the same order.
    /// </summary>
    private CExprOpt importExpr(CoreStack cs, CoreObj core, Env env, ValueExpr expr, AggregationMode aggrMode)
    {
        cs.push(core);
        CExprOpt res = VExprProcessor.importExpr(args, sqlSpecials, aggrMode, oddl, cs, env, expr);
        cs.popInto(core);
        return res;
    }

    /// <summary>
    /// Link variant: returns only the table reference the link resolves to, with no error wrapper.
    /// </summary>
    private CoreTblRef importExpr(CoreStack cs, CoreObj core, Env env, genrap.odl.intf.types.expr.LinkExpr expr)
    {
        cs.push(core);
        CoreTblRef res = VExprProcessor.importLinkExpr(args, sqlSpecials, aggrMode, cs, env, expr, oddl);
        cs.popInto(core);
        return res;
    }

    /// <summary>
    /// Starts a fresh empty core that shares the stack's ODDL and alias generator. The Env's core
    /// reference count is increased first, and nested is set to true, which only changes how an
    /// iteration over the current group is handled.
    /// </summary>
    public virtual CoreEnv nestCore(CoreStack cs, Env env, genrap.odl.intf.types.expr.ForExpr iter)
        /*throws ODLError*/
    {
        CoreObj core = CoreObj.createEmpty(cs.getODDL(), cs.getAliasGen());
        env = env.increaseCoreRefs();
        Env env2 = extendCore(cs, core, env, iter, true);
        return new CoreEnv(core, env2);
    }

    /// <summary>
    /// Extends an existing core rather than nesting a new one, so nested is false.
    /// </summary>
    public virtual Env extendCore(CoreStack cs, CoreObj core, Env env, genrap.odl.intf.types.expr.ForExpr iter)
        /*throws ODLError*/
    {
        return extendCore(cs, core, env, iter, false);
    }

    /// <summary>
    /// Join iterators and error iterators are not supported here and throw ODLSqlErr. Any other
    /// unrecognised kind throws a generic error.
    /// </summary>
    private Env extendCore(CoreStack cs, CoreObj core, Env env, genrap.odl.intf.types.expr.ForExpr iter, bool nested)
        /*throws ODLError*/
    {
        Env result;
        if (iter.isForEntity())
        {
            result = extendByForEntity(iter.asForEntity(), cs, core, env);
        }
        else if (iter.isForJoin())
        {
            throw ODLSqlErr.err();
        }
        else if (iter.isGroupBy())
        {
            result = extendByGroupBy(iter.asGroupBy(), cs, core, env);
        }
        else if (iter.isIterGroup())
        {
            result = extendByIterGroup(cs, core, env, nested, iter.asIterGroup() /*throws ODLError*/);
        }
        else if (iter.isError())
        {
            throw ODLSqlErr.err();
        }
        else
            throw ocean.common.Err.errM(iter);
        return result;
    }



    /// <summary>
    /// The domain is added first so the filter, imported in env2, can refer to the entity just
    /// pushed. Filter errors are recorded with the filter location.
    /// </summary>
    private Env extendByForEntity(genrap.odl.intf.types.expr.ForEntity iter, CoreStack cs, CoreObj core, Env env)
        /*throws ODLError*/
    {
        Env env2 = extendByDomain(iter.getDomain(), cs, core, env /*throws ODLError*/);
        ValueExpr filter = iter.getFilter();
        if (!filter.eq(TRUE_VEXPR))
        {
            CExprOpt filterCExpr = importExpr(cs, core, env2, filter /*throws ODLError*/);
            core.addFilter(getCExpr(filterCExpr));
            env2 = updError(true, filterCExpr, env2);
        }
        return env2;
    }

    /// <summary>
    /// Each domain kind adds tables to the core and returns an Env with the new entity pushed.
    /// Link, all and where domains are delegated to FilterEntHelper.
    /// </summary>
    private Env extendByDomain(genrap.odl.intf.types.expr.DomainExpr de, CoreStack cs, CoreObj core, Env env)
        /*throws ODLError*/
    {
        Env env2;
        if (de.isLink())
        {
            env2 = FilterEntHelper.extendByLink(args, sqlSpecials, aggrMode, de.asLink(), cs, core, env, oddl);
        }
        else if (de.isAll())
        {
            env2 = FilterEntHelper.extendByAll(args, sqlSpecials, aggrMode, de.asAll(), cs, core, env, oddl);
        }
        else if (de.isWhere())
        {
            env2 = FilterEntHelper.extendByWhere(args, sqlSpecials, aggrMode, de.asWhere(), cs, core, env, oddl);
        }
        else if (de.isUserFunct())
        {
            // User function domain: each argument is imported in the incoming Env, before the
            // function entity exists, and the converted arguments are collected in order.
            genrap.odl.intf.types.expr.UserFunct uf = de.asUserFunct();
            genrap.odl.intf.types.expr.ValueExprs ufparams = uf.getArgs();
            CExprs ufExprParams = CExprs.EMPTY;
            int nParams = ufparams.size();
            for (int ufparam = 0; ufparam < nParams; ufparam++)
            {
                CExprOpt ufParamCExpr = importExpr(cs, core, env, ufparams.get(ufparam) /*throws ODLError*/);
                ufExprParams = ufExprParams.add(getCExpr(ufParamCExpr));
                // The filter flag is false here, so an argument error is tagged with the
                // sort-order location.
                env = updError(false, ufParamCExpr, env);
            }
            CUserFunc cuf = CUserFunc.create(uf.getName(), ufExprParams);
            // Joining the function returns the table alias under which its rows appear. The entity
            // is pushed with core index 0 and that alias.
            String ufTbl = core.joinFunc(cuf);
            env2 = env.pushEntity(genrap.odl.intf.types.query.EntityRefOption.createEntity(genrap.odl.intf.types.expr.EntityRef.create(uf.getName().getFn())), 0, ufTbl);
        }
        else
        {
            throw ocean.common.Err.errM(de);
        }
        return env2;
    }

    private Env extendByGroupBy(genrap.odl.intf.types.expr.GroupByExpr iter, CoreStack cs, CoreObj core, Env env)
        /*throws ODLError*/
    {
        //0. group iter, push group iter
        CoreSig outerSig = core.getInfo().getSig();
        // The signature is captured before the inner iteration is added, because groupCore later
        // groups back to this outer shape. The inner iteration is extended into the same core.
        Env env0 = extendCore(cs, core, env, genrap.odl.helpers.ForExprHelpers.toForExpr(iter.getIter() /*throws ODLError*/) );

        // Only the error is taken from env0. The Env returned by this method grows from the outer
        // env, not from env0.
        env = updError(ErrorLocation.createExpression(), env0.tryGetEnvErr(), env);

        genrap.odl.intf.types.expr.EnvRef local0 = genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0);
        // The detail entity at local position (0, 0) is resolved before grouping, while env0 still
        // has it on top. It is stored so iterating the group can bind it again later.
        EntityRefOption detailsEntity = env0.resolveEntity(local0);
        CoreTblRef detailsEntityTblRef = env0.translateEntity(local0);

        genrap.odl.intf.types.expr.GroupItems gbExprs = iter.getGroupItems();
        // Group items are imported in the detail env with flat aggregation mode.
        CGroupByItemsOpt groupItemsOpt = importGBExpr(cs, core, env0, gbExprs /*throws ODLError*/);
        CGroupByItems importedGBItems = getGroupItems(groupItemsOpt);
        env = updError(ErrorLocation.createExpression(), tryGetErr(groupItemsOpt), env);

        // Generated references are paired by index with the imported items. mkCEnvGBItems relies
        // on the same index order.
        GBItemRefs gbItemRefs = core.generateGroupItemRefs(importedGBItems);
        core.addGroupItemRefs(gbItemRefs, importedGBItems);

        // The ungrouped core is taken before groupCore changes it, so iterating the group can
        // later reuse the detail rows.
        Core detailsCore = core.unwrap();

        core.groupCore(gbItemRefs, importedGBItems, outerSig);

        CEnvGBItems cEnvGbItems = mkCEnvGBItems(iter, gbItemRefs);
        // Records the current stack depth and the original iterator so a later iteration over the
        // group can replay the detail iteration at a different depth.
        CEnvFullGroupInfo gbFullInfo = CEnvFullGroupInfo.create(env.getStackDepth(), genrap.odl.helpers.ForExprHelpers.toForExpr(iter.getIter()), cEnvGbItems);
        CEnvGroupInfo gbInfo = CEnvGroupInfo.create(detailsCore, detailsEntity, detailsEntityTblRef, gbFullInfo);
        env = env.pushGBItems(iter, gbItemRefs, gbInfo);

        //filter
        genrap.odl.intf.types.expr.ValueExpr filter = iter.getFilter();
        // The group filter is imported after the group items are pushed, so it can refer to
        // grouping values.
        if (!filter.eq(TRUE_VEXPR))
        {
            CExprOpt filterCExpr = importExpr(cs, core, env, filter /*throws ODLError*/);
            core.addFilter(getCExpr(filterCExpr));
            env = updError(true, filterCExpr, env);
        }
        return env;
    }
    
    /// <summary>
    /// Describes each group item for the Env. Expression items keep their source expression, and
    /// entity items become a link from local (0, 0). Both are tagged with core index 0 and the
    /// generated reference at the same index.
    /// </summary>
    private CEnvGBItems mkCEnvGBItems(genrap.odl.intf.types.expr.GroupByExpr iter, GBItemRefs refs)
    {
        CEnvGBItems result = CEnvGBItems.EMPTY;
        genrap.odl.intf.types.expr.GroupItems groupItems = iter.getGroupItems();
        for (int i = 0; i<groupItems.size(); ++i)
        {
            String gbItemRef = refs.get(i);
            genrap.odl.intf.types.expr.GroupItem gbItemExpr = groupItems.get(i);
            if (gbItemExpr.isExpr())
            {
                result = result.add(CEnvGBItem.mkExpr(0, gbItemRef, gbItemExpr.asExpr()));
            } else if (gbItemExpr.isEntity())
            {
                genrap.odl.intf.types.expr.LinkExpr lexp = genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), gbItemExpr.asEntity());
                result = result.add(CEnvGBItem.mkLink(0, gbItemRef, lexp));
            } else
                throw ocean.common.Err.errM(gbItemExpr);
        }
        return result;
    }
    
    /// <summary>
    /// Converts each group item. Only expression items can carry an error, and the first one is
    /// kept. When there is an error, the returned value still holds every converted item.
    /// </summary>
    private CGroupByItemsOpt importGBExpr(CoreStack cs, CoreObj core, Env env, genrap.odl.intf.types.expr.GroupItems items)
    {
        genrap.odl.intf.types.datatypes.DataErrorInfo err = null; 
        CGroupByItems gbExpr = CGroupByItems.EMPTY;
        for (int i = 0; i<items.size(); ++i)
        {
            genrap.odl.intf.types.expr.GroupItem gbExprOpt = items.get(i);
            if (gbExprOpt.isExpr())
            {
                CExprOpt cexprOpt = importExpr(cs, core, env, gbExprOpt.asExpr(), AggregationMode.createFlat());
                gbExpr = gbExpr.add(CGroupByItem.createExpr(getCExpr(cexprOpt)));
                err = tryUpdErr(err, tryGetErr(cexprOpt));
            }
            else if (gbExprOpt.isEntity())
            {
                genrap.odl.intf.types.expr.LinkExpr lexp = genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), gbExprOpt.asEntity());
                CoreTblRef id = importExpr(cs, core, env, lexp);
                gbExpr = gbExpr.add(CGroupByItem.createLink(id));
            }
            else
                throw ocean.common.Err.errM(gbExprOpt);
        }
        return err != null ? CGroupByItemsOpt.mkError(err, gbExpr) : CGroupByItemsOpt.createItems(gbExpr);
    }

    /// <summary>
    /// The reference must point to a stack level that holds group info, otherwise ensure fails.
    /// </summary>
    private Env extendByIterGroup(CoreStack cs, CoreObj core, Env env, bool nested, genrap.odl.intf.types.expr.IterGroupExpr expr)
        /*throws ODLError*/
    {
        CEnvGroupInfo gbInfo = tryGetGroup(env.getEnv(), expr.getRef());
        ODLSqlErr.ensure(gbInfo != null);

        Env env2 = env;
        // Iterating the innermost group without nesting reuses the detail core directly and pushes
        // the stored detail entity with its core and table. No replay or filter is needed.
        if (!nested && expr.getRef() == 0)
        {
            Core detailsCore = gbInfo.getDetailsCore();
            core.changeCore(detailsCore);
            CoreTblRef detailsEntityTblRef = gbInfo.getDetailsEntityTblRef();
            env2 = env.pushEntity(gbInfo.getDetailsEntity(), detailsEntityTblRef.getCore(), detailsEntityTblRef.getTbl() /*throws ODLError*/ );
        }
        else
        {
            CEnvFullGroupInfo gbFullInfo = gbInfo.getFullInfo();
            // Otherwise the detail iteration is replayed. dx is how many levels the stack has
            // grown since grouping. For example, grouped at depth 2 and now at depth 3 gives dx =
            // 1, so the iterator's stack references are shifted by 1.
            int dx = env.getStackDepth() - gbFullInfo.getOrigStackDepth();

            genrap.odl.intf.types.expr.ForExpr detailsIter = genrap.odl.ODLFactory.createEnvStackRefChanger().changeForExprStackRefs(gbFullInfo.getDetailIter(), null, dx, 0);
            env2 = extendCore(cs, core, env, detailsIter);
            // lb counts the levels the replay pushed. Group item expressions are shifted past them
            // too.
            int lb = env2.getStackDepth() - env.getStackDepth();

            // Correlates the replayed rows with the current group by requiring each group item to
            // equal its grouped value.
            CExprOpt filt = prepareGroupFilter(gbFullInfo, cs, core, dx, lb, env2 );
            core.addFilter(getCExpr(filt));
            env2 = updError(true, filt, env2);
        }

        genrap.odl.intf.types.expr.ValueExpr filter = expr.getFilter();
        if (!filter.eq(TRUE_VEXPR))
        {
            CExprOpt filterCExpr = importExpr(cs, core, env2, filter);
            core.addFilter(getCExpr(filterCExpr));
            env2 = updError(true, filterCExpr, env2);
        }
        return env2;
    }
    
    /// <summary>
    /// Returns null when the reference is past the end of the stack or that level is not a group.
    /// </summary>
    private CEnvGroupInfo tryGetGroup(CEnv env, int @ref)
    {
        CEnvStack stack = env.getStack();
        return @ref >= stack.size() ? null : stack.get(@ref).tryGetGroup();
    }
    
    /// <summary>
    /// Builds one AND over all group items. For an expression item, the detail expression is
    /// shifted by dx and lb, imported again, and compared with the value already computed in the
    /// grouped core. For a link item, the stored table reference is compared with the link imported
    /// again. With no items, the AND has no operands.
    /// </summary>
    private CExprOpt prepareGroupFilter(CEnvFullGroupInfo gbInfo, CoreStack cs, CoreObj core, int dx, int lb, Env env2)
        /*throws ODLError*/
    {
        genrap.odl.intf.types.datatypes.DataErrorInfo err = null;
        CEnvGBItems items = gbInfo.getGbItems();
        CExprs matches = CExprs.EMPTY;
        for (int i = 0; i<items.size(); ++i)
        {
            CEnvGBItem eitem = items.get(i);
            if (eitem.isExpr())
            {
                CEnvExprGBItem eexpr = eitem.asExpr();
                genrap.odl.intf.types.expr.ValueExpr vexpr = genrap.odl.ODLFactory.createEnvStackRefChanger().changeValueExprStackRefs(eexpr.getExpr(), null, dx, lb);
                CExprOpt cexprOrigOpt = importExpr(cs, core, env2, vexpr /*throws ODLError*/);

                // The current core must be on the stack while the value is built, because
                // mkValCExpr looks up a core by index through the stack.
                cs.push(core);
                CExpr formerValExpr = mkValCExpr(cs, eexpr); /*throws ODLError*/
                cs.popInto(core);

                matches = matches.add(CExpr.mkValEq(formerValExpr, getCExpr(cexprOrigOpt)));
                err = tryUpdErr(err, tryGetErr(cexprOrigOpt));
            }
            else if (eitem.isLink())
            {
                CEnvLinkGBItem elink = eitem.asLink();
                genrap.odl.intf.types.expr.LinkExpr lvexpr = genrap.odl.ODLFactory.createEnvStackRefChanger().changeLinkExprStackRefs(elink.getLink(), dx, lb);
                CoreTblRef linkExprId = importExpr(cs, core, env2, lvexpr );
                CoreTblRef clink = CoreTblRef.create(elink.getCore(), elink.getTbl());
                matches = matches.add(CExpr.mkEntityEq(clink, linkExprId));
            }
            else
                throw ocean.common.Err.errM(eitem);
        }
        CExpr cand = CExpr.mkSimple(CExprOp.createMultiAnd(), matches, genrap.odl.intf.types.datatypes.SqlDataType.createBoolean());
        return err != null ? CExprOpt.mkError(err, cand) :  CExprOpt.createExpr(cand);
    }
    
    /// <summary>
    /// Refers to the grouped value by core index and value name. Its SQL type is read from that
    /// core's info.
    /// </summary>
    private CExpr mkValCExpr(CoreStack cs, CEnvExprGBItem item)
        /*throws ODLError*/
    {
        CoreObj core = cs.getCore(item.getCore());
        return CExpr.createValue(ValCExpr.create(item.getCore(), item.getVal(), core.getInfo().getValType(item.getVal())));
    }
    

    /// <summary>
    /// Builds one core for the query. Each entity parameter is added to it in turn, with a fresh
    /// empty stack and an Env whose parameter map holds the parameters added so far. Each is
    /// registered under core 0 with the returned table alias.
    /// </summary>
    public static CoreEnv /*throws ODLError*/ initCore(QParams @params, genrap.odl_sql.engine.planner.common.ODDL oddl, ParamNamesMap paramMap, VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode)
    {
        CoreObj core = CoreObj.createEmpty(oddl, new AliasGen());
        CEnvParams paramEnv = CEnvParams.EMPTY;
        genrap.odl.intf.types.query.RSQueryParams.Entry[] entries = @params.getEnts().getAll();
        for (int i = 0; i<entries.Length; ++i)
        {
            String key = entries[i].key;
            genrap.odl.intf.types.expr.EntityRef paramEnt = entries[i].value;
            CoreStack cs = CoreStack.createEmpty(core.getODDL(), core.getAliasGen());
            Env envParam = Env.create(oddl.getER(), CEnv.create(mkQueryEnv(@params), CEnvStack.EMPTY, paramEnv));
            String tbl = FilterEntHelper.addEntityParam(args, sqlSpecials, aggrMode, key, paramEnt, paramMap, cs, core, envParam, oddl);
            paramEnv = paramEnv.put(key, CoreTblRef.create(0, tbl));
        }
        // The returned Env has an empty stack and the complete parameter map.
        CEnv cenv = CEnv.create(mkQueryEnv(@params), CEnvStack.EMPTY, paramEnv);
        return new CoreEnv(core, Env.create(oddl.getER(), cenv));
    }

    private static ParamIdents /*throws ODLError*/ getParamIdents(genrap.odl_sql.engine.planner.common.ODDL oddl, genrap.odl.intf.types.expr.EntityRef ent, String paramKey, ParamNamesMap paramMap)
    {
        genrap.odl.intf.types.erschema.PKColumns pk = oddl.getSqlEntPk(ent);
        ParamIdents result = ParamIdents.EMPTY;
        for (int i = 0; i<pk.size(); ++i)
        {
            String main = paramMap.tryGet(paramKey);
            String param = pk.size() != 1 ? new java.lang.StringBuffer().append(main).append("_").append(i).ToString() : main;
            result = result.add(param);
        }
        return result;
    }

    /// <summary>
    /// Query env built from the parameter entities and values, with an empty env stack.
    /// </summary>
    private static QueryEnv mkQueryEnv(QParams @params)
    {
        return QueryEnv.create(EnvStack.EMPTY, @params.getEnts(), @params.getVals());
    }
    
    /// <summary>
    /// True selects the filter location and false selects the sort-order location.
    /// </summary>
    private static Env updError(bool filter, CExprOpt expr, Env env)
    {
        return updError(!filter ? ErrorLocation.createSortOrder() : ErrorLocation.createFilter(), tryGetErr(expr), env);
    }
    
    /// <summary>
    /// Only the first error is kept. A new error is pushed only when the Env holds none, and a null
    /// error returns the Env unchanged.
    /// </summary>
    private static Env updError(ErrorLocation loc, genrap.odl.intf.types.datatypes.DataErrorInfo infoOrNull, Env env)
    {
        Env result;
        if (infoOrNull != null && env.tryGetEnvErr() == null)
        {
            result = env.pushEnvError(ErrHelper.changeLocation(loc, infoOrNull));
        }
        else
        {
            result = env;
        }
        return result;
    }

    /// <summary>
    /// The error variant still carries an expression, which lets planning continue after a data
    /// error.
    /// </summary>
    private static CExpr getCExpr(CExprOpt expr)
    {
        CExpr result;
        if (expr.isError())
        {
            result = expr.asError().getExpr();
        }
        else if (expr.isExpr())
        {
            result = expr.asExpr();
        }
        else
            throw ocean.common.Err.errM(expr);
        return result;
    }
    
    /// <summary>
    /// Returns the carried error, or null for a plain expression. Any other variant throws.
    /// </summary>
    private static genrap.odl.intf.types.datatypes.DataErrorInfo tryGetErr(CExprOpt expr)
    {
        genrap.odl.intf.types.datatypes.DataErrorInfo result;
        if (expr.isError())
        {
            result = expr.asError().getErr();
        }
        else if (expr.isExpr())
        {
            result = null;
        }
        else
            throw ocean.common.Err.errM(expr);
        return result;
    }
    
    /// <summary>
    /// Returns the carried error for the error variant, or null when only items are present.
    /// </summary>
    private static genrap.odl.intf.types.datatypes.DataErrorInfo tryGetErr(CGroupByItemsOpt gbItemsOpt)
    {
        genrap.odl.intf.types.datatypes.DataErrorInfo result;
        if (gbItemsOpt.isError())
        {
            result = gbItemsOpt.asError().getErr();
        }
        else if (gbItemsOpt.isItems())
        {
            result = null;
        }
        else
            throw ocean.common.Err.errM(gbItemsOpt);
        return result;
    }

    
    
    /// <summary>
    /// Returns the items whether or not an error accompanies them.
    /// </summary>
    private static CGroupByItems getGroupItems(CGroupByItemsOpt gbItemsOpt)
    {
        CGroupByItems result;
        if (gbItemsOpt.isError())
        {
            result = gbItemsOpt.asError().getItems();
        }
        else if (gbItemsOpt.isItems())
        {
            result = gbItemsOpt.asItems();
        }
        else
            throw ocean.common.Err.errM(gbItemsOpt);
        return result;
    }
    
    
    /// <summary>
    /// The first non-null error wins, so later errors never replace an earlier one.
    /// </summary>
    private static genrap.odl.intf.types.datatypes.DataErrorInfo tryUpdErr(genrap.odl.intf.types.datatypes.DataErrorInfo info1OrNull, genrap.odl.intf.types.datatypes.DataErrorInfo info2OrNull)
    {
        return info1OrNull != null ? info1OrNull : info2OrNull;
    }
}
}
