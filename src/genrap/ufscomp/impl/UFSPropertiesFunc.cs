/*
 * Gathers the elements an entity offers (its attributes, user expressions, relationships and
 * user-defined relationships) and splits lists of excluded elements by entity. getAllEntityElems
 * appends the four kinds in that fixed order. An ExcludeDirection ties an element to one end:
 * forward to the start or from entity, backward to the target or to entity, and both to either
 * end. getExcludedEntityElems selects the excluded elements that belong to one entity, and
 * removeExcludesForEntity keeps those that do not. Both resolve user-defined relationships by
 * ident through a dictionary built by createUserdefRelDict. getExcludesForEntitiesDict runs the
 * selection for every entity listed in the owners index.
 */
using System;
using com.ms.vjsharp.lang;
using genrap.ufn.intf.types;
using genrap.ufscomp.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using ocean.common;

namespace genrap.ufscomp.impl
{
    /// <summary>
    /// This class has been created to containt static methods which previously were
    /// part of a stateless bean.
    /// </summary>
    public class UFSPropertiesFunc
    {
        /// <summary>
        /// Each helper returns the list extended with its own kind, and the next helper receives
        /// that list. The result therefore lists attributes first, then user expressions, then
        /// schema relationships, then user-defined relationships.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems getAllEntityElems(
            genrap.odl.intf.types.expr.EntityRef @ref,
            genrap.odl.intf.types.erschema.ERSchema er,
            genrap.ufn.intf.types.UFSchema ufs)
        {
            genrap.ufn.intf.types.UFEntityElems result =
                genrap.ufn.intf.types.UFEntityElems.EMPTY;

            result = addAttrs(result, er, @ref.getEntityName());

            result = addUserExprs(result, ufs, @ref.getEntityName());

            result = addRels(result, er, @ref);

            result = addUserRels(result, ufs, @ref);

            return result;
        }

        private static genrap.ufn.intf.types.UFEntityElems addUserRels(
            genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.expr.EntityRef _ref)
        {
            genrap.ufn.intf.types.UFUserDefRelArray array = ufs.getUserDefRels();
            // A user-defined relationship is listed when either of its ends equals the given
            // entity reference. The comparison uses eq on the whole reference, not only on the
            // name.
            for (int i = 0; i < array.size(); i++)
            {
                genrap.ufn.intf.types.UFUserDefRel rel = array.get(i);

                genrap.odl.intf.types.expr.EntityRef relFrom =
                    rel.getRel().getRel().getEntFrom();
                bool clickedFrom = relFrom.eq(_ref);
                genrap.odl.intf.types.expr.EntityRef relTo =
                    rel.getRel().getRel().getEntTo();
                bool clickedTo = relTo.eq(_ref);

                if (clickedFrom || clickedTo)
                {
                    // The element stores only the relationship ident and a direction. The
                    // relationship itself is found again later through createUserdefRelDict.
                    result = result.add(
                        genrap.ufn.intf.types.UFEntityElem.createUserdefRel(
                            genrap.ufn.intf.types.UserDefRelWithExcludeDirection.create(
                                rel.getIdent(),
                                getExcludeDirection(clickedFrom, clickedTo)
                            )
                        )
                    );
                }
            }

            return result;
        }

        private static genrap.ufn.intf.types.UFEntityElems addRels(
            genrap.ufn.intf.types.UFEntityElems result,
            genrap.odl.intf.types.erschema.ERSchema er,
            genrap.odl.intf.types.expr.EntityRef _ref)
        {
            genrap.odl.intf.types.erschema.RelationshipDefs _defs = er.getRels();

            // Each relationship in the ER schema is matched against the entity at both ends, like
            // addUserRels. The entry key becomes the RelRef of the link.
            foreach (genrap.odl.intf.types.erschema.RelationshipDefs.Entry e in _defs.getAll())
            {
                Err.errN(e);
                genrap.odl.intf.types.expr.Relationship v = e.value;

                genrap.odl.intf.types.expr.EntityRef relFrom = v.getEntFrom();
                bool clickedFrom = relFrom.eq(_ref);
                genrap.odl.intf.types.expr.EntityRef relTo = v.getEntTo();
                bool clickedTo = relTo.eq(_ref);

                if (clickedFrom || clickedTo)
                {
                    // Both ends are copied into the link, so getExcludesForLink can later test
                    // start and target without looking the relationship up again.
                    result = result.add(
                        genrap.ufn.intf.types.UFEntityElem.createLink(
                            genrap.ufn.intf.types.UFRelLinkWithDirection.create(
                                genrap.odl.intf.types.expr.RelRef.create(e.key),
                                relFrom, relTo,
                                getExcludeDirection(clickedFrom, clickedTo)
                            )
                        )
                    );
                }
            }

            return result;
        }

        /// <summary>
        /// Maps which end matched to a direction. From takes precedence, so a relationship whose
        /// from and to are both the entity (from=true, to=true) gets forward. Neither end matching
        /// is an error, which the callers avoid by checking first.
        /// </summary>
        private static genrap.ufn.intf.types.ExcludeDirection getExcludeDirection(
            bool from, bool to)
        {
            genrap.ufn.intf.types.ExcludeDirection result;
            if (from)
            {
                result = genrap.ufn.intf.types.ExcludeDirection.createForward();
            }
            else if (to)
            {
                result = genrap.ufn.intf.types.ExcludeDirection.createBackward();
            }
            else
            {
                throw Err.err();
            }

            return result;
        }

        private static genrap.ufn.intf.types.UFEntityElems addUserExprs(
            genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFSchema ufs,
            System.String entityName)
        {
            genrap.ufn.intf.types.UFExprs exprs = ufs.getExprs();
            for (int i = 0; i < exprs.size(); i++)
            {
                genrap.ufn.intf.types.UFExpr expr = exprs.get(i);
                // User expressions are matched by entity name with string Equals. A fresh
                // EntityRef is then built from the requested name and paired with the expression's
                // attribute.
                if (expr.getEntity().getEntityName().Equals(entityName))
                {
                    result = result.add(
                        genrap.ufn.intf.types.UFEntityElem.createUfExpr(
                            genrap.odl.intf.types.erschema.EntityAttrRef.create(
                                EntityRef.create(entityName),
                                expr.getAttr()
                            )
                        )
                    );
                }
            }

            return result;
        }

        private static genrap.ufn.intf.types.UFEntityElems addAttrs(
            genrap.ufn.intf.types.UFEntityElems result,
            genrap.odl.intf.types.erschema.ERSchema er, System.String entityName)
        {
            // An entity missing from the ER schema contributes no attributes, and the list comes
            // back unchanged rather than raising an error.
            genrap.odl.intf.types.erschema.Entity entity =
                er.getEntities().tryGet(entityName);
            if (entity == null)
            {
                return result;
            }

            genrap.odl.intf.types.erschema.RecAttrType attrs = entity.getAttr();

            // One attribute element is created per key of the entity's record type, in the order
            // getAll returns them.
            foreach (genrap.odl.intf.types.erschema.RecAttrType.Entry e in attrs.getAll())
            {
                Err.errN(e);
                result = result.add(
                    genrap.ufn.intf.types.UFEntityElem.createAttr(
                        genrap.odl.intf.types.erschema.EntityAttrRef.create(
                            genrap.odl.intf.types.expr.EntityRef.create(entityName),
                            genrap.odl.intf.types.expr.AttrRef.create(e.key)
                        )
                    )
                );
            }

            return result;
        }

        /// <summary>
        /// Keeps only the excluded elements that belong to entityName. Attributes and user
        /// expressions match on their own entity name, links match through getExcludesForLink, and
        /// user-defined relationships match through the relationship found in userdefRelDict. Any
        /// other element kind raises Err.errM.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems getExcludedEntityElems(
            System.String entityName, genrap.ufn.intf.types.UFEntityElems allExcludedElems,
            genrap.ufscomp.types.UserdefRelDict userdefRelDict)
        {
            genrap.ufn.intf.types.UFEntityElems result = genrap.ufn.intf.types.UFEntityElems
                .EMPTY;

            for (int i = 0; i < allExcludedElems.size(); i++)
            {
                genrap.ufn.intf.types.UFEntityElem elem = allExcludedElems.get(i);
                if (elem.isAttr())
                {
                    if (elem.asAttr().getEntity().getEntityName().Equals(entityName))
                    {
                        result = result.add(elem);
                    }
                }
                else if (elem.isUfExpr())
                {
                    if (elem.asUfExpr().getEntity().getEntityName().Equals(entityName))
                    {
                        result = result.add(elem);
                    }
                }
                else if (elem.isLink())
                {
                    genrap.ufn.intf.types.UFRelLinkWithDirection link = elem.asLink();
                    result = getExcludesForLink(entityName, result, elem, link);
                }
                else if (elem.isUserdefRel())
                {
                    genrap.ufn.intf.types.UserDefRelWithExcludeDirection userRel =
                        elem.asUserdefRel();
                    genrap.ufn.intf.types.UFUserDefRel userdefRel = tryFindUserDefRel(
                        userdefRelDict,
                        userRel.getIdent()
                    );
                    // A user-defined relationship whose ident is no longer in the dictionary
                    // cannot be tied to any entity, so it is skipped rather than kept or reported.
                    if (userdefRel == null)
                    {
                        continue;
                    }

                    result = getExcludesForUserRel(
                        entityName, result, elem,
                        userdefRel, userRel
                    );
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            return result;
        }

        private static genrap.ufn.intf.types.UFEntityElems getExcludesForUserRel(
            System.String entityName, genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFEntityElem elem,
            UFUserDefRel userRel, UserDefRelWithExcludeDirection rel)
        {
            // Forward matches the from end, backward the to end, and both either end. The names
            // are compared with string Equals.
            genrap.ufn.intf.types.ExcludeDirection _excludeDirection =
                rel.getExcludeDirection();
            genrap.odl.intf.types.expr.Relationship r = userRel.getRel().getRel();
            if (_excludeDirection.isForward())
            {
                if (r.getEntFrom().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (_excludeDirection.isBackward())
            {
                if (r.getEntTo().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (_excludeDirection.isBoth())
            {
                if (r.getEntFrom().getEntityName().Equals(entityName)
                    || r.getEntTo().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else
            {
                throw Err.errM(_excludeDirection);
            }

            return result;
        }

        /// <summary>
        /// Selecting overload: it adds the element when entityName is at an end that the direction
        /// covers. At the start end, forward or both adds it. At the target end, backward or both
        /// adds it. For example, a link A to B excluded backward is added for B but not for A. Each
        /// end is tested separately, so an unknown direction raises Err.errM only when that end
        /// matches.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems getExcludesForLink(
            System.String entityName, genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFEntityElem elem,
            genrap.ufn.intf.types.UFRelLinkWithDirection link)
        {
            if (link.getStart().getEntityName().Equals(entityName))
            {
                genrap.ufn.intf.types.ExcludeDirection dir =
                    link.getExcludeDirection();
                if (dir.isForward() || dir.isBoth())
                {
                    result = result.add(elem);
                }
                else if (dir.isBackward())
                {
                }
                else
                {
                    throw Err.errM(dir);
                }
            }

            if (link.getTarget().getEntityName().Equals(entityName))
            {
                genrap.ufn.intf.types.ExcludeDirection dir = link.getExcludeDirection();
                if (dir.isForward())
                {
                }
                else if (dir.isBackward() || dir.isBoth())
                {
                    result = result.add(elem);
                }
                else
                {
                    throw Err.errM(dir);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the UFUserDefRel stored for ident, or null when the dictionary has no entry for
        /// it.
        /// </summary>
        private static genrap.ufn.intf.types.UFUserDefRel tryFindUserDefRel(
            genrap.ufscomp.types.UserdefRelDict userdefRelDict, System.String ident)
        {
            genrap.ufscomp.types.UserdefRelDesc desc = userdefRelDict.tryGet(ident);
            genrap.ufn.intf.types.UFUserDefRel result;
            if (desc == null)
            {
                result = null;
            }
            else
            {
                result = desc.getRel();
            }
            return result;
        }

        /// <summary> Wybieram tylko wiązane encji,
        /// i takie odznaczone które nie są przy treść tej encji.
        /// </summary>
        public static genrap.ufn.intf.types.UFEntityElems removeExcludesForEntity(
            genrap.ufn.intf.types.UFEntityElems allExcluded, System.String entityName,
            genrap.ufn.intf.types.UFSchema ufs)
        {
            // The complement of getExcludedEntityElems: an element is kept when it does not belong
            // to entityName. The dictionary is built from ufs here on each call instead of being
            // passed in.
            genrap.ufn.intf.types.UFEntityElems result =
                genrap.ufn.intf.types.UFEntityElems.EMPTY;

            genrap.ufscomp.types.UserdefRelDict dict =
                createUserdefRelDict(ufs.getUserDefRels());

            for (int i = 0; i < allExcluded.size(); i++)
            {
                genrap.ufn.intf.types.UFEntityElem elem = allExcluded.get(i);
                if (elem.isAttr())
                {
                    if (!elem.asAttr().getEntity().getEntityName().Equals(entityName))
                    {
                        result = result.add(elem);
                    }
                }
                else if (elem.isUfExpr())
                {
                    if (!elem.asUfExpr().getEntity().getEntityName().Equals(entityName))
                    {
                        result = result.add(elem);
                    }
                }
                else if (elem.isLink())
                {
                    genrap.ufn.intf.types.UFRelLinkWithDirection asLink = elem.asLink();
                    genrap.ufn.intf.types.ExcludeDirection r = asLink
                        .getExcludeDirection();
                    // Calls the five-argument overload, which keeps a link unless entityName is at
                    // an end its direction covers. This is the opposite test of the four-argument
                    // overload.
                    result = getExcludesForLink(
                        entityName, result, elem,
                        asLink, r
                    );
                }
                else if (elem.isUserdefRel())
                {
                    genrap.ufn.intf.types.UserDefRelWithExcludeDirection asUserDefRel =
                        elem.asUserdefRel();
                    genrap.ufn.intf.types.UFUserDefRel
                        userDefRel = tryFindUserDefRel(dict, asUserDefRel.getIdent());
                    genrap.ufn.intf.types.ExcludeDirection r = asUserDefRel
                        .getExcludeDirection();
                    // A user-defined relationship missing from the dictionary is dropped from the
                    // result. In getExcludedEntityElems it is also left out, so such elements
                    // disappear from both results.
                    if (userDefRel != null)
                    {
                        result = addElemForRelDirection(
                            entityName, result, elem,
                            userDefRel.getRel().getRel(), r
                        );
                    }
                }
                else
                {
                    throw Err.errM(elem);
                }
            }

            return result;
        }

        /// <summary>
        /// Keeping overload. Forward keeps the link unless the start is entityName, backward keeps
        /// it unless the target is entityName, and both keeps it only when neither end is
        /// entityName. For example, a link A to B excluded forward is kept when removing for B, but
        /// dropped when removing for A.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems getExcludesForLink(
            System.String entityName, genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFEntityElem elem,
            genrap.ufn.intf.types.UFRelLinkWithDirection asLink,
            genrap.ufn.intf.types.ExcludeDirection r)
        {
            if (r.isForward())
            {
                if (!asLink.getStart().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (r.isBackward())
            {
                if (!asLink.getTarget().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (r.isBoth())
            {
                if (
                    !asLink.getStart().getEntityName().Equals(entityName) &&
                    !asLink.getTarget().getEntityName().Equals(entityName)
                )
                {
                    result = result.add(elem);
                }
            }
            else
            {
                throw Err.errM(r);
            }

            return result;
        }

        /// <summary>
        /// The same keep rule as the five-argument getExcludesForLink, applied to the from and to
        /// ends of a user-defined relationship.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems addElemForRelDirection(
            System.String entityName, genrap.ufn.intf.types.UFEntityElems result,
            genrap.ufn.intf.types.UFEntityElem elem,
            genrap.odl.intf.types.expr.Relationship rel,
            genrap.ufn.intf.types.ExcludeDirection r)
        {
            if (r.isForward())
            {
                if (!rel.getEntFrom().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (r.isBackward())
            {
                if (!rel.getEntTo().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else if (r.isBoth())
            {
                if (!rel.getEntFrom().getEntityName().Equals(entityName)
                    && !rel.getEntTo().getEntityName().Equals(entityName))
                {
                    result = result.add(elem);
                }
            }
            else
            {
                throw Err.errM(r);
            }

            return result;
        }

        public static genrap.ufscomp.types.ExcludesForEntitiesDict
            getExcludesForEntitiesDict(
                genrap.odl.intf.types.erschema.EntityDefs entityDefs,
                genrap.ufn.intf.types.UFEntityElems allExcludedElems,
                genrap.ufn.intf.types.UFSchema ufs,
                genrap.ufscomp.types.PropertyOwnersIndex index)
        {
            // The user-defined relationship dictionary is built once before the loop and shared by
            // every per-entity call to getExcludedEntityElems.
            genrap.odl.intf.types.erschema.EntityDefs.Entry[] entries =
                entityDefs.getAll();
            genrap.ufscomp.types.ExcludesForEntitiesDict result =
                genrap.ufscomp.types.ExcludesForEntitiesDict.EMPTY;

            genrap.ufscomp.types.UserdefRelDict dict =
                createUserdefRelDict(ufs.getUserDefRels());

            for (int i = 0; i < entries.Length; i++)
            {
                genrap.odl.intf.types.erschema.EntityDefs.Entry defEntry = entries[i];
                Err.errN(defEntry);
                System.String entityName = defEntry.key;

                // nie jest właścicielem własności (i nie wyświetlamy
                // wyborów tej encji w UFSListProp)
                if (!index.hasKey(entityName))
                {
                    continue;
                }
                genrap.ufn.intf.types.UFEntityElems allExcludedForEntityName =
                    getExcludedEntityElems(entityName, allExcludedElems, dict);

                // Every entity in the index gets an entry, even one whose list of excluded
                // elements is empty.
                result = result.put(
                    genrap.ufscomp.types.ExcludesForEntity.create(
                        entityName, allExcludedForEntityName
                    )
                );
            }

            return result;
        }

        public static genrap.ufscomp.types.UserdefRelDict createUserdefRelDict(
            genrap.ufn.intf.types.UFUserDefRelArray userDefRels)
        {
            genrap.ufscomp.types.UserdefRelDict result =
                genrap.ufscomp.types.UserdefRelDict.EMPTY;
            // Entries are keyed by ident. How a repeated ident is handled depends on the put of
            // UserdefRelDict.
            for (int i = 0; i < userDefRels.size(); i++)
            {
                result = result.put(
                    genrap.ufscomp.types.UserdefRelDesc.create(
                        userDefRels.get(i).getIdent(),
                        userDefRels.get(i)
                    )
                );
            }

            return result;
        }

        public static genrap.ufscomp.types.PropertyArray sort(
            genrap.ufscomp.types.PropertyArray props)
        {
            // Ordering is done entirely by PropertyArraySorter, and this method only forwards its
            // result.
            genrap.ufscomp.types.PropertyArray result = PropertyArraySorter.sort(props);

            return result;
        }

        public static genrap.ufn.intf.types.UFSchemaElemWithProperty tryGetFirst(
            genrap.ufn.intf.types.UFSchemaElemWithPropertyArray selElems)
        {
            genrap.ufn.intf.types.UFSchemaElemWithProperty result;
            // Returns the element at index 0, or null for an empty array, so callers must test for
            // null.
            if (selElems.size() > 0)
            {
                result = selElems.get(0);
            }
            else
            {
                result = null;
            }

            return result;
        }

        public new virtual System.Object MemberwiseClone()
        {
            // The value returned by ObjectImpl.clone is not used, and the copy returned comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        override
        public System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    } // UFSPropertiesFunc
} // namespace genrap.ufscomp.impl
