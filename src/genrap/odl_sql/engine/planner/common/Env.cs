/*
 * Wraps the planner's environment, a CEnv holding a query environment, a scope stack and a
 * parameter map, together with the ER schema and an optional environment error, and translates
 * environment references into core-bound table and value references. Every change produces a new
 * Env through mkEnv or the constructor, keeping the schema and error and rebuilding the trusted
 * utilities from the schema. New scopes are inserted at stack index 0, so a local reference's
 * stack index counts from the innermost scope. Each push also extends the query environment, and
 * getStackDepth checks that the two stacks stay the same size.
 */
namespace genrap.odl_sql.engine.planner.common {
    public class Env {
        private readonly genrap.odl.intf.types.erschema.ERSchema er;
        /// <summary>
        /// Created from the schema in the constructor and used to resolve attribute types and to
        /// extend the query environment for group-by scopes.
        /// </summary>
        private readonly genrap.odl.intf.TrustedEnvUtilsIntf trusted;
        private readonly genrap.odl_sql.engine.planner.types.CEnv env;
        /// <summary>
        /// Null unless set by pushEnvError; carried unchanged into every Env derived through mkEnv.
        /// </summary>
        private readonly genrap.odl.intf.types.datatypes.DataErrorInfo envErrOrNull;
        private Env(genrap.odl_sql.engine.planner.types.CEnv env, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.datatypes.DataErrorInfo envErrOrNull) {
            this.env = env;
            this.er = er;
            this.envErrOrNull = envErrOrNull;
            this.trusted = genrap.odl.ODLFactory.createTrustedEnvUtils(er);
        }
        /// <summary>
        /// Starts with no environment error.
        /// </summary>
        public static genrap.odl_sql.engine.planner.common.Env create(genrap.odl.intf.types.erschema.ERSchema er, genrap.odl_sql.engine.planner.types.CEnv cenv) {
            return new genrap.odl_sql.engine.planner.common.Env(cenv, er, null);
        }
        public virtual genrap.odl_sql.engine.planner.types.CEnv getEnv() {
            return this.env;
        }
        public virtual genrap.odl.intf.types.datatypes.DataErrorInfo tryGetEnvErr() {
            return this.envErrOrNull;
        }
        public override string ToString() {
            return genrap.odl_sql.engine.planner.common.CEnvPP.print(this.env);
        }
        /// <summary>
        /// Parameter references are looked up in the params map; local references select a scope by
        /// stack index and then an item within it, and that item must be an entity or asEntity
        /// throws. Any other reference kind raises an error.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.types.CoreTblRef translateEntity(genrap.odl.intf.types.expr.EnvRef @ref) {
            genrap.odl_sql.engine.planner.common.Env self = this;
            if (@ref.isParam()) {
                return this.env.getParams().tryGet(@ref.asParam());
            } else if (@ref.isLocal()) {
                genrap.odl.intf.types.expr.LocalEnvRef giRef = @ref.asLocal();
                return self.asEntity(this.env.getStack().get(giRef.getStackIx()).getItems().get(giRef.getItemIx()));
            }
            throw ocean.common.Err.errM(@ref);
        }
        /// <summary>
        /// A value item here is a reference of the wrong kind and raises ODLSqlErr; an item that is
        /// neither entity nor value raises the generic error.
        /// </summary>
        private genrap.odl_sql.engine.planner.types.CoreTblRef asEntity(genrap.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                return item.asEntity();
            } else if (item.isValue()) {
                throw genrap.odl_sql.common.ODLSqlErr.err();
            }
            throw ocean.common.Err.errM(item);
        }
        /// <summary>
        /// Answers from the query environment rather than the scope stack, so it yields the entity
        /// option instead of a core table reference.
        /// </summary>
        public virtual genrap.odl.intf.types.query.EntityRefOption resolveEntity(genrap.odl.intf.types.expr.EnvRef @ref) {
            return genrap.odl.ODLFactory.createEnvHelpers().resolveEntityRef(@ref, this.env.getQenv());
        }
        /// <summary>
        /// Only local references are accepted, and the addressed item must be a value, since
        /// asValue rejects entities with ODLSqlErr.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.types.CoreValRef translateValRef(genrap.odl.intf.types.expr.LocalEnvRef giRef) {
            genrap.odl_sql.engine.planner.common.Env self = this;
            genrap.odl_sql.engine.planner.types.CEnvItem item = this.env.getStack().get(giRef.getStackIx()).getItems().get(giRef.getItemIx());
            return self.asValue(item);
        }
        private genrap.odl_sql.engine.planner.types.CoreValRef asValue(genrap.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                throw genrap.odl_sql.common.ODLSqlErr.err();
            } else if (item.isValue()) {
                return item.asValue();
            }
            throw ocean.common.Err.errM(item);
        }
        /// <summary>
        /// Delegates to the trusted utilities against the query environment and keeps only the data
        /// type from the result.
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.DataType resolveAttrType(genrap.odl.intf.types.expr.AttrValueExpr expr) {
            return this.trusted.resolveAttrType(expr, this.env.getQenv()).getType();
        }
        public virtual genrap.odl.intf.types.datatypes.DataType tryResolveValType(genrap.odl.intf.types.expr.LocalEnvRef giRef) {
            return genrap.odl.ODLFactory.createEnvHelpers().tryResolveValueRef(giRef, this.env.getQenv());
        }
        /// <summary>
        /// An unknown parameter name raises ODLSqlErr rather than returning null.
        /// </summary>
        public virtual genrap.odl.intf.types.datatypes.DataType resolveValParamType(string param) {
            genrap.odl.intf.types.query.ParamDataType t = this.env.getQenv().getVParams().tryGet(param);
            if (t != null) {
                return t.getSimpleType();
            } else {
                throw genrap.odl_sql.common.ODLSqlErr.err();
            }
        }
        /// <summary>
        /// Keeps the same CEnv and schema and only replaces the error.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.common.Env pushEnvError(genrap.odl.intf.types.datatypes.DataErrorInfo envErr) {
            return new genrap.odl_sql.engine.planner.common.Env(this.env, this.er, envErr);
        }
        public virtual genrap.odl_sql.engine.planner.common.Env pushEntity(genrap.odl.intf.types.query.EntityRefOption ent, int coreRef, string tblRef) {
            genrap.odl_sql.engine.planner.common.Env self = this;
            return self.mkEnv(genrap.odl_sql.engine.planner.common.Env.pushEntity(this.env, ent, coreRef, tblRef));
        }
        private genrap.odl_sql.engine.planner.common.Env mkEnv(genrap.odl_sql.engine.planner.types.CEnv env) {
            return new genrap.odl_sql.engine.planner.common.Env(env, this.er, this.envErrOrNull);
        }
        /// <summary>
        /// Extends the query environment with the entity under an unknown identity, and inserts at
        /// stack index 0 a scope holding a single entity item for the given core number and table
        /// reference, with no group info. Existing scopes move one index deeper, so a scope at
        /// stack index 0 before the call is at index 1 after it.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnv pushEntity(genrap.odl_sql.engine.planner.types.CEnv env, genrap.odl.intf.types.query.EntityRefOption ent, int coreRef, string tblRef) {
            genrap.odl.intf.types.query.QueryEnv qenv = env.getQenv();
            qenv = genrap.odl.ODLFactory.createEnvHelpers().pushEntity(env.getQenv(), ent, genrap.odl.intf.types.query.EnvIdent.createUnknown());
            genrap.odl_sql.engine.planner.types.CEnvStack stack = env.getStack();
            stack = stack.insert(0, genrap.odl_sql.engine.planner.types.CEnvStackElem.create(genrap.odl_sql.engine.planner.types.CEnvItems.EMPTY.add(genrap.odl_sql.engine.planner.types.CEnvItem.mkEntity(coreRef, tblRef)), (genrap.odl_sql.engine.planner.types.CEnvGroupInfo)null));
            return env.setQenv(qenv).setStack(stack);
        }
        /// <summary>
        /// Rebuilds the CEnv from the same query environment, with the stack and the parameters
        /// passed through incCR, so an entity item bound to core 0 becomes bound to core 1.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.common.Env increaseCoreRefs() {
            genrap.odl_sql.engine.planner.common.Env self = this;
            return self.mkEnv(genrap.odl_sql.engine.planner.types.CEnv.create(this.env.getQenv(), Env.incCR(this.env.getStack()), Env.incCR(this.env.getParams())));
        }
        /// <summary>
        /// Group info is optional on a scope; null stays null.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvGroupInfo tryIncCr(genrap.odl_sql.engine.planner.types.CEnvGroupInfo infoOrNull) {
            genrap.odl_sql.engine.planner.types.CEnvGroupInfo result;
            if (infoOrNull != null) {
                result = Env.incCR(infoOrNull);
            } else {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Shifts both the details entity table reference and the group-by items of the full info.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvGroupInfo incCR(genrap.odl_sql.engine.planner.types.CEnvGroupInfo info) {
            info = info.setDetailsEntityTblRef(Env.incCR(info.getDetailsEntityTblRef()));
            info = info.setFullInfo(Env.incCR(info.getFullInfo()));
            return info;
        }
        /// <summary>
        /// Walks the group-by items by position and writes each back with its core raised by one;
        /// expression and link items are the only kinds accepted, and anything else raises an
        /// error.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvFullGroupInfo incCR(genrap.odl_sql.engine.planner.types.CEnvFullGroupInfo grpInfo) {
            genrap.odl_sql.engine.planner.types.CEnvGBItems items = grpInfo.getGbItems();
            {
                int i0;
                for (i0 = 0; i0 < items.size(); i0++) {
                    genrap.odl_sql.engine.planner.types.CEnvGBItem i = items.get(i0);
                    if (i.isExpr()) {
                        genrap.odl_sql.engine.planner.types.CEnvExprGBItem ei = i.asExpr();
                        i = genrap.odl_sql.engine.planner.types.CEnvGBItem.createExpr(ei.setCore(ei.getCore() + 1));
                    } else if (i.isLink()) {
                        genrap.odl_sql.engine.planner.types.CEnvLinkGBItem li = i.asLink();
                        i = genrap.odl_sql.engine.planner.types.CEnvGBItem.createLink(li.setCore(li.getCore() + 1));
                    } else {
                        throw ocean.common.Err.errM(i);
                    }
                    items = items.put(i0, i);
                }
            }
            return grpInfo.setGbItems(items);
        }
        /// <summary>
        /// The loop body is empty: the update clause replaces element i1 with its shifted copy
        /// before advancing.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvStack incCR(genrap.odl_sql.engine.planner.types.CEnvStack stack) {
            {
                int i1;
                for (i1 = 0; i1 < stack.size(); stack = stack.put(i1, Env.incCR(stack.get(i1))) , i1++) {
                }
            }
            return stack;
        }
        /// <summary>
        /// Shifts every item in the scope, then its group info if there is any.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvStackElem incCR(genrap.odl_sql.engine.planner.types.CEnvStackElem elem) {
            genrap.odl_sql.engine.planner.types.CEnvItems items = elem.getItems();
            {
                int i2;
                for (i2 = 0; i2 < items.size(); items = items.put(i2, Env.incCR(items.get(i2))) , i2++) {
                }
            }
            elem = elem.setItems(items);
            elem = elem.setGroup(Env.tryIncCr(elem.tryGetGroup()));
            return elem;
        }
        private static genrap.odl_sql.engine.planner.types.CEnvItem incCR(genrap.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                return genrap.odl_sql.engine.planner.types.CEnvItem.createEntity(Env.incCR(item.asEntity()));
            } else if (item.isValue()) {
                return genrap.odl_sql.engine.planner.types.CEnvItem.createValue(Env.incCR(item.asValue()));
            }
            throw ocean.common.Err.errM(item);
        }
        private static genrap.odl_sql.engine.planner.types.CoreValRef incCR(genrap.odl_sql.engine.planner.types.CoreValRef @ref) {
            return @ref.setCore(@ref.getCore() + 1);
        }
        private static genrap.odl_sql.engine.planner.types.CoreTblRef incCR(genrap.odl_sql.engine.planner.types.CoreTblRef @ref) {
            return @ref.setCore(@ref.getCore() + 1);
        }
        /// <summary>
        /// Iterates over the entries returned by getAll and writes each one back under its own key
        /// with its table reference's core raised by one.
        /// </summary>
        private static genrap.odl_sql.engine.planner.types.CEnvParams incCR(genrap.odl_sql.engine.planner.types.CEnvParams @params) {
            genrap.odl_sql.engine.planner.types.CEnvParams.Entry[] all = @params.getAll();
            {
                int i3;
                for (i3 = 0; i3 < all.Length; i3++) {
                    @params = @params.put(all[i3].key, Env.incCR(all[i3].value));
                }
            }
            return @params;
        }
        /// <summary>
        /// With an empty link path the target is the entity the reference itself names; otherwise
        /// it is the target of the last link, so for a two-link path the link at position 1 decides
        /// it.
        /// </summary>
        public virtual genrap.odl.intf.types.query.EntityRefOption resolveTarget(genrap.odl.intf.types.expr.LinkExpr linkExpr) {
            genrap.odl.intf.types.expr.LinkPath linkPath = linkExpr.getLinkPath();
            if (linkPath.size() == 0) {
                return this.resolveEntity(linkExpr.getEnvRef());
            } else {
                return genrap.odl_sql.engine.planner.common.ODDL.getTargetEntity(this.er, linkPath.get(linkPath.size() - 1));
            }
        }
        /// <summary>
        /// Requires exactly one ref per group item, checked before anything is built. The query
        /// environment is extended with a group-by for-expression, and a new scope is inserted at
        /// stack index 0 whose items follow the group items in order. Expression items become value
        /// items and entity items become entity items, each bound to core 0 and to the ref at the
        /// same position, with gbInfo attached as the scope's group info.
        /// </summary>
        public virtual genrap.odl_sql.engine.planner.common.Env pushGBItems(genrap.odl.intf.types.expr.GroupByExpr iter, genrap.odl_sql.engine.planner.types.GBItemRefs refs, genrap.odl_sql.engine.planner.types.CEnvGroupInfo gbInfo) {
            genrap.odl_sql.engine.planner.common.Env self = this;
            genrap.odl.intf.types.expr.GroupItems grItems = iter.getGroupItems();
            ocean.common.Err.ensure(grItems.size() == refs.size());
            genrap.odl.intf.types.query.QueryEnv qenv = this.env.getQenv();
            qenv = this.trusted.extendEnv(qenv, genrap.odl.intf.types.expr.ForExpr.createGroupBy(iter), genrap.odl.intf.types.query.EnvIdent.createUnknown());
            genrap.odl_sql.engine.planner.types.CEnv item = this.env.setQenv(qenv);
            genrap.odl_sql.engine.planner.types.CEnvStack stack = item.getStack();
            genrap.odl_sql.engine.planner.types.CEnvItems items = genrap.odl_sql.engine.planner.types.CEnvItems.EMPTY;
            {
                int i4;
                for (i4 = 0; i4 < refs.size(); i4++) {
                    genrap.odl.intf.types.expr.GroupItem grit = grItems.get(i4);
                    genrap.odl_sql.engine.planner.types.CEnvItem envItem;
                    if (grit.isExpr()) {
                        envItem = genrap.odl_sql.engine.planner.types.CEnvItem.mkValue(0, refs.get(i4));
                    } else if (grit.isEntity()) {
                        envItem = genrap.odl_sql.engine.planner.types.CEnvItem.mkEntity(0, refs.get(i4));
                    } else {
                        throw ocean.common.Err.errM(grit);
                    }
                    items = items.add(envItem);
                }
            }
            stack = stack.insert(0, genrap.odl_sql.engine.planner.types.CEnvStackElem.create(items, gbInfo));
            item = item.setStack(stack);
            return self.mkEnv(item);
        }
        private genrap.odl.intf.types.expr.GroupItems mkArr(genrap.odl.intf.types.expr.GroupItem group) {
            return genrap.odl.intf.types.expr.GroupItems.EMPTY.add(group);
        }
        /// <summary>
        /// Fails through ODLSqlErr.ensure if the scope stack and the query environment's stack
        /// differ in size, then returns their shared size.
        /// </summary>
        public virtual int getStackDepth() {
            genrap.odl_sql.common.ODLSqlErr.ensure(this.env.getStack().size() == this.env.getQenv().getStack().size());
            int result = this.env.getStack().size();
            return result;
        }
        /// <summary>
        /// All fields are readonly, so the shallow copy from base.MemberwiseClone shares them with
        /// the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
