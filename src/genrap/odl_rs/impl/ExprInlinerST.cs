/*
 * Rewrites query expressions by replacing references to named definitions from an expression
 * dictionary with the definitions themselves, recursing through value expressions, iterators,
 * group-bys, domains and sort orders. Each public entry point builds a fresh instance holding the
 * dictionary, environment utilities built from the schema, and the set of ids now being expanded,
 * which is the only state that changes. A referenced definition is first inlined in the
 * environment stack stored with it. Its stack is then compared with the caller's, and
 * EnfRefFixerST adjusts the result. A failure becomes an error value expression, or leaves an
 * iterator reference as it was. Iterator and entity bindings extend the query environment before
 * the filters and expressions that follow them are inlined.
 */
using genrap.odl.intf;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;
using genrap.odl.intf.types.query;
using genrap.odl_rs.impl.types;
using ocean.common;

namespace genrap.odl_rs.impl
{
   /**
    * Inlines expressions.
    */
   public class ExprInlinerST
   {
      /// <summary>
      /// Built from the schema; extends environments with iterators and is handed to every
      /// EnfRefFixerST created here.
      /// </summary>
      private readonly EnvUtilsIntf eu;

      /// <summary>
      /// Identifier for iterators bound without a name; isSameIdent never matches it, not even
      /// against another unknown ident.
      /// </summary>
      private static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();

      /// <summary>
      /// Named definitions, looked up by id for both expression references and iterator references.
      /// </summary>
      private readonly ExprDict exprs;

      /// <summary>
      /// Ids whose definitions are being expanded on the current recursion path. An id is added
      /// before a nested inline and removed after it, so a definition that reaches itself is caught
      /// as a cycle, while the same id used in sibling branches is expanded each time.
      /// </summary>
      private BFSDict nodes;

      private ExprInlinerST(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.ExprDict exprs)
      {
         this.exprs = exprs;
         this.eu = genrap.odl.ODLFactory.createEnvUtils(schema);
         // Starts with no ids marked, so every inlining run begins without cycle history.
         this.nodes = genrap.odl_rs.impl.types.BFSDict.EMPTY;
      }

      /// <summary>
      /// A new instance per call keeps the visited set from leaking between separate inlining
      /// requests.
      /// </summary>
      public static ValueExpr inline(QueryEnv env, ValueExpr expr, ExprDict exprs, ERSchema schema)
      {
         var inliner = new ExprInlinerST(schema, exprs);
         return inliner.inline(env, expr);
      }

      /// <summary>
      /// Returns null instead of recursing when the id is already on the path, which is how cycles
      /// surface. Otherwise the id stays marked only for the duration of the nested inline.
      /// </summary>
      private ValueExpr tryInline(QueryEnv env, ValueExpr expr, string id)
      {
         ValueExpr outExpr = null;
         if (!this.getIsVisited(id))
         {
            this.setVisited(id);
            outExpr = this.inline(env, expr);
            this.setNotVisited(id);
         }

         return outExpr;
      }

      /// <summary>
      /// Same cycle guard as the value-expression overload. A null result makes the caller keep the
      /// iterator as a plain reference.
      /// </summary>
      private ForExpr tryInline(QueryEnv env, ForExpr expr, string id, EnvIdent ident)
      {
         ForExpr outExpr = null;
         if (!this.getIsVisited(id))
         {
            this.setVisited(id);
            outExpr = this.inline(env, expr, ident);
            this.setNotVisited(id);
         }

         return outExpr;
      }

      private void setNotVisited(string id)
      {
         this.nodes = this.nodes.remove(id);
      }

      private void setVisited(string id)
      {
         this.nodes = this.nodes.put(genrap.odl_rs.impl.types.BFSEntry.create(id));
      }

      private bool getIsVisited(string id)
      {
         return this.nodes.hasKey(id);
      }

      /// <summary>
      /// Dispatches on the expression kind. Leaves such as constants, parameters, attributes and
      /// value references come back unchanged; composite kinds are rebuilt around their inlined
      /// children.
      /// </summary>
      private ValueExpr inline(QueryEnv env, ValueExpr expr)
      {
         ValueExpr outExpr;
         if (expr.isConstVal())
         {
            outExpr = expr;
         }
         else if (expr.isEmpty())
         {
            outExpr = expr;
         }
         else if (expr.isParentheses())
         {
            outExpr = ValueExpr.createParentheses(this.inline(env, expr.asParentheses()));
         }
         else if (expr.isValueParam())
         {
            outExpr = expr;
         }
         else if (expr.isUnary())
         {
            outExpr = ValueExpr.createUnary(this.inline(env, expr.asUnary()));
         }
         else if (expr.isBinaryExpr())
         {
            outExpr = ValueExpr.createBinaryExpr(this.inline(env, expr.asBinaryExpr()));
         }
         else if (expr.isMultiExpr())
         {
            outExpr = this.inline(env, expr.asMultiExpr());
         }
         else if (expr.isAttribute())
         {
            outExpr = expr;
         }
         else if (expr.isValueRef())
         {
            outExpr = expr;
         }
         else if (expr.isExprRef())
         {
            // An id missing from the dictionary falls through and the reference is kept as
            // written.
            var id = expr.asExprRef();
            var tempExpr = this.exprs.tryGet(id);
            if (tempExpr != null)
            {
               var info = tempExpr.getKind();
               // Built up front because every failure branch below reports the same
               // illegal-reference message.
               var msg = genrap.odl.intf.types.fixer.ExpressionsFixerMsgType.createIllegalReference(id);
               if (info.isVarRef())
               {
                  var varRef = info.asVarRef();
                  // The definition is inlined under the stack recorded with it rather than the
                  // caller's, so its own references resolve where they were defined.
                  var inliningResult = this.tryInline(env.setStack(tempExpr.getEnv()), varRef.getExpr(), id);
                  if (inliningResult == null)
                  {
                     // Null here means the id is already being expanded higher up, so the
                     // definition refers back to itself.
                     var errorMsg = genrap.odl.intf.types.fixer.ExpressionsFixerMsgType.createCyclicReference(id);
                     outExpr = this.getError(errorMsg);
                     return outExpr;
                  }

                  expr = inliningResult;
                  var exprStack = tempExpr.getEnv();
                  var envStack = env.getStack();
                  // Counts caller stack entries beyond the common bottom part. For example,
                  // definition stack [a,b] and caller stack [a,c,d] share only a, giving diff 2.
                  var diff = this.getAgrEnvSize(exprStack, envStack);
                  // Rejected only when diff is 0 and the definition stack is not a top-aligned
                  // match. For example, definition stack [a,b] inside caller stack [a] gives diff
                  // 0 and fails the prefix check, so it becomes an illegal-reference error.
                  if (this.isValidPrefix(exprStack, envStack) || diff > 0)
                  {
                     // Size difference of the two stacks; it is negative when the definition was
                     // made in a deeper environment. Example: 3 caller entries against 2 gives 1.
                     var expT = envStack.size() - exprStack.size();
                     var fixer = new EnfRefFixerST(expT, diff, eu);
                     expr = fixer.tryFix(expr, env);
                     if (expr == null)
                     {
                        outExpr = this.getError(msg);
                        return outExpr;
                     }
                  }
                  else
                  {
                     outExpr = this.getError(msg);
                     return outExpr;
                  }
               }
               else
               {
                  // Base (iterator) references and unsupported definitions cannot stand in a value
                  // position, so they are reported as illegal.
                  if (info.isUnsupported() || info.isBaseRef())
                  {
                     outExpr = this.getError(msg);
                     return outExpr;
                  }

                  // unreachable
                  throw ocean.common.Err.err();
               }
            }

            // Either the original reference (unknown id) or the inlined and fixed definition.
            outExpr = expr;
         }
         else if (expr.isSpecialSql())
         {
            outExpr = expr;
         }
         else if (expr.isError())
         {
            // unreachable
            throw ocean.common.Err.err();
         }
         else if (expr.isAggregationWithRef())
         {
            // The aggregate, exists and count forms share the iterator-plus-expression handling in
            // the AggregationWithRefExpr overload.
            outExpr = ValueExpr.createAggregationWithRef(this.inline(env, expr.asAggregationWithRef()));
         }
         else if (expr.isExistsWithRef())
         {
            outExpr = ValueExpr.createExistsWithRef(this.inline(env, expr.asExistsWithRef()));
         }
         else if (expr.isCountWithRef())
         {
            outExpr = ValueExpr.createCountWithRef(this.inline(env, expr.asCountWithRef()));
         }
         else
         {
            // Any kind not listed above is treated as an internal error.
            throw ocean.common.Err.errM(expr);
         }

         return outExpr;
      }

      /// <summary>
      /// Wraps an expressions-fixer message in the nested error records so that the failure travels
      /// inside the expression tree as an error value.
      /// </summary>
      private ValueExpr getError(ExpressionsFixerMsgType msg)
      {
         var fixerMsg = QueryFixerMsg.createExpressions(msg);
         var fixerInfo = FixerErrorLocation.createExpression();
         var errMsg = FixerErrorInfo.create(fixerMsg, fixerInfo);
         var dataError = DataErrorInfo.createFixer(errMsg);
         return ValueExpr.createError(dataError);
      }

      /// <summary>
      /// Walks both stacks from index 0 while identifiers match and returns how many caller entries
      /// lie past that shared run. Identical stacks [a,b] give 0; an empty caller stack always
      /// gives 0.
      /// </summary>
      private int getAgrEnvSize(EnvStack exprStack, EnvStack envStack)
      {
         var isEnd = false;
         var i = 0;
         while (!isEnd && envStack.size() > i && exprStack.size() > i)
         {
            if (this.isSameIdent(exprStack.get(i).getIdent(), envStack.get(i).getIdent()))
            {
               i++;
            }
            else
            {
               isEnd = true;
            }
         }

         return envStack.size() - i;
      }

      /// <summary>
      /// Only two named identifiers can match; unknown on either side is a mismatch, and any other
      /// ident kind throws.
      /// </summary>
      private bool isSameIdent(EnvIdent exprIdent, EnvIdent envIdent)
      {
         bool isSameIdent;
         if (exprIdent.isIdent())
         {
            if (envIdent.isIdent())
            {
               isSameIdent = exprIdent.asIdent().Equals(envIdent.asIdent());
            }
            else if (envIdent.isUnknown())
            {
               isSameIdent = false;
            }
            else
            {
               throw ocean.common.Err.errM(envIdent);
            }
         }
         else if (exprIdent.isUnknown())
         {
            isSameIdent = false;
         }
         else
         {
            throw ocean.common.Err.errM(exprIdent);
         }

         return isSameIdent;
      }

      /// <summary>
      /// Aligns the shorter stack with the end of the longer one. Example: [b,c] against [a,b,c]
      /// gives offset 1 and compares b with b and c with c, so it is true. A longer prefix is
      /// always false.
      /// </summary>
      private bool isValidPrefix(EnvStack prefix, EnvStack full)
      {
         var prefSize = prefix.size();
         var fullSize = full.size();
         if (prefSize > fullSize)
         {
            return false;
         }

         var diff = fullSize - prefSize;

         for (var i = 0; i < prefSize; i++)
         {
            if (!this.isSameIdent(prefix.get(i).getIdent(), full.get(i + diff).getIdent()))
            {
               return false;
            }
         }

         return true;
      }

      /// <summary>
      /// Null means the iterator is still a reference, so there is no expression to extend the
      /// environment with.
      /// </summary>
      private ForExpr tryGetIter(ForExprVal iter)
      {
         ForExpr iterExpr;
         if (iter.isForExpr())
         {
            iterExpr = iter.asForExpr();
         }
         else if (iter.isRef())
         {
            iterExpr = null;
         }
         else
         {
            throw ocean.common.Err.errM(iter);
         }

         return iterExpr;
      }

      /// <summary>
      /// Named references keep their name as the binding ident; inline iterator expressions bind as
      /// unknown.
      /// </summary>
      private EnvIdent getIdent(ForExprVal val)
      {
         EnvIdent ident;
         if (val.isForExpr())
         {
            ident = ExprInlinerST.UNKNOWN;
         }
         else if (val.isRef())
         {
            ident = EnvIdent.createIdent(val.asRef());
         }
         else
         {
            throw ocean.common.Err.errM(val);
         }

         return ident;
      }

      private AggregationWithRefExpr inline(QueryEnv env, AggregationWithRefExpr expr)
      {
         // The ident is taken before inlining because inlining can turn a reference into an
         // iterator expression, which would then yield the unknown ident.
         var aggrIdent = this.getIdent(expr.getIter());
         expr = expr.setIter(this.inline(env, expr.getIter()));
         var nextExprOpt = this.tryGetIter(expr.getIter());
         if (nextExprOpt != null)
         {
            // If the environment cannot be extended, the inner expression is inlined in the
            // unextended environment instead of failing.
            var env2 = this.eu.tryExtendEnv(env, nextExprOpt, aggrIdent);
            if (env2 != null)
            {
               env = env2;
            }
         }

         expr = expr.setExpr(this.inline(env, expr.getExpr()));
         return expr;
      }

      /// <summary>
      /// Only base references are expanded. Unknown ids, variable references, unsupported entries,
      /// cycles and failed fixes all return the iterator as a reference.
      /// </summary>
      private ForExprVal inline(QueryEnv env, ForExprVal iter)
      {
         var ident = this.getIdent(iter);
         ForExprVal outIter;
         if (iter.isForExpr())
         {
            outIter = ForExprVal.createForExpr(this.inline(env, iter.asForExpr(), ident));
         }
         else if (iter.isRef())
         {
            var id = iter.asRef();
            var tempExpr = this.exprs.tryGet(id);
            if (tempExpr == null)
            {
               outIter = iter;
               return outIter;
            }

            var info = tempExpr.getKind();

            if (info.isUnsupported() || info.isVarRef())
            {
               outIter = iter;
               return outIter;
            }

            if (info.isBaseRef())
            {
               // The definition is inlined in its own stored stack, and the binding ident is
               // passed on to it.
               var inliningResult = this.tryInline(env.setStack(tempExpr.getEnv()), info.asBaseRef(), id, ident);
               if (inliningResult == null)
               {
                  outIter = ForExprVal.createRef(id);
                  return outIter;
               }

               var exprStack = tempExpr.getEnv();
               var envStack = env.getStack();
               var diff = this.getAgrEnvSize(exprStack, envStack);
               // Same acceptance test as for value references: a top-aligned match or a caller
               // stack that extends past the common bottom part.
               if (this.isValidPrefix(exprStack, envStack) || diff > 0)
               {
                  var expT = envStack.size() - exprStack.size();
                  var fixer = new EnfRefFixerST(expT, diff, this.eu);
                  inliningResult = fixer.tryFixForExpr(inliningResult, env, ident);
                  if (inliningResult == null)
                  {
                     outIter = ForExprVal.createRef(id);
                     return outIter;
                  }
               }
               else
               {
                  outIter = ForExprVal.createRef(id);
                  return outIter;
               }

               outIter = ForExprVal.createForExpr(inliningResult);
            }
            else
            {
               throw ocean.common.Err.errM(tempExpr);
            }
         }
         else
         {
            throw ocean.common.Err.errM(iter);
         }

         return outIter;
      }

      /// <summary>
      /// Error iterators pass through untouched; unknown kinds throw.
      /// </summary>
      private ForExpr inline(QueryEnv env, ForExpr expr, EnvIdent ident)
      {
         ForExpr outExpr;
         if (expr.isForEntity())
         {
            var forEntity = expr.asForEntity();
            outExpr = ForExpr.createForEntity(this.inline(env, forEntity, ident));
         }
         else if (expr.isForJoin())
         {
            var forJoin = expr.asForJoin();
            outExpr = ForExpr.createForJoin(this.inline(env, forJoin, ident));
         }
         else if (expr.isGroupBy())
         {
            var groupBy = expr.asGroupBy();
            // The group source is inlined first so that the environments below are derived from
            // the inlined form.
            groupBy = groupBy.setIter(this.inline(env, groupBy.getIter(), ident));
            var foreExpr = genrap.odl.helpers.ForExprHelpers.toForExpr(groupBy.getIter());
            // Two environments with different scopes: group items see the source iterator under an
            // unknown ident, while the filter sees the grouped result under the caller's ident.
            // Both are derived from the same starting environment.
            var extendedEnv = this.eu.tryExtendEnv(env, foreExpr, ExprInlinerST.UNKNOWN);
            var extendedEnv2 = this.eu.tryExtendEnv(env, ForExpr.createGroupBy(groupBy), ident);
            if (extendedEnv != null)
            {
               env = extendedEnv;
            }

            groupBy = groupBy.setGroupItems(this.inline(env, groupBy.getGroupItems()));
            if (extendedEnv2 != null)
            {
               env = extendedEnv2;
            }

            groupBy = groupBy.setFilter(this.inline(env, groupBy.getFilter()));
            outExpr = ForExpr.createGroupBy(groupBy);
         }
         else if (expr.isIterGroup())
         {
            var iterGroup = expr.asIterGroup();
            // The filter of an iterated group is evaluated with the group itself bound under the
            // given ident.
            var extendedEnv = this.eu.tryExtendEnv(env, expr, ident);
            if (extendedEnv != null)
            {
               env = extendedEnv;
            }

            outExpr = ForExpr.createIterGroup(IterGroupExpr.create(iterGroup.getRef(), this.inline(env, iterGroup.getFilter())));
         }
         else if (expr.isError())
         {
            outExpr = expr;
         }
         else
         {
            throw ocean.common.Err.errM(expr);
         }

         return outExpr;
      }

      /// <summary>
      /// Round-trips through the general ForExpr form so that group-by sources reuse the same
      /// dispatch.
      /// </summary>
      private GroupByForExpr inline(QueryEnv env, GroupByForExpr iter, EnvIdent ident)
      {
         var tempExpr = genrap.odl.helpers.ForExprHelpers.toForExpr(iter);
         var expr = genrap.odl.helpers.ForExprHelpers.toGroupByForExpr(this.inline(env, tempExpr, ident));

         return expr;
      }

      private GroupItems inline(QueryEnv env, GroupItems items)
      {
         int i;
         // Replaces each item in turn and keeps the collection returned by put.
         for (i = 0; i < items.size(); items = items.put(i, this.inline(env, items.get(i))), i++) { }
         return items;
      }

      /// <summary>
      /// Each entity is inlined in an environment that already contains the entities before it, so
      /// later entities and filters can refer to earlier ones.
      /// </summary>
      private ForEntities inline(QueryEnv env, ForEntities iter, EnvIdent ident)
      {
         var size = iter.size();
         for (var i = 0; i < size; i++)
         {
            iter = iter.put(i, this.inline(env, iter.get(i), ident));
            var env2 = this.eu.tryExtendEnv(env, iter.get(i), ident);
            if (env2 != null)
            {
               env = this.getEnv(env2);
            }
         }

         return iter;
      }

      private QueryEnv getEnv(QueryEnv env)
      {
         return env;
      }

      private GroupItem inline(QueryEnv env, GroupItem item)
      {
         GroupItem outItem;
         if (item.isExpr())
         {
            outItem = GroupItem.createExpr(this.inline(env, item.asExpr()));
         }
         else if (item.isEntity())
         {
            outItem = item;
         }
         else
         {
            throw ocean.common.Err.errM(item);
         }

         return outItem;
      }

      /// <summary>
      /// The domain is inlined outside the entity's own binding, and the filter inside it.
      /// </summary>
      private ForEntity inline(QueryEnv env, ForEntity entity, EnvIdent ident)
      {
         entity = entity.setDomain(this.inline(env, entity.getDomain()));
         var env2 = this.eu.tryExtendEnv(env, entity, ident);
         if (env2 != null)
         {
            env = env2;
         }

         entity = entity.setFilter(this.inline(env, entity.getFilter()));
         return entity;
      }

      private DomainExpr inline(QueryEnv env, DomainExpr domain)
      {
         DomainExpr dExpr;
         // Link and all domains contain no expressions to inline.
         if (domain.isLink() || domain.isAll())
         {
            dExpr = domain;
         }
         else if (domain.isWhere())
         {
            var where = domain.asWhere();
            dExpr = DomainExpr.createWhere(where.setCondition(this.inline(env, where.getCondition())));
         }
         else if (domain.isUserFunct())
         {
            var userFunct = domain.asUserFunct();
            userFunct = userFunct.setArgs(this.inline(env, userFunct.getArgs()));
            dExpr = DomainExpr.createUserFunct(userFunct);
         }
         else
         {
            throw ocean.common.Err.errM(domain);
         }

         return dExpr;
      }

      /// <summary>
      /// Arguments are inlined before the kind is checked, so an unsupported kind throws only after
      /// its arguments have been processed.
      /// </summary>
      private ValueExpr inline(QueryEnv env, MultiValueExpr expr)
      {
         expr = expr.setExprs(this.inline(env, expr.getExprs()));
         var kind = expr.getKind();
         ValueExpr outExpr;
         if (kind.isSubstring() || kind.isInList() || kind.isIfElse() || kind.isUserFunc() || kind.isToday() || kind.isStrCat() || kind.isInfixStrCat() || kind.isCreateDate() || kind.isCreateTime() || kind.isReplace() || kind.isLpad() || kind.isRpad())
         {
            outExpr = ValueExpr.createMultiExpr(expr);
         }
         else
         {
            throw ocean.common.Err.errM(kind);
         }

         return outExpr;
      }

      /// <summary>
      /// Inlines elements in order, each in the same environment.
      /// </summary>
      private ValueExprs inline(QueryEnv env, ValueExprs valueExprs)
      {
         var size = valueExprs.size();
         for (var i = 0; i < size; i++)
         {
            valueExprs = valueExprs.put(i, this.inline(env, valueExprs.get(i)));
         }

         return valueExprs;
      }

      /// <summary>
      /// Both operands are inlined independently in the same environment.
      /// </summary>
      private BinaryValueExpr inline(QueryEnv env, BinaryValueExpr expr)
      {
         expr = expr.setE1(this.inline(env, expr.getE1()));
         expr = expr.setE2(this.inline(env, expr.getE2()));
         return expr;
      }

      private UnaryValueExpr inline(QueryEnv env, UnaryValueExpr expr)
      {
         expr = expr.setExpr(this.inline(env, expr.getExpr()));
         return expr;
      }

      /// <summary>
      /// Entry point for ordered iterators; the string names the binding the sort expressions see.
      /// </summary>
      public static OrderedForExpr inline(QueryEnv env, OrderedForExpr expr, ExprDict exprs, ERSchema schema, string ident)
      {
         var inliner = new ExprInlinerST(schema, exprs);
         return inliner.doInline(env, expr, ident);
      }

      private OrderedForExpr doInline(QueryEnv env, OrderedForExpr expr, string id)
      {
         var ident = EnvIdent.createIdent(id);
         expr = expr.setIter(this.inline(env, expr.getIter(), ident));
         // Sort expressions are inlined after the iterator has been bound, so they can refer to it
         // by the given ident.
         var newEnv = this.eu.tryExtendEnv(env, expr.getIter(), ident);
         if (newEnv != null)
         {
            env = newEnv;
         }

         expr = expr.setSortOrder(this.inline(env, expr.getSortOrder()));
         return expr;
      }

      /// <summary>
      /// Each sort entry is inlined in the same extended environment.
      /// </summary>
      private SortOrder inline(QueryEnv env, SortOrder sortOrder)
      {
         var size = sortOrder.size();
         for (var i = 0; i < size; i++)
         {
            sortOrder = sortOrder.put(i, this.inline(env, sortOrder.get(i)));
         }

         return sortOrder;
      }

      /// <summary>
      /// Only the expression is rewritten; the rest of the entry is kept through setExpr.
      /// </summary>
      private OrderExpr inline(QueryEnv env, OrderExpr expr)
      {
         expr = expr.setExpr(this.inline(env, expr.getExpr()));
         return expr;
      }
   }
}
