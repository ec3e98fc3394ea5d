/*
 * Shows a modal OK/Cancel dialog where the user names a potential user-defined expression taken
 * from a report. It returns that expression renamed, or null if the user cancels. The static entry
 * point builds a private Dialog. At construction the Dialog picks a default name: a dictionary
 * label, plus a counter when needed, until no column of the expression's entity uses it. tryDoShow
 * builds a one-column panel with the entity label and an edit box bound to nameSM, whose validator
 * rejects names already taken. fillMainPanel must run before the initial focus is set, so the edit
 * box's focus transfer replaces the empty placeholder.
 */
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.framework.types;
using genrap.lang.helpers;
using genrap.odl.intf.types.query;
using ocean.models;

namespace genrap.ui.appLogic.ufscomp
{
  public class UFExprFromReportDialog
  {
    /// <summary>
    /// The unknown identifier; prettyPrint passes it as the environment identifier when building the
    /// entity environment.
    /// </summary>
    private static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();

    /// <summary>
    /// Builds a new Dialog for each call, so nothing carries over between calls; the result is
    /// whatever tryDoShow returns.
    /// </summary>
    public static genrap.ufn.intf.types.UFPotExpr tryShowDialog(
        genrap.ui.framework.ParentComp pc,
        genrap.ui.compLib.@base.CompsFactory cf,
        genrap.odl.intf.types.erschema.ERSchema er,
        genrap.ufn.intf.types.UFPotExpr expr,
        genrap.ui.appLogic.intf.ExprTextIntf exprFunc,
        genrap.ufn.intf.types.UFNames ufn,
        genrap.ufn.intf.types.UFExprs ufExprs,
        bool fullDialog,
        genrap.ui.lang.Dictionary dictionary)
    {
      return new Dialog(cf, er, expr, exprFunc, ufn, ufExprs, fullDialog, dictionary).tryDoShow(pc);
    }

    private sealed class Dialog
    {
      private readonly genrap.ui.compLib.@base.CompsFactory cf;
      private readonly genrap.ui.appLogic.intf.ExprTextIntf exprFunc;
      private readonly genrap.ufn.intf.types.UFNames ufn;
      private readonly genrap.ui.lang.Dictionary dictionary;

      private readonly genrap.ufn.intf.types.UFPotExpr expr;
      /// <summary>
      /// Default name, computed once in the constructor from the ufExprs passed in.
      /// </summary>
      private readonly string name;
      /// <summary>
      /// Holds a StringInput rather than a plain string. It starts valid with the default name, the
      /// edit box writes user input into it, and getName reads it back after OK.
      /// </summary>
      private readonly ocean.models.SimpleModel nameSM;
      private readonly genrap.odl.intf.types.erschema.ERSchema er;
      /// <summary>
      /// Starts as the empty procedure so tryDoShow always has something to pass; fillMainPanel
      /// replaces it with the edit box's focus transfer.
      /// </summary>
      private ocean.common.Proc initialFocusTransfer;

      public Dialog(
          genrap.ui.compLib.@base.CompsFactory cf,
          genrap.odl.intf.types.erschema.ERSchema er,
          genrap.ufn.intf.types.UFPotExpr expr,
          genrap.ui.appLogic.intf.ExprTextIntf exprFunc,
          genrap.ufn.intf.types.UFNames ufn,
          genrap.ufn.intf.types.UFExprs ufExprs,
          bool fullDialog,
          genrap.ui.lang.Dictionary dictionary)
      {
        initialFocusTransfer = CompsHelper.EMPTY_PROC;
        this.cf = cf;
        this.er = er;
        this.exprFunc = exprFunc;
        this.ufn = ufn;
        this.expr = expr;
        this.dictionary = dictionary;

        // The name must be computed before nameSM is created, because nameSM is seeded with it.
        this.name = getDefaultName(expr, ufExprs);
        this.nameSM = new ocean.models.SimpleModel(genrap.ui.appLogic.dialog.types.StringInput.createValid(name));
      }

      /// <summary>
      /// Renders the expression's value expression in an environment made from its own entity.
      /// </summary>
      private string getExprText(genrap.ufn.intf.types.UFPotExpr expr)
      {
        genrap.odl.intf.types.expr.EntityRef ent = expr.getEntity();
        return prettyPrint(expr.getExpr(), ent);
      }

      /// <summary>
      /// Maps the entity's schema name to its user-facing name through ufn.
      /// </summary>
      private string getEntityName(genrap.ufn.intf.types.UFPotExpr expr)
      {
        genrap.odl.intf.types.expr.EntityRef ent = expr.getEntity();
        return genrap.ufn.helpers.UFNHelpers.getEntityUFName(this.ufn, ent.getEntityName());
      }

      /// <summary>
      /// Wraps the value expression as a global query-variable reference. It builds an environment
      /// holding only ent under UNKNOWN and passes that environment, with an empty ExprDict, as
      /// both environment arguments. A null from the pretty printer becomes the text "!ERROR!".
      /// </summary>
      private string prettyPrint(
          genrap.odl.intf.types.expr.ValueExpr expr,
          genrap.odl.intf.types.expr.EntityRef ent)
      {
        genrap.reportschema.document.ExprKind exprKind = genrap.reportschema.document.ExprKind.createGlobal(
            RSQueryVarRef.create(expr));
        genrap.odl.intf.types.query.QueryEnv env = genrap.odl.ODLFactory.createEnvHelpers().mkEntityEnv(UNKNOWN, ent);
        string text = exprFunc.tryPrettyPrintExpr(
            exprKind, ExtendedEnv.create(env, ExprDict.EMPTY), ExtendedEnv.create(env, ExprDict.EMPTY), this.ufn);
        return text == null ? "!ERROR!" : text;
      }

      private string getDefaultName(genrap.ufn.intf.types.UFPotExpr expr, genrap.ufn.intf.types.UFExprs ufExprs)
      {
        genrap.odl.intf.types.expr.EntityRef entRef = expr.getEntity();
        return this.getName(entRef, ufExprs);
      }

      /// <summary>
      /// Tries the bare label first, then the label with 1, 2, 3 and so on appended. With label
      /// "X", if "X" and "X1" are taken, the result is "X2". The loop ends only when a free name is
      /// found.
      /// </summary>
      private string getName(genrap.odl.intf.types.expr.EntityRef entRef, genrap.ufn.intf.types.UFExprs ufExprs)
      {
        string inc = (string)dictionary.get(OtherlabelDictLabelKeys.getUfexprDefaultName()).get();
        int i = 0;
        string name = inc;
        while (existsUFExprName(ufExprs, entRef, name))
        {
          i++;
          name = inc + i;
        }
        return name;
      }

      private bool existsUFExprName(genrap.ufn.intf.types.UFExprs ufExprs, genrap.odl.intf.types.expr.EntityRef entRef, string name)
      {
        // A name counts as taken if it clashes with the entity's schema attributes, a user-defined
        // attribute of that name, or the given user expressions for entRef.
        bool state = UFNameChecker.columnNameExists(name, genrap.ufn.helpers.UFNHelpers.tryGetEntityAttrs(er, entRef),
                                                    this.ufn.getAttr().getByName().tryGet(name), ufExprs, entRef);
        return state;
      }

      /// <summary>
      /// Adds three rows in order: the entity's user-facing name in a dictionary label, a blank
      /// spacer label, and an always-enabled edit box 20 character units wide. It then records the
      /// box's focus transfer.
      /// </summary>
      private void fillMainPanel(genrap.ui.framework.Panel panel, genrap.ui.appLogic.dialog.DialogContent content)
      {
        ocean.models.Model enabledM = new ConstModel(java.lang.Boolean.TRUE);
        CompsHelper.addToPanel(panel, cf.createTextLabel(dictionary.get(OtherlabelDictLabelKeys.getAddedColumnEntity(), new ConstModel(getEntityName(expr)))));
        CompsHelper.addToPanel(panel, cf.createTextLabel(new ConstModel(" ")));
        // Reads and writes through nameSM's model and setter, so the value typed here is what
        // getName returns. Duplicate names are rejected by getInputValidator.
        InputField inputField = InputField.createStr(nameSM.getModel(), nameSM.getSetter(), dictionary.get(LabelDictLabelKeys.getUfexprWizardDialog()), getInputValidator(),
                                                     CharGraphicUnit.create(20), enabledM, ToStringFilterHelper.getFromAny(), content);
        genrap.ui.framework.CompHandle editBox = EditBox.create(cf, inputField);
        initialFocusTransfer = editBox.getFocusTransfer();
        CompsHelper.addToPanel(panel, editBox);
      }

      private genrap.ui.appLogic.dialog.StringValidator getInputValidator()
      {
        // Wraps NameValidator with a dictionary label for the object being named, so the error
        // messages can refer to it.
        genrap.ui.appLogic.dialog.StringValidator stringValidator = ValidatorHelper.getStringValidator(
            new NameValidator(this),
            dictionary.get(OtherlabelDictLabelKeys.getUfexprWizardDialogLabelObject()), dictionary
            );
        return stringValidator;
      }

      public genrap.ufn.intf.types.UFPotExpr tryDoShow(genrap.ui.framework.ParentComp pc)
      {
        ocean.models.Model promptM = dictionary.get(HeaderDictLabelKeys.getUfexprWizardDialogPrompt());
        genrap.ui.framework.Panel panel = genrap.ui.framework.FrameworkCreator.createPanel(new UniLayout(1, 0));
        DialogContent dialCont = new DialogContent(promptM, panel.getHandle());
        fillMainPanel(panel, dialCont);
        // Must follow fillMainPanel; before that, initialFocusTransfer is still the empty
        // procedure.
        dialCont.setInitialFocusTransfer(initialFocusTransfer);

        genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(
            pc, cf, dictionary.get(TitleDictLabelKeys.getUfexprWizardDialog()), dialCont, dictionary
            );
        genrap.ufn.intf.types.UFPotExpr newExpr;
        // OK returns the renamed expression and Cancel returns null. Any other dialog result is
        // treated as an error and thrown.
        if (dialogResult.isOK())
        {
          newExpr = getNamedExprs();
        }
        else if (dialogResult.isCANCEL())
        {
          newExpr = null;
        }
        else
        {
          throw ocean.common.Err.errM(dialogResult);
        }
        return newExpr;
      }

      /// <summary>
      /// Returns the result of setName on the stored expression; the expr field itself is not
      /// reassigned.
      /// </summary>
      private genrap.ufn.intf.types.UFPotExpr getNamedExprs()
      {
        string newName = getName();
        return expr.setName(newName);
      }

      private string getName()
      {
        // The model value is cast to StringInput, so nameSM must only ever hold StringInput
        // values.
        return genrap.ui.appLogic.dialog.InputHelper.getString((genrap.ui.appLogic.dialog.types.StringInput)this.nameSM.getModel().get());
      }

      /// <summary>
      /// Nested so it can read the Dialog's private dictionary, expr, er and ufn fields.
      /// </summary>
      private sealed class NameValidator : genrap.ui.appLogic.dialog.Validator
      {
        private readonly Dialog dialog;

        public NameValidator(Dialog dialog)
        {
          this.dialog = dialog;
        }

        /// <summary>
        /// The input is cast to string. A taken name yields a semantic-invalid result carrying the
        /// dictionary message and the offending string; otherwise the original object is passed
        /// through as valid.
        /// </summary>
        public ValidationResult validate(object o)
        {
          string s = (string)o;
          ValidationResult result;
          if (columnNameExists(s))
          {
            result = ValidationResult.createSemInvalid(
              InvalidString.create((string)dialog.dictionary.get(HeaderDictLabelKeys.getUfexprColumnExists()).get(), s));
          }
          else
          {
            result = ValidationResult.createValid(o);
          }
          return result;
        }

        /// <summary>
        /// Applies the same test as existsUFExprName, but takes the existing user expressions from
        /// dialog.ufn.tryGetUfExprs() instead of the ufExprs given to the constructor.
        /// </summary>
        private bool columnNameExists(string name)
        {
          genrap.odl.intf.types.expr.EntityRef entRef = dialog.expr.getEntity();
          bool state = UFNameChecker.columnNameExists(name, genrap.ufn.helpers.UFNHelpers.tryGetEntityAttrs(dialog.er, entRef),
                                                      dialog.ufn.getAttr().getByName().tryGet(name), dialog.ufn.tryGetUfExprs(), entRef);
          return state;
        }
      }
    }
  }
}
