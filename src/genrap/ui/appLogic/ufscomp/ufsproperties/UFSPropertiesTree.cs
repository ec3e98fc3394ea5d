/*
 * Turns a multi-selection in a properties tree view into typed element lists, and supplies the
 * tree's behaviour object. The two figure methods resolve each selected pointer to its node
 * through findNode and cast the node's data to the element type of the list being built.
 * createTreeMM wires up a UFSPropertiesTreeMMImpl, which reads the current tree state from a model
 * but never writes to it. Selection and expansion changes are computed from the model's current
 * value and pushed, as whole new values, through the two setter callbacks.
 */
using System;

namespace genrap {
namespace ui {
namespace appLogic {
namespace ufscomp {
namespace ufsproperties {

public class UFSPropertiesTree {

   /// <summary>
   /// Results follow selection order, and an empty selection yields EMPTY. The cast assumes every
   /// selected node holds a UFEntityElem; any other data type throws InvalidCastException. The
   /// return value of add is kept, so the list is built by reassignment.
   /// </summary>
   public static ufn.intf.types.UFEntityElems figureSelectedDataForExcludesTree( ui.compLib.types.TreeNodesPtr sel, ui.compLib.types.TreeViewNodes nodes ) {
      ufn.intf.types.UFEntityElems result = ufn.intf.types.UFEntityElems.EMPTY;
      for (int i = 0; i < sel.size(); ++i) {
         ui.compLib.types.TreeViewNode node = findNode( nodes, sel.get( i ) );
         schema.runtime.datatypes.ImmObject data = node.tryGetData();
         ocean.common.Err.errN( (Object) data );
         result = result.add( (ufn.intf.types.UFEntityElem) data );
      }
      return result;
   }


   /// <summary>
   /// Same walk as above, for trees whose node data are UFSchemaElemWithProperty.
   /// </summary>
   public static ufn.intf.types.UFSchemaElemWithPropertyArray figureSelectedData( ui.compLib.types.TreeNodesPtr sel, ui.compLib.types.TreeViewNodes nodes ) {
      ufn.intf.types.UFSchemaElemWithPropertyArray result = ufn.intf.types.UFSchemaElemWithPropertyArray.EMPTY;
      for (int i = 0; i < sel.size(); ++i) {
         ui.compLib.types.TreeViewNode node = findNode( nodes, sel.get( i ) );
         schema.runtime.datatypes.ImmObject data = node.tryGetData();
         ocean.common.Err.errN( (Object) data );
         result = result.add( (ufn.intf.types.UFSchemaElemWithProperty) data );
      }
      return result;
   }


   /// <summary>
   /// Shared lookup for both figure methods; the found node goes through Err.errN before the caller
   /// reads its data.
   /// </summary>
   private static ui.compLib.types.TreeViewNode findNode( ui.compLib.types.TreeViewNodes nodes, ui.compLib.types.TreeNodePtr ptr ) {
      ui.compLib.types.TreeViewNode node = ui.appLogic.helpers.TreeViewHelper.tryFindTreeNode( nodes, ptr );
      ocean.common.Err.errN( (Object) node );
      return node;
   }


   /// <summary>
   /// The argument order differs from the constructor's, where expNdsSetter and treeMMIntf swap
   /// places. Keep this mapping when adding parameters.
   /// </summary>
   public static ui.compLib.@base.MultiTreeMM createTreeMM( ocean.models.Model getter, ocean.common.ArgProc setter, ocean.common.ArgProc expNdsSetter, UFPropertiesTreeMMIntf treeMMIntf ) {
      return new UFSPropertiesTreeMMImpl( getter, setter, treeMMIntf, expNdsSetter );
   }


   public class UFSPropertiesTreeMMImpl : ui.compLib.@base.MultiTreeMM {
      public readonly ocean.common.ArgProc expNdsSetter;

      public readonly ocean.models.Model treeModel;

      public readonly ocean.common.ArgProc nodesSetter;

      public readonly UFPropertiesTreeMMIntf treeMMIntf;

      private ui.compLib.types.MultiSelTreeView getModel() {
         return (ui.compLib.types.MultiSelTreeView) treeModel.get();
      }

      /// <summary>
      /// Replaces the whole selection; nothing is merged with the current one.
      /// </summary>
      public virtual void setSelectedNodes( ui.compLib.types.TreeNodesPtr ptrs ) {
         nodesSetter.run( (Object) ptrs );
      }

      /// <summary>
      /// Reads the current selection from the model, appends ptr and pushes the full list. The new
      /// list is always derived from the model's value at the time of the call.
      /// </summary>
      public virtual void addToSelection( ui.compLib.types.TreeNodePtr ptr ) {
         UFSPropertiesTreeMMImpl _thisObj /* UFSPropertiesTree$UFSPropertiesTreeMMImpl */ = this;
         ui.compLib.types.TreeNodesPtr ptrs = _thisObj.getModel().getNodesPtr();
         ptrs = ptrs.add( ptr );
         nodesSetter.run( (Object) ptrs );
      }

      /// <summary>
      /// Removal goes by position: the index of ptr is found first, then that entry is removed and
      /// the remaining list is pushed back.
      /// </summary>
      public virtual void removeFromSelection( ui.compLib.types.TreeNodePtr ptr ) {
         ui.compLib.types.TreeNodesPtr ptrs = ((ui.compLib.types.MultiSelTreeView) treeModel.get()).getNodesPtr();
         ptrs = ptrs.remove( ptrs.find( ptr ) );
         nodesSetter.run( (Object) ptrs );
      }

      public virtual void handleDoubleClick( ui.compLib.types.TreeNodePtr ptr ) {
         treeMMIntf.doubleClick( ptr );
      }

      /// <summary>
      /// Dragging is never started from this tree.
      /// </summary>
      public virtual bool startDrag( bool special ) {
         return false;
      }

      /// <summary>
      /// The helper derives a new expanded set from the current one and ptr, and the whole set is
      /// written back through expNdsSetter.
      /// </summary>
      public virtual void expand( ui.compLib.types.TreeNodePtr ptr ) {
         ui.compLib.types.MultiSelTreeView model = (ui.compLib.types.MultiSelTreeView) treeModel.get();
         ui.compLib.types.TreeNodePtrSet expandedSet = ui.appLogic.helpers.TreeViewHelper.changeExpNodePtrSet( model.getExpandedNodes(), ptr );
         expNdsSetter.run( (Object) expandedSet );
      }

      /// <summary>
      /// Key presses are ignored.
      /// </summary>
      public virtual void keyPressed( ui.compLib.types.TreeKey key ) {
      }

      /// <summary>
      /// Renaming is ignored.
      /// </summary>
      public virtual void setName( ui.compLib.types.TreeNodePtr ptr, String nameToSet ) {
      }

      /// <summary>
      /// Mirrors expand, but uses the collapse helper to derive the set that is written back.
      /// </summary>
      public virtual void collapse( ui.compLib.types.TreeNodePtr ptr ) {
         ui.compLib.types.MultiSelTreeView model = (ui.compLib.types.MultiSelTreeView) treeModel.get();
         ui.compLib.types.TreeNodePtrSet nodePtrSet = ui.appLogic.helpers.TreeViewHelper.getCollapsedNodePtrSet( model.getExpandedNodes(), ptr );
         expNdsSetter.run( (Object) nodePtrSet );
      }

      public UFSPropertiesTreeMMImpl( ocean.models.Model getter, ocean.common.ArgProc setter, UFPropertiesTreeMMIntf treeMMIntf, ocean.common.ArgProc expNdsSetter ) {
         this.treeModel = getter;
         this.nodesSetter = setter;
         this.treeMMIntf = treeMMIntf;
         this.expNdsSetter = expNdsSetter;
      }
   }
}
}
}
}
}
}
