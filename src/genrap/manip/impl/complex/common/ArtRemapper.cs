/*
 * Rewrites clipboard content so that its data references become parameters, and builds the data
 * context that goes with them. remap() pulls the report's expressions, asks DataContextUtil which
 * remapper keys the content needs and sets up the starting query environment. Each key is then
 * sorted as a value or an entity. A matching tail is built for it, a unique parameter name is
 * reserved, and a SelectedRemapper whose action adds that parameter is recorded. DataMapper then
 * applies the remappers to the content, and the tails become a ClipboardDataContext. getContent
 * and getContext hold their final values only after remap() has run, and clipContext stays null
 * before that.
 */
using genrap;
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.manip.impl.types;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.common
{
    public class ArtRemapper
    {
        
        private readonly ERSchema schema;
        
        private readonly ReportSchema report;
        
        private readonly RSReportContPtr ptr;
        
        private readonly DataContext context;
        
        /// <summary>
        /// Holds the content passed to the constructor until remap() replaces it with the remapped
        /// content.
        /// </summary>
        private RSContent content;
        
        /// <summary>
        /// Stays null until remap() builds it from the entity and value tails.
        /// </summary>
        private ClipboardDataContext clipContext;
        
        public ArtRemapper(ERSchema schema, DataContext context, RSContent content, ReportSchema 
                           report, RSReportContPtr ptr)
        {
            this.schema = schema;
            this.report = report;
            this.context = context;
            this.clipContext = null;
            this.content = content;
            this.ptr = ptr;
        }
        
        /// <summary>
        /// The remappers must be built from the unmodified content first, because mapping replaces
        /// the content field that getRemappers reads.
        /// </summary>
        public virtual void remap()
        {
            ArtRemapper self = this;
            ArtResult result = self.getRemappers(this.schema, context, content, report);
            content = DataMapper.mapClipboardContent(this.schema, content, result.getRemappers(), report, ptr, 
                                                     false);
            clipContext = ClipboardDataContext.create(result.getEntTails(), result.getVTails());
        }
        
        /// <summary>
        /// The loop carries allParams forward through every key, so each new parameter name avoids
        /// those already handed out. Value keys produce a value tail and an add-value-parameter
        /// action. Entity keys produce an entity tail and an add-optional-parameter action. Both
        /// tail maps are keyed by the chosen parameter name.
        /// </summary>
        private ArtResult getRemappers(ERSchema schema, DataContext context, RSContent content
                                                              , ReportSchema report)
        {
            ArtRemapper self = this;
            ExprDict exprs = ExpressionExtractor.extract(report, schema);
            RemapperKeys keys = DataContextUtil.getNeededKeys(schema, context, content, exprs);
            QueryEnv env = DataContextUtil.createInitialEnv(schema, context);
            SelectedRemapperArray remappers = SelectedRemapperArray.EMPTY;
            EntityTails entTails = EntityTails.EMPTY;
            ValueTails vTails = ValueTails.EMPTY;
            AllParams allParams = AllParams.EMPTY;
            int index;
            ReqRemapperKey key;
            ValueTail valueTail;
            ParamCreateRes valueParam;
            SelectedRemapper valueRemapper;
            EntityRef elemType;
            EntityRefOption cutEntOpt;
            EntityRef tailType;
            EntityTail entityTail;
            ParamCreateRes entityParam;
            SelectedRemapper entityRemapper;
            
            for (index = 0; index < keys.size(); index++)
            {
                key = keys.get(index);
                
                if (self.isValueKey(env, key))
                {
                    valueTail = self.tryGetValueTail(env, key.getKey());
                    valueParam = self.getParamName(key.getKey(), allParams);
                    allParams = valueParam.getParams();
                    valueRemapper = SelectedRemapper.create(key.getKey(), 
                                                self.getValueAction(valueTail.getTailType(), valueTail.getIsList(), valueParam.getParamName(), key.getCutLink()));
                    vTails = vTails.put(valueParam.getParamName(), valueTail);
                    remappers = remappers.add(valueRemapper);
                }
                else
                {
                    elemType = self.getEntityRef(env, key.getKey());
                    // Tries to follow the key's cut link from the element entity to the entity at
                    // its end, which becomes the tail type.
                    cutEntOpt = DataEnvManip.tryGetEntityFromPath(schema, elemType.getEntityName(), key.getCutLink());
                    tailType = cutEntOpt != null ? EntityRefHelpers.tryGetEntity(cutEntOpt) : null;
                    
                    // When the cut link can't be followed, the tail keeps the element type and the
                    // key's cut link is cleared. The tail and the action below both read the
                    // cleared path from the reassigned key.
                    if (tailType == null)
                    {
                        tailType = elemType;
                        key = key.setCutLink(LinkPath.EMPTY);
                    }
                    
                    entityTail = self.createEntityTail(env.getStack(), key, elemType, tailType);
                    entityParam = self.getParamName(key.getKey(), allParams);
                    allParams = entityParam.getParams();
                    entityRemapper = SelectedRemapper.create(key.getKey(), 
                                                self.getAction(entityTail.getTailType(), entityParam.getParamName(), key.getCutLink(), schema, report));
                    entTails = entTails.put(entityParam.getParamName(), entityTail);
                    remappers = remappers.add(entityRemapper);
                }
            }
            
            return ArtResult.create(remappers, entTails, vTails);
        }
        
        private RemapperAction getValueAction(DataType tailType, bool isList, string paramName, 
                                              LinkPath cutLink)
        {
            return RemapperAction.mkAddVParam(paramName, tailType, isList);
        }
        
        /// <summary>
        /// Only two key shapes give a value tail. A local environment reference gives a stack tail
        /// whose ident is the stack item's name plus the item index. A value parameter gives a
        /// parameter tail that uses the parameter's simple type and list flag. Parameter
        /// references, domain-all keys and iteration-group keys are routed to the entity branch by
        /// isValueKey, so reaching them here throws an internal error.
        /// </summary>
        private ValueTail tryGetValueTail(QueryEnv env, RemapperKey key)
        {
            ArtRemapper self = this;
            DataType valueType;
            EnvRef envRef;
            LocalEnvRef localRef;
            EnvStack stack;
            string ident;
            EnvItem item;
            EntityRef entity;
            ParamDataType paramType;
            ValueTail tail;
            
            if (key.isEnvRef())
            {
                envRef = key.asEnvRef();
                
                if (envRef.isParam())
                {
                    throw ManipErrors.internalError();
                }
                else
                {
                    if (envRef.isLocal())
                    {
                        localRef = envRef.asLocal();
                        stack = env.getStack();
                        ident = ArtRemapper.getIdent(stack.get(localRef.getStackIx()));
                        item = self.getItem(stack, localRef);
                        entity = self.getEntityRef(TailHelper.getEntity(item));
                        // A local reference that reaches this method was classed as a value item
                        // by isValueKey, so a missing value type means the state disagrees and it
                        // throws.
                        valueType = TailHelper.tryGetValueType(item);
                        
                        if (valueType == null)
                        {
                            throw ManipErrors.internalError();
                        }
                        
                        tail = ValueTail.create(TailKind.createStack(), TailIdent.mkIdent(ident, localRef.getItemIx()), 
                                             entity, valueType, false, LinkPath.EMPTY);
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            else
            {
                if (key.isVParam())
                {
                    paramType = env.getVParams().tryGet(key.asVParam());
                    
                    if (paramType == null)
                    {
                        throw ManipErrors.internalError();
                    }
                    
                    tail = ValueTail.create(TailKind.createParam(), 
                                         TailIdent.mkIdent(key.asVParam(), 0), 
                                         EntityRef.create(""), paramType.getSimpleType(), paramType.getList(), 
                                         LinkPath.EMPTY);
                }
                else
                {
                    if (key.isDomainAll() || key.isIterGroup())
                    {
                        throw ManipErrors.internalError();
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            
            return tail;
        }
        
        /// <summary>
        /// Falls back to an entity named "emptyEntity" when the option holds no entity.
        /// </summary>
        private EntityRef getEntityRef(EntityRefOption entOpt)
        {
            EntityRef entity = EntityRefHelpers.tryGetEntity(entOpt);
            EntityRef result;
            
            if (entity == null)
            {
                result = EntityRef.create("emptyEntity");
            }
            else
            {
                result = entity;
            }
            
            return result;
        }
        
        /// <summary>
        /// Item index 0 selects the stack item's own item. Any other index n selects entry n - 1 of
        /// its items list, so index 2 reads getItems().get(1).
        /// </summary>
        private EnvItem getItem(EnvStack stack, LocalEnvRef giRef)
        {
            EnvStackItem stackItem = stack.get(giRef.getStackIx());
            int itemIx = giRef.getItemIx();
            
            EnvItem item;
            
            if (itemIx != 0)
            {
                item = stackItem.getItems().get(itemIx - 1);
            }
            else
            {
                item = stackItem.getItem();
            }
            
            return item;
        }
        
        /// <summary>
        /// Chooses the tail kind from the key shape. A parameter reference gives a parameter tail
        /// named after the parameter. A local reference gives a stack tail. Domain-all gives a tail
        /// with no ident, and an iteration group gives an iteration-group tail. For local and group
        /// keys, the ident and root path are filled in only when the stack index lies inside the
        /// stack. Otherwise they stay as no ident and an empty path. Value parameters are not
        /// entity keys and throw.
        /// </summary>
        private EntityTail createEntityTail(EnvStack stack, ReqRemapperKey key, EntityRef 
                                            elemType, EntityRef tailType)
        {
            LinkPath rootPath = LinkPath.EMPTY;
            RemapperKey remapperKey = key.getKey();
            TailKind kind;
            TailIdent ident = TailIdent.createNone();
            EnvRef envRef;
            LocalEnvRef localRef;
            int stackIx;
            int groupIx;
            
            if (remapperKey.isEnvRef())
            {
                envRef = remapperKey.asEnvRef();
                
                if (envRef.isParam())
                {
                    kind = TailKind.createParam();
                    ident = TailIdent.mkIdent(envRef.asParam(), 0);
                }
                else if (envRef.isLocal())
                {
                    kind = TailKind.createStack();
                    localRef = envRef.asLocal();
                    stackIx = localRef.getStackIx();
                    
                    if (stackIx >= 0 && stackIx < stack.size())
                    {
                        ident = TailIdent.mkIdent(ArtRemapper.getIdent(stack.get(stackIx)), 
                                              localRef.getItemIx());
                        rootPath = TailHelper.getRootPath(stack, stackIx);
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                if (remapperKey.isVParam())
                {
                    throw ManipErrors.internalError();
                }
                else
                {
                    if (remapperKey.isDomainAll())
                    {
                        kind = TailKind.createDomainAll();
                        ident = TailIdent.createNone();
                    }
                    else if (remapperKey.isIterGroup())
                    {
                        kind = TailKind.createIterGroup();
                        groupIx = remapperKey.asIterGroup();
                        
                        if (groupIx >= 0 && groupIx < stack.size())
                        {
                            ident = ident = TailIdent.mkIdent(ArtRemapper.getIdent(stack.get(groupIx)), 0);
                            rootPath = TailHelper.getRootPath(stack, groupIx);
                        }
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            
            EntityTail tail = EntityTail.create(kind, ident, tailType, key.getCutLink(), 
                                             rootPath, key.getMaxQty(), 
                                             key.getAllowIterGroup(), tailType.getEntityName());
            return tail;
        }
        
        /// <summary>
        /// Unknown identifiers map to the literal "#UNKNOWN#". Any other identifier shape throws.
        /// </summary>
        private static string getIdent(EnvStackItem item)
        {
            EnvIdent ident = item.getIdent();
            string name;
            
            if (ident.isIdent())
            {
                name = ident.asIdent();
            }
            else if (ident.isUnknown())
            {
                name = "#UNKNOWN#";
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            return name;
        }
        
        /// <summary>
        /// Resolves the entity a key points at. Environment references are looked up in the query
        /// environment, domain-all keys name their entity directly, and iteration groups read the
        /// group's entity. When the lookup finds nothing, an entity ref with an empty name is
        /// returned instead of throwing.
        /// </summary>
        private EntityRef getEntityRef(QueryEnv env, RemapperKey key)
        {
            ArtRemapper self = this;
            EnvRef envRef;
            EntityRefOption entOpt;
            EntityRef resolved;
            GroupEnv group;
            EntityRef groupEntity;
            EntityRef result;
            
            if (key.isEnvRef())
            {
                envRef = key.asEnvRef();
                entOpt = DataEnvManip.tryResolveEnvRef(envRef, env);
                
                if (entOpt == null)
                {
                    result = EntityRef.create("");
                }
                else
                {
                    resolved = EntityRefHelpers.tryGetEntity(entOpt);
                    result = resolved != null ? resolved : EntityRef.create("");
                }
            }
            else
            {
                if (key.isVParam())
                {
                    throw ManipErrors.internalError();
                }
                else
                {
                    if (key.isDomainAll())
                    {
                        result = EntityRef.create(key.asDomainAll());
                    }
                    else if (key.isIterGroup())
                    {
                        group = self.tryGetGroup(env, key.asIterGroup());
                        
                        if (group == null)
                        {
                            result = EntityRef.create("");
                        }
                        else
                        {
                            groupEntity = EntityRefHelpers.tryGetEntity(group.getEntity());
                            result = groupEntity != null ? groupEntity : EntityRef.create("");
                        }
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            
            return result;
        }
        
        /// <summary>
        /// An index at or beyond the stack size yields null rather than an out-of-range access.
        /// </summary>
        private GroupEnv tryGetGroup(QueryEnv env, int ix)
        {
            GroupEnv group;
            
            if (ix >= env.getStack().size())
            {
                group = null;
            }
            else
            {
                group = env.getStack().get(ix).tryGetGroup();
            }
            
            return group;
        }
        
        /// <summary>
        /// Parameter references, domain-all keys and iteration-group keys count as entities, and
        /// value parameters count as values. Local references are decided by whether the referenced
        /// stack item is an entity or a value. Any other shape throws.
        /// </summary>
        private bool isValueKey(QueryEnv env, ReqRemapperKey key)
        {
            ArtRemapper self = this;
            RemapperKey remapperKey = key.getKey();
            EnvRef envRef;
            EnvItem item;
            bool result;
            
            if (remapperKey.isEnvRef())
            {
                envRef = remapperKey.asEnvRef();
                
                if (envRef.isParam())
                {
                    result = false;
                }
                else
                {
                    if (envRef.isLocal())
                    {
                        item = self.getItem(env.getStack(), envRef.asLocal());
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    
                    if (item.isEntity())
                    {
                        result = false;
                    }
                    else
                    {
                        if (item.isValue())
                        {
                            result = true;
                        }
                        else
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                    }
                }
            }
            else
            {
                if (remapperKey.isVParam())
                {
                    result = true;
                }
                else
                {
                    if (remapperKey.isDomainAll() || remapperKey.isIterGroup())
                    {
                        result = false;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            
            return result;
        }
        
        private RemapperAction getAction(EntityRef entity, string paramName, LinkPath path, 
                                         ERSchema schema, ReportSchema report)
        {
            AddOptParamAction paramAction = AddOptParamAction.create(entity, paramName, path);
            return RemapperAction.createAddOptParam(paramAction);
        }
        
        /// <summary>
        /// Starts from the name ParamsHelper derives for the key, or "param1" if it derives none.
        /// While the candidate is already taken, it tries param1, param2 and so on in turn. For
        /// example, with "x" and "param1" taken and a key named "x", it tries x, then param1, then
        /// settles on param2. The chosen name is recorded in the returned params under itself, and
        /// the caller must keep that returned set.
        /// </summary>
        private ParamCreateRes getParamName(RemapperKey key, AllParams @params)
        {
            bool done = false;
            int counter = 1;
            string name = ParamsHelper.tryGetParamName(key);
            
            if (name == null)
            {
                name = new java.lang.StringBuffer().append("param").append(counter).ToString();
            }
            
            int current;
            
            while (!done)
            {
                if (@params.tryGet(name) == null)
                {
                    break;
                }
                
                java.lang.StringBuffer buffer = new java.lang.StringBuffer().append("param");
                counter = (current = counter) + 1;
                name = buffer.append(current).ToString();
            }
            
            @params = @params.put(name, name);
            return ParamCreateRes.create(name, @params);
        }
        
        public virtual ClipboardDataContext getContext()
        {
            return clipContext;
        }
        
        public virtual RSContent getContent()
        {
            return content;
        }
    }
}
