/*
 * Connects the outline tree view to the outline component model. A FilterModel over the outline
 * model turns each OutlineCompState into a compLib TreeView. It caches the converted nodes, so
 * they are rebuilt only when the outline nodes change. OutlineTreeMM turns user actions back into
 * commands. Expand and collapse go to the outline component MM. Selection and double-click look up
 * the node's expression and report it to the document MM.
 */
using ocean.common;
using ocean.models;
using java.lang;
using genrap.logic.intf.appliers;
using genrap.ui.compLib.@base;
using genrap.outlinecomp.types;
using genrap.lang;
using genrap.ui.appLogic.resources;
using genrap.ui.framework.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.outlinecomp.helpers;
using genrap.ui.lang;

namespace genrap.ui.appLogic.outline
{
	/// <summary> For the outline component. The manager receives 
	/// messages from the model and can invoke commands on the MM.</summary>
	public class OutlineMgr
	{
		private readonly ocean.models.Model outlineCompM;
		private readonly genrap.logic.intf.appliers.OutlineCompCmd.MMIntf outlineCompMM;
		private readonly genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM;
		private readonly ocean.models.Model treeM;

		
		/// <summary>
		/// These two fields are a cache owned by OutlineTreeFilter: the last outline nodes it saw
		/// and their compLib form. Both are null until the first filter call and are always set
		/// together.
		/// </summary>
		private genrap.outlinecomp.types.TreeViewNodes logicNodesOrNull;
		private genrap.ui.compLib.types.TreeViewNodes nodesOrNull;
		
		private readonly genrap.ui.lang.Dictionary dict;
	
		public OutlineMgr(ocean.models.Model outlineCompM, genrap.logic.intf.appliers.OutlineCompCmd.MMIntf outlineCompMM, genrap.logic.intf.appliers.DocumentCmd.MMIntf docMM, 
			genrap.ui.lang.Dictionary dict)
		{
			 
			this.outlineCompM=outlineCompM;
			this.docMM = docMM;
			this.outlineCompMM=outlineCompMM;
			this.dict = dict;
			 
			// treeM is built once and wraps outlineCompM; getTreeModel() returns this same
			// instance on every call.
			treeM=createTreeM(outlineCompM);
		}
		
		private genrap.ui.framework.types.ImageOption getImageOp(genrap.ui.framework.types.Image image)
		{
			return ImageHelper.getImage(image);
		}
		
		/// <summary>
		/// Each call returns a new OutlineTreeMM with its own lock, so selection is serialized only
		/// within one MM instance.
		/// </summary>
		public virtual genrap.ui.compLib.@base.SingleTreeMM getTreeMM()
		{
			genrap.ui.compLib.@base.SingleTreeMM mm=new OutlineMgr.OutlineTreeMM(this);
			return mm;
		}
		
		private genrap.logic.intf.appliers.OutlineCompState getOutlineCompState()
		{
			// The cast assumes the outline model holds an OutlineCompState; any other value throws
			// InvalidCastException.
			genrap.logic.intf.appliers.OutlineCompState state=(genrap.logic.intf.appliers.OutlineCompState) this.outlineCompM.get();
			return state;
		}
		 
		//Used by: a)getTreeMM.
		private void doExpand(genrap.ui.compLib.types.TreeNodePtr ptr)
		{
			this.outlineCompMM.expand(TypeConverter.fromCompLibToOutline(ptr));
		}
		
		//Used by: a)getTreeMM.
		private void doCollapse(genrap.ui.compLib.types.TreeNodePtr ptr)
		{ 
			this.outlineCompMM.collapse(TypeConverter.fromCompLibToOutline(ptr));
		}
		

		 

		//Used by: a)Constructor.
		private ocean.models.Model createTreeM(ocean.models.Model ufsCompM)
		{
			return getTreeModel(ufsCompM);
		}
		
		public virtual ocean.models.Model getTreeModel()
		{
			ocean.models.Model retVal=treeM;
			return retVal;
		}
		
		//Used by: a)createTreeM.
		private ocean.models.Model getTreeModel(ocean.models.Model outlineCompM)
		{
			ocean.models.Filter f=new OutlineMgr.OutlineTreeFilter(this);
			ocean.models.Model retVal=new ocean.models.FilterModel(outlineCompM,f);	
			return retVal;
		}

		//Used by: a)getTreeMM.	
		public class OutlineTreeMM: genrap.ui.compLib.@base.SingleTreeMM
		{
		 	private readonly ocean.common.Monitor @lock;
			private OutlineMgr owner;

		 	//Used by: a)OutlineMgr.	
			public OutlineTreeMM(OutlineMgr arg)
		 	{
				this.owner = arg;
		 		this.@lock=new ocean.common.Monitor();
		 	}
		
			public virtual void setSelectedNode(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				this.selectNode(ptr);
			}

			private void selectNode(genrap.ui.compLib.types.TreeNodePtr ptrs)
			{
					// Reading the node expression and sending the selection run as one step under
					// this MM's lock.
					lock(this.@lock)
					{
						
						genrap.outlinecomp.types.TreeNodePtr nodePtr = TypeConverter.fromCompLibToOutline(ptrs);
				
						genrap.odl.intf.types.query.NamedExpr expr =
							 OutlineTreeFunc.tryGetExpr(this.owner.getOutlineCompState().getNodes(),
							                            nodePtr);
							
						// A pointer to a node with an expression sends IdOption.createId with that
						// expression's id. A node without one (tryGetExpr returns null) still
						// sends the pointer, with IdOption.createNone().
						if(expr!=null)
						{
							this.owner.docMM.setSelectedOtlineTreeNodes(
								   nodePtr, genrap.logic.intf.appliers.IdOption.createId(
										   expr.getId()));
						}							
						else
						{
							this.owner.docMM.setSelectedOtlineTreeNodes(
							   nodePtr, genrap.logic.intf.appliers.IdOption.createNone());
						}		
						
					}
			}

			public virtual bool startDrag(bool special)
			{
				// Dragging never starts: this always returns false.
				bool retVal=false;
				return retVal;
			}
		
			public virtual void expand(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				this.owner.doExpand(ptr);
			}
		
			public virtual void handleDoubleClick(genrap.ui.compLib.types.TreeNodePtr ptr)
			{
				// A double-click does the same as selecting the node.
				selectNode(ptr);
			}

			public virtual void collapse(genrap.ui.compLib.types.TreeNodePtr ptr)
			{	
				 this.owner.doCollapse(ptr);
			}
		}

		public class OutlineTreeFilter: ocean.models.Filter
		{
			private OutlineMgr owner;

			public virtual object filter(object o)
			{
				genrap.logic.intf.appliers.OutlineCompState comp =
								( genrap.logic.intf.appliers.OutlineCompState) o;
			
				genrap.outlinecomp.types.TreeViewNodes lNodes = this.owner.logicNodesOrNull;

				genrap.ui.compLib.types.TreeViewNodes nodes;
			
				// Conversion runs only when there is no cache yet or the new nodes are not eq to
				// the cached ones. Otherwise the cached compLib nodes are reused and checked
				// through Err.errN.
				if((lNodes==null) || (!lNodes.eq(comp.getNodes())))
				{		
			    	lNodes = comp.getNodes();		
				
					nodes =TypeConverter.toCompLibFromOutline(lNodes);		
				
					this.owner.logicNodesOrNull=lNodes;
					this.owner.nodesOrNull=nodes;	
				}
				else
				{
					nodes=this.owner.nodesOrNull;
					Err.errN(nodes);
				}	
				
				genrap.outlinecomp.types.TreeNodePtr ptrs = comp.getSelection();
			
				// The selection goes through OutlineTreeFunc.getSelected with the current nodes
				// before it is converted.
				ptrs = OutlineTreeFunc.getSelected(ptrs, lNodes);
			

				// The view is built from the converted selection, the nodes and the expanded set,
				// all taken from the same OutlineCompState.
				genrap.ui.compLib.types.TreeView nodes1 =
					genrap.ui.compLib.types.TreeView.create(
						genrap.ui.appLogic.helpers.TypeConverter.toCompLibFromOutline(ptrs),
						nodes,
						genrap.ui.appLogic.helpers.TypeConverter.toCompLibFromOutline(
								comp.getExpanded()));
					
				return nodes1;
			}
		
			public OutlineTreeFilter(OutlineMgr arg)
			{
				this.owner = arg;
			}
		}
	}
}
