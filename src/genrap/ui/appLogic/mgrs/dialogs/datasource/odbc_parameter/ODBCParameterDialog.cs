/*
 * Shows a modal OK/Cancel dialog for entering one ODBC parameter as a key and a value. The
 * constructor seeds two SimpleModels from the given parameter, creates the DialogContent, and only
 * then fills the panel, because each input field is bound to that content. A key must be non-empty
 * and absent from the supplied parameter collection. The value field uses the shared empty-string
 * validator. OK builds a new parameter from the two models, while Cancel yields null.
 */
using LabelDictLabelKeys = genrap.lang.helpers.LabelDictLabelKeys;
using OtherlabelDictLabelKeys = genrap.lang.helpers.OtherlabelDictLabelKeys;
using Err = ocean.common.Err;
using EditBox = genrap.ui.appLogic.comps.EditBox;
using DialogContent = genrap.ui.appLogic.dialog.DialogContent;
using OkCancelDialog = genrap.ui.appLogic.dialog.OkCancelDialog;
using InputField = genrap.ui.appLogic.dialog.InputField;
using InputHelper = genrap.ui.appLogic.dialog.InputHelper;
using ToStringFilterHelper = genrap.ui.appLogic.dialog.ToStringFilterHelper;
using ValidationResult = genrap.ui.appLogic.dialog.ValidationResult;
using ValidatorHelper = genrap.ui.appLogic.dialog.ValidatorHelper;
using DialogResult = genrap.ui.appLogic.dialog.types.DialogResult;
using Invalid = genrap.ui.appLogic.dialog.types.Invalid;
using StringInput = genrap.ui.appLogic.dialog.types.StringInput;
using CompsHelper = genrap.ui.appLogic.helpers.CompsHelper;
using UniLayout = genrap.ui.appLogic.layouts.UniLayout;
using CompHandle = genrap.ui.framework.CompHandle;
using FrameworkCreator = genrap.ui.framework.FrameworkCreator;
using Panel = genrap.ui.framework.Panel;
using CharGraphicUnit = genrap.ui.framework.types.CharGraphicUnit;
using ImmOption = genrap.ui.framework.types.ImmOption;
using ODBCParameter = genrap.odl.intf.types.server.ODBCParameter;
using SimpleModel = ocean.models.SimpleModel;
using ConstModel = ocean.models.ConstModel;
using Proc = ocean.common.Proc;

namespace genrap.ui.appLogic.mgrs.dialogs.datasource.odbc_parameter
{
public class ODBCParameterDialog
{
  private readonly genrap.ui.framework.ParentComp parentComp;
  private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
  private readonly genrap.ui.lang.Dictionary dictionary;
  private readonly SimpleModel keySM;
  private readonly SimpleModel valueSM;
  private readonly genrap.ui.appLogic.dialog.DialogContent content;
  /// <summary>
  /// Set by fillMainPanel and passed to the content afterwards, so fillMainPanel must run before
  /// setInitialFocusTransfer.
  /// </summary>
  private Proc initialFocusTransferOrNull = null;
  /// <summary>
  /// The existing parameters, consulted only by KeyValidator to reject keys that are already used.
  /// </summary>
  private readonly genrap.odl.intf.types.server.ODBCParameters @params;
  
  private ODBCParameterDialog(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.server.ODBCParameter param, genrap.odl.intf.types.server.ODBCParameters @params)
{
    this.parentComp = parentComp;
    this.cFactory = cFactory;
    this.dictionary = dictionary;
    this.@params = @params;
    
    // Both starting values are wrapped as valid StringInputs, so the fields open in a valid state.
    keySM = new SimpleModel(StringInput.createValid(param.getKey()));
    valueSM = new SimpleModel(StringInput.createValid(param.getValue()));
    
    Panel panel = FrameworkCreator.createPanel(new UniLayout(1,0));
    
    content = new DialogContent(dictionary.get(OtherlabelDictLabelKeys.getImportWizardParameterTitle()), panel.getHandle());
    
    fillMainPanel(panel);
    
    content.setInitialFocusTransfer(initialFocusTransferOrNull);
}

  private void fillMainPanel(genrap.ui.framework.Panel panel)
{
    // Both fields are 25 character units wide and use the same model-true argument and to-string
    // filter; they differ only in label and validator.
    InputField input1 = InputField.createStr(keySM.getModel(),keySM.getSetter(),dictionary.get(LabelDictLabelKeys.getImportWizardKey()),getKeyValidator(),CharGraphicUnit.create(25),CompsHelper.MODEL_TRUE,ToStringFilterHelper.getFromAny(),content);
    InputField input2 = InputField.createStr(valueSM.getModel(),valueSM.getSetter(),dictionary.get(LabelDictLabelKeys.getImportWizardValue()),ValidatorHelper.getEmptyStringValidator(),CharGraphicUnit.create(25),CompsHelper.MODEL_TRUE,ToStringFilterHelper.getFromAny(),content);
    
    InputField.Array arr = InputField.Array.EMPTY;
    arr = arr.add(input1);
    arr = arr.add(input2);
    

    CompHandle handle = EditBox.createGroup(cFactory, arr);

    // Focus goes to the grouped edit box when the dialog opens.
    initialFocusTransferOrNull = handle.getFocusTransfer();
    
    panel.add(handle, ImmOption.createNone());
}

  private genrap.ui.appLogic.dialog.StringValidator getKeyValidator()
{
    return new KeyValidator(this);
}

  /// <summary>
  /// Validates the key against the owning dialog's dictionary and parameter collection, which is
  /// why it holds the dialog.
  /// </summary>
  public class KeyValidator : genrap.ui.appLogic.dialog.StringValidator
{
    private readonly ODBCParameterDialog owner;

    public KeyValidator(ODBCParameterDialog owner)
    {
        this.owner = owner;
    }

        public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
        {
            // An empty key is reported as a syntactic error with the key error label.
            if(s.Length==0)
            {
                return ValidationResult.createSynInvalid(Invalid.create((string)owner.dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getImportWizardKey()).get(),s));
            }
            else if(owner.@params.hasKey(s))
            {
                // Any key that is already present in @params is rejected, and the key is passed to
                // the message through a ConstModel.
                return ValidationResult.createSynInvalid(Invalid.create((string)owner.dictionary.get(genrap.lang.helpers.ErrorDictLabelKeys.getImportWizardExistingKey(),new ConstModel(s)).get(),s));
            }
            else
                return ValidationResult.createValid(s);
        }
        /// <summary>
        /// Non-string input fails at the cast, because no type check precedes it.
        /// </summary>
        public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
        {
            return validateStr((string)o);
        }
}

  /// <summary>
  /// Returns the entered parameter after OK, or null after Cancel.
  /// </summary>
  public static genrap.odl.intf.types.server.ODBCParameter tryShow(genrap.ui.framework.ParentComp parentComp, genrap.ui.compLib.@base.CompsFactory factory, genrap.ui.lang.Dictionary dictionary, genrap.odl.intf.types.server.ODBCParameter param, genrap.odl.intf.types.server.ODBCParameters @params)
{
    ODBCParameterDialog dialog = new ODBCParameterDialog(parentComp, factory, dictionary, param, @params);
    
    genrap.odl.intf.types.server.ODBCParameter conn = dialog.tryShow();
    
    return conn;
}

  private genrap.odl.intf.types.server.ODBCParameter tryShow()
{
    DialogResult result = OkCancelDialog.show(parentComp, cFactory, dictionary.get(OtherlabelDictLabelKeys.getImportWizardParameterTitle()), content, dictionary);
    
    genrap.odl.intf.types.server.ODBCParameter conn;
    
    if(result.isOK())
    {
        conn = getParameter();
    }
    else if(result.isCANCEL())
    {
        conn = null;
    }
    else
    {
        // Any dialog result other than OK or CANCEL is raised as an error.
        throw Err.errM(result);
    }

    return conn;
}

  private genrap.odl.intf.types.server.ODBCParameter getParameter()
{
    // Reads the current StringInput from each model when OK is chosen, so the returned parameter
    // reflects the final field contents.
    ODBCParameter conn = ODBCParameter.create(
        InputHelper.getAnything((StringInput)keySM.get()),
        InputHelper.getAnything((StringInput)valueSM.get())
        );
    
    return conn;
}
}
}
