/*
 * Shifts local environment stack indexes inside query value expressions and for-expressions by a
 * fixed depth change, but only for references that point into the top agrEnvSize entries of the
 * stack of the environment in force at that spot. tryFix and tryFixForExpr check depthChange,
 * reset the shared ok flag and start a recursive rewrite through the overloaded private fix
 * methods, which rebuild each node from its fixed children. When the walk enters a scope (joined
 * entities, entity filters, iteration groups, group-by items, aggregation bodies) it extends the
 * environment through eu.tryExtendEnv, so inner references are judged against that wider
 * environment. Any failed extension clears ok, and those two entry points then return null instead
 * of the partly fixed result.
 */
using System;
using genrap.odl.intf;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;
using genrap.odl.helpers;

namespace genrap.odl_rs.impl 
{
public class EnfRefFixerST 
{
  /// <summary>
  /// Amount added to each shifted stack index; zero means nothing to do, and a negative value makes
  /// tryFix and tryFixForExpr return null.
  /// </summary>
  private readonly Int32 depthChange;
  /// <summary>
  /// How many top entries of the environment stack count as shifted; the constructor requires it to
  /// be non-negative.
  /// </summary>
  private readonly Int32 agrEnvSize;
  /// <summary>
  /// Cleared by any fix step whose scope extension fails; reset to true by tryFix and
  /// tryFixForExpr, so one instance can be reused for several calls in sequence.
  /// </summary>
  private Boolean ok;
  private readonly EnvUtilsIntf eu;
  /// <summary>
  /// Identity used when extending the environment for an iterator that is an inline for-expression
  /// rather than a reference.
  /// </summary>
  private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();

  public EnfRefFixerST(Int32 depthChange, Int32 agrEnvSize, EnvUtilsIntf eu)
  {
    this.agrEnvSize = agrEnvSize;
    this.depthChange = depthChange;
    this.eu = eu;
    Err.ensure (agrEnvSize >= 0);
    ok = true;
  }

  /// <summary>
  /// Returns expr unchanged when depthChange is zero and null when it is negative, without walking
  /// the tree; otherwise returns the rewritten expression, or null if any scope extension along the
  /// way failed.
  /// </summary>
  public virtual ValueExpr tryFix (ValueExpr expr, QueryEnv env)
  {
    if (depthChange == 0) {
      return expr;
    }
    if (depthChange < 0) {
      return null;
    }
    ok = true;
    expr = this.fix (expr, env);
    if (ok) {
      return expr;
    }
    return null;
  }

  /// <summary>
  /// Dispatches on the expression kind: constants, empty values, parameters, expression refs,
  /// special SQL and errors carry no stack index and come back as is, while composite kinds are
  /// rebuilt from fixed children. An unknown kind throws.
  /// </summary>
  private ValueExpr fix (ValueExpr expr, QueryEnv env)
  {
    LocalEnvRef lref;
    if (depthChange == 0) {
      return expr;
    }
    if (expr.isConstVal ()) {
      return expr;
    }
    if (expr.isEmpty ()) {
      return expr;
    }
    if (expr.isParentheses ()) {
      return ValueExpr.createParentheses
                                (this.fix (expr.asParentheses (), env));
    }
    if (expr.isValueParam ()) {
      return expr;
    }
    if (expr.isUnary ()) {
      return ValueExpr.createUnary
                              (this.fix (expr.asUnary (), env));
    }
    if (expr.isBinaryExpr ()) {
      return ValueExpr.createBinaryExpr
                                  (this.fix (expr.asBinaryExpr (), env));
    }
    if (expr.isMultiExpr ()) {
      return ValueExpr.createMultiExpr
                                 (this.fix (expr.asMultiExpr (), env));
    }
    if (expr.isAttribute ()) {
      return this.fix (expr.asAttribute (), env);
    }
    if (expr.isValueRef ()) {
      lref = expr.asValueRef ();
      // The value reference's own stack index goes through the same threshold rule as attribute
      // and link references.
      lref = lref.setStackIx (this.fix (env, lref.getStackIx ()));
      return ValueExpr.createValueRef (lref);
    }
    if (expr.isExprRef ()) {
      return expr;
    }
    if (expr.isSpecialSql ()) {
      return expr;
    }
    if (expr.isError ()) {
      return expr;
    }
    if (expr.isAggregationWithRef ()) {
      return ValueExpr.createAggregationWithRef
                                               (this.fix (expr.asAggregationWithRef (), env));
    }
    if (expr.isExistsWithRef ()) {
      return ValueExpr.createExistsWithRef
                                          (this.fix (expr.asExistsWithRef (), env));
    }
    if (expr.isCountWithRef ()) {
      return ValueExpr.createCountWithRef
                                         (this.fix (expr.asCountWithRef (), env));
    }
    throw Err.errM (expr);
  }

  /// <summary>
  /// Used for link references: param refs pass through, local refs at or above the threshold are
  /// shifted by depthChange while keeping the rest of the LocalEnvRef, and any other kind throws.
  /// </summary>
  private EnvRef fix (EnvRef @ref, QueryEnv env)
  {
    LocalEnvRef lref;
    Int32 stackIx;
    if (@ref.isParam ()) {
    }
    else if (@ref.isLocal ()) {
      lref = @ref.asLocal ();
      stackIx = lref.getStackIx ();
      // With a stack of 5 and agrEnvSize 2 the threshold is 3, so indexes 3 and 4 shift; with
      // depthChange 1 they become 4 and 5 while 0 to 2 stay.
      if (stackIx >= env.getStack ().size () - agrEnvSize) {
        if (depthChange < 0) {
          ok = false;
        }
        else {
          stackIx += depthChange;
          @ref = EnvRef.createLocal (lref.setStackIx (stackIx));
        }
      }
    }
    else {
      throw Err.err ();
    }
    return @ref;
  }

  private ValueExpr fix (AttrValueExpr expr, QueryEnv env)
  {
    expr = expr.setEnvRef (this.fixEnvRef (env, expr.getEnvRef ()));
    return ValueExpr.createAttribute (expr);
  }

  /// <summary>
  /// Same rule as the EnvRef overload, but rebuilds the local ref from the new stack index and its
  /// existing item index.
  /// </summary>
  private EnvRef fixEnvRef (QueryEnv env, EnvRef @ref)
  {
    Int32 stackIx;
    if (@ref.isParam ()) {
    }
    else if (@ref.isLocal ()) {
      stackIx = @ref.asLocal ().getStackIx ();
      if (stackIx >= env.getStack ().size () - agrEnvSize) {
        if (depthChange < 0) {
          ok = false;
        }
        else {
          stackIx += depthChange;
          @ref = EnvRef.mkLocal (stackIx, @ref.asLocal ().getItemIx ());
        }
      }
    }
    else {
      throw Err.err ();
    }
    return @ref;
  }

  /// <summary>
  /// An inline for-expression iterator gets the shared UNKNOWN identity; a reference iterator gets
  /// an identity built from that reference; any other kind throws.
  /// </summary>
  private EnvIdent getIdent (ForExprVal val)
  {
    if (val.isForExpr ()) {
      return UNKNOWN;
    }
    if (val.isRef ()) {
      return EnvIdent.createIdent(val.asRef ());
    }
    throw Err.errM (val);
  }

  /// <summary>
  /// The identity is read from the iterator before it is fixed. Only an inline for-expression
  /// iterator opens a scope; a reference iterator leaves env as is, so the body is judged against
  /// the outer stack.
  /// </summary>
  private AggregationWithRefExpr fix (
    AggregationWithRefExpr expr, QueryEnv env)
  {
    EnvIdent ident = this.getIdent (expr.getIter ());
    expr = expr.setIter (this.fix (expr.getIter (), env));
    ForExpr iter = this.tryGetIter (expr.getIter ());
    QueryEnv env1;
    if (iter != (null)) {
      env1 = this.eu.tryExtendEnv (env, iter, ident);
      if (env1 != (null)) {
        env = env1;
      }
      else {
        // The body is still fixed against the unextended env; ok being false makes tryFix or
        // tryFixForExpr return null.
        ok = false;
      }
    }
    expr = expr.setExpr (this.fix (expr.getExpr (), env));
    return expr;
  }

  private ForExprVal fix (ForExprVal iter, QueryEnv env)
  {
    ForExpr expr;
    EnvIdent ident = this.getIdent (iter);
    if (iter.isForExpr ()) {
      expr = this.fix (iter.asForExpr (), env, ident);
      return ForExprVal.createForExpr(expr);
    }
    if (iter.isRef ()) {
      return iter;
    }
    throw Err.errM (iter);
  }

  public virtual ForExpr tryFixForExpr (
    ForExpr expr, QueryEnv env, EnvIdent ident)
  {
    ForExpr res;
    if (this.depthChange == 0) {
      return expr;
    }
    if (this.depthChange < 0) {
      return (null);
    }
    this.ok = true;
    res = this.fixForExpr (expr, env, ident);
    if (this.ok) {
      return res;
    }
    else {
      return (null);
    }
  }

  /// <summary>
  /// Fixes only the domain side: entities, joins and group-by iterators are walked with fixDomain
  /// true, so their filters are left alone and no scope is opened for them. Iteration groups get
  /// the same treatment as in the private overload. Error for-expressions come back unchanged;
  /// other kinds throw.
  /// </summary>
  public virtual ForExpr fixForExpr (
    ForExpr expr, QueryEnv env, EnvIdent ident)
  {
    ForEntity entity;
    ForEntities entities;
    GroupByExpr groupBy;
    if (expr.isForEntity ()) {
      entity = expr.asForEntity ();
      return ForExpr.createForEntity(this.fix (entity, true, env, ident));
    }
    if (expr.isForJoin ()) {
      entities = expr.asForJoin ();
      return ForExpr.createForJoin(this.fix (entities, true, env, ident));
    }
    if (expr.isGroupBy ()) {
      groupBy = expr.asGroupBy ();
      groupBy = groupBy.setIter (this.fix (groupBy.getIter (), true,
                                           env, ident));
      return ForExpr.createGroupBy(groupBy);
    }
    if (expr.isIterGroup ()) {
      return ForExpr.createIterGroup(this
                    .fix (expr.asIterGroup (), env, ident));
    }
    if (expr.isError ()) {
    }
    else {
      throw Err.errM (expr);
    }
    return expr;
  }

  /// <summary>
  /// The group's reference index is shifted first, then the environment is extended with the fixed
  /// group so its filter is judged inside the group's scope.
  /// </summary>
  private IterGroupExpr fix (
    IterGroupExpr expr, QueryEnv env, EnvIdent ident)
  {
    Int32 pos = this.fix (env, expr.getRef ());
    expr = expr.setRef (pos);
    ForExpr t = ForExpr.createIterGroup(expr);
    QueryEnv env1 = this.eu.tryExtendEnv (env, t, ident);
    if (env1 != (null)) {
      env = env1;
    }
    else {
      this.ok = false;
    }
    expr = expr.setFilter (this.fix (expr.getFilter (), env));
    return expr;
  }

  /// <summary>
  /// Core threshold rule for a raw stack index, using the stack size of env as passed in, so an
  /// extended env raises the threshold.
  /// </summary>
  private Int32 fix (QueryEnv env, Int32 pos)
  {
    if (pos >= env.getStack ().size () - agrEnvSize) {
      if (depthChange < 0) {
        ok = false;
      }
      else {
        pos += depthChange;
      }
    }
    return pos;
  }

  /// <summary>
  /// Full fix of a for-expression: domains and filters, with scopes opened in order.
  /// </summary>
  private ForExpr fix (ForExpr expr, QueryEnv env, EnvIdent ident)
  {
    ForEntity entity;
    ForEntities entities;
    GroupByExpr groupBy;
    QueryEnv env1;
    QueryEnv env2;
    if (expr.isForEntity ()) {
      entity = expr.asForEntity ();
      return ForExpr.createForEntity(this.fix (entity, false, env,
                                                 ident));
    }
    if (expr.isForJoin ()) {
      entities = expr.asForJoin ();
      return ForExpr.createForJoin(this.fix (entities, false, env,
                                                 ident));
    }
    if (expr.isGroupBy ()) {
      groupBy = expr.asGroupBy ();
      groupBy = groupBy.setIter (this.fix (groupBy.getIter (), false,
                                           env, ident));
      // Group items are judged in the scope of the group-by iterator alone, while the filter is
      // judged in the scope of the whole group-by; if either extension fails the original expr
      // comes back untouched.
      env1 = this.eu.tryExtendEnv (env, ForExprHelpers.toForExpr(groupBy.getIter ()),
                                   ident);
      env2 = this.eu.tryExtendEnv (env, expr, ident);
      if (env1 == null || env2 == null) {
        ok = false;
        return expr;
      }
      groupBy = groupBy.setGroupItems (this.fix (groupBy.getGroupItems (),
                                                 env1, ident));
      groupBy = groupBy.setFilter (this.fix (groupBy.getFilter (), env2));
      return ForExpr.createGroupBy(groupBy);
    }
    if (expr.isIterGroup ()) {
      return ForExpr.createIterGroup(this
                    .fix (expr.asIterGroup (), env, ident));
    }
    if (expr.isError ()) {
    }
    else {
      throw Err.errM (expr);
    }
    return expr;
  }

  private GroupByForExpr fix (
    GroupByForExpr iter, Boolean fixDomain, QueryEnv env, EnvIdent ident)
  {
    // Round-trips the group-by iterator through a plain ForExpr so the ForExpr overloads do the
    // work; fixDomain picks fixForExpr (domain only) or the full private fix.
    ForExpr t = ForExprHelpers.toForExpr(iter);
    t = fixDomain ? this.fixForExpr (t, env, ident)
                    : this.fix (t, env, ident);
    return ForExprHelpers.toGroupByForExpr (t);
  }

  private GroupItems fix (GroupItems items, QueryEnv env, EnvIdent ident)
  {
    for (Int32 i = 0; i < items.size (); i++) {
      items = items.put (i, this.fix(items.get(i), env, ident));
    }
    return items;
  }

  private ForEntities fix (
    ForEntities iter, Boolean fixDomain, QueryEnv env, EnvIdent ident)
  {
    // Entities are fixed left to right and each fixed entity is added to env before the next, so a
    // later entity's domain and filter are judged with earlier ones in scope. A failed extension
    // clears ok but keeps env as it was for the remaining entities.
    Int32 n = iter.size ();
    for (Int32 i = 0; i < n; i++) {
      iter = iter.put (i, this.fix (iter.get (i), fixDomain, env, ident));
      QueryEnv e = this.eu.tryExtendEnv (env, iter.get (i), ident);
      if (e != (null)) {
        env = this.getEnv (e);
      }
      else {
        this.ok = false;
      }
    }
    return iter;
  }

  /// <summary>
  /// Returns its argument unchanged.
  /// </summary>
  private QueryEnv getEnv (QueryEnv env)
  {
    return env;
  }

  private GroupItem fix (GroupItem item, QueryEnv env, EnvIdent ident)
  {
    // Expression group items are fixed; entity items are kept; anything else throws.
    if (item.isExpr ()) {
      return GroupItem.createExpr (this.fix (item.asExpr (), env));
    }
    if (item.isEntity ()) {
      return item;
    }
    throw Err.errM (item);
  }

  private ForEntity fix (
    ForEntity entity, Boolean fixDomain, QueryEnv env, EnvIdent ident)
  {
    // Both branches fix the domain against the outer env; only when fixDomain is false is the
    // entity's own scope added and the filter fixed inside it.
    if (fixDomain) {
      entity = entity.setDomain (this.fix (entity.getDomain (), env));
    }
    else {
      entity = entity.setDomain (this.fix (entity.getDomain (), env));
      QueryEnv env1 = this.eu.tryExtendEnv (env, entity, ident);
      if (env1 != (null)) {
        env = env1;
      }
      else {
        this.ok = false;
      }
      entity = entity.setFilter (this.fix (entity.getFilter (), env));
    }
    return entity;
  }

  private DomainExpr fix (DomainExpr domain, QueryEnv env)
  {
    // All-domains carry no references; link refs, user function arguments and where conditions are
    // fixed against env; other kinds throw.
    if (domain.isLink ()) {
      return DomainExpr.createLink(this.fix (domain.asLink (),
                                                      env));
    }
    if (domain.isAll ()) {
      return domain;
    }
    UserFunct userFunct;
    if (domain.isUserFunct ()) {
      userFunct = domain.asUserFunct ();
      return DomainExpr.mkUserFunct(userFunct.getName (),
                                               this.fix (userFunct.getArgs (), env));
    }
    WhereDomain whereDomain;
    if (domain.isWhere ()) {
      whereDomain = domain.asWhere ();
      return DomainExpr
                       .createWhere(whereDomain.setCondition (this.fix (
                                                                        whereDomain.getCondition (), env)));
    }
    throw Err.errM (domain);
  }

  private LinkExpr fix (LinkExpr expr, QueryEnv env)
  {
    expr = expr.setEnvRef (this.fix (expr.getEnvRef (), env));
    return expr;
  }

  private MultiValueExpr fix (MultiValueExpr expr, QueryEnv env)
  {
    expr = expr.setExprs (this.fix (expr.getExprs (), env));
    return expr;
  }

  private ValueExprs fix (ValueExprs valueExprs, QueryEnv env)
  {
    // Fixes each element by index against the same env; an empty list comes back unchanged.
    Int32 n = valueExprs.size ();
    for (Int32 i = 0; i < n; i++) {
      valueExprs = valueExprs.put (i, this.fix (valueExprs.get (i), env));
    }
    return valueExprs;
  }

  private BinaryValueExpr fix (BinaryValueExpr expr, QueryEnv env)
  {
    expr = expr.setE1 (this.fix (expr.getE1 (), env));
    expr = expr.setE2 (this.fix (expr.getE2 (), env));
    return expr;
  }

  private UnaryValueExpr fix (UnaryValueExpr expr, QueryEnv env)
  {
    expr = expr.setExpr (this.fix (expr.getExpr (), env));
    return expr;
  }

  /// <summary>
  /// Returns the inline for-expression of an iterator, or null for a reference iterator, which
  /// tells the aggregation fix not to open a scope.
  /// </summary>
  private ForExpr tryGetIter (ForExprVal iter)
  {
    ForExpr res;
    if (iter.isForExpr ()) {
      res = iter.asForExpr ();
    }
    else if (iter.isRef ()) {
      res = (null);
    }
    else {
      throw Err.errM (iter);
    }
    return res;
  }
}
}
