/*
 * Runs the "add user expression from the current report expression" action through the public
 * addUFExprActionProc, which calls doSimpleWizard. The wizard reads the logic and document models
 * and takes the current report expression. It turns that expression into a potential user
 * expression, inlines it against the current expression environment and asks the user for a name
 * through UFExprFromReportDialog. It then gives the expression a free attribute name and passes it
 * to logicMM.addUFExprs. Each stage returns without changes when there is no logic, no usable
 * global expression or no extraction, or when the user cancels. UFExprHelper.findUnusedAttr finds
 * the attribute name by appending 1, 2 and so on until a name is free.
 */
using genrap.odl.intf.types.query;

namespace genrap.ui.appLogic.ufscomp
{
  public class UFExprFromReportMgr
  {
    private readonly genrap.ui.framework.ParentComp pc;
    private readonly genrap.ui.compLib.@base.CompsFactory cf;
    private readonly genrap.ui.lang.Dictionary dictionary;
    private readonly ocean.models.Model docM;
    private readonly ocean.models.Model logicM;
    private readonly genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM;

    private readonly genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc;
    private readonly genrap.ui.appLogic.intf.ExpressionIntf exprFunc;

    /// <summary>
    /// Procedure exposed for binding to a UI action; each run performs one complete wizard pass.
    /// </summary>
    public readonly ocean.common.Proc addUFExprActionProc;

    public UFExprFromReportMgr(
        ocean.models.Model docM,
        ocean.models.Model logicM,
        genrap.logic.intf.appliers.LogicCmd.MMIntf logicMM,
        genrap.ui.framework.ParentComp pc,
        genrap.ui.compLib.@base.CompsFactory cf,
        genrap.ui.appLogic.intf.ExprTextIntf exprTextFunc,
        genrap.ui.appLogic.intf.ExpressionIntf exprFunc,
        genrap.ui.lang.Dictionary dictionary)
    {
      this.docM = docM;
      this.logicM = logicM;
      this.logicMM = logicMM;
      this.pc = pc;
      this.cf = cf;
      this.exprTextFunc = exprTextFunc;
      this.exprFunc = exprFunc;
      this.dictionary = dictionary;

      // Created last, after all fields are assigned, because the procedure calls back into this
      // instance.
      this.addUFExprActionProc = getAddUFExprProc();
    }

    private ocean.common.Proc getAddUFExprProc()
    {
      return new AddUFExprProc(this);
    }

    private void doSimpleWizard()
    {
      // logicM must hold an ExtLogic; the cast throws otherwise.
      genrap.logic.intf.appliers.ExtLogic inputDocument = (genrap.logic.intf.appliers.ExtLogic)this.logicM.get();
      genrap.logic.intf.appliers.Logic logic = tryGetLogic(inputDocument.getLogicOption());

      if (logic == null)
      {
        return;
      }

      genrap.odl.intf.types.erschema.ERSchema er = getERSchema();
      genrap.reportschema.ExprWithEnvs exprWithEnvs = exprFunc.tryGetExprWithEnvs();
      if (exprWithEnvs == null)
      {
        return;
      }

      genrap.ufn.intf.types.UFNames enhancedUFNames = genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(inputDocument.getUfs());
      // Starts empty and receives at most one expression, the one confirmed in the dialog.
      genrap.ufn.intf.types.UFPotExprs exprs = genrap.ufn.intf.types.UFPotExprs.EMPTY;
      genrap.ufn.intf.types.UFPotExpr expr = tryGetUFPotExpr(er, exprWithEnvs);
      if (expr == null)
      {
        return;
      }
      // Inlining happens before the dialog, so the dialog works with the expanded form.
      expr = expand(expr, er);
      expr = tryShowDialog(er, expr, enhancedUFNames, inputDocument.getUfs().getExprs(), false);
      if (expr == null)
      {
        return;
      }
      exprs = exprs.add(expr);

      // The schema is extended with the existing user expressions so that setUniqueAttrs sees
      // their attributes as taken.
      er = genrap.ufn.UFNFactory.createUFExprs().addUFExprs(er, inputDocument.getUfs().getExprs());
      exprs = setUniqueAttrs(exprs, er);

      // The only step that changes application state; all earlier exits leave the logic untouched.
      logicMM.addUFExprs(exprs);
    }

    /// <summary>
    /// With no current expression environment, the expression is returned unchanged. Otherwise its
    /// value expression is inlined against that environment and the schema.
    /// </summary>
    private genrap.ufn.intf.types.UFPotExpr expand(genrap.ufn.intf.types.UFPotExpr ufPotExpr,
                                                   genrap.odl.intf.types.erschema.ERSchema er)
    {
      genrap.odl.intf.types.query.ExtendedEnv env = exprTextFunc.tryGetCurrentExprEnv();
      genrap.odl.intf.types.expr.ValueExpr expandedExpr;
      genrap.ufn.intf.types.UFPotExpr res;
      if (env == null)
      {
        res = ufPotExpr;
      }
      else
      {
        expandedExpr = exprFunc.inline(ufPotExpr.getExpr(), env, er);
        res = ufPotExpr.setExpr(expandedExpr);
      }
      return res;
    }

    private genrap.ufn.intf.types.UFPotExpr tryGetUFPotExpr(genrap.odl.intf.types.erschema.ERSchema schema,
                                                            genrap.reportschema.ExprWithEnvs exprWithEnvs)
    {
      // Only global expressions go further; local, error and base-reference holders end here with
      // null.
      genrap.odl.intf.types.expr.ValueExpr ext = tryGetExpr(exprWithEnvs.getExpr());
      if (ext == null)
      {
        return null;
      }
      // The type comes from the expression environment together with its expression dictionary;
      // getExprType falls back to string when no type can be found.
      genrap.odl.intf.types.datatypes.DataType exprType = getExprType(ext, ExtendedEnv.create(exprWithEnvs.getEnv(), exprWithEnvs.getExprs()));

      genrap.logic.intf.appliers.ExtLogic logOptW = (genrap.logic.intf.appliers.ExtLogic)this.logicM.get();
      genrap.logic.intf.appliers.Logic logOpt = tryGetLogic(logOptW.getLogicOption());
      if (logOpt == null)
      {
        return null;
      }

      genrap.ufn.intf.types.UFPotExpr skipStr = genrap.ufn.UFNFactory.create()
        .tryExtractWithStringType(schema, ext, exprWithEnvs.getEnv(), logOpt.getEntityStack());
      genrap.ufn.intf.types.UFPotExpr decl;
      // A null extraction passes straight through as null, which makes doSimpleWizard stop.
      // Otherwise the extracted expression takes the computed type.
      if (skipStr != null)
      {
        decl = skipStr.setType(exprType);
      }
      else
      {
        decl = skipStr;
      }
      return decl;
    }

    private genrap.odl.intf.types.datatypes.DataType getExprType(genrap.odl.intf.types.expr.ValueExpr expr, genrap.odl.intf.types.query.ExtendedEnv env)
    {
      genrap.odl.intf.types.datatypes.DataType result = exprTextFunc.tryGetDataType(expr, env);
      if (result == null)
      {
        result = genrap.odl.intf.types.datatypes.DataType.createString();
      }
      return result;
    }

    /// <summary>
    /// Global expressions yield their value expression. Local, error and base-reference cases yield
    /// null, and any other kind of holder or expression throws.
    /// </summary>
    private genrap.odl.intf.types.expr.ValueExpr tryGetExpr(genrap.reportschema.ExprHolder holder)
    {
      genrap.odl.intf.types.expr.ValueExpr expr;
      if (holder.isExpr())
      {
        genrap.reportschema.document.Expr docExpr = holder.asExpr().getExpr();
        genrap.reportschema.document.ExprKind build = docExpr.getExpr();
        if (build.isGlobal())
        {
          expr = build.asGlobal().getExpr();
        }
        else if (build.isLocal() || build.isError())
        {
          expr = null;
        }
        else
        {
          throw ocean.common.Err.errM(build);
        }
      }
      else if (holder.isBaseRef())
      {
        expr = null;
      }
      else
      {
        throw ocean.common.Err.errM(holder);
      }
      return expr;
    }

    /// <summary>
    /// Named expressions get the first free attribute name derived from their name, and unnamed
    /// ones get a null attribute. getUFNames re-reads the logic model on each named entry.
    /// </summary>
    private genrap.ufn.intf.types.UFPotExprs setUniqueAttrs(genrap.ufn.intf.types.UFPotExprs exprs0, genrap.odl.intf.types.erschema.ERSchema er)
    {
      genrap.ufn.intf.types.UFPotExprs exprs = exprs0;
      for (int i = 0; i < exprs.size(); i++)
      {
        genrap.ufn.intf.types.UFPotExpr ufPotExpr0 = exprs.get(i);
        string ufName = ufPotExpr0.tryGetName();
        if (ufName != null)
        {
          genrap.odl.intf.types.expr.AttrRef attr = UFExprHelper.findUnusedAttr(er, getUFNames(), ufPotExpr0.getEntity(), ufName);
          genrap.ufn.intf.types.UFPotExpr ufPotExpr2 = ufPotExpr0.setAttr(attr);
          exprs = exprs.put(i, ufPotExpr2);
        }
        else
        {
          genrap.ufn.intf.types.UFPotExpr ufPotExpr2 = ufPotExpr0.setAttr(null);
          exprs = exprs.put(i, ufPotExpr2);
        }
      }
      return exprs;
    }

    /// <summary>
    /// Passes exprTextFunc as the dialog's pretty printer.
    /// </summary>
    private genrap.ufn.intf.types.UFPotExpr tryShowDialog(
        genrap.odl.intf.types.erschema.ERSchema er,
        genrap.ufn.intf.types.UFPotExpr expr,
        genrap.ufn.intf.types.UFNames ufn,
        genrap.ufn.intf.types.UFExprs ufExprs,
        bool fullDialog)
    {
      return UFExprFromReportDialog.tryShowDialog(pc, cf, er, expr, exprTextFunc, ufn, ufExprs, fullDialog, dictionary);
    }

    private genrap.odl.intf.types.erschema.ERSchema getERSchema()
    {
      genrap.logic.intf.appliers.DocumentOption docOpt = (genrap.logic.intf.appliers.DocumentOption)this.docM.get();
      return genrap.ui.appLogic.helpers.ODDLHelper.getERSchema(docOpt);
    }

    private genrap.ufn.intf.types.UFSchema getUFSchema()
    {
      return ((genrap.logic.intf.appliers.ExtLogic)this.logicM.get()).getUfs();
    }

    private genrap.ufn.intf.types.UFNames getUFNames()
    {
      return genrap.ufn.helpers.UFNHelpers.getEnhancedUFNames(getUFSchema());
    }

    /// <summary>
    /// None maps to null and a present logic to itself; any other option throws.
    /// </summary>
    private genrap.logic.intf.appliers.Logic tryGetLogic(genrap.logic.intf.appliers.LogicOption logOpt)
    {
      genrap.logic.intf.appliers.Logic logic;
      if (logOpt.isNone())
      {
        logic = null;
      }
      else if (logOpt.isLogic())
      {
        logic = logOpt.asLogic();
      }
      else
      {
        throw ocean.common.Err.errM(logOpt);
      }
      return logic;
    }

    /// <summary>
    /// Adapts doSimpleWizard to the Proc interface so it can be stored in addUFExprActionProc.
    /// </summary>
    private sealed class AddUFExprProc : ocean.common.Proc
    {
      private readonly UFExprFromReportMgr mgr;

      public AddUFExprProc(UFExprFromReportMgr mgr)
      {
        this.mgr = mgr;
      }

      public void run()
      {
        mgr.doSimpleWizard();
      }
    }
  }

  public class UFExprHelper
  {
    /// <summary>
    /// Checks the bare name first, then the name with 1, 2, 3 and so on appended, against schema
    /// attributes, user-defined attributes and existing user expressions of the entity. With ufName
    /// "Sum", if "Sum" and "Sum1" are taken, the result is an attribute reference to "Sum2". The
    /// loop exits only when a free name is found.
    /// </summary>
    public static genrap.odl.intf.types.expr.AttrRef findUnusedAttr(
        genrap.odl.intf.types.erschema.ERSchema er,
        genrap.ufn.intf.types.UFNames ufn,
        genrap.odl.intf.types.expr.EntityRef ent,
        string ufName)
    {
      genrap.odl.intf.types.expr.AttrRef attrRef;
      if (!UFNameChecker.columnNameExists(ufName, genrap.ufn.helpers.UFNHelpers.tryGetEntityAttrs(er, ent), ufn.getAttr().getByName().tryGet(ufName), ufn.tryGetUfExprs(), ent))
      {
        attrRef = genrap.odl.intf.types.expr.AttrRef.create(ufName);
      }
      else
      {
        int i = 1;
        while (true)
        {
          string name = ufName + i;
          if (!UFNameChecker.columnNameExists(name, genrap.ufn.helpers.UFNHelpers.tryGetEntityAttrs(er, ent), ufn.getAttr().getByName().tryGet(name), ufn.tryGetUfExprs(), ent))
          {
            attrRef = genrap.odl.intf.types.expr.AttrRef.create(name);
            break;
          }
          i++;
        }
      }
      return attrRef;
    }
  }
}
