/*
 * Static helpers that read and build QueryEnv values. Their stack holds EnvStackItems, each with a
 * main item and a list of extra items. A local reference names a stack index and an item index,
 * where item index 0 is the main item and 1+j is the j-th extra item. Parameter references resolve
 * against the environment's params. The helpers turn report parameters into an empty environment,
 * list the entities on the stack, shift references relative to a base height, and compare stack
 * identifiers. Indexes past the end of the stack or item list give null or false, while items or
 * references of an unexpected kind throw.
 */
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.helpers;
using genrap.reportschema.document;
using genrap.manip.impl.err;
using ocean.common;
using genrap.odl;

namespace genrap.manip.impl.common.helpers
{
    public class DataEnvHelpers
    {
        public static int getStackSize(QueryEnv env)
        {
            int size = env.getStack().size();
            return size;
        }

        public static EntityRefOption tryGetEntity(QueryEnv env, EnvRef envRef)
        {
            EntityRefOption result = ODLFactory.createEnvHelpers().tryResolveEntityRef(
                envRef, env);
            return result;
        }

        /// <summary>
        /// Maps each entity parameter's key to its value's entity ref, giving the params of a query
        /// environment.
        /// </summary>
        private static RSQueryParams toQueryParams(RSEntityParams paramsch)
        {
            RSEntityParams.Entry[] paramsArray = paramsch.getAll();
            RSQueryParams queryParams = RSQueryParams.EMPTY;
            for (int i = 0; i < paramsArray.Length; ++i)
            {
                queryParams = queryParams.put(paramsArray[i].key, paramsArray[i].value.getRef());
            }
            return queryParams;
        }

        public static QueryEnv createEmpty()
        {
            return createEmpty(RSEntityParams.EMPTY, RSQueryValueParams.EMPTY);
        }

        /// <summary>
        /// The result has an empty stack, so only parameter references can resolve in it.
        /// </summary>
        public static QueryEnv createEmpty(RSEntityParams @params, RSQueryValueParams vparams)
        {
            return QueryEnv.create(EnvStack.EMPTY, toQueryParams(@params), vparams);
        }

        /// <summary>
        /// Walks every stack item. The main item gets ref (i, 0) and extra item j gets (i, 1+j).
        /// Value items are skipped, as are entity items whose option holds no entity.
        /// </summary>
        public static EntityInfoArray getStackEntitiesInfo(QueryEnv env)
        {
            EnvStack envStack = env.getStack();
            EntityInfoArray result = EntityInfoArray.EMPTY;
            for (int i = 0; i < envStack.size(); ++i)
            {
                EnvStackItem envStackItem = envStack.get(i);
                EntityInfo entityInfo = tryGetStackItemEntityInfo(envStackItem.getItem(),
                    EnvRef.mkLocal(i, 0));
                if (entityInfo != null)
                {
                    result = result.add(entityInfo);
                }

                for (int j = 0; j < envStackItem.getItems().size(); ++j)
                {
                    entityInfo = tryGetStackItemEntityInfo(envStackItem.getItems().get(j),
                        EnvRef.mkLocal(i, 1 + j));
                    if (entityInfo != null)
                    {
                        result = result.add(entityInfo);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// An entity item yields info only when its option resolves to an entity. A value item
        /// yields null, and any other kind throws.
        /// </summary>
        private static EntityInfo tryGetStackItemEntityInfo(EnvItem item, EnvRef envRef)
        {
            EntityInfo result = null;
            if (item.isEntity())
            {
                EntityRefOption entityRef = item.asEntity();
                EntityRef entity = EntityRefHelpers.tryGetEntity(entityRef);
                if (entity != null)
                {
                    result = EntityInfo.create(entity, envRef);
                }
            }
            else if (!item.isValue())
            {
                throw ManipErrors.inconsistentSchema();
            }
            return result;
        }

        /// <summary>
        /// Entity parameters map to their titles. Value parameters map to their own key, since they
        /// have no separate title here.
        /// </summary>
        public static AllParams getAllParams(RSEntityParams entParams, RSQueryValueParams vParams)
        {
            AllParams result = AllParams.EMPTY;

            RSEntityParams.Entry[] entParamsArray = entParams.getAll();
            for (int i = 0; i < entParamsArray.Length; ++i)
            {
                result = result.put(entParamsArray[i].key,
                    entParamsArray[i].value.getTitle());
            }

            RSQueryValueParams.Entry[] vParamsArray = vParams.getAll();
            for (int i = 0; i < vParamsArray.Length; ++i)
            {
                result = result.put(vParamsArray[i].key, vParamsArray[i].key);
            }
            return result;
        }

        /// <summary>
        /// Parameter refs pass through unchanged. For a local ref, headerEnvSize = stack size -
        /// baseH, and the index is shifted down by that amount. For example, with stack size 5 and
        /// baseH 2 the header is 3, so index 4 becomes 1 and index 2 throws an internal error.
        /// </summary>
        public static EnvRef getAbsoluteRef(QueryEnv localEnv, EnvRef @ref, int baseH)
        {
            if (@ref.isParam())
            {
                return @ref;
            }

            if (@ref.isLocal())
            {
                int headerEnvSize = getStackSize(localEnv) - baseH;

                LocalEnvRef localRef = @ref.asLocal();

                if (localRef.getStackIx() < headerEnvSize)
                {
                    throw ManipErrors.internalError();
                }
                return EnvRef.createLocal(
                    localRef.setStackIx(localRef.getStackIx() - headerEnvSize));
            }

            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// A parameter ref counts as stack index 0. A local ref gives its stack index, and any
        /// other kind throws.
        /// </summary>
        public static int asLocal(EnvRef @ref)
        {
            if (@ref.isParam())
            {
                return 0;
            }

            if (@ref.isLocal())
            {
                return @ref.asLocal().getStackIx();
            }

            throw Err.errM(@ref);
        }

        /// <summary>
        /// A ref is free when it points at or past the local part of the stack. For example, with
        /// stack size 5 and baseH 2, env0Size is 3, so ref 3 is free and ref 2 is not.
        /// </summary>
        public static bool isFree(QueryEnv localEnv, int @ref, int baseH)
        {
            int env0Size = getStackSize(localEnv) - baseH;
            return (@ref >= env0Size);
        }

        /// <summary>
        /// The prefix is compared with the last pSize entries of full. For example, with prefix
        /// size 2 and full size 5, prefix[0] is checked against full[3] and prefix[1] against
        /// full[4]. An empty prefix always matches, and an unknown ident on either side makes the
        /// result false.
        /// </summary>
        public static bool isValidPrefix(EnvStack prefix, EnvStack full)
        {
            int pSize = prefix.size();
            int fSize = full.size();

            if (pSize > fSize)
            {
                return false;
            }

            int delta = fSize - pSize;
            for (int i = 0; i < pSize; ++i)
            {
                if (!isSameIdent(prefix.get(i).getIdent(), full.get(i + delta).getIdent()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Drops entries from index 0 of both stacks while their idents match, then returns how
        /// many environment entries remain. For example, exprStack [a,b] and envStack [a,c,d] drop
        /// a, stop at b versus c, and return 2.
        /// </summary>
        public static int getAgrEnvSize(EnvStack exprStack, EnvStack envStack)
        {
            bool finished = false;

            while (!finished && envStack.size() > 0 && exprStack.size() > 0)
            {
                if (isSameIdent(exprStack.get(0).getIdent(), envStack.get(0).getIdent()))
                {
                    exprStack = exprStack.remove(0);
                    envStack = envStack.remove(0);
                }
                else
                {
                    finished = true;
                }
            }

            int result = envStack.size();
            return result;
        }

        /// <summary>
        /// A parameter ref is an entity when the params hold an entity under its name. A local ref
        /// that points at a missing item is not an entity. Any other ref kind, or an item that is
        /// neither entity nor value, throws.
        /// </summary>
        public static bool isEntity(QueryEnv env, EnvRef @ref)
        {
            if (@ref.isParam())
            {
                EntityRef paramEntity = env.getParams().tryGet(@ref.asParam());
                return ((paramEntity != null));
            }

            if (@ref.isLocal())
            {
                LocalEnvRef localRef = @ref.asLocal();

                    EnvItem envItem = tryGetItem(env, localRef);
                if (envItem == null)
                {
                    return false;
                }
                if (envItem.isEntity())
                {
                    return true;
                }

                if (envItem.isValue())
                {
                    return false;
                }

                throw ManipErrors.inconsistentSchema();
            }

            throw ManipErrors.inconsistentSchema();
        }

        private static EnvItem tryGetItem(QueryEnv env, LocalEnvRef giRef)
        {
            EnvStackItem envStackItem = tryGetEnvStackItem(
                env.getStack(), giRef.getStackIx());
            if (envStackItem == null)
            {
                return null;
            }

            return tryGetSubItem(envStackItem, giRef.getItemIx());
        }

        /// <summary>
        /// Item index 0 selects the main item. Higher indexes are shifted down by one into the
        /// extra items, and a result outside that list gives null.
        /// </summary>
        private static EnvItem tryGetSubItem(EnvStackItem item, int itemIx)
        {
            EnvItem result;
            if (itemIx == 0)
            {
                result = item.getItem();
            }
            else
            {
                EnvItems envItems = item.getItems();

                itemIx += -1;
                if (itemIx < envItems.size() && itemIx >= 0)
                {
                    result = envItems.get(itemIx);
                }
                else
                {
                    result = null;
                }
            }

            return result;
        }

        private static EnvStackItem tryGetEnvStackItem(
            EnvStack stack, int stackIdx)
        {
            // An index at or past the stack size gives null.
            EnvStackItem item;
            if (stackIdx < stack.size())
            {
                item = stack.get(stackIdx);
            }
            else
            {
                item = null;
            }

            return item;
        }

        /// <summary>
        /// A stack entry counts as a group only when it exists and carries a group.
        /// </summary>
        public static bool isGroup(QueryEnv env, int stackIdx)
        {
            EnvStackItem item = tryGetEnvStackItem(env.getStack(), stackIdx);
            if (item == null)
            {
                return false;
            }

            return (item.tryGetGroup() != null);
        }

        public static bool isValue(QueryEnv env, LocalEnvRef valueRef)
        {
            EnvItem item = tryGetItem(env, valueRef);
            if (item == null)
            {
                return false;
            }

            if (item.isEntity())
            {
                return false;
            }

            if (item.isValue())
            {
                return true;
            }

            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only two Ident values with equal strings match. An Unknown on either side never matches,
        /// not even another Unknown, and other kinds throw.
        /// </summary>
        private static bool isSameIdent(EnvIdent exprIdent, EnvIdent envIdent)
        {
            if (exprIdent.isIdent())
            {
                if (envIdent.isIdent())
                {
                    return (exprIdent.asIdent().Equals(envIdent.asIdent()));
                }

                if (envIdent.isUnknown())
                {
                    return false;
                }
                throw Err.errM(envIdent);
            }

            if (exprIdent.isUnknown())
            {
                return false;
            }

            throw Err.errM(exprIdent);
        }

        /// <summary>
        /// A parameter ref's ident is the parameter name. A local ref past the end of the stack
        /// gets an Unknown ident.
        /// </summary>
        public static EnvIdent getIdent(EnvRef @ref, QueryEnv env)
        {
            if (@ref.isParam())
            {
                return EnvIdent.createIdent(@ref.asParam());
            }

            if (@ref.isLocal())
            {
                int stackIx = @ref.asLocal().getStackIx();
                EnvStackItem item = tryGetEnvStackItem(env.getStack(), stackIx);
                return ((item != null) ? item.getIdent() : EnvIdent.createUnknown());
            }

            throw Err.errM(@ref);
        }
    }
}
