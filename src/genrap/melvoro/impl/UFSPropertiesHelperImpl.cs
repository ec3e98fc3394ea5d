/*
 * Decides whether entities, functions, relationships and attributes may be displayed. The decision
 * rests on a set of UF properties, of which only those named in a selection list count. The
 * constructor first turns the selection into a dictionary. Then, for each selected property, it
 * builds per-property indexes: excluded attributes per entity, excluded links and user-defined
 * relationships with their exclude direction, and the entities and functions that own the
 * property. The canDisplay methods only read these readonly fields, scanning the per-property
 * entries in order. Owners grant display, since an entity or function shows only if some selected
 * property lists it, while exclusions take display away.
 */
namespace genrap.melvoro.impl
{
    /// <summary>
    /// Declares through the vjsharp runtime attribute that the class implements
    /// UFSPropertiesHelperIntfFunc; the attribute string is left as written.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;genrap/melvoro/impl/UFSPropertiesHelperIntfFunc;")]
    public class UFSPropertiesHelperImpl : UFSPropertiesHelperIntfFunc
    {
        /// <summary>
        /// Holds one entry per selected property, in input order, each mapping entity names to the
        /// attribute keys that property excludes; only canDisplayAttr reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.ExcludedAttrsIndex excludedEntitiesAttrsRefIndex;

        /// <summary>
        /// Holds one entry per selected property, mapping relationship names taken from excluded
        /// links to their exclude direction; only canDisplayRel reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.ExcludedRelsIndex excludedRelsIndex;

        /// <summary>
        /// Holds one entry per selected property, mapping idents of excluded user-defined
        /// relationships to their exclude direction; only canDisplayUserRel reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.ExcludedRelsIndex excludedUserRelsIndex;

        /// <summary>
        /// Holds one entry per selected property listing the names of the entities that own it,
        /// plus function names that resolve to a return entity; only canDisplayEntity reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.PropertyOwnersIndexWithNames entitiesIndex;

        /// <summary>
        /// Holds one entry per selected property listing the names of the functions that own it;
        /// only canDisplayFun reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.PropertyOwnersIndexWithNames funsIndex;

        /// <summary>
        /// Holds the selected property names. It is built first in the constructor because every
        /// create method filters through isSelected, which reads it.
        /// </summary>
        private readonly genrap.melvoro.impl.types.UFPropertyDict propertiesDict;

        /// <summary>
        /// Returns true as soon as any selected property lists entityName among its owners, and
        /// false otherwise. With no selected properties, or none owned by an entity, every entity
        /// is hidden. Example: if property P is owned by entities A and B, canDisplayEntity("B") is
        /// true, and canDisplayEntity("C") is false unless another property owns C.
        /// </summary>
        public virtual bool canDisplayEntity(string entityName)
        {
            UFSPropertiesHelperImpl self = this;
            int i;
            genrap.melvoro.impl.types.PropertyOwner owner;
            genrap.melvoro.impl.types.ElemsWithPropertyDict dict;
            for (i = 0;
                i < entitiesIndex.size();
                i++)
            {
                // Entries are kept even when their owner dictionary is empty, so the loop walks
                // exactly one entry per selected property.
                owner = entitiesIndex.@get(i);
                dict = owner.getOwners();
                if (self.isAmong(dict, entityName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the same scan as canDisplayEntity over funsIndex: true if any selected property has
        /// funName among its function owners, otherwise false, including when nothing is selected.
        /// </summary>
        public virtual bool canDisplayFun(string funName)
        {
            UFSPropertiesHelperImpl self = this;
            int i;
            genrap.melvoro.impl.types.PropertyOwner owner;
            genrap.melvoro.impl.types.ElemsWithPropertyDict dict;
            for (i = 0;
                i < funsIndex.size();
                i++)
            {
                owner = funsIndex.@get(i);
                dict = owner.getOwners();
                if (self.isAmong(dict, funName))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether relName may be shown in the given direction. It finds the first selected
        /// property, in index order, whose excluded links contain relName; that property alone
        /// decides, and later properties are not consulted. Without any match the relationship is
        /// shown. Example: an exclusion with direction forward gives false for forward=true and
        /// true for forward=false, while both gives false either way.
        /// </summary>
        public virtual bool canDisplayRel(string relName, bool forward)
        {
            UFSPropertiesHelperImpl self = this;
            int i;
            genrap.melvoro.impl.types.ExcludedRelsOfProperty relsOfProperty;
            genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict relDict;
            genrap.melvoro.impl.types.ExcludedRelWithDirection relWithDirection;
            genrap.ufn.intf.types.ExcludeDirection direction;
            for (i = 0;
                i < excludedRelsIndex.size();
                i++)
            {
                relsOfProperty = excludedRelsIndex.@get(i);
                relDict = relsOfProperty.getExcludedRels();
                if (self.contains(relDict, relName))
                {
                    // The key was just found by contains, so the lookup is expected to yield an
                    // entry; it is passed to Err.errN before use.
                    relWithDirection = relDict.tryGet(relName);
                    ocean.common.Err.errN(relWithDirection);
                    // The stored direction is in the impl type, so it is turned back into the
                    // interface type for the isForward, isBackward and isBoth tests below.
                    direction = self.convertToIntfType(relWithDirection.getDirection());
                    if (direction.isForward())
                    {
                        if (forward)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (direction.isBackward())
                        {
                            if (!forward)
                            {
                                return false;
                            }
                        }
                        else 
                        {
                            if (direction.isBoth())
                            {
                                return false;
                            }
                            else 
                            {
                                // A direction matching none of the three cases ends the call with
                                // the exception built by Err.errM.
                                throw ocean.common.Err.errM(direction);
                            }
                        }
                    }
                    // Reached when the matching property's direction does not cover the requested
                    // one, for example a backward exclusion with forward=true.
                    return true;
                }
            }
            // Reached when no selected property excludes relName in any direction.
            return true;
        }

        /// <summary>
        /// Maps each of the three impl directions to the interface direction of the same kind, as
        /// the inverse of convertToImplType; any other value throws.
        /// </summary>
        private genrap.ufn.intf.types.ExcludeDirection convertToIntfType(genrap.melvoro.impl.types.ExcludeDirection direction)
        {
            genrap.ufn.intf.types.ExcludeDirection result;
            if (direction.isForward())
            {
                result = genrap.ufn.intf.types.ExcludeDirection.createForward();
            }
            else 
            {
                if (direction.isBackward())
                {
                    result = genrap.ufn.intf.types.ExcludeDirection.createBackward();
                }
                else 
                {
                    if (direction.isBoth())
                    {
                        result = genrap.ufn.intf.types.ExcludeDirection.createBoth();
                    }
                    else 
                    {
                        throw ocean.common.Err.errM(direction);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Applies the same rule as canDisplayRel, but over user-defined relationships keyed by
        /// ident. The first selected property that excludes ident decides by direction, and an
        /// ident that no property excludes is shown.
        /// </summary>
        public virtual bool canDisplayUserRel(string ident, bool forward)
        {
            UFSPropertiesHelperImpl self = this;
            int i;
            genrap.melvoro.impl.types.ExcludedRelsOfProperty relsOfProperty;
            genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict relDict;
            genrap.melvoro.impl.types.ExcludedRelWithDirection relWithDirection;
            genrap.ufn.intf.types.ExcludeDirection direction;
            for (i = 0;
                i < excludedUserRelsIndex.size();
                i++)
            {
                relsOfProperty = excludedUserRelsIndex.@get(i);
                relDict = relsOfProperty.getExcludedRels();
                if (self.contains(relDict, ident))
                {
                    relWithDirection = relDict.tryGet(ident);
                    ocean.common.Err.errN(relWithDirection);
                    direction = self.convertToIntfType(relWithDirection.getDirection());
                    if (direction.isForward())
                    {
                        if (forward)
                        {
                            return false;
                        }
                    }
                    else 
                    {
                        if (direction.isBackward())
                        {
                            if (!forward)
                            {
                                return false;
                            }
                        }
                        else 
                        {
                            if (direction.isBoth())
                            {
                                return false;
                            }
                            else 
                            {
                                throw ocean.common.Err.errM(direction);
                            }
                        }
                    }
                    // The first matching property allows this direction, so the result is true
                    // without looking at later properties.
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Hides attr of entity if any selected property excludes it. Unlike the relationship
        /// checks, every property is examined until one excludes, so a property with no entry for
        /// the entity does not stop the search. Example: if P1 excludes Person.name and P2 excludes
        /// nothing for Person, ("Person", "name") gives false and ("Person", "age") gives true.
        /// </summary>
        public virtual bool canDisplayAttr(string entity, string attr)
        {
            UFSPropertiesHelperImpl self = this;
            int i;
            genrap.melvoro.impl.types.ExcludedAttrsOfProperty attrsOfProperty;
            genrap.melvoro.impl.types.EntitiesAttrsRefDict attrsDict;
            genrap.melvoro.impl.types.EntityAttrsRefDict entityAttrsRefDict;
            genrap.melvoro.impl.types.AttrsRefDict attrsRefDict;
            for (i = 0;
                i < excludedEntitiesAttrsRefIndex.size();
                i++)
            {
                attrsOfProperty = excludedEntitiesAttrsRefIndex.@get(i);
                attrsDict = attrsOfProperty.getExcludedAtts();
                entityAttrsRefDict = attrsDict.tryGet(entity);
                // tryGet gives null when this property excludes nothing of the entity, so the next
                // property is tried.
                if (entityAttrsRefDict == null)
                {
                    continue;
                }
                attrsRefDict = entityAttrsRefDict.getAttrsRefDict();
                if (self.contains(attrsRefDict, attr))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Looks up a key by relationship name or ident; canDisplayRel and canDisplayUserRel both
        /// use it.
        /// </summary>
        private bool contains(genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict dict, string relName)
        {
            return dict.hasKey(relName);
        }

        /// <summary>
        /// Looks up an attribute key within one entity's excluded attributes.
        /// </summary>
        private bool contains(genrap.melvoro.impl.types.AttrsRefDict attrsDict, string attr)
        {
            return attrsDict.hasKey(attr);
        }

        /// <summary>
        /// Returns true when name is a key of the owner dictionary, meaning the property lists it
        /// as an owner.
        /// </summary>
        private bool isAmong(genrap.melvoro.impl.types.ElemsWithPropertyDict owners, string name)
        {
            return owners.hasKey(name);
        }

        /// <summary>
        /// Checks a property name against the selection; every create method uses it to drop
        /// properties not named in propertiesOptions.
        /// </summary>
        private bool isSelected(string propertyName)
        {
            return propertiesDict.hasKey(propertyName);
        }

        /// <summary>
        /// Builds all lookup state up front. properties supplies owners and exclusions,
        /// propertiesOptions picks which properties count, and entities is consulted only when
        /// deciding which function owners count as entities.
        /// </summary>
        public UFSPropertiesHelperImpl(genrap.ufn.intf.types.UFPropertyArray properties,
            genrap.melvoro.types.UFPropertyRefArray propertiesOptions, genrap.odl.intf.types.erschema.EntityDefs entities)
        {
            UFSPropertiesHelperImpl self = this;
            // Must come first: each following create call filters through isSelected, which reads
            // propertiesDict, and before this assignment that field is still null.
            propertiesDict = self.convertToDict(propertiesOptions);
            excludedEntitiesAttrsRefIndex = self.createEntitiesAttrsDict(properties);
            excludedRelsIndex = self.createExcludedRelsDict(properties);
            excludedUserRelsIndex = self.createExcludedUserRelsDict(properties);
            entitiesIndex = self.createEntitiesDict(properties, entities);
            funsIndex = self.createFunsDict(properties);
        }

        /// <summary>
        /// Walks properties in order and appends an entry via addFun for each selected one.
        /// Unselected properties leave no entry, so index positions follow the selected properties
        /// only.
        /// </summary>
        private genrap.melvoro.impl.types.PropertyOwnersIndexWithNames createFunsDict(
            genrap.ufn.intf.types.UFPropertyArray properties)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames result = genrap.melvoro.impl.types.PropertyOwnersIndexWithNames.EMPTY
            ;
            int i;
            genrap.ufn.intf.types.UFProperty property;
            for (i = 0;
                i < properties.size();
                i++)
            {
                property = properties.@get(i);
                if (self.isSelected(property.getName()))
                {
                    // addFun returns the extended index, which replaces result. As with every put,
                    // add and setAttrsRefDict call in this class, the returned value is what the
                    // code keeps.
                    result = self.addFun(property, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects the function owners of one property by function name and appends them as a
        /// PropertyOwner under the property name. Entity owners are skipped here because addEntity
        /// collects them, and an owner that is neither entity nor function throws. The entry is
        /// appended even if no function owns the property.
        /// </summary>
        private genrap.melvoro.impl.types.PropertyOwnersIndexWithNames addFun(genrap.ufn.intf.types.UFProperty property,
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames result)
        {
            genrap.melvoro.impl.types.ElemsWithPropertyDict propertyDict = genrap.melvoro.impl.types.ElemsWithPropertyDict.
                EMPTY;
            genrap.ufn.intf.types.UFSchemaElemWithPropertyArray owners = property.getOwners();
            int i;
            genrap.ufn.intf.types.UFSchemaElemWithProperty owner;
            for (i = 0;
                i < owners.size();
                i++)
            {
                owner = owners.@get(i);
                if (owner.isEntity())
                {
                    continue;
                }
                if (owner.isFun())
                {
                    propertyDict = propertyDict.put(genrap.melvoro.impl.types.ElemWithProperty.create(owner.asFun().getFn()))
                    ;
                }
                else 
                {
                    throw ocean.common.Err.errM(owner);
                }
            }
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames updated = result.@add(genrap.melvoro.impl.types.PropertyOwner.
                create(property.getName(), propertyDict));
            return updated;
        }

        /// <summary>
        /// Performs the same selection walk as createFunsDict, building the entity-owner index
        /// through addEntity and passing the entity definitions along.
        /// </summary>
        private genrap.melvoro.impl.types.PropertyOwnersIndexWithNames createEntitiesDict(
            genrap.ufn.intf.types.UFPropertyArray properties, genrap.odl.intf.types.erschema.EntityDefs entities)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames result = genrap.melvoro.impl.types.PropertyOwnersIndexWithNames.
                EMPTY;
            int i;
            genrap.ufn.intf.types.UFProperty property;
            for (i = 0;
                i < properties.size();
                i++)
            {
                property = properties.@get(i);
                if (self.isSelected(property.getName()))
                {
                    result = self.addEntity(property, result, entities);
                }
            }
            return result;
        }

        /// <summary>
        /// Collects entity owners by entity name. It also collects function owners whose name
        /// resolves in entities to a definition with getIsReturnEntity set, so such a function
        /// counts as a displayable entity under its own name. Example: a function owner f with an
        /// entity definition f marked as return entity adds f; with no definition, or one not so
        /// marked, f is left out.
        /// </summary>
        private genrap.melvoro.impl.types.PropertyOwnersIndexWithNames addEntity(genrap.ufn.intf.types.UFProperty property,
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames result, genrap.odl.intf.types.erschema.EntityDefs entities)
        {
            genrap.melvoro.impl.types.ElemsWithPropertyDict propertyDict = genrap.melvoro.impl.types.ElemsWithPropertyDict.
                EMPTY;
            genrap.ufn.intf.types.UFSchemaElemWithPropertyArray owners = property.getOwners();
            int i;
            genrap.ufn.intf.types.UFSchemaElemWithProperty owner;
            string fn;
            genrap.odl.intf.types.erschema.Entity entity;
            for (i = 0;
                i < owners.size();
                i++)
            {
                owner = owners.@get(i);
                if (owner.isEntity())
                {
                    propertyDict = propertyDict.put(genrap.melvoro.impl.types.ElemWithProperty.create(owner.asEntity().getEntityName
                    ()));
                    continue;
                }
                else if (owner.isFun())
                {
                    fn = owner.asFun().getFn();
                    entity = entities.tryGet(fn);
                    if (entity != null)
                    {
                        if (entity.getIsReturnEntity())
                        {
                            propertyDict = propertyDict.put(genrap.melvoro.impl.types.ElemWithProperty.create(fn));
                        }
                    }
                }
                else 
                {
                    throw ocean.common.Err.errM(owner);
                }
            }
            genrap.melvoro.impl.types.PropertyOwnersIndexWithNames updated = result.@add(genrap.melvoro.impl.types.PropertyOwner.
                create(property.getName(), propertyDict));
            return updated;
        }

        /// <summary>
        /// Performs the selection walk that builds the user-defined relationship exclusion index
        /// via addUserRelToRelsDict.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedRelsIndex createExcludedUserRelsDict(
            genrap.ufn.intf.types.UFPropertyArray properties)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.ExcludedRelsIndex result = genrap.melvoro.impl.types.ExcludedRelsIndex.EMPTY;
            int i;
            genrap.ufn.intf.types.UFProperty property;
            for (i = 0;
                i < properties.size();
                i++)
            {
                property = properties.@get(i);
                if (self.isSelected(property.getName()))
                {
                    result = self.addUserRelToRelsDict(property, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps only user-defined relationships from one property's excluded elements, keyed by
        /// ident with their direction converted to the impl type. Attributes, UF expressions and
        /// links are handled by the other builders, and any other element kind throws. An entry is
        /// appended even when the dictionary stays empty.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedRelsIndex addUserRelToRelsDict(genrap.ufn.intf.types.UFProperty property,
            genrap.melvoro.impl.types.ExcludedRelsIndex result)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict relDict = genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict.
                EMPTY;
            genrap.ufn.intf.types.UFEntityElems excluded = property.getExcluded();
            int i;
            genrap.ufn.intf.types.UFEntityElem it;
            genrap.ufn.intf.types.UserDefRelWithExcludeDirection userRel;
            for (i = 0;
                i < excluded.size();
                i++)
            {
                it = excluded.@get(i);
                if (it.isAttr())
                {
                    continue;
                }
                if (it.isUfExpr())
                {
                    continue;
                }
                if (it.isLink())
                {
                    continue;
                }
                if (it.isUserdefRel())
                {
                    userRel = it.asUserdefRel();
                    relDict = relDict.put(genrap.melvoro.impl.types.ExcludedRelWithDirection.create(userRel.getIdent(), self.convertToImplType
                    (userRel.getExcludeDirection())));
                }
                else 
                {
                    throw ocean.common.Err.errM(it);
                }
            }
            genrap.melvoro.impl.types.ExcludedRelsIndex updated = result.@add(genrap.melvoro.impl.types.ExcludedRelsOfProperty.
                create(property.getName(), relDict));
            return updated;
        }

        /// <summary>
        /// Maps the interface exclude direction to the impl type of the same kind so it can be
        /// stored; canDisplayRel and canDisplayUserRel convert it back with convertToIntfType. Any
        /// other value throws.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludeDirection convertToImplType(genrap.ufn.intf.types.ExcludeDirection excludeDirection
            )
        {
            genrap.melvoro.impl.types.ExcludeDirection result;
            if (excludeDirection.isForward())
            {
                result = genrap.melvoro.impl.types.ExcludeDirection.createForward();
            }
            else 
            {
                if (excludeDirection.isBackward())
                {
                    result = genrap.melvoro.impl.types.ExcludeDirection.createBackward();
                }
                else 
                {
                    if (excludeDirection.isBoth())
                    {
                        result = genrap.melvoro.impl.types.ExcludeDirection.createBoth();
                    }
                    else 
                    {
                        throw ocean.common.Err.errM(excludeDirection);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Performs the selection walk that builds the link exclusion index via addRelToRelsDict.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedRelsIndex createExcludedRelsDict(genrap.ufn.intf.types.UFPropertyArray properties
            )
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.ExcludedRelsIndex result = genrap.melvoro.impl.types.ExcludedRelsIndex.EMPTY;
            int i;
            genrap.ufn.intf.types.UFProperty property;
            for (i = 0;
                i < properties.size();
                i++)
            {
                property = properties.@get(i);
                if (self.isSelected(property.getName()))
                {
                    result = self.addRelToRelsDict(property, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Works like addUserRelToRelsDict, but for links. Each excluded link is keyed by the
        /// relationship name from its rel ref and stored with its converted direction. Attributes,
        /// UF expressions and user-defined relationships are skipped, and an unknown element kind
        /// throws.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedRelsIndex addRelToRelsDict(genrap.ufn.intf.types.UFProperty property,
            genrap.melvoro.impl.types.ExcludedRelsIndex result)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict relDict = genrap.melvoro.impl.types.ExcludedRelsWithDirectionsDict.
                EMPTY;
            genrap.ufn.intf.types.UFEntityElems excluded = property.getExcluded();
            int i;
            genrap.ufn.intf.types.UFEntityElem it;
            genrap.ufn.intf.types.UFRelLinkWithDirection relLink;
            for (i = 0;
                i < excluded.size();
                i++)
            {
                it = excluded.@get(i);
                if (it.isAttr())
                {
                    continue;
                }
                if (it.isUfExpr())
                {
                    continue;
                }
                if (it.isUserdefRel())
                {
                    continue;
                }
                if (it.isLink())
                {
                    relLink = it.asLink();
                    relDict = relDict.put(genrap.melvoro.impl.types.ExcludedRelWithDirection.create(relLink.getRelRef().getRelName
                    (), self.convertToImplType(relLink.getExcludeDirection())));
                }
                else 
                {
                    throw ocean.common.Err.errM(it);
                }
            }
            genrap.melvoro.impl.types.ExcludedRelsIndex updated = result.@add(genrap.melvoro.impl.types.ExcludedRelsOfProperty.
                create(property.getName(), relDict));
            return updated;
        }

        /// <summary>
        /// Performs the selection walk that builds the attribute exclusion index via
        /// addPropertyToEntityDict.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedAttrsIndex createEntitiesAttrsDict(genrap.ufn.intf.types.UFPropertyArray
            properties)
        {
            UFSPropertiesHelperImpl self = this;
            genrap.melvoro.impl.types.ExcludedAttrsIndex result = genrap.melvoro.impl.types.ExcludedAttrsIndex.EMPTY;
            int i;
            genrap.ufn.intf.types.UFProperty property;
            for (i = 0;
                i < properties.size();
                i++)
            {
                property = properties.@get(i);
                if (self.isSelected(property.getName()))
                {
                    result = self.addPropertyToEntityDict(property, result);
                }
            }
            return result;
        }

        /// <summary>
        /// Groups the attributes one property excludes by entity name. Both plain attribute refs
        /// and UF expression refs count as excluded attributes, links and user-defined
        /// relationships are skipped, and other kinds throw. The resulting entity-to-attributes
        /// dictionary is appended under the property name.
        /// </summary>
        private genrap.melvoro.impl.types.ExcludedAttrsIndex addPropertyToEntityDict(genrap.ufn.intf.types.UFProperty prop,
            genrap.melvoro.impl.types.ExcludedAttrsIndex index)
        {
            genrap.melvoro.impl.types.EntitiesAttrsRefDict attrsDict = genrap.melvoro.impl.types.EntitiesAttrsRefDict.
                EMPTY;
            genrap.ufn.intf.types.UFEntityElems excluded = prop.getExcluded();
            int i;
            genrap.ufn.intf.types.UFEntityElem it;
            string entity;
            string attr;
            genrap.odl.intf.types.erschema.EntityAttrRef eaRef;
            genrap.odl.intf.types.erschema.EntityAttrRef exprRef;
            genrap.melvoro.impl.types.EntityAttrsRefDict entityAttrsRefDict;
            for (i = 0;
                i < excluded.size();
                i++)
            {
                it = excluded.@get(i);
                if (it.isAttr())
                {
                    eaRef = it.asAttr();
                    entity = eaRef.getEntity().getEntityName();
                    attr = eaRef.getAttr().getKey();
                }
                else if (it.isUfExpr())
                {
                    exprRef = it.asUfExpr();
                    entity = exprRef.getEntity().getEntityName();
                    attr = exprRef.getAttr().getKey();
                }
                else 
                {
                    if (it.isLink())
                    {
                        continue;
                    }
                    if (it.isUserdefRel())
                    {
                        continue;
                    }
                    throw ocean.common.Err.errM(it);
                }
                // Looks up the entity's group so all attributes of one entity collect under one
                // entry. Example: excluding Person.name and then Person.age yields one Person
                // entry holding both keys.
                entityAttrsRefDict = attrsDict.tryGet(entity);
                if (entityAttrsRefDict == null)
                {
                    // The first attribute for an entity starts a new group seeded with attr, and
                    // that group is stored in attrsDict.
                    entityAttrsRefDict = genrap.melvoro.impl.types.EntityAttrsRefDict.create(entity, genrap.melvoro.impl.types.AttrsRefDict
                        .EMPTY.put(genrap.melvoro.impl.types.AttrsRefDictElem.create(attr)));
                    attrsDict = attrsDict.put(entityAttrsRefDict);
                }
                // Runs for new and existing groups alike: attr is put into the group's dictionary
                // and the returned entry is put back into attrsDict. For a group created just
                // above, this puts the same attr a second time.
                entityAttrsRefDict = entityAttrsRefDict.setAttrsRefDict(entityAttrsRefDict.getAttrsRefDict().put(genrap.melvoro.impl.types.AttrsRefDictElem
                .create(attr)));
                attrsDict = attrsDict.put(entityAttrsRefDict);
            }
            genrap.melvoro.impl.types.ExcludedAttrsIndex updated = index.@add(genrap.melvoro.impl.types.ExcludedAttrsOfProperty
            .create(prop.getName(), attrsDict));
            return updated;
        }

        /// <summary>
        /// Turns the selection array into a dictionary of property refs so isSelected can test
        /// names by key. An empty array selects nothing, which leaves every index with no entries.
        /// </summary>
        private genrap.melvoro.impl.types.UFPropertyDict convertToDict(genrap.melvoro.types.UFPropertyRefArray array)
        {
            genrap.melvoro.impl.types.UFPropertyDict result = genrap.melvoro.impl.types.UFPropertyDict.EMPTY
            ;
            int i;
            for (i = 0;
                i < array.size();
                i++)
            {
                result = result.put(genrap.melvoro.impl.types.UFPropertyDictElem.create(array.@get(i)));
            }
            return result;
        }

        /// <summary>
        /// Passes this to ObjectImpl.clone, ignoring its result, and then returns the shallow copy
        /// from base.MemberwiseClone. The copy shares the readonly index fields by reference, and
        /// the attribute declares CloneNotSupportedException as a possible throw.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Builds the string through the runtime's jloToString instead of the default .NET
        /// formatting.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
