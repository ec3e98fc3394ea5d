/*
 * Walks report grids, charts, expressions and parameter prompts, and gathers into one RemapperKeys
 * list the references that isFree reports as lying outside the scopes pushed during the walk.
 * These are value parameters known to the base environment, free value and entity references,
 * whole-entity domains, links and iterated groups. Each check method descends a ValueExpr or
 * ForExpr tree and calls DataEnvManip.push before checking filters, group items, sort orders or
 * aggregated expressions that are evaluated inside an iterator. Freeness and absolute positions
 * are measured against the stack size of the environment given to the constructor. Keys accumulate
 * across walk calls until getResult reads them, and addRef merges repeated keys.
 */
namespace genrap.manip.impl.data.helpers {

  using System;
  using odl.intf.types.erschema; // ERSchema
  using odl.intf.types.query; // ExprDict // EnvIdent
  using ocean.common; // Err
  using manip.impl;
  using reportschema; // RemapperKey
  using reportschema.document; // RSGrid
  using reportschema.clipboard; // Qty
  using odl.intf.types.expr; // LinkPath // EnvRef
  using odl.helpers;
  using odl;
  using manip.impl.err; // ManipErrors
  using manip.impl.types; // RemapperKeys // ReqRemapperKey

  using manip.impl.common.visitors;
  using manip.impl.common.helpers;

  /// <summary>
  /// The keys list is never reset between walks, so several walks on one instance combine their
  /// results.
  /// </summary>
  public class ContextCutVisitor : DataWalkerVisitor {
    //------------------ INTERFACE
    public ContextCutVisitor(ERSchema schema, QueryEnv env, ExprDict exprs) {
      // env is the base environment; its stack size is the boundary that isFree and getAbsoluteRef
      // measure local stack indexes against.
      this.env = env;
      this.schema = schema;
      // Starts empty; each check either adds an entry to this list or replaces one.
      keys = RemapperKeys.EMPTY;
      this.exprs = exprs;
    }

    //------ Grids VISITOR implementation 
    public virtual RSGrid walkGrid(QueryEnv localEnv, RSGrid grid) {
      // Checks the grid's iterator and sort order; the grid comes back unchanged, because these
      // walk methods only collect keys.
      checkBaseRef(localEnv, grid.getBaseRef().getQuery());
      return grid;
    }

    //------ Charts VISITOR implementation 
    public virtual RSChart walkChart(QueryEnv env, RSChart chart) {
      checkBaseRef(env, chart.getBaseRef().getQuery());
      return chart;
    }

    //------ Expr VISITOR implementation 
    public virtual Expr walkExpr(QueryEnv localEnv, QueryEnv folioEnv, Expr expr, ExprOrigin origin) {
      // localEnv serves ordinary references; folioEnv is used only for folio sums in checkLocal.
      checkExpr(localEnv, folioEnv, expr);
      return expr;
    }

    //------ Ident VISITOR implementation 
    public virtual IdentExpr walkExpr(QueryEnv env, String id, IdentExpr expr) {
      return expr;
    }

    // Prompt VISITOR implementation
    public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt) {
      // The prompt's env parameter shadows the base env field here and in the prompt helpers, so
      // conditions and types are checked in the prompt's scope.
      walkPromptCondition(prompt.getDisplayCondition(), env);
      walkPromptCondition(prompt.getReadOnly(), env);
      walkPromptType(prompt.getParamType(), env);
      return prompt;
    }

    //-------------------------------------------------------------------
    //------------------ PRIVATE
    private void checkExpr(QueryEnv localEnv, QueryEnv folioEnv, Expr expr) {
      // Global expressions are checked in the local scope and local kinds may need the folio
      // scope; error expressions add nothing and any other kind throws.
      ExprKind kind = expr.getExpr();
      if (kind.isGlobal()) {
        checkVar(localEnv, kind.asGlobal());
      } else if (kind.isLocal()) {
        checkLocal(localEnv, folioEnv, kind.asLocal());
      } else if (kind.isError()) {
        // nothing to do
      } else throw ManipErrors.inconsistentSchema();
    }

    private void checkLocal(QueryEnv localEnv, QueryEnv folioEnv, NewLocalExpr kind) {
      // Folio sums are resolved against folioEnv rather than localEnv.
      if (kind.isFolioSum()) {
        RSQueryVarRef query = kind.asFolioSum().getExpr();
        checkVar(folioEnv, query);
      } else if (kind.isWordy()) {
        // A wordy expression adds keys from its value and from both of its texts, all in the local
        // scope.
        Wordy wordy = kind.asWordy();
        RSQueryVarRef query = wordy.getValue().getQuery();
        checkVar(localEnv, query);
        query = wordy.getMajorText().getQuery();
        checkVar(localEnv, query);
        query = wordy.getMinorText().getQuery();
        checkVar(localEnv, query);
      } else if (
      kind.isPageNr() ||
        kind.isPagesCount() ||
        kind.isRowNr() ||
        kind.isRowsCount() ||
        kind.isEvenRow() ||
        kind.isOddRow()) {
        //-do nothing
      } else throw ManipErrors.inconsistentSchema();
    }

    private void checkVar(QueryEnv localEnv, RSQueryVarRef @ref) {
      checkValueExpr(localEnv, @ref.getExpr());
    }

    /// <summary>
    /// Dispatches on the expression kind. Composite kinds recurse with the same scope; constants,
    /// empty values, special SQL and expression references add nothing; error values throw
    /// wrongData; unknown kinds throw inconsistentSchema.
    /// </summary>
    private void checkValueExpr(QueryEnv localEnv, ValueExpr expr) {
      if (expr.isAttribute()) {
        checkAttribute(localEnv, expr.asAttribute());
      } else if (expr.isBinaryExpr()) {
        checkBinaryExpr(localEnv, expr.asBinaryExpr());
      } else if (expr.isConstVal()) {
      } else if (expr.isEmpty()) {  // nothing to do
      } else if (expr.isSpecialSql()) { // nothing to do
      } else if (expr.isMultiExpr()) {
        checkMultiExpr(localEnv, expr.asMultiExpr());
      } else if (expr.isValueParam()) {
        // A value parameter is recorded only when the base environment declares it. putKey
        // replaces any existing entry with the same key and skips the quantity and cut-link merge
        // that addRef does.
        if (env.getVParams().hasKey(expr.asValueParam())) {
          ReqRemapperKey key = ReqRemapperKey.create(RemapperKey.createVParam(expr.asValueParam()), LinkPath.EMPTY, Qty.createOne(), false);
          keys = putKey(key, keys);
        }
      } else if (expr.isUnary()) {
        checkUnary(localEnv, expr.asUnary());
      } else if (expr.isValueRef()) {
        LocalEnvRef local = expr.asValueRef();
        // A stack reference adds a key only when it points outside the pushed scopes and names a
        // value. The key holds the absolute form that getAbsoluteRef returns.
        if (isFree(localEnv, local.getStackIx())) {
          Boolean isValue = DataEnvHelpers.isValue(localEnv, local);
          if (isValue) {
            ReqRemapperKey key = ReqRemapperKey.create(RemapperKey.createEnvRef(getAbsoluteRef(localEnv, EnvRef.createLocal(local))), LinkPath.EMPTY, Qty.createOne(), false);
            keys = putKey(key, keys);
          }
        }
      } else if (expr.isParentheses()) {
        checkValueExpr(localEnv, expr.asParentheses());
      } else if (expr.isExprRef()) {
      } else if (expr.isError()) {
        throw ManipErrors.wrongData();
      } else if (expr.isAggregationWithRef()) {
        checkAggregationWithRef(localEnv, expr.asAggregationWithRef());
      } else if (expr.isExistsWithRef()) {
        checkForExprVal(localEnv, expr.asExistsWithRef());
      } else if (expr.isCountWithRef()) {
        checkForExprVal(localEnv, expr.asCountWithRef());
      } else throw ManipErrors.inconsistentSchema();
    }

    private void checkAggregationWithRef(QueryEnv localEnv, AggregationWithRefExpr expr) {
      checkForExprVal(localEnv, expr.getIter());
      // If the iterator resolves to a ForExpr through the expression dictionary, the aggregated
      // expression is checked inside a scope pushed for that iterator; otherwise it is checked in
      // the enclosing scope.
      ForExpr forExpr = IdHelper.tryGetForExpr(expr.getIter(), exprs);
      if (null != forExpr) {
        localEnv = DataEnvManip.push(schema, localEnv, forExpr, UNKNOWN);
      }
      checkValueExpr(localEnv, expr.getExpr());
    }

    private void checkForExprVal(QueryEnv localEnv, ForExprVal val) {
      if (val.isForExpr()) {
        checkForExpr(localEnv, val.asForExpr());
      } else if (val.isRef()) {
      } else throw ManipErrors.inconsistentSchema();
    }

    private void checkMultiExpr(QueryEnv localEnv, MultiValueExpr expr) {
      checkExprs(localEnv, expr.getExprs());
    }

    private void checkExprs(QueryEnv localEnv, ValueExprs vExprs) {
      for (int i = 0; i < vExprs.size(); ++i) {
        checkValueExpr(localEnv, vExprs.get(i));
      }
    }

    private void checkUnary(QueryEnv localEnv, UnaryValueExpr expr) {
      checkValueExpr(localEnv, expr.getExpr());
    }

    private void checkBinaryExpr(QueryEnv localEnv, BinaryValueExpr expr) {
      checkValueExpr(localEnv, expr.getE1());
      checkValueExpr(localEnv, expr.getE2());
    }

    private void checkAttribute(QueryEnv localEnv, AttrValueExpr expr) {
      EnvRef @ref = expr.getEnvRef();
      // Only free entity references are recorded, together with their link path and a maximum
      // quantity of one.
      if (isFree(@ref, localEnv)) {
        Boolean isEntity = DataEnvHelpers.isEntity(localEnv, @ref);
        if (isEntity) {
          addVarRef(RemapperKey.createEnvRef(getAbsoluteRef(localEnv, @ref)), expr.getLinkPath());
        }
      }
    }

    /// <summary>
    /// Converts a reference relative to localEnv into its absolute form, using the base stack size.
    /// </summary>
    private EnvRef getAbsoluteRef(QueryEnv localEnv, EnvRef @ref) {
      return DataEnvHelpers.getAbsoluteRef(localEnv, @ref, DataEnvHelpers.getStackSize(env));
    }

    private int getAbsoluteRef(QueryEnv localEnv, int @ref) {
      // Wraps the bare stack index in a local EnvRef so the EnvRef conversion can be reused, then
      // unwraps it; asLocal throws if the result is not local.
      int r = asLocal(DataEnvHelpers.getAbsoluteRef(localEnv, EnvRef.mkLocal(@ref, 0), DataEnvHelpers.getStackSize(env)));
      return r;
    }

    private static int asLocal(EnvRef @ref) {
      int r;
      if (@ref.isLocal()) {
        r = @ref.asLocal().getStackIx();
      } else if (@ref.isParam()) {
        throw ManipErrors.internalError();
      } else throw ManipErrors.inconsistentSchema();
      return r;
    }

    /// <summary>
    /// Variable references allow one row, while base references allow many and also carry whether
    /// an iterated group may serve them.
    /// </summary>
    private void addVarRef(RemapperKey key, LinkPath linkPath) {
      addRef(ReqRemapperKey.create(key, linkPath, Qty.createOne(), false));
    }

    private void addBaseRef(RemapperKey key, LinkPath linkPath, Boolean allowIterGroup) {
      addRef(ReqRemapperKey.create(key, linkPath, Qty.createMany(), allowIterGroup));
    }

    private void checkForExpr(QueryEnv localEnv, ForExpr expr) {
      if (expr.isForEntity()) {
        checkForEntity(localEnv, expr.asForEntity());
      } else if (expr.isForJoin()) {
        throw ManipErrors.notYetImplemented();
      } else if (expr.isGroupBy()) {
        checkGroupBy(localEnv, expr.asGroupBy());
      } else if (expr.isIterGroup()) {
        checkIterGroup(localEnv, expr.asIterGroup());
      } else if (expr.isError()) {
        throw ManipErrors.wrongData();
      } else throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// The iterator is checked in the outer scope and the group items in a scope pushed for the
    /// iterator. The filter is checked in a scope pushed for the group-by itself, so each part sees
    /// the variables it is evaluated against.
    /// </summary>
    private void checkGroupBy(QueryEnv localEnv, GroupByExpr expr) {
      ForExpr forExpr = ForExprHelpers.toForExpr(expr.getIter());
      checkForExpr(localEnv, forExpr);
      QueryEnv localEnvT = DataEnvManip.push(schema, localEnv, forExpr, EnvIdent.createUnknown());
      checkGroupItems(localEnvT, expr.getGroupItems());
      QueryEnv localEnvF = DataEnvManip.push(schema, localEnv, ForExpr.createGroupBy(expr), EnvIdent.createUnknown());
      checkValueExpr(localEnvF, expr.getFilter());
    }

    private void checkGroupItems(QueryEnv localEnv, GroupItems items) {
      for (int i = 0; i < items.size(); ++i) {
        checkGroupItem(localEnv, items.get(i));
      }
    }

    private void checkGroupItem(QueryEnv localEnv, GroupItem item) {
      if (item.isExpr()) {
        checkValueExpr(localEnv, item.asExpr());
      } else if (item.isEntity()) {
      } else throw ManipErrors.inconsistentSchema();
    }

    private void checkIterGroup(QueryEnv localEnv, IterGroupExpr expr) {
      // A free reference to a group is recorded as a many-row base key with allowIterGroup set.
      // The filter is then checked with the iterated group pushed.
      if (isFree(localEnv, expr.getRef())) {
        Boolean isGroup = DataEnvHelpers.isGroup(localEnv, expr.getRef());
        if (isGroup) {
          addBaseRef(RemapperKey.createIterGroup(getAbsoluteRef(localEnv, expr.getRef())), LinkPath.EMPTY, true);
        }
      }

      localEnv = DataEnvManip.push(schema, localEnv, ForExpr.createIterGroup(expr), EnvIdent.createUnknown());
      checkValueExpr(localEnv, expr.getFilter());
    }

    /// <summary>
    /// Parameter references always count as free, local ones depend on their stack index, and other
    /// kinds throw.
    /// </summary>
    private Boolean isFree(EnvRef @ref, QueryEnv localEnv) {
      Boolean r;
      if (@ref.isParam()) {
        r = true;
      } else if (@ref.isLocal()) {
        r = isFree(localEnv, @ref.asLocal().getStackIx());
      } else throw ManipErrors.inconsistentSchema();
      return r;
    }

    private Boolean isFree(QueryEnv localEnv, int stackIx) {
      return DataEnvHelpers.isFree(localEnv, stackIx, DataEnvHelpers.getStackSize(env));
    }

    private int getSize(QueryEnv localEnv) {
      int r = DataEnvHelpers.getStackSize(localEnv);
      return r;
    }

    /// <summary>
    /// The iterator is checked in the outer scope, and the sort order inside the scope the iterator
    /// opens.
    /// </summary>
    private void checkBaseRef(QueryEnv localEnv, RSQueryBaseRef query) {
      ForExpr spi_name = query.getExpr().getIter();
      checkForExpr(localEnv, spi_name);
      QueryEnv localEnvF = DataEnvManip.push(schema, localEnv, spi_name, EnvIdent.createUnknown());
      checkSortOrder(localEnvF, query.getExpr().getSortOrder());
    }

    private void checkSortOrder(QueryEnv localEnv, SortOrder order) {
      for (int i = 0; i < order.size(); ++i) {
        checkValueExpr(localEnv, order.get(i).getExpr());
      }
    }

    private void checkForEntity(QueryEnv localEnv, ForEntity entity) {
      DomainExpr dom = entity.getDomain();
      if (dom.isAll()) {
        // single is true only when localEnv has exactly the base stack size, meaning no scope has
        // been pushed since the base. It becomes the allowIterGroup flag of the all-domain key.
        Boolean single = getSize(localEnv) == getEnvSize();
        addBaseRef(RemapperKey.createDomainAll(dom.asAll().getEntityName()), LinkPath.EMPTY, single);
      } else if (dom.isWhere()) {
        checkValueExpr(localEnv, dom.asWhere().getCondition());
      } else if (dom.isUserFunct()) {
        UserFunct uf = dom.asUserFunct();
        checkExprs(localEnv, uf.getArgs());
      } else if (dom.isLink()) {
        checkLinkExpr(localEnv, entity.getDomain().asLink(), false);
      } else throw ManipErrors.inconsistentSchema();
      // Domain parts are checked before the entity is pushed; the filter is checked after the
      // push, inside the entity's scope.
      localEnv = DataEnvManip.push(schema, localEnv, entity, EnvIdent.createUnknown());
      checkValueExpr(localEnv, entity.getFilter());
    }

    private void checkLinkExpr(QueryEnv localEnv, LinkExpr link, Boolean iterate) {
      EnvRef startRef = link.getEnvRef();
      LinkPath path = link.getLinkPath();
      Boolean free = true;
      if (startRef.isParam()) {
      } else if (startRef.isLocal()) {
        // A parameter start stays free, while a local start is free only outside the pushed
        // scopes.
        free = isFree(localEnv, startRef.asLocal().getStackIx());
      } else throw ManipErrors.inconsistentSchema();

      Boolean isEntity = DataEnvHelpers.isEntity(localEnv, startRef);
      if (isEntity && free) {
        Boolean single = getSize(localEnv) == getEnvSize();
        addBaseRef(RemapperKey.createEnvRef(getAbsoluteRef(localEnv, startRef)), path, single);
      }
    }

    private int getEnvSize() {
      int r = DataEnvHelpers.getStackSize(env);
      return r;
    }

    /// <summary>
    /// Merges with an existing entry that has the same key. If the existing maximum quantity is
    /// one, the new request is lowered to one, so one wins over many in either order. The cut link
    /// becomes the common prefix of both cut links; with no existing entry, the new request is
    /// compared with itself and keeps its link. The new request then replaces the old one, so other
    /// fields such as allowIterGroup come from the latest request.
    /// </summary>
    private void addRef(ReqRemapperKey newReq) {
      ReqRemapperKey req = tryGetKey(newReq, keys);
      if (null == req) {
        req = newReq;
      } else if (req.getMaxQty().isOne()) {
        newReq = newReq.setMaxQty(Qty.createOne());
      } else if (req.getMaxQty().isMany()) {
      } else throw ManipErrors.inconsistentSchema();
      LinkPath common = findSmallestAncessor(req, newReq);
      newReq = newReq.setCutLink(common);
      keys = putKey(newReq, keys);
    }

    /// <summary>
    /// Linear search by key equality that returns null when no entry matches.
    /// </summary>
    private ReqRemapperKey tryGetKey(ReqRemapperKey key, RemapperKeys keys) {
      for (int i = 0; i < keys.size(); ++i) {
        if (keys.get(i).getKey().eq(key.getKey())) {
          return keys.get(i);
        }
      }
      return null;
    }

    /// <summary>
    /// Replaces the entry at the first matching index or appends a new one; callers assign the
    /// returned collection back to keys.
    /// </summary>
    private RemapperKeys putKey(ReqRemapperKey key, RemapperKeys keys) {
      for (int i = 0; i < keys.size(); ++i) {
        if (keys.get(i).getKey().eq(key.getKey())) {
          return keys.put(i, key);
        }
      }
      return keys.add(key);
    }

    /// <summary>
    /// Returns the longest common leading part of both cut links. For example, [a, b, c] and [a, b,
    /// d] give [a, b], and [a] with [b] gives an empty path.
    /// </summary>
    private LinkPath findSmallestAncessor(ReqRemapperKey req, ReqRemapperKey newReq) {
      LinkPath p1 = req.getCutLink();
      LinkPath p2 = newReq.getCutLink();
      LinkPath r = LinkPath.EMPTY;
      int size = p1.size() <= p2.size() ? p1.size() : p2.size();
      for (int i = 0; i < size; ++i) {
        if (p1.get(i).eq(p2.get(i))) {
          r = r.add(p1.get(i));
        } else {
          break;
        }
      }
      return r;
    }

    //------ Prompt helpers
    private void walkPromptType(ParamPromptType paramType, QueryEnv env) {
      if (paramType.isEntity()) {
        walkPromptEV(paramType.asEntity(), env);
      } else if (paramType.isSingleValue()) {
        walkPromptSV(paramType.asSingleValue(), env);
      } else if (paramType.isValueList()) {
        walkPromptVL(paramType.asValueList(), env);
      } else throw Err.errM(paramType);
    }

    private void walkPromptSV(SingleValueParamPrompt prompt, QueryEnv env) {
      ValueFromList fromList = prompt.tryGetFromList();
      if (null != fromList) {
        walkPromptFromList(fromList, env);
      }
      SingleValueParamDefault defaultValue = prompt.getDefaultValue();
      if (defaultValue.isExpr()) {
        checkValueExpr(env, defaultValue.asExpr());
      } else if (defaultValue.isVal()) {
      } else if (defaultValue.isNone()) {
      } else if (defaultValue.isNotSet()) {
      } else throw Err.errM(defaultValue);
    }

    private void walkPromptVL(ListValueParamPrompt prompt, QueryEnv env) {
      ListValueParamInKind inputKind = prompt.getInputKind();
      // Only editable input kinds are accepted; any other kind throws.
      if (inputKind.isEditable()) {
      } else throw Err.errM(inputKind);

      ListValueParamDefault defaultValue = prompt.getDefaultValue();
      if (defaultValue.isVal()) {
        walkPromptFromList(defaultValue.asVal(), env);
      } else if (defaultValue.isNone()) {
      } else if (defaultValue.isNotSet()) {
      } else throw Err.errM(defaultValue);

      // The default for a new field is checked only when it is an expression.
      NewListValueDefault newFieldDefault = prompt.getDefaultValueForNewField();
      if (newFieldDefault.isExpr()) {
        checkValueExpr(env, newFieldDefault.asExpr());
      } else if (newFieldDefault.isVal()) {
      } else if (newFieldDefault.isNotSet()) {
      } else throw Err.errM(newFieldDefault);
    }

    /// <summary>
    /// A static list adds nothing; a dynamic list has its column and its iterator checked in the
    /// same scope.
    /// </summary>
    private void walkPromptFromList(ValueFromList list, QueryEnv env) {
      if (list.isStatic()) {
      } else if (list.isDynamic()) {
        DynamicValueList dynamic = list.asDynamic();
        checkValueExpr(env, dynamic.getColumn());
        checkForExpr(env, dynamic.getForExpr());
      } else throw Err.errM(list);
    }

    private void walkPromptEV(EntityParamPrompt prompt, QueryEnv env) {
      ValueExpr displayExpr = prompt.tryGetDisplayExpr();
      if (null != displayExpr) {
        checkValueExpr(env, displayExpr);
      }
      ValueExpr displayFilter = prompt.tryGetDisplayValueFilter();
      if (null != displayFilter) {
        checkValueExpr(env, displayFilter);
      }
    }

    /// <summary>
    /// Only a when-true condition holds an expression to check.
    /// </summary>
    private void walkPromptCondition(ParamPromptCondition cond, QueryEnv env) {
      if (cond.isNever()) {
      } else if (cond.isAllways()) {
      } else if (cond.isWhenTrue()) {
        checkValueExpr(env, cond.asWhenTrue());
      } else throw Err.errM(cond);
    }

    /// <summary>
    /// Returns every key collected so far by all walks on this instance.
    /// </summary>
    public virtual RemapperKeys getResult() {
      return keys;
    }

    private readonly ERSchema schema;
    private QueryEnv env;
    private readonly ExprDict exprs;
    // State
    private RemapperKeys keys;
    /// <summary>
    /// Shared unknown identity used only when pushing an aggregation iterator; the other pushes
    /// create their own.
    /// </summary>
    private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();
  }
}
