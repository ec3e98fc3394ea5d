/*
 * Scores how well a clipboard tail, either an entity tail or a value tail, fits one remapper
 * action in the current query environment, and ranks two such scores. getActionValue dispatches on
 * the tail kind to an entity or value scorer. Each scorer reads the action's environment reference
 * (a parameter or a local stack entry) and fills an ActionValue with a kind match, an extended
 * kind code, a type match, an identifier match, link-path overlaps counted from the path ends, and
 * a stack depth. Combinations they do not handle throw wrongData or inconsistentSchema errors. cmp
 * then orders two ActionValues field by field, where a positive result means the first ranks above
 * the second.
 */
namespace genrap.manip.impl.data.helpers {
    public class ActionValueHelper {
        
        /// <summary>
        /// isAttribute matters only for entity tails paired with an AddParam action, where it sets
        /// elemKindMatchExt to 1; a tail that is neither entity nor value throws
        /// inconsistentSchema.
        /// </summary>
        public static genrap.manip.impl.types.ActionValue getActionValue(genrap.odl.intf.types.query.QueryEnv env, genrap.manip.impl.types.Tail tail, genrap.reportschema.RemapperAction action, bool isAttribute) { 
            genrap.manip.impl.types.ActionValue av;
            if (tail.isEntity()) {
                av = getEntityActionValue(env, tail.asEntity(), action, isAttribute);
            }
            else {
                if (tail.isValue()) {
                    av = getValueActionValue(env, tail.asValue(), action);
                }
                else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return av;
        }
        
        /// <summary>
        /// Value tails are scored only against LinkToValue; AddVParam returns the default all-false
        /// score, the entity-only actions throw wrongData, and any other action throws
        /// inconsistentSchema.
        /// </summary>
        private static genrap.manip.impl.types.ActionValue getValueActionValue(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.clipboard.ValueTail tail, genrap.reportschema.RemapperAction action) { 
            bool elemKindMatch = false;
            int elemKindMatchExt = 0;
            bool elemTypeMatch = false;
            int cutPathMatch = 0;
            bool identMatch = false;
            // Despite its name, this variable holds a stack position: int.MaxValue by default, -1
            // for parameters, the stack index for locals; it is passed in the argument slot the
            // entity scorer fills with stackDepth, so cmp ranks lower values higher.
            int rootPathMatch = int.MaxValue;
            int pathLength = 0;
            if (action.isAddVParam()) {
            }
            else {
                if (action.isLinkToValue()) {
                    genrap.reportschema.LinkToValueAction action1 = action.asLinkToValue();
                    genrap.odl.intf.types.expr.EnvRef @ref = action1.getRef();
                    if (@ref.isParam()) {
                        elemKindMatch = tail.getKind().isParam();
                        // Extended kind codes used in this class: 1 for attributes under AddParam,
                        // DomainAll and Function, 2 for parameter refs, 3 for local refs, 4 for
                        // iteration groups; cmp ranks higher codes above lower ones.
                        elemKindMatchExt = 2;
                        rootPathMatch = -1;
                    }
                    else {
                        if (@ref.isLocal()) {
                            genrap.odl.intf.types.expr.LocalEnvRef localRef = @ref.asLocal();
                            elemKindMatch = tail.getKind().isStack();
                            elemKindMatchExt = 3;
                            int stackIx = localRef.getStackIx();
                            rootPathMatch = stackIx;
                            // The referenced stack item is resolved to its entity, and
                            // getEntityRef substitutes a placeholder ref when there is none, so eq
                            // is never called on null.
                            genrap.odl.intf.types.query.EnvItem item = getItem(env.getStack().@get(stackIx), localRef.getItemIx());
                            genrap.odl.intf.types.expr.EntityRef entRef = getEntityRef(genrap.manip.impl.common.helpers.TailHelper.getEntity(item));
                            elemTypeMatch = entRef.eq(tail.getElemType());
                            // For value tails, cutPathMatch counts the trailing elements shared by
                            // the tail's root path and the root path of the referenced stack
                            // entry.
                            cutPathMatch = getMatch(tail.getRootPath(), genrap.manip.impl.common.helpers.TailHelper.getRootPath(env.getStack(), stackIx));
                        }
                        else {
                            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                        }
                    }
                    // Identifiers are compared only when the kinds agree; otherwise identMatch
                    // stays false.
                    if (elemKindMatch) {
                        identMatch = checkIdent(tail.getIdent(), getTailIdent(@ref, env));
                    }
                }
                else {
                    // These actions apply to entity tails, so pairing them with a value tail is
                    // reported as wrong data rather than as a schema inconsistency.
                    if (action.isAddParam() || action.isAddOptParam() || action.isLinkTo() || action.isDomainAll() || action.isIterGroup() || action.isFunction()) {
                        throw genrap.manip.impl.err.ManipErrors.wrongData();
                    }
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            // The 0 held in pathLength fills the root-path slot, and the final 0 is the path
            // length.
            return genrap.manip.impl.types.ActionValue.create(elemKindMatch, elemKindMatchExt, elemTypeMatch, cutPathMatch, pathLength, identMatch, rootPathMatch, 0);
        }
        
        /// <summary>
        /// Builds the identifier the tail must equal. A parameter ref uses the parameter itself
        /// with item index 0; a local ref uses the stack entry's identifier, or "#UNKNOWN#", with
        /// the ref's item index.
        /// </summary>
        private static genrap.reportschema.clipboard.TailIdentWithItemIx getTailIdent(genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.query.QueryEnv env) { 
            genrap.reportschema.clipboard.TailIdentWithItemIx tailIdent;
            if (@ref.isParam()) {
                tailIdent = genrap.reportschema.clipboard.TailIdentWithItemIx.create(@ref.asParam(), 0);
            }
            else {
                if (@ref.isLocal()) {
                    genrap.odl.intf.types.expr.LocalEnvRef localRef = @ref.asLocal();
                    genrap.odl.intf.types.query.EnvStack stack = env.getStack();
                    tailIdent = genrap.reportschema.clipboard.TailIdentWithItemIx.create(getIdent(stack.@get(localRef.getStackIx())), localRef.getItemIx());
                }
                else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return tailIdent;
        }
        
        /// <summary>
        /// Falls back to a ref named "emptyEntity" when the option holds no entity, so callers
        /// always receive a non-null ref.
        /// </summary>
        private static genrap.odl.intf.types.expr.EntityRef getEntityRef(genrap.odl.intf.types.query.EntityRefOption entOpt) { 
            genrap.odl.intf.types.expr.EntityRef er = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entOpt);
            genrap.odl.intf.types.expr.EntityRef entRef;
            if ((object)er == null) {
                entRef = genrap.odl.intf.types.expr.EntityRef.create("emptyEntity");
            }
            else {
                entRef = er;
            }
            return entRef;
        }
        
        /// <summary>
        /// Item index 0 selects the entry's main item, and n &gt; 0 selects items[n-1]; for
        /// example, itemIx 2 reads getItems().get(1).
        /// </summary>
        private static genrap.odl.intf.types.query.EnvItem getItem(genrap.odl.intf.types.query.EnvStackItem item, int itemIx) { 
            return (itemIx == 0?item.getItem():item.getItems().@get(itemIx - 1));
        }
        
        /// <summary>
        /// An unknown identifier becomes the literal "#UNKNOWN#"; any other identifier form throws
        /// inconsistentSchema.
        /// </summary>
        private static string getIdent(genrap.odl.intf.types.query.EnvStackItem envItem) { 
            genrap.odl.intf.types.query.EnvIdent envIdent = envItem.getIdent();
            string str;
            if (envIdent.isIdent()) {
                str = envIdent.asIdent();
            }
            else {
                if (envIdent.isUnknown()) {
                    str = "#UNKNOWN#";
                }
                else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return str;
        }
        
        /// <summary>
        /// Entity tails are scored against AddParam, LinkTo, DomainAll, IterGroup and Function; the
        /// value-only actions throw wrongData.
        /// </summary>
        private static genrap.manip.impl.types.ActionValue getEntityActionValue(genrap.odl.intf.types.query.QueryEnv env, genrap.reportschema.clipboard.EntityTail tail, genrap.reportschema.RemapperAction action, bool isAttribute) { 
            bool elemKindMatch = false;
            int elemKindMatchExt = 0;
            int cutPathMatch = 0;
            int rootPathMatch = 0;
            bool identMatch = false;
            // stackDepth stays int.MaxValue unless a reference sets it; cmp reverses this field,
            // so -1 (parameter) ranks highest and int.MaxValue lowest.
            int stackDepth = int.MaxValue;
            int pathLength = 0;
            // AddParam yields no kind, path or identifier match; only attributes gain
            // elemKindMatchExt 1.
            if (action.isAddParam()) {
                if (isAttribute) {
                    elemKindMatchExt = 1;
                }
            }
            else {
                if (action.isAddOptParam() || action.isAddVParam() || action.isLinkToValue()) {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
                if (action.isLinkTo()) {
                    genrap.reportschema.LinkToAction action1 = action.asLinkTo();
                    // pathLength records the link path size so cmp can, when asked, prefer the
                    // shorter link.
                    pathLength = action1.getLinkPath().size();
                    genrap.odl.intf.types.expr.EnvRef @ref = action1.getEnvRef();
                    if (@ref.isParam()) {
                        elemKindMatch = tail.getKind().isParam();
                        elemKindMatchExt = 2;
                        // Example: cut path [a,b] and link path [x,a,b] share the suffix [a,b], so
                        // cutPathMatch is 2, equal to the cut path size, and the prefix becomes
                        // [x].
                        cutPathMatch = getMatch(tail.getCutPath(), action1.getLinkPath());
                        if (cutPathMatch == tail.getCutPath().size()) {
                            genrap.odl.intf.types.expr.LinkPath prefix = getPrefix(action1.getLinkPath(), action1.getLinkPath().size() - cutPathMatch);
                            if (prefix.size() == 0) {
                                // An empty prefix means the link path equals the whole cut path;
                                // the extra point ranks that exact fit above a partial one, and
                                // the root path is then not compared.
                                cutPathMatch++;
                            }
                            else {
                                // Otherwise the unmatched leading part of the link path is matched
                                // against the end of the tail's root path.
                                rootPathMatch = getMatch(tail.getRootPath(), prefix);
                            }
                        }
                        stackDepth = -1;
                    }
                    else {
                        if (@ref.isLocal()) {
                            genrap.odl.intf.types.expr.LocalEnvRef localRef = @ref.asLocal();
                            elemKindMatch = tail.getKind().isStack();
                            elemKindMatchExt = 3;
                            stackDepth = localRef.getStackIx();
                            cutPathMatch = getMatch(tail.getCutPath(), action1.getLinkPath());
                            if (cutPathMatch == tail.getCutPath().size()) {
                                genrap.odl.intf.types.expr.LinkPath prefix = getPrefix(action1.getLinkPath(), action1.getLinkPath().size() - cutPathMatch);
                                if (prefix.size() == 0) {
                                    cutPathMatch++;
                                }
                                // For locals, the root comparison runs even with an empty prefix,
                                // against the stack entry's root path concatenated with the
                                // prefix.
                                rootPathMatch = getMatch(tail.getRootPath(), genrap.manip.impl.common.helpers.TailHelper.getRootPath(env.getStack(), stackDepth).concat(prefix));
                            }
                            // A fully matched tail root path earns one extra point; this also
                            // fires when the tail root path is empty and the cut path did not
                            // fully match, since 0 equals 0.
                            if (rootPathMatch == tail.getRootPath().size()) {
                                rootPathMatch++;
                            }
                        }
                        else {
                            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                        }
                    }
                    if (elemKindMatch) {
                        identMatch = checkIdent(tail.getIdent(), getTailIdent(@ref, env));
                    }
                }
                else {
                    if (action.isDomainAll()) {
                        elemKindMatch = tail.getKind().isDomainAll();
                        elemKindMatchExt = 1;
                    }
                    else {
                        if (action.isIterGroup()) {
                            elemKindMatch = tail.getKind().isIterGroup();
                            elemKindMatchExt = 4;
                            stackDepth = action.asIterGroup().getRef();
                            // Iteration groups compare the tail identifier with the referenced
                            // stack entry's identifier at item index 0, and only when the kinds
                            // agree.
                            identMatch = elemKindMatch && checkIdent(tail.getIdent(), genrap.reportschema.clipboard.TailIdentWithItemIx.create(getIdent(env.getStack().@get(stackDepth)), 0));
                        }
                        else {
                            if (action.isFunction()) {
                                // Function actions never match the tail kind; they only score
                                // extended kind 1.
                                elemKindMatch = false;
                                elemKindMatchExt = 1;
                            }
                            else {
                                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            // Entity tails always report a type match, and pathLength goes last, unlike the value
            // scorer.
            return genrap.manip.impl.types.ActionValue.create(elemKindMatch, elemKindMatchExt, true, cutPathMatch, rootPathMatch, identMatch, stackDepth, pathLength);
        }
        
        /// <summary>
        /// Copies the first len elements in order; len 0 returns LinkPath.EMPTY. For example,
        /// [x,a,b] with len 1 gives [x].
        /// </summary>
        private static genrap.odl.intf.types.expr.LinkPath getPrefix(genrap.odl.intf.types.expr.LinkPath linkPath, int len) { 
            genrap.odl.intf.types.expr.LinkPath prefix = genrap.odl.intf.types.expr.LinkPath.EMPTY;
            for (int i = 0; i < len; i++) {
                prefix = prefix.add(linkPath.@get(i));
            }
            return prefix;
        }
        
        /// <summary>
        /// A tail without an identifier never matches; an identifier is compared with eq, and any
        /// other form throws inconsistentSchema.
        /// </summary>
        private static bool checkIdent(genrap.reportschema.clipboard.TailIdent ident, genrap.reportschema.clipboard.TailIdentWithItemIx ident2) { 
            bool found;
            if (ident.isNone()) {
                found = false;
            }
            else {
                if (ident.isIdent()) {
                    found = ident.asIdent().eq(ident2);
                }
                else {
                    throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return found;
        }
        
        /// <summary>
        /// Counts how many trailing elements the two paths share, walking both from their last
        /// element and stopping at the first mismatch or at the shorter length. For example,
        /// [a,b,c] against [x,b,c] gives 2, and an empty path gives 0.
        /// </summary>
        private static int getMatch(genrap.odl.intf.types.expr.LinkPath tailPath, genrap.odl.intf.types.expr.LinkPath actionPath) { 
            int match = 0;
            int min = tailPath.size() <= actionPath.size()?tailPath.size():actionPath.size();
            for (int i = 0, tailIx = tailPath.size() - 1, actionIx = actionPath.size() - 1; i < min; i++, tailIx -= 1, actionIx -= 1) {
                if (tailPath.@get(tailIx).eq(actionPath.@get(actionIx))) {
                    match++;
                }
                else {
                    break;
                }
            }
            return match;
        }
        
        /// <summary>
        /// Lexicographic ranking in this order: kind match, extended kind, type match, identifier
        /// match, cut-path match and root-path match (larger wins), then stack depth and,
        /// optionally, path length (smaller wins); a positive result means a ranks above b.
        /// </summary>
        public static int cmp(genrap.manip.impl.types.ActionValue a, genrap.manip.impl.types.ActionValue b, bool distinguishPathLength) { 
            int result;
            result = cmpBool(a.getElemKindMatch(), b.getElemKindMatch());
            if (result != 0)
                return result;
            result = cmpInt(a.getElemKindMatchExt(), b.getElemKindMatchExt());
            if (result != 0)
                return result;
            result = cmpBool(a.getElemTypeMatch(), b.getElemTypeMatch());
            if (result != 0)
                return result;
            result = cmpBool(a.getIdentMatch(), b.getIdentMatch());
            if (result != 0)
                return result;
            result = cmpInt(a.getCutPathMatch(), b.getCutPathMatch());
            if (result != 0)
                return result;
            result = cmpInt(a.getRootPathMatch(), b.getRootPathMatch());
            if (result != 0)
                return result;
            // Arguments are swapped so the smaller depth wins; for example, a at depth 1 and b at
            // depth 3 give cmpInt(3,1) = 1.
            result = cmpInt(b.getStackDepth(), a.getStackDepth());
            if (result != 0)
                return result;
            // When distinguishPathLength is false, values tied up to here compare as equal.
            if (distinguishPathLength) {
                result = cmpInt(b.getPathLength(), a.getPathLength());
            }
            return result;
        }
        
        /// <summary>
        /// Compares rather than subtracts, so extremes such as int.MaxValue against -1 still give
        /// the correct sign without overflow.
        /// </summary>
        private static int cmpInt(int a, int b) { 
            int cmp;
            if (a == b) {
                cmp = 0;
            }
            else {
                if (a < b) {
                    cmp = -1;
                }
                else {
                    cmp = 1;
                }
            }
            return cmp;
        }
        
        /// <summary>
        /// true ranks above false.
        /// </summary>
        private static int cmpBool(bool a, bool b) { 
            int cmp;
            if (a == b) {
                cmp = 0;
            }
            else {
                if (a) {
                    cmp = 1;
                }
                else {
                    cmp = -1;
                }
            }
            return cmp;
        }
    }
}
