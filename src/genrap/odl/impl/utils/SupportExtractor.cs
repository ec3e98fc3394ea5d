/*
 * Computes the part of an ER schema that a relational query actually uses: the entities,
 * relationships and functions it reaches, with each entity trimmed to the attributes it needs.
 * extractSupport walks the query parameters and then the root node recursively. It threads a
 * QueryEnv that TrustedEnvUtils extends at every binding, so identifiers, attributes and links
 * resolve to entities. Each hit goes through the addSupport overloads, which copy definitions from
 * the full schema into the ents, rels and funct collections. After the walk, fixed post-passes
 * widen some entities to all their attributes, pull in filter base entities and union members, and
 * add primary-key attributes, before the collections become a new ERSchema.
 */
namespace genrap.odl.impl.utils {
    using ocean.common;
    using genrap.odl.intf.types.expr;
    using genrap.odl.intf.types.erschema;
    using genrap.odl.intf.types.query;
    using genrap.odl.impl.common;
    
    
    /// <summary>
    /// An instance is built only by the static extractSupport and serves one query and schema pair.
    /// Its collections start empty and the shown code never removes entries from them.
    /// </summary>
    public class SupportExtractor {
        
        /// <summary>
        /// Full source schema; definitions copied into the result are looked up here, and the
        /// addSupport overloads skip names that are absent from it.
        /// </summary>
        private readonly ERSchema er;
        
        private readonly RSQuery query;
        
        /// <summary>
        /// Built over er in the constructor; extends the query environment at each binding and
        /// resolves which entity an attribute belongs to.
        /// </summary>
        private readonly TrustedEnvUtils trusted;
        
        /// <summary>
        /// Decides how join conditions, primary keys, user queries, filtered entities and union
        /// entities are found; the methods reading it accept SQL and XML mappings and throw
        /// Err.errM for any other kind.
        /// </summary>
        private readonly Mapping mapping;
        
        /// <summary>
        /// Identifier shared by bindings that get no name of their own: the iterators of
        /// aggregation, exists and count expressions, and the intermediate group-by environments.
        /// </summary>
        private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();
        
        /// <summary>
        /// Collected entities, keyed by name. An entity enters with an empty attribute record and
        /// gains attributes one by one; the field is replaced by the result of each put.
        /// </summary>
        private EntityDefs ents;
        
        /// <summary>
        /// Collected relationships, keyed by relationship name and stored as found in er.
        /// </summary>
        private RelationshipDefs rels;
        
        /// <summary>
        /// Collected functions, keyed by function name and stored as found in er.
        /// </summary>
        private FunctionDefs funct;
        
        /// <summary>
        /// Starts all three collections empty and reads the ER part and the mapping out of the ODDL
        /// schema; the query is kept for the walk in extractSupport.
        /// </summary>
        private SupportExtractor(ODDLSchema oddl, RSQuery query) : 
                base() {
            this.ents = EntityDefs.EMPTY;
            this.rels = RelationshipDefs.EMPTY;
            this.funct = FunctionDefs.EMPTY;
            this.er = oddl.getEr();
            this.query = query;
            this.mapping = oddl.getMapping();
            this.trusted = new TrustedEnvUtils(this.er);
        }
        
        /// <summary>
        /// The query passes through QueryErrorPreprocessor first, and the walk sees only the
        /// processed query; a fresh extractor then does the work.
        /// </summary>
        public static ERSchema extractSupport(RSQuery query, ODDLSchema oddl) {
            query = QueryErrorPreprocessor.process(query);
            SupportExtractor extractor = new SupportExtractor(oddl, query);
            return extractor.extractSupport();
        }
        
        /// <summary>
        /// Adds an entity with its attributes cleared, so only attributes later added by name or by
        /// the post-passes reach the result. A name already collected returns early, which keeps
        /// the attributes gathered so far from being wiped; an unknown name adds nothing.
        /// </summary>
        private void addSupport(EntityRef ref0) {
            string key = ref0.getEntityName();
            if (this.ents.hasKey(key)) {
                return ;
            }
            Entity entity = this.er.getEntities().tryGet(key);
            if (entity != null) {
                this.ents = this.ents.put(key, entity.setAttr(RecAttrType.EMPTY));
            }
        }
        
        /// <summary>
        /// Adds a relationship by name together with both endpoint entities and, for SQL mappings,
        /// the attributes its join conditions use.
        /// </summary>
        private void addSupport(RelRef ref0) {
            string rel = ref0.getRelName();
            if (this.rels.hasKey(rel)) {
                return ;
            }
            Relationship relationship = this.er.getRels().tryGet(rel);
            // Looked up before the existence check, so an unsupported mapping kind throws even for
            // an unknown relationship name.
            EqConds conds = this.tryGetEqConds(rel);
            if (relationship != null) {
                this.rels = this.rels.put(rel, relationship);
                this.addSupport(relationship, conds);
            }
        }
        
        /// <summary>
        /// Returns the equality conditions of a relationship's SQL mapping. It returns null for XML
        /// mappings and for relationships the SQL mapping lacks; other mapping kinds throw.
        /// </summary>
        private EqConds tryGetEqConds(string key) {
            Mapping m = this.mapping;
            if (m.isSql()) {
                RelSQLMapping relDef = m.asSql().getRels().tryGet(key);
                if (relDef != null) {
                    return relDef.getConds();
                }
            }
            else {
                if (!m.isXml()) {
                    throw Err.errM(m);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Adds one attribute of an entity, adding the entity first. If either the entity or the
        /// attribute is missing from er, nothing more happens. Example: for entity Order and key
        /// total, Order enters with no attributes, then its stored copy is replaced by one whose
        /// record also holds total; a second call for total puts the same key again.
        /// </summary>
        private void addSupport(EntityRef ent, AttrRef ref0) {
            this.addSupport(ent);
            string entName = ent.getEntityName();
            string key = ref0.getKey();
            Entity entity = this.er.getEntities().tryGet(entName);
            if (entity == null) {
                return ;
            }
            FieldAttrType attr = entity.getAttr().tryGet(key);
            if (attr == null) {
                return ;
            }
            // Read back from ents rather than from er, so attributes collected earlier stay. The
            // entity is present here because of the call at the top and the null check on er.
            Entity current = this.ents.tryGet(entName);
            current = current.setAttr(current.getAttr().put(key, attr));
            this.ents = this.ents.put(entName, current);
        }
        
        /// <summary>
        /// The walk must come first, since every post-pass only looks at entities it collected.
        /// Entities added by the filter and union passes enter with full attributes. processPK runs
        /// last, so it covers them as well.
        /// </summary>
        private ERSchema extractSupport() {
            this.process(query.getParams());
            // The root node is walked in the environment that EnvUtils builds from the query.
            this.process(query.getRoot(), EnvUtils.mkRootEnv(query));
            this.proccesProcEnts();
            this.processUserQueries();
            this.processEntsWithFilters();
            this.processUnionEnts();
            this.processPK(this.ents);
            return ERSchema.create(this.ents, this.rels, this.funct);
        }
        
        /// <summary>
        /// Adds the primary-key attributes of every collected entity, read from the SQL or XML
        /// mapping.
        /// </summary>
        private void processPK(EntityDefs ents) {
            foreach (EntityDefs.Entry entry in ents.getAll()) {
                Err.errN(entry);
                string ent = entry.key;
                this.addSupportPKs(ent);
            }
        }
        
        private void addSupportPKs(string entName) {
            Mapping m = this.mapping;
            if (m.isSql()) {
                this.addSupportSqlPKs(m.asSql(), entName);
            }
            else {
                if (m.isXml()) {
                    this.addSupportXmlPKs(m.asXml(), entName);
                }
                else {
                    throw Err.errM(m);
                }
            }
        }
        
        /// <summary>
        /// Key columns come from RSQueryArgHelper reading the XML entity mappings; each becomes an
        /// attribute of the entity.
        /// </summary>
        private void addSupportXmlPKs(XMLMapping mapping, string entName) {
            EntityRef entRef = EntityRef.create(entName);
            PKColumns cols = RSQueryArgHelper.getXMLPKColumns(entRef, mapping.getEntities());
            for (int i = 0; (i 
                        < cols.size()); i++) {
                this.addSupport(entRef, cols.get(i).getAttrRef());
            }
        }
        
        /// <summary>
        /// The entity must have an SQL mapping, checked with Err.errN. A key column whose attribute
        /// the entity mapping does not list is skipped with a warning instead of being added.
        /// </summary>
        private void addSupportSqlPKs(SQLMapping mapping, string entName) {
            EntitySQLMapping entMapping = mapping.getEntities().tryGet(entName);
            Err.errN(entMapping);
            PKColumns cols = entMapping.getPkCols();
            for (int i = 0; (i 
                        < cols.size()); i++) {
                PKColumn c = cols.get(i);
                if (entMapping.getAttrs().hasKey(c.getAttrRef().getKey())) {
                    this.addSupport(EntityRef.create(entName), c.getAttrRef());
                }
                else {
                    ODLErr.warn(("odl mapping has no info about key " 
                                    + c.getAttrRef().getKey()));
                }
            }
        }
        
        /// <summary>
        /// Entities flagged as return entities get every attribute from er instead of the trimmed
        /// set; the flag is read from the collected copy.
        /// </summary>
        private void proccesProcEnts() {
            foreach (EntityDefs.Entry entry in ents.getAll()) {
                Err.errN(entry);
                Entity ent = entry.value;
                if (entry.value.getIsReturnEntity()) {
                    Entity entity = this.er.getEntities().tryGet(entry.key);
                    Err.errN(entity);
                    ent = ent.setAttr(entity.getAttr());
                    this.ents = this.ents.put(entry.key, ent);
                }
            }
        }
        
        /// <summary>
        /// Every entity referenced by a query parameter is added with an empty attribute record.
        /// </summary>
        private void process(RSQueryParams @params) {
            EntityRef[] values = @params.getAllValues();
            for (int i = 0; (i 
                        < values.Length); i++) {
                EntityRef p = values[i];
                this.addSupport(p);
            }
        }
        
        /// <summary>
        /// Each variable and each iterator is walked in the same env. An iterator's binding becomes
        /// visible only inside its own nested node, not to its siblings.
        /// </summary>
        private void process(RSQueryNode node, QueryEnv env) {
            QueryVars vars = node.getVars();
            for (int i = 0; (i < vars.size()); i++) {
                this.process(vars.get(i).getExpr(), env);
            }
            QueryIters iters = node.getIters();
            for (int i = 0; (i < iters.size()); i++) {
                this.process(iters.get(i), env);
            }
        }
        
        /// <summary>
        /// Only value and identifier expressions are expected here; other kinds throw.
        /// </summary>
        private void process(QueryVarExpr expr, QueryEnv env) {
            if (expr.isValueExpr()) {
                this.process(expr.asValueExpr(), env);
            }
            else {
                if (expr.isIdentExpr()) {
                    this.process(expr.asIdentExpr(), env);
                }
                else {
                    throw Err.errM(expr);
                }
            }
        }
        
        /// <summary>
        /// Resolves the identifier against the env. When it does not name an entity nothing is
        /// added, not even its link path; otherwise the entity and every relationship on the link
        /// path are added.
        /// </summary>
        private void process(IdentExpr expr, QueryEnv env) {
            EntityRefOption entOrNull = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (entOrNull == null) {
                return ;
            }
            EntityRef entityRef = EntityRefHelpers.tryGetEntity(entOrNull);
            if (entityRef == null) {
                return ;
            }
            this.addSupport(entityRef);
            LinkPath linkPath = expr.getLinkPath();
            for (int i = 0; (i < linkPath.size()); i++) {
                this.addSupport(linkPath.get(i));
            }
        }
        
        /// <summary>
        /// The iterator's expression is walked in the outer env under the iterator's key. The env
        /// is then extended with that binding so the nested node can refer to it.
        /// </summary>
        private void process(QueryIter iter, QueryEnv env) {
            this.process(iter.getExpr(), env, EnvIdent.createIdent(iter.getKey()));
            env = this.trusted.extendEnv(env, iter.getExpr().getIter(), EnvIdent.createIdent(iter.getKey()));
            this.process(iter.getNode(), env);
        }
        
        /// <summary>
        /// Constants, empty values, parameters, special SQL, value refs, expression refs and error
        /// nodes add nothing. Unary, binary and parenthesised forms recurse into their operands,
        /// and attributes, multi-expressions and the reference forms have their own overloads.
        /// Unknown kinds throw.
        /// </summary>
        private void process(ValueExpr expr, QueryEnv env) {
            if (expr.isConstVal() || expr.isEmpty() || expr.isValueParam()) {
                return ;
            }
            if (expr.isUnary()) {
                this.process(expr.asUnary().getExpr(), env);
            }
            else if (expr.isBinaryExpr()) {
                this.process(expr.asBinaryExpr().getE1(), env);
                this.process(expr.asBinaryExpr().getE2(), env);
            }
            else if (expr.isMultiExpr()) {
                this.process(expr.asMultiExpr(), env);
            }
            else if (expr.isAttribute()) {
                this.process(expr.asAttribute(), env);
            }
            else if (expr.isSpecialSql() || expr.isValueRef()) {
                return ;
            }
            else if (expr.isParentheses()) {
                this.process(expr.asParentheses(), env);
            }
            else if (expr.isExprRef() || expr.isError()) {
                return ;
            }
            else if (expr.isAggregationWithRef()) {
                this.process(expr.asAggregationWithRef(), env);
            }
            else if (expr.isExistsWithRef()) {
                // Exists and count bindings get the shared UNKNOWN identifier.
                this.process(expr.asExistsWithRef(), env, SupportExtractor.UNKNOWN);
            }
            else if (expr.isCountWithRef()) {
                this.process(expr.asCountWithRef(), env, SupportExtractor.UNKNOWN);
            }
            else {
                throw Err.errM(expr);
            }
        }
        
        /// <summary>
        /// Operands are always walked first. Built-in kinds need nothing further, a user function
        /// is added to the collected functions, and any other kind throws.
        /// </summary>
        private void process(MultiValueExpr expr, QueryEnv env) {
            this.process(expr.getExprs(), env);
            MultiExprKind kind = expr.getKind();
            if (kind.isSubstring() 
                        || (kind.isInList() 
                        || (kind.isIfElse() 
                        || (kind.isToday() 
                        || (kind.isCreateDate() 
                        || (kind.isCreateTime() 
                        || (kind.isStrCat() 
                        || (kind.isInfixStrCat() 
                        || (kind.isReplace() 
                        || (kind.isLpad() || kind.isRpad())))))))))) {
                return ;
            }
            if (kind.isUserFunc()) {
                this.addSupport(kind.asUserFunc());
            }
            else {
                throw Err.errM(kind);
            }
        }
        
        private void process(ValueExprs exprs, QueryEnv env) {
            for (int i = 0; (i < exprs.size()); i++) {
                this.process(exprs.get(i), env);
            }
        }
        
        /// <summary>
        /// A for-expression is walked; a reference adds nothing here; anything else throws.
        /// </summary>
        private void process(ForExprVal val, QueryEnv env, EnvIdent ident) {
            if (val.isForExpr()) {
                this.process(val.asForExpr(), env, ident);
            }
            else {
                if (!val.isRef()) {
                    throw Err.errM(val);
                }
            }
        }
        
        /// <summary>
        /// The iterator is walked first. Only a for-expression extends the env, so the aggregated
        /// expression can refer to its rows; for a reference, the aggregated expression is walked
        /// in the unchanged env.
        /// </summary>
        private void process(AggregationWithRefExpr expr, QueryEnv env) {
            this.process(expr.getIter(), env, SupportExtractor.UNKNOWN);
            ForExprVal val = expr.getIter();
            if (val.isForExpr()) {
                env = this.trusted.extendEnv(env, val.asForExpr(), SupportExtractor.UNKNOWN);
            }
            else {
                if (!val.isRef()) {
                    throw Err.errM(val);
                }
            }
            this.process(expr.getExpr(), env);
        }
        
        /// <summary>
        /// Like the identifier case, adds the resolved entity and its link path. The attribute
        /// itself goes to the entity that TrustedEnvUtils resolves for the whole expression, which
        /// is resolved separately and need not be the starting entity.
        /// </summary>
        private void process(AttrValueExpr expr, QueryEnv env) {
            EntityRefOption entOrNull = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (entOrNull == null) {
                return ;
            }
            EntityRef entityRef = EntityRefHelpers.tryGetEntity(entOrNull);
            if (entityRef == null) {
                return ;
            }
            this.addSupport(entityRef);
            LinkPath linkPath = expr.getLinkPath();
            for (int i = 0; (i < linkPath.size()); i++) {
                this.addSupport(linkPath.get(i));
            }
            entityRef = EntityRefHelpers.tryGetEntity(this.trusted.resolveAttrEntity(expr, env));
            if (entityRef == null) {
                return ;
            }
            this.addSupport(entityRef, expr.getAttrRef());
        }
        
        /// <summary>
        /// Sort keys are walked in the env extended with the iterator, so they can refer to its
        /// items.
        /// </summary>
        private void process(OrderedForExpr expr, QueryEnv env1, EnvIdent ident) {
            this.process(expr.getIter(), env1, ident);
            env1 = this.trusted.extendEnv(env1, expr.getIter(), ident);
            this.process(expr.getSortOrder(), env1);
        }
        
        private void process(SortOrder order, QueryEnv env) {
            for (int i = 0; (i < order.size()); i++) {
                this.process(order.get(i).getExpr(), env);
            }
        }
        
        /// <summary>
        /// Error nodes are ignored; any kind not listed throws.
        /// </summary>
        private void process(ForExpr expr, QueryEnv env, EnvIdent ident) {
            if (expr.isForEntity()) {
                this.process(expr.asForEntity(), env, ident);
            }
            else if (expr.isForJoin()) {
                this.process(expr.asForJoin(), env, ident);
            }
            else if (expr.isGroupBy()) {
                this.process(expr.asGroupBy(), env, ident);
            }
            else if (expr.isIterGroup()) {
                this.process(expr.asIterGroup(), env, ident);
            }
            else if (!expr.isError()) {
                throw Err.errM(expr);
            }
        }
        
        /// <summary>
        /// The filter sees the env extended with the group itself, rebuilt as a ForExpr.
        /// </summary>
        private void process(IterGroupExpr expr, QueryEnv env, EnvIdent ident) {
            env = this.trusted.extendEnv(env, ForExpr.createIterGroup(expr), ident);
            this.process(expr.getFilter(), env);
        }
        
        /// <summary>
        /// Both derived envs grow from the outer env, not from each other. Group items see the
        /// grouped source (env2), while the filter sees the group-by result (env3).
        /// </summary>
        private void process(GroupByExpr expr, QueryEnv env, EnvIdent ident) {
            ForExpr distinct = ForExprHelpers.toForExpr(expr.getIter());
            this.process(distinct, env, ident);
            QueryEnv env2 = this.trusted.extendEnv(env, distinct, SupportExtractor.UNKNOWN);
            this.process(expr.getGroupItems(), env2);
            QueryEnv env3 = this.trusted.extendEnv(env, ForExpr.createGroupBy(expr), SupportExtractor.UNKNOWN);
            this.process(expr.getFilter(), env3);
        }
        
        private void process(GroupItems items, QueryEnv env2) {
            for (int i = 0; (i < items.size()); i++) {
                this.process(items.get(i), env2);
            }
        }
        
        private void process(GroupItem item, QueryEnv env) {
            if (item.isExpr()) {
                this.process(item.asExpr(), env);
            }
            else {
                if (item.isEntity()) {
                    // An entity group item is wrapped as a LinkExpr on local reference (0, 0) and
                    // resolved in env2, so its entity and link path are added through the link
                    // case.
                    LinkExpr le = LinkExpr.create(EnvRef.mkLocal(0, 0), item.asEntity());
                    this.process(le, env);
                }
                else {
                    throw Err.errM(item);
                }
            }
        }
        
        /// <summary>
        /// The domain is walked in the outer env; the filter gets an env extended with the domain
        /// under ident.
        /// </summary>
        private void process(ForEntity axis, QueryEnv env, EnvIdent ident) {
            this.process(axis.getDomain(), env);
            env = this.trusted.extendFilterEnv(env, axis.getDomain(), ident);
            this.process(axis.getFilter(), env);
        }
        
        /// <summary>
        /// A where-domain adds its entity and walks its condition in the current env, not in one
        /// extended with that entity. A user-function domain adds an entity named like the
        /// function, the function itself and its arguments.
        /// </summary>
        private void process(DomainExpr expr, QueryEnv env) {
            if (expr.isLink()) {
                this.process(expr.asLink(), env);
            }
            else {
                if (expr.isAll()) {
                    this.addSupport(expr.asAll());
                }
                else {
                    if (expr.isWhere()) {
                        this.addSupport(expr.asWhere().getEntity());
                        this.process(expr.asWhere().getCondition(), env);
                    }
                    else {
                        if (expr.isUserFunct()) {
                            UserFunct userFunc = expr.asUserFunct();
                            this.addSupport(EntityRef.create(userFunc.getName().getFn()));
                            this.addSupport(userFunc.getName());
                            this.process(userFunc.getArgs(), env);
                        }
                        else {
                            throw Err.errM(expr);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Adds a function by name once; names absent from er are skipped.
        /// </summary>
        private void addSupport(FunctionRef name) {
            string func = name.getFn();
            if (this.funct.hasKey(func)) {
                return ;
            }
            Function f = this.er.getFunctions().tryGet(func);
            if (f != null) {
                this.funct = this.funct.put(func, f);
            }
        }
        
        /// <summary>
        /// Unlike the identifier and attribute cases, the link path is still walked when the
        /// resolved reference is not an entity; only an unresolved reference stops it.
        /// </summary>
        private void process(LinkExpr expr, QueryEnv env) {
            EntityRefOption entOrNull = EnvUtils.tryResolveEntityRef(expr.getEnvRef(), env);
            if (entOrNull == null) {
                return ;
            }
            EntityRef entityRef = EntityRefHelpers.tryGetEntity(entOrNull);
            if (entityRef != null) {
                this.addSupport(entityRef);
            }
            LinkPath linkPath = expr.getLinkPath();
            for (int i = 0; (i < linkPath.size()); i++) {
                this.addSupport(linkPath.get(i));
            }
        }
        
        /// <summary>
        /// A user-defined relationship carries its own definition and equality conditions and is
        /// never stored in rels; a plain link goes through the lookup by name.
        /// </summary>
        private void addSupport(RelLink link) {
            UserDefRel userDefRelOrNull = link.tryGetUserDefRel();
            if (userDefRelOrNull == null) {
                this.addSupport(link.getRelRef());
            }
            else {
                this.addSupport(userDefRelOrNull.getRel(), userDefRelOrNull.getEqConds());
            }
        }
        
        /// <summary>
        /// Adds both endpoints. Then, for each equality condition, the first column becomes an
        /// attribute of the source entity and the second an attribute of the target. Example: a
        /// condition pairing customerId with id adds customerId to the from-entity and id to the
        /// to-entity.
        /// </summary>
        private void addSupport(Relationship rel, EqConds condsOrNull) {
            this.addSupport(rel.getEntFrom());
            this.addSupport(rel.getEntTo());
            if (condsOrNull != null) {
                for (int i = 0; (i < condsOrNull.size()); i++) {
                    EqCond cond = condsOrNull.get(i);
                    this.addSupport(rel.getEntFrom(), cond.getCol1());
                    this.addSupport(rel.getEntTo(), cond.getCol2());
                }
            }
        }
        
        /// <summary>
        /// Each axis is walked in an env that already includes the earlier axes, so axis 2 can
        /// refer to axes 0 and 1.
        /// </summary>
        private void process(ForEntities axes, QueryEnv env, EnvIdent ident) {
            for (int i = 0; (i < axes.size()); i++) {
                this.process(axes.get(i), env, ident);
                env = this.trusted.extendEnv(env, axes.get(i), ident);
            }
        }
        
        /// <summary>
        /// Returns null for XML mappings, which makes the user-query and union checks answer false
        /// for them.
        /// </summary>
        private static EntitiesSQLMapping tryGetEntitiesSQLMapping(Mapping mapping) {
            if (mapping.isSql()) {
                return mapping.asSql().getEntities();
            }
            if (mapping.isXml()) {
                return null;
            }
            throw Err.errM(mapping);
        }
        
        /// <summary>
        /// True only for an entity whose SQL mapping is backed by a SQL query.
        /// </summary>
        private bool isUserQuery(string key) {
            EntitiesSQLMapping entMappings = SupportExtractor.tryGetEntitiesSQLMapping(this.mapping);
            if (entMappings == null) {
                return false;
            }
            if (!entMappings.hasKey(key)) {
                return false;
            }
            EntitiesSQLMapping.Entry ent = entMappings.tryGetEntry(key);
            if (ent == null) {
                return false;
            }
            else {
                return this.isUserQuery(ent.value.getSqlTable());
            }
        }
        
        /// <summary>
        /// Only the query form counts as a user query; an unknown table form throws.
        /// </summary>
        private bool isUserQuery(SQLTableDef sqlTableDef) {
            if (sqlTableDef.isSqlTableName()) {
                return false;
            }
            if (sqlTableDef.isSqlQuery()) {
                return true;
            }
            if (sqlTableDef.isEntWithFilter()) {
                return false;
            }
            if (sqlTableDef.isUnionEnt()) {
                return false;
            }
            throw Err.errM(sqlTableDef);
        }
        
        private bool isUnionEnt(string key) {
            EntitiesSQLMapping entMappings = SupportExtractor.tryGetEntitiesSQLMapping(this.mapping);
            if (entMappings == null) {
                return false;
            }
            if (!entMappings.hasKey(key)) {
                return false;
            }
            EntitiesSQLMapping.Entry ent = entMappings.tryGetEntry(key);
            if (ent == null) {
                return false;
            }
            else {
                return this.isUnionEnt(ent.value.getSqlTable());
            }
        }
        
        /// <summary>
        /// Only the union form answers true; an unknown table form throws.
        /// </summary>
        private bool isUnionEnt(SQLTableDef sqlTableDef) {
            if (sqlTableDef.isSqlTableName() 
                        || (sqlTableDef.isSqlQuery() || sqlTableDef.isEntWithFilter())) {
                return false;
            }
            if (sqlTableDef.isUnionEnt()) {
                return true;
            }
            throw Err.errM(sqlTableDef);
        }
        
        /// <summary>
        /// Entities backed by a SQL query receive every attribute from er instead of the trimmed
        /// set; an entity missing from er fails the Err.errN check.
        /// </summary>
        private void processUserQueries() {
            foreach (EntityDefs.Entry entry in this.ents.getAll()) {
                Err.errN(entry);
                Entity ent = entry.value;
                if (this.isUserQuery(entry.key)) {
                    Entity entity = this.er.getEntities().tryGet(entry.key);
                    Err.errN(entity);
                    ent = ent.setAttr(entity.getAttr());
                    this.ents = this.ents.put(entry.key, ent);
                }
            }
        }
        
        /// <summary>
        /// Filtered entities get all attributes from er, and their base entity is added in full. An
        /// entity missing from er is skipped here rather than checked.
        /// </summary>
        private void processEntsWithFilters() {
            EntityDefs entDefs = this.er.getEntities();
            foreach (EntityDefs.Entry entry in this.ents.getAll()) {
                Err.errN(entry);
                Entity ent = entry.value;
                if (this.isEntWithFilter(entry.key)) {
                    Entity entity = entDefs.tryGet(entry.key);
                    if (entity != null) {
                        ent = ent.setAttr(entity.getAttr());
                        this.ents = this.ents.put(entry.key, ent);
                        this.processBaseEnt(entry.key, entDefs);
                    }
                }
            }
        }
        
        /// <summary>
        /// Union entities get all attributes, and their member entities are added in full from er.
        /// </summary>
        private void processUnionEnts() {
            EntityDefs entDefs = this.er.getEntities();
            foreach (EntityDefs.Entry entry in this.ents.getAll()) {
                Err.errN(entry);
                Entity ent = entry.value;
                if (this.isUnionEnt(entry.key)) {
                    Entity entity = entDefs.tryGet(entry.key);
                    Err.errN(entity);
                    ent = ent.setAttr(entity.getAttr());
                    this.ents = this.ents.put(entry.key, ent);
                    this.processUnionEnts(entry.key, entDefs);
                }
            }
        }
        
        /// <summary>
        /// Members are added in order, overwriting any trimmed copies already collected. The loop
        /// stops at the first member missing from er, so members after it are not added.
        /// </summary>
        private void processUnionEnts(string key, EntityDefs entDefs) {
            UnionEnt unionOrNull = this.tryGetUnionEnt(key);
            if (unionOrNull == null) {
                return ;
            }
            UnionRelatedEnts unionEnts = unionOrNull.getUnionEnts();
            for (int i = 0; (i < unionEnts.size()); i++) {
                string entName = unionEnts.get(i).getEntName();
                Entity entity = entDefs.tryGet(entName);
                if (entity == null) {
                    break;
                }
                this.ents = this.ents.put(entName, entity);
            }
        }
        
        /// <summary>
        /// Returns the union definition for an SQL-mapped union entity. It returns null for other
        /// table forms, for unmapped names and for XML mappings.
        /// </summary>
        private UnionEnt tryGetUnionEnt(string key) {
            Mapping m = this.mapping;
            if (m.isSql()) {
                EntitiesSQLMapping entMappings = m.asSql().getEntities();
                EntitySQLMapping ent = entMappings.tryGet(key);
                if (ent == null) {
                    return null;
                }
                SQLTableDef table = ent.getSqlTable();
                if (    table.isSqlTableName() 
                            || (table.isSqlQuery() || table.isEntWithFilter())) {
                    return null;
                }
                if (table.isUnionEnt()) {
                    return table.asUnionEnt();
                }
                throw Err.errM(table);
            }
            if (m.isXml()) {
                return null;
            }
            throw Err.errM(m);
        }
        
        /// <summary>
        /// For SQL the table form decides; for XML an entity counts as filtered when its mapping
        /// has a filter.
        /// </summary>
        private bool isEntWithFilter(string key) {
            Mapping m = this.mapping;
            if (m.isSql()) {
                EntitiesSQLMapping entMappings = m.asSql().getEntities();
                EntitiesSQLMapping.Entry entry = entMappings.tryGetEntry(key);
                if (entry == null) {
                    return false;
                }
                SQLTableDef table = entry.value.getSqlTable();
                if (    table.isSqlTableName() 
                            || table.isSqlQuery()) {
                    return false;
                }
                if (table.isEntWithFilter()) {
                    return true;
                }
                if (table.isUnionEnt()) {
                    return false;
                }
                throw Err.errM(table);
            }
            if (m.isXml()) {
                EntitiesXMLMapping entMappings = m.asXml().getEntities();
                EntityXMLMapping ent = entMappings.tryGet(key);
                if (ent == null) {
                    return false;
                }
                return (ent.tryGetFilter() != null);
            }
            throw Err.errM(m);
        }
        
        /// <summary>
        /// Adds the base entity of a filtered entity with all its attributes, overwriting any
        /// trimmed copy already collected. Nothing happens when there is no filter or the base is
        /// missing from er.
        /// </summary>
        private void processBaseEnt(string key, EntityDefs entDefs) {
            EntWithFilter entOrNull = this.tryGetEntWithFilter(key);
            if (entOrNull == null) {
                return ;
            }
            string baseName = entOrNull.getBaseEntFilter().getBaseName();
            Entity baseEnt = entDefs.tryGet(baseName);
            if (baseEnt == null) {
                return ;
            }
            this.ents = this.ents.put(baseName, baseEnt);
        }
        
        /// <summary>
        /// For XML the filter is wrapped into an EntWithFilter named after the entity, so both
        /// mapping kinds yield the base name the same way.
        /// </summary>
        private EntWithFilter tryGetEntWithFilter(string key) {
            Mapping m = this.mapping;
            if (m.isSql()) {
                EntitiesSQLMapping entMappings = m.asSql().getEntities();
                EntitySQLMapping ent = entMappings.tryGet(key);
                if (ent == null) {
                    return null;
                }
                SQLTableDef table = ent.getSqlTable();
                if (    table.isSqlTableName() 
                            || table.isSqlQuery()) {
                    return null;
                }
                if (table.isEntWithFilter()) {
                    return table.asEntWithFilter();
                }
                if (table.isUnionEnt()) {
                    return null;
                }
                throw Err.errM(table);
            }
            if (m.isXml()) {
                EntitiesXMLMapping entMappings = m.asXml().getEntities();
                EntityXMLMapping ent = entMappings.tryGet(key);
                if (ent == null) {
                    return null;
                }
                BaseEntFilter filter = ent.tryGetFilter();
                if (filter == null) {
                    return null;
                }
                return EntWithFilter.create(key, filter);
            }
            throw Err.errM(m);
        }
    }
}
