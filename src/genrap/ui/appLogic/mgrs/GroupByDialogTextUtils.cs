/*
 * Converts between a group-by expression and the text model shown in the group-by dialog, in both
 * directions. Each public static method builds a short-lived instance that holds the text
 * functions, environment, names and schema, then calls the private method of the same name.
 * Printing turns the iteration into text in the given environment and each group item into text in
 * that environment extended by the iteration; a null from the printer becomes an empty string.
 * Parsing reverses this: it parses the iteration text, narrows it to a group-by iteration, extends
 * the environment with it, then parses each item in the extended environment, and reports the
 * first stage that fails.
 */
namespace genrap.ui.appLogic.mgrs {
    using genrap.ufn.intf.types;
    using genrap.odl.intf.types.query;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.expr;
    using genrap.ui.appLogic.intf;
    using genrap.ui.appLogic.mgrs.types;
    using genrap.odl.helpers;
    using genrap.odl;
    /// <summary>Contains methods useful for group by dialog, but not dependable on GUI.</summary>
    public class GroupByDialogTextUtils {
        /// <summary>
        /// Printer and parser for expression, link and iteration text; every text conversion in
        /// this class goes through it.
        /// </summary>
        private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
        /// <summary>
        /// Environment given by the caller; the iteration is printed and parsed in it, and the
        /// group items are handled in it after it is extended by the iteration.
        /// </summary>
        private readonly genrap.odl.intf.types.query.ExtendedEnv env;
        private readonly genrap.ufn.intf.types.UFNames ufn;
        private readonly genrap.odl.intf.types.erschema.ERSchema er;

        /// <summary>
        /// Constant boolean true used as the filter of every parsed group-by expression, since the
        /// dialog model carries no filter; GroupByMgr replaces it with the original expression's
        /// filter through setFilter.
        /// </summary>
        private static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_FILTER =
            genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create("true", genrap.odl.intf.types.datatypes.DataType.createBoolean()));

        /// <summary>
        /// Private, so instances exist only inside the two static entry points, one instance per
        /// call.
        /// </summary>
        private GroupByDialogTextUtils(genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, 
                genrap.odl.intf.types.query.ExtendedEnv env,
                genrap.ufn.intf.types.UFNames ufn, 
                genrap.odl.intf.types.erschema.ERSchema er) {
            this.exprTextFunc = exprTextFunc;
            this.env = env;
            this.ufn = ufn;
            this.er = er;
        }
        
        /// <summary>
        /// Builds the dialog model from gbExpr: the iteration text plus one item per group item,
        /// each tagged as an expression or a link.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.GroupByDialogM printGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr gbExpr,
                genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, 
                genrap.odl.intf.types.query.ExtendedEnv env,
                genrap.ufn.intf.types.UFNames ufn, 
                genrap.odl.intf.types.erschema.ERSchema er) {
            GroupByDialogTextUtils instance = new GroupByDialogTextUtils(exprTextFunc, env, ufn, er);
            return instance.printGroupByExpr(gbExpr);
        }
        
        /// <summary>
        /// Parses a dialog model back into a group-by expression; the result is either Ok with the
        /// expression, or Fail with a reason that names either the iteration text or a numbered
        /// item.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.GroupByParseRes parseGroupByDialogResult(genrap.ui.appLogic.mgrs.types.GroupByDialogM gb,
                genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc, 
                genrap.odl.intf.types.query.ExtendedEnv env,
                genrap.ufn.intf.types.UFNames ufn, 
                genrap.odl.intf.types.erschema.ERSchema erschema) {
            GroupByDialogTextUtils instance = new GroupByDialogTextUtils(exprTextFunc, env, ufn, erschema);
            return instance.parseGroupByDialogResult(gb);
        }
        
        private genrap.ui.appLogic.mgrs.types.GroupByDialogM printGroupByExpr(genrap.odl.intf.types.expr.GroupByExpr gbExpr) {
            
            // The iteration text is printed in the caller's env, while the items below are printed
            // in iterEnv, which already includes the iteration.
            string iterText = printIterExpr(gbExpr.getIter());
            // getIterEnv falls back to env when the extension fails, so printing goes on instead
            // of failing.
            genrap.odl.intf.types.query.ExtendedEnv iterEnv = getIterEnv(gbExpr, env);
            genrap.ui.appLogic.mgrs.types.GroupByDialogItems items = genrap.ui.appLogic.mgrs.types.GroupByDialogItems.EMPTY;
            // Items keep their order, and the kind tag on each one lets parsing choose the
            // matching parser later.
            for (int i = 0; i < gbExpr.getGroupItems().size(); i++) {
                genrap.odl.intf.types.expr.GroupItem item = gbExpr.getGroupItems().get(i);
                if (item.isExpr()) {
                    string exprText = printExpr(item.asExpr(), iterEnv);
                    items = items.add(genrap.ui.appLogic.mgrs.types.GroupByDialogItem.create(exprText, genrap.ui.appLogic.mgrs.types.GroupItemKind.createExpr()));
                } 
                else 
                if (item.isEntity()) {
                    string linkText = printLink(item.asEntity(), iterEnv);
                    items = items.add(genrap.ui.appLogic.mgrs.types.GroupByDialogItem.create(linkText, genrap.ui.appLogic.mgrs.types.GroupItemKind.createLink()));
                } 
                else {
                    // A group item that is neither an expression nor an entity stops printing with
                    // the error from Err.errM.
                    throw ocean.common.Err.errM(item);
                }
            }
            
            return genrap.ui.appLogic.mgrs.types.GroupByDialogM.create(iterText, items);
        }
               
        private genrap.odl.intf.types.query.ExtendedEnv getIterEnv(genrap.odl.intf.types.expr.GroupByExpr gbExpr, genrap.odl.intf.types.query.ExtendedEnv env) {
            // Extends the query part of the environment with the iteration, converted to a plain
            // ForExpr and given an unknown identifier; a null QueryEnv means the extension failed.
            genrap.odl.intf.types.query.QueryEnv queryEnv = genrap.odl.ODLFactory.createEnvUtils(er).tryExtendEnv(env.getEnv(), genrap.odl.helpers.ForExprHelpers.toForExpr(gbExpr.getIter()), genrap.odl.intf.types.query.EnvIdent.createUnknown());
            
            genrap.odl.intf.types.query.ExtendedEnv iterEnv;
            if (queryEnv == null) {
                iterEnv = env;
            } else {
                iterEnv = env.setEnv(queryEnv);
            }
            return iterEnv;
        }
        
        private string printLink(genrap.odl.intf.types.expr.LinkPath path, genrap.odl.intf.types.query.ExtendedEnv iterEnv) {
            // Wraps the path in a LinkExpr based on EnvRef.mkLocal(0, 0) so the link printer can
            // render it; a null result becomes the empty string, so the dialog shows an empty item
            // rather than failing.
            string txt = exprTextFunc.tryPrettyPrintLinkExpr(genrap.odl.intf.types.expr.LinkExpr.create(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0), path), ufn, iterEnv);
            return txt == null ? "" : txt;
        }
        
        private string printExpr(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env) {
            string txt = exprTextFunc.tryPrettyPrintValueExpr(expr, ufn, env);
            return txt == null ? "" : txt;
        }
        
        private string printIterExpr(genrap.odl.intf.types.expr.GroupByForExpr expr) {
            // Converts to a plain ForExpr before printing and uses the field env, not an extended
            // one.
            string txt = exprTextFunc.tryPrettyPrintForExpr(genrap.odl.helpers.ForExprHelpers.toForExpr(expr), env, ufn);
            return txt == null ? "" : txt;
        }
        
        private genrap.ui.appLogic.mgrs.types.GroupByParseRes parseGroupByDialogResult(genrap.ui.appLogic.mgrs.types.GroupByDialogM gb) {
            // Each of the three iteration stages below (parsing, narrowing to a group-by
            // iteration, extending the environment) gives the same Forexpr failure reason, so the
            // result does not tell which stage failed.
            ForExpr iterExpr = tryParseForExpr(gb.getIterExprText(), env, ufn);
            
            GroupByParseRes res;
            if (iterExpr == null) {
                res = genrap.ui.appLogic.mgrs.types.GroupByParseRes.createFail(genrap.ui.appLogic.mgrs.types.GroupByFailReason.createForexpr());
            } else {
                // A parsed ForExpr may not have a form that a group-by iteration allows; null
                // marks that case.
                genrap.odl.intf.types.expr.GroupByForExpr gbForExpr = genrap.odl.helpers.ForExprHelpers.tryToGroupByForExpr(iterExpr);

                if (gbForExpr == null) {
                    res = genrap.ui.appLogic.mgrs.types.GroupByParseRes.createFail(genrap.ui.appLogic.mgrs.types.GroupByFailReason.createForexpr());
                } else {
                    // Unlike getIterEnv, there is no fallback here: a null environment fails the
                    // whole parse.
                    genrap.odl.intf.types.query.ExtendedEnv iterEnv = tryExtendEnv(env, genrap.odl.helpers.ForExprHelpers.toForExpr(gbForExpr), er);

                    if (iterEnv == null) {
                        res = genrap.ui.appLogic.mgrs.types.GroupByParseRes.createFail(genrap.ui.appLogic.mgrs.types.GroupByFailReason.createForexpr());
                    } else {
                        // Items are parsed only after the iteration succeeds, because they are
                        // resolved in iterEnv.
                        GroupItemsParseRes itemsRes = parseGroupByDialogItems(gb.getItems(), iterEnv, ufn);

                        if (itemsRes.isOk()) {
                            res = genrap.ui.appLogic.mgrs.types.GroupByParseRes.createOk(genrap.odl.intf.types.expr.GroupByExpr.create(gbForExpr, itemsRes.asOk(), 
                                    TRUE_FILTER));
                        } else if (itemsRes.isFail()) {
                            // Carries the one-based number of the failing item, or 0 when the item
                            // list is empty.
                            res = genrap.ui.appLogic.mgrs.types.GroupByParseRes.createFail(genrap.ui.appLogic.mgrs.types.GroupByFailReason.createItem(itemsRes.asFail()));
                        } else {
                            // Any other result kind throws.
                            throw ocean.common.Err.errM(itemsRes);
					    }
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// Parses items in order and stops at the first one whose parser returns null, returning
        /// its one-based position; for items "a", "bad", "c" the failure is at i = 1, so the result
        /// is createFail(2). An empty list gives createFail(0), and a list that parses fully gives
        /// Ok with the items in their order.
        /// </summary>
        private genrap.ui.appLogic.mgrs.types.GroupItemsParseRes parseGroupByDialogItems(genrap.ui.appLogic.mgrs.types.GroupByDialogItems items, 
                genrap.odl.intf.types.query.ExtendedEnv iterEnv,
                genrap.ufn.intf.types.UFNames ufn) {
            genrap.odl.intf.types.expr.GroupItems resItems = genrap.odl.intf.types.expr.GroupItems.EMPTY;
                    for (int i = 0; i < items.size(); i++) {
                        genrap.ui.appLogic.mgrs.types.GroupByDialogItem item = items.get(i);
                        genrap.ui.appLogic.mgrs.types.GroupItemKind kind = item.getKind();
                        if (kind.isExpr()) {
                            // Expression items are parsed as value expressions and link items as
                            // link paths, both in iterEnv.
                            genrap.odl.intf.types.expr.ValueExpr expr = exprTextFunc.tryParseValueExpr(item.getExprText(), iterEnv, ufn);
                            if (expr == null) {
                                return genrap.ui.appLogic.mgrs.types.GroupItemsParseRes.createFail(i + 1);
                            }
                            resItems = resItems.add(genrap.odl.intf.types.expr.GroupItem.createExpr(expr));
                       }
                       else 
                       if (kind.isLink()) {
                            genrap.odl.intf.types.expr.LinkPath path = exprTextFunc.tryParseLinkPath(item.getExprText(), ufn, iterEnv);
                            if (path == null) {
                                return genrap.ui.appLogic.mgrs.types.GroupItemsParseRes.createFail(i + 1);
                            }
                            resItems = resItems.add(genrap.odl.intf.types.expr.GroupItem.createEntity(path));
                        } 
                        else {
                            throw ocean.common.Err.errM(kind);
                        }
                    }
                    // Checked after the loop, so an empty list gets here without any parsing; 0
                    // cannot collide with an item number, since those start at 1.
                    if (items.size() == 0) {
                        return genrap.ui.appLogic.mgrs.types.GroupItemsParseRes.createFail(0);
                    }
            return genrap.ui.appLogic.mgrs.types.GroupItemsParseRes.createOk(resItems);
        }
        
        /// <summary>
        /// Same extension as getIterEnv, but it returns null on failure instead of the original
        /// environment.
        /// </summary>
        private genrap.odl.intf.types.query.ExtendedEnv tryExtendEnv(genrap.odl.intf.types.query.ExtendedEnv env, 
                genrap.odl.intf.types.expr.ForExpr iter, 
                genrap.odl.intf.types.erschema.ERSchema erschema) {
            genrap.odl.intf.types.query.QueryEnv queryEnv = genrap.odl.ODLFactory.createEnvUtils(erschema).tryExtendEnv(env.getEnv(), iter, genrap.odl.intf.types.query.EnvIdent.createUnknown());
                    
            genrap.odl.intf.types.query.ExtendedEnv iterEnv;
            if (queryEnv == null) {
                iterEnv = null;
            } else {
                iterEnv = env.setEnv(queryEnv);
            }
            return iterEnv;
        }
        
        private genrap.odl.intf.types.expr.ForExpr tryParseForExpr(string text,
                genrap.odl.intf.types.query.ExtendedEnv env, 
                genrap.ufn.intf.types.UFNames ufn) {
            return exprTextFunc.tryParseForExpr(text, env, ufn);
        }
    }
}
