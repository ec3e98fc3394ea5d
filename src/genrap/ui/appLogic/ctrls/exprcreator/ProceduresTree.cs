/*
 * Builds the procedure tree shown in the expression creator from the function definitions. getTree
 * narrows the function list in user mode and then creates a fresh instance that walks every
 * function through addChild. addChild gives each function an insert node and one node per
 * parameter. For a table-returning function it also adds column nodes and link nodes taken from
 * FieldsTree. Functions that fail the interface checks are dropped, and the top-level nodes are
 * sorted by name.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using genrap.lang.helpers;
using genrap.ufn.intf.types;
using genrap.ui.appLogic.ctrls.exprcreator.helpers;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.resources;
using genrap.ui.compLib.types;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.melvoro.intf;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using ocean.common;
using RecAttrType = genrap.odl.intf.types.erschema.RecAttrType;

namespace genrap.ui.appLogic.ctrls.exprcreator
{
    public class ProceduresTree {
      private readonly Dictionary dict;
      private readonly EntityDefs entities;
      private readonly ExpressionCreatorIntf ecIntf;
      private readonly FieldsTree ftree;
      /// <summary>
      /// Created once in the constructor and passed to every check call made while building one
      /// tree.
      /// </summary>
      private readonly MelvoRoIntfFunc melvoRoIntf;

      private ProceduresTree(EntityDefs entities, Dictionary dict, ExpressionCreatorIntf ecIntf, FieldsTree ftree)
      {
        this.entities = entities;
        this.dict = dict;
        this.ecIntf = ecIntf;
        this.ftree = ftree;
        this.melvoRoIntf = ecIntf.createMelvoRoIntf();
      }

      /// <summary>
      /// Each call builds a new instance, so no state carries over between trees; in user mode
      /// cropFuncs first narrows the functions against uffuncs.
      /// </summary>
      public static TreeViewNodes getTree(Dictionary dict, ExpressionCreatorIntf ecIntf, UFFunDict uffuncs, FieldsTree ftree)
      {
        EntityDefs entities = ecIntf.getEntities();
        FunctionDefs functions = ecIntf.getFunctions();
        if (ecIntf.getUserMode()) {
          functions = EntityHelper.cropFuncs(functions, uffuncs);
        }
        ProceduresTree tree = new ProceduresTree(entities, dict, ecIntf, ftree);
        return tree.createRoot(functions);
      }

      private TreeViewNodes createRoot(FunctionDefs functions)
      {
        TreeViewNodes nodes = TreeViewNodes.EMPTY;
        foreach (FunctionDefs.Entry e in functions.getAll()) {
          Err.errN(e);
          nodes = addChild(nodes, e.key, e.value);
        }
        {
          // Ids are assigned from insertion order before this sort runs.
          return TreeHelper.sortByName(nodes);
        }
      }

      /// <summary>
      /// Returns nodes unchanged when the function is filtered out; otherwise returns nodes with
      /// one more entry, a leaf or a folder.
      /// </summary>
      private TreeViewNodes addChild(TreeViewNodes nodes, String name, Function value)
      {
        FunctionRef funRef = FunctionRef.create(name);
        String cmLabel = ecIntf.getProcedureLabel(funRef);
        TreeViewNodes children = TreeViewNodes.EMPTY;
        children = addClickMe(children, cmLabel, value.getParams().size());
        children = addParams(children, value.getParams());
        ReturnType retType = value.getReturnType();
        // Simple and unknown return types only need checkProcedure to pass; they get no column or
        // link nodes.
        if (retType.isSimple() || retType.isUnknown())
        {
          if (!ecIntf.checkProcedure(melvoRoIntf, funRef))
          {
            return nodes;
          }
        }
        else if (retType.isTable())
        {
          // A table result is treated as an entity with the procedure's own name, so it must pass
          // checkEntity before its columns and links are added.
          EntityRef entRef = EntityRef.create(name);
          if (!ecIntf.checkEntity(melvoRoIntf, entRef))
          {
            return nodes;
          }
          children = addProcReturnValues(children, entRef);
          children = addProcLinks(children, entRef);
        }
        else {
          // Any return kind that is neither simple, unknown nor table ends in an exception built
          // from retType.
          throw Err.errM(retType);
        }
          String label = ecIntf.getProcedureLabel(funRef, retType);
          // children always starts with the insert node, so a size of 1 means no parameters,
          // columns or links. A parameterless simple function, for example, becomes a single leaf
          // using the function icon and paramCount 0. Anything more becomes a folder.
          if (children.size() == 1) {
            return addProcInsert(nodes, ecIntf.getIconForFun(funRef), label, cmLabel, 0);
          }
          else {
            return addProcFolder(nodes, label, children, funRef);
          }
      }

      private TreeViewNodes addClickMe(TreeViewNodes nodes, String name, int paramCount) {

        // The node text comes from the dictionary, while the procedure label is carried as the
        // name inside the ProcedureSpec.
        String label = getStr(dict.get(OtherlabelDictLabelKeys.getInsertProcedure()));
        return addProcInsert(nodes, IconsFunc.FUNCTION, label, name, paramCount);
      }

      private static TreeViewNodes addProcInsert(TreeViewNodes nodes, Image icon, String label, String name, int paramCount) {

        // Only insert nodes carry a FieldTreeNode value; folder, parameter and column nodes pass
        // null there.
        ProcedureSpec proc = ProcedureSpec.create(name, paramCount);
        FieldTreeNode tnv = FieldTreeNode.createProc(proc);
        TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), icon, icon, null, tnv, TreeChildren.createNone());
        return nodes.add(n);
      }

      private TreeViewNodes addProcFolder(TreeViewNodes nodes, String label, TreeViewNodes children, FunctionRef funRef) {

        TreeChildren c = TreeChildren.createChildren(children);
        Image icon = ecIntf.getIconForFun(funRef);
        TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), icon, icon, null, null, c);
        return nodes.add(n);
      }

      private TreeViewNodes addParams(TreeViewNodes elems, FunctionParams @params) {
        for (int i = 0; i < @params.size(); i++) {
          FunctionParam param = @params.get(i);
          String paramLabel = ecIntf.getProcedureParamLabel(param);
          elems = addParam(elems, paramLabel);
        }
        return elems;
      }

      private static TreeViewNodes addParam(TreeViewNodes nodes, String label) {
 
        TreeChildren c = TreeChildren.createNone();
        TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.BULLET_ARROW, IconsFunc.BULLET_ARROW, null, null, c);
        return nodes.add(n);
      }

      private TreeViewNodes addProcReturnValues(TreeViewNodes elems, EntityRef entRef)
      {
        // A name with no matching entity adds no column nodes, and the folder is still built from
        // the other children.
        Entity entity = ecIntf.getEntities().tryGet(entRef.getEntityName());
        if (entity != null) {
          foreach (RecAttrType.Entry e in entity.getAttr().getAll()) {
            Err.errN(e);
            AttrRef attrRef = AttrRef.create(e.key);
            // Attributes failing checkAttr are skipped, so the column list can be shorter than the
            // entity's attributes.
            if (ecIntf.checkAttr(melvoRoIntf, entRef, attrRef)) {
              String attrLabel = ecIntf.getProcedureReturnValueLabel(attrRef, e.value);
              elems = addReturnValue(elems, attrLabel);
            }
          }
        }
        {
          return elems;
        }
      }
      private TreeViewNodes addReturnValue(TreeViewNodes nodes, String label) {

        TreeChildren c = TreeChildren.createNone();
        TreeViewNode n = TreeViewNode.create(getId(nodes), label, EditableOption.createNo(), IconsFunc.COLUMN, IconsFunc.COLUMN, null, null, c);
        return nodes.add(n);
      }

      private TreeViewNodes addProcLinks(TreeViewNodes elems, EntityRef entRef) {

        // Links are resolved from local environment (0, 0) with an empty path, as a root entity of
        // the fields tree.
        EnvRef envRef = EnvRef.createLocal(LocalEnvRef.create(0, 0));
        return ftree.addEntityRefNodes(elems, envRef, LinkPath.EMPTY, entRef);
      }

      /// <summary>
      /// The id is the sibling count before adding, so the first child gets "0" and the third gets
      /// "2"; ids are unique only within one sibling list.
      /// </summary>
      private static String getId(TreeViewNodes nodes) {
        return nodes.size().ToString();
      }

        private static String getStr(ocean.models.Model strModel)
        {
            // The model's value is cast, so it must hold a String.
            return (String)(strModel.get());
        }
    }
}
