/*
 * Rebuilds query expression trees (value expressions, for-expressions, group-bys, joins and
 * domains) node by node, handing references and the current query environment to an
 * ExprRefVisitor, which returns their rewritten forms. Optionally, references to named expressions
 * from the ExprDict are inlined by walking their definitions. The public walk overloads enter the
 * recursion, and checkValueExpr and checkForExpr dispatch on node kind. tryCheck and
 * tryCheckForExprRef guard inlining with a per-identifier on-path mark in nodes: a reference that
 * leads back to itself is recorded in badRef and kept as a plain reference. When a schema is
 * supplied, each iteration construct pushes an environment frame before its filter or body is
 * walked. An inlined definition whose stack relates to the current one is re-indexed with
 * EnvRefFixer before the visitor receives it.
 */
using System;

namespace genrap.manip.impl.common.visitors {
  public class VarRefWalker {
    /// <summary>
    /// Named expressions looked up by identifier. They supply the definitions that get inlined and,
    /// through getStack, the environment stack each definition was written in.
    /// </summary>
    private readonly genrap.odl.intf.types.query.ExprDict exprs;
    /// <summary>
    /// Visit state per identifier. An identifier is marked on-path while its definition is walked
    /// and reset to not-visited afterwards, so the dictionary only reflects the current inlining
    /// chain. Each put result is assigned back.
    /// </summary>
    private genrap.manip.impl.types.BFSDict nodes;
    private readonly ExprRefVisitor visitor;
    /// <summary>
    /// Identifier of the most recent reference found to lead back to itself. It starts empty, is
    /// overwritten on each cycle found, and is never cleared.
    /// </summary>
    private String badRef;

    /// <summary>
    /// May be null. In that case no frames are pushed while descending, so nested filters and
    /// bodies are checked against the enclosing environment.
    /// </summary>
    private readonly genrap.odl.intf.types.erschema.ERSchema schemaOrNull;
    /// <summary>
    /// When false, named references are only passed through visitSimpleExprRef or
    /// visitSimpleBaseRef and never expanded.
    /// </summary>
    private readonly bool inline;

    /// <summary>
    /// Same as the four-argument constructor with inlining switched on.
    /// </summary>
    public VarRefWalker(genrap.odl.intf.types.query.ExprDict exprs,
   ExprRefVisitor visitor,
   genrap.odl.intf.types.erschema.ERSchema schemaOrNull) {
      this.exprs = exprs;
      this.visitor = visitor;
      this.schemaOrNull = schemaOrNull;
      this.inline = true;

      // A walk starts with no identifier on the path.
      nodes = genrap.manip.impl.types.BFSDict.EMPTY;
      badRef = "";
    }

     public VarRefWalker(genrap.odl.intf.types.query.ExprDict exprs,
    ExprRefVisitor visitor,
    genrap.odl.intf.types.erschema.ERSchema schemaOrNull,
    bool inline) {
      this.exprs = exprs;
      this.visitor = visitor;
      this.schemaOrNull = schemaOrNull;
      this.inline = inline;

      nodes = genrap.manip.impl.types.BFSDict.EMPTY;
      badRef = "";
    }

    /// <summary>
    /// Falls back to the original reference when tryCheck yields null, either because a cycle was
    /// found or because checking the query gave null. A non-empty getBadRef distinguishes the cycle
    /// case.
    /// </summary>
    public virtual genrap.reportschema.document.VarRef walk(genrap.reportschema.document.VarRef @ref, genrap.odl.intf.types.query.QueryEnv env) {
      return tryCheck(@ref, env)?? @ref;
    }

    /// <summary>
    /// Only the rewritten ForExprVal is returned. Any inlined for-expression in the result is
    /// dropped.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.ForExprVal walk(genrap.odl.intf.types.expr.ForExprVal fVal,
  genrap.odl.intf.types.query.QueryEnv env) {
      return checkForExprVal(fVal, env).getNewForExpr();
    }

    public virtual genrap.odl.intf.types.expr.ValueExpr walk(genrap.odl.intf.types.expr.ValueExpr vExpr,
  genrap.odl.intf.types.query.QueryEnv env) {
      return checkValueExpr(vExpr, env);
    }

    /// <summary>
    /// ident labels the environment frames that nested iterations push while expr is walked.
    /// </summary>
    public virtual genrap.odl.intf.types.expr.ForExpr walk(genrap.odl.intf.types.expr.ForExpr expr,
  genrap.odl.intf.types.query.QueryEnv env,
  genrap.odl.intf.types.query.EnvIdent ident) {
      return checkForExpr(expr, env, ident);
    }

    /// <summary>
    /// Empty when no cycle has been met by this walker.
    /// </summary>
    public virtual String getBadRef() {
      return badRef;
    }

    public virtual genrap.odl.intf.types.query.ExprDict getExprs() {
      return exprs;
    }

    // ----- private -----

    private genrap.reportschema.document.VarRef tryCheck(genrap.reportschema.document.VarRef _ref,
   genrap.odl.intf.types.query.QueryEnv env) {
      // A missing entry is treated as not visited.
      genrap.manip.impl.types.BFSEntry entry = nodes.tryGet(_ref.getIdent());
      genrap.reportschema.document.VarRef result = null;
      if (entry == null)
        entry = genrap.manip.impl.types.BFSEntry.createNotVisited();
      // On-path means this identifier is already being expanded further up the recursion. Example:
      // with a = b + 1 and b = a * 2, walking a marks a, inlining b marks b, and meeting a again
      // lands here. badRef becomes "a", and null makes the caller keep the reference.
      if (entry.isOnPath()) {
        badRef = _ref.getIdent();
        result = null;
      } else if (entry.isNotVisited()) {
        // Marked before walking so that a nested reference to the same identifier is caught as a
        // cycle.
        nodes = nodes.put(_ref.getIdent(), genrap.manip.impl.types.BFSEntry.createOnPath());
        genrap.odl.intf.types.expr.ValueExpr vExpr = checkValueExpr(_ref.getQuery().getExpr(), env);
        if (vExpr != null)
          result = getVarRef(vExpr, _ref.getIdent());
        // Reset afterwards rather than left marked, so the same variable can still be inlined in a
        // sibling branch, e.g. both operands of a + a.
        nodes = nodes.put(_ref.getIdent(), genrap.manip.impl.types.BFSEntry.createNotVisited());
      } else {
        // Reached only for a state that is neither on-path nor not-visited, which this class never
        // stores itself.
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
      return result;
    }

    /// <summary>
    /// Wraps an already-walked expression as a variable query under the given identifier. tryCheck
    /// uses the original identifier, so names are preserved.
    /// </summary>
    private genrap.reportschema.document.VarRef getVarRef(genrap.odl.intf.types.expr.ValueExpr vExpr,
  String id) {
      return genrap.reportschema.document.VarRef.create(id,
     genrap.odl.intf.types.query.RSQueryVarRef.create(vExpr));
    }

    /// <summary>
    /// Same cycle guard as tryCheck, but for named for-expressions. The identifier also labels the
    /// frames pushed inside the definition.
    /// </summary>
    private genrap.odl.intf.types.expr.ForExpr tryCheckForExprRef(
  genrap.odl.intf.types.expr.ForExpr expr,
  String id,
  genrap.odl.intf.types.query.QueryEnv env ) {
      genrap.manip.impl.types.BFSEntry entry = nodes.tryGet(id);
      genrap.odl.intf.types.expr.ForExpr result = null;
      if (entry == null)
        entry = genrap.manip.impl.types.BFSEntry.createNotVisited();
      if (entry.isOnPath()) {
        badRef = id;
        result = null;
      } else if (entry.isNotVisited()) {
        nodes = nodes.put(id, genrap.manip.impl.types.BFSEntry.createOnPath());
        result = checkForExpr(expr, env, genrap.odl.intf.types.query.EnvIdent.createIdent(id));
        nodes = nodes.put(id, genrap.manip.impl.types.BFSEntry.createNotVisited());
      } else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
      return result;
    }

    private genrap.odl.intf.types.expr.ValueExpr checkValueExpr(genrap.odl.intf.types.expr.ValueExpr expr,
     genrap.odl.intf.types.query.QueryEnv env) {
      // Leaf kinds that carry no references are returned unchanged.
      if (expr.isConstVal() || expr.isValueParam() || expr.isSpecialSql() || expr.isEmpty()) {
        return expr;
      } else if (expr.isValueRef()) {
        // A value reference names a stack slot. Only its slot index is passed through the visitor
        // via checkStackIdx, and the rest of the reference is kept.
        genrap.odl.intf.types.expr.LocalEnvRef valueRef = expr.asValueRef();
        valueRef = valueRef.setStackIx(checkStackIdx(valueRef.getStackIx(), env));
        return genrap.odl.intf.types.expr.ValueExpr.createValueRef(valueRef);
      } else if (expr.isAttribute()) {
        // Attributes are handed to the visitor as they are and not walked further here.
        return visitor.visit(expr.asAttribute(), env);
      } else if (expr.isParentheses()) {
        // Composite nodes are rebuilt around their rewritten children and keep their own kind.
        return genrap.odl.intf.types.expr.ValueExpr.createParentheses(checkValueExpr(expr.asParentheses(), env));
      } else if (expr.isUnary()) {
        return genrap.odl.intf.types.expr.ValueExpr.createUnary(checkUnary(expr.asUnary(), env));
      } else if (expr.isBinaryExpr()) {
        return genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(checkBinary(expr.asBinaryExpr(), env));
      } else if (expr.isMultiExpr()) {
        return genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(checkMulti(expr.asMultiExpr(), env));
      } else if (expr.isExprRef()) {
        String id = expr.asExprRef();
        // Reference to a named expression; checkExprRef decides whether to inline it.
        return checkExprRef(id, env);
      } else if (expr.isError()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      } else if (expr.isAggregationWithRef()) {
        // checkAggregationWithRef pushes the iterator's frame before walking the aggregated
        // expression.
        return genrap.odl.intf.types.expr.ValueExpr.createAggregationWithRef(
       checkAggregationWithRef(expr.asAggregationWithRef(), env));
      } else if (expr.isExistsWithRef()) {
        // Exists and count only carry an iterator, so only the rewritten iterator is kept.
        return genrap.odl.intf.types.expr.ValueExpr.createExistsWithRef(
       checkForExprVal(expr.asExistsWithRef(), env).getNewForExpr());
      } else if (expr.isCountWithRef()) {
        return genrap.odl.intf.types.expr.ValueExpr.createCountWithRef(
     checkForExprVal(expr.asCountWithRef(), env).getNewForExpr());
      } else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
    }

    private genrap.odl.intf.types.expr.ValueExpr checkExprRef(String id, genrap.odl.intf.types.query.QueryEnv env) {
      genrap.odl.intf.types.expr.ValueExpr vExpr = null;
      genrap.odl.intf.types.query.NamedExpr namedExpr = exprs.tryGet(id);
      // Unknown identifiers, and every identifier when inlining is off, stay references that the
      // visitor may rename.
      if (namedExpr == null || !inline) {
        return genrap.odl.intf.types.expr.ValueExpr.createExprRef(visitor.visitSimpleExprRef(id));
      } else {
        genrap.odl.intf.types.query.NamedExprKind kind = namedExpr.getKind();
        if (kind.isVarRef()) {
          genrap.reportschema.document.VarRef varRef =
       tryCheck(genrap.reportschema.document.VarRef.create(id, kind.asVarRef()), env.setStack(namedExpr.getEnv()));
          // Null signals a cycle, or a definition that came back null; the reference is kept.
          if (varRef == null) {
            return genrap.odl.intf.types.expr.ValueExpr.createExprRef(visitor.visitSimpleExprRef(id));
          }
          vExpr = varRef.getQuery().getExpr();
          // tryCheck rebuilds the VarRef with the same identifier, so id does not change here.
          id = varRef.getIdent();
          var queryStack = namedExpr.getEnv();
          var currentStack = env.getStack();
          // Computed from the definition and use-site stacks. A positive value allows inlining
          // even when the definition stack is not a prefix of the current one.
          var aggrEnvSize =
       genrap.manip.impl.common.helpers.DataEnvHelpers.getAgrEnvSize(queryStack, currentStack);
          if (
       genrap.manip.impl.common.helpers.DataEnvHelpers.isValidPrefix(queryStack, currentStack) ||
         aggrEnvSize > 0
       ) {
            // Number of frames the use site has beyond the definition. For a definition written at
            // depth 2 and used at depth 5 this is 3, and it is handed to EnvRefFixer together with
            // aggrEnvSize.
            var pushCount = currentStack.size() - queryStack.size();
            var exprFixer =
         new EnvRefFixer(exprs, schemaOrNull, pushCount, aggrEnvSize);
            vExpr = exprFixer.tryFix(vExpr, env);
            // A null from tryFix means the definition is not inlined, so a plain reference is
            // returned instead.
            if (vExpr == null) {
              return genrap.odl.intf.types.expr.ValueExpr.createExprRef(visitor.visitSimpleExprRef(id));
            } else  {
              // The visitor receives the fixed variable together with both the current environment
              // and the definition stack.
              return visitor.visit(getVarRef(vExpr, id), env, namedExpr.getEnv());
            }
          } else {
            // Stacks that are neither prefix-related nor share an aggregation part give no
            // inlining.
            return genrap.odl.intf.types.expr.ValueExpr.createExprRef(visitor.visitSimpleExprRef(id));
          }
        } else if (kind.isUnsupported() || kind.isBaseRef()) {
          return genrap.odl.intf.types.expr.ValueExpr.createExprRef(visitor.visitSimpleExprRef(id));
        } else {
          throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
      }
    }


    private genrap.odl.intf.types.expr.AggregationWithRefExpr checkAggregationWithRef(
    genrap.odl.intf.types.expr.AggregationWithRefExpr expr, genrap.odl.intf.types.query.QueryEnv env) {
      // The identifier is taken from the iterator before rewriting, since the rewrite can replace
      // it.
      var id = getID(expr.getIter());
      var res = checkForExprVal(expr.getIter(), env);
      expr = expr.setIter(res.getNewForExpr());
      genrap.odl.intf.types.expr.ForExpr iterExpr = res.tryGetInlinedForExpr();
      // A frame is pushed only when a schema exists and the result carries a for-expression, so
      // the aggregated expression is checked one level deeper.
      if (schemaOrNull != null && iterExpr != null) {
        env = genrap.manip.impl.common.helpers.DataEnvManip.push(schemaOrNull, env, iterExpr, id);
      }
      var valExpr = checkValueExpr(expr.getExpr(), env);
      expr = expr.setExpr(valExpr);
      return expr;
    }

    /// <summary>
    /// Frame label for anonymous, inline iterators.
    /// </summary>
    private static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();

    private genrap.odl.intf.types.query.EnvIdent getID(genrap.odl.intf.types.expr.ForExprVal iter) {
      genrap.odl.intf.types.query.EnvIdent id;
      // Inline for-expressions get UNKNOWN. Named references get an identifier built from their
      // name.
      if (iter.isForExpr())
        id = UNKNOWN;
      else if (iter.isRef())
        id = genrap.odl.intf.types.query.EnvIdent.createIdent(iter.asRef());
      else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
      return id;
    }

    private genrap.odl.intf.types.query.ForExprRes checkForExprVal(
    genrap.odl.intf.types.expr.ForExprVal forExpr,
    genrap.odl.intf.types.query.QueryEnv env) {
      // The code treats a null id with a non-null iterExpr as an anonymous inline for-expression,
      // and a non-null id as a named reference.
      var iterExpr = genrap.manip.impl.common.helpers.IdHelper.tryGetForExpr(forExpr, exprs);
      var id = genrap.manip.impl.common.helpers.IdHelper.tryGetId(forExpr);
      if (inline) {
        // No definition is available, so at most the name is passed through visitSimpleBaseRef.
        if (iterExpr == null) {
          if (id != null) {
            forExpr = genrap.odl.intf.types.expr.ForExprVal.createRef(visitor.visitSimpleBaseRef(id));
          }
          return genrap.odl.intf.types.query.ForExprRes.create(iterExpr, forExpr);
        }
        if (id == null) {
          iterExpr = checkForExpr(iterExpr, env, UNKNOWN);
          forExpr = genrap.odl.intf.types.expr.ForExprVal.createForExpr(iterExpr);
        } else {
          // The definition stack is read before the walk. getStack throws for inline
          // for-expressions, so it is only reached with a non-null id.
          var exprEnv = getStack(forExpr);
          var currentStack = env.getStack();
          // Walked under its definition stack; a null result means a cycle was found.
          iterExpr = tryCheckForExprRef(iterExpr, id, env.setStack(exprEnv));
          if (iterExpr != null) {
            var aggrEnvSize =
       genrap.manip.impl.common.helpers.DataEnvHelpers.getAgrEnvSize(exprEnv, currentStack);
            if (
              genrap.manip.impl.common.helpers.DataEnvHelpers.isValidPrefix(exprEnv, currentStack) ||
         aggrEnvSize > 0
       ) {
              var pushCount = currentStack.size() - exprEnv.size();
              var exprFixer =
         new EnvRefFixer(exprs, schemaOrNull, pushCount, aggrEnvSize);
              iterExpr = exprFixer.tryFixForExpr(iterExpr, env, genrap.odl.intf.types.query.EnvIdent.createIdent(id));
            } else {
              // Unrelated stacks: inlining is abandoned, and the reference falls back to a renamed
              // plain reference below.
              iterExpr = null;
            }
          }
          if (iterExpr != null) {
            // The definition stack is passed so the visitor receives the inlined subquery together
            // with the scope it was defined in, as for inlined variables.
            forExpr = visitor.visit(id, iterExpr, env, exprEnv);
          } else {
            id = visitor.visitSimpleBaseRef(id);
            forExpr = genrap.manip.impl.common.helpers.IdHelper.setId(forExpr, id);
          }
        }
      } else {
        // Inlining is off. Named references are only renamed, while inline for-expressions are
        // still walked under UNKNOWN.
        if (id != null) {
          id = visitor.visitSimpleBaseRef(id);
          forExpr = genrap.manip.impl.common.helpers.IdHelper.setId(forExpr, id);
        } else if (iterExpr != null) {
          iterExpr = checkForExpr(iterExpr, env, UNKNOWN);
          forExpr = genrap.odl.intf.types.expr.ForExprVal.createForExpr(iterExpr);
        }
      }
      return genrap.odl.intf.types.query.ForExprRes.create(iterExpr, forExpr);
    }

    /// <summary>
    /// Looks up the stack a named for-expression was defined in. It throws an internal error for
    /// inline for-expressions and for names missing from exprs.
    /// </summary>
    private genrap.odl.intf.types.query.EnvStack getStack(genrap.odl.intf.types.expr.ForExprVal forExpr) {
      if (forExpr.isForExpr())
        throw genrap.manip.impl.err.ManipErrors.internalError();
      genrap.odl.intf.types.query.EnvStack stack;
      if (forExpr.isRef()) {
        var type = exprs.tryGet(forExpr.asRef());
        if (type == null)
          throw genrap.manip.impl.err.ManipErrors.internalError();
        stack = type.getEnv();
      } else throw ocean.common.Err.errM(forExpr);
      return stack;
    }

    private genrap.odl.intf.types.expr.ForExpr checkForExpr(
    genrap.odl.intf.types.expr.ForExpr expr,
    genrap.odl.intf.types.query.QueryEnv env,
    genrap.odl.intf.types.query.EnvIdent ident) {
      // Dispatches on for-expression kind and rebuilds the same kind around its checked parts.
      // Error nodes throw wrongData, and unknown kinds throw inconsistentSchema.
      if (expr.isForEntity()) {
        genrap.odl.intf.types.expr.ForEntity entity = expr.asForEntity();
        return genrap.odl.intf.types.expr.ForExpr.createForEntity(checkForEntity(entity, env, ident));
      } else if (expr.isForJoin()) {
        genrap.odl.intf.types.expr.ForEntities entities = expr.asForJoin();
        return genrap.odl.intf.types.expr.ForExpr.createForJoin(checkForEntities(entities, env, ident));
      } else if (expr.isGroupBy()) {
        genrap.odl.intf.types.expr.GroupByExpr group = expr.asGroupBy();
        return genrap.odl.intf.types.expr.ForExpr.createGroupBy(checkGroup(group, env, ident));
      } else if (expr.isIterGroup()) {
        return genrap.odl.intf.types.expr.ForExpr.createIterGroup(checkIterGroup(expr.asIterGroup(), env, ident));
      } else if (expr.isError()) {
        throw genrap.manip.impl.err.ManipErrors.wrongData();
      } else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
    }

    private genrap.odl.intf.types.expr.IterGroupExpr checkIterGroup(
    genrap.odl.intf.types.expr.IterGroupExpr expr,
    genrap.odl.intf.types.query.QueryEnv env,
    genrap.odl.intf.types.query.EnvIdent ident) {
      // The referenced stack index is remapped first. The frame pushed next is then built from the
      // updated expression, and the filter is checked inside that frame.
      int idx = checkStackIdx(expr.getRef(), env);
      expr = expr.setRef(idx);
      genrap.odl.intf.types.erschema.ERSchema schema = schemaOrNull;
      if (schema != null) {
        env = genrap.manip.impl.common.helpers.DataEnvManip.push(
       schema,
       env,
       genrap.odl.intf.types.expr.ForExpr.createIterGroup(expr),
       ident);
      }
      var val = checkValueExpr(expr.getFilter(), env);
      return expr.setFilter(val);
    }

    private int checkStackIdx(int stackIdx, genrap.odl.intf.types.query.QueryEnv env) {
      // The index is wrapped as a local reference at offset 0 so the visitor can remap it. A
      // parameter result keeps the original index, and a local result supplies the new one.
      var envRef = genrap.odl.intf.types.expr.EnvRef.mkLocal(stackIdx, 0);
      envRef = visitor.visit(envRef, env);
      int idx;
      if (envRef.isParam()) {
        idx = stackIdx;
      } else if (envRef.isLocal()) {
        idx = envRef.asLocal().getStackIx();
      } else {
        throw ocean.common.Err.errM(envRef);
      }
      return idx;
    }

    private genrap.odl.intf.types.expr.GroupByExpr checkGroup(genrap.odl.intf.types.expr.GroupByExpr group, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident) {
      // The iterator is checked in the outer environment before any group frame exists.
      var iter = checkGroupByForExpr(group.getIter(), env, ident);
      group = group.setIter(iter);
      var filterEnv = env;
      // Two scopes are kept. Group items see only the iterator's frame, while the filter sees the
      // frame of the whole group-by. Without a schema both remain the outer environment.
      var queryEnv = env;
      genrap.odl.intf.types.erschema.ERSchema schema = schemaOrNull;
      if (schema != null) {
        queryEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(
       schema,
       env,
       genrap.odl.helpers.ForExprHelpers.toForExpr(group.getIter()),
       ident);
        filterEnv = genrap.manip.impl.common.helpers.DataEnvManip.push(
       schema,
       env,
       genrap.odl.intf.types.expr.ForExpr.createGroupBy(group),
       ident);
      }
      group = group.setGroupItems(checkGroupItems(group.getGroupItems(), queryEnv));
      return group.setFilter(checkValueExpr(group.getFilter(), filterEnv));
    }

    private genrap.odl.intf.types.expr.GroupByForExpr checkGroupByForExpr(genrap.odl.intf.types.expr.GroupByForExpr iter, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvIdent ident) {
      var iterExpr = genrap.odl.helpers.ForExprHelpers.toForExpr(iter);
      return genrap.odl.helpers.ForExprHelpers.toGroupByForExpr(checkForExpr(iterExpr, env, ident));
    }

    private genrap.odl.intf.types.expr.GroupItems checkGroupItems(genrap.odl.intf.types.expr.GroupItems items,
  genrap.odl.intf.types.query.QueryEnv env) {
      // The loop body is empty: the increment clause checks item i, stores it back, then advances
      // i.
      for(var i = 0; i < items.size(); items = items.put(i, checkGroupItem(items.get(i), env)), i++) {
      }
      return items;
    }

    private genrap.odl.intf.types.expr.GroupItem checkGroupItem(genrap.odl.intf.types.expr.GroupItem item,
  genrap.odl.intf.types.query.QueryEnv env) {
      // Expression items are walked. Entity items hold nothing to check and are kept.
      if (item.isExpr()) {
        return genrap.odl.intf.types.expr.GroupItem.createExpr(checkValueExpr(item.asExpr(), env));
      } else if (item.isEntity()) {
        return item;
      } else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
    }

    private genrap.odl.intf.types.expr.ForEntities checkForEntities(
    genrap.odl.intf.types.expr.ForEntities entities,
    genrap.odl.intf.types.query.QueryEnv env,
    genrap.odl.intf.types.query.EnvIdent ident) {
      // Each entity's frame is pushed after it is checked, so later entities in the join see
      // earlier ones. In a join of A, B and C, C is checked with the frames of A and B already
      // pushed, while A sees only the outer environment.
      var entitiesSize = entities.size();
      genrap.odl.intf.types.expr.ForEntity entity;
      for (int i = 0; i < entitiesSize; i++) {
        entity = checkForEntity(entities.get(i), env, ident);
        entities = entities.put(i, entity);
        if (schemaOrNull != null) {
          env = genrap.manip.impl.common.helpers.DataEnvManip.push(schemaOrNull, env, entity, ident);
        }
      }
      return entities;
    }

    private genrap.odl.intf.types.expr.ForEntity checkForEntity(
    genrap.odl.intf.types.expr.ForEntity entity,
    genrap.odl.intf.types.query.QueryEnv env,
    genrap.odl.intf.types.query.EnvIdent ident) {
      // The domain is checked before this entity's frame is pushed, so it is resolved in the
      // enclosing scope. The filter, checked after the push, can refer to the entity.
      entity = entity.setDomain(checkDomain(entity.getDomain(), env));
      if (schemaOrNull != null) {
        env = genrap.manip.impl.common.helpers.DataEnvManip.push(schemaOrNull, env, entity, ident);
      }
      var entityFilter = checkValueExpr(entity.getFilter(), env);
      return entity.setFilter(entityFilter);
    }

    private genrap.odl.intf.types.expr.DomainExpr checkDomain(
    genrap.odl.intf.types.expr.DomainExpr domain,
    genrap.odl.intf.types.query.QueryEnv env) {
      // A link's environment reference is remapped by the visitor. "All" domains are unchanged,
      // and where conditions and user-function arguments are walked in the same environment.
      if (domain.isLink()) {
        genrap.odl.intf.types.expr.LinkExpr link = domain.asLink();
        link = link.setEnvRef(visitor.visit(link.getEnvRef(), env));
        return genrap.odl.intf.types.expr.DomainExpr.createLink(link);
      } else if (domain.isAll()) {
        return domain;
      } else if (domain.isWhere()) {
        genrap.odl.intf.types.expr.WhereDomain where = domain.asWhere();
        return genrap.odl.intf.types.expr.DomainExpr.createWhere(
       where.setCondition(checkValueExpr(where.getCondition(), env)));
      } else if (domain.isUserFunct()) {
        var uf = domain.asUserFunct();
        uf = uf.setArgs(checkExprs(uf.getArgs(), env));
        return genrap.odl.intf.types.expr.DomainExpr.createUserFunct(uf);
      } else {
        throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
      }
    }

    private genrap.odl.intf.types.expr.MultiValueExpr checkMulti(genrap.odl.intf.types.expr.MultiValueExpr expr, genrap.odl.intf.types.query.QueryEnv env) {
      return expr.setExprs(checkExprs(expr.getExprs(), env));
    }

    private genrap.odl.intf.types.expr.ValueExprs checkExprs(genrap.odl.intf.types.expr.ValueExprs vExprs,
  genrap.odl.intf.types.query.QueryEnv env) {
      // Each element is checked in order and stored back at its index, keeping the list's length
      // and order.
      var valExprSize = vExprs.size();
      genrap.odl.intf.types.expr.ValueExpr vExpr;
      for (int i = 0; i < valExprSize; i++) {
        vExpr = checkValueExpr(vExprs.get(i), env);
        vExprs = vExprs.put(i, vExpr);
      }
      return vExprs;
    }

    private genrap.odl.intf.types.expr.BinaryValueExpr checkBinary(
    genrap.odl.intf.types.expr.BinaryValueExpr expr,
    genrap.odl.intf.types.query.QueryEnv env) {
      // E1 is walked before E2, so the visitor sees E1's references first and a cycle in E2
      // overwrites badRef last.
      var val = checkValueExpr(expr.getE1(), env);
      expr = expr.setE1(val);
      val = checkValueExpr(expr.getE2(), env);
      expr = expr.setE2(val);
      return expr;
    }

    private genrap.odl.intf.types.expr.UnaryValueExpr checkUnary(
    genrap.odl.intf.types.expr.UnaryValueExpr expr,
    genrap.odl.intf.types.query.QueryEnv env) {
      // The operand is walked, and the unary node keeps its own operator with the rewritten
      // operand.
      return expr.setExpr(checkValueExpr(expr.getExpr(), env));
    }

  }
}
