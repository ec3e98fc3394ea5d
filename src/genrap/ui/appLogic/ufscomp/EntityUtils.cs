/*
 * Builds the attribute, expression and relationship lists and the tree icons for entities, based
 * on each entity's node in the UF tree. The static lookups find that node with
 * UFSTreeFunc.tryGetEntityNd, using the ODDL index, ER schema, UF names, optional privilege group
 * and crop flag, and then turn its children into EntityAttrOrExprArray or EntityRelArray entries.
 * The icon helpers choose an icon by whether a UF name exists and, for relationships, by the
 * cardinality at both ends. An instance stores the lookup settings once at creation, and its
 * virtual methods pass them to the static versions or to the supplied MelvoRoIntfFunc.
 */
using genrap.ui.appLogic.erschema.types;
using genrap.ui.appLogic.resources;
using genrap.ufn;
using genrap.ui.framework.types;

using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.ufn.intf.types;
using genrap.ufscomp.helpers;
using genrap.ufscomp.types;
using genrap.melvoro.intf;

using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.ufscomp
{
    public class EntityUtils
    {
        private readonly ERSchema erSchema;
        private readonly UFNames ufn;
        private readonly ODDLIndex oddlIndex;
        /// <summary>
        /// May be null. It is passed on unchanged to every tree and folder lookup.
        /// </summary>
        private readonly PrivilegeGroup privilegeGroupOrNull;
        private readonly bool cropToUFN;

        /// <summary>
        /// The only way to build an instance, because the constructor is private.
        /// </summary>
        public static EntityUtils create(ERSchema erSchema, UFNames ufn, ODDLIndex oddlIndex, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, Model ufsConfM)
        {
            return new EntityUtils(erSchema, ufn, oddlIndex, privilegeGroupOrNull, cropToUFN, ufsConfM);
        }

        private EntityUtils(ERSchema erSchema, UFNames ufn, ODDLIndex oddlIndex, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, Model ufsConfM)
        {
            this.erSchema = erSchema;
            this.ufn = ufn;
            this.oddlIndex = oddlIndex;
            this.privilegeGroupOrNull = privilegeGroupOrNull;
            this.cropToUFN = cropToUFN;
        }

        /// <summary>
        /// Makes a new UFN helper on every call and returns the UF name it finds for this attribute
        /// of the entity.
        /// </summary>
        private static string getAttrUFName(UFNames ufn, EntityRef entity, AttrRef @ref)
        {
            return UFNFactory.create().getAttrUFName(ufn, entity, @ref);
        }

        /// <summary>
        /// Turns each user-defined expression under the node into an entry. The expression is named
        /// by its attribute's key, typed by the expression's type and labelled with the attribute's
        /// UF name. The result of add is assigned back on each pass, so entries keep node order.
        /// </summary>
        private static EntityAttrOrExprArray createUFExprs(UFTEntityNd node, UFNames ufn, EntityRef entRef)
        {
            UFExprNds userDefExprs = node.getUserDefExprs();
            EntityAttrOrExprArray array = EntityAttrOrExprArray.EMPTY;
            for (int i = 0; i < userDefExprs.size(); ++i)
            {
                UFExprNd ufExprNd = userDefExprs.get(i);
                AttrRef attr = ufExprNd.getAttr();
                string attrUFName = getAttrUFName(ufn, entRef, attr);
                EntityAttrOrExpr attrOrExpr = EntityAttrOrExpr.create(AttrRefOrValExpr.createExpr(ExprWithName.create(ufExprNd.getExpr().getExpr(), ufExprNd.getAttr().getKey())), ufExprNd.getExpr().getType(), attrUFName);
                array = array.add(attrOrExpr);
            }

            return array;
        }

        /// <summary>
        /// Builds a separate list of plain attribute fields, each typed by its field type, and
        /// appends it after the given array. For example, 2 expressions followed by 3 fields gives
        /// 5 entries, with the expressions at indices 0 and 1.
        /// </summary>
        private static EntityAttrOrExprArray addAttrs(EntityAttrOrExprArray array, UFTEntityNd node, UFNames ufn, EntityRef entRef)
        {
            UFTFieldNds fields = node.getFields();
            EntityAttrOrExprArray array1 = EntityAttrOrExprArray.EMPTY;
            for (int i = 0; i < fields.size(); ++i)
            {
                UFTFieldNd ufFieldNd = fields.get(i);
                string attrUFName = getAttrUFName(ufn, entRef, ufFieldNd.getAttr());
                EntityAttrOrExpr attrOrExpr = EntityAttrOrExpr.create(AttrRefOrValExpr.createAttr(ufFieldNd.getAttr()), ufFieldNd.getType().getType(), attrUFName);
                array1 = array1.add(attrOrExpr);
            }

            return array.concat(array1);
        }

        /// <summary>
        /// A non-null UF name lookup selects the "with UF name" variant of the icon, and the next
        /// two methods follow the same rule.
        /// </summary>
        public static Image getIconForAttr(UFNames ufNames, EntityRef ent, AttrRef attr)
        {
            return UFNFactory.create().tryGetAttrUFName(ufNames, ent, attr) != null ? IconsFunc.COLUMN_WITH_UFNAME : IconsFunc.COLUMN;
        }

        public static Image getIconForFun(UFNames ufNames, FunctionRef funRef)
        {
            return UFNFactory.create().tryGetFunUFName(ufNames, funRef) != null ? IconsFunc.FUNCTION_GRID_WITH_UFNAME : IconsFunc.FUNCTION_GRID;
        }

        public static Image getIconForEntity(UFNames ufNames, EntityRef @ref)
        {
            return UFNFactory.create().tryGetEntityUFName(ufNames, @ref) != null ? IconsFunc.GRID_WITH_UFNAME : IconsFunc.GRID;
        }

        /// <summary>
        /// A user-defined relationship gets its icon from its own relationship, while other links
        /// are looked up in the schema by relationship name.
        /// </summary>
        public static Image getIconForRel(ERSchema erSchema, UFNames ufNames, EntityRef fromEntity, EntityRef toEntity, RelLink relLink)
        {
            bool relHasUFName = UFNFactory.create().hasUFName(ufNames, UFSchemaElem.createLink(UFRelLink.create(relLink, fromEntity, toEntity)));

            UserDefRel userDefRelOrNull = relLink.tryGetUserDefRel();

            Image image;
            if (userDefRelOrNull != null)
            {
                image = getIconForRelationship(relHasUFName, userDefRelOrNull.getRel(), true);
            }
            else
            {
                // If the schema has no relationship of that name, the plain related-grid icon is
                // used and no cardinality is checked.
                Relationship relationshipOrNull = erSchema.getRels().tryGet(relLink.getRelRef().getRelName());
                if (relationshipOrNull == null)
                    image = IconsFunc.RELATED_GRID;
                else
                    image = getIconForRelationship(relHasUFName, relationshipOrNull, false);
            }

            return image;
        }

        /// <summary>
        /// Both ends count as "one" when their quantity is one or one-or-none. The UF name flag is
        /// only used for schema relationships.
        /// </summary>
        private static Image getIconForRelationship(bool hasUFName, Relationship relationship, bool isUserDefRel)
        {
            RelQty fromQty = relationship.getQtyFrom();
            RelQty toQty = relationship.getQtyTo();

            bool fromOneOrNone = isOneOne(fromQty);
            bool toOneOrNone = isOneOne(toQty);

            Image ret;
            if (isUserDefRel)
                ret = getIconForUserDefRel(fromOneOrNone, toOneOrNone);
            else
                ret = getIconForRelatedGrid(hasUFName, fromOneOrNone, toOneOrNone);

            return ret;
        }

        /// <summary>
        /// Only a one-to-one relationship on both ends gets the one-one icon, and any "many" end
        /// gives the one-many icon.
        /// </summary>
        private static Image getIconForUserDefRel(bool fromOneOne, bool toOneOne)
        {
            return fromOneOne && toOneOne ? IconsFunc.ADDED_RELATED_GRID_ONE_ONE : IconsFunc.ADDED_RELATED_GRID_ONE_MANY;
        }

        private static Image getIconForRelatedGrid(bool hasUFName, bool fromOneOne, bool toOneOne)
        {
            Image image;
            if (fromOneOne && toOneOne)
                image = hasUFName ? IconsFunc.RELATED_GRID_WITH_UFNAME_ONE_ONE : IconsFunc.RELATED_GRID_ONE_ONE;
            else
                image = hasUFName ? IconsFunc.RELATED_GRID_WITH_UFNAME_ONE_MANY : IconsFunc.RELATED_GRID_ONE_MANY;
            return image;
        }

        /// <summary>
        /// Returns true for both one and one-or-none, and false for many. Any other quantity throws
        /// the error built by Err.errM, so new RelQty kinds must be added here.
        /// </summary>
        private static bool isOneOne(RelQty qty)
        {
            bool isOneOrNone;
            if (qty.isOne() || qty.isOneOrNone())
                isOneOrNone = true;
            else if (qty.isMany())
                isOneOrNone = false;
            else
                throw Err.errM(qty);

            return isOneOrNone;
        }

        /// <summary>
        /// Returns EMPTY when the entity has no node in the tree, for example when cropping or the
        /// privilege group hides it. Otherwise user-defined expressions come first, followed by
        /// plain fields.
        /// </summary>
        public static EntityAttrOrExprArray getAttrOrExprArray(EntityRef entity, ERSchema erSchema, UFNames ufn,
            ODDLIndex oddlIndex, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, MelvoRoIntfFunc melvoRoIntf)
        {
          UFTEntityNd entityND = UFSTreeFunc.tryGetEntityNd(oddlIndex.getEntities(), erSchema, ufn, entity.getEntityName(),
                privilegeGroupOrNull, cropToUFN, melvoRoIntf);

            EntityAttrOrExprArray array = EntityAttrOrExprArray.EMPTY;
            if (entityND != null)
            {
                array = createUFExprs(entityND, ufn, entity);
                array = addAttrs(array, entityND, ufn, entity);
            }

            return array;
        }

        /// <summary>
        /// Uses the settings stored at creation, so callers only supply the entity and the
        /// MelvoRoIntfFunc.
        /// </summary>
        public virtual EntityAttrOrExprArray getAttrOrExprArray(MelvoRoIntfFunc melvoRoIntf, EntityRef entity)
        {
            return EntityUtils.getAttrOrExprArray(entity, erSchema, ufn, oddlIndex, privilegeGroupOrNull, cropToUFN, melvoRoIntf);
        }

        /// <summary>
        /// Schema links carry no user-defined relationship (null), and they are appended after the
        /// entries already in the array.
        /// </summary>
        private static EntityRelArray addLinks(EntityRelArray array, UFTLinkNds links)
        {
            EntityRelArray array1 = EntityRelArray.EMPTY;
            for (int i = 0; i < links.size(); ++i)
            {
                UFTLinkNd ufLinkNd = links.get(i);
                RelRef relRef = ufLinkNd.getRelRef();
                Relationship relationship = ufLinkNd.getRel();
                array1 = array1.add(getEntityRel(relRef, relationship, ufLinkNd.getForward(), null));
            }

            return array.concat(array1);
        }

        private static EntityRelArray createUserDefLinks(UFTUserLinkNds uLinks)
        {
            EntityRelArray array = EntityRelArray.EMPTY;
            for (int i = 0; i < uLinks.size(); ++i)
            {
                UFTUserLinkNd userDefLink = uLinks.get(i);
                UFUserDefRel ufUserDefRel = userDefLink.getRel();
                // The reference takes the relationship's forward name or its backward name,
                // depending on the direction in which the link is followed.
                RelRef relRef = RelRef.create(userDefLink.getForward() ? userDefLink.getRel().getName() : userDefLink.getRel().getNameBkw());
                Relationship relationship = ufUserDefRel.getRel().getRel();
                array = array.add(getEntityRel(relRef, relationship, userDefLink.getForward(), ufUserDefRel.getRel()));
            }

            return array;
        }

        /// <summary>
        /// As with attributes, a missing node gives EMPTY. User-defined links are listed before
        /// schema links.
        /// </summary>
        public static EntityRelArray getEntityRelArray(EntityRef entity, ERSchema erSchema, UFNames ufn, 
            ODDLIndex oddlIndex, PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, MelvoRoIntfFunc melvoRoIntf)
        {
            UFTEntityNd entityND = UFSTreeFunc.tryGetEntityNd(oddlIndex.getEntities(), erSchema, ufn, entity.getEntityName(),
                privilegeGroupOrNull, cropToUFN, melvoRoIntf);

            EntityRelArray array = EntityRelArray.EMPTY;
            if (entityND != null)
            {
                array = createUserDefLinks(entityND.getUserDefLinks());
                array = addLinks(array, entityND.getLinks());
            }

            return array;
        }

        public virtual EntityRelArray getEntityRelArray(MelvoRoIntfFunc melvoRoIntf, EntityRef entity)
        {
            return EntityUtils.getEntityRelArray(entity, erSchema, ufn, oddlIndex, privilegeGroupOrNull, cropToUFN, melvoRoIntf);
        }

        /// <summary>
        /// Cardinality is taken at the far end of the link. Following forward uses qtyTo and
        /// following backward uses qtyFrom. For example, an A→B relationship with qtyTo many,
        /// followed forward from A, gives a to-many entry. An unknown quantity throws, as in
        /// isOneOne.
        /// </summary>
        private static EntityRel getEntityRel(RelRef rel, Relationship relat, bool isForward, UserDefRel udRelOrNull)
        {
            RelQty qty = !isForward ? relat.getQtyFrom() : relat.getQtyTo();
            EntityRel ret;
            if (qty.isOne() || qty.isOneOrNone())
                ret = EntityRel.createToOne(createToEntityRel(rel, relat, isForward, udRelOrNull));
            else if (qty.isMany())
                ret = EntityRel.createToMany(createToEntityRel(rel, relat, isForward, udRelOrNull));
            else
                throw Err.errM(qty);

            return ret;
        }

        /// <summary>
        /// The target entity is picked by direction in the same way: entTo for forward links and
        /// entFrom for backward links.
        /// </summary>
        private static ToEntityRel createToEntityRel(RelRef rel, Relationship relat, bool isForward, UserDefRel udRelOrNull)
        {
            RelLink link = RelLink.create(rel, isForward, udRelOrNull);
            return ToEntityRel.create(link, !isForward ? relat.getEntFrom() : relat.getEntTo());
        }

        /// <summary>
        /// Both folder methods pass the stored privilege group, crop flag and UF names to
        /// melvoRoIntf, but the argument order differs between the two calls.
        /// </summary>
        public virtual AttrRefArray getSafeFolderChildren(MelvoRoIntfFunc melvoRoIntf, UFFolder folder)
        {
            return melvoRoIntf.getSafeFolderChildren(folder, ufn, privilegeGroupOrNull, cropToUFN);
        }

        public virtual UFFolderArray getSafeFolders(MelvoRoIntfFunc melvoRoIntf)
        {
            return melvoRoIntf.getSafeFolders(privilegeGroupOrNull, cropToUFN, ufn);
        }

        /// <summary>
        /// The condition is the reverse of the other icon helpers: a missing UF name gives the
        /// plain added-grid icon.
        /// </summary>
        public static Image getIconForUserQuery(UFNames ufNames, EntityRef @ref)
        {
            return UFNFactory.create().tryGetEntityUFName(ufNames, @ref) == null ? IconsFunc.ADDED_GRID : IconsFunc.ADDED_GRID_WITH_UF_NAME;
        }
    }
}
