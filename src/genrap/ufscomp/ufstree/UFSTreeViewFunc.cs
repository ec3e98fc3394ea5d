/*
 * Builds the flat list of top-level TreeViewNodes, each carrying its own subtree, that a tree
 * control shows for a UFSFullView. The public static entry turns the config into a MelvoRoIntfFunc
 * of display options. It optionally strips UFN-only entities and fields, then creates an instance
 * holding the filtered and full entity sets, the function map and tree, and the UFSDict captions;
 * every private method reads these and none changes them. Top-level sections are appended in a
 * fixed order: stack context, context parameters, parameters folder, UFS folder, entities folder,
 * functions folder, user-defined relations, a retrieving marker and an empty-view notice. A node's
 * children are built only when its pointer appears in the ExpandedNodes tree, and otherwise are
 * marked lazy. Each group of siblings is collected in its own TreeViewNodesBuilder, sorted, then
 * concatenated into the parent, so sorting never mixes groups.
 */
using java.lang;

namespace genrap.ufscomp.ufstree
{
	using LinkPath = genrap.odl.intf.types.expr.LinkPath;

	using EntityRef = genrap.odl.intf.types.expr.EntityRef;

	using FunctionRef = genrap.odl.intf.types.expr.FunctionRef;

	using RelLink = genrap.odl.intf.types.expr.RelLink;

	using RelRef = genrap.odl.intf.types.expr.RelRef;

	using Relationship = genrap.odl.intf.types.expr.Relationship;

	using AttrRef = genrap.odl.intf.types.expr.AttrRef;

	using MelvoRoIntfFunc = genrap.melvoro.intf.MelvoRoIntfFunc;

	using MelvoRoFactoryFunc = genrap.melvoro.factory.MelvoRoFactoryFunc;

	using UFSCompConfig = genrap.melvoro.types.UFSCompConfig;

	using UFSFunctionsTreeBuilderFunc = genrap.ufscomp.impl.UFSFunctionsTreeBuilderFunc;

	using TreeViewNodesBuilder = genrap.ufscomp.impl.TreeViewNodesBuilder;

	using FunctionParam = genrap.odl.intf.types.erschema.FunctionParam;

	using FunctionParams = genrap.odl.intf.types.erschema.FunctionParams;

	using ReturnType = genrap.odl.intf.types.erschema.ReturnType;

	using UFFolder = genrap.ufn.intf.types.UFFolder;

	using ExpandedNodes = genrap.ufscomp.types.ExpandedNodes;

	using ExpandedNodesElem = genrap.ufscomp.types.ExpandedNodesElem;

	using ExtEntityAttrRef = genrap.ufscomp.types.ExtEntityAttrRef;

	using FuncMap = genrap.ufscomp.types.FuncMap;

	using FuncMapElem = genrap.ufscomp.types.FuncMapElem;

	using GroupInfo = genrap.ufscomp.types.GroupInfo;

	using DetailsInfo = genrap.ufscomp.types.DetailsInfo;

	using SelEntity = genrap.ufscomp.types.SelEntity;

	using SelEntityKind = genrap.ufscomp.types.SelEntityKind;

	using SelEntityStackKind = genrap.ufscomp.types.SelEntityStackKind;

	using SelFunPack = genrap.ufscomp.types.SelFunPack;

	using TreeViewNode = genrap.ufscomp.types.TreeViewNode;

	using TreeViewNodes = genrap.ufscomp.types.TreeViewNodes;

	using UFExprNds = genrap.ufscomp.types.UFExprNds;

	using UFExprNd = genrap.ufscomp.types.UFExprNd;

	using UFLinkData = genrap.ufscomp.types.UFLinkData;

	using UFSDict = genrap.ufscomp.types.UFSDict;

	using UFSFullView = genrap.ufscomp.types.UFSFullView;

	using MelvoRoEmptyInfo = genrap.ufscomp.types.MelvoRoEmptyInfo;

	using UFTCtx = genrap.ufscomp.types.UFTCtx;

	using UFTCtxElem = genrap.ufscomp.types.UFTCtxElem;

	using UFTCtxElemArray = genrap.ufscomp.types.UFTCtxElemArray;

	using UFTCtxElemKind = genrap.ufscomp.types.UFTCtxElemKind;

	using UFTCtxElems = genrap.ufscomp.types.UFTCtxElems;

	using UFTEntities = genrap.ufscomp.types.UFTEntities;

	using UFTEntityNd = genrap.ufscomp.types.UFTEntityNd;

	using UFTEntityNds = genrap.ufscomp.types.UFTEntityNds;

	using UFTEntityNdsElem = genrap.ufscomp.types.UFTEntityNdsElem;

	using UFTFieldNd = genrap.ufscomp.types.UFTFieldNd;

	using UFTFieldNds = genrap.ufscomp.types.UFTFieldNds;

	using UFTFolderNds = genrap.ufscomp.types.UFTFolderNds;

	using UFTFunNd = genrap.ufscomp.types.UFTFunNd;

	using UFTFunNdLeaf = genrap.ufscomp.types.UFTFunNdLeaf;

	using UFTFunNds = genrap.ufscomp.types.UFTFunNds;

	using UFTFunNdsElem = genrap.ufscomp.types.UFTFunNdsElem;

	using UFTFuncNodeType = genrap.ufscomp.types.UFTFuncNodeType;

	using UFTLinkNd = genrap.ufscomp.types.UFTLinkNd;

	using UFTLinkNds = genrap.ufscomp.types.UFTLinkNds;

	using UFTParamNd = genrap.ufscomp.types.UFTParamNd;

	using UFTParamNds = genrap.ufscomp.types.UFTParamNds;

	using UFTParams = genrap.ufscomp.types.UFTParams;

	using UFTUserDefRel = genrap.ufscomp.types.UFTUserDefRel;

	using UFTUserDefRelArray = genrap.ufscomp.types.UFTUserDefRelArray;

	using UFTUserLinkNd = genrap.ufscomp.types.UFTUserLinkNd;

	using UFTUserLinkNds = genrap.ufscomp.types.UFTUserLinkNds;

	using UFTValueNd = genrap.ufscomp.types.UFTValueNd;

	using UFTValueParamNd = genrap.ufscomp.types.UFTValueParamNd;

	using UFTValueParamNds = genrap.ufscomp.types.UFTValueParamNds;

	using UFTreeData = genrap.ufscomp.types.UFTreeData;

	using genrap.ufscomp.types;
	using ocean.common;

	/// <summary>
	/// converts all the UFSFullView object to the TreeViewNodes. 
	/// </summary>
	public class UFSTreeViewFunc
	{
		/// <summary>
		/// Display options built from the config; every show/hide and layout decision in this class
		/// is read from it.
		/// </summary>
		private readonly MelvoRoIntfFunc melvoRoIntf;
		/// <summary>
		/// Entities of the filtered view, after getValidOnly when that applies; stack context,
		/// parameters and leaf data resolve entity names here.
		/// </summary>
		private readonly UFTEntityNds entities;
		/// <summary>
		/// Entities of the unfiltered view; link targets are looked up here, so a link still shows
		/// when its target entity is filtered out of the filtered set.
		/// </summary>
		private readonly UFTEntityNds allEntities;
		/// <summary>
		/// Procedure entities of the filtered view, keyed by name; function table return types and
		/// the flag in createLeafData(EntityRef…) are resolved against this set.
		/// </summary>
		private readonly UFTEntityNds procEntities;
		/// <summary>
		/// Preparer over the filtered entities that splits them into UFS and non-UFS sets for the
		/// UFS and entities folders and for isViewEmpty.
		/// </summary>
		private readonly UFTPreparerFunc entPr;
		private readonly UFSDict dict;
		/// <summary>
		/// Function leaf map of the filtered view; stack-context function pointers are resolved
		/// through it in doAddFunContext.
		/// </summary>
		private readonly FuncMap funcMap;
		/// <summary>
		/// Function tree built from the same leaf map by UFSFunctionsTreeBuilderFunc; its top level
		/// becomes the children of the functions folder.
		/// </summary>
		private readonly UFTFunNds funcs;

		/// <summary>
		/// Shared leaf data wrapping UFTreeData.createOther(), attached to folders, parameter
		/// placeholders and the retrieving node.
		/// </summary>
		private static readonly UFSTreeNode OTHER_TREE_DATA = UFSTreeNode.createSelElem(UFTreeData.createOther());

		/// <summary>
		/// Empty link path used for every entity reached directly rather than through a link; link
		/// nodes extend it with extendPath.
		/// </summary>
		private static readonly LinkPath ROOT_PATH = LinkPath.EMPTY;

		/// <summary>
		/// Private so that instances come only from the static getTreeViewNodes, which supplies
		/// consistent filtered and full data.
		/// </summary>
		private UFSTreeViewFunc(MelvoRoIntfFunc melvoRoIntf, UFTEntityNds entities, UFTEntityNds allEntities, UFTEntityNds procEntities, UFSDict dict, FuncMap funcMap, UFTFunNds nds)
		{
			this.dict = dict;
			this.melvoRoIntf = melvoRoIntf;
			this.entities = entities;
			this.procEntities = procEntities;
			// The preparer wraps the filtered set, not allEntities, so the UFS and entities
			// folders never list an entity removed by getValidOnly.
			this.entPr = new UFTPreparerFunc(entities);
			this.funcMap = funcMap;
			this.funcs = nds;
			this.allEntities = allEntities;
		}


		/// <summary>
		/// converts all the UFSFullView object to the TreeViewNodes. </summary>
		public static TreeViewNodes getTreeViewNodes(UFSFullView filteredView, UFSFullView fullView, UFSCompConfig config, ExpandedNodes expandedNodes, UFSDict dict)
		{
			// Only the entity set is taken from the full view; everything else shown comes from
			// the filtered view.
			var filteredEnts = filteredView.getEnts();
			var allEnts = fullView.getEnts();

			// Every later display decision, including the showValidOnly check just below, goes
			// through this options object.
			var viewIntf = MelvoRoFactoryFunc.createMelvoRoIntfWithoutPropertiesCheck(config);

			// With valid-only display, UFN-only entities are dropped and remaining entities lose
			// their UFN-only fields. setEnts' result is assigned back so the view passed on
			// carries the pruned set.
			if (viewIntf.showValidOnly())
			{
				filteredEnts = getValidOnly(filteredEnts);
				filteredView = filteredView.setEnts(filteredEnts);
			}

			// The function tree and funcMap are both derived from the filtered view's leaf map, so
			// the functions folder and stack functions agree.
			var viewFunc = new UFSTreeViewFunc(viewIntf, filteredEnts, allEnts, filteredView.getProcEnts(), dict, filteredView.getFuncLeafMap(), UFSFunctionsTreeBuilderFunc.getFuncNodes(filteredView.getFuncLeafMap()));

			return viewFunc.getTreeViewNodes(filteredView, expandedNodes);
		}

		/// <summary>
		/// Builds a new collection starting from EMPTY: each entity flagged UFN-only is skipped
		/// whole, and each kept entity is stored under its own key with its field list pruned by
		/// the field overload.
		/// </summary>
		private static UFTEntityNds getValidOnly(UFTEntityNds ents)
		{
			var result = UFTEntityNds.EMPTY;
			foreach (var nd in ents.getAll())
			{
				Err.errN(nd);
				// A skipped entity's fields do not matter, so they are not examined.
				if (nd.getVal().getIsUFNOnly())
				{
					continue;
				}
				// Only the fields are replaced; links, expressions and folders of the entity stay
				// as they were.
				result = result.put(UFTEntityNdsElem.create(nd.getKey(), nd.getVal().setFields(getValidOnly(nd.getVal().getFields()))));
			}
			return result;
		}

		/// <summary>
		/// Keeps the fields that are not UFN-only, in their original order, in a new list built
		/// from EMPTY.
		/// </summary>
		private static UFTFieldNds getValidOnly(UFTFieldNds fields)
		{

			var result = UFTFieldNds.EMPTY;
			for (int ix = 0, size = fields.size(); ix < size; ix++)
			{
				var nd = fields.get(ix);
				if (nd.getIsUFNOnly())
				{
					continue;
				}
				result = result.add(nd);
			}
			return result;
		}


		/// <summary>
		/// Top-level order follows the call order below, since each add appends to the same
		/// builder; sections whose options are off or whose content is empty add nothing.
		/// </summary>
		private TreeViewNodes getTreeViewNodes(UFSFullView view, ExpandedNodes expandedNodes)
		{
			var _this = this;
			var builder = new TreeViewNodesBuilder();

			if (melvoRoIntf.showStack())
			{
				_this.addContentContext(builder, view.getContentContext(), expandedNodes);
			}

			if (melvoRoIntf.showParams())
			{
				// Object parameters are placed straight at top level here; addParams lists them
				// again inside the parameters folder, with other pointers and contextParam false.
				_this.addContextParamEntities(builder, view.getParams().getObjectParam(), expandedNodes);
			}

			_this.addParams(builder, view.getParams(), expandedNodes);

			_this.addUFS(builder, expandedNodes);

			_this.addEntities(builder, expandedNodes);

			_this.addFunctions(builder, view.getFuncLeafMap(), expandedNodes);

			_this.addUserDefRels(builder, view.getUserDefsRel());

			// While data is still being retrieved a retrieving node is appended and the empty-view
			// notice is suppressed, so both never appear together.
			if (view.getRetrieving())
			{
				_this.addRetriving(builder);
			}

			if (isViewEmpty(view) && !view.getRetrieving())
			{
				handleEmptyView(view, builder);
			}

			return builder.dispose();
		}

		/// <summary>
		/// Picks the notice for an empty view: isOnlyUFN gives the no-UF-named-elements caption,
		/// isUfnAndEmptySchema gives the empty-schema caption, isNone adds nothing, and any other
		/// state throws the exception built by Err.errM.
		/// </summary>
		private void handleEmptyView(UFSFullView view, TreeViewNodesBuilder builder)
		{
			var _this = this;
			var emptyViewInfo = view.getEmptyViewInfo();
			if (emptyViewInfo.isOnlyUFN())
			{
				_this.addNoUFNamedElemensNode(builder);
			}
			else if (emptyViewInfo.isUfnAndEmptySchema())
			{
				_this.addUFNAndEmptySchemaNode(builder);
			}
			else if (!emptyViewInfo.isNone())
			{
				throw Err.errM(emptyViewInfo);
			}
		}

		private void addUFNAndEmptySchemaNode(TreeViewNodesBuilder builder)
		{
			var _this = this;

			_this.addEmptyViewNode(builder, dict.getEmptySchema());
		}

		private void addNoUFNamedElemensNode(TreeViewNodesBuilder builder)
		{
			var _this = this;
			_this.addEmptyViewNode(builder, dict.getNoUFNamedElements());
		}

		/// <summary>
		/// The view counts as empty only when all six counts are zero: stack context, object
		/// parameters, value parameters, UFS and non-UFS entities of the filtered set, and function
		/// leaves.
		/// </summary>
		private bool isViewEmpty(UFSFullView view)
		{
			return view.getContentContext().size() == 0 && view.getParams().getObjectParam().size() == 0 && view.getParams().getValueParams().size() == 0 && entPr.getUFSEntities().size() == 0 && entPr.getNotUFSEntities().size() == 0 && view.getFuncLeafMap().size() == 0;
		}

		private void addEmptyViewNode(TreeViewNodesBuilder builder, string msg)
		{
			// Informational leaf with the fixed pointer "empty", a bullet icon, no leaf data and
			// no children; handleEmptyView adds at most one.
			builder.add(TreeViewNode.create("empty", msg, EditableOption.createNo(), Icon.createBullet(), null, null, TreeChildren.createNone()));
		}

		/// <summary>
		/// Each object parameter becomes one top-level node. Pointers count down from the end: with
		/// three parameters, ix 0, 1, 2 get positions 3, 2, 1. Each node gets children only when
		/// its own pointer is expanded; the group is sorted before joining the top level.
		/// </summary>
		private void addContextParamEntities(TreeViewNodesBuilder builder, UFTParamNds @params, ExpandedNodes expParams)
		{
			var _this = this;
			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = @params.size(); ix < size; ix++)
			{
				var nd = @params.get(ix);

				var treePtr = UFSPtrFunc.getContextParamPtr(size - ix, nd.getId());
				var nodes = _this.tryGetNodes(expParams, treePtr);

				var subNode = _this.createContextParamNd(nd, treePtr, nodes, true);

				childBuilder.add(subNode);

			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// Returns the expanded subtree stored under treePtr, or null when that node is not
		/// expanded; null later turns into lazy children. expParams itself is dereferenced, so
		/// callers that may hold null go through tryGetSubnode.
		/// </summary>
		private ExpandedNodes tryGetNodes(ExpandedNodes expParams, string treePtr)
		{
			var elem = expParams.tryGet(treePtr);
			return elem == null ? null : elem.getVal();
		}

		/// <summary>
		/// Adds a folder of user-defined relations only when the option is on and at least one
		/// exists; its leaves are built eagerly, with no expansion check.
		/// </summary>
		private void addUserDefRels(TreeViewNodesBuilder builder, UFTUserDefRelArray userRels)
		{
			var _this = this;

			// The relation folder is skipped rather than shown empty.
			if (!melvoRoIntf.showUserDefRelsInFolder() || userRels.size() == 0)
			{
				return;
			}
			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = userRels.size(); ix < size; ix++)
			{
				var userRelNd = userRels.get(ix);

				var subNode = _this.createUserDefRelNd(userRelNd);

				childBuilder.add(subNode);
			}

			childBuilder.sort();

			builder.add(_this.createOtherNd(UFSPtrFunc.getUserDefRelsRootPtr(), dict.getUserdefRels(), asTreeChildren(childBuilder.dispose())));
		}

		/// <summary>
		/// With showSeparateUFS, the UFS folder is always added, even with no UFS entities, in
		/// which case it gets no children. Otherwise its children are lazy until the folder's
		/// pointer is expanded.
		/// </summary>
		private void addUFS(TreeViewNodesBuilder builder, ExpandedNodes expandedNodes)
		{
			var _this = this;

			if (!melvoRoIntf.showSeparateUFS())
			{
				return;
			}
			var treePtr = UFSPtrFunc.getUFSRootPtr();

			var nds = _this.tryGetNodes(expandedNodes, treePtr);

			var ents = entPr.getUFSEntities();

			var childNds = ents.size() == 0 ? TreeChildren.createNone() : _this.createEntitiesNds(ents, nds, SelEntityKind.createOther());

			builder.add(_this.createUFSNd(treePtr, childNds));
		}

		private void addRetriving(TreeViewNodesBuilder builder)
		{
			var _this = this;
			builder.add(_this.createRetriving());
		}

		/// <summary>
		/// The parameters folder appears only when there is at least one object or value parameter
		/// and showParams is on.
		/// </summary>
		private void addParams(TreeViewNodesBuilder builder, UFTParams @params, ExpandedNodes expNds)
		{
			var _this = this;
			if (_this.countParams(@params) == 0 || !melvoRoIntf.showParams())
			{
				return;
			}

			var treePtr = UFSPtrFunc.getParamRootPtr();

			var nds = _this.tryGetNodes(expNds, treePtr);

			var childNds = _this.createParamsNds(@params, nds);



			builder.add(_this.createParamsNd(treePtr, childNds));
		}

		private int countParams(UFTParams @params)
		{
			int result = @params.getObjectParam().size() + @params.getValueParams().size();
			return result;
		}

		/// <summary>
		/// The functions folder is omitted when the option is off, the tree is empty, or an
		/// expanded folder ends up with no visible children. For example, with showOther false and
		/// no function having a UFN name, addFun adds nothing and createFunctionNds returns none.
		/// </summary>
		private void addFunctions(TreeViewNodesBuilder builder, FuncMap funcMap, ExpandedNodes expandedNodes)
		{
			var _this = this;

			if (!melvoRoIntf.showFunctions())
			{
				return;
			}

			var funs = _this.funcs;

			if (funs.size() == 0)
			{
				return;
			}

			var treePtr = UFSPtrFunc.getFunctionRootPtr();

			var nds = _this.tryGetNodes(expandedNodes, treePtr);

			var childNds = _this.createFunctionNds(funs, nds);

			if (childNds.isNone())
			{
				return;
			}
			// Only lazy or real children are expected at this point; any other value throws the
			// exception built by Err.errM.
			if (!childNds.isLazy() && !childNds.isChildren())
			{
				throw Err.errM(childNds);
			}

			builder.add(_this.createFunctionNd(treePtr, childNds));
		}

		/// <summary>
		/// The entities folder lists whatever OtherEntities selects and is left out when that set
		/// is empty. Its caption reads all entities when UF entities are mixed in, other entities
		/// otherwise.
		/// </summary>
		private void addEntities(TreeViewNodesBuilder builder, ExpandedNodes expandedNodes)
		{
			var _this = this;

			var otherTreePtr = UFSPtrFunc.getEntitiesRootPtr();

			var nds = _this.tryGetNodes(expandedNodes, otherTreePtr);

			var kind = SelEntityKind.createOther();

			var entities = _this.OtherEntities;

			if (entities.size() == 0)
			{
				return;
			}

			var childNds = _this.createEntitiesNds(entities, nds, kind);

			var withUf = melvoRoIntf.showUFEntInRest();

			builder.add(_this.createOtherNd(otherTreePtr, !withUf ? _this.dict.getOtherEntities() : _this.dict.getAllEntities(), childNds));
		}

		/// <summary>
		/// Chooses the entities folder content from two options. showOther with showUFEntInRest
		/// gives getAllEntities with the ufnFirst flag. showOther alone gives non-UFS entities.
		/// showUFEntInRest alone gives UFS entities. Neither gives EMPTY, which makes addEntities
		/// skip the folder.
		/// </summary>
		private UFTEntities OtherEntities
		{
			get
			{
				var _this = this;
				var withUfeInRest = _this.melvoRoIntf.showUFEntInRest();
				var withOther = _this.melvoRoIntf.showOther();

				var result = withOther ? (withUfeInRest ? _this.entPr.getAllEntities(melvoRoIntf.ufnFirst()) : _this.entPr.getNotUFSEntities()) : (withUfeInRest ? _this.entPr.getUFSEntities() : UFTEntities.EMPTY);

				return result;
			}
		}

		/// <summary>
		/// Lazy when the parameters folder is not expanded. Otherwise object parameters come first
		/// and value parameters second, each group sorted on its own.
		/// </summary>
		private TreeChildren createParamsNds(UFTParams @params, ExpandedNodes expParamsOrNull)
		{
			var _this = this;
			if (expParamsOrNull == null)
			{
				return TreeChildren.createLazy();
			}

			var childBuilder = new TreeViewNodesBuilder();

			_this.addParamEntities(childBuilder, @params.getObjectParam(), expParamsOrNull);

			_this.addValueParams(childBuilder, @params.getValueParams());

			return asTreeChildren(childBuilder.dispose());
		}

		/// <summary>
		/// Lazy when the functions folder is not expanded, none when every function is filtered
		/// out, otherwise the built children.
		/// </summary>
		private TreeChildren createFunctionNds(UFTFunNds funcs, ExpandedNodes expFunOrNull)
		{
			var _this = this;
			if (expFunOrNull == null)
			{
				return TreeChildren.createLazy();
			}

			var childBuilder = new TreeViewNodesBuilder();
			_this.addFunctionNds(childBuilder, funcs.getAll(), expFunOrNull);
			var childNodes = childBuilder.dispose();

			return childNodes.size() == 0 ? TreeChildren.createNone() : asTreeChildren(childNodes);
		}

		/// <summary>
		/// Lazy when the folder holding these entities is not expanded; otherwise one node per
		/// entity, each expanded or lazy by its own pointer.
		/// </summary>
		private TreeChildren createEntitiesNds(UFTEntities ents, ExpandedNodes expEntsOrNull, SelEntityKind kind)
		{
			var _this = this;
			if (expEntsOrNull == null)
			{
				return TreeChildren.createLazy();
			}

			var childBuilder = new TreeViewNodesBuilder();

			_this.addEntitiesNds(childBuilder, ents, expEntsOrNull, kind);

			return asTreeChildren(childBuilder.dispose());
		}


		/// <summary>
		/// Value parameters are plain leaves; they are sorted among themselves and then appended
		/// after whatever the builder already holds.
		/// </summary>
		private void addValueParams(TreeViewNodesBuilder builder, UFTValueParamNds valueParams)
		{
			var _this = this;

			var childBuilder = new TreeViewNodesBuilder();

			for (int pVIx = 0, size = valueParams.size(); pVIx < size; pVIx++)
			{
				var nd = valueParams.get(pVIx);

				childBuilder.add(_this.createValueParamNd(nd));
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// Same shape as addContextParamEntities, but pointers come from getParamEtnityPtr with no
		/// position index, and nodes are built with contextParam false.
		/// </summary>
		private void addParamEntities(TreeViewNodesBuilder builder, UFTParamNds @params, ExpandedNodes expParams)
		{
			var _this = this;
			var childBuilder = new TreeViewNodesBuilder();
			for (int ix = 0, size = @params.size(); ix < size; ix++)
			{
				var param = @params.get(ix);

				var treePtr = UFSPtrFunc.getParamEtnityPtr(param);

				var elem = expParams.tryGet(treePtr);

				var nodes = elem == null ? null : elem.getVal();

				var subNode = _this.createParamNd(param, treePtr, nodes, false);

				childBuilder.add(subNode);
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());

		}

		/// <summary>
		/// Each top-level function tree element is dispatched through addFun. A null element throws
		/// here, while getChildrenOfFunPack and the package branch of addFun skip nulls.
		/// </summary>
		private void addFunctionNds(TreeViewNodesBuilder builder, UFTFunNdsElem[] functions, ExpandedNodes expFun)
		{
			var _this = this;

			var kind = SelEntityKind.createOther();

			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = functions.Length; ix < size; ix++)
			{
				var nd = functions[ix];
				if (nd == null)
				{
					throw Err.err();
				}

				var fun = nd.getVal();

				var treePtr = UFSPtrFunc.getFunPtr(fun);

				_this.addFun(childBuilder, fun, treePtr, expFun, kind);

			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// Each entity is placed at ROOT_PATH under its own pointer. User-defined, filter and union
		/// tables get the user-query icon. Other entities get the grid-with-UF-name icon only when
		/// they have a UFN name and showUFNames is on, and the plain entity icon otherwise.
		/// </summary>
		private void addEntitiesNds(TreeViewNodesBuilder builder, UFTEntities ents, ExpandedNodes expEnts, SelEntityKind kind)
		{
			var _this = this;

			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = ents.size(); ix < size; ix++)
			{
				var nd = ents.get(ix);

				var treePtr = UFSPtrFunc.getEntityPtr(nd);

				if (nd.getIsUserDefTable() || nd.getIsFilterEntTable() || nd.getIsUnionEntTable())
				{

					var icon = _this.getIconForUserQuery(nd);
					_this.addEntity(childBuilder, nd, ROOT_PATH, icon, treePtr, _this.tryGetNodes(expEnts, treePtr), kind);

					continue;
				}

				var icon2 = nd.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? Icon.createEntity() : Icon.createGridWithUfName();
				_this.addEntity(childBuilder, nd, ROOT_PATH, icon2, treePtr, _this.tryGetNodes(expEnts, treePtr), kind);
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}


		/// <summary>
		/// Function leaf node: the label is computed twice, once for display (false) and once as
		/// the edit value (true). Its children, parameters then return-type columns and links, are
		/// built only when expNdsOrNull is non-null.
		/// </summary>
		private void addFunction(TreeViewNodesBuilder builder, UFTFunNdLeaf fun, string treePtr, ExpandedNodes expNdsOrNull, SelEntityKind kind)
		{
			var _this = this;

			if (!melvoRoIntf.showFunctions())
			{
				return;
			}

			var icon = fun.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? Icon.createFunc() : Icon.createFuncWithUfName();

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(fun, melvoRoIntf, dict, false), EditableOption.createYes(UFSTreeLabelFunc.getLabel(fun, melvoRoIntf, dict, true)), icon, null, _this.createLeafData(fun), _this.getChildrenOfFunLeaf(fun, expNdsOrNull, kind));

			builder.add(result);
		}

		/// <summary>
		/// Package folder: not editable, and its leaf data carries a SelFunPack made from the label
		/// text, so the package is identified by its displayed label.
		/// </summary>
		private void addFunPack(TreeViewNodesBuilder builder, UFTFunNds fun, string treePtr, ExpandedNodes expNdsOrNull, SelEntityKind kind, string label)
		{
			var _this = this;
			var result = TreeViewNode.create(treePtr, label, EditableOption.createNo(), Icon.createFolder(), null, UFSTreeNode.createSelElem(UFTreeData.createFunPack(SelFunPack.create(label))), _this.getChildrenOfFunPack(fun, expNdsOrNull, kind));

			builder.add(result);
		}

		/// <summary>
		/// Dispatches a function tree element. A function is shown when showOther is on or it has a
		/// UFN name. A package is shown as its own folder only with showFuncHierarchy and showOther
		/// both on. Otherwise its members are added flat into the same builder. For example, a
		/// package P holding f1 and f2 with hierarchy off yields f1 and f2 as siblings of P's
		/// siblings.
		/// </summary>
		private void addFun(TreeViewNodesBuilder builder, UFTFunNd fun, string treePtr, ExpandedNodes expNdsOrNull, SelEntityKind kind)
		{
			var _this = this;

			if (!melvoRoIntf.showFunctions())
			{
				return;
			}

			var funcNodeType = fun.getType();
			if (funcNodeType.isFunc())
			{
				// Narrows the expanded tree to this function's pointer; null means the function is
				// collapsed, so its children become lazy.
				expNdsOrNull = _this.tryGetSubnode(expNdsOrNull, treePtr);

				if (melvoRoIntf.showOther())
				{
					_this.addFunction(builder, funcNodeType.asFunc(), treePtr, expNdsOrNull, kind);
				}
				else if (funcNodeType.asFunc().tryGetUfnName() != null)
				{
					_this.addFunction(builder, funcNodeType.asFunc(), treePtr, expNdsOrNull, kind);
				}

			}
			else if (funcNodeType.isFuncPackage())
			{
				if (melvoRoIntf.showFuncHierarchy() && melvoRoIntf.showOther())
				{
					expNdsOrNull = _this.tryGetSubnode(expNdsOrNull, treePtr);

					_this.addFunPack(builder, funcNodeType.asFuncPackage(), treePtr, expNdsOrNull, kind, UFSTreeLabelFunc.getLabel(fun, melvoRoIntf, dict, true));
				}
				else
				{
					// When flattening, expNdsOrNull is not narrowed, so members are looked up in
					// the parent's expanded tree, matching where they now appear.
					foreach (var funInfo in funcNodeType.asFuncPackage().getAll())
					{
						if (funInfo == null)
						{
							continue;
						}
						var val = funInfo.getVal();

						var treePtrFun = UFSPtrFunc.getFunPtr(val);

						_this.addFun(builder, val, treePtrFun, expNdsOrNull, kind);
					}
				}

			}
			else
			{
				throw Err.errM(funcNodeType);
			}
		}


		/// <summary>
		/// Null-tolerant form of tryGetNodes: a collapsed parent yields a collapsed child.
		/// </summary>
		private ExpandedNodes tryGetSubnode(ExpandedNodes expNdsOrNull, string treePtr)
		{
			var _this = this;
			return expNdsOrNull == null ? null : _this.tryGetNodes(expNdsOrNull, treePtr);
		}

		/// <summary>
		/// Function entry in the stack context: label prefixed with the context ident, not
		/// editable, and always the plain function icon whatever its UFN name.
		/// </summary>
		private void addContextFun(TreeViewNodesBuilder builder, UFTFunNdLeaf fun, string ident, string treePtr, ExpandedNodes expNdsOrNull, SelEntityKind kind)
		{
			var _this = this;

			if (!melvoRoIntf.showFunctions())
			{
				return;
			}

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(ident, fun, melvoRoIntf, dict, false), EditableOption.createNo(), Icon.createFunc(), null, _this.createLeafData(fun), _this.getChildrenOfFunLeaf(fun, expNdsOrNull, kind));

			builder.add(result);
		}

		/// <summary>
		/// Links whose target entity is absent from allEntities get null from tryCreateLinkNd and
		/// are left out. The rest are sorted as one group.
		/// </summary>
		private void addLinks(TreeViewNodesBuilder builder, UFTLinkNds links, UFTEntityNd fromEnt, LinkPath path, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;
			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = links.size(); ix < size; ix++)
			{
				var nd = links.get(ix);

				var subNode = _this.tryCreateLinkNd(nd, path, fromEnt, expNds, kind);
				if (subNode == null)
				{
					continue;
				}

				childBuilder.add(subNode);
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// User-defined links are added only when showUserDefLinksInEnt is on and a list is given;
		/// doAddReturnTypeNds passes null for its non-UF part.
		/// </summary>
		private void addLinks(TreeViewNodesBuilder builder, UFTUserLinkNds userDefLinksOrNull, UFTEntityNd fromEnt, LinkPath path, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;

			if (!melvoRoIntf.showUserDefLinksInEnt() || userDefLinksOrNull == null)
			{
				return;
			}
			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = userDefLinksOrNull.size(); ix < size; ix++)
			{
				var nd = userDefLinksOrNull.get(ix);

				var subNode = _this.tryCreateLinkNd(nd, path, fromEnt, expNds, kind);
				if (subNode == null)
				{
					continue;
				}

				childBuilder.add(subNode);
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// UF expressions appear only with showUFExpr, and only those whose folder matches
		/// parentOrNull according to doAddField.
		/// </summary>
		private void addUFExprs(TreeViewNodesBuilder builder, UFExprNds userDefExprs, SelEntity selEnt, UFFolder parentOrNull)
		{
			var _this = this;
			if (!melvoRoIntf.showUFExpr())
			{
				return;
			}

			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = userDefExprs.size(); ix < size; ix++)
			{
				var nd = userDefExprs.get(ix);

				if (_this.doAddField(parentOrNull, nd.tryGetFolder()))
				{
					childBuilder.add(_this.createUFExprNd(nd, selEnt));
				}
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// Entity fields filtered by folder the same way as expressions, with leaf data tied to the
		/// selected entity.
		/// </summary>
		private void addFields(TreeViewNodesBuilder builder, UFTFieldNds fields, SelEntity entitySel, UFFolder parentOrNull)
		{
			var _this = this;
			var childBuilder = new TreeViewNodesBuilder();
			for (int ix = 0, size = fields.size(); ix < size; ix++)
			{
				var nd = fields.get(ix);

				if (_this.doAddField(parentOrNull, nd.tryGetFolder()))
				{
					var subNode = _this.createFieldNd(nd, entitySel);
					childBuilder.add(subNode);
				}

			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		/// <summary>
		/// Decides folder membership. With no wished folder, only items without a folder pass. With
		/// a folder F, only items whose folder is equal to F pass. An item without a folder never
		/// passes when a folder is wished, so each item is listed either at entity level or inside
		/// exactly one folder.
		/// </summary>
		private bool doAddField(UFFolder wishedParentOrNull, UFFolder actualParentOrNull)
		{
			return wishedParentOrNull == null ? actualParentOrNull == null : (actualParentOrNull != null ? wishedParentOrNull.eq(actualParentOrNull) : false);
		}

		/// <summary>
		/// Return-type columns of a function: no folder filter, and leaf data refers to the
		/// function name plus the attribute instead of an entity.
		/// </summary>
		private void addFields(TreeViewNodesBuilder builder, UFTFieldNds fields, FunctionRef name)
		{
			var _this = this;
			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = fields.size(); ix < size; ix++)
			{
				childBuilder.add(_this.createFieldNd(fields.get(ix), name));
			}
			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}


		/// <summary>
		/// Function parameters are added in declaration order, unsorted. With none, a single
		/// placeholder node labeled by dict.getNoParams stands in and is editable with that same
		/// text.
		/// </summary>
		private void addFunParams(TreeViewNodesBuilder builder, FunctionParams @params)
		{
			var _this = this;

			var noParamsLabel = dict.getNoParams();

			if (@params.size() == 0)
			{
				builder.add(TreeViewNode.create(UFSPtrFunc.getParamRootPtr(), noParamsLabel, EditableOption.createYes(noParamsLabel), Icon.createFunParam(), null, OTHER_TREE_DATA, TreeChildren.createNone()));
			}

			for (int ix = 0, size = @params.size(); ix < size; ix++)
			{
				builder.add(_this.createFunParam(@params.get(ix)));
			}
		}

		/// <summary>
		/// Walks the stack context from index 0 up to size - 1, handing each entry's elements,
		/// ident, group info, index and the total size on down.
		/// </summary>
		private void addContentContext(TreeViewNodesBuilder builder, UFTCtx contentContext, ExpandedNodes expNds)
		{
			var _this = this;
			for (int i = contentContext.size(), j = 0; j < i; j++)
			{
				var array = contentContext.get(j).getElem();
				var ident = contentContext.get(j).getIdent();

				_this.doAddContentContextInFolder(builder, array, i, j, expNds, ident, contentContext.get(j).getGroupInfo());
			}
		}

		/// <summary>
		/// Ungrouped entries add their items directly to the current builder. Grouped entries add
		/// one group node holding the items. Any other group info throws the exception built by
		/// Err.errM.
		/// </summary>
		private void doAddContentContextInFolder(TreeViewNodesBuilder builder, UFTCtxElemArray array, int contextSize, int contextIx, ExpandedNodes expNds, string ident, GroupInfo groupInfo)
		{
			var _this = this;

			if (groupInfo.isNogroup())
			{
				_this.addContextItems(builder, array, ident, expNds, contextIx, contextSize, false);

			}
			else if (groupInfo.isGroup())
			{
				var detailsInfo = groupInfo.asGroup();

				_this.addGroupByContextItems(builder, array, contextSize, contextIx, expNds, ident, detailsInfo);

			}
			else
			{
				throw Err.errM(groupInfo);
			}


		}

		/// <summary>
		/// Creates one group node per grouped context entry, with a pointer derived from the ident.
		/// When that pointer is expanded, the children are the entry's items with grouped labels,
		/// followed by an optional details entity. childBuilder is never sorted, so items keep
		/// array order and details come last. Collapsed groups get lazy children.
		/// </summary>
		private void addGroupByContextItems(TreeViewNodesBuilder builder, UFTCtxElemArray array, int contextSize, int contextIx, ExpandedNodes expNds, string ident, DetailsInfo detailsInfo)
		{
			var _this = this;

			var grouppingPtr = UFSPtrFunc.getGroupingEntityPtr(ident);

			expNds = _this.tryGetNodes(expNds, grouppingPtr);

			TreeViewNode subNode;

			TreeViewNodesBuilder childBuilder = new TreeViewNodesBuilder();

			if (expNds != null)
			{
				_this.addContextItems(childBuilder, array, ident, expNds, contextIx, contextSize, true);

				// A details entity is added only when a details type exists and its display flag
				// is set.
				var detailsType = detailsInfo.tryGetDetailsType();

				if (detailsType != null)
				{

					var nd = detailsType;

					var treePtr = UFSPtrFunc.getGroupingDetailsPtr(ident);

					var addDetails = detailsInfo.getDisplay();

					if (addDetails)
					{
						var icon = nd.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? Icon.createEntity() : Icon.createGridWithUfName();

						// The details entity is built without links, under a stack selection kind
						// for this ident with index 0 and flag true.
						_this.addEntityWithoutLinks(childBuilder, nd, ROOT_PATH, icon, treePtr, _this.tryGetNodes(expNds, treePtr), SelEntityKind.createStack(SelEntityStackKind.create(ident, 0, true)));
					}


				}

				// createChildren is used directly instead of asTreeChildren, so an expanded group
				// with no items still carries a children value rather than none.
				subNode = TreeViewNode.create(grouppingPtr, ident, EditableOption.createNo(), Icon.createGroup(), null, null, TreeChildren.createChildren(childBuilder.dispose()));
			}
			else
			{
				subNode = TreeViewNode.create(grouppingPtr, ident, EditableOption.createNo(), Icon.createGroup(), null, null, TreeChildren.createLazy());
			}

			builder.add(subNode);
		}

		/// <summary>
		/// Each element's position in the array is passed as itemIdx; pointers and group labels use
		/// it. The context index and size pass through unchanged.
		/// </summary>
		private void addContextItems(TreeViewNodesBuilder builder, UFTCtxElemArray array, string ident, ExpandedNodes expNds, int contextIx, int contextSize, bool groupped)
		{
			var _this = this;
			for (int i = array.size(), j = 0; j < i; j++)
			{
				var ctxElem = array.get(j);

				_this.doAddContentContext(builder, ctxElem, ident, j, expNds, contextIx, contextSize, groupped);

			}

		}

		/// <summary>
		/// Here j is the context entry index and s the context size. The selection kind uses the
		/// element's own getItemIx, not its array position. Entities, values, functions and unknown
		/// entities each take their own path. Any other kind throws the exception built by
		/// Err.errM.
		/// </summary>
		private void doAddContentContext(TreeViewNodesBuilder builder, UFTCtxElem ctxElem, string ident, int itemIdx, ExpandedNodes expNds, int j, int s, bool groupped)
		{
			var _this = this;

			var kind = SelEntityKind.mkStack(ident, ctxElem.getItemIx(), false);

			var subKind = ctxElem.getKind();

			if (subKind.isEntity())
			{
				_this.doAddEntityContext(builder, kind, ident, itemIdx, expNds, j, s, subKind.asEntity(), groupped);

			}
			else if (subKind.isValue())
			{
				// A value element becomes a leaf group node, labeled by position, with the stack
				// value as its leaf data.
				var grouppingPtr = UFSPtrFunc.getGroupingPtr(ident, itemIdx);

				builder.add(_this.createGroupNd(subKind.asValue(), grouppingPtr, itemIdx));

			}
			else if (subKind.isFun())
			{
				_this.doAddFunContext(builder, kind, ident, subKind.asFun(), expNds, j, s);

			}
			else if (subKind.isUnknownEntity())
			{
				var entityKey = dict.getUnknownDataSet();

				var prefix = _this.getPrefix(entityKey, itemIdx, groupped);

				_this.addUnknownEntityContext(builder, prefix, kind, ident, itemIdx, expNds, j, s);
			}
			else
			{
				throw Err.errM(ctxElem);
			}

		}

		private void addUnknownEntityContext(TreeViewNodesBuilder builder, string entityKey, SelEntityKind kind, string prefix, int itemIdx, ExpandedNodes expNds, int j, int s)
		{
			var _this = this;

			var nd = UFTEntityNd.create(EntityRef.create(entityKey), null, UFTFieldNds.EMPTY, UFTLinkNds.EMPTY, UFTUserLinkNds.EMPTY, UFExprNds.EMPTY, UFTFolderNds.EMPTY, false, false, false, true);
			var icon = Icon.createStackEntity();
			var treePtr = UFSPtrFunc.getContextEnityPtr(s - j, itemIdx, entityKey);

			_this.addUnknownEntity(builder, nd, prefix, ROOT_PATH, icon, treePtr, _this.tryGetNodes(expNds, treePtr), kind);
		}

		/// <summary>
		/// A function pointer not present in funcMap adds nothing, without error.
		/// </summary>
		private void doAddFunContext(TreeViewNodesBuilder builder, SelEntityKind kind, string ident, string funPtr, ExpandedNodes expNds, int j, int s)
		{
			var _this = this;
			var elem = funcMap.tryGet(funPtr);

			if (elem != null)
			{
				var fun = elem.getFunction();
				var treePtr = UFSPtrFunc.getContextFunPtr(s - j, fun);

				_this.addContextFun(builder, fun, ident, treePtr, _this.tryGetNodes(expNds, treePtr), kind);

			}
		}

		private void doAddEntityContext(TreeViewNodesBuilder builder, SelEntityKind kind, string ident, int itemIdx, ExpandedNodes expNds, int j, int s, string entityKey, bool groupped)
		{
			var _this = this;
			var treePtr = UFSPtrFunc.getContextEnityPtr(s - j, itemIdx, entityKey);

			UFTEntityNd ent;

			var elem = _this.entities.tryGet(entityKey);
			if (elem != null)
			{
				ent = elem.getVal();
				var icon = ent.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? Icon.createStackEntity() : Icon.createGridWithUfName();

				_this.addContextEntity(builder, ent, _this.getPrefix(ident, itemIdx, groupped), ROOT_PATH, icon, treePtr, _this.tryGetNodes(expNds, treePtr), kind);
			}
			else
			{
				_this.addUnknownEntityContext(builder, entityKey, kind, _this.getPrefix(ident, itemIdx, groupped), itemIdx, expNds, j, s);

			}

		}

		/// <summary>
		/// Grouped items are labeled by position through getGroupItemLabel; ungrouped ones use the
		/// context ident.
		/// </summary>
		private string getPrefix(string ident, int itemIdx, bool groupped)
		{
			var _this = this;

			return groupped ? _this.getGroupItemLabel(itemIdx) : ident;
		}

		/// <summary>
		/// Builds the dictionary's group item caption followed by the index in parentheses; itemIdx
		/// 2 gives the caption then " (2)".
		/// </summary>
		private string getGroupItemLabel(int itemIdx)
		{
			return new StringBuffer().append(dict.getGroupItemExpr()).append(" (").append(itemIdx).append(")").ToString();
		}

		/// <summary>
		/// Stack-context entity: prefixed label, not editable, with full children including links.
		/// </summary>
		private void addContextEntity(TreeViewNodesBuilder builder, UFTEntityNd nd, string prefix, LinkPath path, Icon icon, string treePtr, ExpandedNodes nodesOrNull, SelEntityKind kind)
		{
			var _this = this;
			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(prefix, nd, melvoRoIntf, dict, false), EditableOption.createNo(), icon, null, _this.createLeafData(nd, path, kind), _this.getChildren(nd, path, nodesOrNull, kind, null));

			builder.add(result);
		}

		/// <summary>
		/// Same node shape as addContextEntity, but the children are always none, even when the
		/// pointer is expanded.
		/// </summary>
		private void addUnknownEntity(TreeViewNodesBuilder builder, UFTEntityNd nd, string prefix, LinkPath path, Icon icon, string treePtr, ExpandedNodes nodesOrNull, SelEntityKind kind)
		{
			var _this = this;
			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(prefix, nd, melvoRoIntf, dict, false), EditableOption.createNo(), icon, null, _this.createLeafData(nd, path, kind), TreeChildren.createNone());

			builder.add(result);
		}

		/// <summary>
		/// The label wraps the entity label as "&lt;group-by-details caption&gt; [&lt;entity
		/// label&gt;]", while the edit value is the plain entity edit label. Children omit links.
		/// </summary>
		private void addEntityWithoutLinks(TreeViewNodesBuilder builder, UFTEntityNd nd, LinkPath path, Icon icon, string treePtr, ExpandedNodes nodesOrNull, SelEntityKind kind)
		{
			var _this = this;
			var prefix = new StringBuffer().append(dict.getGroupByDetails()).append(" [").append(UFSTreeLabelFunc.getLabel(nd, melvoRoIntf, dict, false)).append("]").ToString();

			var result = TreeViewNode.create(treePtr, prefix, EditableOption.createYes(UFSTreeLabelFunc.getLabel(nd, melvoRoIntf, dict, true)), icon, null, _this.createLeafData(nd, path, kind), _this.getChildrenWithoutLinks(nd, path, nodesOrNull, kind, null));

			builder.add(result);
		}
		/// <summary>
		/// Regular entity node: editable, with full children, lazy while its pointer is not
		/// expanded.
		/// </summary>
		private void addEntity(TreeViewNodesBuilder builder, UFTEntityNd nd, LinkPath path, Icon icon, string treePtr, ExpandedNodes nodesOrNull, SelEntityKind kind)
		{
			var _this = this;
			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(nd, melvoRoIntf, dict, false), EditableOption.createYes(UFSTreeLabelFunc.getLabel(nd, melvoRoIntf, dict, true)), icon, null, _this.createLeafData(nd, path, kind), _this.getChildren(nd, path, nodesOrNull, kind, null));

			builder.add(result);
		}

		/// <summary>
		/// Simple and unknown return types add nothing. A table return type is matched by the
		/// function's getFn name in procEntities, and a miss adds nothing. With ufnFirst, UF fields
		/// and links come first and the rest follow without user links. Otherwise everything is
		/// listed mixed. Any other return type throws the exception built by Err.errM.
		/// </summary>
		private void addReturnTypesNd(TreeViewNodesBuilder builder, UFTFunNdLeaf nd, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;
			var result = nd.getFunction().getReturnType();

			if (result.isSimple())
			{
				return;
			}

			if (result.isTable())
			{
				var elem = _this.procEntities.tryGet(nd.getName().getFn());

				if (elem == null)
				{
					return;
				}

				var tableEnt = elem.getVal();

				var attrsFun = UFTPreparerFunc.getAttrsFun(tableEnt.getFields());

				var linskFun = UFTPreparerFunc.getLinksFun(tableEnt.getLinks());

				if (_this.melvoRoIntf.ufnFirst())
				{
					_this.doAddReturnTypeNds(builder, attrsFun.getUfFields(), tableEnt.getUserDefLinks(), linskFun.getUfLinks(), tableEnt, nd, expNds, kind);

					_this.doAddReturnTypeNds(builder, attrsFun.getNotUfFields(), null, linskFun.getNotUfLinks(), tableEnt, nd, expNds, kind);
				}
				else
				{
					_this.doAddReturnTypeNds(builder, attrsFun.getAttrs(false), tableEnt.getUserDefLinks(), linskFun.getLinks(false), tableEnt, nd, expNds, kind);

				}

			}
			else if (!result.isUnknown())
			{
				throw Err.errM(result);
			}
		}

		/// <summary>
		/// Fields go in first, sorted by addFields. User-defined and regular links are then sorted
		/// together as a separate block and appended after the fields.
		/// </summary>
		private void doAddReturnTypeNds(TreeViewNodesBuilder builder, UFTFieldNds fields, UFTUserLinkNds userLinksOrNull, UFTLinkNds links, UFTEntityNd entity, UFTFunNdLeaf nd, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;

			_this.addFields(builder, fields, nd.getName());

			var childBuilder = new TreeViewNodesBuilder();

			_this.addLinks(childBuilder, userLinksOrNull, entity, ROOT_PATH, expNds, kind);

			_this.addLinks(childBuilder, links, entity, ROOT_PATH, expNds, kind);

			childBuilder.sort();

			builder.concat(childBuilder.dispose());
		}

		private TreeViewNode createUFSNd(string treePtr, TreeChildren children)
		{
			var label = dict.getUfsEntities();
			var result = TreeViewNode.create(treePtr, label, EditableOption.createNo(), Icon.createFolder(), null, OTHER_TREE_DATA, children);

			return result;
		}

		private TreeViewNode createParamsNd(string paramRootPtr, TreeChildren children)
		{
			return TreeViewNode.create(paramRootPtr, dict.getOddlParams(), EditableOption.createNo(), Icon.createFolder(), null, OTHER_TREE_DATA, children);
		}

		/// <summary>
		/// Function parameter leaf with a pointer from the parameter itself and no children.
		/// </summary>
		private TreeViewNode createFunParam(FunctionParam param)
		{
			var result = TreeViewNode.create(UFSPtrFunc.getFuncParamPtr(param), UFSTreeLabelFunc.getLabel(param, melvoRoIntf, dict), EditableOption.createNo(), Icon.createFunParam(), null, OTHER_TREE_DATA, TreeChildren.createNone());

			return result;
		}

		/// <summary>
		/// The label comes from the item position, not from the value; the value travels only in
		/// the leaf data.
		/// </summary>
		private TreeViewNode createGroupNd(UFTValueNd nd, string treePtr, int itemIdx)
		{
			var _this = this;
			var label = _this.getGroupItemLabel(itemIdx);

			var result = TreeViewNode.create(treePtr, label, EditableOption.createNo(), Icon.createGroup(), null, _this.createLeafData(nd), TreeChildren.createNone());

			return result;
		}

		private TreeViewNode createFieldNd(UFTFieldNd fieldNd, FunctionRef name)
		{
			var _this = this;
			var treeNode = _this.createFieldNd(fieldNd, _this.createLeafData(name, fieldNd.getAttr()));

			return treeNode;
		}

		private TreeViewNode createFieldNd(UFTFieldNd fieldNd, SelEntity entitySel)
		{
			var _this = this;
			var treeNode = _this.createFieldNd(fieldNd, _this.createLeafData(fieldNd, entitySel));

			return treeNode;
		}

		/// <summary>
		/// Shared field node builder: the pointer comes from the field alone and the node never has
		/// children. The UF-name column icon is used only when the field has a UFN name and
		/// showUFNames is on.
		/// </summary>
		private TreeViewNode createFieldNd(UFTFieldNd fieldNd, UFSTreeNode data)
		{

			var icon = fieldNd.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? Icon.createColumns() : Icon.createColumnWithUfName();

			var result = TreeViewNode.create(UFSPtrFunc.getFieldPtr(fieldNd), UFSTreeLabelFunc.getLabel(fieldNd, melvoRoIntf, dict, false), EditableOption.createYes(UFSTreeLabelFunc.getLabel(fieldNd, melvoRoIntf, dict, true)), icon, null, data, TreeChildren.createNone());

			return result;
		}

		private TreeViewNode createUFExprNd(UFExprNd expr, SelEntity selEnt)
		{
			var _this = this;
			var result = TreeViewNode.create(UFSPtrFunc.getUFExprPtr(expr), UFSTreeLabelFunc.getLabel(expr, melvoRoIntf, dict, false), EditableOption.createYes(UFSTreeLabelFunc.getLabel(expr, melvoRoIntf, dict, true)), Icon.createUfExpr(), null, _this.createLeafData(expr, selEnt), TreeChildren.createNone());

			return result;
		}

		/// <summary>
		/// Generic folder node: not editable, folder icon, shared OTHER_TREE_DATA; the caller
		/// supplies pointer, caption and children.
		/// </summary>
		private TreeViewNode createOtherNd(string ptr, string label, TreeChildren child)
		{
			var result = TreeViewNode.create(ptr, label, EditableOption.createNo(), Icon.createFolder(), null, OTHER_TREE_DATA, child);

			return result;
		}

		private TreeViewNode createFunctionNd(string functionRootPtr, TreeChildren children)
		{
			var label = dict.getFunctionNodes();
			var result = TreeViewNode.create(functionRootPtr, label, EditableOption.createNo(), Icon.createFolder(), null, OTHER_TREE_DATA, children);

			return result;
		}

		/// <summary>
		/// Returns null when the target entity is not in allEntities. Otherwise the path is
		/// extended by this link, so the target's children and leaf data carry the full route from
		/// the root. Icons combine two checks: UF name shown or not, and one-to-one or one-to-many.
		/// A one-to-many link with a shown UFN name gets the related-grid-with-UF-name one-many
		/// icon.
		/// </summary>
		private TreeViewNode tryCreateLinkNd(UFTLinkNd link, LinkPath parentPath, UFTEntityNd fromEnt, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;
			var ent = _this.tryGetToEntity(link);
			if (ent == null)
			{
				return null;
			}

			var treePtr = UFSPtrFunc.getLinkPtr(link);
			var extendedPath = _this.extendPath(parentPath, link);
			var childNodes = _this.getChildren(ent, extendedPath, _this.tryGetNodes(expNds, treePtr), kind, null);
			var icon = link.tryGetUfnName() == null || !melvoRoIntf.showUFNames() ? (!UFSTreeLabelFunc.isRelOneToOne(link) ? Icon.createRelatedGridOneMany() : Icon.createRelatedGridOneOne()) : (!UFSTreeLabelFunc.isRelOneToOne(link) ? Icon.createRelatedGridWithUfNameOneMany() : Icon.createRelatedGridWithUfNameOneOne());

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(link, ent, melvoRoIntf, dict, false), EditableOption.createYes(UFSTreeLabelFunc.getLabel(link, ent, melvoRoIntf, dict, true)), icon, null, _this.createLeafData(link, ent, fromEnt, extendedPath, kind), childNodes);

			return result;
		}

		/// <summary>
		/// Like the regular link node, but not editable and always using the added-related-grid
		/// icons, chosen only by one-to-one versus one-to-many.
		/// </summary>
		private TreeViewNode tryCreateLinkNd(UFTUserLinkNd userLink, LinkPath parentPath, UFTEntityNd fromEnt, ExpandedNodes expNds, SelEntityKind kind)
		{
			var _this = this;
			var ent = _this.tryGetToEntity(userLink);
			if (ent == null)
			{
				return null;
			}

			var treePtr = UFSPtrFunc.getUserLinkPtr(userLink);
			var extendedPath = _this.extendPath(parentPath, userLink);
			var childNodes = _this.getChildren(ent, extendedPath, _this.tryGetNodes(expNds, treePtr), kind, null);
			var icon = !UFSTreeLabelFunc.isRelOneToOne(userLink) ? Icon.createAddedRelatedGridOneMany() : Icon.createAddedRelatedGridOneOne();

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getUserLinkLabel(userLink, ent, melvoRoIntf, dict, false), EditableOption.createNo(), icon, null, _this.createLeafData(userLink, ent, fromEnt, extendedPath, kind), childNodes);

			return result;
		}

		/// <summary>
		/// Leaf for a user-defined relation in the relations folder; the icon depends only on
		/// one-to-one versus one-to-many.
		/// </summary>
		private TreeViewNode createUserDefRelNd(UFTUserDefRel userDefRel)
		{
			var _this = this;
			var icon = !UFSTreeLabelFunc.isRelOneToOne(userDefRel) ? Icon.createAddedRelatedGridOneMany() : Icon.createAddedRelatedGridOneOne();

			return TreeViewNode.create(UFSPtrFunc.getUserDefRelPtr(userDefRel.getRel()), UFSTreeLabelFunc.getLabel(userDefRel, melvoRoIntf, dict, false), EditableOption.createNo(), icon, null, _this.createLeafData(userDefRel), TreeChildren.createNone());
		}

		/// <summary>
		/// The icon is chosen from the parameter value's type.
		/// </summary>
		private TreeViewNode createValueParamNd(UFTValueParamNd param)
		{
			var _this = this;
			var icon = Icon.createParam(param.getSelValue().getType());

			return TreeViewNode.create(UFSPtrFunc.getValueParamPtr(param), UFSTreeLabelFunc.getLabel(param, melvoRoIntf, dict, false), EditableOption.createNo(), icon, null, _this.createLeafData(param), TreeChildren.createNone());
		}

		/// <summary>
		/// An entity name absent from the filtered set gives leaf data built from the bare
		/// EntityRef and no children. A found entity gets full leaf data and children, lazy while
		/// collapsed. Only user-defined tables switch to the user-query icon; filter and union
		/// tables keep the parameter icon.
		/// </summary>
		private TreeViewNode createParamNd(UFTParamNd paramNd, string treePtr, ExpandedNodes expNdsOrNull, bool contextParam)
		{
			var _this = this;

			UFTEntityNd ent = null;

			var elem = _this.entities.tryGet(paramNd.getEntity());

			var kind = SelEntityKind.createParam(paramNd.getId());

			UFSTreeNode data = null;

			TreeChildren childNds;
			var icon = Icon.createParamEntity();
			if (elem == null)
			{
				data = _this.createLeafData(EntityRef.create(paramNd.getEntity()), ROOT_PATH, kind);
				childNds = TreeChildren.createNone();
			}
			else
			{
				ent = elem.getVal();
				data = _this.createLeafData(ent, ROOT_PATH, kind);
				childNds = _this.getChildren(ent, ROOT_PATH, expNdsOrNull, kind, null);

				if (ent.getIsUserDefTable())
				{
					icon = _this.getIconForUserQuery(ent);
				}
			}

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(paramNd, ent, melvoRoIntf, dict, false, contextParam), EditableOption.createNo(), icon, null, data, childNds);

			return result;

		}

		/// <summary>
		/// Builds the node exactly as createParamNd does; addContextParamEntities calls it with
		/// contextParam true, which only reaches the label.
		/// </summary>
		private TreeViewNode createContextParamNd(UFTParamNd paramNd, string treePtr, ExpandedNodes expNdsOrNull, bool contextParam)
		{
			var _this = this;

			UFTEntityNd ent = null;

			var elem = _this.entities.tryGet(paramNd.getEntity());

			var kind = SelEntityKind.createParam(paramNd.getId());

			UFSTreeNode data;

			TreeChildren childNds;
			var icon = Icon.createParamEntity();
			if (elem == null)
			{
				data = _this.createLeafData(EntityRef.create(paramNd.getEntity()), ROOT_PATH, kind);
				childNds = TreeChildren.createNone();
			}
			else
			{
				ent = elem.getVal();
				data = _this.createLeafData(ent, ROOT_PATH, kind);
				childNds = _this.getChildren(ent, ROOT_PATH, expNdsOrNull, kind, null);

				if (ent.getIsUserDefTable())
				{
					icon = _this.getIconForUserQuery(ent);
				}
			}

			var result = TreeViewNode.create(treePtr, UFSTreeLabelFunc.getLabel(paramNd, ent, melvoRoIntf, dict, false, contextParam), EditableOption.createNo(), icon, null, data, childNds);

			return result;

		}

		/// <summary>
		/// User-query icon, with the UF-name variant only when the entity has a UFN name and
		/// showUFNames is on.
		/// </summary>
		private Icon getIconForUserQuery(UFTEntityNd param)
		{
			var _this = this;
			return param.tryGetUfnName() == null || !_this.melvoRoIntf.showUFNames() ? Icon.createUserQuery() : Icon.createUserQueryWithUfName();
		}

		/// <summary>
		/// Adds this link's RelLink to the parent path; parentPath is used as a value and its own
		/// add result is returned.
		/// </summary>
		private LinkPath extendPath(LinkPath parentPath, UFTLinkNd link)
		{
			var _this = this;
			return parentPath.add(_this.createRelLink(link));
		}

		private LinkPath extendPath(LinkPath parentPath, UFTUserLinkNd userLink)
		{
			var _this = this;
			return parentPath.add(_this.createRelLink(userLink));
		}

		/// <summary>
		/// Regular links are identified by their relation reference and direction, with no user
		/// relationship.
		/// </summary>
		private RelLink createRelLink(UFTLinkNd link)
		{
			return RelLink.create(link.getRelRef(), link.getForward(), null);
		}

		/// <summary>
		/// User links have no named relation reference; the user relationship goes in the third
		/// argument instead.
		/// </summary>
		private RelLink createRelLink(UFTUserLinkNd userLink)
		{
			var result = RelLink.create(RelRef.create(""), userLink.getForward(), userLink.getRel().getRel());

			return result;
		}

		private UFTEntityNd tryGetToEntity(UFTLinkNd link)
		{
			var _this = this;
			return _this.tryGetToEntity(link.getRel(), link.getForward());
		}

		/// <summary>
		/// Forward links point to the relationship's target entity and backward links to its
		/// source. The name is looked up in allEntities, and null is returned when absent.
		/// </summary>
		private UFTEntityNd tryGetToEntity(Relationship rel, bool fwd)
		{
			var entRef = !fwd ? rel.getEntFrom() : rel.getEntTo();
			var elem = allEntities.tryGet(entRef.getEntityName());
			return elem == null ? null : elem.getVal();
		}

		private UFTEntityNd tryGetToEntity(UFTUserLinkNd userLink)
		{
			var _this = this;
			return _this.tryGetToEntity(userLink.getRel().getRel().getRel(), userLink.getForward());
		}


		/// <summary>
		/// Fixed pointer, so at most one retrieving node exists in the top level.
		/// </summary>
		private TreeViewNode createRetriving()
		{
			var retriveLabel = dict.getRetrievingOddl();
			return TreeViewNode.create("retriving:", retriveLabel, EditableOption.createNo(), Icon.createRetrieving(), null, OTHER_TREE_DATA, TreeChildren.createNone());
		}

		/// <summary>
		/// Same as getChildren but without links, as needed for the group-by details entity.
		/// </summary>
		private TreeChildren getChildrenWithoutLinks(UFTEntityNd nd, LinkPath path, ExpandedNodes nodesOrNull, SelEntityKind kind, UFFolder parentOrNull)
		{
			var _this = this;
			return _this.doGetChildren(nd, path, nodesOrNull, kind, parentOrNull, false);
		}

		/// <summary>
		/// A null folder means children are being built for the entity itself; folders and links
		/// are only shown at that level.
		/// </summary>
		private bool isParentNotFolder(UFFolder parentOrNull)
		{
			return parentOrNull == null;
		}

		private TreeChildren getChildren(UFTEntityNd nd, LinkPath path, ExpandedNodes nodesOrNull, SelEntityKind kind, UFFolder parentOrNull)
		{
			var _this = this;
			return _this.doGetChildren(nd, path, nodesOrNull, kind, parentOrNull, true);
		}

		/// <summary>
		/// Returns lazy when the node is collapsed. At entity level, folder nodes come first,
		/// sorted among themselves since nothing else is in the builder yet. Then fields,
		/// expressions and links follow in either the UF-first or the mixed layout. Inside a
		/// folder, only matching fields and expressions appear.
		/// </summary>
		private TreeChildren doGetChildren(UFTEntityNd nd, LinkPath path, ExpandedNodes nodesOrNull, SelEntityKind kind, UFFolder parentOrNull, bool displayLinks)
		{
			var _this = this;

			if (nodesOrNull == null)
			{
				return TreeChildren.createLazy();
			}

			var attrsFun = UFTPreparerFunc.getAttrsFun(nd.getFields());

			var linkFun = UFTPreparerFunc.getLinksFun(nd.getLinks());

			var builder = new TreeViewNodesBuilder();

			// One selection object is built here and shared by every field, expression and folder
			// child of this entity.
			var selEnt = _this.createSelEntity(nd, path, kind);

			if (_this.isParentNotFolder(parentOrNull))
			{
				_this.addFolders(nd, path, nodesOrNull, selEnt, builder);

				builder.sort();
			}

			if (_this.melvoRoIntf.ufnFirst())
			{
				_this.getChildrenWithUFFirst(nd, path, nodesOrNull, kind, parentOrNull, displayLinks, attrsFun, linkFun, builder, selEnt);
			}
			else
			{
				_this.addChildrenWithUFAndPlainMixed(nd, path, nodesOrNull, kind, parentOrNull, displayLinks, attrsFun, linkFun, builder, selEnt);
			}

			var childNodes = builder.dispose();

			return asTreeChildren(childNodes);
		}

		/// <summary>
		/// Mixed layout: all attributes and expressions are sorted together, then user-defined and
		/// regular links are sorted together and placed after them. Links appear only at entity
		/// level and when displayLinks is set.
		/// </summary>
		private void addChildrenWithUFAndPlainMixed(UFTEntityNd nd, LinkPath path, ExpandedNodes expNodes, SelEntityKind kind, UFFolder parentOrNull, bool displayLinks, UFTPreparerFunc.AttrsFun attrsFun, UFTPreparerFunc.LinksFun linksFun, TreeViewNodesBuilder builder, SelEntity selEnt)
		{
			var _this = this;
			var attrBuilder = new TreeViewNodesBuilder();

			_this.addFields(attrBuilder, attrsFun.getAttrs(false), selEnt, parentOrNull);

			_this.addUFExprs(attrBuilder, nd.getUserDefExprs(), selEnt, parentOrNull);

			attrBuilder.sort();

			builder.concat(attrBuilder.dispose());

			var linksBuilder = new TreeViewNodesBuilder();

			if (_this.isParentNotFolder(parentOrNull))
			{
				if (displayLinks)
				{
					_this.addLinks(linksBuilder, nd.getUserDefLinks(), nd, path, expNodes, kind);

					_this.addLinks(linksBuilder, linksFun.getLinks(false), nd, path, expNodes, kind);
				}
			}

			linksBuilder.sort();

			builder.concat(linksBuilder.dispose());
		}

		/// <summary>
		/// UF-first layout: UF-named children first. With showOther, non-UF fields and non-UF links
		/// follow. They are wrapped in an "other" folder when separateOther is on and the builder
		/// already holds something, and appended directly otherwise. For example, an entity with
		/// one UF field and two plain fields shows the UF field and then an other folder holding
		/// the plain ones.
		/// </summary>
		private void getChildrenWithUFFirst(UFTEntityNd nd, LinkPath path, ExpandedNodes expNodes, SelEntityKind kind, UFFolder parentOrNull, bool displayLinks, UFTPreparerFunc.AttrsFun attrsFun, UFTPreparerFunc.LinksFun linksFun, TreeViewNodesBuilder builder, SelEntity selEnt)
		{
			var _this = this;

			_this.addUFOnlyChildren(nd, path, expNodes, kind, parentOrNull, displayLinks, attrsFun, linksFun, builder, selEnt);

			var expNds = expNodes;

			var otherTreePtr = UFSPtrFunc.getOtherPtr();

			if (_this.melvoRoIntf.showOther())
			{
				var othersBuilder1 = new TreeViewNodesBuilder();
				var othersBuilder2 = new TreeViewNodesBuilder();
				// builder already contains the folders and UF-named children at this point, so
				// folders alone are enough to trigger the enclosing folder.
				var enclosed = _this.melvoRoIntf.separateOther() && !(builder.isEmpty());

				if (enclosed)
				{
					// Inside the other folder, links look up expansion under the other folder's
					// pointer, with null replaced by EMPTY so addLinks can dereference it. The
					// folder itself is always built eagerly, never lazy.
					expNds = _this.getExpanded(_this.tryGetNodes(expNodes, otherTreePtr));
				}

				_this.addFields(othersBuilder1, attrsFun.getNotUfFields(), selEnt, parentOrNull);

				othersBuilder1.sort();

				if (_this.isParentNotFolder(parentOrNull))
				{
					if (displayLinks)
					{
						_this.addLinks(othersBuilder2, linksFun.getNotUfLinks(), nd, path, expNds, kind);
					}
				}

				othersBuilder2.sort();

				if (enclosed)
				{
					othersBuilder1.concat(othersBuilder2.dispose());

					var othersElems = othersBuilder1.dispose();

					// An enclosing folder with nothing in it is left out.
					if (othersElems.size() > 0)
					{
						builder.add(_this.createOtherNd(otherTreePtr, _this.dict.getOtherElems(), asTreeChildren(othersElems)));
					}

				}
				else
				{
					builder.concat(othersBuilder1.dispose());
					builder.concat(othersBuilder2.dispose());
				}

			}

		}

		/// <summary>
		/// UF-named fields and expressions are sorted as one block. At entity level with
		/// displayLinks, user-defined links and UF-named links follow as a second sorted block.
		/// </summary>
		private void addUFOnlyChildren(UFTEntityNd nd, LinkPath path, ExpandedNodes expNodes, SelEntityKind kind, UFFolder parentOrNull, bool displayLinks, UFTPreparerFunc.AttrsFun attrsFun, UFTPreparerFunc.LinksFun linksFun, TreeViewNodesBuilder builder, SelEntity selEnt)
		{
			var _this = this;

			var attrBuilder = new TreeViewNodesBuilder();

			_this.addFields(attrBuilder, attrsFun.getUfFields(), selEnt, parentOrNull);

			_this.addUFExprs(attrBuilder, nd.getUserDefExprs(), selEnt, parentOrNull);

			attrBuilder.sort();

			builder.concat(attrBuilder.dispose());

			if (_this.isParentNotFolder(parentOrNull))
			{
				if (displayLinks)
				{
					var linkBuilder = new TreeViewNodesBuilder();

					_this.addLinks(linkBuilder, nd.getUserDefLinks(), nd, path, expNodes, kind);

					_this.addLinks(linkBuilder, linksFun.getUfLinks(), nd, path, expNodes, kind);

					linkBuilder.sort();

					builder.concat(linkBuilder.dispose());
				}

			}

		}

		/// <summary>
		/// Adds one folder node per folder of the entity, sorted among themselves.
		/// </summary>
		private void addFolders(UFTEntityNd nd, LinkPath path, ExpandedNodes nodesOrNull, SelEntity entitySel, TreeViewNodesBuilder builder)
		{
			var _this = this;

			var folders = nd.getFolders();

			var childBuilder = new TreeViewNodesBuilder();

			for (int ix = 0, size = folders.size(); ix < size; ix++)
			{
				childBuilder.add(_this.createFolderNd(folders.get(ix), entitySel, nd, path, nodesOrNull));
			}

			childBuilder.sort();

			builder.concat(childBuilder.dispose());

		}

		/// <summary>
		/// The folder is editable with its own name. Its children come from getChildren with this
		/// folder as parent, using the entity's expanded tree unchanged, so folder contents are
		/// built whenever the entity is expanded.
		/// </summary>
		private TreeViewNode createFolderNd(UFFolder folder, SelEntity selEnt, UFTEntityNd nd, LinkPath path, ExpandedNodes nodesOrNull)
		{
			var _this = this;
			return TreeViewNode.create(UFSPtrFunc.getUFFolderPtr(folder), folder.getName(), EditableOption.createYes(folder.getName()), Icon.createFolder(), null, createLeafData(UFTreeData.createFolder(folder)), _this.getChildren(nd, path, nodesOrNull, selEnt.getKind(), folder));

		}

		/// <summary>
		/// Lazy when the package is collapsed. Otherwise each non-null member is dispatched through
		/// addFun; null members are skipped and the result is not sorted here.
		/// </summary>
		private TreeChildren getChildrenOfFunPack(UFTFunNds nds, ExpandedNodes expNdsOrNull, SelEntityKind kind)
		{
			var _this = this;
			if (expNdsOrNull == null)
			{
				return TreeChildren.createLazy();
			}


			var childBuilder = new TreeViewNodesBuilder();

			foreach (var nd in nds.getAll())
			{
				if (nd == null)
				{
					continue;
				}

				var val = nd.getVal();

				var treePtr = UFSPtrFunc.getFunPtr(val);

				_this.addFun(childBuilder, val, treePtr, expNdsOrNull, kind);
			}

			var childNodes = childBuilder.dispose();

			return asTreeChildren(childNodes);
		}

		/// <summary>
		/// Lazy when the function is collapsed. Otherwise parameters come first and return-type
		/// columns and links after them, in that order and without a final sort.
		/// </summary>
		private TreeChildren getChildrenOfFunLeaf(UFTFunNdLeaf nd, ExpandedNodes expNdsOrNull, SelEntityKind kind)
		{
			var _this = this;
			if (expNdsOrNull == null)
			{
				return TreeChildren.createLazy();
			}

			var functionBuilder = new TreeViewNodesBuilder();

			_this.addFunParams(functionBuilder, nd.getFunction().getParams());

			_this.addReturnTypesNd(functionBuilder, nd, expNdsOrNull, kind);

			var childNodes = functionBuilder.dispose();

			return asTreeChildren(childNodes);
		}

		/// <summary>
		/// The final flag is the inverse of getIsUFNOnly, so UFN-only entities are marked false and
		/// all others true.
		/// </summary>
		private SelEntity createSelEntity(UFTEntityNd nd, LinkPath path, SelEntityKind kind)
		{
			return SelEntity.create(nd.getEntity(), path, nd.tryGetUfnName(), kind, nd.getIsUserDefTable(), nd.getIsFilterEntTable(), nd.getIsUnionEntTable(), nd.getIsUFNOnly() ? false : true);
		}

		/// <summary>
		/// Every leaf data value is the given tree data wrapped as a selectable element.
		/// </summary>
		private static UFSTreeNode createLeafData(UFTreeData elem)
		{
			return UFSTreeNode.createSelElem(elem);
		}

		private UFSTreeNode createLeafData(UFTUserDefRel userDefRel)
		{
			return createLeafData(UFTreeData.createUserDefRel(userDefRel.getRel()));
		}

		private UFSTreeNode createLeafData(UFTValueNd nd)
		{
			return createLeafData(UFTreeData.createStackValue(nd.getSelValue()));
		}

		private UFSTreeNode createLeafData(UFTValueParamNd param)
		{
			return createLeafData(UFTreeData.createValueParam(param.getSelValue()));
		}

		private UFSTreeNode createLeafData(FunctionRef name, AttrRef field)
		{
			return createLeafData(UFTreeData.mkFunField(name, field));
		}

		private UFSTreeNode createLeafData(UFTEntityNd nd, LinkPath path, SelEntityKind kind)
		{
			var _this = this;
			var sel = _this.createSelEntity(nd, path, kind);
			return createLeafData(UFTreeData.createEntity(sel));
		}

		/// <summary>
		/// A name in the filtered entities gives the full entity selection. Otherwise the selection
		/// has no UF name and false table flags. Its final flag is false when the name is a
		/// procedure entity and true otherwise.
		/// </summary>
		private UFSTreeNode createLeafData(EntityRef nd, LinkPath path, SelEntityKind kind)
		{
			var _this = this;

			var elem = _this.entities.tryGet(nd.getEntityName());
			if (elem != null)
			{
				var ent = elem.getVal();
				var result = _this.createLeafData(ent, path, kind);

				return result;

			}
			var procElem = _this.procEntities.tryGet(nd.getEntityName());

			var notUfsQueryOnly = procElem != null;

			var sel = SelEntity.create(nd, path, null, kind, false, false, false, notUfsQueryOnly ? false : true);
			var leafData = createLeafData(UFTreeData.createEntity(sel));

			return leafData;
		}

		/// <summary>
		/// Link leaf data records the source entity, the target selection along the extended path,
		/// the RelLink and the link's UF name.
		/// </summary>
		private UFSTreeNode createLeafData(UFTLinkNd link, UFTEntityNd toEnt, UFTEntityNd fromEnt, LinkPath path, SelEntityKind kind)
		{
			var _this = this;
			var linkData = _this.createUFLinkData(fromEnt, toEnt, _this.createRelLink(link), path, kind, link.tryGetUfnName());
			return createLeafData(UFTreeData.createLink(linkData));
		}

		private UFLinkData createUFLinkData(UFTEntityNd fromEnt, UFTEntityNd toEnt, RelLink link, LinkPath path, SelEntityKind kind, string ufNameOrNull)
		{
			var _this = this;
			var sel = _this.createSelEntity(toEnt, path, kind);
			return UFLinkData.create(sel, fromEnt.getEntity(), link, ufNameOrNull);
		}

		/// <summary>
		/// User links carry no UF name but add the user relation's ident.
		/// </summary>
		private UFSTreeNode createLeafData(UFTUserLinkNd userLink, UFTEntityNd toEnt, UFTEntityNd fromEnt, LinkPath path, SelEntityKind kind)
		{
			var _this = this;
			var link = _this.createRelLink(userLink);

			var linkData = _this.createUFLinkData(fromEnt, toEnt, link, path, kind, null);
			return createLeafData(UFTreeData.mkUserLink(linkData, userLink.getRel().getIdent()));
		}

		/// <summary>
		/// The final flag is false for UFN-only fields and true otherwise, matching
		/// createSelEntity.
		/// </summary>
		private UFSTreeNode createLeafData(UFTFieldNd fieldNd, SelEntity entitySel)
		{
			return createLeafData(UFTreeData.mkAttr(entitySel, fieldNd.getAttr(), fieldNd.tryGetUfnName(), fieldNd.getIsUFNOnly() ? false : true));
		}

		/// <summary>
		/// Expression leaf data always passes true as the final flag and carries the expression's
		/// format.
		/// </summary>
		private UFSTreeNode createLeafData(UFExprNd expr, SelEntity selEnt)
		{
			return createLeafData(UFTreeData.mkUfExpr(ExtEntityAttrRef.create(selEnt, expr.getExpr().getAttr(), expr.tryGetUfnName(), true), expr.getExpr().tryGetFormat()));
		}

		private UFSTreeNode createLeafData(UFTFunNdLeaf nd)
		{
			return createLeafData(UFTreeData.createFun(nd));
		}

		/// <summary>
		/// Turns a missing expanded tree into EMPTY so that callers can dereference it.
		/// </summary>
		private ExpandedNodes getExpanded(ExpandedNodes nodesOrNull)
		{
			return nodesOrNull != null ? nodesOrNull : ExpandedNodes.EMPTY;
		}

		/// <summary>
		/// Empty lists become none and anything else real children; this helper never returns lazy.
		/// </summary>
		private static TreeChildren asTreeChildren(TreeViewNodes nodes)
		{
			return nodes.size() != 0 ? TreeChildren.createChildren(nodes) : TreeChildren.createNone();
		}
	}

}
