/*
 * Works out which context-menu actions to enable for the current tree selection. updateMenu
 * resolves the selected nodes through UFSTreeFunc, starts from a matrix with every flag off, and
 * passes that matrix through getMenuMatrix once per node, so each node's kind adds its own actions
 * to those already on. Entity nodes go on to getEntityMatrix, which separates parameter entities
 * from the rest and asks the schema's mapping, SQL or XML, whether filter and union entities can
 * be added. Any node kind, entity kind or mapping kind that is not handled raises Err.errM.
 */
using genrap.odl.intf.types.erschema;
using genrap.ufscomp.types;
using ocean.common;

namespace genrap.ufscomp.helpers
{
    public class UFSCompMenuFunc
    {
        /// <summary>
        /// Starting point for every menu computation: all seventeen action flags are false, so an
        /// empty selection enables nothing.
        /// </summary>
        private static readonly TreeContextActionMatrix DEFAULT_MATRIX = TreeContextActionMatrix.create(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false);

        /// <summary>
        /// Returns the actions for the nodes selected in ptrs. A flag set to true by one node is
        /// never cleared by a later non-entity node, so for most flags the result is the union over
        /// the selection. For example, an attribute plus a folder gives the attribute's seven
        /// actions plus Remove. AddFilterEnt and AddUnionEnt are the exception: they take whatever
        /// value the last entity node computes.
        /// </summary>
        public static TreeContextActions updateMenu(TreeViewNodes nodes, TreeNodesPtr ptrs, AppODDLSchema schema)
            {
            UFTreeDatas uftrees = getSelectedNodes(nodes, ptrs);
            TreeContextActionMatrix matrix = DEFAULT_MATRIX;
            for (int i = 0; i < uftrees.size(); i++)
                {
                UFTreeData r = uftrees.get(i);
                // Each call returns the updated matrix, and it is assigned back so that the next
                // node builds on it rather than on DEFAULT_MATRIX.
                matrix = getMenuMatrix(matrix, r, schema);
                }
            return TreeContextActions.createActions(matrix);
            }

        private static UFTreeDatas getSelectedNodes(TreeViewNodes nodes, TreeNodesPtr ptrs)
            {
            return UFSTreeFunc.getUFSTreeDatas(nodes, ptrs);
            }

        /// <summary>
        /// Adds the flags for one node according to its kind. The kinds are tested in the order
        /// shown and the first match wins. Outside the entity branch, flags are only ever set to
        /// true here.
        /// </summary>
        private static TreeContextActionMatrix getMenuMatrix(TreeContextActionMatrix matrix, UFTreeData r, AppODDLSchema schema)
            {
            if (r.isEntity())
                {
                matrix = getEntityMatrix(matrix, r.asEntity(), schema);
                }
            else if (r.isAttr())
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setDefaultFormat(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setMoveToFolder(true);
                }
            else if (r.isLink())
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setFavourites(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddRel(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setNewFolder(true);
                }
            else if (r.isUserLink())
                {
                // A user link and a user-defined relation (next branch) enable exactly the same
                // nine actions.
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setPrimaryKey(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setRemove(true);
                matrix = matrix.setProperties(true);
                }
            else if (r.isUserDefRel())
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setPrimaryKey(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setRemove(true);
                matrix = matrix.setProperties(true);
                }
            else if (r.isUfExpr())
                {
                // A UF expression is the only non-entity kind besides an attribute that gets both
                // MoveToFolder and DefaultFormat.
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setMoveToFolder(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setDefaultFormat(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setRemove(true);
                matrix = matrix.setProperties(true);
                }
            else if (r.isFun())
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setProperties(true);
                matrix = matrix.setRemove(true);
                }
            else if (r.isFunField())
                {
                // A function field enables only AddParam.
                matrix = matrix.setAddParam(true);
                }
            else if (r.isValueParam())
                {
                // A value parameter gets RemoveParam as well as Remove, but no naming actions.
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setRemove(true);
                matrix = matrix.setRemoveParam(true);
                matrix = matrix.setProperties(true);
                }
            else if (r.isStackValue())
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setFavourites(true);
                matrix = matrix.setPrimaryKey(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddRel(true);
                matrix = matrix.setAddParam(true);
                }
            else if (r.isOther() || r.isFunPack())
                {
                // Other and function-pack nodes share one branch. A node that matches no branch,
                // including the folder test below, ends at Err.errM.
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setAddParam(true);
                }
            else if (r.isFolder())
                {
                matrix = matrix.setUfName(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setRemove(true);
                }
            else
                throw Err.errM(r);

            return matrix;

            }


        /// <summary>
        /// Parameter entities get RemoveParam instead of Remove and never get UfName or
        /// AutoAddUFName. Properties is always on for them, but for other entities only when the
        /// entity is a user-defined, filter or union table.
        /// </summary>
        private static TreeContextActionMatrix getEntityMatrix(TreeContextActionMatrix matrix, SelEntity ent, AppODDLSchema schema)
            {
            if (isEntityParam(ent))
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setNewFolder(true);
                matrix = matrix.setFavourites(true);
                matrix = matrix.setPrimaryKey(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddRel(true);
                matrix = matrix.setAddParam(true);
                // Parameter entities may take a filter entity unless they already are a filter,
                // user-defined or union table. Unlike canAddFilterEnt, this path makes no mapping
                // check.
                matrix = matrix.setAddFilterEnt(!ent.getIsFilterEntTable() && !ent.getIsUserDefTable() && !ent.getIsUnionEntTable());
                // This flag is set from the mapping instead of to true, so it can switch off a
                // value that an earlier node in the selection turned on.
                matrix = matrix.setAddUnionEnt(canAddUnionEnt(schema));
                matrix = matrix.setRemoveParam(true);
                matrix = matrix.setProperties(true);
                }
            else
                {
                matrix = matrix.setInsert(true);
                matrix = matrix.setInsertSpecial(true);
                matrix = matrix.setNewFolder(true);
                matrix = matrix.setUfName(true);
                matrix = matrix.setAutoAddUFName(true);
                matrix = matrix.setFavourites(true);
                matrix = matrix.setPrimaryKey(true);
                matrix = matrix.setAddColumn(true);
                matrix = matrix.setAddRel(true);
                matrix = matrix.setAddParam(true);
                matrix = matrix.setAddFilterEnt(canAddFilterEnt(ent, schema));
                matrix = matrix.setAddUnionEnt(canAddUnionEnt(schema));
                matrix = matrix.setRemove(true);
                // There is no else, so for a plain entity table Properties keeps whatever an
                // earlier node left.
                if (ent.getIsUserDefTable() || ent.getIsFilterEntTable() || ent.getIsUnionEntTable())
                    matrix = matrix.setProperties(true);
                }
            return matrix;
            }

        /// <summary>
        /// Returns true for an SQL mapping and false for an XML one. Any other mapping kind throws.
        /// </summary>
        private static bool canAddUnionEnt(AppODDLSchema schema)
            {
            Mapping map = schema.getSchema().getMapping();
            if (map.isSql())
                return true;
            else if (map.isXml())
                return false;
            else
                throw Err.errM(map);
            }

        /// <summary>
        /// An SQL mapping allows a filter entity for any plain entity. Under XML, the entity's name
        /// must be a key in the XML mapping's entity collection.
        /// </summary>
        private static bool canAddFilterEnt(SelEntity ent, AppODDLSchema schema)
            {
            Mapping map;
            // Filter, user-defined and union entity tables never qualify, and for them the mapping
            // is not read at all.
            if (ent.getIsFilterEntTable() || ent.getIsUserDefTable() || ent.getIsUnionEntTable())
                return false;
            map = schema.getSchema().getMapping();
            if (map.isSql())
                return true;
            else if (map.isXml())
                return map.asXml().getEntities().hasKey(ent.getEntity().getEntityName());
            else
                throw Err.errM(map);
            }

        /// <summary>
        /// Stack and other entity kinds count as non-parameter and only the param kind counts as
        /// parameter. An unknown kind throws instead of falling into either branch.
        /// </summary>
        private static bool isEntityParam(SelEntity entity)
            {
            SelEntityKind kind = entity.getKind();
            if (kind.isStack() || kind.isOther())
                return false;
            else if (kind.isParam())
                return true;
            else
                throw Err.errM(kind);
            }
        }
}
