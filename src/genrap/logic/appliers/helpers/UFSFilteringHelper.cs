/*
 * Narrows a view of entities, their attributes and relations, functions, object parameters and
 * content-context groups down to the items whose names match the filter pattern stored in the
 * state. The static filterView entry points pick the base view, either the full view or the
 * previously filtered one, and pass it to doFilterView. doFilterView picks one of four matchers
 * from the case and prefix settings, then filters entities, functions and finally the context, in
 * that order. The context step keeps only elements whose entity or function survived the earlier
 * steps. Each entity travels through a buffer that carries its pruned copy plus a matched flag,
 * and per-item helpers return a matched flag together with the accumulated list.
 */
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.config;
using genrap.ufscomp.types;
using genrap.logic.intf.appliers;

namespace genrap.logic.appliers.helpers {
    /// <summary>
    /// Has no instance fields, and each static filterView call creates a fresh instance, so nothing
    /// carries over between calls except through the state passed in.
    /// </summary>
    public class UFSFilteringHelper : object {
        /// <summary>
        /// Decides whether one name matches the pattern. For the case-insensitive implementations,
        /// the caller must already have lowercased the pattern, because only the name is lowercased
        /// inside match.
        /// </summary>
        [JavaInterface]
        [JavaFlags(1546)]
        private interface PatternMatcherIntf {
            bool match(string name, string pattern);
        }

        /// <summary>
        /// Substring match that ignores case by lowercasing only the name. Example: name
        /// "OrderLine" with pattern "derl" gives "orderline", which contains "derl", so the result
        /// is true. A pattern that still had capital letters would not be found in the lowercased
        /// name.
        /// </summary>
        [JavaInterfaces("1;genrap/logic/appliers/helpers/UFSFilteringHelper+PatternMatcherIntf;")]
        [InnerAttribute]
        [JavaFlags(34)]
        private class CaseInsensitiveMatcher : UFSFilteringHelper.PatternMatcherIntf {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSFilteringHelper owner;

            public virtual bool match(string name, string pattern) {
                int found;
                // indexOf returns -1 when the pattern is absent; the int flag is turned into the
                // bool result at the return.
                if (StringImpl.indexOf(StringImpl.toLowerCase(name), pattern) == -1) {
                    found = 0;
                } else {
                    found = 1;
                }
                return found != 0;
            }

            [JavaFlags(2)]
            public CaseInsensitiveMatcher(UFSFilteringHelper owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Prefix match that ignores case. Example: "OrderLine" with pattern "ord" is true, while
        /// "line" is false because the match must start at the first character.
        /// </summary>
        [InnerAttribute]
        [JavaFlags(34)]
        [JavaInterfaces("1;genrap/logic/appliers/helpers/UFSFilteringHelper+PatternMatcherIntf;")]
        private class CaseInsensitivePrefixMatcher : UFSFilteringHelper.PatternMatcherIntf {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSFilteringHelper owner;

            public virtual bool match(string name, string pattern) {
                return StringImpl.startsWith(StringImpl.toLowerCase(name), pattern);
            }

            [JavaFlags(2)]
            public CaseInsensitivePrefixMatcher(UFSFilteringHelper owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Substring match that respects case. Example: "OrderLine" with pattern "Line" is true,
        /// but "line" is false.
        /// </summary>
        [JavaInterfaces("1;genrap/logic/appliers/helpers/UFSFilteringHelper+PatternMatcherIntf;")]
        [InnerAttribute]
        [JavaFlags(34)]
        private class CaseSensitiveMatcher : UFSFilteringHelper.PatternMatcherIntf {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSFilteringHelper owner;

            public virtual bool match(string name, string pattern) {
                int found;
                if (StringImpl.indexOf(name, pattern) == -1) {
                    found = 0;
                } else {
                    found = 1;
                }
                return found != 0;
            }

            [JavaFlags(2)]
            public CaseSensitiveMatcher(UFSFilteringHelper owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Prefix match that respects case. Example: "OrderLine" with pattern "Order" is true, and
        /// "order" is false.
        /// </summary>
        [InnerAttribute]
        [JavaInterfaces("1;genrap/logic/appliers/helpers/UFSFilteringHelper+PatternMatcherIntf;")]
        [JavaFlags(34)]
        private class CaseSensitivePrefixMatcher : UFSFilteringHelper.PatternMatcherIntf {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [JavaFlags(32770)]
            private UFSFilteringHelper owner;

            public virtual bool match(string name, string pattern) {
                return StringImpl.startsWith(name, pattern);
            }

            [JavaFlags(2)]
            public CaseSensitivePrefixMatcher(UFSFilteringHelper owner) {
                this.owner = owner;
                if (owner == null) {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public virtual object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// Private, so instances are made only inside the static filterView.
        /// </summary>
        private UFSFilteringHelper() {
        }

        /// <summary>
        /// Swaps the entity's fields for an empty list through setEntity and leaves the matched
        /// flag to the buffer. It runs when no attribute matched, so a surviving entity shows no
        /// attributes.
        /// </summary>
        private UFTEntityNdFilteringBuffer clearEntAttrs(UFTEntityNdFilteringBuffer buffer) {
            UFTEntityNd entity = buffer.getEntity();
            entity = entity.setFields(UFTFieldNds.EMPTY);
            return buffer.setEntity(entity);
        }

        /// <summary>
        /// Same as clearEntAttrs but empties the schema relations; it runs when none of them
        /// matched.
        /// </summary>
        private UFTEntityNdFilteringBuffer clearEntRels(UFTEntityNdFilteringBuffer buffer) {
            UFTEntityNd entity = buffer.getEntity();
            entity = entity.setLinks(UFTLinkNds.EMPTY);
            return buffer.setEntity(entity);
        }

        /// <summary>
        /// Empties the user-defined relations; it runs when none of them matched.
        /// </summary>
        private UFTEntityNdFilteringBuffer clearEntUserRels(UFTEntityNdFilteringBuffer buffer) {
            UFTEntityNd entity = buffer.getEntity();
            entity = entity.setUserDefLinks(UFTUserLinkNds.EMPTY);
            return buffer.setEntity(entity);
        }

        /// <summary>
        /// baseView is the set being narrowed, either the full view or the previous result. The
        /// returned state holds the new filtered view.
        /// </summary>
        private UFSCompState doFilterView(UFSCompState state, UFSFullView baseView) {
            string pattern;
            SearchNames searchNames;
            UFSFullView view;
            UFSGroupsToFilter groups;
            bool caseSensitive;
            UFSFilteringHelper.PatternMatcherIntf matcher;
            UFSFilterConfig config;
            {
                config = state.getUfsFilterConfig();
                pattern = state.getUfsFilterPattern();
                // An empty pattern resets the filtered view to the full view, even on a follow-up,
                // and no matcher is built. This means the matchers never receive an empty pattern.
                if (StringImpl.length(pattern) == 0) {
                    return state.setFilteredView(state.getFullView());
                }
                // The pattern is lowercased once here. The case-insensitive matchers rely on this,
                // because they lowercase only the name.
                caseSensitive = config.getCaseSensitive();
                if (!caseSensitive) {
                    pattern = StringImpl.toLowerCase(pattern);
                }
                searchNames = config.getSearchNames();
                view = baseView;
                groups = config.getGroups();
                // Two settings pick the matcher: case-sensitive plus prefix gives
                // CaseSensitivePrefixMatcher, case-sensitive alone gives CaseSensitiveMatcher, and
                // the same pattern holds for the insensitive pair.
                if (config.getCaseSensitive()) {
                    if (config.getPrefixMode()) {
                        matcher = new UFSFilteringHelper.CaseSensitivePrefixMatcher(this);
                    } else {
                        matcher = new UFSFilteringHelper.CaseSensitiveMatcher(this);
                    }
                } else if (config.getPrefixMode()) {
                    matcher = new UFSFilteringHelper.CaseInsensitivePrefixMatcher(this);
                } else {
                    matcher = new UFSFilteringHelper.CaseInsensitiveMatcher(this);
                }
                // Entities are filtered first; this also prunes object parameters to the surviving
                // entities. Functions follow, and they are skipped entirely when the function
                // group is off.
                view = this.filterEntities(view, config, pattern, matcher);
                view = this.filterFunctions(view, pattern, groups.getFilterFuncs(), searchNames, matcher);
                groups = config.getGroups();
                // The context comes from baseView but is checked against the already filtered
                // view. Both earlier steps must therefore finish before this line runs, or context
                // elements could point to removed entities or functions.
                view = view.setContentContext(this.filterContext(view, baseView.getContentContext(), pattern, groups.getFilterEnts(), groups.getFilterAttrs(), groups.getFilterRels(), searchNames, matcher));
                state = state.setFilteredView(view);
                return state;
            }
        }

        /// <summary>
        /// Rebuilds the context group by group. Each group keeps only its surviving elements and is
        /// kept only if something remains or its details entry is displayed. Example: a group with
        /// two entity elements, one of them filtered out, stays with one element. A group whose
        /// elements all vanished and whose details type did not match is dropped.
        /// </summary>
        private UFTCtx filterContext(UFSFullView filteredView, UFTCtx contentContext, string pattern, bool filterEnts, bool filterAttrs, bool filterRels, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            int index;
            UFTCtxElems elems;
            UFTCtxElemArray elemArray;
            UFTCtxElemArray filteredElems;
            UFTCtxElem elem;
            UFTCtx result;
            {
                result = UFTCtx.EMPTY;
                // Each outer entry is one group; its elements are filtered one at a time into a
                // fresh array.
                for (index = 0; index < contentContext.size(); index++) {
                    elems = contentContext.get(index);
                    elemArray = elems.getElem();
                    filteredElems = UFTCtxElemArray.EMPTY;
                    for (int elemIndex = 0; elemIndex < elemArray.size(); elemIndex++) {
                        elem = elemArray.get(elemIndex);
                        filteredElems = this.filterCtxElem(filteredView, filteredElems, elem, pattern, filterEnts, filterAttrs, filterRels, searchNames, matcher);
                    }
                    // The group info is filtered and reassigned before the check below, so
                    // hasDetails sees the new display flag rather than the old one.
                    elems = elems.setGroupInfo(this.filterGroupInfo(elems.getGroupInfo(), pattern, filterEnts, filterAttrs, filterRels, searchNames, matcher));
                    if (filteredElems.size() > 0 || this.hasDetails(elems.getGroupInfo())) {
                        result = result.add(elems.setElem(filteredElems));
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// A nogroup entry comes back unchanged. For a group, the details type entity goes through
        /// the same tryMatchEntity rules as ordinary entities. On a match, the pruned entity
        /// replaces it and display is turned on; otherwise display is turned off. Any other group
        /// kind throws.
        /// </summary>
        private GroupInfo filterGroupInfo(GroupInfo groupInfo, string pattern, bool filterEnts, bool filterAttrs, bool filterRels, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            DetailsInfo details;
            UFTEntityNd detailsType;
            UFTEntityNd matched;
            {
                if (groupInfo.isNogroup()) {
                    return groupInfo;
                }
                if (groupInfo.isGroup()) {
                    details = groupInfo.asGroup();
                    detailsType = details.tryGetDetailsType();
                    // With no details type, there is nothing to match, so the details are hidden.
                    if (detailsType != null) {
                        // If every filter group is off, tryMatchEntity returns the entity whole,
                        // so the details stay displayed.
                        matched = this.tryMatchEntity(pattern, filterEnts, filterAttrs, filterRels, searchNames, detailsType, matcher);
                        if (matched != null) {
                            details = details.setDetailsType(matched);
                            details = details.setDisplay(true);
                        } else {
                            details = details.setDisplay(false);
                        }
                    } else {
                        details = details.setDisplay(false);
                    }
                    groupInfo = GroupInfo.createGroup(details);
                    return groupInfo;
                }
                throw Err.errM((object)groupInfo);
            }
        }

        /// <summary>
        /// A nogroup counts as having no details, and a group reports its display flag. This lets a
        /// group with no elements left stay visible only when its details entity matched.
        /// </summary>
        private bool hasDetails(GroupInfo groupInfo) {
            bool result;
            if (groupInfo.isNogroup()) {
                result = false;
            } else if (groupInfo.isGroup()) {
                result = groupInfo.asGroup().getDisplay();
            } else {
                throw Err.errM((object)groupInfo);
            }
            return result;
        }

        /// <summary>
        /// Entity elements stay only when their entity key is still in the filtered view. Unknown
        /// entities and values are never filtered and are always kept. Function elements stay only
        /// when the function is still in the function leaf map, so all of them stay when function
        /// filtering is off. Any other kind throws.
        /// </summary>
        private UFTCtxElemArray filterCtxElem(UFSFullView filteredView, UFTCtxElemArray filteredElems, UFTCtxElem elem, string pattern, bool filterEnts, bool filterAttrs, bool filterRels, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTCtxElemKind kind = elem.getKind();
            if (kind.isEntity()) {
                if (filteredView.getEnts().hasKey(kind.asEntity())) {
                    filteredElems = filteredElems.add(elem);
                }
            } else if (kind.isUnknownEntity() || kind.isValue()) {
                filteredElems = filteredElems.add(elem);
            } else if (kind.isFun()) {
                if (filteredView.getFuncLeafMap().hasKey(kind.asFun())) {
                    filteredElems = filteredElems.add(elem);
                }
            } else {
                throw Err.errM((object)kind);
            }
            return filteredElems;
        }

        /// <summary>
        /// Matches the entity's own name. In the combined mode, UFN is tried first and the schema
        /// name only when UFN fails. When nothing matches, the buffer comes back as it was, so
        /// earlier pruning and any earlier matched flag are kept.
        /// </summary>
        private UFTEntityNdFilteringBuffer filterEnt(UFTEntityNdFilteringBuffer buffer, string pattern, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNd entity;
            UFTEntityNdFilteringBuffer result;
            {
                entity = buffer.getEntity();
                if (searchNames.isUfnAndSchema()) {
                    if (this.matchEntityByUFN(pattern, entity, matcher)) {
                        result = buffer.setMatched(true);
                    } else if (this.matchEntityByName(pattern, entity, matcher)) {
                        result = buffer.setMatched(true);
                    } else {
                        result = buffer;
                    }
                } else if (searchNames.isUfnOnly()) {
                    if (this.matchEntityByUFN(pattern, entity, matcher)) {
                        result = buffer.setMatched(true);
                    } else {
                        result = buffer;
                    }
                } else if (searchNames.isSchemaOnly()) {
                    if (this.matchEntityByName(pattern, entity, matcher)) {
                        result = buffer.setMatched(true);
                    } else {
                        result = buffer;
                    }
                } else {
                    // A search-name mode other than the three known ones is treated as an error.
                    throw Err.errM((object)searchNames);
                }
                return result;
            }
        }

        /// <summary>
        /// Keeps only the fields whose name matches. Example, substring mode: fields "id", "name"
        /// and "created" with pattern "na" leave just "name", and the buffer is recreated as
        /// matched. If no field matches, the fields are cleared and the buffer's flag is left as it
        /// was.
        /// </summary>
        private UFTEntityNdFilteringBuffer filterEntAttrs(UFTEntityNdFilteringBuffer buffer, string pattern, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNd entity;
            UFTFieldNds filteredAttrs;
            UFTFieldNds fields;
            UFTFieldNd field;
            UFSAttrMatchingResult matchResult;
            UFTEntityNdFilteringBuffer result;
            {
                entity = buffer.getEntity();
                filteredAttrs = UFTFieldNds.EMPTY;
                fields = entity.getFields();
                for (int index = 0; index < fields.size(); index++) {
                    field = fields.get(index);
                    matchResult = null;
                    // The schema name is tried only when the UFN did not match. This keeps a field
                    // that matches both from being added twice.
                    if (searchNames.isUfnAndSchema()) {
                        matchResult = this.matchAttrByUFN(pattern, field, filteredAttrs, matcher);
                        filteredAttrs = matchResult.getFilteredAttrs();
                        if (!matchResult.getMatched()) {
                            filteredAttrs = this.matchAttrByName(pattern, field, filteredAttrs, matcher).getFilteredAttrs();
                        }
                    } else if (searchNames.isUfnOnly()) {
                        filteredAttrs = this.matchAttrByUFN(pattern, field, filteredAttrs, matcher).getFilteredAttrs();
                    } else if (searchNames.isSchemaOnly()) {
                        filteredAttrs = this.matchAttrByName(pattern, field, filteredAttrs, matcher).getFilteredAttrs();
                    } else {
                        throw Err.errM((object)searchNames);
                    }
                }
                if (filteredAttrs.size() > 0) {
                    // A new buffer is created with matched set to true, whatever flag the incoming
                    // buffer had.
                    result = UFTEntityNdFilteringBuffer.create(true, entity.setFields(filteredAttrs));
                } else {
                    result = this.clearEntAttrs(buffer);
                }
                return result;
            }
        }

        /// <summary>
        /// Walks all entities and builds a new collection holding only the survivors, each possibly
        /// pruned. The three group flags and the search-name mode are read once here and passed
        /// down.
        /// </summary>
        private UFSFullView filterEntities(UFSFullView view, UFSFilterConfig config, string pattern, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFSGroupsToFilter groups;
            bool filterEnts;
            bool filterAttrs;
            bool filterRels;
            SearchNames searchNames;
            UFTEntityNdsElem[] elems;
            UFTEntityNds filteredEnts;
            int index;
            UFTEntityNdsElem elem;
            {
                groups = config.getGroups();
                filterEnts = groups.getFilterEnts();
                filterAttrs = groups.getFilterAttrs();
                filterRels = groups.getFilterRels();
                searchNames = config.getSearchNames();
                elems = view.getEnts().getAll();
                filteredEnts = UFTEntityNds.EMPTY;
                for (index = 0; index < elems.Length; index++) {
                    elem = elems[index];
                    Err.errN((object)elem);
                    filteredEnts = this.filterEntity(pattern, filterEnts, filterAttrs, filterRels, searchNames, filteredEnts, elem, matcher);
                }
                // The entity set must be replaced before object parameters are pruned, because
                // filterEntParams checks each parameter against filteredEnts.
                view = view.setEnts(filteredEnts);
                view = this.filterEntParams(view, pattern, matcher, filteredEnts);
                return view;
            }
        }

        /// <summary>
        /// Keeps an object parameter only if the entity it names survived. Only the
        /// object-parameter list is replaced; the rest of getParams is kept through setObjectParam.
        /// </summary>
        private UFSFullView filterEntParams(UFSFullView view, string pattern, UFSFilteringHelper.PatternMatcherIntf matcher, UFTEntityNds filteredEnts) {
            UFTParamNds objectParams;
            UFTParamNds filteredParams;
            int index;
            UFTParamNd param;
            string entityName;
            {
                objectParams = view.getParams().getObjectParam();
                filteredParams = UFTParamNds.EMPTY;
                for (index = 0; index < objectParams.size(); index++) {
                    param = objectParams.get(index);
                    entityName = param.getEntity();
                    if (filteredEnts.hasKey(entityName)) {
                        filteredParams = filteredParams.add(param);
                    }
                }
                view = view.setParams(view.getParams().setObjectParam(filteredParams));
                return view;
            }
        }

        /// <summary>
        /// A matched entity is stored back under its original element through setVal, so its key
        /// stays the same while its value may be a pruned copy. Unmatched entities are left out.
        /// </summary>
        private UFTEntityNds filterEntity(string pattern, bool filterEnts, bool filterAttrs, bool filterRels, SearchNames searchNames, UFTEntityNds filteredEnts, UFTEntityNdsElem ent, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNd matched;
            {
                matched = this.tryMatchEntity(pattern, filterEnts, filterAttrs, filterRels, searchNames, ent.getVal(), matcher);
                if (matched != null) {
                    filteredEnts = filteredEnts.put(ent.setVal(matched));
                }
                return filteredEnts;
            }
        }

        /// <summary>
        /// Returns the entity, possibly pruned, if it passes, or null to drop it. With no group
        /// flag set, nothing is filtered and the entity comes back whole. Otherwise a match among
        /// attributes or relations wins first, and the entity's own name is tried only after that
        /// when filterEnts is set. Example, schema names, substring mode, entities and attributes
        /// on, Customer with fields "id" and "email": pattern "mail" keeps Customer with only
        /// "email"; pattern "cust" keeps Customer with no fields; pattern "zzz" returns null.
        /// </summary>
        private UFTEntityNd tryMatchEntity(string pattern, bool filterEnts, bool filterAttrs, bool filterRels, SearchNames searchNames, UFTEntityNd ent, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNdFilteringBuffer buffer;
            {
                // The buffer starts unmatched and holds the full entity. Each later step replaces
                // it with a pruned copy.
                buffer = UFTEntityNdFilteringBuffer.create(false, ent);
                if (filterAttrs) {
                    buffer = this.filterEntAttrs(buffer, pattern, searchNames, matcher);
                }
                if (filterRels) {
                    // Schema relations and user-defined relations are filtered one after the other
                    // on the same buffer, so either kind can mark the entity as matched.
                    buffer = this.filterEntRels(buffer, pattern, searchNames, matcher);
                    buffer = this.filterEntUserRels(buffer, pattern, searchNames, matcher);
                }
                if (filterEnts || filterAttrs || filterRels) {
                    if (buffer.getMatched()) {
                        return buffer.getEntity();
                    }
                    // This runs only when no attribute or relation matched. An entity kept by its
                    // name alone therefore has the groups that were filtered already emptied.
                    if (filterEnts) {
                        buffer = this.filterEnt(buffer, pattern, searchNames, matcher);
                        if (buffer.getMatched()) {
                            return buffer.getEntity();
                        }
                    }
                    return null;
                }
                return buffer.getEntity();
            }
        }

        /// <summary>
        /// Works like filterEntAttrs but on schema relations, matched by UFN and/or relation name.
        /// If none match, the links are cleared and the buffer's flag is left as it was.
        /// </summary>
        private UFTEntityNdFilteringBuffer filterEntRels(UFTEntityNdFilteringBuffer buffer, string pattern, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNd entity;
            UFTLinkNds links;
            UFTLinkNds filteredRels;
            UFTLinkNd link;
            UFSRelMatchingResult matchResult;
            UFTEntityNdFilteringBuffer result;
            {
                entity = buffer.getEntity();
                links = entity.getLinks();
                filteredRels = UFTLinkNds.EMPTY;
                for (int index = 0; index < links.size(); index++) {
                    link = links.get(index);
                    matchResult = null;
                    // Relation name is tried only after the UFN fails, so one link is never added
                    // twice.
                    if (searchNames.isUfnAndSchema()) {
                        matchResult = this.matchRelByUFN(pattern, link, filteredRels, matcher);
                        filteredRels = matchResult.getFilteredRels();
                        if (!matchResult.getMatched()) {
                            filteredRels = this.matchRelByName(pattern, link, filteredRels, matcher).getFilteredRels();
                        }
                    } else if (searchNames.isUfnOnly()) {
                        filteredRels = this.matchRelByUFN(pattern, link, filteredRels, matcher).getFilteredRels();
                    } else if (searchNames.isSchemaOnly()) {
                        filteredRels = this.matchRelByName(pattern, link, filteredRels, matcher).getFilteredRels();
                    } else {
                        throw Err.errM((object)searchNames);
                    }
                }
                if (filteredRels.size() > 0) {
                    entity = entity.setLinks(filteredRels);
                    result = UFTEntityNdFilteringBuffer.create(true, entity);
                } else {
                    result = this.clearEntRels(buffer);
                }
                return result;
            }
        }

        /// <summary>
        /// User-defined links are matched only by their relation name, whichever of the three modes
        /// is set. The mode is still checked, but only inside the loop, so an unknown mode throws
        /// only for an entity that has at least one such link.
        /// </summary>
        private UFTEntityNdFilteringBuffer filterEntUserRels(UFTEntityNdFilteringBuffer buffer, string pattern, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFTEntityNd entity;
            UFTUserLinkNds links;
            UFTUserLinkNds filteredRels;
            int index;
            UFTUserLinkNd link;
            UFTEntityNdFilteringBuffer result;
            {
                entity = buffer.getEntity();
                links = entity.getUserDefLinks();
                filteredRels = UFTUserLinkNds.EMPTY;
                for (index = 0; index < links.size(); index++) {
                    link = links.get(index);
                    if (!searchNames.isUfnAndSchema() && !searchNames.isUfnOnly() && !searchNames.isSchemaOnly()) {
                        throw Err.errM((object)searchNames);
                    } else {
                        filteredRels = this.matchUserRelByName(pattern, link, filteredRels, matcher).getFilteredRels();
                    }
                }
                // A matching link creates a buffer marked matched. Otherwise the links are cleared
                // and the flag from the earlier steps is kept.
                if (filteredRels.size() > 0) {
                    entity = entity.setUserDefLinks(filteredRels);
                    result = UFTEntityNdFilteringBuffer.create(true, entity);
                } else {
                    result = this.clearEntUserRels(buffer);
                }
                return result;
            }
        }

        /// <summary>
        /// When filter is false, the view comes back unchanged, so every function survives and
        /// every function context element is kept later.
        /// </summary>
        private UFSFullView filterFunctions(UFSFullView view, string pattern, bool filter, SearchNames searchNames, UFSFilteringHelper.PatternMatcherIntf matcher) {
            FuncMapElem[] elems;
            FuncMap filteredFuncs;
            int index;
            FuncMapElem elem;
            UFSFullView result;
            {
                if (!filter) {
                    return view;
                }
                elems = view.getFuncLeafMap().getAll();
                // A fresh map is filled with only the matching functions and then replaces the
                // view's whole leaf map.
                filteredFuncs = FuncMap.create();
                for (index = 0; index < elems.Length; index++) {
                    elem = elems[index];
                    Err.errN((object)elem);
                    filteredFuncs = this.filterFunc(pattern, searchNames, filteredFuncs, elem, matcher);
                }
                result = view.setFuncLeafMap(filteredFuncs);
                return result;
            }
        }

        /// <summary>
        /// Adds the function to filteredFuncs if it matches. In the combined mode, the name is
        /// checked only when the UFN did not match, so put runs at most once per function.
        /// </summary>
        private FuncMap filterFunc(string pattern, SearchNames searchNames, FuncMap filteredFuncs, FuncMapElem elem, UFSFilteringHelper.PatternMatcherIntf matcher) {
            UFSFuncMatchingResult matchResult;
            {
                if (searchNames.isUfnAndSchema()) {
                    matchResult = this.matchFuncByUFN(pattern, elem, filteredFuncs, matcher);
                    filteredFuncs = matchResult.getFilteredFuncs();
                    if (!matchResult.getMatched()) {
                        filteredFuncs = this.matchFuncByName(pattern, elem, filteredFuncs, matcher).getFilteredFuncs();
                    }
                } else if (searchNames.isUfnOnly()) {
                    filteredFuncs = this.matchFuncByUFN(pattern, elem, filteredFuncs, matcher).getFilteredFuncs();
                } else if (searchNames.isSchemaOnly()) {
                    filteredFuncs = this.matchFuncByName(pattern, elem, filteredFuncs, matcher).getFilteredFuncs();
                } else {
                    throw Err.errM((object)searchNames);
                }
                return filteredFuncs;
            }
        }

        /// <summary>
        /// On a follow-up, filtering starts from the previous result and narrows it further.
        /// Otherwise it starts again from the full view.
        /// </summary>
        public static UFSCompState filterView(UFSCompState state, bool followUp) {
            UFSCompState result;
            if (followUp) {
                UFSFilteringHelper helper = new UFSFilteringHelper();
                result = helper.doFilterView(state, state.getFilteredView());
            } else {
                UFSFilteringHelper helper = new UFSFilteringHelper();
                result = helper.doFilterView(state, state.getFullView());
            }
            return result;
        }

        /// <summary>
        /// Works out whether this is a follow-up by comparing the pattern now in the state with the
        /// previous pattern the caller passes in.
        /// </summary>
        public static UFSCompState filterView(UFSCompState state, string oldPattern) {
            return UFSFilteringHelper.filterView(state, UFSFilteringHelper.isFollowUp(state.getUfsFilterPattern(), oldPattern));
        }

        /// <summary>
        /// True only when the new pattern is the old one plus exactly one more character at the
        /// end. Examples: old "ord" with new "orde" is true; new "or" or "ordel" is false. Old ""
        /// with new "o" is true, and the filtered view is then the full view left by the
        /// empty-pattern case. Any name that contains or starts with the longer pattern also
        /// contains or starts with the shorter one, which is why the earlier survivors are enough
        /// to search.
        /// </summary>
        private static bool isFollowUp(string newPattern, string oldPattern) {
            int flag;
            if (StringImpl.length(newPattern) != StringImpl.length(oldPattern) + 1 || !StringImpl.startsWith(newPattern, oldPattern)) {
                flag = 0;
            } else {
                flag = 1;
            }
            return flag != 0;
        }

        /// <summary>
        /// The attribute's key is the name used for matching. The field is added to the list only
        /// on a match, and the flag tells the caller whether to try another name.
        /// </summary>
        private UFSAttrMatchingResult matchAttrByName(string pattern, UFTFieldNd elem, UFTFieldNds filteredAttrs, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.getAttr().getKey();
            UFSAttrMatchingResult result;
            if (matcher.match(name, pattern)) {
                result = UFSAttrMatchingResult.create(true, filteredAttrs.add(elem));
                return result;
            }
            result = UFSAttrMatchingResult.create(false, filteredAttrs);
            return result;
        }

        /// <summary>
        /// A field without a UFN name counts as no match, which lets the combined mode fall back to
        /// the schema name.
        /// </summary>
        private UFSAttrMatchingResult matchAttrByUFN(string pattern, UFTFieldNd elem, UFTFieldNds filteredAttrs, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.tryGetUfnName();
            UFSAttrMatchingResult result;
            if (name != null && matcher.match(name, pattern)) {
                result = UFSAttrMatchingResult.create(true, filteredAttrs.add(elem));
                return result;
            }
            result = UFSAttrMatchingResult.create(false, filteredAttrs);
            return result;
        }

        /// <summary>
        /// Matches against the schema entity name found through getEntity().getEntityName().
        /// </summary>
        private bool matchEntityByName(string pattern, UFTEntityNd ent, UFSFilteringHelper.PatternMatcherIntf matcher) {
            return matcher.match(ent.getEntity().getEntityName(), pattern);
        }

        /// <summary>
        /// A null UFN name never matches, so the combined mode in filterEnt goes on to the schema
        /// name.
        /// </summary>
        private bool matchEntityByUFN(string pattern, UFTEntityNd ent, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string ufnName = ent.tryGetUfnName();
            int found;
            if (ufnName == null || !matcher.match(ufnName, pattern)) {
                found = 0;
            } else {
                found = 1;
            }
            return found != 0;
        }

        /// <summary>
        /// The function's name comes from getName().getFn(). put adds the element to the map only
        /// when it matches.
        /// </summary>
        private UFSFuncMatchingResult matchFuncByName(string pattern, FuncMapElem elem, FuncMap filteredFuncs, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.getFunction().getName().getFn();
            UFSFuncMatchingResult result;
            if (matcher.match(name, pattern)) {
                result = UFSFuncMatchingResult.create(true, filteredFuncs.put(elem));
                return result;
            }
            result = UFSFuncMatchingResult.create(false, filteredFuncs);
            return result;
        }

        /// <summary>
        /// A function without a UFN name counts as no match.
        /// </summary>
        private UFSFuncMatchingResult matchFuncByUFN(string pattern, FuncMapElem elem, FuncMap filteredFuncs, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.getFunction().tryGetUfnName();
            UFSFuncMatchingResult result;
            if (name != null && matcher.match(name, pattern)) {
                result = UFSFuncMatchingResult.create(true, filteredFuncs.put(elem));
                return result;
            }
            result = UFSFuncMatchingResult.create(false, filteredFuncs);
            return result;
        }

        /// <summary>
        /// Matches on the relation name taken from the link's relation reference.
        /// </summary>
        private UFSRelMatchingResult matchRelByName(string pattern, UFTLinkNd elem, UFTLinkNds filteredRels, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.getRelRef().getRelName();
            UFSRelMatchingResult result;
            if (matcher.match(name, pattern)) {
                result = UFSRelMatchingResult.create(true, filteredRels.add(elem));
                return result;
            }
            result = UFSRelMatchingResult.create(false, filteredRels);
            return result;
        }

        /// <summary>
        /// A link without a UFN name counts as no match, leaving the schema relation name to be
        /// tried in the combined mode.
        /// </summary>
        private UFSRelMatchingResult matchRelByUFN(string pattern, UFTLinkNd elem, UFTLinkNds filteredRels, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.tryGetUfnName();
            UFSRelMatchingResult result;
            if (name != null && matcher.match(name, pattern)) {
                result = UFSRelMatchingResult.create(true, filteredRels.add(elem));
                return result;
            }
            result = UFSRelMatchingResult.create(false, filteredRels);
            return result;
        }

        /// <summary>
        /// Matches on the name of the user-defined relation; this is the only name used for user
        /// links.
        /// </summary>
        private UFSUserRelMatchingResult matchUserRelByName(string pattern, UFTUserLinkNd elem, UFTUserLinkNds filteredRels, UFSFilteringHelper.PatternMatcherIntf matcher) {
            string name = elem.getRel().getName();
            UFSUserRelMatchingResult result;
            if (matcher.match(name, pattern)) {
                result = UFSUserRelMatchingResult.create(true, filteredRels.add(elem));
                return result;
            }
            result = UFSUserRelMatchingResult.create(false, filteredRels);
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

    }/*UFSFilteringHelper*/

}
