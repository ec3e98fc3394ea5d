/*
 * Static helpers that resolve user-facing names for schema elements and build empty schemas. Most
 * methods get a new object from UFNFactory.create() on each call and delegate the lookup to it.
 * The schema-based lookups first build enhanced names from the UFSchema with getEnhancedUFNames.
 * getName returns an element's raw name, and getCurrentName returns its current user-facing name.
 * Element kinds are checked in the same order in several methods, and an unknown kind throws the
 * result of Err.errM.
 */
using ocean.common;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.server;
using genrap.odl.intf.types.expr;
using genrap.ufn.helpers;
using genrap.ufn.impl;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;
namespace genrap.ufn.helpers {
    public class UFNHelpers {
        /// <summary>
        /// C# runs static initializers in textual order. These empty collections must stay above
        /// EMPTY_UFNAMES, or it would be built from null fields.
        /// </summary>
        private readonly static UFAttrCol EMPTY_UFATTR_COL = UFNCollections.createAttrCol(new UFAttrArray());
        private readonly static UFFolderArray EMPTY_UFFOLDERS = new UFFolderArray();
        private readonly static UFRelCol EMPTY_UFREL_COL = UFNCollections.createRelCol(new UFRelArray());
        private readonly static UFEntityCol EMPTY_UFENTITY_COL = UFNCollections.createEntCol(new UFEntityArray());
        private readonly static UFFunCol EMPTY_UFFUN_COL = UFNCollections.createFunCol(new UFFunArray());
        private readonly static UFPropertyArray EMPTY_PROPERTIES = new UFPropertyArray();

        public readonly static UFNames EMPTY_UFNAMES = UFNames.create(EMPTY_UFENTITY_COL, EMPTY_UFATTR_COL, EMPTY_UFREL_COL, null, null, EMPTY_UFFOLDERS, EMPTY_PROPERTIES, EMPTY_UFFUN_COL);
        /// <summary>
        /// The server option stays null in two cases: when no server is given, and when the server
        /// converts to the none option (checked with eq). For example, a named server gives
        /// createNone(), so the schema gets null. All other schema parts are empty collections or
        /// null.
        /// </summary>
        public static UFSchema getEmptySchema(Server serverOrNull) {
            UFSchema a;
            DatabaseServerOption c = null;
            if (serverOrNull != null) {
                c = ServerHelpers.convertServer(serverOrNull);
                if (c.eq(DatabaseServerOption.createNone())) {
                    c = null;
                }
            }
            a = UFSchema.create(EMPTY_UFNAMES, UFExprs.EMPTY, UFUserDefEntArray.EMPTY, UFRelDefaultArray.EMPTY, UFUserDefRelArray.EMPTY, UFFolderArray.EMPTY, UFPropertyArray.EMPTY, c, null, UFUserDefKeysArray.EMPTY, null);
            return a;
        }
        public static string getEntityUFName(UFNames ufn, string entName) {
            var c = UFNFactory.create();
            EntityRef d = EntityRef.create(entName);
            return c.getEntityUFName(ufn, d);
        }
        public static string getFunctionUFName(UFNames ufn, string funcName) {
            var c = UFNFactory.create();
            return c.getFunctionUFName(ufn, FunctionRef.create(funcName));
        }
        /// <summary>
        /// Never returns null. A non-entity element, or an entity for which tryGetEntityUFFields
        /// returns null, gives DefaultFields.EMPTY.
        /// </summary>
        public static DefaultFields getEntityUFFields(UFNames ufn, UFSchemaElem elem) {
            DefaultFields a = null;
            if (elem.isEntity()) {
                var c = UFNFactory.create();
                EntityRef e = elem.asEntity();
                a = c.tryGetEntityUFFields(ufn, e);
            }
            if (a == null) {
                return DefaultFields.EMPTY;
            }
            return a;
        }
        /// <summary>
        /// A missing user-defined relation list is replaced by an empty one before the lookup. If
        /// no user-facing name is found, the link's relation name is returned.
        /// </summary>
        public static string getLinkUFName(UFNames ufn, RelLink link) {
            UFUserDefRelArray d = ufn.tryGetUserDefRels();
            if (d == null) {
                d = UFUserDefRelArray.EMPTY;
            }
            var e = UFNFactory.create();
            string g = e.tryGetLinkUFName(ufn, d, link);
            if (g == null) {
                g = link.getRelRef().getRelName();
            }
            return g;
        }
        /// <summary>
        /// The removal works on the enhanced names rather than on the schema's stored names. The
        /// result is stored back through setNames, and the schema that call returns is handed to
        /// the caller.
        /// </summary>
        public static UFSchema removeUFName(UFSchema ufs, UFSchemaElem elem) {
            var c = UFNFactory.create();
            UFNames a = c.removeUFName(getEnhancedUFNames(ufs), elem);
            return ufs.setNames(a);
        }
        public static string getAttrUFName(UFNames ufn, string entName, string attrKey) {
            var c = UFNFactory.create();
            EntityRef f = EntityRef.create(entName);
            AttrRef g = AttrRef.create(attrKey);
            return c.getAttrUFName(ufn, f, g);
        }
        /// <summary>
        /// Recomputed on every call. getCurrentName calls it once per invocation, so repeated
        /// lookups rebuild it each time.
        /// </summary>
        public static UFNames getEnhancedUFNames(UFSchema ufs) {
            var a = UFNFactory.create();
            return a.getEnhancedUFNames(ufs);
        }
        /// <summary>
        /// Returns the raw name with no lookup. An entity gives its entity name, an attribute or UF
        /// expression gives its attribute key, a link gives its relation name, a function gives its
        /// function, and a user-defined relation is its own string.
        /// </summary>
        public static string getName(UFSchemaElem elem) {
            string a;
            if (elem.isEntity()) {
                a = elem.asEntity().getEntityName();
            } else if (elem.isAttr()) {
                a = elem.asAttr().getAttr().getKey();
            } else if (elem.isUfExpr()) {
                a = elem.asUfExpr().getAttr().getKey();
            } else if (elem.isLink()) {
                a = elem.asLink().getRelLink().getRelRef().getRelName();
            } else if (elem.isUserdefRel()) {
                a = elem.asUserdefRel();
            } else if (elem.isFun()) {
                a = elem.asFun().getFn();
            } else {
                throw Err.errM(elem);
            }
            return a;
        }
        /// <summary>
        /// UF expressions and user-defined relations have no lookup here, so their current name is
        /// the raw name from getName. Every other kind resolves through the enhanced names of ufs.
        /// </summary>
        public static string getCurrentName(UFSchemaElem elem, UFSchema ufs) {
            string a;
            if (elem.isEntity()) {
                a = getEntityUFName(getEnhancedUFNames(ufs), elem.asEntity().getEntityName());
            } else if (elem.isAttr()) {
                EntityAttrRef c = elem.asAttr();
                a = getAttrUFName(getEnhancedUFNames(ufs), c.getEntity().getEntityName(), c.getAttr().getKey());
            } else if (elem.isUfExpr()) {
                a = getName(elem);
            } else if (elem.isLink()) {
                a = getLinkUFName(getEnhancedUFNames(ufs), elem.asLink().getRelLink());
            } else if (elem.isUserdefRel()) {
                a = getName(elem);
            } else if (elem.isFun()) {
                a = getFunctionUFName(getEnhancedUFNames(ufs), elem.asFun().getFn());
            } else {
                throw Err.errM(elem);
            }
            return a;
        }
        /// <summary>
        /// Wraps the raw name from getName as a normal UFName, ignoring any user-facing rename.
        /// </summary>
        public static UFName getDefaultUFName(UFSchemaElem elem) {
            string a = getName(elem);
            return UFName.createNormal(a);
        }
        /// <summary>
        /// Returns null when entOrNull is null or when the ER schema has no entity with that name.
        /// </summary>
        public static RecAttrType tryGetEntityAttrs(ERSchema er, EntityRef entOrNull) {
            RecAttrType a;
            if (entOrNull == null) {
                a = null;
            } else {
                Entity c = er.getEntities().tryGet(entOrNull.getEntityName());
                if (c != null) {
                    a = c.getAttr();
                } else {
                    a = null;
                }
            }
            return a;
        }
        /// <summary>
        /// Links, user-defined relations and functions belong to no single entity and give null.
        /// Attributes and UF expressions give their owning entity.
        /// </summary>
        public static EntityRef tryGetEntityRef(UFSchemaElem elem) {
            EntityRef a;
            if (elem.isEntity()) {
                a = elem.asEntity();
            } else if (elem.isAttr()) {
                a = elem.asAttr().getEntity();
            } else if (elem.isUfExpr()) {
                a = elem.asUfExpr().getEntity();
            } else if (elem.isLink() || elem.isUserdefRel() || elem.isFun()) {
                a = null;
            } else {
                throw Err.errM(elem);
            }
            return a;
        }
    }
}
