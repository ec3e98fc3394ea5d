namespace elmevio.odl_sql.engine.planner.common {
    /// <summary>
    /// Immutable view of the planning environment: every push or shift returns a new Env and leaves
    /// this one unchanged.
    /// </summary>
    public class Env {
        private readonly elmevio.odl.intf.types.erschema.ERSchema er;
        private readonly elmevio.odl.intf.TrustedEnvUtilsIntf trusted;
        private readonly elmevio.odl_sql.engine.planner.types.CEnv env;
        private readonly elmevio.odl.intf.types.datatypes.DataErrorInfo envErrOrNull;
        private Env(elmevio.odl_sql.engine.planner.types.CEnv env, elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.datatypes.DataErrorInfo envErrOrNull) {
            this.env = env;
            this.er = er;
            this.envErrOrNull = envErrOrNull;
            // Derived from the schema, so it is rebuilt for every new Env and never copied from
            // the one it came from.
            this.trusted = elmevio.odl.ODLFactory.createTrustedEnvUtils(er);
        }
        public static elmevio.odl_sql.engine.planner.common.Env create(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl_sql.engine.planner.types.CEnv cenv) {
            // A fresh environment carries no error; one is only attached through pushEnvError.
            elmevio.odl_sql.engine.planner.common.Env result = new elmevio.odl_sql.engine.planner.common.Env(cenv, er, null);
            return result;
        }
        public virtual elmevio.odl_sql.engine.planner.types.CEnv getEnv() {
            elmevio.odl_sql.engine.planner.types.CEnv result = this.env;
            return result;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo tryGetEnvErr() {
            elmevio.odl.intf.types.datatypes.DataErrorInfo result = this.envErrOrNull;
            return result;
        }
        public override string ToString() {
            string result = elmevio.odl_sql.engine.planner.types.CEnvPP.print(this.env);
            return result;
        }
        public virtual elmevio.odl_sql.engine.planner.types.CoreTblRef translateEntity(elmevio.odl.intf.types.expr.EnvRef @ref) {
            elmevio.odl_sql.engine.planner.common.Env self = this;
            if (@ref.isParam()) {
                // Parameters are looked up by name and may give null when the name is absent.
                elmevio.odl_sql.engine.planner.types.CoreTblRef result = this.env.getParams().tryGet(@ref.asParam());
                return result;
            } else if (@ref.isLocal()) {
                elmevio.odl.intf.types.expr.LocalEnvRef giRef = @ref.asLocal();
                // Local references pick a stack level first, then an item within that level.
                elmevio.odl_sql.engine.planner.types.CoreTblRef result = self.asEntity(this.env.getStack().get(giRef.getStackIx()).getItems().get(giRef.getItemIx()));
                return result;
            }
            // Reached only when the reference is neither a parameter nor a local one.
            throw ocean.common.Err.errM(@ref);
        }
        /// <summary>
        /// A value item where a table is required is a planner error, not a data error.
        /// </summary>
        private elmevio.odl_sql.engine.planner.types.CoreTblRef asEntity(elmevio.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                elmevio.odl_sql.engine.planner.types.CoreTblRef result = item.asEntity();
                return result;
            } else if (item.isValue()) {
                throw elmevio.odl_sql.common.ODLSqlErr.err();
            }
            throw ocean.common.Err.errM(item);
        }
        public virtual elmevio.odl.intf.types.query.EntityRefOption resolveEntity(elmevio.odl.intf.types.expr.EnvRef @ref) {
            elmevio.odl.intf.types.query.EntityRefOption result = elmevio.odl.ODLFactory.createEnvHelpers().resolveEntityRef(@ref, this.env.getQenv());
            return result;
        }
        public virtual elmevio.odl_sql.engine.planner.types.CoreValRef translateValRef(elmevio.odl.intf.types.expr.LocalEnvRef giRef) {
            elmevio.odl_sql.engine.planner.common.Env self = this;
            elmevio.odl_sql.engine.planner.types.CEnvItem item = this.env.getStack().get(giRef.getStackIx()).getItems().get(giRef.getItemIx());
            elmevio.odl_sql.engine.planner.types.CoreValRef result = self.asValue(item);
            return result;
        }
        /// <summary>
        /// Mirror of asEntity: an entity item where a value is required is rejected.
        /// </summary>
        private elmevio.odl_sql.engine.planner.types.CoreValRef asValue(elmevio.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                throw elmevio.odl_sql.common.ODLSqlErr.err();
            } else if (item.isValue()) {
                elmevio.odl_sql.engine.planner.types.CoreValRef result = item.asValue();
                return result;
            }
            throw ocean.common.Err.errM(item);
        }
        public virtual elmevio.odl.intf.types.datatypes.DataType resolveAttrType(elmevio.odl.intf.types.expr.AttrValueExpr expr) {
            elmevio.odl.intf.types.datatypes.DataType result = this.trusted.resolveAttrType(expr, this.env.getQenv()).getType();
            return result;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataType tryResolveValType(elmevio.odl.intf.types.expr.LocalEnvRef giRef) {
            elmevio.odl.intf.types.datatypes.DataType result = elmevio.odl.ODLFactory.createEnvHelpers().tryResolveValueRef(giRef, this.env.getQenv());
            return result;
        }
        public virtual elmevio.odl.intf.types.datatypes.DataType resolveValParamType(string param) {
            // A missing value parameter raises an error instead of returning null, unlike
            // translateEntity.
            elmevio.odl.intf.types.query.ParamDataType t = this.env.getQenv().getVParams().tryGet(param);
            if (t != null) {
                elmevio.odl.intf.types.datatypes.DataType result = t.getSimpleType();
                return result;
            } else {
                throw elmevio.odl_sql.common.ODLSqlErr.err();
            }
        }
        public virtual elmevio.odl_sql.engine.planner.common.Env pushEnvError(elmevio.odl.intf.types.datatypes.DataErrorInfo envErr) {
            // Keeps the same query state and replaces only the error, so an earlier error is
            // overwritten, not stacked.
            elmevio.odl_sql.engine.planner.common.Env result = new elmevio.odl_sql.engine.planner.common.Env(this.env, this.er, envErr);
            return result;
        }
        public virtual elmevio.odl_sql.engine.planner.common.Env pushEntity(elmevio.odl.intf.types.query.EntityRefOption ent, int coreRef, string tblRef) {
            elmevio.odl_sql.engine.planner.common.Env self = this;
            elmevio.odl_sql.engine.planner.common.Env result = self.mkEnv(elmevio.odl_sql.engine.planner.common.Env.pushEntity(this.env, ent, coreRef, tblRef));
            return result;
        }
        private elmevio.odl_sql.engine.planner.common.Env mkEnv(elmevio.odl_sql.engine.planner.types.CEnv env) {
            // New environments made from this one inherit its current error.
            elmevio.odl_sql.engine.planner.common.Env result = new elmevio.odl_sql.engine.planner.common.Env(env, this.er, this.envErrOrNull);
            return result;
        }
        /// <summary>
        /// Keeps two stacks in step: the query environment and the local stack each get one new
        /// level, which getStackDepth checks.
        /// </summary>
        private static elmevio.odl_sql.engine.planner.types.CEnv pushEntity(elmevio.odl_sql.engine.planner.types.CEnv env, elmevio.odl.intf.types.query.EntityRefOption ent, int coreRef, string tblRef) {
            elmevio.odl.intf.types.query.QueryEnv qenv = env.getQenv();
            // The first read of the query environment is overwritten here; the push is built from
            // env directly.
            qenv = elmevio.odl.ODLFactory.createEnvHelpers().pushEntity(env.getQenv(), ent, elmevio.odl.intf.types.query.EnvIdent.createUnknown());
            elmevio.odl_sql.engine.planner.types.CEnvStack stack = env.getStack();
            // Index 0 is the innermost level, so a new level is inserted at the front and older
            // levels move one step outward.
            stack = stack.insert(0, elmevio.odl_sql.engine.planner.types.CEnvStackElem.create(elmevio.odl_sql.engine.planner.types.CEnvItems.EMPTY.add(elmevio.odl_sql.engine.planner.types.CEnvItem.mkEntity(coreRef, tblRef)), (elmevio.odl_sql.engine.planner.types.CEnvGroupInfo)null));
            elmevio.odl_sql.engine.planner.types.CEnv result = env.setQenv(qenv).setStack(stack);
            return result;
        }
        /// <summary>
        /// Needed when a new query part is pushed on the core stack: every stored reference counts
        /// from the top, so each one must grow by one to keep pointing at the same part. For
        /// example, core 0 becomes 1.
        /// </summary>
        public virtual elmevio.odl_sql.engine.planner.common.Env increaseCoreRefs() {
            elmevio.odl_sql.engine.planner.common.Env self = this;
            // Only the local stack and the parameters are shifted; the query environment holds no
            // core references.
            elmevio.odl_sql.engine.planner.common.Env result = self.mkEnv(elmevio.odl_sql.engine.planner.types.CEnv.create(this.env.getQenv(), Env.incCR(this.env.getStack()), Env.incCR(this.env.getParams())));
            return result;
        }
        /// <summary>
        /// A stack level with no grouping keeps null.
        /// </summary>
        private static elmevio.odl_sql.engine.planner.types.CEnvGroupInfo tryIncCr(elmevio.odl_sql.engine.planner.types.CEnvGroupInfo infoOrNull) {
            elmevio.odl_sql.engine.planner.types.CEnvGroupInfo result;
            if (infoOrNull != null) {
                result = Env.incCR(infoOrNull);
            } else {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// Both the details table and every group-by item carry core references and must move
        /// together.
        /// </summary>
        private static elmevio.odl_sql.engine.planner.types.CEnvGroupInfo incCR(elmevio.odl_sql.engine.planner.types.CEnvGroupInfo info) {
            info = info.setDetailsEntityTblRef(Env.incCR(info.getDetailsEntityTblRef()));
            info = info.setFullInfo(Env.incCR(info.getFullInfo()));
            elmevio.odl_sql.engine.planner.types.CEnvGroupInfo result = info;
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CEnvFullGroupInfo incCR(elmevio.odl_sql.engine.planner.types.CEnvFullGroupInfo grpInfo) {
            elmevio.odl_sql.engine.planner.types.CEnvGBItems items = grpInfo.getGbItems();
            {
                int i0;
                // Items are replaced one by one in the same position, so order and count stay the
                // same.
                for (i0 = 0; i0 < items.size(); i0++) {
                    elmevio.odl_sql.engine.planner.types.CEnvGBItem i = items.get(i0);
                    if (i.isExpr()) {
                        elmevio.odl_sql.engine.planner.types.CEnvExprGBItem ei = i.asExpr();
                        i = elmevio.odl_sql.engine.planner.types.CEnvGBItem.createExpr(ei.setCore(ei.getCore() + 1));
                    } else if (i.isLink()) {
                        elmevio.odl_sql.engine.planner.types.CEnvLinkGBItem li = i.asLink();
                        i = elmevio.odl_sql.engine.planner.types.CEnvGBItem.createLink(li.setCore(li.getCore() + 1));
                    } else {
                        // Any group-by item kind other than expression or link is rejected here
                        // rather than left unshifted.
                        throw ocean.common.Err.errM(i);
                    }
                    items = items.put(i0, i);
                }
            }
            elmevio.odl_sql.engine.planner.types.CEnvFullGroupInfo result = grpInfo.setGbItems(items);
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CEnvStack incCR(elmevio.odl_sql.engine.planner.types.CEnvStack stack) {
            {
                int i1;
                // The put runs after each step, so every level is shifted exactly once.
                for (i1 = 0; i1 < stack.size(); stack = stack.put(i1, Env.incCR(stack.get(i1))) , i1++) {
                }
            }
            elmevio.odl_sql.engine.planner.types.CEnvStack result = stack;
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CEnvStackElem incCR(elmevio.odl_sql.engine.planner.types.CEnvStackElem elem) {
            elmevio.odl_sql.engine.planner.types.CEnvItems items = elem.getItems();
            {
                int i2;
                for (i2 = 0; i2 < items.size(); items = items.put(i2, Env.incCR(items.get(i2))) , i2++) {
                }
            }
            elem = elem.setItems(items);
            // The group info of a level is shifted along with its items.
            elem = elem.setGroup(Env.tryIncCr(elem.tryGetGroup()));
            elmevio.odl_sql.engine.planner.types.CEnvStackElem result = elem;
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CEnvItem incCR(elmevio.odl_sql.engine.planner.types.CEnvItem item) {
            if (item.isEntity()) {
                elmevio.odl_sql.engine.planner.types.CEnvItem result = elmevio.odl_sql.engine.planner.types.CEnvItem.createEntity(Env.incCR(item.asEntity()));
                return result;
            } else if (item.isValue()) {
                elmevio.odl_sql.engine.planner.types.CEnvItem result = elmevio.odl_sql.engine.planner.types.CEnvItem.createValue(Env.incCR(item.asValue()));
                return result;
            }
            throw ocean.common.Err.errM(item);
        }
        private static elmevio.odl_sql.engine.planner.types.CoreValRef incCR(elmevio.odl_sql.engine.planner.types.CoreValRef @ref) {
            elmevio.odl_sql.engine.planner.types.CoreValRef result = @ref.setCore(@ref.getCore() + 1);
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CoreTblRef incCR(elmevio.odl_sql.engine.planner.types.CoreTblRef @ref) {
            elmevio.odl_sql.engine.planner.types.CoreTblRef result = @ref.setCore(@ref.getCore() + 1);
            return result;
        }
        private static elmevio.odl_sql.engine.planner.types.CEnvParams incCR(elmevio.odl_sql.engine.planner.types.CEnvParams @params) {
            // Entries are taken once before the loop; each put replaces the value under an
            // existing key, so no key is added.
            elmevio.odl_sql.engine.planner.types.CEnvParams.Entry[] all = @params.getAll();
            {
                int i3;
                for (i3 = 0; i3 < all.Length; i3++) {
                    @params = @params.put(all[i3].key, Env.incCR(all[i3].value));
                }
            }
            elmevio.odl_sql.engine.planner.types.CEnvParams result = @params;
            return result;
        }
        public virtual elmevio.odl.intf.types.query.EntityRefOption resolveTarget(elmevio.odl.intf.types.expr.LinkExpr linkExpr) {
            elmevio.odl.intf.types.expr.LinkPath linkPath = linkExpr.getLinkPath();
            if (linkPath.size() == 0) {
                elmevio.odl.intf.types.query.EntityRefOption result = this.resolveEntity(linkExpr.getEnvRef());
                return result;
            } else {
                elmevio.odl.intf.types.query.EntityRefOption result = elmevio.odl_sql.device.ODDL.getTargetEntity(this.er, linkPath.get(linkPath.size() - 1));
                return result;
            }
        }
        /// <summary>
        /// Adds one level for a group-by: the i-th group item becomes the i-th stack item, backed
        /// by the i-th entry of refs.
        /// </summary>
        public virtual elmevio.odl_sql.engine.planner.common.Env pushGBItems(elmevio.odl.intf.types.expr.GroupByExpr iter, elmevio.odl_sql.engine.planner.types.GBItemRefs refs, elmevio.odl_sql.engine.planner.types.CEnvGroupInfo gbInfo) {
            elmevio.odl_sql.engine.planner.common.Env self = this;
            elmevio.odl.intf.types.expr.GroupItems grItems = iter.getGroupItems();
            // The two lists are matched by position, so their sizes must agree.
            ocean.common.Err.ensure(grItems.size() == refs.size());
            elmevio.odl.intf.types.query.QueryEnv qenv = this.env.getQenv();
            qenv = this.trusted.extendEnv(qenv, elmevio.odl.intf.types.expr.ForExpr.createGroupBy(iter), elmevio.odl.intf.types.query.EnvIdent.createUnknown());
            elmevio.odl_sql.engine.planner.types.CEnv item = this.env.setQenv(qenv);
            elmevio.odl_sql.engine.planner.types.CEnvStack stack = item.getStack();
            elmevio.odl_sql.engine.planner.types.CEnvItems items = elmevio.odl_sql.engine.planner.types.CEnvItems.EMPTY;
            {
                int i4;
                for (i4 = 0; i4 < refs.size(); i4++) {
                    elmevio.odl.intf.types.expr.GroupItem grit = grItems.get(i4);
                    elmevio.odl_sql.engine.planner.types.CEnvItem envItem;
                    if (grit.isExpr()) {
                        // Core 0 means the part on top of the stack when the level is pushed;
                        // later pushes shift it through increaseCoreRefs.
                        envItem = elmevio.odl_sql.engine.planner.types.CEnvItem.mkValue(0, refs.get(i4));
                    } else if (grit.isEntity()) {
                        envItem = elmevio.odl_sql.engine.planner.types.CEnvItem.mkEntity(0, refs.get(i4));
                    } else {
                        throw ocean.common.Err.errM(grit);
                    }
                    items = items.add(envItem);
                }
            }
            // Pushed as the innermost level, next to the query environment level added above.
            stack = stack.insert(0, elmevio.odl_sql.engine.planner.types.CEnvStackElem.create(items, gbInfo));
            item = item.setStack(stack);
            elmevio.odl_sql.engine.planner.common.Env result = self.mkEnv(item);
            return result;
        }
        private elmevio.odl.intf.types.expr.GroupItems mkArr(elmevio.odl.intf.types.expr.GroupItem group) {
            elmevio.odl.intf.types.expr.GroupItems result = elmevio.odl.intf.types.expr.GroupItems.EMPTY.add(group);
            return result;
        }
        public virtual int getStackDepth() {
            // The local stack and the query environment stack must always have the same depth; a
            // mismatch raises an error.
            elmevio.odl_sql.common.ODLSqlErr.ensure(this.env.getStack().size() == this.env.getQenv().getStack().size());
            int result = this.env.getStack().size();
            return result;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
            object copy = base.MemberwiseClone();
            return copy;
        }
    }
}
