/*
 * Rewrites the properties of a UF schema from an older form, where each property lists its old
 * owners, into a form with new owners and an explicit list of excluded elements. This happens only
 * for SQL mappings; XML mappings get the schema back unchanged, and any other mapping throws. For
 * each property that has old owners, several passes over the owner array fill dictionaries of the
 * entities touched, the attributes and UF expression attributes named, the relationship links, and
 * the user-defined relationships. Owning entities and function owners become the new owners. The
 * ER schema and UF schema are then checked against the dictionaries, and every attribute,
 * relationship end, user-defined relationship or UF expression that touches an owning entity but
 * is not named becomes an exclusion. Each helper returns its updated collection rather than
 * changing it in place, so every call site reassigns the result.
 */
namespace genrap.ufn.impl {
    public class PropertiesConverter {
        /// <summary>
        /// Entry point. The ER schema and the full UF schema are passed down because building each
        /// property's exclusions needs every entity attribute, relationship, user-defined
        /// relationship and UF expression, not only the property's own owners.
        /// </summary>
        public static genrap.ufn.intf.types.UFSchema convertPropertiesFromOldOptimaFormat(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.erschema.Mapping mapping) {
            genrap.ufn.intf.types.UFPropertyArray a, b;
            int c;
            genrap.ufn.intf.types.UFSchema d;
            if (mapping.isSql()) {
                a = ufs.getProperties();
                b = genrap.ufn.intf.types.UFPropertyArray.EMPTY;
                // Properties are converted one at a time and appended in their original order, so
                // the result array has the same size and order as the input.
                for (c = 0; c < a.size(); c++) {
                    b = b.@add(convertPropertyFromOldOptimaFormat(a.@get(c), er, ufs));
                }
                // The converted array is stored both on the schema and on its names object, so the
                // two views of the properties stay in step.
                d = ufs.setProperties(b).setNames(ufs.getNames().setProperties(b));
            } else {
                if (mapping.isXml()) {
                } else {
                    // Reached for a mapping that is neither SQL nor XML. In that case the schema
                    // is not returned at all.
                    throw ocean.common.Err.errM(mapping);
                }
                d = ufs;
            }
            return d;
        }
        /// <summary>
        /// Converts one property. Its old owners become new owners plus an exclusion list, and its
        /// old-owner array is emptied.
        /// </summary>
        private static genrap.ufn.intf.types.UFProperty convertPropertyFromOldOptimaFormat(genrap.ufn.intf.types.UFProperty property, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFSchema ufs) {
            genrap.ufn.intf.types.UFSchemaElemWithPropertyArray a;
            genrap.ufn.intf.types.UFSchemaElemArray b;
            genrap.ufn.intf.types.UFEntityElems c;
            genrap.ufn.impl.types.EntitiesDict d;
            genrap.ufn.impl.types.EntitiesAttrsRefDict e;
            genrap.ufn.impl.types.RelRefsDict f;
            genrap.ufn.impl.types.UserDefRelsDict g;
            genrap.ufn.intf.types.UFProperty h;
            // A property with no old owners is already in the new form and is returned as is.
            if (property.getOldOwners().size() == 0) {
                h = property;
            } else {
                a = genrap.ufn.intf.types.UFSchemaElemWithPropertyArray.EMPTY;
                b = property.getOldOwners();
                c = genrap.ufn.intf.types.UFEntityElems.EMPTY;
                d = genrap.ufn.impl.types.EntitiesDict.EMPTY;
                e = genrap.ufn.impl.types.EntitiesAttrsRefDict.EMPTY;
                f = genrap.ufn.impl.types.RelRefsDict.EMPTY;
                g = genrap.ufn.impl.types.UserDefRelsDict.EMPTY;
                // Order matters here. The entity dictionary must be filled before
                // getNewOwnersEntities reads it, and every dictionary must be complete before
                // getExcluded compares the schemas against them.
                d = processEntities(b, d);
                a = getNewOwnersEntities(a, d);
                e = getAttrsDict(b, e);
                // Plain attribute owners and UF expression owners go into the same per-entity
                // dictionary. Either kind therefore counts as naming that attribute when
                // exclusions are computed.
                e = getAttrsDictForUFExprs(b, e);
                f = processLinks(b, f);
                g = processUserRels(b, g);
                a = processFuns(a, b);
                c = getExcluded(er, ufs, c, d, e, f, g);
                h = genrap.ufn.intf.types.UFProperty.create(property.getName(), genrap.ufn.intf.types.UFSchemaElemArray.EMPTY, a, c);
            }
            return h;
        }
        /// <summary>
        /// Appends a new function owner for each function among the old owners. Like the other
        /// passes, it skips the owner kinds it does not handle and throws on a kind it does not
        /// know. Because processEntities runs first, an owner of unknown kind already fails there.
        /// </summary>
        private static genrap.ufn.intf.types.UFSchemaElemWithPropertyArray processFuns(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray newOwners, genrap.ufn.intf.types.UFSchemaElemArray oldOwners) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    continue;
                }
                if (b.isAttr()) {
                    continue;
                }
                if (b.isUfExpr()) {
                    continue;
                }
                if (b.isLink()) {
                    continue;
                }
                if (b.isUserdefRel()) {
                    continue;
                }
                if (b.isFun()) {
                    newOwners = newOwners.@add(genrap.ufn.intf.types.UFSchemaElemWithProperty.createFun(b.asFun()));
                } else {
                    throw ocean.common.Err.errM(b);
                }
            }
            return newOwners;
        }
        /// <summary>
        /// Records the identifier of each user-defined relationship owner. processUserDefRels later
        /// uses this record to keep such relationships out of the exclusions.
        /// </summary>
        private static genrap.ufn.impl.types.UserDefRelsDict processUserRels(genrap.ufn.intf.types.UFSchemaElemArray oldOwners, genrap.ufn.impl.types.UserDefRelsDict userRelsDict) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    continue;
                }
                if (b.isAttr()) {
                    continue;
                }
                if (b.isUfExpr()) {
                    continue;
                }
                if (b.isLink()) {
                    continue;
                }
                if (b.isUserdefRel()) {
                    userRelsDict = addUserRelToDict(userRelsDict, b.asUserdefRel());
                } else {
                    if (b.isFun()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(b);
                }
            }
            return userRelsDict;
        }
        /// <summary>
        /// Records the relationship name of each link owner, so processRels does not exclude a
        /// relationship that the property names.
        /// </summary>
        private static genrap.ufn.impl.types.RelRefsDict processLinks(genrap.ufn.intf.types.UFSchemaElemArray oldOwners, genrap.ufn.impl.types.RelRefsDict relsDict) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    continue;
                }
                if (b.isAttr()) {
                    continue;
                }
                if (b.isUfExpr()) {
                    continue;
                }
                if (b.isLink()) {
                    relsDict = addRelToDict(relsDict, b.asLink());
                } else {
                    if (b.isUserdefRel()) {
                        continue;
                    }
                    if (b.isFun()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(b);
                }
            }
            return relsDict;
        }
        /// <summary>
        /// Adds the entity and attribute of each UF expression owner to the attribute dictionary.
        /// This lets processUFExprs, and the attribute check in processEntities, treat that
        /// attribute as named.
        /// </summary>
        private static genrap.ufn.impl.types.EntitiesAttrsRefDict getAttrsDictForUFExprs(genrap.ufn.intf.types.UFSchemaElemArray oldOwners, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    continue;
                }
                if (b.isAttr()) {
                    continue;
                }
                if (b.isUfExpr()) {
                    entitiesAttrsDict = addAttrToDict(entitiesAttrsDict, b.asUfExpr());
                } else {
                    if (b.isLink()) {
                        continue;
                    }
                    if (b.isUserdefRel()) {
                        continue;
                    }
                    if (b.isFun()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(b);
                }
            }
            return entitiesAttrsDict;
        }
        /// <summary>
        /// Adds each plain attribute owner to the per-entity attribute dictionary. An entity gets
        /// an entry only once one of its attributes is named.
        /// </summary>
        private static genrap.ufn.impl.types.EntitiesAttrsRefDict getAttrsDict(genrap.ufn.intf.types.UFSchemaElemArray oldOwners, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    continue;
                }
                if (b.isAttr()) {
                    entitiesAttrsDict = addAttrToDict(entitiesAttrsDict, b.asAttr());
                } else {
                    if (b.isUfExpr()) {
                        continue;
                    }
                    if (b.isLink()) {
                        continue;
                    }
                    if (b.isUserdefRel()) {
                        continue;
                    }
                    if (b.isFun()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(b);
                }
            }
            return entitiesAttrsDict;
        }
        /// <summary>
        /// Collects the owning entities: entity owners directly, plus the entity of every attribute
        /// and UF expression owner.
        /// </summary>
        private static genrap.ufn.impl.types.EntitiesDict processEntities(genrap.ufn.intf.types.UFSchemaElemArray oldOwners, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            int a;
            genrap.ufn.intf.types.UFSchemaElem b;
            genrap.odl.intf.types.expr.EntityRef c;
            for (a = 0; a < oldOwners.size(); a++) {
                b = oldOwners.@get(a);
                if (b.isEntity()) {
                    c = b.asEntity();
                    entitiesDict = addEntityToDict(entitiesDict, c);
                } else if (b.isAttr()) {
                    // An attribute owner alone makes its whole entity an owning entity. For
                    // example, a single owner Customer.name puts Customer in the dictionary, and
                    // every other Customer attribute in the ER schema is then excluded.
                    entitiesDict = addEntityToDict(entitiesDict, b.asAttr().getEntity());
                } else if (b.isUfExpr()) {
                    entitiesDict = addEntityToDict(entitiesDict, b.asUfExpr().getEntity());
                } else {
                    if (b.isLink()) {
                        continue;
                    }
                    if (b.isUserdefRel()) {
                        continue;
                    }
                    if (b.isFun()) {
                        continue;
                    }
                    throw ocean.common.Err.errM(b);
                }
            }
            return entitiesDict;
        }
        private static genrap.ufn.intf.types.UFSchemaElemWithPropertyArray getNewOwnersEntities(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray newOwners, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            // Each owning entity becomes one new entity owner, created from its name alone, in the
            // order getAll returns them.
            foreach (genrap.ufn.impl.types.EntitiesDictElem c in entitiesDict.getAll()) {
                ocean.common.Err.errN(c);
                genrap.odl.intf.types.expr.EntityRef d = genrap.odl.intf.types.expr.EntityRef.create(c.getEntityName());
                newOwners = addEntityToOwners(newOwners, d);
            }
            return newOwners;
        }
        private static genrap.ufn.intf.types.UFSchemaElemWithPropertyArray addEntityToOwners(genrap.ufn.intf.types.UFSchemaElemWithPropertyArray newOwners, genrap.odl.intf.types.expr.EntityRef entity) {
            newOwners = newOwners.@add(genrap.ufn.intf.types.UFSchemaElemWithProperty.createEntity(entity));
            return newOwners;
        }
        private static genrap.ufn.impl.types.EntitiesDict addEntityToDict(genrap.ufn.impl.types.EntitiesDict entitiesDict, genrap.odl.intf.types.expr.EntityRef entity) {
            // The dictionary is keyed by entity name, which is what hasKey checks later. An
            // element is built from the name only.
            entitiesDict = entitiesDict.put(genrap.ufn.impl.types.EntitiesDictElem.create(entity.getEntityName()));
            return entitiesDict;
        }
        /// <summary>
        /// Builds the exclusions in a fixed order: entity attributes from the ER schema, then ER
        /// relationships, then user-defined relationships, then UF expressions. Each step appends
        /// to the same list.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems getExcluded(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFEntityElems excluded, genrap.ufn.impl.types.EntitiesDict entitiesDict, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict, genrap.ufn.impl.types.RelRefsDict relsDict, genrap.ufn.impl.types.UserDefRelsDict userRelsDict) {
            genrap.odl.intf.types.erschema.EntityDefs.Entry[] a = er.getEntities().getAll();
            excluded = processEntities(excluded, entitiesDict, entitiesAttrsDict, a);
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] b = er.getRels().getAll();
            excluded = processRels(excluded, relsDict, b, er.getRels(), entitiesDict);
            genrap.ufn.intf.types.UFUserDefRelArray c = ufs.getUserDefRels();
            excluded = processUserDefRels(excluded, userRelsDict, c, entitiesDict);
            genrap.ufn.intf.types.UFExprs d = ufs.getExprs();
            excluded = processUFExprs(excluded, entitiesAttrsDict, d, entitiesDict);
            return excluded;
        }
        private static genrap.ufn.intf.types.UFEntityElems processUFExprs(genrap.ufn.intf.types.UFEntityElems excluded, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict, genrap.ufn.intf.types.UFExprs ufExprs, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            int a;
            genrap.ufn.intf.types.UFExpr b;
            genrap.odl.intf.types.expr.AttrRef c;
            genrap.odl.intf.types.expr.EntityRef d;
            for (a = 0; a < ufExprs.size(); a++) {
                b = ufExprs.@get(a);
                c = b.getAttr();
                d = b.getEntity();
                // A UF expression is excluded only if its entity is an owning entity and its
                // attribute key is not among that entity's named attributes. Expressions on other
                // entities are never excluded.
                if (entitiesDict.hasKey(d.getEntityName()) && !attrHasProperty(c.getKey(), d.getEntityName(), entitiesAttrsDict)) {
                    excluded = excluded.@add(genrap.ufn.intf.types.UFEntityElem.createUfExpr(genrap.odl.intf.types.erschema.EntityAttrRef.create(d, c)));
                }
            }
            return excluded;
        }
        private static genrap.ufn.intf.types.UFEntityElems processUserDefRels(genrap.ufn.intf.types.UFEntityElems excluded, genrap.ufn.impl.types.UserDefRelsDict userRelsDict, genrap.ufn.intf.types.UFUserDefRelArray userRels, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            int a;
            string b;
            genrap.odl.intf.types.expr.Relationship c;
            genrap.ufn.intf.types.ExcludeDirection d;
            for (a = 0; a < userRels.size(); a++) {
                // The identifier is taken from the same array that tryFind then searches, so
                // tryFind returns the relationship of the first entry with that identifier.
                b = userRels.@get(a).getIdent();
                c = tryFind(b, userRels);
                if (c == null) {
                    continue;
                }
                // A user-defined relationship is excluded only when one of its ends is an owning
                // entity and no old owner named it. A value of both stays when both ends are in
                // the dictionary.
                if ((entitiesDict.hasKey(c.getEntFrom().getEntityName()) || entitiesDict.hasKey(c.getEntTo().getEntityName())) && !hasUserRelProperty(b, userRelsDict, userRels, entitiesDict)) {
                    d = genrap.ufn.intf.types.ExcludeDirection.createBoth();
                    // When only one end is an owning entity, the direction narrows to that end.
                    // When both ends are owning entities, the direction stays both, and a single
                    // exclusion is added.
                    if (!entitiesDict.hasKey(c.getEntTo().getEntityName())) {
                        d = genrap.ufn.intf.types.ExcludeDirection.createForward();
                    }
                    if (!entitiesDict.hasKey(c.getEntFrom().getEntityName())) {
                        d = genrap.ufn.intf.types.ExcludeDirection.createBackward();
                    }
                    // Example: for a relationship from Order to Customer where only Order is an
                    // owning entity, the direction becomes forward. If only Customer were owning,
                    // it would become backward.
                    excluded = excluded.@add(genrap.ufn.intf.types.UFEntityElem.createUserdefRel(genrap.ufn.intf.types.UserDefRelWithExcludeDirection.create(b, d)));
                }
            }
            return excluded;
        }
        /// <summary>
        /// Decides the matter only by whether the identifier was recorded from the property's
        /// user-defined relationship owners.
        /// </summary>
        private static bool hasUserRelProperty(string ident, genrap.ufn.impl.types.UserDefRelsDict userRelsDict, genrap.ufn.intf.types.UFUserDefRelArray userRels, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            return userRelsDict.tryGet(ident) != null;
        }
        /// <summary>
        /// Linear search by identifier. It returns null when no entry has the identifier.
        /// </summary>
        private static genrap.odl.intf.types.expr.Relationship tryFind(string ident, genrap.ufn.intf.types.UFUserDefRelArray userRels) {
            int a;
            genrap.ufn.intf.types.UFUserDefRel b;
            for (a = 0; a < userRels.size(); a++) {
                b = userRels.@get(a);
                if (b.getIdent().Equals(ident)) {
                    return b.getRel().getRel();
                }
            }
            return null;
        }
        /// <summary>
        /// Excludes every ER attribute of each owning entity unless an attribute or UF expression
        /// owner named it. Entities that are not owning contribute nothing.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems processEntities(genrap.ufn.intf.types.UFEntityElems excluded, genrap.ufn.impl.types.EntitiesDict entitiesDict, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict, genrap.odl.intf.types.erschema.EntityDefs.Entry[] entities) {
            for (int a = 0; a < entities.Length; a++) {
                genrap.odl.intf.types.erschema.EntityDefs.Entry b = entities[a];
                ocean.common.Err.errN(b);
                string c = b.key;
                if (entitiesDict.hasKey(c)) {
                    foreach (genrap.odl.intf.types.erschema.RecAttrType.Entry f in b.value.getAttr().getAll()) {
                        ocean.common.Err.errN(f);
                        string g = f.key;
                        if (!attrHasProperty(g, c, entitiesAttrsDict)) {
                            excluded = excludeAttr(excluded, c, g);
                        }
                    }
                }
            }
            return excluded;
        }
        /// <summary>
        /// Unlike user-defined relationships, an unnamed ER relationship gets one exclusion per
        /// owning end. When both ends are owning entities, it is added twice, forward and then
        /// backward.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems processRels(genrap.ufn.intf.types.UFEntityElems excluded, genrap.ufn.impl.types.RelRefsDict relsDict, genrap.odl.intf.types.erschema.RelationshipDefs.Entry[] rels, genrap.odl.intf.types.erschema.RelationshipDefs relsDefs, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            int a;
            genrap.odl.intf.types.erschema.RelationshipDefs.Entry b;
            string c;
            genrap.odl.intf.types.expr.Relationship d, e;
            for (a = 0; a < rels.Length; a++) {
                b = rels[a];
                ocean.common.Err.errN(b);
                c = b.key;
                d = b.value;
                // The ends used for the owning test come from looking the name up again in the
                // definitions, while the exclusion records the ends of the entry value. An entry
                // whose name the lookup does not find is skipped.
                e = relsDefs.tryGet(c);
                if (e == null) {
                    continue;
                }
                if ((entitiesDict.hasKey(e.getEntFrom().getEntityName()) || entitiesDict.hasKey(e.getEntTo().getEntityName())) && !relHasProperty(c, relsDict, relsDefs, entitiesDict)) {
                    // Example: for a relationship from Order to Customer with both entities owning
                    // and no link owner naming it, this adds a forward exclusion and then a
                    // backward one.
                    if (entitiesDict.hasKey(e.getEntFrom().getEntityName())) {
                        excluded = excludeRelFrom(excluded, c, d);
                    }
                    if (entitiesDict.hasKey(e.getEntTo().getEntityName())) {
                        excluded = excludeRelTo(excluded, c, d);
                    }
                }
            }
            return excluded;
        }
        /// <summary>
        /// Builds a forward-direction link exclusion that carries the relationship name and both of
        /// its ends.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems excludeRelFrom(genrap.ufn.intf.types.UFEntityElems excluded, string relName, genrap.odl.intf.types.expr.Relationship relDef) {
            excluded = excluded.@add(genrap.ufn.intf.types.UFEntityElem.createLink(genrap.ufn.intf.types.UFRelLinkWithDirection.create(genrap.odl.intf.types.expr.RelRef.create(relName), relDef.getEntFrom(), relDef.getEntTo(), genrap.ufn.intf.types.ExcludeDirection.createForward())));
            return excluded;
        }
        /// <summary>
        /// Same as excludeRelFrom, but with the backward direction.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems excludeRelTo(genrap.ufn.intf.types.UFEntityElems excluded, string relName, genrap.odl.intf.types.expr.Relationship relDef) {
            excluded = excluded.@add(genrap.ufn.intf.types.UFEntityElem.createLink(genrap.ufn.intf.types.UFRelLinkWithDirection.create(genrap.odl.intf.types.expr.RelRef.create(relName), relDef.getEntFrom(), relDef.getEntTo(), genrap.ufn.intf.types.ExcludeDirection.createBackward())));
            return excluded;
        }
        /// <summary>
        /// Only the recorded link names decide the result; the other arguments are not consulted.
        /// </summary>
        private static bool relHasProperty(string relName, genrap.ufn.impl.types.RelRefsDict relsDict, genrap.odl.intf.types.erschema.RelationshipDefs relsDefs, genrap.ufn.impl.types.EntitiesDict entitiesDict) {
            return relsDict.tryGet(relName) != null;
        }
        /// <summary>
        /// Two-level lookup: first the entity's attribute dictionary, then the attribute key. A
        /// missing entity entry or a missing key both give false.
        /// </summary>
        private static bool attrHasProperty(string attrKey, string entityName, genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict) {
            genrap.ufn.impl.types.EntityAttrsRefDict a = entitiesAttrsDict.tryGet(entityName);
            genrap.ufn.impl.types.AttrsRefDict b;
            bool c;
            if (a == null) {
                c = false;
            } else {
                b = a.getAttrsRefDict();
                if (b.tryGet(attrKey) == null) {
                    c = false;
                } else {
                    c = true;
                }
            }
            return c;
        }
        /// <summary>
        /// Builds an attribute exclusion from the entity name and attribute key, creating fresh
        /// references for both.
        /// </summary>
        private static genrap.ufn.intf.types.UFEntityElems excludeAttr(genrap.ufn.intf.types.UFEntityElems excluded, string entityName, string attrKey) {
            excluded = excluded.@add(genrap.ufn.intf.types.UFEntityElem.createAttr(genrap.odl.intf.types.erschema.EntityAttrRef.create(genrap.odl.intf.types.expr.EntityRef.create(entityName), genrap.odl.intf.types.expr.AttrRef.create(attrKey))));
            return excluded;
        }
        private static genrap.ufn.impl.types.UserDefRelsDict addUserRelToDict(genrap.ufn.impl.types.UserDefRelsDict userRelsDict, string relName) {
            return userRelsDict.put(genrap.ufn.impl.types.UserDefRel.create(relName));
        }
        /// <summary>
        /// Only the relationship name from the link is stored. Any direction on the link is not
        /// recorded here.
        /// </summary>
        private static genrap.ufn.impl.types.RelRefsDict addRelToDict(genrap.ufn.impl.types.RelRefsDict relsDict, genrap.ufn.intf.types.UFRelLink link) {
            string a = link.getRelLink().getRelRef().getRelName();
            return relsDict.put(genrap.ufn.impl.types.RelRefsDictElem.create(a));
        }
        /// <summary>
        /// Adds one attribute key under its entity. If the entity has no entry yet, one is created
        /// holding just this key. Otherwise the entity's key dictionary is extended, and the
        /// updated entry is put back under the same entity name.
        /// </summary>
        private static genrap.ufn.impl.types.EntitiesAttrsRefDict addAttrToDict(genrap.ufn.impl.types.EntitiesAttrsRefDict entitiesAttrsDict, genrap.odl.intf.types.erschema.EntityAttrRef attr) {
            genrap.odl.intf.types.expr.EntityRef a = attr.getEntity();
            string b = a.getEntityName();
            genrap.ufn.impl.types.EntityAttrsRefDict c = entitiesAttrsDict.tryGet(b);
            genrap.ufn.impl.types.EntitiesAttrsRefDict d;
            if (c == null) {
                c = genrap.ufn.impl.types.EntityAttrsRefDict.create(b, genrap.ufn.impl.types.AttrsRefDict.EMPTY.put(genrap.ufn.impl.types.AttrsRefDictElem.create(attr.getAttr().getKey())));
                d = entitiesAttrsDict.put(c);
            } else {
                c = c.setAttrsRefDict(c.getAttrsRefDict().put(genrap.ufn.impl.types.AttrsRefDictElem.create(attr.getAttr().getKey())));
                d = entitiesAttrsDict.put(c);
            }
            return d;
        }
        public PropertiesConverter() {
        }
    }
}
