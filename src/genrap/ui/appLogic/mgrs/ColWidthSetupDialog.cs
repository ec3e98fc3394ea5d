/*
 * Shows a modal OK/Cancel dialog for editing table column widths. The dialog state is one
 * RSColWidthDialog held in colWidthDialogSM: one centimetre string per column plus an "automatic"
 * flag. Widgets read that state through FilterModels. Setters read the current value, derive an
 * updated one and store it back with set. A checkbox controls the flag, and the per-column edit
 * boxes are enabled only while it is off. On OK, getResult turns the state back into an
 * RSColsWidth; the static show method ties construction and display together.
 */
using java.lang;
using genrap.reportschema.document;
using ocean.common;
using ocean.models;
using genrap.reportschema.@base;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.comps.types;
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
using genrap.ui.lang; // for dictionary
using genrap.lang.helpers; // for DictLabelKeys

namespace genrap.ui.appLogic.mgrs {
	public class ColWidthSetupDialog {
		
		 private static readonly Model TRUE_M = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
		 /// <summary>
		 /// Lower bound for every column's validator; the upper bound is the maxColWidth passed in.
		 /// </summary>
		 private static readonly Length MIN_COL_WIDTH = Length.create(0.5, genrap.reportschema.@base.LengthUnit.CM);
		 private readonly CompsFactory cFactory;
		 private readonly Dictionary dictionary;
		 private readonly SimpleModel colWidthDialogSM;
		 private readonly DialogContent content;
		 private readonly char decimalPoint;
		 private readonly int size;
		 /// <summary>
		 /// Size of the scroll panel that holds the column edit boxes.
		 /// </summary>
		 private readonly int scrollX = 290;
		 private readonly int scrollY = 250;
		 /// <summary>
		 /// Starts as an empty Proc. The constructor replaces it with the checkbox's focus transfer
		 /// when automatic is on, and fillPanel replaces it with the edit boxes' focus transfer
		 /// when it is off.
		 /// </summary>
		 private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		
		 /// <summary>
		 /// Each column without a width gets an equal share of the grid width, and the whole dialog
		 /// then starts in automatic mode. For example, a 12 cm grid with 4 columns gives 3 cm to
		 /// each such column. Every width, given or derived, is printed in centimetres with the
		 /// dictionary's decimal point and stored as a valid input. With zero columns, the inputs
		 /// stay empty and automatic stays false.
		 /// </summary>
		 private RSColWidthDialog colsWidth2RSColWidthDialog(RSColsWidth colsWidth, Length tableGridWidth) {
			 bool automatic = false;
			 ColWidthInputs colWidthInputs = ColWidthInputs.EMPTY;
			for (int i = 0;
			 i<colsWidth.size(); i++ 
			) {
				 Length len;
				len = colsWidth.get(i).tryGetWidth();
				if (len == null) {
					len = LengthHelper.createCm(LengthHelper.calcCm(LengthHelper.div(tableGridWidth, colsWidth.size())));
					automatic = true;
				}
				colWidthInputs = colWidthInputs.add(StringInput.createValid(LengthInterpreter.print(len, LengthUnit.createCentimiter(), decimalPoint)));
			}
			 RSColWidthDialog colWidthDialog = RSColWidthDialog.create(colWidthInputs, automatic);
			return colWidthDialog;
		} //Method end.
		
		 public ColWidthSetupDialog(CompsFactory cFactory, RSColsWidth colsWidth, Length maxColWidth, Length tableGridWidth, Dictionary dictionary) {
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			size = colsWidth.size();
			// Must be set before colsWidth2RSColWidthDialog, which prints each width using this
			// separator.
			decimalPoint = DictHelper.decimalPoint(dictionary);
			 RSColWidthDialog colWidthDialog = colsWidth2RSColWidthDialog(colsWidth, tableGridWidth);
			colWidthDialogSM = new SimpleModel(colWidthDialog);
			 // panel is the dialog's root; panel1 holds the edit boxes and sits inside the scroll
			 // panel sp.
			 Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 0));
			 Panel panel1 = FrameworkCreator.createPanel(new UniLayout(1, 0));
			 CompHandle sp = cFactory.createScrollPanel(panel1.getHandle(), scrollX, scrollY);
			content = new DialogContent(dictionary.get(HeaderDictLabelKeys.getColWidthDialogMsg()), panel.getHandle(), CharGraphicUnit.create(25));
			 Action a = CheckBoxHelper.getCheckBoxAction(getCheckBoxGetter(colWidthDialogSM.getModel()), getCheckBoxSetter(), dictionary.get(OtherlabelDictLabelKeys.getColAutomatic()), TRUE_M);
			 // Places the scroll panel of edit boxes below the checkbox, as part of the checkbox
			 // entry.
			 SubComponent s = new SubComponent(sp, null, Align.createBOTTOM());
			 CheckBoxGroup.CheckBox check = new CheckBoxGroup.CheckBox(a, s);
			 CompHandle checkBoxGroup = CheckBoxGroup.create(cFactory, null, check);
			if (((BoolOption) getAutomaticModel(colWidthDialogSM.getModel()).get()).eq(BoolOption.createTrue())) {
				initialFocusTransfer = checkBoxGroup.getFocusTransfer();
			}
			CompsHelper.addToPanel(panel, checkBoxGroup);
			// Runs after the automatic check above so it can set the focus for the non-automatic
			// case. setInitialFocusTransfer comes last so that it sees whichever target was
			// chosen.
			fillPanel(panel1, maxColWidth);
			content.setInitialFocusTransfer(initialFocusTransfer);
		} //All constructor end.

		 private Proc getCheckBoxProc() {
			 Proc l__p = new ToggleAutomaticProc(this);
			return l__p;
		} //Method end.
		
		 private ArgProc getCheckBoxSetter() {
			 ArgProc l__ap = new AutomaticSetter(this);
			return l__ap;
		} //Method end.

		 private Model getColWidthInputsModel(Model colWidthDialogM) {
			 Filter l__f = new ColWidthInputsFilter();
			 Model m__m = new FilterModel(colWidthDialogM, l__f);
			return m__m;
		} //Method end.

		 private Model getAutomaticModel(Model colWidthDialogM) {
			 Filter l__f = new AutomaticFilter();
			 Model m__m = new FilterModel(colWidthDialogM, l__f);
			return m__m;
		} //Method end.
		
		 private Model getCheckBoxGetter(Model colWidthDialogM) {
			 Filter l__f = new CheckBoxValueFilter();
			 Model m__m = new FilterModel(colWidthDialogM, l__f);
			return m__m;
		} //Method end.

		 private Proc getSimpleProc() {
			 Proc l__p = new EmptyProc();
			return l__p;
		} //Method end.

		 /// <summary>
		 /// Builds one input per column, labelled with its 1-based number. Each input reads and
		 /// writes only its own entry in the inputs list, and all inputs share one enabled model
		 /// that follows the automatic flag.
		 /// </summary>
		 private void fillPanel(Panel panel, Length maxColWidth) {
			 InputField.Array inputs = InputField.Array.EMPTY;
			for (int i = 0;
			 i<size; i++ 
			) {
				 int j = i;
				 Model getter = getGetter(getColWidthInputsModel(colWidthDialogSM.getModel()), j);
				 ArgProc setter = getSetter(j);
				 StringValidator valid = getValidator(maxColWidth, i);
				 InputField input = getField(getter, setter, valid, getEnabledM(), i);
				inputs = inputs.add(input);
			}
			 CompHandle editBoxGroup = EditBox.createGroup(cFactory, inputs);
			if (((BoolOption) getAutomaticModel(colWidthDialogSM.getModel()).get()).eq(BoolOption.createFalse())) {
				initialFocusTransfer = editBoxGroup.getFocusTransfer();
			}
			CompsHelper.addToPanel(panel, editBoxGroup);
		} //Method end.
		
		 private InputField getField(Model getter, ArgProc setter, StringValidator valid, Model enabledM, int i) {
			 InputField field = InputField.createStr(getter, setter, dictionary.get(LabelDictLabelKeys.getColumn(), new ConstModel((i + 1).ToString())), valid, CharGraphicUnit.create(10), enabledM, ToStringFilterHelper.getFromAny(), content);
			return field;
		} //Method end.
		
		 private StringValidator getValidator(Length maxColWidth, int i) {
			 StringValidator val = ValidatorHelper.getStrLengthRangeValidator(dictionary.get(LabelDictLabelKeys.getColumn(), new ConstModel((i + 1).ToString())), dictionary.get(LabelDictLabelKeys.getColumn(), new ConstModel((i + 1).ToString())), Gender.createFemininum(), MIN_COL_WIDTH, maxColWidth, LengthUnit.createCentimiter(), dictionary);
			return val;
		} //Method end.
		
		 private ArgProc getSetter(int j) {
			 ArgProc l__ap = new ColWidthInputSetter(this, j);
			return l__ap;
		} //Method end.

		 private Model getGetter(Model colWidthM, int j) {
			 Model m = new FilterModel(colWidthM, new ColWidthInputGetter(j));
			return m;
		} //Method end.
			
		 private Model getEnabledM() {
			 Model model = new FilterModel(colWidthDialogSM.getModel(), new EnabledFilter());
			return model;
		} //Method end.
		
		 /// <summary>
		 /// Parses a centimetre string with the dictionary's decimal point and passes the parse
		 /// result to Err.errN before returning it.
		 /// </summary>
		 private Length getLength(string s) {
			 Length length = LengthInterpreter.tryParse(s, LengthUnit.createCentimiter(), decimalPoint);
			Err.errN(length);
			return length;
		} //Method end.
		
		 /// <summary>
		 /// In automatic mode, every column gets a null width, the same form
		 /// colsWidth2RSColWidthDialog treats as a missing width. Otherwise, each column's current
		 /// string is parsed back into a Length. The list always has size entries, in column order.
		 /// </summary>
		 private RSColsWidth getResult() {
			 RSColWidthDialog tmp = (RSColWidthDialog) colWidthDialogSM.getModel().get();
			 bool automatic = tmp.getAutomatic();
			 ColWidthInputs colWidthInputs = tmp.getColWidthInputs();
			 RSColsWidth colsWidth = new RSColsWidth();
			for (int i = 0;
			 i<size; i++ 
			) {
				if (automatic == false) {
					 string s = InputHelper.getString(colWidthInputs.get(i));
					 Length len = getLength(s);
					colsWidth = colsWidth.add(RSColWidth.create(len));
				} else{
					colsWidth = colsWidth.add(RSColWidth.create((Length) null));
				}
			}
			return colsWidth;
		} //Method end.
		
		 /// <summary>
		 /// OK yields the widths from getResult, Cancel yields none, and any other dialog result is
		 /// raised as an error.
		 /// </summary>
		 private RSColWidthResult doShow(ParentComp parentComp) {
			 Model title = dictionary.get(TitleDictLabelKeys.getColWidthDialog());
			 DialogResult dr = OkCancelDialog.show(parentComp, cFactory, title, content, dictionary);
			 RSColWidthResult result;
			if (dr.isOK()) {
				result = RSColWidthResult.createResult(getResult());
			} else if (dr.isCANCEL()) {
				result = RSColWidthResult.createNone();
			} else{
				throw Err.errM(dr);
			}
			return result;
		} //Method end.
		
		 /// <summary>
		 /// Builds a fresh dialog for each call, so no state carries over between showings.
		 /// </summary>
		 public static RSColWidthResult show(ParentComp parentComp, CompsFactory cFactory, RSColsWidth colsWidth, Length maxColWidth, Length tableGridWidth, Dictionary dictionary) {
			 ColWidthSetupDialog dialog = new ColWidthSetupDialog(cFactory, colsWidth, maxColWidth, tableGridWidth, dictionary);
			 RSColWidthResult result = dialog.doShow(parentComp);
			return result;
		} //Method end.

		 private class ToggleAutomaticProc : Proc {
			 private readonly ColWidthSetupDialog owner;

			 public ToggleAutomaticProc(ColWidthSetupDialog owner) {
				this.owner = owner;
			}

			 public virtual void run() {
				 RSColWidthDialog tmp = (RSColWidthDialog) owner.colWidthDialogSM.getModel().get();
				 bool b0 = tmp.getAutomatic();
				tmp = tmp.setAutomatic(!b0);
				owner.colWidthDialogSM.set(tmp);
			}
		}

		 private class AutomaticSetter : ArgProc {
			 private readonly ColWidthSetupDialog owner;

			 public AutomaticSetter(ColWidthSetupDialog owner) {
				this.owner = owner;
			}

			 /// <summary>
			 /// Receives the checkbox's new Boolean value and stores it as the automatic flag.
			 /// </summary>
			 public virtual void run(object parameter) {
				 RSColWidthDialog tmp = (RSColWidthDialog) owner.colWidthDialogSM.getModel().get();
				tmp = tmp.setAutomatic(((Boolean) parameter).booleanValue());
				owner.colWidthDialogSM.set(tmp);
			}
		}

		 private class ColWidthInputsFilter : Filter {
			 public virtual object filter(object parameter) {
				return ((RSColWidthDialog) parameter).getColWidthInputs();
			}
		}

		 /// <summary>
		 /// Gives the automatic flag as a BoolOption, the form compared against in the constructor
		 /// and in fillPanel.
		 /// </summary>
		 private class AutomaticFilter : Filter {
			 public virtual object filter(object parameter) {
				if (((RSColWidthDialog) parameter).getAutomatic()) {
					return BoolOption.createTrue();
				}
				return BoolOption.createFalse();
			}
		}

		 /// <summary>
		 /// Gives the same flag as a Boolean, the form the checkbox action reads.
		 /// </summary>
		 private class CheckBoxValueFilter : Filter {
			 public virtual object filter(object parameter) {
				if (((RSColWidthDialog) parameter).getAutomatic()) {
					return Boolean.TRUE;
				}
				return Boolean.FALSE;
			}
		}

		 private class EmptyProc : Proc {
			 public virtual void run() {
			}
		}

		 /// <summary>
		 /// Replaces only entry j with the edited StringInput and stores the updated dialog state;
		 /// the other columns keep their values.
		 /// </summary>
		 private class ColWidthInputSetter : ArgProc {
			 private readonly ColWidthSetupDialog owner;
			 private readonly int j;

			 public ColWidthInputSetter(ColWidthSetupDialog owner, int j) {
				this.owner = owner;
				this.j = j;
			}

			 public virtual void run(object parameter) {
				 RSColWidthDialog tmp = (RSColWidthDialog) owner.colWidthDialogSM.getModel().get();
				 ColWidthInputs colWidthInputs = tmp.getColWidthInputs();
				colWidthInputs = colWidthInputs.put(j, (StringInput) parameter);
				tmp = tmp.setColWidthInputs(colWidthInputs);
				owner.colWidthDialogSM.set(tmp);
			}
		}

		 /// <summary>
		 /// Reads entry j from the inputs list that ColWidthInputsFilter extracts.
		 /// </summary>
		 private class ColWidthInputGetter : Filter {
			 private readonly int j;

			 public ColWidthInputGetter(int j) {
				this.j = j;
			}

			 public virtual object filter(object o) {
				return ((ColWidthInputs) o).get(j);
			}
		}

		 /// <summary>
		 /// Inverts the automatic flag, so the edit boxes are editable only when widths are set by
		 /// hand.
		 /// </summary>
		 private class EnabledFilter : Filter {
			 public virtual object filter(object o) {
				 bool automatic = ((RSColWidthDialog) o).getAutomatic();
				if (automatic) {
					return Boolean.FALSE;
				}
				return Boolean.TRUE;
			}
		}
	}
}
