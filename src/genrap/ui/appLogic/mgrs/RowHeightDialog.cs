/*
 * Builds and runs a modal OK/Cancel dialog that sets the height of one or more table rows, either
 * to a length typed in centimetres or to automatic. One SimpleModel holding an RSRowHeightDialog
 * value is the shared state. The edit box reads the height through HeightFilter and writes it back
 * through HeightSetter. The check box reads and writes the automatic flag, and that flag also
 * decides whether the edit box is enabled. The static show builds an instance and calls doShow,
 * which turns OK into a result built from the model's final value and Cancel into none.
 */
namespace genrap.ui.appLogic.mgrs {

using genrap.lang.helpers;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.helpers.types;
using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

public class RowHeightDialog {
  /// <summary>
  /// Fixed lower bound that show passes as minRowHeight to the validator; it is also the initial
  /// text when the rows share no explicit height.
  /// </summary>
  private static readonly Length MIN_ROW_HEIGHT = Length.create(0.5, genrap.reportschema.@base.LengthUnit.CM);
  private static readonly Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
  private readonly CompsFactory cFactory;
  private readonly Dictionary dictionary;
  private readonly DialogContent content;
  private readonly SimpleModel rowHeightDialogSM;
  /// <summary>
  /// Used both to print the initial height and to parse the final text, so both sides use the same
  /// separator.
  /// </summary>
  private readonly char decimalPoint;
  /// <summary>
  /// Stays EMPTY_PROC only if the enabled model yields neither TRUE nor FALSE.
  /// </summary>
  private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
  
  public RowHeightDialog(CompsFactory factory,
                    RSRowsHeightArray rowsHeightArray,
                    Length maxRowHeight, Length minRowHeight,
                    Dictionary dictionary) {
    this.cFactory = factory;
    this.dictionary = dictionary;
    this.decimalPoint = DictHelper.decimalPoint(dictionary);
    // Must follow the decimalPoint assignment because getInitial prints lengths with it, and must
    // precede every model built on rowHeightDialogSM below.
    this.rowHeightDialogSM = this.getInitial(rowsHeightArray);
    Panel panel = FrameworkCreator.createPanel(
        new NewGridLayout());
    this.content = new DialogContent(
        dictionary.get(HeaderDictLabelKeys.getRowHeightDialogMsg()),
        panel.getHandle(),
        CharGraphicUnit.create(38));
    // The comparator makes this model treat two dialog values as equal when RSRowHeightDialog.eq
    // says so.
    Model m1Model = new CachedModelBeta(rowHeightDialogSM.getModel(), new DialogComparator());
    ArgProc heightSetter = new HeightSetter(this);
    // Narrows the whole dialog value to just its height StringInput, which is what the edit field
    // shows.
    Model sm = new FilterModel(m1Model, new HeightFilter());
    // Range check for the typed text, with bounds minRowHeight and maxRowHeight expressed in
    // centimetres.
    StringValidator heightStrValidator =
        ValidatorHelper.getStrLengthRangeValidator(
            dictionary.get(OtherlabelDictLabelKeys.getRowHeightSubject()),
            dictionary.get(OtherlabelDictLabelKeys.getRowHeightObject()),
            Gender.createFemininum(),
            minRowHeight, maxRowHeight,
            LengthUnit.createCentimiter(), dictionary);
    InputField heightValue= InputField.createStr(sm,
            heightSetter,
            dictionary.get(LabelDictLabelKeys.getRowHeightField()),
            heightStrValidator, CharGraphicUnit.create(7),
            this.getEnabledM(),
            ToStringFilterHelper.getFromAny(),
            this.content);
    CompHandle rowHeightC = EditBox.create(this.cFactory, heightValue);
    Action isRowHeightChBoxAutomaticAction =
        CheckBoxHelper.getCheckBoxAction(
            this.getCheckBoxGetter(rowHeightDialogSM.getModel()),
            this.getCheckBoxSetter(),
            dictionary.get(OtherlabelDictLabelKeys.getColAutomatic()),
            TRUE_M);
    CheckBoxGroup.CheckBox chbAutomatic=
        new CheckBoxGroup.CheckBox(isRowHeightChBoxAutomaticAction,
            null);
    CompHandle checkBox = CheckBoxGroup.create(this.cFactory,
        (Model)null, chbAutomatic);
    panel.add(checkBox, NewGridLayout.createConstrain(0, 1, 0, 1,
        LayoutConstsFunc.VERT_CONN_HORIZ_ZERO_INSETS));
    panel.add(rowHeightC, NewGridLayout.createConstrain(0, 1, 1, 2,
        LayoutConstsFunc.INDENT_VERT_ZERO_HORIZ_ZERO_INSETS));
    // When automatic is off, the height field is enabled and gets the first focus; otherwise focus
    // starts on the check box.
    java.lang.Boolean b = (java.lang.Boolean) this.getEnabledM().get();
    if (b.Equals(java.lang.Boolean.TRUE))
      this.initialFocusTransfer = rowHeightC.getFocusTransfer();
    else if (b.Equals(java.lang.Boolean.FALSE))
      this.initialFocusTransfer = checkBox.getFocusTransfer();
    this.content.setInitialFocusTransfer(this.initialFocusTransfer);
  }
  
  private ArgProc getCheckBoxSetter() {
    return new AutomaticSetter(this);
  }
  
  private Model getCheckBoxGetter(Model rowHeightDialogM) {
    Filter bF = new AutomaticFilter();
    return new FilterModel(rowHeightDialogM, bF);
  }
  
  /// <summary>
  /// Derives the starting state from the selected rows. If every row equals the first and it has no
  /// height, the state is automatic with the 0.5 cm text. If it has a height, the state is that
  /// height and not automatic. If the rows differ, for example one at 1.5 cm and one at 2 cm, the
  /// state is not automatic and the height is a semi-invalid blank input.
  /// </summary>
  private SimpleModel getInitial(RSRowsHeightArray rowsHeight) {
    // Stays true only while every row equals the first; a single mismatch clears it, and the loop
    // keeps going without breaking.
    bool notHere = true;
    // The size check runs before get(0), so an empty array never reaches it.
    Err.errB(rowsHeight.size() < 1);
    RSRowsHeight first = rowsHeight.get(0);
    for (int i = 1; i < rowsHeight.size(); i++) {
      RSRowsHeight current = rowsHeight.get(i);
      if (!current.eq(first)) notHere = false;
    }
    if (notHere) {
      RSRowHeight height = first.tryGetHeight();
      if (height == null) {
        return new SimpleModel(RSRowHeightDialog.create(
            StringInput.createValid(
                LengthInterpreter.print(MIN_ROW_HEIGHT,
                    LengthUnit.createCentimiter(), this.decimalPoint)),
            true));
      } else{
        return new SimpleModel(RSRowHeightDialog.create(
            StringInput.createValid(
                LengthInterpreter.print(height.getHeight(),
                    LengthUnit.createCentimiter(), this.decimalPoint)),
            false));
      }
    }
    return new SimpleModel(RSRowHeightDialog.create(
        StringInput.createSemInvalid(
            InvalidString.create(" ", "")), false));
  }
  
  /// <summary>
  /// Callers choose only the maximum; the minimum is always MIN_ROW_HEIGHT.
  /// </summary>
  public static RSRowHeightResult show(ParentComp parentComp,
                               CompsFactory cFactory,
                               RSRowsHeightArray rowsHeightArray,
                               Length maxRowHeight,
                               Dictionary dictionary) {
    RowHeightDialog rD =
        new RowHeightDialog(cFactory, rowsHeightArray,
            maxRowHeight, MIN_ROW_HEIGHT, dictionary);
    return rD.doShow(parentComp);
  }
  
  private RSRowHeightResult doShow(ParentComp parentComp) {
    Model title =
        this.dictionary.get(TitleDictLabelKeys.getRowHeightDialog());
    DialogResult dialogResult = OkCancelDialog.show(parentComp,
        this.cFactory, title, this.content, this.dictionary);
    if (dialogResult.isOK()) return RSRowHeightResult.createResult(
        this.getResult());
    else if (dialogResult.isCANCEL()) return RSRowHeightResult.createNone();
    // Any dialog outcome other than OK or CANCEL is raised as an error.
    throw Err.errM(dialogResult);
  }
  
  /// <summary>
  /// An automatic choice becomes an RSRowsHeight with a null height. Otherwise the height text is
  /// parsed as centimetres.
  /// </summary>
  private RSRowsHeight getResult() {
    RSRowHeightDialog m = (RSRowHeightDialog)this.rowHeightDialogSM.get();
    RSRowsHeight dim;
    if (m.getAutomatic()) dim = RSRowsHeight.create((RSRowHeight)null);
    else dim = RSRowsHeight.create(RSRowHeight.create(
        this.getLength(
            InputHelper.getString(m.getHeight()))));
    return dim;
  }
  
  /// <summary>
  /// If the text does not parse, Err.errN is raised instead of a null being returned.
  /// </summary>
  private Length getLength(string s) {
    Length length = LengthInterpreter.tryParse(s,
        LengthUnit.createCentimiter(), this.decimalPoint);
    Err.errN(length);
    return length;
  }
  
  /// <summary>
  /// Creates a new FilterModel on every call; it yields TRUE exactly when automatic is off.
  /// </summary>
  private Model getEnabledM() {
    return new FilterModel(this.rowHeightDialogSM.getModel(), new EnabledFilter());
  }

  private class DialogComparator : EqualsComparator {
    public bool compare(object o1, object o2) {
      return ((RSRowHeightDialog)o1).eq((RSRowHeightDialog)o2);
    }
  }

  private class HeightSetter : ArgProc {
    private readonly RowHeightDialog owner;

    public HeightSetter(RowHeightDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Read-modify-write of the shared value: setHeight returns a new dialog value, and that value
    /// replaces the old one in the model.
    /// </summary>
    public void run(object o) {
      RSRowHeightDialog m = (RSRowHeightDialog)owner.rowHeightDialogSM.get();
      m = m.setHeight((StringInput)o);
      owner.rowHeightDialogSM.set(m);
    }
  }

  private class HeightFilter : Filter {
    public object filter(object o) {
      return ((RSRowHeightDialog)o).getHeight();
    }
  }

  private class AutomaticSetter : ArgProc {
    private readonly RowHeightDialog owner;

    public AutomaticSetter(RowHeightDialog owner) {
      this.owner = owner;
    }

    /// <summary>
    /// Unboxes the check box's java.lang.Boolean and stores a new dialog value carrying the updated
    /// automatic flag.
    /// </summary>
    public void run(object o) {
      RSRowHeightDialog dialog =
          (RSRowHeightDialog)owner.rowHeightDialogSM.getModel().get();
      dialog = dialog.setAutomatic(((java.lang.Boolean)o).booleanValue());
      owner.rowHeightDialogSM.set(dialog);
    }
  }

  private class AutomaticFilter : Filter {
    public object filter(object o) {
      // Re-boxes the flag as java.lang.Boolean for the check box model.
      if (((RSRowHeightDialog)o).getAutomatic())
        return java.lang.Boolean.TRUE;
      else return java.lang.Boolean.FALSE;
    }
  }

  private class EnabledFilter : Filter {
    public object filter(object o) {
      bool automatic = ((RSRowHeightDialog)o).getAutomatic();
      // The inverse of AutomaticFilter: the height field is enabled only while automatic is off.
      if (automatic) return java.lang.Boolean.FALSE;
      else return java.lang.Boolean.TRUE;
    }
  }
}

}
