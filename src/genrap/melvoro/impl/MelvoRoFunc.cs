/*
 * Decides what a schema browser may show (entities, attributes, functions, relationships, folders
 * and expressions) by combining privilege checks from PrivilegesFunc with visibility rules taken
 * from the UF names, the display options and a property filter. The constructor picks a properties
 * helper from the configuration, wraps the options in UFSOptionsFunc, and builds three per-entity
 * indexes once (user-defined expressions, user-defined relationships, relationships carrying UF
 * names), so later entity checks are key lookups. The public check methods AND privileges with
 * visibility, and the option getters forward to the options helper. Every field is readonly and
 * set in the constructor.
 */
using System;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.melvoro.impl.types;
using genrap.melvoro.intf;
using genrap.melvoro.types;
using ocean;
using ocean.common;
namespace genrap.melvoro.impl
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;genrap/melvoro/intf/MelvoRoIntfFunc;")]
    public class MelvoRoFunc : global::genrap.melvoro.intf.MelvoRoIntfFunc
    {
        /// <summary>
        /// Decides entity, function, attribute and user-relationship visibility from properties.
        /// The constructor chooses either the no-check helper or UFSPropertiesHelperImpl.
        /// </summary>
        private readonly UFSPropertiesHelperIntfFunc ufsPropertiesHelper;
        /// <summary>
        /// Built from the same config's getLorveNors(). It answers showOther() and all the
        /// display-flag getters below.
        /// </summary>
        private readonly UFSOptionsFunc ufsOptionsHelper;
        /// <summary>
        /// May be null. When it is, every UF-name check below lets the item through, and all three
        /// indexes stay empty.
        /// </summary>
        private readonly UFNames ufnOrNull;
        /// <summary>
        /// May be null. When it is, no entity counts as having a UF-named child, no relationship is
        /// indexed, and checkExpr accepts every expression.
        /// </summary>
        private readonly ERSchema erOrNull;
        /// <summary>
        /// Maps an entity name to the attribute keys that carry user-defined expressions. Used by
        /// isUFExpr and by the named-child test.
        /// </summary>
        private readonly UserDefExprsForEntitiesIndex userDefExprsIndex;
        /// <summary>
        /// Holds every entity that is either end of a user-defined relationship.
        /// </summary>
        private readonly UserDefRelsForEntitiesIndex userDefRelsIndex;
        /// <summary>
        /// Holds every entity that a schema relationship leaves from, in a direction named by a UF
        /// relationship name.
        /// </summary>
        private readonly UserNamedRelsForEntitiesIndex userNamedRelsIndex;
        /// <summary>
        /// When checkProperties is false, ufnOrNull and erOrNull can be null and no property
        /// filtering happens. When it is true, both are dereferenced, so both must be supplied.
        /// </summary>
        public MelvoRoFunc(UFNames ufnOrNull, global::genrap.melvoro.types.UFSCompConfig ufsCompConfig, ERSchema erOrNull, bool checkProperties)
        {
            if (!checkProperties)
            {
                ufsPropertiesHelper = new MelvoRoHelperNoPropertiesCheckImpl();
            }
            else
            {
                // Both objects are handed to Err.errN before getProperties() and getEntities() are
                // called on them.
                global::ocean.common.Err.errN(ufnOrNull, erOrNull);
                UFPropertyArray uFPropertyArray = ufnOrNull.getProperties();
                PropertiesOptions propertiesOptions = ufsCompConfig.getLorveNors().getPropertiesOptions();
                if (propertiesOptions.isNone())
                {
                    ufsPropertiesHelper = new MelvoRoHelperNoPropertiesCheckImpl();
                }
                else if (propertiesOptions.isPropertiesToShow())
                {
                    // Worked case: the list ["a","b"] against property names ["b","c"]. find
                    // misses "a", matches "b", so the filtering helper is used. An empty list, or
                    // one matching no property name, falls back to no filtering.
                    UFPropertyRefArray uFPropertyRefArray = propertiesOptions.asPropertiesToShow();
                    if ((uFPropertyRefArray.size() > 0) && global::genrap.melvoro.impl.MelvoRoFunc.atLeastOneExists(uFPropertyArray, uFPropertyRefArray))
                    {
                        ufsPropertiesHelper = new UFSPropertiesHelperImpl(uFPropertyArray, propertiesOptions.asPropertiesToShow(), erOrNull.getEntities());
                    }
                    else
                    {
                        ufsPropertiesHelper = new MelvoRoHelperNoPropertiesCheckImpl();
                    }
                }
                else
                {
                    // Any properties option other than None or PropertiesToShow is rejected here
                    // rather than silently treated as no filter.
                    throw global::ocean.common.Err.errM(propertiesOptions);
                }
            }
            // The options helper is created on both branches, because the display-option getters
            // and showOther() rely on it whatever checkProperties is.
            ufsOptionsHelper = new UFSOptionsFunc(ufsCompConfig.getLorveNors());
            // Both fields must be assigned before the index builders below run, since those
            // builders read the fields rather than the constructor arguments.
            this.ufnOrNull = ufnOrNull;
            this.erOrNull = erOrNull;
            userDefExprsIndex = createUserDefExprsIndex();
            userDefRelsIndex = createUserDefRelsIndex();
            userNamedRelsIndex = createUserNamedRelsIndex();
        }
        /// <summary>
        /// For each schema relationship, hasRelUFName is asked about both directions. A forward
        /// name indexes the source entity, a backward name indexes the target entity, and a two-way
        /// name indexes both. Without schema or names, the index is empty.
        /// </summary>
        private UserNamedRelsForEntitiesIndex createUserNamedRelsIndex()
        {
            UserNamedRelsForEntitiesIndex userNamedRelsForEntitiesIndex = UserNamedRelsForEntitiesIndex.EMPTY;
            ERSchema eRSchema = erOrNull;
            UFNames uFNames = ufnOrNull;
            if ((eRSchema == null) || (uFNames == null))
            {
                return userNamedRelsForEntitiesIndex;
            }
            foreach (RelationshipDefs.Entry item in eRSchema.getRels().getAll())
            {
                global::ocean.common.Err.errN(item);
                string key = item.key;
                Relationship value = item.value;
                if (hasRelUFName(uFNames, key, true))
                {
                    // put returns a new index, so the result is assigned back. Dropping the
                    // assignment would leave the index unchanged.
                    userNamedRelsForEntitiesIndex = userNamedRelsForEntitiesIndex.put(UserNamedRelForEntityElem.create(value.getEntFrom().getEntityName()));
                }
                if (hasRelUFName(uFNames, key, false))
                {
                    userNamedRelsForEntitiesIndex = userNamedRelsForEntitiesIndex.put(UserNamedRelForEntityElem.create(value.getEntTo().getEntityName()));
                }
            }
            return userNamedRelsForEntitiesIndex;
        }
        private UserDefRelsForEntitiesIndex createUserDefRelsIndex()
        {
            UserDefRelsForEntitiesIndex userDefRelsForEntitiesIndex = UserDefRelsForEntitiesIndex.EMPTY;
            UFNames uFNames = ufnOrNull;
            if (uFNames == null)
            {
                return userDefRelsForEntitiesIndex;
            }
            // A null array means no user-defined relationships exist, and the empty index is
            // returned.
            UFUserDefRelArray uFUserDefRelArray = uFNames.tryGetUserDefRels();
            if (uFUserDefRelArray == null)
            {
                return userDefRelsForEntitiesIndex;
            }
            for (int i = 0; i < uFUserDefRelArray.size(); i++)
            {
                // Both end entities are added, so either side of a user-defined relationship
                // counts as having a named child.
                Relationship relationship = uFUserDefRelArray.get(i).getRel().getRel();
                userDefRelsForEntitiesIndex = userDefRelsForEntitiesIndex.put(UserDefRelForEntityElem.create(relationship.getEntFrom().getEntityName()));
                userDefRelsForEntitiesIndex = userDefRelsForEntitiesIndex.put(UserDefRelForEntityElem.create(relationship.getEntTo().getEntityName()));
            }
            return userDefRelsForEntitiesIndex;
        }
        /// <summary>
        /// Groups expression attribute keys by entity. Example: expressions on entity E for
        /// attributes x then y. The first pass finds no entry, starts from an empty dictionary and
        /// stores E{x}. The second pass finds E{x}, adds y and stores E{x,y} under E.
        /// </summary>
        private UserDefExprsForEntitiesIndex createUserDefExprsIndex()
        {
            UserDefExprsForEntitiesIndex userDefExprsForEntitiesIndex = UserDefExprsForEntitiesIndex.EMPTY;
            UFNames uFNames = ufnOrNull;
            if (uFNames == null)
            {
                return UserDefExprsForEntitiesIndex.EMPTY;
            }
            UFExprs uFExprs = uFNames.tryGetUfExprs();
            if (uFExprs == null)
            {
                return UserDefExprsForEntitiesIndex.EMPTY;
            }
            for (int i = 0; i < uFExprs.size(); i++)
            {
                UFExpr uFExpr = uFExprs.get(i);
                string entityName = uFExpr.getEntity().getEntityName();
                UserDefExprsForEntity userDefExprsForEntity = userDefExprsForEntitiesIndex.tryGet(entityName);
                // For the first expression seen on an entity, there is no entry yet, so an empty
                // dictionary stands in for it.
                UserDefExprsForEntity userDefExprsForEntity2 = (userDefExprsForEntity ?? UserDefExprsForEntity.create(entityName, UserDefExprsForEntityDict.EMPTY));
                UserDefExprsForEntityDict exprs = userDefExprsForEntity2.getExprs();
                // put returns a new dictionary, which is stored in a new entry for the entity.
                exprs = exprs.put(UserDefExpr.create(uFExpr.getAttr().getKey()));
                userDefExprsForEntitiesIndex = userDefExprsForEntitiesIndex.put(UserDefExprsForEntity.create(entityName, exprs));
            }
            return userDefExprsForEntitiesIndex;
        }
        /// <summary>
        /// Returns true on the first property name in propertiesToShow that exists in properties.
        /// An empty propertiesToShow returns false.
        /// </summary>
        private static bool atLeastOneExists(UFPropertyArray properties, UFPropertyRefArray propertiesToShow)
        {
            for (int i = 0; i < propertiesToShow.size(); i++)
            {
                string propertyIdent = propertiesToShow.get(i);
                if (global::genrap.melvoro.impl.MelvoRoFunc.find(properties, propertyIdent))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Linear scan comparing names with exact, case-sensitive string Equals.
        /// </summary>
        private static bool find(UFPropertyArray properties, string propertyIdent)
        {
            for (int i = 0; i < properties.size(); i++)
            {
                if (properties.get(i).getName().Equals(propertyIdent))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Both checks always run, because &amp;= does not short-circuit. An entity is shown only
        /// if the UF-name rule and the properties helper both allow it.
        /// </summary>
        private bool canDisplayEntity(string entityName)
        {
            bool b = true;
            b &= checkEntityUFNamesDisplayOptions(entityName);
            b &= ufsPropertiesHelper.canDisplayEntity(entityName);
            return b;
        }
        /// <summary>
        /// Hides the entity only when UF names exist, showOther is off, the entity has no UF name
        /// of its own and has no UF-named child. Without UF names, everything passes this step.
        /// </summary>
        private bool checkEntityUFNamesDisplayOptions(string entityName)
        {
            UFNames uFNames = ufnOrNull;
            if ((uFNames != null) && !ufsOptionsHelper.showOther() && !hasEntityUFName(uFNames, entityName) && !hasEntityUFNamedChild(uFNames, entityName))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Counts as a named child: a user-defined expression, an end of a user-defined
        /// relationship, a named attribute, or a UF-named relationship starting from the entity.
        /// Without a schema, none of these are consulted and the result is false.
        /// </summary>
        private bool hasEntityUFNamedChild(UFNames ufNames, string entityName)
        {
            ERSchema eRSchema = erOrNull;
            if (eRSchema != null)
            {
                if (findUserDefExprForEntity(entityName))
                {
                    return true;
                }
                if (findUserDefRelForEntity(ufNames, entityName))
                {
                    return true;
                }
                if (findUFNamedAttr(ufNames, entityName))
                {
                    return true;
                }
                if (findUFNamedRel(entityName))
                {
                    return true;
                }
            }
            return false;
        }
        private bool findUFNamedRel(string entityName)
        {
            return userNamedRelsIndex.hasKey(entityName);
        }
        /// <summary>
        /// An entity with an attribute dictionary that is present but empty counts as having no
        /// named attribute.
        /// </summary>
        private bool findUFNamedAttr(UFNames ufNames, string entityName)
        {
            UFAttrDict uFAttrDict = ufNames.getAttr().getByEntAttr().tryGet(entityName);
            if (uFAttrDict == null)
            {
                return false;
            }
            return uFAttrDict.size() > 0;
        }
        /// <summary>
        /// ufNames is not consulted. The answer comes from the index built in the constructor.
        /// </summary>
        private bool findUserDefRelForEntity(UFNames ufNames, string entityName)
        {
            return userDefRelsIndex.hasKey(entityName);
        }
        private bool findUserDefExprForEntity(string entityName)
        {
            return userDefExprsIndex.hasKey(entityName);
        }
        private bool hasEntityUFName(UFNames ufn, string entityName)
        {
            return ufn.getEnt().getByEnt().hasKey(entityName);
        }
        /// <summary>
        /// False when the entity has no attribute dictionary at all, as well as when the attribute
        /// key is absent.
        /// </summary>
        private bool hasAttrUFName(UFNames ufn, string entity, string attr)
        {
            UFAttrDict uFAttrDict = ufn.getAttr().getByEntAttr().tryGet(entity);
            if (uFAttrDict == null)
            {
                return false;
            }
            return uFAttrDict.hasKey(attr);
        }
        /// <summary>
        /// Same pattern as canDisplayEntity: the UF-name rule and the properties helper must both
        /// allow the function.
        /// </summary>
        private bool canDisplayFun(string funName)
        {
            bool b = true;
            b &= checkFunUFNamesDisplayOptions(funName);
            b &= ufsPropertiesHelper.canDisplayFun(funName);
            return b;
        }
        private bool checkFunUFNamesDisplayOptions(string funName)
        {
            UFNames uFNames = ufnOrNull;
            if ((uFNames != null) && !ufsOptionsHelper.showOther() && !hasFunUFName(uFNames, funName))
            {
                return false;
            }
            return true;
        }
        private bool hasFunUFName(UFNames ufNames, string funName)
        {
            return ufNames.getFun().getByFun().hasKey(funName);
        }
        /// <summary>
        /// Only the UF-name rule applies to schema relationships. The properties helper is not
        /// consulted here, unlike canDisplayUserRel.
        /// </summary>
        public virtual bool canDisplayRel(string relName, bool forward)
        {
            bool b = true;
            b &= checkRelUFNamesDisplayOptions(relName, forward);
            return b;
        }
        /// <summary>
        /// With UF names present and showOther off, a relationship is visible only in a direction
        /// its UF name covers.
        /// </summary>
        private bool checkRelUFNamesDisplayOptions(string relName, bool forward)
        {
            UFNames uFNames = ufnOrNull;
            if ((uFNames != null) && !ufsOptionsHelper.showOther() && !hasRelUFName(uFNames, relName, forward))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Example: a one-way backward name with forward=true gives true ^ true = false, and with
        /// forward=false gives true. A forward name returns forward unchanged. A two-way name
        /// allows both directions, and a relationship without a UF name gives false.
        /// </summary>
        private bool hasRelUFName(UFNames ufNames, string relName, bool forward)
        {
            const bool REVERSE = true;
            UFRelName uFRelName = ufNames.getRel().getByRel().tryGet(relName);
            if (uFRelName == null)
            {
                return false;
            }
            RelNames name = uFRelName.getName();
            if (name.isOneWay())
            {
                OneWayRelName oneWayRelName = name.asOneWay();
                if (oneWayRelName.isForward())
                {
                    return forward;
                }
                if (oneWayRelName.isBackward())
                {
                    return forward ^ REVERSE;
                }
                // A one-way name that is neither forward nor backward raises the Err.errM error
                // rather than choosing a direction.
                throw Err.errM(oneWayRelName);
            }
            if (name.isTwoWay())
            {
                return true;
            }
            throw Err.errM(name);
        }
        /// <summary>
        /// User-defined relationships are filtered only by the properties helper, with no UF-name
        /// or showOther test.
        /// </summary>
        public virtual bool canDisplayUserRel(string ident, bool forward)
        {
            return ufsPropertiesHelper.canDisplayUserRel(ident, forward);
        }
        /// <summary>
        /// With checkUFOnlyAndProperties false, both checks are skipped and the attribute is always
        /// displayable, leaving privileges as the only filter in the callers.
        /// </summary>
        private bool canDisplayAttr(string entity, string attr, bool checkUFOnlyAndProperties)
        {
            bool b = true;
            if (checkUFOnlyAndProperties)
            {
                b &= checkAttrUFNamesDisplayOptions(entity, attr);
                b &= ufsPropertiesHelper.canDisplayAttr(entity, attr);
            }
            return b;
        }
        /// <summary>
        /// An attribute is hidden only when UF names exist, showOther is off, the attribute has no
        /// UF name and is not a user-defined expression on that entity.
        /// </summary>
        private bool checkAttrUFNamesDisplayOptions(string entity, string attr)
        {
            UFNames uFNames = ufnOrNull;
            if (uFNames != null)
            {
                if (!ufsOptionsHelper.showOther() && !hasAttrUFName(uFNames, entity, attr) && !isUFExpr(entity, attr))
                {
                    return false;
                }
                // This branch returns true just like the fall-through below.
                if (!ufsOptionsHelper.showOther() && isUFExpr(entity, attr))
                {
                    return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Looks up the constructor-built expression index, so only expressions present when this
        /// object was created are recognized.
        /// </summary>
        private bool isUFExpr(string entity, string attr)
        {
            UserDefExprsForEntity userDefExprsForEntity = userDefExprsIndex.tryGet(entity);
            if (userDefExprsForEntity == null)
            {
                return false;
            }
            UserDefExprsForEntityDict exprs = userDefExprsForEntity.getExprs();
            return exprs.hasKey(attr);
        }
        /// <summary>
        /// This getter and those below forward to the options helper built from the configuration's
        /// getLorveNors().
        /// </summary>
        public virtual bool showFuncHierarchy()
        {
            return ufsOptionsHelper.showFuncHierarchy();
        }
        public virtual bool isTreeEditable()
        {
            return ufsOptionsHelper.isTreeEditable();
        }
        public virtual bool canEditUFNames()
        {
            return ufsOptionsHelper.canEditUFNames();
        }
        public virtual bool isSchemaReadOnly()
        {
            return ufsOptionsHelper.isSchemaReadOnly();
        }
        public virtual bool autoAddUFName()
        {
            return ufsOptionsHelper.autoAddUFName();
        }
        public virtual bool askForUFName()
        {
            return ufsOptionsHelper.askForUFName();
        }
        public virtual bool differentIconsForUFNames()
        {
            return ufsOptionsHelper.differentIconsForUFNames();
        }
        public virtual bool showUFNames()
        {
            return ufsOptionsHelper.showUFNames();
        }
        public virtual bool ufnFirst()
        {
            return ufsOptionsHelper.ufnFirst();
        }
        public virtual bool showFunctions()
        {
            return ufsOptionsHelper.showFunctions();
        }
        public virtual bool showStack()
        {
            return ufsOptionsHelper.showStack();
        }
        public virtual bool showSeparateUFS()
        {
            return ufsOptionsHelper.showSeparateUFS();
        }
        public virtual bool showUFEntInRest()
        {
            return ufsOptionsHelper.showUFEntInRest();
        }
        public virtual bool showValidOnly()
        {
            return ufsOptionsHelper.showValidOnly();
        }
        public virtual bool showTypes()
        {
            return ufsOptionsHelper.showTypes();
        }
        public virtual bool showUFExpr()
        {
            return ufsOptionsHelper.showUFExpr();
        }
        public virtual bool showUserDefLinksInEnt()
        {
            return ufsOptionsHelper.showUserDefLinksInEnt();
        }
        public virtual bool showUserDefRelsInFolder()
        {
            return ufsOptionsHelper.showUserDefRelsInFolder();
        }
        public virtual bool separateOther()
        {
            return ufsOptionsHelper.separateOther();
        }
        public virtual bool showOther()
        {
            return ufsOptionsHelper.showOther();
        }
        public virtual bool showParams()
        {
            return ufsOptionsHelper.showParams();
        }
        public virtual bool getUseDefaultExprFormat()
        {
            return ufsOptionsHelper.getUseDefaultExprFormat();
        }
        public virtual bool getConfirmRemove()
        {
            return ufsOptionsHelper.getConfirmRemove();
        }
        /// <summary>
        /// Privileges only. The UF-name and properties visibility rules are not applied.
        /// </summary>
        public virtual bool checkEntityWithoutUFOnlyAndPropertiesCheck(PrivilegeGroup privilegeGroupOrNull, EntityRef ent)
        {
            bool b = true;
            b &= PrivilegesFunc.checkEntityPrivileges(privilegeGroupOrNull, ent);
            return b;
        }
        /// <summary>
        /// Privileges first, then UF-name and properties visibility, both evaluated and ANDed.
        /// </summary>
        public virtual bool checkEntity(PrivilegeGroup privilegeGroupOrNull, EntityRef ent)
        {
            bool b = true;
            b &= PrivilegesFunc.checkEntityPrivileges(privilegeGroupOrNull, ent);
            b &= canDisplayEntity(ent.getEntityName());
            return b;
        }
        /// <summary>
        /// Applies the full attribute check: privileges, UF-name rule and properties filter.
        /// </summary>
        public virtual bool checkAttr(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr)
        {
            bool b = true;
            b &= PrivilegesFunc.checkAttrPrivileges(privilegeGroupOrNull, ent, attr);
            b &= canDisplayAttr(ent.getEntityName(), attr.getKey(), true);
            return b;
        }
        /// <summary>
        /// Privileges only, because canDisplayAttr is called with false. Expression checks use this
        /// so that referenced attributes are not rejected for lacking UF names.
        /// </summary>
        public virtual bool checkAttrWithoutUFOnlyAndPropertiesCheck(PrivilegeGroup privilegeGroupOrNull, EntityRef ent, AttrRef attr)
        {
            bool b = true;
            b &= PrivilegesFunc.checkAttrPrivileges(privilegeGroupOrNull, ent, attr);
            b &= canDisplayAttr(ent.getEntityName(), attr.getKey(), false);
            return b;
        }
        public virtual bool checkFunction(PrivilegeGroup privilegeGroupOrNull, FunctionRef name)
        {
            bool b = true;
            b &= PrivilegesFunc.checkFunctionPrivileges(privilegeGroupOrNull, name);
            b &= canDisplayFun(name.getFn());
            return b;
        }
        /// <summary>
        /// Each child must pass checkAttr against the folder's parent entity. In user mode it also
        /// needs a UF attribute name in the passed ufn, which may differ from the constructor's
        /// names.
        /// </summary>
        public virtual AttrRefArray getSafeFolderChildren(UFFolder folder, UFNames ufn, PrivilegeGroup privilegeGroupOrNull, bool userMode)
        {
            AttrRefArray attrRefArray = AttrRefArray.EMPTY;
            AttrRefArray children = folder.getChildren();
            for (int i = 0; i < children.size(); i++)
            {
                if (!checkAttr(privilegeGroupOrNull, folder.getParent(), children.get(i)))
                {
                    continue;
                }
                if (userMode)
                {
                    if (hasAttrUFName(ufn, folder.getParent().getEntityName(), children.get(i).getKey()))
                    {
                        attrRefArray = attrRefArray.add(children.get(i));
                    }
                }
                else
                {
                    attrRefArray = attrRefArray.add(children.get(i));
                }
            }
            return attrRefArray;
        }
        /// <summary>
        /// Without a schema, the expression cannot be analysed and is accepted. Otherwise every
        /// entity/attribute it references, and its own target attribute, must pass the privilege
        /// checks.
        /// </summary>
        public virtual bool checkExpr(PrivilegeGroup privilegeGroupOrNull, UFExpr expr, UFExprsIntf exprsIntf)
        {
            ERSchema eRSchema = erOrNull;
            if (eRSchema == null)
            {
                return true;
            }
            EntityAttrRefs entityAttrRefs = exprsIntf.extractEntityAttrRefs(eRSchema, expr);
            if (!checkEntityAttrs(privilegeGroupOrNull, entityAttrRefs) || !checkAttrWithoutUFOnlyAndPropertiesCheck(privilegeGroupOrNull, expr.getEntity(), expr.getAttr()))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// With no privilege group, nothing is checked, not even the entity visibility inside
        /// checkEntity. Otherwise it stops at the first entity or attribute that fails.
        /// </summary>
        private bool checkEntityAttrs(PrivilegeGroup privilegeGroupOrNull, EntityAttrRefs entityAttrs)
        {
            if (privilegeGroupOrNull == null)
            {
                return true;
            }
            for (int i = 0; i < entityAttrs.size(); i++)
            {
                EntityAttrRef entityAttrRef = entityAttrs.get(i);
                // checkEntity also applies entity visibility, so a hidden entity referenced by an
                // expression rejects the whole expression.
                if (!checkEntity(privilegeGroupOrNull, entityAttrRef.getEntity()))
                {
                    return false;
                }
                if (!checkAttrWithoutUFOnlyAndPropertiesCheck(privilegeGroupOrNull, entityAttrRef.getEntity(), entityAttrRef.getAttr()))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// In user mode, a folder is kept only if at least one child is displayable. Outside user
        /// mode, the folder array is returned as it is, with no filtering.
        /// </summary>
        public virtual UFFolderArray getSafeFolders(PrivilegeGroup privilegeGroupOrNull, bool userMode, UFNames ufn)
        {
            UFFolderArray uFFolderArray = UFFolderArray.EMPTY;
            UFFolderArray folders = ufn.getFolders();
            if (userMode)
            {
                for (int i = 0; i < folders.size(); i++)
                {
                    if (hasChildDisplayableInUserMode(privilegeGroupOrNull, folders.get(i), ufn))
                    {
                        uFFolderArray = uFFolderArray.add(folders.get(i));
                    }
                }
            }
            else
            {
                uFFolderArray = folders;
            }
            return uFFolderArray;
        }
        /// <summary>
        /// A child qualifies if it has a UF attribute name or is a user-defined expression on the
        /// folder's entity, and it also passes checkAttr. The first qualifying child ends the scan.
        /// </summary>
        public virtual bool hasChildDisplayableInUserMode(PrivilegeGroup privilegeGroupOrNull, UFFolder folder, UFNames ufn)
        {
            AttrRefArray children = folder.getChildren();
            EntityRef parent = folder.getParent();
            EntityRef enRef = parent;
            // Read from the passed ufn, not from the constructor's index, and may be null.
            // findUFExpr then reports no match.
            UFExprs uFExprs = ufn.tryGetUfExprs();
            for (int i = 0; i < children.size(); i++)
            {
                AttrRef attr = children.get(i);
                if (tryGetUFAttrName(ufn, parent, attr) != null && checkAttr(privilegeGroupOrNull, parent, attr))
                {
                    return true;
                }
                if (findUFExpr(attr, enRef, uFExprs) && checkAttr(privilegeGroupOrNull, parent, attr))
                {
                    return true;
                }
            }
            return false;
        }
        private UFAttrName tryGetUFAttrName(UFNames ufn, EntityRef ent, AttrRef attr)
        {
            UFAttrDict uFAttrDict = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
            if (uFAttrDict == null)
            {
                return null;
            }
            return uFAttrDict.tryGet(attr.getKey());
        }
        /// <summary>
        /// Linear scan. A match needs both the entity and the attribute to compare equal through
        /// eq.
        /// </summary>
        private bool findUFExpr(AttrRef @ref, EntityRef parent, UFExprs exprsOrNull)
        {
            if (exprsOrNull == null)
            {
                return false;
            }
            for (int i = 0; i < exprsOrNull.size(); i++)
            {
                if (exprsOrNull.get(i).getEntity().eq(parent) && exprsOrNull.get(i).getAttr().eq(@ref))
                {
                    return true;
                }
            }
            return false;
        }
        [global::com.ms.vjsharp.cor.JavaFlags(4227077)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // The call on ObjectImpl runs first, and the copy is then made by the base shallow
            // MemberwiseClone, so a copy shares the same helpers and indexes.
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        [global::com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString()
        {
            // Text comes from ObjectImpl.jloToString, not from any field of this object.
            return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
