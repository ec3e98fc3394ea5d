/*
 * Static helpers behind the schema tree view: they build the full view and the tree nodes by
 * handing off to the builder and tree-view functions, and turn node pointers into selectable data.
 * They also keep the expanded-node map in step with expand and collapse actions, and restore a
 * selection after the tree is rebuilt. A TreeNodePtr is a path of node ids from the root, and the
 * expanded map is nested by the same ids; each entry holds a containsThis flag and a map of its
 * children. The class holds no state, so each operation returns the updated map or selection for
 * the caller to pass to the next call.
 */
namespace genrap.ufscomp.helpers
{
	public class UFSTreeFunc
	{
		private static genrap.ufscomp.types.TreeViewNode tryFindTreeNode(genrap.ufscomp.types.TreeViewNodes nodes, genrap.ufscomp.types.TreeNodePtr ptr)
		{
			return genrap.ufscomp.ufstree.TreeViewFunc.tryFindTreeNode(nodes, ptr);
		}

		public static genrap.ufscomp.types.UFSFullView getUFSFullView(genrap.odl.intf.types.erschema.ODDLSchema oddlSchema, genrap.odl.intf.types.erschema.EntitiesIndex oddlIndex, genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.query.EntityStack stack, genrap.reportschema.document.RSEntityParams @params, genrap.odl.intf.types.query.RSQueryValueParams vParams, bool retrieving, genrap.melvoro.types.UFSCompConfig config, bool userMode)
		{
			return genrap.ufscomp.impl.UFSFullViewBuilderFunc.createMelvoRo(oddlSchema, oddlIndex, ufs, stack, @params, vParams, retrieving, config, userMode);
		}

		public static genrap.ufscomp.types.TreeViewNodes getTreeViewNodes(genrap.ufscomp.types.UFSFullView filteredView, genrap.ufscomp.types.UFSFullView fullView, genrap.melvoro.types.UFSCompConfig config, genrap.ufscomp.types.ExpandedNodes expandedNodes, genrap.ufscomp.types.UFSDict dict)
		{
			return genrap.ufscomp.ufstree.UFSTreeViewFunc.getTreeViewNodes(filteredView, fullView, config, expandedNodes, dict);
		}

		/// <summary>
		/// Resolves each pointer against the current nodes and keeps the selection data in pointer
		/// order. A pointer whose node is gone or has no data is skipped, so the result can be
		/// shorter than nodesPtr or empty.
		/// </summary>
		public static genrap.ufscomp.types.UFTreeDatas getUFSTreeDatas(genrap.ufscomp.types.TreeViewNodes nodes, genrap.ufscomp.types.TreeNodesPtr nodesPtr)
		{
			genrap.ufscomp.types.UFTreeDatas result = genrap.ufscomp.types.UFTreeDatas.EMPTY;
			int i;
			int count;
			genrap.ufscomp.types.TreeNodePtr ptr;
			genrap.ufscomp.types.UFTreeData data;
			for (i = 0, count = nodesPtr.size(); i < count; i++)
			{
				ptr = nodesPtr.@get(i);
				data = tryAsUFTreeData(nodes, ptr);
				if (data != null)
				{
					result = result.@add(data);
				}
			}
			
			return result;
		}

		/// <summary>
		/// Returns null when the node is missing or has no data. Data of any kind other than a
		/// selection element ends in an error rather than a null.
		/// </summary>
		private static genrap.ufscomp.types.UFTreeData tryAsUFTreeData(genrap.ufscomp.types.TreeViewNodes nodes, genrap.ufscomp.types.TreeNodePtr ptr)
		{
			genrap.ufscomp.types.TreeViewNode treeNode = genrap.ufscomp.ufstree.TreeViewFunc.tryFindTreeNode(nodes, ptr);
			genrap.ufscomp.types.UFSTreeNode data;
			genrap.ufscomp.types.UFTreeData result;
			if (treeNode == null)
			{
				result = null;
			}
			else
			{
				data = treeNode.tryGetData();
				if (data == null)
				{
					result = null;
				}
				else if (data.isSelElem())
				{
					result = data.asSelElem();
				}
				else
				{
					if (data.isSchemaWithProperty())
					{
						throw ocean.common.Err.err();
					}
					
					if (data.isEntity())
					{
						throw ocean.common.Err.err();
					}
					
					throw ocean.common.Err.errM(data);
				}
			}
			
			return result;
		}

		/// <summary>
		/// An empty pointer leaves the map unchanged, because addPath reads the segment at index 0.
		/// </summary>
		public static genrap.ufscomp.types.ExpandedNodes expand(genrap.ufscomp.types.ExpandedNodes ex, genrap.ufscomp.types.TreeNodePtr ptr)
		{
			genrap.ufscomp.types.ExpandedNodes result;
			if (ptr.size() == 0)
			{
				result = ex;
			}
			else
			{
				result = addPath(ex, ptr, 0);
			}
			
			return result;
		}

		/// <summary>
		/// An empty pointer leaves the map unchanged, because removePath reads the segment at index
		/// 0.
		/// </summary>
		public static genrap.ufscomp.types.ExpandedNodes collapse(genrap.ufscomp.types.ExpandedNodes exp, genrap.ufscomp.types.TreeNodePtr ptr)
		{
			genrap.ufscomp.types.ExpandedNodes result;
			if (ptr.size() == 0)
			{
				result = exp;
			}
			else
			{
				result = removePath(exp, ptr, 0);
			}
			
			return result;
		}

		/// <summary>
		/// Walks the pointer one segment per call. Ancestor entries keep their own containsThis
		/// flag, and a newly created ancestor gets false. Only the last segment is marked true, and
		/// its existing children are kept. For example, expanding ["a","b"] on an empty map gives
		/// a(false) holding b(true); expanding ["a"] afterwards flips a to true and keeps b.
		/// </summary>
		private static genrap.ufscomp.types.ExpandedNodes addPath(genrap.ufscomp.types.ExpandedNodes ex, genrap.ufscomp.types.TreeNodePtr ptr, int ptrIx)
		{
			string id = ptr.@get(ptrIx);
			genrap.ufscomp.types.ExpandedNodes children = getExpandedNodexForId(ex, id);
			genrap.ufscomp.types.ExpandedNodesElem elem;
			genrap.ufscomp.types.ExpandedNodes result;
			if (ptr.size() > ptrIx + 1)
			{
				children = addPath(children, ptr, ptrIx + 1);
				elem = ex.tryGet(id);
				if (elem != null)
				{
					result = ex.put(genrap.ufscomp.types.ExpandedNodesElem.create(id, elem.getContainsThis(), children));
				}
				else
				{
					result = ex.put(genrap.ufscomp.types.ExpandedNodesElem.create(id, false, children));
				}
				
			}
			else
			{
				result = ex.put(genrap.ufscomp.types.ExpandedNodesElem.create(id, true, children));
			}
			
			return result;
		}

		/// <summary>
		/// Clears containsThis on the last segment but keeps its children, so expanding it again
		/// restores the expanded state below it. If any segment along the path has no entry, the
		/// map comes back unchanged.
		/// </summary>
		private static genrap.ufscomp.types.ExpandedNodes removePath(genrap.ufscomp.types.ExpandedNodes exp, genrap.ufscomp.types.TreeNodePtr ptr, int ptrIx)
		{
			string id = ptr.@get(ptrIx);
			genrap.ufscomp.types.ExpandedNodesElem elem = exp.tryGet(id);
			genrap.ufscomp.types.ExpandedNodes children = getExpandedNodexForId(exp, id);
			genrap.ufscomp.types.ExpandedNodes result;
			if (ptr.size() > ptrIx + 1)
			{
				children = removePath(children, ptr, ptrIx + 1);
				if (elem != null)
				{
					result = exp.put(genrap.ufscomp.types.ExpandedNodesElem.create(id, elem.getContainsThis(), children));
				}
				else
				{
					result = exp;
				}
			}
			else if (elem != null)
			{
				// The entry is kept rather than removed, because its children may still record
				// expanded descendants.
				result = exp.put(genrap.ufscomp.types.ExpandedNodesElem.create(id, false, children));
			}
			else
			{
				result = exp;
			}
			
			return result;
		}

		/// <summary>
		/// Returns the child map stored under id, or an empty map when id has no entry, so the
		/// recursion can descend into paths that are not yet recorded.
		/// </summary>
		private static genrap.ufscomp.types.ExpandedNodes getExpandedNodexForId(genrap.ufscomp.types.ExpandedNodes ex, string id)
		{
			genrap.ufscomp.types.ExpandedNodesElem elem = ex.tryGet(id);
			genrap.ufscomp.types.ExpandedNodes result;
			if (elem == null)
			{
				result = genrap.ufscomp.types.ExpandedNodes.EMPTY;
			}
			else
			{
				result = elem.getVal();
			}
			
			return result;
		}

		/// <summary>
		/// Keeps every selected pointer that still resolves in the rebuilt nodes. Falls back to the
		/// parent of the first selected pointer, then to the first top-level node. The result is
		/// empty only when all three fail, for example when nodes is empty.
		/// </summary>
		public static genrap.ufscomp.types.MultiSelection getSelected(genrap.ufscomp.types.MultiSelection selected, genrap.ufscomp.types.TreeViewNodes nodes)
		{
			genrap.ufscomp.types.TreeNodesPtr selPtrs = selected.getNodes();
			genrap.ufscomp.types.TreeNodesPtr resPtrs = genrap.ufscomp.types.TreeNodesPtr.EMPTY;
			int i;
			int count;
			genrap.ufscomp.types.TreeNodePtr repaired;
			for (i = 0, count = selPtrs.size(); i < count; i++)
			{
				repaired = tryRepair(selPtrs.@get(i), nodes);
				if (repaired != null)
				{
					resPtrs = resPtrs.@add(repaired);
				}
				
			}
			
			// Only the first selected pointer is tried, and only one level up.
			if (resPtrs.size() == 0)
			{
				resPtrs = attemptToSelectParentInsteadOfMissingNode(nodes, selPtrs, resPtrs);
			}
			
			if (resPtrs.size() == 0)
			{
				resPtrs = attemptToSelectFirstTreeNode(nodes);
			}
			
			return genrap.ufscomp.types.MultiSelection.create(resPtrs);
		}

		private static genrap.ufscomp.types.TreeNodesPtr attemptToSelectFirstTreeNode(genrap.ufscomp.types.TreeViewNodes nodes)
		{
			genrap.ufscomp.types.TreeNodePtr firstPtr;
			genrap.ufscomp.types.TreeNodesPtr result;
			if (nodes.size() == 0)
			{
				result = genrap.ufscomp.types.TreeNodesPtr.EMPTY;
			}
			else
			{
				firstPtr = genrap.ufscomp.types.TreeNodePtr.EMPTY.@add(nodes.@get(0).getId());
				if (tryRepair(firstPtr, nodes) == null)
				{
					result = genrap.ufscomp.types.TreeNodesPtr.EMPTY;
				}
				else
				{
					result = genrap.ufscomp.types.TreeNodesPtr.EMPTY.@add(firstPtr);
				}
				
			}
			
			return result;
		}

		private static genrap.ufscomp.types.TreeNodesPtr attemptToSelectParentInsteadOfMissingNode(genrap.ufscomp.types.TreeViewNodes nodes, genrap.ufscomp.types.TreeNodesPtr selPtrs, genrap.ufscomp.types.TreeNodesPtr resPtrs)
		{
			genrap.ufscomp.types.TreeNodePtr ptr;
			if (selPtrs.size() > 0)
			{
				ptr = selPtrs.@get(0);
				if (ptr.size() > 0)
				{
					// Drops the last id, turning ["a","b","c"] into ["a","b"].
					ptr = ptr.@remove(ptr.size() - 1);
					if (tryRepair(ptr, nodes) != null)
					{
						resPtrs = resPtrs.@add(ptr);
					}
					
				}
				
			}
			
			return resPtrs;
		}

		/// <summary>
		/// Does no repair: it returns the same pointer when it resolves to a node, and null
		/// otherwise.
		/// </summary>
		private static genrap.ufscomp.types.TreeNodePtr tryRepair(genrap.ufscomp.types.TreeNodePtr ptr, genrap.ufscomp.types.TreeViewNodes nodes)
		{
			return tryFindTreeNode(nodes, ptr) == null ? null : ptr;
		}

		/// <summary>
		/// An empty selection counts as not valid. Otherwise the result is true only if every
		/// element passes isValid, and the scan stops at the first failure.
		/// </summary>
		public static bool hasValidOnly(genrap.ufscomp.types.UFTreeDatas sel)
		{
			int i;
			int count;
			genrap.ufscomp.types.UFTreeData elem;
			bool result;
			if (sel.size() == 0)
			{
				result = false;
			}
			else
			{
				result = true;
				for (i = 0, count = sel.size(); i < count; i++)
				{
					elem = sel.@get(i);
					if (!isValid(elem))
					{
						result = false;
						break;
					}
					
				}
				
			}
			
			return result;
		}

		/// <summary>
		/// Entities and attributes use their own validity flag, and a uf expression uses the flag
		/// of the attribute it refers to. Links, functions with a simple or table return type, and
		/// the other listed kinds count as valid. A data kind not listed here ends in an error.
		/// </summary>
		private static bool isValid(genrap.ufscomp.types.UFTreeData elem)
		{
			genrap.ufscomp.types.UFTFunNdLeaf fun;
			genrap.odl.intf.types.erschema.ReturnType returnType;
			bool result;
			if (elem.isEntity())
			{
				result = elem.asEntity().getIsValid();
			}
			else if (elem.isAttr())
			{
				result = elem.asAttr().getIsValid();
			}
			else if (elem.isLink() || elem.isUserLink() || elem.isUserDefRel())
			{
				result = true;
			}
			else if (elem.isUfExpr())
			{
				result = elem.asUfExpr().getAttrRef().getIsValid();
			}
			else if (elem.isFun())
			{
				fun = elem.asFun();
				returnType = fun.getFunction().getReturnType();
				// A function whose return type is unknown is invalid, and any return type other
				// than unknown, simple or table is an error.
				if (returnType.isUnknown())
				{
					result = false;
				}
				else if (returnType.isSimple() || returnType.isTable())
				{
					result = true;
				}
				else
				{
					throw ocean.common.Err.errM(returnType);
				}
			}
			else if (elem.isFunPack() || elem.isFunField() || elem.isValueParam() || elem.isStackValue() || elem.isOther() || elem.isFolder())
			{
				result = true;
			}
			else
			{
				throw ocean.common.Err.errM(elem);
			}
			
			return result;
		}

		public static genrap.ufscomp.types.UFTEntityNd tryGetEntityNd(genrap.odl.intf.types.erschema.EntitiesIndex oddlIndex, genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFNames ufn, string key, genrap.odl.intf.types.erschema.PrivilegeGroup privilegeGroupOrNull, bool cropToUFN, genrap.melvoro.intf.MelvoRoIntfFunc melvoRoIntf)
		{
			return genrap.ufscomp.impl.UFSFullViewBuilderFunc.tryGetEntityNd(oddlIndex, er, ufn, key, privilegeGroupOrNull, cropToUFN, melvoRoIntf);
		}

		/// <summary>
		/// Returns false only when every segment of the pointer has an entry in the nested map. It
		/// checks that the entries exist, not their containsThis flag, so a collapsed node that was
		/// once expanded is not lazy. An empty pointer is lazy. For example, ["a","b"] against a{b}
		/// gives false, and against a{} gives true.
		/// </summary>
		public static bool isLazy(genrap.ufscomp.types.ExpandedNodes nodes, genrap.ufscomp.types.TreeNodePtr ptr)
		{
			genrap.ufscomp.types.ExpandedNodesElem elem;
			bool result = true;
			if (ptr.size() > 0)
			{
				elem = nodes.tryGet(ptr.@get(0));
				if (elem != null)
				{
					if (ptr.size() == 1)
					{
						result = false;
					}
					else
					{
						result = isLazy(elem.getVal(), ptr.@remove(0));
					}
				}
				
			}
			
			return result;
		}

		/// <summary>
		/// Touches only top-level entries marked containsThis. One with no children is removed, and
		/// one with children is unmarked but kept, so its expanded descendants survive. Nested
		/// entries are left as they are.
		/// </summary>
		public static genrap.ufscomp.types.ExpandedNodes collapseOLevelNodes(genrap.ufscomp.types.ExpandedNodes expNds)
		{
			genrap.ufscomp.types.ExpandedNodes result;
			
			// getAll is evaluated once on the map passed in, so reassigning expNds inside the loop
			// does not change what is iterated.
			foreach (genrap.ufscomp.types.ExpandedNodesElem elem in expNds.getAll())
			{
				if (elem != null && elem.getContainsThis())
				{
					if (elem.getVal().size() == 0)
					{
						expNds = expNds.@remove(elem.getKey());
					}
					else
					{
						expNds = expNds.put(elem.setContainsThis(false));
					}
					
				}
				
			}
			
			result = expNds;
			return result;
		}

		public UFSTreeFunc()
		{
		}
	}
}
