/*
 * Translates a variable reference path written with user-friendly names into schema-level links
 * and an attribute expression. parseAttrExprUFNames sends every segment except the last through
 * parseVarRefPath, which calls parseLinkWithUFN for each one. A segment may be a user-friendly
 * link name or an inline join in braces. The last segment becomes an attribute reference, or it is
 * replaced by a stored user-friendly expression remapped onto the start reference. Along the way
 * the entity being walked is tracked, and an entity that cannot be resolved is represented by an
 * entity with an empty name.
 */
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.ufn;
using genrap.ufn.intf.types;

namespace genrap.manip.impl.expr.parser
{
    /// <summary>
    /// Stateless helper: every member is static and works only on its arguments.
    /// </summary>
    public class UFNParser
    {
        /// <summary>
        /// The start entity is the one bound to the path's environment reference in the query
        /// environment; when it cannot be found, an empty-named entity stands in, so later name
        /// lookups simply fail to match.
        /// </summary>
        public static ValueExpr parseAttrExprUFNames(VarRefPath varrefPath, ERSchema schema, QueryEnv env,
            UFNames ufn)
        {
            var startRef = varrefPath.getEnvRef();
            var path = varrefPath.getPath();
            EntityRef startEntity;
            var entityRef = genrap.manip.impl.common.helpers.DataEnvHelpers.tryGetEntity(env, startRef);
            
            if (entityRef == null)
            {
                startEntity = EntityRef.create("");
            }
            else
            {
                startEntity = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entityRef);

                if (startEntity == null)
                {
                    startEntity = EntityRef.create("");
                }
            }

            // Link segments are parsed relative to startEntity, so a user-friendly link name that
            // matches several relationships can be narrowed to the one leaving that entity.
            var linkPath = parseVarRefPath(path.remove(path.size() - 1), ufn, startEntity, schema);
            return parseAttrRef(path.get(path.size() - 1), schema, ufn, env, linkPath, startRef);
        }

        /// <summary>
        /// Resolves the entity reached at the end of linkPath and, if it is known, converts a
        /// user-friendly attribute name to its key. The converted name is then checked against
        /// user-friendly expressions; a match returns the remapped expression, otherwise a plain
        /// attribute value on startRef via linkPath is built.
        /// </summary>
        private static ValueExpr parseAttrRef(string attrName0, ERSchema schema, UFNames ufn, QueryEnv env,
            LinkPath linkPath, EnvRef startRef)
        {
            var entity = tryResolve(env, startRef, linkPath, schema);
            string attrName = attrName0;

            if (entity != null)
            {
                var tryGetEntity = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entity);

                if (tryGetEntity != null)
                {
                    attrName = getAttrName(attrName, tryGetEntity, ufn);
                    var exprFromUFExprName =
                        tryGetAttrExprFromUFExprName(attrName, tryGetEntity, ufn, schema, env, startRef, linkPath);

                    if (exprFromUFExprName != null)
                    {
                        return exprFromUFExprName;
                    }
                }
            }

            return ValueExpr.createAttribute(AttrValueExpr.create(startRef, AttrRef.create(attrName), linkPath));
        }

        /// <summary>
        /// Returns null if the start reference is unbound or any link is missing from the schema's
        /// relationships. Each step replaces the entity with that link's target, so with an empty
        /// path the start entity itself is returned.
        /// </summary>
        private static EntityRefOption tryResolve(QueryEnv env, EnvRef startRef, LinkPath path, ERSchema er)
        {
            var entity = tryResolve(env, startRef);

            if (entity == null)
            {
                return null;
            }

            for (int i = 0; i < path.size(); i++)
            {
                entity = tryGetLinkEntity(path.get(i), er, true);

                if (entity == null)
                {
                    return null;
                }
            }

            return entity;
        }

        /// <summary>
        /// A name starting with a brace is first tried as an inline join, defaulting to forward
        /// direction; if that parse fails, the full string falls through to the ordinary
        /// user-friendly lookup. Among the candidate links, the first is the default, but any whose
        /// source entity equals startEntity overrides it.
        /// </summary>
        private static RelLink tryGetLinkFromUFName(string linkName, UFNames ufn, EntityRef startEntity,
            ERSchema schema, bool? fwdOrNull)
        {
            if (linkName.StartsWith("{"))
            {
                bool fwd = true;

                if (fwdOrNull != null)
                {
                    fwd = fwdOrNull.Value;
                }

                UserDefRel udrel = tryParseUserDefLink(linkName, ufn);

                if (udrel != null)
                {
                    // The relation is defined inline by udrel, so the relation reference is left
                    // with an empty name.
                    return RelLink.create(RelRef.create(""), fwd, udrel);
                }
            }

            var uflinks = UFNFactory.create().tryGetLinksFromUFName(linkName, ufn);

            if (uflinks == null || uflinks.size() == 0)
            {
                return null;
            }

            var link = uflinks.get(0);
            int n = uflinks.size();

            // The loop does not stop at a match, so when several candidates leave startEntity, the
            // last one wins.
            for (int i = 0; i < n; i++)
            {
                var tmpLink = uflinks.get(i);
                var entityRef = tryGetLinkEntity(tmpLink, schema, false);
                EntityRef entity = entityRef != null ? genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entityRef) : null;

                if (entity != null && entity.eq(startEntity))
                {
                    link = tmpLink;
                }
            }

            return link;
        }

        /// <summary>
        /// Parses strings of the form:   { journeyTable join * journey on id == journeyId } 
        /// </summary>
        private static UserDefRel tryParseUserDefLink(string str, UFNames ufn)
        {
            // Keywords are padded with spaces so they match only as separate words. Trace for "{
            // journeyTable join * journey on id == journeyId }": ent1str becomes "journeyTable"
            // with quantity one, ent2str becomes "journey" with quantity many, and the condition
            // text is "id == journeyId ".
            string kwJoin = " " + "join" + " ";
            string kwOn = " " + "on" + " ";
            string star = '*'.ToString();

            // Only a single brace exactly at each end is removed; surrounding spaces stay and are
            // handled by the later Trim calls.
            str = trimCurlyBraces(str);

            int indexOfJoin = str.IndexOf(kwJoin);

            if (indexOfJoin == -1)
            {
                return null;
            }

            string ent1str = str.Substring(0, indexOfJoin).Trim();
            RelQty qty1;

            // A leading star marks that side of the relationship as many; without it the side is
            // one.
            if (ent1str.StartsWith(star))
            {
                qty1 = RelQty.createMany();
                ent1str = ent1str.Substring(1).Trim();
            }
            else
            {
                qty1 = RelQty.createOne();
            }

            str = str.Substring(indexOfJoin + kwJoin.Length);

            int indexOfOn = str.IndexOf(kwOn);
            bool hasConds = true;

            // Without " on ", the rest must be a single word naming the second entity; if the
            // trimmed rest still contains a space, the whole parse yields null.
            if (indexOfOn == -1)
            {
                if (discreteText(str.Trim()))
                {
                    return null;
                }

                indexOfOn = str.Length;
                hasConds = false;
            }

            var ent2str = str.Substring(0, indexOfOn).Trim();
            RelQty qty2;

            if (ent2str.StartsWith(star))
            {
                qty2 = RelQty.createMany();
                ent2str = ent2str.Substring(1).Trim();
            }
            else
            {
                qty2 = RelQty.createOne();
            }

            // Each entity name is resolved through user-friendly entity names first and otherwise
            // used literally as an entity name.
            EntityRef ent1 = getEntityRef(ent1str, ufn);

            EntityRef ent2 = getEntityRef(ent2str, ufn);
            
            EqConds eqConds = EqConds.EMPTY;

            if (!hasConds)
            {
                return UserDefRel.create(Relationship.create(ent1, ent2, qty1, qty2), eqConds);
            }

            str = str.Substring(indexOfOn + kwOn.Length);

            // Conditions are split on commas, with indexOfOn reused as the comma index. A
            // condition that fails to parse makes the whole link null, so a trailing comma also
            // yields null because the empty final piece has no operator. Empty text after " on "
            // gives a relationship with no conditions.
            if (str.Trim().Length > 0)
            {
                for (;;)
                {
                    indexOfOn = str.IndexOf(",");
                    string condxStr;

                    if (indexOfOn != -1)
                    {
                        condxStr = str.Substring(0, indexOfOn);
                        str = str.Substring(indexOfOn + 1);
                    }
                    else
                    {
                        condxStr = str;
                    }

                    EqCond eqCond = tryParseEqCond(condxStr, ent1, ent2, ufn);

                    if (eqCond == null)
                    {
                        return null;
                    }

                    eqConds = eqConds.add(eqCond);

                    if (indexOfOn == -1)
                    {
                        break;
                    }
                }
            }

            return UserDefRel.create(Relationship.create(ent1, ent2, qty1, qty2), eqConds);
        }

        /// <summary>
        /// True when the string contains a space, meaning it holds more than one word.
        /// </summary>
        private static bool discreteText(string str)
        {
            for (int ii = 0; ii < str.Length; ii++)
            {
                if (str[ii] == ' ')
                {
                    return true;
                }
            }

            return false;
        }

        private static EntityRef getEntityRef(string entName, UFNames ufn)
        {
            EntityRef entity = tryGetEntityFromUFName(entName, ufn);

            if (entity == null)
            {
                entity = EntityRef.create(entName);
            }

            return entity;
        }

        private static string trimCurlyBraces(string str)
        {
            if (str.Length > 0 && str[0] == '{')
            {
                str = str.Substring(1);
            }

            if (str.Length > 0 && str[str.Length - 1] == '}')
            {
                str = str.Substring(0, str.Length - 1);
            }

            return str;
        }

        /// <summary>
        /// Parses strings of the form:   id1 == id2
        /// </summary>
        private static EqCond tryParseEqCond(string str, EntityRef entity1, EntityRef entity2, UFNames ufn)
        {
            // "==" is tried before "=", and opLen is the index just past the operator. For "id ==
            // journeyId", indexOfOp is 3 and opLen is 5, giving "id" and "journeyId". The left
            // name is resolved against entity1 and the right against entity2.
            int indexOfOp = str.IndexOf("==");
            int opLen = indexOfOp + "==".Length;

            if (indexOfOp == -1)
            {
                indexOfOp = str.IndexOf("=");
                opLen = indexOfOp + "=".Length;
            }

            if (indexOfOp == -1)
            {
                return null;
            }

            var attrName1Str = str.Substring(0, indexOfOp).Trim();
            var attrName2Str = str.Substring(opLen).Trim();
            attrName1Str = getAttrName(attrName1Str, entity1, ufn);
            attrName2Str = getAttrName(attrName2Str, entity2, ufn);
            return EqCond.create(AttrRef.create(attrName1Str), AttrRef.create(attrName2Str));
        }

        private static bool eq(string s1, string s2)
        {
            // string.Equals(string) is an exact, case-sensitive ordinal comparison.
            return s1.Equals(s2);
        }

        /// <summary>
        /// User-friendly attributes are looked up by the entity's name. If an entry's display name
        /// equals attrName, its attribute key is returned; otherwise attrName is returned
        /// unchanged, so raw keys pass through as well.
        /// </summary>
        private static string getAttrName(string attrName, EntityRef ent, UFNames ufn)
        {
            var dict = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());

            if (dict == null)
            {
                return attrName;
            }

            AttrRef r = tryFindName(attrName, dict);
            return r == null ? attrName : r.getKey();
        }

        private static AttrRef tryFindName(string name, UFAttrDict dict)
        {
            // Linear scan; if two entries share a display name, the first one found wins.
            foreach (var ufAttrName in dict.getAllValues())
            {
                if (eq(ufAttrName.getName(), name))
                {
                    return ufAttrName.getAttr();
                }
            }

            return null;
        }

        private static ValueExpr tryGetAttrExprFromUFExprName(string exprName, EntityRef ent, UFNames ufn,
            ERSchema schema,
            QueryEnv env, EnvRef startRef, LinkPath linkPath)
        {
            var exprs = ufn.tryGetUfExprs();

            if (exprs == null)
            {
                return null;
            }

            // The expression is found by entity and the already converted attribute name; null
            // means no user-friendly expression exists and the caller falls back to a plain
            // attribute.
            UFExpr uFExpr =
                UFNFactory.createUFExprs().tryGetUFExpr(exprs, ent, AttrRef.create(exprName));

            if (uFExpr == null)
            {
                return null;
            }

            var valueExpr = uFExpr.getExpr();
            // The remapper array is keyed on local environment reference (0,0), so references to
            // that slot in the stored expression are redirected to startRef and linkPath by
            // DataMapper.
            var remapperArr = createRemapperArray(startRef, linkPath);
            valueExpr = genrap.manip.impl.data.DataMapper.mapValueExpr(schema, env, valueExpr, remapperArr);
            return valueExpr;
        }

        private static SelectedRemapperArray createRemapperArray(EnvRef startRef, LinkPath linkPath)
        {
            // Only parameter and local references can anchor a stored expression; any other kind
            // throws inconsistentSchema.
            if (startRef.isParam())
            {
                return createParamRempapperArr(startRef.asParam(), linkPath);
            }
            else if (startRef.isLocal())
            {
                return createEntityRemapperArr(startRef, linkPath);
            }
            else
            {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }

        private static SelectedRemapperArray createEntityRemapperArr(EnvRef envRef, LinkPath linkPath)
        {
            EntityRef entity = EntityRef.create("");

            // The action captures the caller's envRef and linkPath as the link target, with an
            // empty-named entity and an unknown environment identity.
            RemapperAction action =
                RemapperAction.mkLinkTo(entity, envRef, linkPath, genrap.odl.intf.types.query.EnvIdent.createUnknown());

            // Reassigned only after the action is built, so the key is local (0,0) while the
            // action still points at the original reference.
            envRef = EnvRef.mkLocal(0, 0);

            SelectedRemapper smapper = SelectedRemapper.create(RemapperKey.createEnvRef(envRef), action);
            SelectedRemapperArray arr = new SelectedRemapperArray().add(smapper);

            return arr;
        }

        private static SelectedRemapperArray createParamRempapperArr(string paramName, LinkPath linkPath)
        {
            // For a parameter start, the action adds a parameter whose entity and name are both
            // the parameter name.
            RemapperAction action =
                RemapperAction.mkAddParam(EntityRef.create(paramName), paramName, linkPath);

            EnvRef envRef = EnvRef.mkLocal(0, 0);

            SelectedRemapper smapper = SelectedRemapper.create(RemapperKey.createEnvRef(envRef), action);
            SelectedRemapperArray arr = new SelectedRemapperArray().add(smapper);

            return arr;
        }

        /// <summary>
        /// With getTargetEntity true, a forward link yields the relationship's target entity and a
        /// backward link its source. With false, the XOR with the constant true flips this to the
        /// entity the link leaves from, so a forward link over A to B gives A. Returns null when
        /// the link's relationship is not in the schema.
        /// </summary>
        private static EntityRefOption tryGetLinkEntity(RelLink link, ERSchema er, bool getTargetEntity)
        {
            var fwd = true;
            var rel = genrap.odl.helpers.RelLinkHelper.tryGetRelationship(link, er.getRels());

            if (rel == null)
            {
                return null;
            }

            bool forward = link.getForward();

            if (!getTargetEntity)
            {
                forward = forward ^ fwd;
            }

            var entityRef = !forward ? rel.getEntFrom() : rel.getEntTo();
            return EntityRefOption.createEntity(entityRef);
        }

        private static EntityRefOption tryResolve(QueryEnv env, EnvRef envRef)
        {
            return genrap.manip.impl.common.helpers.DataEnvHelpers.tryGetEntity(env, envRef);
        }

        /// <summary>
        /// Every segment yields a link, because parseLinkWithUFN falls back to a raw relation name.
        /// After each link, startEntity advances to its target. When that cannot be resolved, an
        /// empty-named entity is used and parsing continues, only without disambiguation for the
        /// later segments.
        /// </summary>
        public static LinkPath parseVarRefPath(StringArray path, UFNames ufn, EntityRef startEntity,
            ERSchema schema)
        {
            LinkPath linkPath = LinkPath.EMPTY;

            for (int i = 0; i < path.size(); i++)
            {
                RelLink link = parseLinkWithUFN(path.get(i), ufn, startEntity, schema);
                linkPath = linkPath.add(link);
                var entityRef = tryGetLinkEntity(link, schema, true);

                if (entityRef == null)
                {
                    startEntity = EntityRef.create("");
                    continue;
                }

                startEntity = genrap.odl.helpers.EntityRefHelpers.tryGetEntity(entityRef);

                if (startEntity == null)
                {
                    startEntity = EntityRef.create("");
                }
            }

            return linkPath;
        }

        /// <summary>
        /// Prefixes:  -&gt; or &lt;-      (forward or backward) indicate the direction of the relationship.
        /// When the prefixes are absent, the link is looked up by its user-friendly name and keeps
        /// the direction found there.
        /// </summary>
        private static RelLink parseLinkWithUFN(string str, UFNames ufn, EntityRef startEntity, ERSchema schema)
        {
            // null means the segment carried no explicit direction prefix.
            bool? fwd = null;

            if (str.StartsWith("->") || str.StartsWith("<-"))
            {
                fwd = str.StartsWith("->");
                str = str.Substring(2);
            }

            RelLink link = tryGetLinkFromUFName(str, ufn, startEntity, schema, fwd);

            if (link == null)
            {
                // Fallback when neither an inline join nor a user-friendly name matched: the text
                // is used as a relation reference, marked backward unless a prefix overrides it
                // below.
                link = RelLink.create(RelRef.create(str), false, (UserDefRel)null);
            }

            // An explicit prefix takes priority over the direction of the found link. A
            // user-defined relation is dropped in favour of the raw text as a relation reference
            // before the direction is changed.
            if (fwd != null && link.getForward() != fwd.Value)
            {
                if (link.tryGetUserDefRel() != null)
                {
                    link = link.setUserDefRel((UserDefRel)null);
                    link = link.setRelRef(RelRef.create(str));
                }

                link = link.setForward(fwd.Value);
            }

            return link;
        }

        public static EntityRef tryGetEntityFromUFName(string name, UFNames ufn)
        {
            // If several entities share the user-friendly name, the first is returned; null means
            // the name is unknown.
            var entityArr = ufn.getEnt().getByName().tryGet(name);

            if (entityArr == null || entityArr.size() == 0)
            {
                return null;
            }

            return entityArr.get(0).getEnt();
        }

        public static FunctionRef tryGetFunFromUFName(FunctionRef fun, UFNames ufn)
        {
            // Returns null both when the name has no user-friendly entry and when it maps to
            // anything other than exactly one function; the latter case is also logged as
            // inconsistent data.
            var uffunarr = ufn.getFun().getByName().tryGet(fun.getFn());

            if (uffunarr == null)
            {
                return null;
            }

            var funarr = uffunarr.getVal();

            if (funarr.size() != 1)
            {
                genrap.manip.impl.err.ManipLog.inconsistentData("ufn error: UFFunArray.Length != 1 for " + fun + " : " +
                                                                funarr);
                return null;
            }

            return funarr.get(0).getFn();
        }
    }
}
