/*
 * Decides whether a value expression can become a potential UF expression tied to one entity, and
 * if so builds it with a string data type. tryExtract first runs search, which walks the
 * expression tree and records the env ref and resolved entity of the first attribute met. Any
 * later attribute must use an equal env ref, and some expression kinds rule the whole expression
 * out. convert then rebuilds the tree with every attribute pointing at one local env ref. The ok,
 * entOrNull and envRefOrNull fields carry state from search to tryExtract and are set only in the
 * constructor, so a second call on the same instance starts from the first call's state.
 */
namespace genrap.ufn.impl {
    public class UFPotExprExtractor {
        
        /// <summary>
        /// ER schema read only by isReturnEntity, to reject attributes whose entity is flagged as a
        /// return entity.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema er;
        
        /// <summary>
        /// Starts true and is only ever cleared, by any search step that rules the expression out;
        /// tryExtract returns null once it is false.
        /// </summary>
        private bool ok;
        
        /// <summary>
        /// Entity resolved from the first attribute's env ref; it becomes the entity of the
        /// extracted UFPotExpr.
        /// </summary>
        private genrap.odl.intf.types.expr.EntityRef entOrNull;
        
        /// <summary>
        /// Env ref of the first attribute search met; null means no attribute has been seen yet,
        /// and every later attribute must eq this one.
        /// </summary>
        private genrap.odl.intf.types.expr.EnvRef envRefOrNull;
        
        public UFPotExprExtractor(genrap.odl.intf.types.erschema.ERSchema er) {
            this.ok = true;
            this.entOrNull = null;
            this.envRefOrNull = null;
            this.er = er;
        }
        
        /// <summary>
        /// Reads only the item at index 0 of the entity stack's env stack and wraps expr unchanged,
        /// with no env ref rewriting, when that item is a concrete entity. An empty stack, an
        /// unknown entity ref or a value item gives null, and any other item kind raises Err.errM.
        /// The env argument and the instance fields are not used here.
        /// </summary>
        public virtual genrap.ufn.intf.types.UFPotExpr tryExtractFromStackWithStringType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EntityStack entityStack) {
            genrap.odl.intf.types.query.EnvStack stack = entityStack.getEnvStack();
            if ((stack.size() > 0)) {
                genrap.odl.intf.types.query.EnvStackItem item = stack.get(0);
                genrap.odl.intf.types.query.EnvItem envItem = item.getItem();
                if (envItem.isEntity()) {
                    genrap.odl.intf.types.query.EntityRefOption entRef = envItem.asEntity();
                    if (entRef.isEntity()) {
                        return genrap.ufn.intf.types.UFPotExpr.create(entRef.asEntity(), expr, genrap.odl.intf.types.datatypes.DataType.createString(), null, null);
                    }
                    else if (entRef.isUnknown()) {
                        return null;
                    }
                    else {
                        throw ocean.common.Err.errM(entRef);
                    }
                }
                else if (envItem.isValue()) {
                    return null;
                }
                else {
                    throw ocean.common.Err.errM(envItem);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Example: for x + y where both attributes use the same env ref and that ref resolves to a
        /// non-return entity, ok stays true, the ref is recorded and the result holds that entity
        /// with both attributes rewritten to the local ref. If y used a different env ref, ok would
        /// be cleared and the result would be null.
        /// </summary>
        public virtual genrap.ufn.intf.types.UFPotExpr tryExtract(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env) {
            this.search(expr, env);
            // A null env ref means search met no attribute, as in an expression of constants only,
            // so there is no entity to tie the expression to and null is returned.
            if ((this.ok && (this.envRefOrNull != null))) {
                // Rewriting happens only after search has accepted the whole tree, because convert
                // leaves rejected kinds as they are and does not check anything itself.
                expr = this.convert(expr);
                genrap.odl.intf.types.expr.EntityRef ent = this.entOrNull;
                if ((ent != null)) {
                    return genrap.ufn.intf.types.UFPotExpr.create(ent, expr, genrap.odl.intf.types.datatypes.DataType.createString(), null, null);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Const and empty leaves need no check, and container kinds are searched recursively.
        /// Parameters, value refs, special SQL, expression refs, errors and the aggregation, exists
        /// and count forms that carry refs clear ok. The walk does not stop once ok is cleared: the
        /// remaining branches are still visited, but nothing can set ok back to true.
        /// </summary>
        private void search(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.QueryEnv env) {
            if (expr.isConstVal()) {
            }
            else if (expr.isEmpty()) {
            }
            else if (expr.isParentheses()) {
                this.search(expr.asParentheses(), env);
            }
            else if (expr.isValueParam()) {
                this.ok = false;
            }
            else if (expr.isUnary()) {
                this.search(expr.asUnary().getExpr(), env);
            }
            else if (expr.isBinaryExpr()) {
                genrap.odl.intf.types.expr.BinaryValueExpr binExpr = expr.asBinaryExpr();
                this.search(binExpr.getE1(), env);
                this.search(binExpr.getE2(), env);
            }
            else if (expr.isMultiExpr()) {
                genrap.odl.intf.types.expr.MultiValueExpr multiExpr = expr.asMultiExpr();
                genrap.odl.intf.types.expr.ValueExprs exprs = multiExpr.getExprs();
                for (int i = 0; (i < exprs.size()); i++) {
                    this.search(exprs.get(i), env);
                }
            }
            else if (expr.isAttribute()) {
                // asAttribute gives an AttrValueExpr, so this call goes to the overload that
                // checks env refs, not back into this method.
                this.search(expr.asAttribute(), env);
            }
            else if (expr.isValueRef()) {
                this.ok = false;
            }
            else if (expr.isValueRef()) {
                this.ok = false;
            }
            else if (expr.isSpecialSql()) {
                this.ok = false;
            }
            else if (expr.isExprRef()) {
                this.ok = false;
            }
            else if (expr.isError()) {
                this.ok = false;
            }
            else if (expr.isAggregationWithRef()) {
                this.ok = false;
            }
            else if (expr.isExistsWithRef()) {
                this.ok = false;
            }
            else if (expr.isCountWithRef()) {
                this.ok = false;
            }
            else {
                // Any expression kind not listed here is treated as an error rather than silently
                // accepted.
                throw ocean.common.Err.errM(expr);
            }
        }
        
        /// <summary>
        /// The first attribute fixes the env ref and the entity; every later attribute is only
        /// compared with that stored env ref.
        /// </summary>
        private void search(genrap.odl.intf.types.expr.AttrValueExpr expr, genrap.odl.intf.types.query.QueryEnv env) {
            genrap.odl.intf.types.expr.EnvRef envRef = expr.getEnvRef();
            genrap.odl.intf.types.expr.EnvRef envRefOrNull = this.envRefOrNull;
            if ((envRefOrNull == null)) {
                // The env ref is stored before it is resolved, so when resolution fails below,
                // later attributes are still compared with it, but ok is already false.
                this.envRefOrNull = envRef;
                // Resolves the env ref against the query env; a null result means the ref names
                // nothing in this env.
                genrap.odl.intf.types.query.EntityRefOption entRef = genrap.odl.ODLFactory.createEnvHelpers().tryResolveEntityRef(envRef, env);
                if (((entRef != null) 
                            == false)) {
                    this.ok = false;
                    return ;
                }
                // Narrows the option to a concrete entity; null here means the ref resolved to
                // something other than an entity.
                genrap.odl.intf.types.expr.EntityRef entRefOrNullx = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entRef);
                if (((entRefOrNullx != null) 
                            == false)) {
                    this.ok = false;
                    return ;
                }
                // Stored before the return-entity check, so entOrNull can hold a rejected entity;
                // tryExtract ignores it because ok is then false.
                this.entOrNull = entRefOrNullx;
                if ((this.isReturnEntity(entRefOrNullx) == true)) {
                    this.ok = false;
                    return ;
                }
            }
            else {
                // Attributes reaching different env refs would tie the expression to more than one
                // entity, so any mismatch rejects the whole expression.
                if ((envRefOrNull.eq(envRef) == false)) {
                    this.ok = false;
                    return ;
                }
            }
        }
        
        /// <summary>
        /// Looks the entity up by name in the ER schema; a name the schema lacks counts as not a
        /// return entity and is accepted.
        /// </summary>
        private bool isReturnEntity(genrap.odl.intf.types.expr.EntityRef ent) {
            genrap.odl.intf.types.erschema.Entity entNode = this.er.getEntities().tryGet(ent.getEntityName());
            if ((entNode == null)) {
                return false;
            }
            return entNode.getIsReturnEntity();
        }
        
        /// <summary>
        /// Rebuilds the tree bottom-up with the same shape, changing only attribute nodes. Each
        /// setter's result is reassigned, and a new ValueExpr wrapper is created for every
        /// container node. All leaf kinds other than attributes are returned as they are.
        /// </summary>
        private genrap.odl.intf.types.expr.ValueExpr convert(genrap.odl.intf.types.expr.ValueExpr expr) {
            if (expr.isConstVal()) {
                return expr;
            }
            else if (expr.isEmpty()) {
                return expr;
            }
            else if (expr.isParentheses()) {
                return genrap.odl.intf.types.expr.ValueExpr.createParentheses(this.convert(expr.asParentheses()));
            }
            else if (expr.isValueParam()) {
                return expr;
            }
            else if (expr.isUnary()) {
                genrap.odl.intf.types.expr.UnaryValueExpr expr2 = expr.asUnary();
                return genrap.odl.intf.types.expr.ValueExpr.createUnary(expr2.setExpr(this.convert(expr2.getExpr())));
            }
            else if (expr.isBinaryExpr()) {
                genrap.odl.intf.types.expr.BinaryValueExpr binExpr = expr.asBinaryExpr();
                binExpr = binExpr.setE1(this.convert(binExpr.getE1()));
                binExpr = binExpr.setE2(this.convert(binExpr.getE2()));
                return genrap.odl.intf.types.expr.ValueExpr.createBinaryExpr(binExpr);
            }
            else if (expr.isMultiExpr()) {
                genrap.odl.intf.types.expr.MultiValueExpr multiExpr = expr.asMultiExpr();
                genrap.odl.intf.types.expr.ValueExprs exprs = multiExpr.getExprs();
                for (int i = 0; (i < exprs.size()); i++) {
                    // put returns the updated list, which must be reassigned for the converted
                    // item to be kept.
                    exprs = exprs.put(i, this.convert(exprs.get(i)));
                }
                return genrap.odl.intf.types.expr.ValueExpr.createMultiExpr(multiExpr.setExprs(exprs));
            }
            else if (expr.isAttribute()) {
                return this.convert(expr.asAttribute());
            }
            else if (expr.isValueRef()) {
                return expr;
            }
            else if (expr.isValueRef()) {
                return expr;
            }
            else if (expr.isSpecialSql()) {
                return expr;
            }
            else if (expr.isExprRef()) {
                return expr;
            }
            else if (expr.isError()) {
                return expr;
            }
            else if (expr.isAggregationWithRef()) {
                return expr;
            }
            else if (expr.isExistsWithRef()) {
                return expr;
            }
            else if (expr.isCountWithRef()) {
                return expr;
            }
            // The kind list mirrors search, so a kind that search would throw on also throws here.
            throw ocean.common.Err.errM(expr);
        }
        
        private genrap.odl.intf.types.expr.ValueExpr convert(genrap.odl.intf.types.expr.AttrValueExpr expr) {
            // Every attribute gets the same EnvRef.mkLocal(0, 0) in place of the ref that search
            // checked, so all attributes in the result share one local ref whatever ref they came
            // with.
            return genrap.odl.intf.types.expr.ValueExpr.createAttribute(expr.setEnvRef(genrap.odl.intf.types.expr.EnvRef.mkLocal(0, 0)));
        }

    }
}
