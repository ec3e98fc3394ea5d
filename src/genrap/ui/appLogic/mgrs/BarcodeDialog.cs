/*
 * Runs a modal dialog that creates or edits a barcode element. The user picks one of two types
 * (EAN-8 or EAN-13), a content expression, a width, a height and a foreground colour. All editable
 * state lives in one SimpleModel holding a BarcodeInputs value. Each control reads that value
 * through a FilterModel that pulls out one field, and writes back through a setter class that
 * takes the current value, replaces one field and stores the result. Picking a type resets the
 * width and height to per-type defaults and rebinds the range validators. showCreate and showEdit
 * build an instance and call show, which returns a barcode only when OK was pressed and the inputs
 * differ from the snapshot taken at construction.
 */
using genrap.logic.intf.appliers;
using genrap.lang.helpers;
using genrap.ui.appLogic.ctrls.exprcreator;
using genrap.ui.appLogic.ctrls.exprcreator.types;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.helpers.types;
using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
using genrap.ui.appLogic.images;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.appLogic.comps;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.@base;
using ocean.common;
using ocean.models;
using ListItem = genrap.ui.compLib.types.ListItem;
using ValidationResult = genrap.ui.appLogic.dialog.ValidationResult;


namespace genrap.ui.appLogic.mgrs {
/// <summary>
/// The constructor is private, so instances come only from showCreate and showEdit, and each one
/// runs show exactly once.
/// </summary>
public class BarcodeDialog {
  private readonly ParentComp parentComp;
  private readonly CompsFactory cFactory;
  private readonly ImageReader iFactory;
  private readonly ExpressionCreatorFactory ecFactory;
  private readonly Dictionary dictionary;
  
  /// <summary>
  /// Constant true model that enables the type, expression and colour controls; the two dimension
  /// inputs use the static TRUE_M instead.
  /// </summary>
  private readonly ocean.models.Model enabled;
  
  
  /// <summary>
  /// Wraps the centre panel; it is handed to every InputField and to OkCancelDialog.show, so the
  /// fields and the dialog share it.
  /// </summary>
  private readonly DialogContent content;
  
  /// <summary>
  /// Holds the current BarcodeInputs and is the single store that every filter reads and every
  /// setter writes; tryGetResult reads its final value.
  /// </summary>
  private readonly ocean.models.SimpleModel barcodeSM;
  
  /// <summary>
  /// Only the colour selector receives this focus transfer.
  /// </summary>
  private readonly ocean.common.Proc focusTransfer;
  
  
  private readonly ocean.models.Model titleM;
  private static readonly ocean.models.Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
  private static readonly ocean.models.Model FALSE_M;
  
  /// <summary>
  /// Snapshot compared with the final inputs in tryGetResult; if they are equal, the dialog reports
  /// an error result instead of a barcode.
  /// </summary>
  private readonly BarcodeInputs origBi;
  
  private readonly BarcodeTypes types;
  
  /// <summary>
  /// The field itself is never reassigned; updateDimBounds changes its bounds in place, so the
  /// width InputField, which holds this same object, validates against the new range.
  /// </summary>
  private BarcodeDialog.DynamicStrRangeValidator validWidth;

  private BarcodeDialog.DynamicStrRangeValidator validHeight;
  
  private readonly char decimalPoint;

  /// <summary>
  /// Receives the user's custom colour palette whenever FgColorChangedProc handles a picked colour.
  /// </summary>
  private ConfigCmd.MMIntf configMM;

  private ocean.models.Model userColorsM;

  private readonly ocean.models.Model ufsConfM;

  /// <summary>
  /// Starts as the empty proc. addContentPanel replaces it with the type chooser's focus transfer,
  /// and the constructor passes it to content only after fillMainPanel has run.
  /// </summary>
  private ocean.common.Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;

  /// <summary>
  /// Shared stateless filter that turns a StringInput into whatever InputHelper.getAnything
  /// returns; it feeds the expression creator button.
  /// </summary>
  private static readonly ocean.models.Filter INPUT_TO_STRING_FILTER = new InputToStringFilter();

  
  /// <summary>
  /// barcode seeds the editable model and orig seeds the comparison snapshot. The steps below
  /// depend on their order: the decimal point must exist before either model is built, the model
  /// before the dimension limits, and the validators and content before fillMainPanel, which hands
  /// them to the controls.
  /// </summary>
  private BarcodeDialog( ParentComp pc, CompsFactory cFactory, ImageReader iFactory, ExpressionCreatorFactory ecFactory, Dictionary dictionary, BarcodeDesc barcode, BarcodeDesc orig, ocean.common.Proc focusTransfer, ocean.models.Model titleM, ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, ocean.models.Model userColorsM )  {
    
    
    parentComp = pc;
	this.cFactory = cFactory;
	this.ufsConfM = ufsConfM;
    this.iFactory = iFactory;
    this.ecFactory = ecFactory;
    this.dictionary = dictionary;
    
    this.enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE); 
    
    // The first character of the dictionary's decimal-point label; setBarcodeSM and setOrigBi
    // print lengths with it, so it must be set before they run.
    this.decimalPoint = dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get().ToString()[0];
                
	
    
    // bi initialization
    barcodeSM = setBarcodeSM(barcode);

    origBi = setOrigBi(orig);
    
    // Initial width and height bounds come from the type of the barcode being edited, not from a
    // fixed type.
    genrap.reportschema.document.BarcodeDimLimits barcodeDimLimits = getBarcodeDimLimits(((BarcodeInputs)barcodeSM.get()).getType());

    // Validators initialization
    validWidth = new DynamicStrRangeValidator(this, barcodeDimLimits.getWmin(), barcodeDimLimits.getWmax(), dictionary.get(OtherlabelDictLabelKeys.getBarcodeWidthSubject()), dictionary.get(OtherlabelDictLabelKeys.getBarcodeWidthObject()), genrap.ui.appLogic.dialog.types.Gender.createFemininum(), dictionary);
    validHeight = new DynamicStrRangeValidator(this, barcodeDimLimits.getHmin(), barcodeDimLimits.getHmax(), dictionary.get(OtherlabelDictLabelKeys.getBarcodeHeightSubject()), dictionary.get(OtherlabelDictLabelKeys.getBarcodeHeightObject()), genrap.ui.appLogic.dialog.types.Gender.createFemininum(), dictionary);
	this.focusTransfer = focusTransfer;
    
    // dialog title
    this.titleM = titleM;
    
    // choose from
    this.types = createBarcodeTypes();
    
    // The grid holds seven used rows: content divider 0, type 1, expression 2, dimension divider
    // 3, width and height 4, colour divider 6, foreground colour 7.
    Panel pCenter = FrameworkCreator.createPanel( new NewGridLayout());

    content = new DialogContent(titleM, pCenter.getHandle(), CharGraphicUnit.create(34));
    
    // Both must be assigned before fillMainPanel, because the colour control built there wraps
    // userColorsM at build time.
    this.configMM = configMM;
    this.userColorsM = userColorsM;
  
    fillMainPanel(pCenter);

    // Must follow fillMainPanel, because addContentPanel is what sets initialFocusTransfer.
    content.setInitialFocusTransfer(initialFocusTransfer);
  }

  /// <summary>
  /// Builds BarcodeInputs the same way setBarcodeSM does: width and height printed in millimetres
  /// with the dialog's decimal point, and the expression wrapped as a valid StringInput. Because
  /// both are built identically, an untouched edit dialog compares equal.
  /// </summary>
  private BarcodeInputs setOrigBi(BarcodeDesc barcode) {
    BarcodeInputs origBi = BarcodeInputs.create(
        StringInput.createValid(LengthInterpreter.print(barcode.getWidth(), LengthUnit.createMilimeter(), decimalPoint)),
        StringInput.createValid(LengthInterpreter.print(barcode.getHeight(), LengthUnit.createMilimeter(), decimalPoint)),
        StringInput.createValid(barcode.getExpr()),
        barcode.getFgcolor(),
        barcode.getType());
    return origBi;
    
  }

  /// <summary>
  /// Same conversion as setOrigBi, but wrapped in the SimpleModel that all the controls bind to.
  /// </summary>
  private SimpleModel setBarcodeSM(BarcodeDesc barcode) {
    SimpleModel barcodeModel = new SimpleModel(
                                              BarcodeInputs.create(
                                                                  StringInput.createValid(LengthInterpreter.print(barcode.getWidth(), LengthUnit.createMilimeter(), decimalPoint)),
                                                                  StringInput.createValid(LengthInterpreter.print(barcode.getHeight(), LengthUnit.createMilimeter(), decimalPoint)),
                                                                  StringInput.createValid(barcode.getExpr()),
                                                                  barcode.getFgcolor(),
                                                                  barcode.getType()));
    return barcodeModel;
  }

  /// <summary>
  /// add returns a new list that is reassigned each time. The drop-down lists the items in the
  /// order added here: EAN-8 first, then EAN-13.
  /// </summary>
  private BarcodeTypes createBarcodeTypes()  {
    BarcodeTypes r = BarcodeTypes.EMPTY;
    r = r.add(RSBarcodeType.createEan8());
    r = r.add(RSBarcodeType.createEan13());
    BarcodeTypes r_ = r;
    
    return r_;
  }
  
  
  
  /// <summary>
  /// Order matters: each helper places its controls at fixed grid rows, and addContentPanel also
  /// records the initial focus target.
  /// </summary>
  private void fillMainPanel(Panel panel) {
    addContentPanel(panel);
    addDimPanel(panel);
    addColorPanel(panel);
  }
  
  /// <summary>
  /// Each constraint gives a column range and then a row range. For example, (1, 4, 1, 2) puts the
  /// type chooser in row 1 from column 1 to 4, next to its label in column 0.
  /// </summary>
  private void addContentPanel(Panel panel) {
    panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getBarcodeContent())), NewGridLayout.createConstrain(0, 4, 0, 1, LayoutConstsFunc.TOP_DIVIDER_INSETS));
    
    panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBarcodeTypeHeader())), NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.DIVIDER_INDENT_VERT_NORMAL_HORIZ_CONN_INSETS, 0d, 0d));
    panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBarcodeExpressionSubject())), NewGridLayout.createConstrain(0, 1, 2, 3, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));
    
    CompHandle typeChooser = EditBox.createWithoutLabel(cFactory, createTypeControl());
  panel.add(typeChooser, NewGridLayout.createConstrain(1, 4, 1, 2, LayoutConstsFunc.VERT_NORMAL_HORIZ_GROUP_INSETS));

    panel.add(EditBox.createWithoutLabel(cFactory, createExpressionControl(10)), NewGridLayout.createConstrain(1, 4, 2, 3, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
    
    // The dialog opens with keyboard focus on the type chooser.
    initialFocusTransfer = typeChooser.getFocusTransfer();
    
  }

  /// <summary>
  /// Row 4 holds the width label in column 0, the width field in columns 1 to 2, the height label
  /// in columns 2 to 3 and the height field in columns 3 to 4. Index 0 of the array is width and
  /// index 1 is height, matching createDimInputArray.
  /// </summary>
  private void addDimPanel(Panel panel) {
    InputField.Array inputs = createDimInputArray();

    panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getBarcodeDimensions())), NewGridLayout.createConstrain(0, 4, 3, 4, LayoutConstsFunc.DIVIDER_INSETS));
    panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBarcodeWidth())), NewGridLayout.createConstrain(0, 1, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));
    panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBarcodeHeight())), NewGridLayout.createConstrain(2, 3, 4, 5, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));
    panel.add(EditBox.createWithoutLabel(cFactory, inputs.get(0)), NewGridLayout.createConstrain(1, 2, 4, 5, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));
    panel.add(EditBox.createWithoutLabel(cFactory, inputs.get(1)), NewGridLayout.createConstrain(3, 4, 4, 5, LayoutConstsFunc.VERT_ZERO_HORIZ_GROUP_INSETS));

  }
  /// <summary>
  /// The colour selector's constraint passes no insets or weights, unlike the labels.
  /// </summary>
  private void addColorPanel(Panel panel) {
    panel.add(cFactory.createDivider(dictionary.get(OtherlabelDictLabelKeys.getBarcodeColors())), NewGridLayout.createConstrain(0, 4, 6, 7, LayoutConstsFunc.DIVIDER_INSETS));
    panel.add(cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getBarcodeFgColor())), NewGridLayout.createConstrain(0, 1, 7, 8, LayoutConstsFunc.DIVIDER_INDENT_VERT_ZERO_HORIZ_CONN_INSETS, 0d, 0d));    
    panel.add(CreateBarcodeFGColorControl(), NewGridLayout.createConstrain(1, 4, 7, 8));
  }
  
  /// <summary>
  /// Chain: barcodeSM, then a cached view, then ExprFilter yielding the expression StringInput.
  /// ExprSetter writes edits back, and ExprValidator rejects an empty string. The neighbour button
  /// reuses the same getter and setter, so expressions from the creator land in the same field.
  /// </summary>
  private InputField createExpressionControl(int fieldWidth)  {
    
    // The comparator compares the whole BarcodeInputs with eq, not just the expression.
    ocean.models.Model ssM = new CachedModelBeta(barcodeSM.getModel(), new ExprInputsComparator(this));

    // setter
    ocean.common.ArgProc stringSetter = new ExprSetter(this);

    // propagation BarcodeInputs -> StringInput
    ocean.models.Model propagateM3 = new FilterModel(ssM, new ExprFilter(this));
                        
    
    // validator - checks if the String is empty or not
    StringValidator validExprString = new ExprValidator(this);


    // InputField that contains the control
    return InputField.createStrWithNeighbour(propagateM3, stringSetter, dictionary.get(LabelDictLabelKeys.getBarcodeExpressionSubject()), validExprString, CharGraphicUnit.create(fieldWidth), enabled, ToStringFilterHelper.getFromAny(), content, createExprNeighbour(propagateM3, stringSetter));
  }


  // returns the optimal width (between min and max) for components which contain labels
  // or values for these labels
  // If there are longer labels they use multiple columns
  // the lenght of the displayed text is in this case limited by the optimal width
  private int getOptWidth(int min, int max, string @string) {
    int strLen = @string.Length;
    int r;
    if (strLen > min ) {
      if (strLen > max) {
        r = max;
      } else {
        r = strLen;
      }
    } else {
      r = min;
    }
      
    return r;
      
  }
  
  // returns the neighbour components used by the epression edit box
  private CompHandle createExprNeighbour(ocean.models.Model exprGetter, ArgProc exprSetter)  {

    Panel exprNeighbourPanel = FrameworkCreator.createPanel(new UniLayout(1, 0, 0, 0));

    // creates expressionCreator button   
	CompHandle b = mkExprCreatorButton(exprGetter, exprSetter);
	CompsHelper.addToPanel(exprNeighbourPanel, b);

    return exprNeighbourPanel.getHandle();
  }
  
  /// <summary>
  /// An ExpressionCreatorMgr is built here only to borrow its action's image, shortcut, label,
  /// enabled state and selected state. The handler is swapped for ExprCreatorHandler, which builds
  /// a fresh manager on each click using the converted label model. eMM routes a created expression
  /// into exprSetter.
  /// </summary>
  private CompHandle mkExprCreatorButton(ocean.models.Model exprModel, ArgProc exprSetter)  {
    
    ExpressionCreatorMM eMM = new ExprCreatorMM(this, exprSetter);
    
    ocean.models.Model label = new FilterModel(exprModel, INPUT_TO_STRING_FILTER);
    ExpressionCreatorReturnType retType = ExpressionCreatorReturnType.createValue();
    ExpressionCreatorIntf exprCreator = getExprCreator(ecFactory);
    
    ExpressionCreatorMgr eCMgr = new ExpressionCreatorMgr(exprModel, eMM, parentComp, cFactory, CompsHelper.MODEL_TRUE, dictionary, exprCreator, retType);
    genrap.ui.compLib.@base.Action action = eCMgr.creatorAction;
        
    ocean.common.Proc handler = new ExprCreatorHandler(this, label, eMM, retType);
    genrap.ui.compLib.@base.Action act = new genrap.ui.compLib.@base.Action(handler, action.image, action.shortcut, action.label, action.enabled, action.selectedOrNull);
    return cFactory.createToolbarButton(act, CompsHelper.EMPTY_PROC);
  }
  
  /// <summary>
  /// Asks the factory for an expression creator configured with ufsConfM; this is called both when
  /// building the button and on every click.
  /// </summary>
  private ExpressionCreatorIntf getExprCreator(ExpressionCreatorFactory ecFactory) {
	return ecFactory.create(ufsConfM);
  }
  
  /// <summary>
  /// Maps a DataType to the matching creator return type, testing integer, boolean, decimal, string
  /// and datetime in that order. An error type throws Err.err(), and any other type throws with the
  /// type attached.
  /// </summary>
  private ExpressionCreatorReturnType convertType(DataType paramType) {
    ExpressionCreatorReturnType r;
    
    if (paramType.isInteger()) {
      r = ExpressionCreatorReturnType.createInteger();
    } else if (paramType.isBoolean()) {
      r = ExpressionCreatorReturnType.createBoolean();
    } else if (paramType.isDecimal()) {
      r = ExpressionCreatorReturnType.createDecimal();
    } else if (paramType.isString()) {
      r = ExpressionCreatorReturnType.createString();
    } else if (paramType.isDatetime()) {
      r = ExpressionCreatorReturnType.createDatetime();
    } else if (paramType.isError()) {
      throw Err.err();
    } else {
      throw Err.errM(paramType);
    }
    
    return r;
  }
  
  // Returns an InputField Array that contains the dimension inputs
  private InputField.Array createDimInputArray()  {
     
    ocean.models.Model ssM = new CachedModelBeta(barcodeSM.getModel(), new DimInputsComparator(this));

    // setter
    ocean.common.ArgProc widthSetter = new WidthSetter(this);
    
    // propagation SS -> SI
    ocean.models.Model propagateM = new FilterModel(ssM, new WidthFilter(this));
    // setter
    ocean.common.ArgProc heightSetter = new HeightSetter(this);
    
    // propagation SS -> SI
    ocean.models.Model propagateM2 = new FilterModel(ssM, new HeightFilter(this));

    // InputField that contains the control
    int fieldWidth = 8;
    InputField widthInput = InputField.createStr(propagateM, widthSetter, dictionary.get(LabelDictLabelKeys.getBarcodeWidth()), validWidth, CharGraphicUnit.create(fieldWidth), TRUE_M, ToStringFilterHelper.getFromAny(), content);
    InputField heightInput = InputField.createStr(propagateM2, heightSetter, dictionary.get(LabelDictLabelKeys.getBarcodeHeight()), validHeight, CharGraphicUnit.create(fieldWidth), TRUE_M, ToStringFilterHelper.getFromAny(), content);
    
    InputField.Array r = InputField.Array.EMPTY;
    r = r.add(widthInput);
    r = r.add(heightInput);
    return r;
    
  }
  
  
  
  /// <summary>
  /// The drop-down reads the current type as an ObjectOption value, writes through TypeComboSetter,
  /// lists the fixed types and shows them by their dictionary names.
  /// </summary>
  private InputField createTypeControl()  {
    ToStringFilter toStringF = new TypeToStringFilter(this);
    return InputField.createDropDown(getTypeGetterCombo(), getTypeSetterCombo(), dictionary.get(LabelDictLabelKeys.getBarcodeTypeHeader()), CharGraphicUnit.create(0), enabled, toStringF, createTypesModel());
  }

  /// <summary>
  /// Copies the types into an array in list order, so the drop-down items stay fixed for the life
  /// of the dialog.
  /// </summary>
  private ocean.models.Model createTypesModel()  {
    object[] all = new object[this.types.size()];
    for (int i = 0; i < this.types.size(); i++) {
      all[i] = this.types.get(i);
    }
    return new ConstModel(all);
  }

  private ArgProc getTypeSetterCombo()  {
    return new TypeComboSetter(this);
  }
  
  
  
  
  // adjusts the default values for width and height fields in depence on barcode type
  // warning: do not call the updateDimBounds() here, instead call it from the calling method 
  private BarcodeInputs adjustDefaultValues(BarcodeInputs bi) {
    
    RSBarcodeType type = bi.getType();
    
    if (type.isEan8()) {
      bi = bi.setWidth(StringInput.createValid("26" + decimalPoint + "73 mm"));
      bi = bi.setHeight(StringInput.createValid("21" + decimalPoint + "31 mm"));
    }
    else if (type.isEan13()) {
      bi = bi.setWidth(StringInput.createValid("37" + decimalPoint + "29 mm"));
      bi = bi.setHeight(StringInput.createValid("25" + decimalPoint + "91 mm"));
    } else {
      throw Err.errM(type);
    }
    

    BarcodeInputs r = bi;
    
    return r;
  }
  
  /// <summary>
  /// Returns the localized name from the dictionary; any type other than the two known ones throws
  /// with "INCONSISTENT SCHEMA".
  /// </summary>
  private string getTypeName(RSBarcodeType type)  {
    string r;
    
    if (type.isEan8()) {
      r = dictionary.get(OtherlabelDictLabelKeys.getBarcodeTypeEan8()).get().ToString();
    }
    else if (type.isEan13()) {
      r = dictionary.get(OtherlabelDictLabelKeys.getBarcodeTypeEan13()).get().ToString();
    } else {
      throw Err.errM("INCONSISTENT SCHEMA");
    }
    
    return r;
    
  
  }
  
  // GLUE
  private ocean.models.Model getTypeGetterCombo()  {
    ocean.models.Filter f = new TypeComboFilter(this);

    //convert from BarcodeInputs to RSBarcodeType
    ocean.models.Model m = barcodeSM.getModel();

    ocean.models.Model r = new FilterModel(m, f);
  return r;
  }
  
  
  // CLASS HELPERS
  // GLUE
  private ArgProc getTypeSetter()  {
    return new TypeSetter(this);
  }
  
  // CLASS HELPERS
  // GLUE
  private ocean.models.Model getTypeGetter()  {
    ocean.models.Filter f = new TypeFilter(this);
    //convert from BarcodeInputs to RSBarcodeType
    ocean.models.Model m = barcodeSM.getModel();
    ocean.models.Model r = new FilterModel(m, f);
  return r;
  }
  
  
  // CLASS METHODS
  public static RSBarcodeResult showCreate(ParentComp pc, CompsFactory cFactory, ImageReader iFactory, ExpressionCreatorFactory ecFactory, Dictionary dictionary, BarcodeDesc barcode, ocean.common.Proc focusTransfer, ocean.models.Model titleM, ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, ocean.models.Model userColorsM)  {
    BarcodeDialog bcd = new BarcodeDialog(pc, cFactory, iFactory, ecFactory, dictionary, barcode, barcode.setExpr(""), focusTransfer, titleM, configMM, ufsConfM, userColorsM);
    return bcd.show();
  }
  
  /// <summary>
  /// The model and the snapshot come from the same barcode, so pressing OK with nothing changed
  /// makes tryGetResult return null, and the caller gets the same error result as on cancel.
  /// </summary>
  public static RSBarcodeResult showEdit(ParentComp pc, CompsFactory cFactory, ImageReader iFactory, ExpressionCreatorFactory ecFactory, Dictionary dictionary, BarcodeDesc barcode, ocean.common.Proc focusTransfer, ocean.models.Model titleM, ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, ocean.models.Model userColorsM)  {
    BarcodeDialog bcd = new BarcodeDialog(pc, cFactory, iFactory, ecFactory, dictionary, barcode, barcode, focusTransfer, titleM, configMM, ufsConfM, userColorsM);
    return bcd.show();
  }
  // any ok/cancel logic should be here
  private RSBarcodeResult show()  {
    DialogResult res = OkCancelDialog.show(parentComp, cFactory, titleM, content, dictionary);
      
    if (res.isOK()) {
      // user has insert -> return result
    	BarcodeDesc si = tryGetResult();
      if (si == null) {
        return RSBarcodeResult.createError();
      } else {
        return RSBarcodeResult.createResult(si);
      }
      
    } else if (res.isCANCEL()) {
      // user has cancel -> return error
      return RSBarcodeResult.createError();
    } else {
      throw Err.errM(res);
    }
  }

  /// <summary>
  /// Equality uses BarcodeInputs.eq against origBi. Otherwise the expression goes through
  /// getString, which turns invalid input into "", and width and height are parsed from their
  /// string forms as millimetre lengths.
  /// </summary>
  private BarcodeDesc tryGetResult() {
    BarcodeInputs bi = (BarcodeInputs)barcodeSM.get();

    if (bi.eq(origBi)) {
      return null;  //null represents not changed barcode
    } else {
      return BarcodeDesc.create(getString(bi.getExpr()), bi.getType(), getLength(InputHelper.getString(bi.getWidth())), getLength(InputHelper.getString(bi.getHeight())), bi.getFgcolor());
    }
    
  }

  /// <summary>
  /// Valid input returns its text. Semantically or syntactically invalid input becomes "", and the
  /// values returned by asSemInvalid and asSynInvalid are discarded. Any other state throws.
  /// </summary>
  private string getString(StringInput si) {
    string r;
    if (si.isValid()) {
      r = si.asValid();
    } else if (si.isSemInvalid()) {
      si.asSemInvalid();
          // Not good, but works
          r = "";
        } else if (si.isSynInvalid()) {
          si.asSynInvalid();
      r = "";
    } else {
      throw Err.errM(si);
    }
    return r;
  }
  
  /// <summary>
  /// Reads the decimal point from the dictionary again rather than from the field, then parses with
  /// millimetres as the unit. For example, "26,73 mm" parses with ',' as the decimal point. The
  /// parse result goes through Err.errN before it is returned.
  /// </summary>
  private Length getLength(string s) {

	  char decimalPoint = dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get().ToString()[0];
	  Length l = LengthInterpreter.tryParse(s, LengthUnit.createMilimeter(), decimalPoint);
    Err.errN(l);
    return l;
  }
  
  /// <summary>
  /// Transparent maps to transparent; a concrete colour is serialized with ColorHelper.toString and
  /// rebuilt as a report colour. Anything else throws.
  /// </summary>
  private static genrap.reportschema.@base.Color toReportColor(genrap.ui.compLib.types.Color c) {
    genrap.reportschema.@base.Color r;
    if (c.isTransparent()) {
      r = genrap.reportschema.@base.Color.createTransparent();
    } else if (c.isColor()) {
      string s = ColorHelper.toString(c.asColor());
      r = genrap.reportschema.@base.Color.createColor(s);
    } else {
      throw Err.err();
    }
    return r;
  }
  
  /// <summary>
  /// Inverse of toReportColor: transparent stays transparent and a concrete colour goes through
  /// ColorHelper.toColor. Anything else throws with the colour attached.
  /// </summary>
  private static genrap.ui.compLib.types.Color toAppColor(genrap.reportschema.@base.Color rc) {
    genrap.ui.compLib.types.Color c;
    if (rc.isTransparent()) {
      c = genrap.ui.compLib.types.Color.createTransparent();
    } else if (rc.isColor()) {
      c = ColorHelper.toColor(rc.asColor());
    } else {
      throw Err.errM(rc);
    }
    return c;
  }
  
  
  /// <summary>
  /// Used by FgColorFilter to show the stored report colour in the selector.
  /// </summary>
  private static genrap.ui.compLib.types.Color getFGColorFromModel(BarcodeInputs bi)  {
  genrap.reportschema.@base.Color color = bi.getFgcolor();
  genrap.ui.compLib.types.Color r = convertColor(color);
  
  return r;
  }

  /// <summary>
  /// Same mapping as toAppColor, but the fallback throws Err.err() without the colour.
  /// </summary>
  private static genrap.ui.compLib.types.Color convertColor(genrap.reportschema.@base.Color rc)  {
  genrap.ui.compLib.types.Color c;
  if (rc.isTransparent())  {
    c = genrap.ui.compLib.types.Color.createTransparent();
  } else if (rc.isColor())  {
    c = ColorHelper.toColor(rc.asColor());
  } else {
    throw Err.err();
  }
  return c;
  }
  
  
  /// <summary>
  /// Binds the colour selector to the foreground colour view, the user palette and the change proc.
  /// Its default option is RGB (0, 0, 0), and it lists the base colours.
  /// </summary>
  private CompHandle CreateBarcodeFGColorControl() {
  ocean.models.Model dataM = getFGColorSelectionModel();
  ocean.models.Model userColorsProviderM = getUserColorsModel();
  ocean.common.ArgProc chooserProc = doFGColorChangedProc();

  
  CompHandle cc = cFactory.createColorSel(parentComp, dataM, userColorsProviderM, 
            chooserProc,       
            enabled, 
            RGBColorOption.createRgb(RGBColor.create(0, 0, 0)),
            ColorHelper.getBaseRGBColors(),
            focusTransfer, 
            dictionary.get(OtherlabelDictLabelKeys.getDefaultColours()), 
            dictionary, 90);
  return cc;
  }
  /// <summary>
  /// Converts the logic-layer RGBColors held in userColorsM into the UI colour type the selector
  /// expects.
  /// </summary>
  private ocean.models.Model getUserColorsModel() {
      return new FilterModel(userColorsM, new UserColorsFilter(this));
  }
  
  // model of selected color
  private ocean.models.Model getFGColorSelectionModel() {
      return new FilterModel(barcodeSM.getModel(), new FgColorFilter(this));
  }
  
  private ocean.common.ArgProc doFGColorChangedProc() {
      return new FgColorChangedProc(this);
  }
  
  
  
  
  
  /// <summary>
  /// Four millimetre lengths per type, passed in the order create takes them: for EAN-8 21.38,
  /// 53.46, 17.05 and 42.62; for EAN-13 29.83, 74.58, 20.73 and 51.82. Any other type throws.
  /// </summary>
  private static genrap.reportschema.document.BarcodeDimLimits getBarcodeDimLimits(RSBarcodeType type) {
    if (type.isEan8()) {
      return BarcodeDimLimits.create(LengthHelper.createMm(21.38), LengthHelper.createMm(53.46), LengthHelper.createMm(17.05), LengthHelper.createMm(42.62));
    } else if (type.isEan13()) {
      return BarcodeDimLimits.create(LengthHelper.createMm(29.83), LengthHelper.createMm(74.58), LengthHelper.createMm(20.73), LengthHelper.createMm(51.82));
    } else {
      throw Err.err();
    }
  }

  /// <summary>
  /// Reads the type from barcodeSM, so it only sees a new type after that type has been stored;
  /// TypeComboSetter calls it last for this reason.
  /// </summary>
  private void updateDimBounds() {
    BarcodeDimLimits barcodeDimLimits = getBarcodeDimLimits(((BarcodeInputs)barcodeSM.get()).getType());

    validWidth.setBounds(barcodeDimLimits.getWmin(), barcodeDimLimits.getWmax());
    validHeight.setBounds(barcodeDimLimits.getHmin(), barcodeDimLimits.getHmax());

  }

  /// <summary>
  /// Keeps the label, gender and dictionary arguments so setBounds can rebuild the inner millimetre
  /// range validator; validation always delegates to the current inner validator.
  /// </summary>
  private class DynamicStrRangeValidator : StringValidator {
    private Length minValue;
    private Length maxValue;
    private StringValidator validator;
    private ocean.models.Model subject;
    private ocean.models.Model @object;
    private Gender gender;
    private genrap.ui.lang.Dictionary dictionary;

    public DynamicStrRangeValidator( BarcodeDialog outer, Length minValue, Length maxValue, ocean.models.Model subject, ocean.models.Model @object, Gender gender, genrap.ui.lang.Dictionary dictionary ){ this.minValue = minValue;
      this.maxValue = maxValue;
      this.subject = subject;
      this.@object = @object;
      this.gender = gender;
      this.dictionary = dictionary;

      validator = ValidatorHelper.getStrLengthRangeValidator(subject, @object, gender, minValue, maxValue, LengthUnit.createMilimeter(), dictionary);
    }

    /// <summary>
    /// Replaces the inner validator, so later calls to validateStr use the new range; the returned
    /// result does not change until the field is validated again.
    /// </summary>
    public virtual void setBounds(Length minValue, Length maxValue) {
      this.minValue = minValue;
      this.maxValue = maxValue;

      validator = ValidatorHelper.getStrLengthRangeValidator(subject, @object, gender, minValue, maxValue, LengthUnit.createMilimeter(), dictionary);

    
    }

    public virtual ValidationResult validateStr( string s ) {
      ValidationResult r = validator.validateStr(s);
      
      return r;
    }

    /// <summary>
    /// Validates the object's ToString() text; a null argument throws before delegation.
    /// </summary>
    public virtual ValidationResult validate( object o ) {
      return validateStr(o.ToString());
    }
  }


  /// <summary>
  /// Used as the expression creator button's model, turning the stored StringInput into a plain
  /// value.
  /// </summary>
  public class InputToStringFilter : ocean.models.Filter
  { 
    public virtual object filter(object o)  {
      return InputHelper.getAnything((StringInput)o);
    }

    public InputToStringFilter() {
    }
  }

  /// <summary>
  /// Treats two snapshots as equal only when the whole BarcodeInputs is eq, not just the
  /// expression.
  /// </summary>
  public class ExprInputsComparator : ocean.common.EqualsComparator
  { 
    public virtual bool compare( object o1, object o2 ) {
      return ((BarcodeInputs)o1).eq((BarcodeInputs)o2);
    }

    public ExprInputsComparator( BarcodeDialog outer ) {
    }
  }
  
  
  /// <summary>
  /// Read-modify-write on barcodeSM: only the expression changes, and the other fields are taken
  /// from the current value.
  /// </summary>
  public class ExprSetter : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get(); 
      bi = bi.setExpr((StringInput)o);

      outer.barcodeSM.set(bi);
    }

    public ExprSetter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }
  
  /// <summary>
  /// Projects the stored expression StringInput out of BarcodeInputs.
  /// </summary>
  public class ExprFilter : ocean.models.Filter
  { 
    public virtual object filter(object o)  {
      return ((BarcodeInputs)o).getExpr();
    }

    public ExprFilter(BarcodeDialog outer) {
    }
  }
  
  /// <summary>
  /// Only a zero-length string is rejected, so whitespace passes. The error message uses the
  /// dictionary's "empty" text for the expression object label.
  /// </summary>
  public class ExprValidator : StringValidator
  { 
    private readonly BarcodeDialog outer;

    public virtual ValidationResult validateStr(string s)  {
      ocean.models.Model object_ = DialogHelper.getEmpty(outer.dictionary.get(OtherlabelDictLabelKeys.getBarcodeExpressionObject()), outer.dictionary);  
      return s.Length == 0 ? ValidationResult.createSynInvalid(Invalid.create((string)object_.get(), s)) : ValidationResult.createValid(s);
    }

    public virtual ValidationResult validate(object o)  {
      return validateStr(o.ToString());
    }

    public ExprValidator(BarcodeDialog outer) {
      this.outer = outer;
    }
  }
  
  /// <summary>
  /// A created expression is stored as a valid StringInput straight through the setter, without
  /// passing through ExprValidator.
  /// </summary>
  public class ExprCreatorMM : ExpressionCreatorMM
  { 
    public readonly ArgProc exprSetter;

    public virtual void created(string expression)  {
      exprSetter.run(StringInput.createValid(expression));
    }
    
    public ExprCreatorMM(BarcodeDialog outer, ArgProc exprSetter)  {
      this.exprSetter = exprSetter;
    }
  }
  
  /// <summary>
  /// Each run asks for a creator and builds a new manager, then fires that manager's own creator
  /// action handler.
  /// </summary>
  public class ExprCreatorHandler : ocean.common.Proc
  { 
    private readonly BarcodeDialog outer;
    public readonly ocean.models.Model exprModel;
    public readonly ExpressionCreatorMM creatorMM;
    public readonly ExpressionCreatorReturnType retType;

    public virtual void run()  {
      ExpressionCreatorIntf eCIntf = outer.getExprCreator(outer.ecFactory);
      
      ExpressionCreatorMgr ec = new ExpressionCreatorMgr(exprModel, creatorMM, outer.parentComp, outer.cFactory, CompsHelper.MODEL_TRUE, outer.dictionary, eCIntf, retType);

      ec.creatorAction.handler.run();
    }
    
    public ExprCreatorHandler(BarcodeDialog outer, ocean.models.Model exprModel, ExpressionCreatorMM creatorMM, ExpressionCreatorReturnType retType)  {
      this.outer = outer;
      this.exprModel = exprModel;
      this.creatorMM = creatorMM;
      this.retType = retType;
    }
  }

  /// <summary>
  /// Same whole-value comparison as ExprInputsComparator, used for the dimension fields' cached
  /// view.
  /// </summary>
  public class DimInputsComparator : ocean.common.EqualsComparator
  { 
    public virtual bool compare(object o1, object o2) {
      return ((BarcodeInputs)o1).eq((BarcodeInputs)o2);
    }

    public DimInputsComparator( BarcodeDialog outer ) {
    }
  }
  
  /// <summary>
  /// Stores the StringInput as given, even if invalid; tryGetResult later reads it through
  /// InputHelper.getString.
  /// </summary>
  public class WidthSetter : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get(); 
      bi = bi.setWidth((StringInput)o);

      outer.barcodeSM.set(bi);
    }

    public WidthSetter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }
  
  /// <summary>
  /// Projects the width StringInput out of BarcodeInputs.
  /// </summary>
  public class WidthFilter : ocean.models.Filter
  { 
    public virtual object filter(object o)  {
      return ((BarcodeInputs)o).getWidth();
    }

    public WidthFilter(BarcodeDialog outer) {
    }
  }
  
  /// <summary>
  /// Same read-modify-write as WidthSetter, but for height.
  /// </summary>
  public class HeightSetter : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get(); 
      bi = bi.setHeight((StringInput)o);

      outer.barcodeSM.set(bi);
    }

    public HeightSetter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }

  /// <summary>
  /// Projects the height StringInput out of BarcodeInputs.
  /// </summary>
  public class HeightFilter : ocean.models.Filter
  { 
    public virtual object filter(object o) {
      return ((BarcodeInputs)o).getHeight();
    }

    public HeightFilter( BarcodeDialog outer ) {
    }
  }
  
  /// <summary>
  /// Builds a list item with only the localized type name; the other three parts are null.
  /// </summary>
  public class TypeToStringFilter : ToStringFilter
  { 
    private readonly BarcodeDialog outer;

    public virtual ListItem convert(object o) {
      return ListItem.create(makeString(o), (string) null, (string) null, (java.lang.Integer) null);
    }

    public virtual string makeString(object o)  {
      RSBarcodeType type = (RSBarcodeType) o;
      return outer.getTypeName(type);
    }

    public TypeToStringFilter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }

  /// <summary>
  /// Order is required: set the type, overwrite the dimensions with defaults, store the result,
  /// then update the bounds from the stored type. Choosing the same type again still resets the
  /// dimensions. For example, switching to EAN-13 stores "37.29 mm" and "25.91 mm" and rebinds
  /// validWidth to 29.83–74.58. A none option or any other option throws.
  /// </summary>
  public class TypeComboSetter : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      ObjectOption option = (ObjectOption)o;
      if (option.isValue()) {
        BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get();
        bi = bi.setType((RSBarcodeType)option.asValue());
        bi = outer.adjustDefaultValues(bi);
        outer.barcodeSM.set(bi);
        outer.updateDimBounds();
      } else if (option.isNone()) {
        throw Err.errM(option);
      } else {
        throw Err.errM(option);
      }
    }

    public TypeComboSetter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }

  /// <summary>
  /// Wraps the current type as an option for the drop-down.
  /// </summary>
  public class TypeComboFilter : ocean.models.Filter
  { 
    public virtual object filter(object o) {
      BarcodeInputs bi = (BarcodeInputs)o;
      object retVal = ObjectOption.createValue(bi.getType());
	  return retVal;
    }

    public TypeComboFilter(BarcodeDialog outer) {
    }
  }
  
  /// <summary>
  /// Writes a raw RSBarcodeType and leaves the dimensions and validators unchanged.
  /// </summary>
  public class TypeSetter : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get();
	  bi = bi.setType((RSBarcodeType)o);

	  outer.barcodeSM.set(bi);
    }

    public TypeSetter( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }

  /// <summary>
  /// Returns the type unwrapped.
  /// </summary>
  public class TypeFilter : ocean.models.Filter
  { 
    public virtual object filter(object o) {
      BarcodeInputs bi = (BarcodeInputs)o;
      object retVal = bi.getType();
	  return retVal;
    }

    public TypeFilter(BarcodeDialog outer) {
    }
  }
  
  /// <summary>
  /// Casts to the logic-layer RGBColors; any other value type throws an InvalidCastException.
  /// </summary>
  public class UserColorsFilter : ocean.models.Filter
  { 
    public virtual object filter(object o)  {
      genrap.logic.intf.types.RGBColors colors = (genrap.logic.intf.types.RGBColors)o;
      return ColorHelper.convertUserColor(colors);
    }

    public UserColorsFilter(BarcodeDialog outer) {
    }
  }
  
  /// <summary>
  /// Converts BarcodeInputs to the UI colour, then to the selector's chosen-colour form.
  /// </summary>
  public class FgColorFilter : ocean.models.Filter
  { 
    public virtual object filter(object o) {
      object c = ColorHelper.convertColorToChoosedColor(BarcodeDialog.getFGColorFromModel((BarcodeInputs)o));
	  return c;  
    }

    public FgColorFilter( BarcodeDialog outer ) {
    }
  }
  
  /// <summary>
  /// A none option leaves both the model and the saved palette untouched. For a picked colour, the
  /// user palette is saved through configMM first, then the colour is converted with the default
  /// foreground option and stored in barcodeSM. Any other option throws.
  /// </summary>
  public class FgColorChangedProc : ocean.common.ArgProc
  { 
    private readonly BarcodeDialog outer;

    public virtual void run(object o)  {
      ColorChooserContent chooserContent = (ColorChooserContent) o;

      ChoosedColorOption newColOpt = chooserContent.getColor();

      if (newColOpt.isNone()) {
        // do nothing
      } else if (newColOpt.isColor()) {

        // update user colors
        genrap.ui.compLib.types.RGBColors userc = chooserContent.getUserColors();
        outer.configMM.setUserColors(ColorHelper.convertUserColor(userc));

        genrap.reportschema.@base.Color rc = ColorHelper.toReportColor(newColOpt.asColor(), ColorHelper.DEFAULT_FG_COLOR_OPT);

        // update BarcodeInputs
        BarcodeInputs bi = (BarcodeInputs)outer.barcodeSM.get();
          bi = bi.setFgcolor(rc);

        outer.barcodeSM.set(bi);

      } else {
        throw Err.errM(newColOpt);
      }
    }

    public FgColorChangedProc( BarcodeDialog outer ) {
      this.outer = outer;
    }
  }
}
}
