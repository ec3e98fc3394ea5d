/*
 * Runs a chart editing dialog: it turns an existing chart description into editable inputs and, on
 * OK, builds a new description from the edited inputs. Each static entry point constructs a fresh
 * ChartDialog, then shows either a four-step wizard (main, data, formatting, conditional
 * selection) or one of those steps alone inside an OK/Cancel dialog. All steps share two models.
 * chartSM holds the chart inputs and is read through the cached chartM. stateSM holds a copy of
 * the inputs plus one validity flag per step; each step's listener writes its flag there, and its
 * OK and Next filters read it. The style chosen in styleSM supplies the old description, from
 * which every value the dialog does not edit is copied into the result.
 */
using System;

namespace genrap.ui.appLogic.mgrs
{
	public class ChartDialog
	{
		/// <summary>
		/// Parent component handed to the wizard, the OK/Cancel dialogs and the type, data and
		/// conditional selection sub dialogs.
		/// </summary>
		private readonly genrap.ui.framework.ParentComp pc;

		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;

		private readonly genrap.ui.appLogic.images.ImageReader iFactory;

		private readonly genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory;

		private readonly genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory;

		private readonly genrap.ui.appLogic.intf.SelIntf logic;

		private readonly genrap.ui.appLogic.dialogs.ErrorDialog errorDialog;

		private readonly genrap.ui.lang.Dictionary dictionary;

		/// <summary>
		/// Not readonly because getSelectedStyleNr may replace it with a list that includes an
		/// inserted user style. getOldDesc indexes into it with the number held in styleSM, so both
		/// must stay consistent.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles;

		private readonly genrap.ui.appLogic.intf.ExprTextIntf textExpr;

		private ocean.models.Model userColorM;

		private genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM;

		private readonly ocean.models.Model ufsConfM;

		private readonly ocean.models.Model enabled;

		/// <summary>
		/// Current chart inputs. setChart writes them, and most readers go through chartM. The
		/// conditional selection step also receives this model directly.
		/// </summary>
		private readonly ocean.models.SimpleModel chartSM;

		/// <summary>
		/// Wraps chartSM's model together with a ChartInputsComparator, which compares inputs
		/// through ChartInputs.eq. Every step and getNewChartDesc read the inputs from here.
		/// </summary>
		private ocean.models.Model chartM;

		/// <summary>
		/// Holds a ChartDialogState: a copy of the inputs plus the per-step validity flags that the
		/// OK and Next filters evaluate. setChart keeps its inputs in step with chartSM.
		/// </summary>
		private readonly ocean.models.SimpleModel stateSM;

		/// <summary>
		/// Holds a ChartStylePtr into chartStyles. It is handed to ChartTypeDialog, and getOldDesc
		/// reads it each time an unedited value is needed.
		/// </summary>
		private readonly ocean.models.SimpleModel styleSM;

		/// <summary>
		/// Size used only by the wizard; the single-step OK/Cancel dialogs are shown without a size
		/// argument.
		/// </summary>
		private static readonly genrap.ui.framework.types.Dim DIALOG_DIM = genrap.ui.framework.types.Dim.create(620, 350);

		private readonly int SELECTED_STYLE_NR;

		/// <summary>
		/// Taken from the incoming description and written back unchanged by getNewChartDesc; no
		/// step edits it.
		/// </summary>
		private readonly genrap.reportschema.document.RSChartRange valueRange;

		private readonly ocean.models.Model fontNames;

		private readonly genrap.logic.intf.FontMS fms;

		/// <summary>
		/// The order inside is required. chartStyles must be assigned before getSelectedStyleNr
		/// reads it. That call may insert a style, and it must run before styleSM exists, because
		/// getOldDesc needs both. Both input models are then built from the selected style's
		/// description, not directly from desc.
		/// </summary>
		private ChartDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf logic, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.logic.intf.FontMS fms)
		{
			SELECTED_STYLE_NR = 0;
			this.cFactory = cFactory;
			this.pc = pc;
			this.iFactory = iFactory;
			this.ecFactory = ecFactory;
			this.logic = logic;
			this.errorDialog = errorDialog;
			this.dictionary = dictionary;
			this.chartStyles = chartStyles;
			this.textExpr = textExpr;
			this.userColorM = userColorM;
			this.configMM = configMM;
			this.ufsConfM = ufsConfM;
			enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			// Looks up the localized user style name, then finds or inserts the style matching
			// desc; the returned index becomes the initial selection.
			int styleNr = getSelectedStyleNr(desc, (string)dictionary.get(genrap.lang.helpers.ControlconstDictLabelKeys.getChartStyleUser()).get(), userStylePos);
			genrap.ui.appLogic.mgrs.types.ChartStylePtr stylePtr = genrap.ui.appLogic.mgrs.types.ChartStylePtr.create(styleNr);
			styleSM = new ocean.models.SimpleModel(stylePtr);
			// This is the selected style's description. When no existing style matched, it comes
			// from the style that ChartStylesHelper generated from desc.
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// createChartInputsFromDesc is called a second time for stateSM, so the two models
			// start from separately built input objects of the same description.
			chartSM = new ocean.models.SimpleModel(genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.createChartInputsFromDesc(oldDesc, dictionary));
			stateSM = new ocean.models.SimpleModel(createState(genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.createChartInputsFromDesc(oldDesc, dictionary)));
			// The comparator gets this instance, although compare uses only its two arguments.
			chartM = new genrap.ui.appLogic.dialog.CachedModelBeta(chartSM.getModel(), new ChartDialog.ChartInputsComparator(this));
			valueRange = desc.getValueRange();
			this.gFactory = gFactory;
			this.fontNames = fontNames;
			this.fms = fms;
		}

		private genrap.ui.appLogic.mgrs.types.ChartDialogState createState(genrap.ui.appLogic.mgrs.types.ChartInputs inputs)
		{
			// Every flag starts false. Each step constructor runs its updater once, so the flag of
			// any step that has been built reflects that step's validity.
			return genrap.ui.appLogic.mgrs.types.ChartDialogState.create(inputs, false, false, false, false);
		}

		/// <summary>
		/// Entry point for all edits made in the sub dialogs, reached through ChartSetter. chartSM
		/// is written first, then stateSM gets the same inputs so the OK and Next filters
		/// re-evaluate against the new values. Writing only chartSM would leave the filters judging
		/// stale inputs.
		/// </summary>
		private void setChart(genrap.ui.appLogic.mgrs.types.ChartInputs chart)
		{
			chartSM.set(chart);
			genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)this.stateSM.get();
			state = state.setInputs(chart);
			stateSM.set(state);
		}

		/// <summary>
		/// A new ChartSetter is returned on each call; every sub dialog receives one so its edits
		/// pass through setChart.
		/// </summary>
		private ocean.common.ArgProc getChartSetter()
		{
			return new ChartDialog.ChartSetter(this);
		}

		/// <summary>
		/// Returns the index of the first style whose description equals desc. If none matches, it
		/// inserts a style generated from desc under the user style name at userStylePos, stores
		/// the new list in chartStyles and returns userStylePos. An empty style list always takes the insert
		/// path.
		/// </summary>
		private int getSelectedStyleNr(genrap.reportschema.document.ChartDesc desc, string userStyleName, int userStylePos)
		{
			// Comparison uses ChartDesc.eq, and the loop returns on the first hit, so when several
			// styles are equal the lowest index wins.
			for (int index = 0; (index < chartStyles.size()); index++)
			{
				if (desc.eq(chartStyles.get(index).getDesc()))
				{
					return index;
				}
			}
			genrap.ui.appLogic.mgrs.types.ChartStyle userStyle = genrap.ui.appLogic.mgrs.charts.ChartStylesHelper.generateChartStyle(desc, userStyleName);
			// The returned list replaces chartStyles, so a later getOldDesc with userStylePos
			// finds the generated style.
			chartStyles = chartStyles.insert(userStylePos, userStyle);
			return userStylePos;
		}

		/// <summary>
		/// Only the base input decides chart validity. Other inputs count only through each step's
		/// own validity flag.
		/// </summary>
		private bool isChartValid(genrap.ui.appLogic.mgrs.types.ChartInputs chi)
		{
			return isValid(chi.getBase());
		}

		/// <summary>
		/// Maps the three known input states to a bool: valid gives true, and semantically or
		/// syntactically invalid gives false. An input in none of these states raises Err.errM with
		/// the input, so a new state must be added here before it can reach the filters.
		/// </summary>
		private bool isValid(genrap.ui.appLogic.dialog.types.StringInput input)
		{
			bool valid;
			if (input.isValid())
			{
				valid = true;
			}
			else
			{
				if (input.isSemInvalid())
				{
					valid = false;
				}
				else
				{
					if (input.isSynInvalid())
					{
						valid = false;
					}
					else
					{
						throw ocean.common.Err.errM(input);
					}
				}
			}
			return valid;
		}
		
		/// <summary>
		/// Each call builds its own ChartDialog, so no models or style changes carry over between
		/// dialogs except through the chartStyles object passed in.
		/// </summary>
		public static genrap.ui.appLogic.mgrs.types.ChartDialogResult show(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, ocean.models.Model title, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.logic.intf.FontMS fms)
		{
			ChartDialog dialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, errorDialog, desc, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM, ufsConfM, gFactory, fontNames, fms);
			return dialog.show(title);
		}

		/// <summary>
		/// Returns false when tryGetChartBackground yields null for the current background input,
		/// with the old style's background as the second argument. The steps' tryGetAfterOk uses
		/// this to keep the dialog open with an error.
		/// </summary>
		private bool checkImageFile()
		{
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)this.chartM.get();
			bool ok;
			if (genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.tryGetChartBackground(inputs.getBackground(), oldDesc.getBackground().getBackground(), this.iFactory) == null)
			{
				ok = false;
			}
			else
			{
				ok = true;
			}
			return ok;
		}

		/// <summary>
		/// The wizard always starts at ChartMainStep; later steps are created on demand through
		/// getNext and getPrev.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ChartDialogResult show(ocean.models.Model title)
		{
			genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.Wizard.show(this.pc, this.cFactory, title, DIALOG_DIM, new ChartDialog.ChartMainStep(this), this.dictionary);
			return getResult(dialogResult);
		}

		/// <summary>
		/// getNewChartDesc runs only for OK, so length parsing and background resolution happen
		/// only then. A result that is neither OK nor Cancel raises Err.errM.
		/// </summary>
		private genrap.ui.appLogic.mgrs.types.ChartDialogResult getResult(genrap.ui.appLogic.dialog.types.DialogResult res)
		{
			genrap.ui.appLogic.mgrs.types.ChartDialogResult result;
			if (res.isOK())
			{
				result = genrap.ui.appLogic.mgrs.types.ChartDialogResult.createOk(getNewChartDesc());
			}
			else
			{
				if (res.isCANCEL())
				{
					result = genrap.ui.appLogic.mgrs.types.ChartDialogResult.createCancel();
				}
				else
				{
					throw ocean.common.Err.errM(res);
				}
			}
			return result;
		}

		private genrap.reportschema.@base.Length getLength(string s)
		{
			// The decimal separator is the first character of the localized decimal-point string,
			// so that entry must be non-empty or the index throws.
			char decimalPoint = ((string)this.dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
			// Parsing uses the centimetre unit object and the localized separator. The result is
			// then passed to Err.errN before it is returned.
			genrap.reportschema.@base.Length length = genrap.ui.appLogic.helpers.LengthInterpreter.tryParse(s, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint);
			ocean.common.Err.errN(length);
			return length;
		}

		/// <summary>
		/// Merges two sources. Edited values (type, title text, sizes, base, labels, modifiers,
		/// series, background, grid and legend visibility, axes, autoscale, 3D, rotation, indent,
		/// sort order) come from chartM. Everything else comes from the currently selected style,
		/// not from the original desc: limit, grid walls, horizontal alignment and the axis value
		/// label formats. The value range is the one kept from the original desc. Picking another
		/// style in the main step therefore changes those copied parts.
		/// </summary>
		private genrap.reportschema.document.ChartDesc getNewChartDesc()
		{
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)this.chartM.get();
			genrap.ui.appLogic.mgrs.types.InputChartBackground background = inputs.getBackground();
			return genrap.reportschema.document.ChartDesc.create(inputs.getType(), getTitle(inputs), getLength(genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getWidth())), getLength(genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getHeight())), genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getBase()), inputs.getBaseChanged(), getLabels(inputs), getModifiers(inputs), getSeries(inputs), getBackground(background), getDataArea(inputs), getLegend(inputs), getAxes(inputs, oldDesc.getAxes().getX().getValueLabelFormat(), oldDesc.getAxes().getY().getValueLabelFormat()), this.valueRange, inputs.getAutoscale(), inputs.getIs3D(), oldDesc.getLimit(), inputs.getRotation(), oldDesc.getVGridWall(), oldDesc.getHGridWall(), oldDesc.getHAlign(), getLength(genrap.ui.appLogic.dialog.InputHelper.getString(inputs.getIndent())), inputs.getSortOrder());
		}

		private genrap.reportschema.document.RSAreaFill getBackground(genrap.ui.appLogic.mgrs.types.InputChartBackground ci)
		{
			genrap.reportschema.document.RSAreaFill oldFill = getOldDesc().getBackground();
			// The old background is passed along. A null result means the input could not be
			// resolved, and the old background is kept instead.
			genrap.reportschema.document.RSChartBackground background = genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.tryGetChartBackground(ci, oldFill.getBackground(), this.iFactory);
			if (background == null)
			{
				background = oldFill.getBackground();
			}
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// Border line and shade always come from the old style; only the background itself can
			// change.
			return genrap.reportschema.document.RSAreaFill.create(background, oldDesc.getBackground().getBorderLine(), oldDesc.getBackground().getShade());
		}

		private genrap.reportschema.document.RSChartTitle getTitle(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			genrap.reportschema.document.RSFont font = oldDesc.getTitle().getTitle().getFont();
			bool visible;
			string text = genrap.ui.appLogic.dialog.InputHelper.getAnything(ci.getTitle().getText());
			// Visibility depends only on whether the title text is empty. For example, "" hides
			// the title, while "Sales" shows it in the old style's font and area style.
			if (text.Equals(""))
			{
				visible = false;
			}
			else
			{
				visible = true;
			}
			genrap.reportschema.document.RSAreaFill areaStyle = oldDesc.getTitle().getAreaStyle();
			return genrap.reportschema.document.RSChartTitle.create(visible, genrap.reportschema.document.RSChartLabel.create(text, font), areaStyle);
		}

		private genrap.reportschema.document.Series getSeries(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			genrap.reportschema.document.Series series = genrap.reportschema.document.Series.EMPTY;
			// Series are added in the order of the inputs, so the output order matches the dialog
			// list.
			for (int index = 0; (index < ci.getSeries().size()); index++)
			{
				genrap.ui.appLogic.mgrs.types.ChartSerieInputs serie = ci.getSeries().get(index);
				genrap.ui.appLogic.dialog.types.StringInput name = serie.getName();
				genrap.ui.appLogic.dialog.types.StringInput expr = serie.getExpr();
				genrap.ui.appLogic.mgrs.types.ChartAlphaFillInput fill = serie.getFill();
				// The style is built from the fill's own hasDesc flag, before the chart-wide
				// override below is applied.
				genrap.reportschema.document.RSSerieStyle style = getSerieColor(fill.getSpecial(), fill.getColor(), fill.getIsAlpha(), fill.getHasDesc());
				genrap.reportschema.@base.RSBorderLine lineStyle = fill.getLineStyle();
				// The series font is resolved against the configured default font by
				// ChartDialogHelper.getRSFont.
				genrap.reportschema.document.RSFont font = genrap.ui.appLogic.mgrs.charts.ChartDialogHelper.getRSFont(genrap.ui.appLogic.mgrs.charts.ChartConfig.DEFAULT_RSFONT, serie.getFont());
				genrap.reportschema.document.RSChartLabel label = genrap.reportschema.document.RSChartLabel.create(genrap.ui.appLogic.dialog.InputHelper.getString(name), font);
				genrap.reportschema.document.Formatting formatting = serie.getFormatting();
				bool hasDesc = fill.getHasDesc();
				// The chart-wide setting overrides each series when it is not None. For example, a
				// fill with hasDesc true under descVisible False yields false, and True forces
				// true. Any other option state raises Err.errM with it.
				genrap.ui.framework.types.BoolOption descVisible = ci.getSeriesDescVisible();
				if (!descVisible.isNone())
				{
					if (descVisible.isTrue())
					{
						hasDesc = true;
					}
					else
					{
						if (descVisible.isFalse())
						{
							hasDesc = false;
						}
						else
						{
							throw ocean.common.Err.errM(descVisible);
						}
					}
				}
				series = series.add(genrap.reportschema.document.Serie.create(genrap.ui.appLogic.dialog.InputHelper.getString(expr), formatting, lineStyle, style, label, hasDesc));
			}
			return series;
		}

		private genrap.reportschema.document.ChartModifiers getModifiers(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			genrap.reportschema.document.ChartModifiers modifiers = genrap.reportschema.document.ChartModifiers.EMPTY;
			// Copies modifiers one-to-one in input order: name and expression as strings,
			// selection and modifier passed through.
			for (int index = 0; (index < ci.getModifiers().size()); index++)
			{
				genrap.ui.appLogic.dialog.types.StringInput name = ci.getModifiers().get(index).getName();
				genrap.ui.appLogic.dialog.types.StringInput expr = ci.getModifiers().get(index).getExpr();
				modifiers = modifiers.add(genrap.reportschema.document.ChartModifier.create(genrap.ui.appLogic.dialog.InputHelper.getString(name), genrap.ui.appLogic.dialog.InputHelper.getString(expr), ci.getModifiers().get(index).getSelection(), ci.getModifiers().get(index).getModifier()));
			}
			return modifiers;
		}

		private genrap.reportschema.document.RSChartDataArea getDataArea(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// Background and grid line styles come from the old style; only the horizontal and
			// vertical grid visibility is taken from the inputs.
			return genrap.reportschema.document.RSChartDataArea.create(oldDesc.getDataArea().getBackground(), oldDesc.getDataArea().getHGridStyle(), oldDesc.getDataArea().getVGridStyle(), ci.getHGridVisible(), ci.getVGridVisible());
		}

		private genrap.reportschema.document.ChartLabels getLabels(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			return genrap.reportschema.document.ChartLabels.create(genrap.ui.appLogic.dialog.InputHelper.getString(ci.getLabels()), ci.getLabelsColor());
		}

		private genrap.reportschema.document.RSSerieStyle getSerieColor(bool defaultColor, string color, bool isAlpha, bool hasDesc)
		{
			genrap.reportschema.document.RSChartSerieColor serieColor;
			// When the special flag is set, the default series colour is used and the color string
			// is ignored. Otherwise the string becomes a custom colour.
			if (defaultColor)
			{
				serieColor = genrap.reportschema.document.RSChartSerieColor.createDefault();
			}
			else
			{
				serieColor = genrap.reportschema.document.RSChartSerieColor.createCustom(color);
			}
			return genrap.reportschema.document.RSSerieStyle.create(serieColor, isAlpha, hasDesc);
		}

		/// <summary>
		/// xFormat and yFormat are supplied by getNewChartDesc from the old style's axes, so the
		/// value label format is never edited here.
		/// </summary>
		private genrap.reportschema.document.RSChartAxes getAxes(genrap.ui.appLogic.mgrs.types.ChartInputs ci, genrap.reportschema.document.ExprFormatKind xFormat, genrap.reportschema.document.ExprFormatKind yFormat)
		{
			genrap.ui.appLogic.mgrs.types.ChartAxisInputs xAxis = ci.getAxes().getXAxis();
			genrap.ui.appLogic.mgrs.types.ChartAxisInputs yAxis = ci.getAxes().getYAxis();
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			genrap.reportschema.document.RSChartAxes oldAxes = oldDesc.getAxes();
			return genrap.reportschema.document.RSChartAxes.create(getAxe(oldAxes.getX(), xAxis.getAxisLabel(), xAxis.getVisible(), xAxis.getAxisLabelVisible(), xFormat), getAxe(oldAxes.getY(), yAxis.getAxisLabel(), yAxis.getVisible(), yAxis.getAxisLabelVisible(), yFormat));
		}

		private genrap.reportschema.document.RSChartAxe getAxe(genrap.reportschema.document.RSChartAxe oldAxe, genrap.ui.appLogic.dialog.types.StringInput labelText, bool visible, bool labelVisible, genrap.reportschema.document.ExprFormatKind format)
		{
			genrap.reportschema.@base.RSBorderLine lineStyle = oldAxe.getLineStyle();
			bool showLabel = labelVisible;
			string text = genrap.ui.appLogic.dialog.InputHelper.getAnything(labelText);
			// Label visibility ends up following the text alone: empty text hides the label and
			// any other text shows it, whatever labelVisible held.
			if (text.Equals(""))
			{
				showLabel = false;
			}
			else
			{
				showLabel = true;
			}
			// Axis visibility comes from the inputs. The label object keeps the old style's label
			// settings with only its text replaced; line and value label styles are also kept from
			// the old axis.
			return genrap.reportschema.document.RSChartAxe.create(visible, oldAxe.getLabel().setText(text), lineStyle, oldAxe.getValueLabelStyle(), showLabel, format);
		}

		private genrap.reportschema.document.RSChartLegend getLegend(genrap.ui.appLogic.mgrs.types.ChartInputs ci)
		{
			genrap.reportschema.document.ChartDesc oldDesc = getOldDesc();
			// Visibility and position come from the inputs; the area style is kept from the old
			// legend.
			return genrap.reportschema.document.RSChartLegend.create(ci.getLegendVisible(), ci.getLegendPos(), oldDesc.getLegend().getAreaStyle());
		}

		private genrap.reportschema.document.ChartDesc getOldDesc()
		{
			// Precondition: styleSM's number must be a valid index into the current chartStyles.
			// Each call re-reads both, so it reflects a style change made in the main step.
			genrap.ui.appLogic.mgrs.types.ChartStylePtr stylePtr = (genrap.ui.appLogic.mgrs.types.ChartStylePtr)this.styleSM.get();
			return chartStyles.get(stylePtr.getStyleNr()).getDesc();
		}

		public static genrap.ui.appLogic.mgrs.types.ChartDialogResult showTypeDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.logic.intf.FontMS fms)
		{
			ChartDialog dialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, errorDialog, desc, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM, ufsConfM, gFactory, fontNames, fms);
			return dialog.showType();
		}

		private genrap.ui.appLogic.mgrs.types.ChartDialogResult showType()
		{
			// The main step is shown alone here. OkCancelDialog receives only the step's content,
			// not the step itself.
			ChartDialog.ChartMainStep step = new ChartDialog.ChartMainStep(this);
			genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getChartTypeDialog()), step.getDialogContent(), this.dictionary);
			// The step is disposed after the dialog closes and before the result is built;
			// getResult reads chartM and styleSM, not the step.
			step.dispose();
			return getResult(dialogResult);
		}
		
		public static genrap.ui.appLogic.mgrs.types.ChartDialogResult showDataDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.logic.intf.FontMS fms)
		{
			ChartDialog dialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, errorDialog, desc, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM, ufsConfM, gFactory, fontNames, fms);
			return dialog.showData();
		}

		private genrap.ui.appLogic.mgrs.types.ChartDialogResult showData()
		{
			// Same pattern as showType, but with the data step and its localized title.
			ChartDialog.ChartDataStep step = new ChartDialog.ChartDataStep(this);
			genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getChartDataDialog()), step.getDialogContent(), this.dictionary);
			step.dispose();
			return getResult(dialogResult);
		}
		
		public static genrap.ui.appLogic.mgrs.types.ChartDialogResult showFormattingDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.logic.intf.FontMS fms)
		{
			ChartDialog dialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, errorDialog, desc, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM, ufsConfM, gFactory, fontNames, fms);
			return dialog.showFormatting();
		}

		private genrap.ui.appLogic.mgrs.types.ChartDialogResult showFormatting()
		{
			// Same pattern, but with the formatting step.
			ChartDialog.ChartFormattingStep step = new ChartDialog.ChartFormattingStep(this);
			genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getChartFormattingDialog()), step.getDialogContent(), this.dictionary);
			step.dispose();
			return getResult(dialogResult);
		}

		public static genrap.ui.appLogic.mgrs.types.ChartDialogResult showCondSelDialog(genrap.ui.framework.ParentComp pc, genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ocean.models.Model fontNames, genrap.ui.appLogic.images.ImageReader iFactory, genrap.ui.appLogic.ctrls.exprcreator.ExpressionCreatorFactory ecFactory, genrap.ui.appLogic.intf.SelIntf func, genrap.ui.appLogic.dialogs.ErrorDialog errorDialog, genrap.reportschema.document.ChartDesc desc, genrap.ui.lang.Dictionary dictionary, genrap.ui.appLogic.mgrs.types.ChartStyles chartStyles, int userStylePos, genrap.ui.appLogic.intf.ExprTextIntf textExpr, ocean.models.Model userColorM, genrap.logic.intf.appliers.ConfigCmd.MMIntf configMM, ocean.models.Model ufsConfM, genrap.logic.intf.FontMS fms)
		{
			// This entry point takes gFactory and fontNames earlier in its parameter list than the
			// others, but it forwards them to the same constructor slots.
			ChartDialog dialog = new ChartDialog(pc, cFactory, iFactory, ecFactory, func, errorDialog, desc, dictionary, chartStyles, userStylePos, textExpr, userColorM, configMM, ufsConfM, gFactory, fontNames, fms);
			return dialog.showCondSel();
		}

		public virtual genrap.ui.appLogic.mgrs.types.ChartDialogResult showCondSel()
		{
			// Same pattern, but with the conditional selection step and its title.
			ChartDialog.ChartCondSelStep step = new ChartDialog.ChartCondSelStep(this);
			genrap.ui.appLogic.dialog.types.DialogResult dialogResult = genrap.ui.appLogic.dialog.OkCancelDialog.show(this.pc, this.cFactory, this.dictionary.get(genrap.lang.helpers.TitleDictLabelKeys.getChartCondFormattingDialog()), step.getDialogContent(), this.dictionary);
			step.dispose();
			return getResult(dialogResult);
		}

		/// <summary>
		/// First wizard step: it builds the content of ChartTypeDialog over chartM and styleSM.
		/// Prev is disabled and throws if called, Next always leads to a new data step, and OK
		/// depends on base validity and this step's flag.
		/// </summary>
		private class ChartMainStep : genrap.ui.appLogic.dialog.WizardStep
		{
			private readonly genrap.ui.appLogic.dialog.DialogEngine engine;
			private readonly genrap.ui.appLogic.dialog.DialogContent content;

			private ocean.common.Proc initialFocusTransfer;

			private readonly ocean.common.Disposable disposer;

			private ChartDialog dialog;

			/// <summary>
			/// Removes the validity listener before disposing the engine that owns the valid model.
			/// </summary>
			public virtual void dispose()
			{
				disposer.dispose();
				engine.dispose();
			}

			public ChartMainStep(ChartDialog owner)
			{
				dialog = owner;
				// ChartTypeDialog receives the empty procedure, and the field is then replaced
				// with the procedure the type dialog exposes.
				initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
				genrap.ui.appLogic.mgrs.charts.ChartTypeDialog typeDialog = new genrap.ui.appLogic.mgrs.charts.ChartTypeDialog(owner.pc, owner.cFactory, owner.dictionary, owner.chartM, owner.getChartSetter(), owner.chartStyles, owner.styleSM, initialFocusTransfer);
				content = typeDialog.getResult();
				initialFocusTransfer = typeDialog.getInitialFocusTransfer();
				engine = new genrap.ui.appLogic.dialog.DialogEngine(owner.cFactory, content);
				// Runs the updater once so stateSM holds this step's current validity before any
				// change, then registers it as a listener. The returned handle is kept so dispose
				// can remove it.
				ocean.common.Proc updateState = createUpdateStateProc(engine.getValidGetter());
				updateState.run();
				disposer = engine.getValidGetter().addListener(updateState);
			}

			private ocean.common.Proc createUpdateStateProc(ocean.models.Model validM)
			{
				return new ChartDialog.ChartMainStep.MainStepValidUpdater(this, validM);
			}

			public virtual ocean.common.Proc tryGetInitialFocusTransfer()
			{
				return initialFocusTransfer;
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getNext()
			{
				return new ChartDialog.ChartDataStep(dialog);
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getPrev()
			{
				// The first step has no predecessor; getPrevEnabled returns false, so this should
				// not be reached.
				throw ocean.common.Err.err();
			}

			public virtual ocean.models.Model getNextEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}

			public virtual ocean.models.Model getPrevEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.FALSE);
			}

			public virtual ocean.models.Model getOkEnabled()
			{
				// A new filtered view of stateSM is built on each call. OK is enabled only while
				// MainStepOkFilter returns true.
				return new ocean.models.FilterModel(dialog.stateSM.getModel(), new ChartDialog.ChartMainStep.MainStepOkFilter(this));
			}

			public virtual genrap.ui.framework.CompHandle getHeader()
			{
				return engine.getHeaderPanel();
			}

			public virtual genrap.ui.framework.CompHandle getContent()
			{
				return engine.getContentPanel();
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep tryGetAfterOk()
			{
				ChartDialog.ChartFormattingStep formattingStep;
				genrap.ui.appLogic.dialog.WizardStep afterOk;
				// A null result comes back when the background resolves. Otherwise a new
				// formatting step is returned, with the open-image error already set in its
				// header.
				if (dialog.checkImageFile())
				{
					afterOk = null;
				}
				else
				{
					formattingStep = new ChartDialog.ChartFormattingStep(dialog);
					formattingStep.getEngine().setHeaderError(((string)dialog.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpenImageErr()).get()));
					afterOk = formattingStep;
				}
				return afterOk;
			}

			public virtual genrap.ui.appLogic.dialog.DialogContent getDialogContent()
			{
				return content;
			}

			public class MainStepValidUpdater : ocean.common.Proc
			{
				private ChartDialog.ChartMainStep step;

				public readonly ocean.models.Model validM;

				/// <summary>
				/// Read-modify-write of the shared state: the current state is read, copied with
				/// the main step flag set from validM, and written back, so the other steps' flags
				/// are kept.
				/// </summary>
				public virtual void run()
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)step.dialog.stateSM.get();
					java.lang.Boolean valid = (java.lang.Boolean)validM.get();
					state = state.setMainStepValid(valid.booleanValue());
					step.dialog.stateSM.set(state);
				}

				public MainStepValidUpdater(ChartDialog.ChartMainStep step, ocean.models.Model validM)
				{
					this.step = step;
					this.validM = validM;
				}
			}

			public class MainStepOkFilter : ocean.models.Filter
			{
				private ChartDialog.ChartMainStep step;

				public virtual object filter(object o)
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)o;
					int ok;
					// Both checks must pass. For example, a semantically invalid base disables OK
					// even when the main step reports valid.
					if (!step.dialog.isChartValid(state.getInputs()) || !state.getMainStepValid())
					{
						ok = 0;
					}
					else
					{
						ok = 1;
					}
					return new java.lang.Boolean((ok != 0));
				}

				public MainStepOkFilter(ChartDialog.ChartMainStep step)
				{
					this.step = step;
				}
			}
		}

		/// <summary>
		/// Third wizard step over ChartFormattingDialog. Both navigation directions are always
		/// enabled, leading back to the data step and forward to conditional selection.
		/// </summary>
		private class ChartFormattingStep : genrap.ui.appLogic.dialog.WizardStep
		{
			private readonly genrap.ui.appLogic.dialog.DialogEngine engine;
			private readonly genrap.ui.appLogic.dialog.DialogContent content;

			private ocean.common.Proc initialFocusTransfer;

			private readonly ocean.common.Disposable disposer;

			private ChartDialog dialog;
			
			/// <summary>
			/// Exposed so the main and data steps can put the image error into the header of a new
			/// formatting step.
			/// </summary>
			public virtual genrap.ui.appLogic.dialog.DialogEngine getEngine()
			{
				return engine;
			}

			public ChartFormattingStep(ChartDialog owner)
			{
				dialog = owner;
				initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
				// Unlike the other steps, the formatting dialog is not given the parent component.
				genrap.ui.appLogic.mgrs.charts.ChartFormattingDialog formattingDialog = new genrap.ui.appLogic.mgrs.charts.ChartFormattingDialog(owner.cFactory, owner.dictionary, owner.chartM, owner.getChartSetter(), initialFocusTransfer);
				content = formattingDialog.getResult();
				initialFocusTransfer = formattingDialog.getInitialFocusTransfer();
				engine = new genrap.ui.appLogic.dialog.DialogEngine(owner.cFactory, content);
				// Same pattern as in the main step: validity is seeded once, then a listener keeps
				// it current, and disposer is kept for dispose.
				ocean.common.Proc updateState = createUpdateStateProc(engine.getValidGetter());
				updateState.run();
				disposer = engine.getValidGetter().addListener(updateState);
			}

			private ocean.common.Proc createUpdateStateProc(ocean.models.Model validM)
			{
				return new ChartDialog.ChartFormattingStep.FormattingStepValidUpdater(this, validM);
			}

			public virtual ocean.common.Proc tryGetInitialFocusTransfer()
			{
				return initialFocusTransfer;
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getNext()
			{
				return new ChartDialog.ChartCondSelStep(dialog);
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getPrev()
			{
				return new ChartDialog.ChartDataStep(dialog);
			}

			public virtual ocean.models.Model getNextEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}

			public virtual ocean.models.Model getPrevEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}

			public virtual ocean.models.Model getOkEnabled()
			{
				return new ocean.models.FilterModel(dialog.stateSM.getModel(), new ChartDialog.ChartFormattingStep.FormattingStepOkFilter(this));
			}

			public virtual genrap.ui.framework.CompHandle getHeader()
			{
				return engine.getHeaderPanel();
			}

			public virtual genrap.ui.framework.CompHandle getContent()
			{
				return engine.getContentPanel();
			}

			public virtual void dispose()
			{
				disposer.dispose();
				engine.dispose();
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep tryGetAfterOk()
			{
				genrap.ui.appLogic.dialog.WizardStep afterOk;
				// Unlike the main and data steps, a failed image check returns this same step,
				// with the error set in its own header, instead of creating a new one.
				if (dialog.checkImageFile())
				{
					afterOk = null;
				}
				else
				{
					this.getEngine().setHeaderError(((string)dialog.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpenImageErr()).get()));
					afterOk = this;
				}
				return afterOk;
			}

			public virtual genrap.ui.appLogic.dialog.DialogContent getDialogContent()
			{
				return content;
			}

			public class FormattingStepValidUpdater : ocean.common.Proc
			{
				private ChartDialog.ChartFormattingStep step;

				public readonly ocean.models.Model validM;

				public virtual void run()
				{
					// Sets only the formatting flag in the shared state, in the same
					// read-copy-write way.
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)step.dialog.stateSM.get();
					java.lang.Boolean valid = (java.lang.Boolean)validM.get();
					state = state.setFormattingStepValid(valid.booleanValue());
					step.dialog.stateSM.set(state);
				}

				public FormattingStepValidUpdater(ChartDialog.ChartFormattingStep step, ocean.models.Model validM)
				{
					this.step = step;
					this.validM = validM;
				}
			}

			public class FormattingStepOkFilter : ocean.models.Filter
			{
				private ChartDialog.ChartFormattingStep step;

				public virtual object filter(object o)
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)o;
					int ok;
					// OK needs a valid base and a valid formatting step.
					if (!step.dialog.isChartValid(state.getInputs()) || !state.getFormattingStepValid())
					{
						ok = 0;
					}
					else
					{
						ok = 1;
					}
					return new java.lang.Boolean((ok != 0));
				}

				public FormattingStepOkFilter(ChartDialog.ChartFormattingStep step)
				{
					this.step = step;
				}
			}
		}

		/// <summary>
		/// Second wizard step over ChartDataDialog. Next and OK use the same condition, a valid
		/// base and a valid data step, so the user cannot move forward past invalid data.
		/// </summary>
		private class ChartDataStep : genrap.ui.appLogic.dialog.WizardStep
		{
			private ocean.common.Proc initialFocusTransfer;

			private readonly genrap.ui.appLogic.dialog.DialogEngine engine;
			private readonly genrap.ui.appLogic.dialog.DialogContent content;
			private readonly ocean.common.Disposable disposer;

			private ChartDialog dialog;

			public ChartDataStep(ChartDialog owner)
			{
				dialog = owner;
				initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
				// The data dialog receives the old style's description as it stands when this step
				// is created.
				ChartDataDialog dataDialog = new ChartDataDialog(owner.cFactory, owner.pc, owner.dictionary, owner.ecFactory, owner.logic, owner.errorDialog, owner.textExpr, owner.getOldDesc(), owner.chartM, owner.getChartSetter(), owner.ufsConfM, initialFocusTransfer);
				content = dataDialog.getResult();
				initialFocusTransfer = dataDialog.getInitialFocusTransfer();
				engine = new genrap.ui.appLogic.dialog.DialogEngine(owner.cFactory, content);
				ocean.common.Proc updateState = createUpdateStateProc(engine.getValidGetter());
				updateState.run();
				disposer = engine.getValidGetter().addListener(updateState);
			}

			private ocean.common.Proc createUpdateStateProc(ocean.models.Model validM)
			{
				return new ChartDialog.ChartDataStep.DataStepValidUpdater(this, validM);
			}

			public virtual ocean.common.Proc tryGetInitialFocusTransfer()
			{
				return initialFocusTransfer;
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getNext()
			{
				return new ChartDialog.ChartFormattingStep(dialog);
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getPrev()
			{
				return new ChartDialog.ChartMainStep(dialog);
			}

			public virtual ocean.models.Model getNextEnabled()
			{
				// A new filtered view of stateSM is built on each call; DataStepNextFilter applies
				// the same test as DataStepOkFilter.
				return new ocean.models.FilterModel(dialog.stateSM.getModel(), new ChartDialog.ChartDataStep.DataStepNextFilter(this));
			}

			public virtual ocean.models.Model getPrevEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}

			public virtual ocean.models.Model getOkEnabled()
			{
				return new ocean.models.FilterModel(dialog.stateSM.getModel(), new ChartDialog.ChartDataStep.DataStepOkFilter(this));
			}

			public virtual genrap.ui.framework.CompHandle getHeader()
			{
				return engine.getHeaderPanel();
			}

			public virtual genrap.ui.framework.CompHandle getContent()
			{
				return engine.getContentPanel();
			}

			/// <summary>
			/// This step disposes the engine before removing its listener, the reverse of the other
			/// steps' order.
			/// </summary>
			public virtual void dispose()
			{
				engine.dispose();
				disposer.dispose();
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep tryGetAfterOk()
			{
				ChartDialog.ChartFormattingStep formattingStep;
				genrap.ui.appLogic.dialog.WizardStep afterOk;
				// Same behaviour as in the main step: on failure, a new formatting step carrying
				// the image error is returned.
				if (dialog.checkImageFile())
				{
					afterOk = null;
				}
				else
				{
					formattingStep = new ChartDialog.ChartFormattingStep(dialog);
					formattingStep.getEngine().setHeaderError(((string)dialog.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpenImageErr()).get()));
					afterOk = formattingStep;
				}
				return afterOk;
			}

			public virtual genrap.ui.appLogic.dialog.DialogContent getDialogContent()
			{
				return content;
			}

			public class DataStepValidUpdater : ocean.common.Proc
			{
				private ChartDialog.ChartDataStep step;

				public readonly ocean.models.Model validM;

				public virtual void run()
				{
					// Sets only the data flag, preserving the other flags and the inputs.
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)step.dialog.stateSM.get();
					java.lang.Boolean valid = (java.lang.Boolean)validM.get();
					state = state.setDataStepValid(valid.booleanValue());
					step.dialog.stateSM.set(state);
				}

				public DataStepValidUpdater(ChartDialog.ChartDataStep step, ocean.models.Model validM)
				{
					this.step = step;
					this.validM = validM;
				}
			}

			public class DataStepNextFilter : ocean.models.Filter
			{
				private ChartDialog.ChartDataStep step;

				public virtual object filter(object o)
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)o;
					int ok;
					// For example, a valid base with an invalid data step gives false, and Next
					// stays disabled.
					if (!step.dialog.isChartValid(state.getInputs()) || !state.getDataStepValid())
					{
						ok = 0;
					}
					else
					{
						ok = 1;
					}
					return new java.lang.Boolean((ok != 0));
				}

				public DataStepNextFilter(ChartDialog.ChartDataStep step)
				{
					this.step = step;
				}
			}

			public class DataStepOkFilter : ocean.models.Filter
			{
				private ChartDialog.ChartDataStep step;

				public virtual object filter(object o)
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)o;
					int ok;
					if (!step.dialog.isChartValid(state.getInputs()) || !state.getDataStepValid())
					{
						ok = 0;
					}
					else
					{
						ok = 1;
					}
					return new java.lang.Boolean((ok != 0));
				}

				public DataStepOkFilter(ChartDialog.ChartDataStep step)
				{
					this.step = step;
				}
			}
		}

		/// <summary>
		/// Last wizard step over ChartCondSelDialog. It receives both chartSM and chartM, plus the
		/// font, colour and configuration models. Next is disabled and throws; Prev returns to
		/// formatting.
		/// </summary>
		private class ChartCondSelStep : genrap.ui.appLogic.dialog.WizardStep
		{
			private ocean.common.Proc initialFocusTransfer;

			private readonly genrap.ui.appLogic.dialog.DialogEngine engine;
			private readonly genrap.ui.appLogic.dialog.DialogContent content;
			private readonly ocean.common.Disposable disposer;

			private ChartDialog dialog;

			public ChartCondSelStep(ChartDialog owner)
			{
				dialog = owner;
				// The empty procedure is passed in first, then replaced by the focus transfer that
				// the conditional selection dialog exposes.
				initialFocusTransfer = genrap.ui.appLogic.helpers.CompsHelper.EMPTY_PROC;
				ChartCondSelDialog condSelDialog = new ChartCondSelDialog(owner.pc, owner.cFactory, owner.gFactory, owner.ecFactory, owner.dictionary, owner.chartSM, owner.chartM, owner.logic, owner.textExpr, owner.fontNames, owner.fms, owner.userColorM, owner.configMM, owner.ufsConfM, initialFocusTransfer);
				content = condSelDialog.getResult();
				initialFocusTransfer = condSelDialog.getInitialFocusTransfer();
				engine = new genrap.ui.appLogic.dialog.DialogEngine(owner.cFactory, content);
				ocean.common.Proc updateState = createUpdateStateProc(engine.getValidGetter());
				updateState.run();
				disposer = engine.getValidGetter().addListener(updateState);
			}

			private ocean.common.Proc createUpdateStateProc(ocean.models.Model validM)
			{
				return new ChartDialog.ChartCondSelStep.CondSelStepValidUpdater(this, validM);
			}

			public virtual ocean.common.Proc tryGetInitialFocusTransfer()
			{
				return initialFocusTransfer;
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getNext()
			{
				// There is no step after this one; getNextEnabled returns false, so this should
				// not be reached.
				throw ocean.common.Err.err();
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep getPrev()
			{
				return new ChartDialog.ChartFormattingStep(dialog);
			}

			public virtual ocean.models.Model getNextEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.FALSE);
			}

			public virtual ocean.models.Model getPrevEnabled()
			{
				return new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			}

			public virtual ocean.models.Model getOkEnabled()
			{
				return new ocean.models.FilterModel(dialog.stateSM.getModel(), new ChartDialog.ChartCondSelStep.CondSelStepOkFilter(this));
			}

			public virtual genrap.ui.framework.CompHandle getHeader()
			{
				return engine.getHeaderPanel();
			}

			public virtual genrap.ui.framework.CompHandle getContent()
			{
				return engine.getContentPanel();
			}

			public virtual void dispose()
			{
				disposer.dispose();
				engine.dispose();
			}

			public virtual genrap.ui.appLogic.dialog.WizardStep tryGetAfterOk()
			{
				genrap.ui.appLogic.dialog.WizardStep afterOk;
				// On a failed image check, this step stays current and shows the error in its own
				// header.
				if (dialog.checkImageFile())
				{
					afterOk = null;
				}
				else
				{
					this.engine.setHeaderError(((string)dialog.dictionary.get(genrap.lang.helpers.MessageDictLabelKeys.getOpenImageErr()).get()));
					afterOk = this;
				}
				return afterOk;
			}

			public virtual genrap.ui.appLogic.dialog.DialogContent getDialogContent()
			{
				return content;
			}

			public class CondSelStepValidUpdater : ocean.common.Proc
			{
				private ChartDialog.ChartCondSelStep step;

				public readonly ocean.models.Model validM;

				public virtual void run()
				{
					// Sets only the conditional selection flag in the shared state.
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)this.step.dialog.stateSM.get();
					java.lang.Boolean valid = (java.lang.Boolean)this.validM.get();
					state = state.setCondSelStepValid(valid.booleanValue());
					step.dialog.stateSM.set(state);
				}

				public CondSelStepValidUpdater(ChartDialog.ChartCondSelStep step, ocean.models.Model validM)
				{
					this.step = step;
					this.validM = validM;
				}
			}

			public class CondSelStepOkFilter : ocean.models.Filter
			{
				private ChartDialog.ChartCondSelStep step;

				public virtual object filter(object o)
				{
					genrap.ui.appLogic.mgrs.types.ChartDialogState state = (genrap.ui.appLogic.mgrs.types.ChartDialogState)o;
					int ok;
					// OK needs a valid base and a valid conditional selection step.
					if (!step.dialog.isChartValid(state.getInputs()) || !state.getCondSelStepValid())
					{
						ok = 0;
					}
					else
					{
						ok = 1;
					}
					return new java.lang.Boolean((ok != 0));
				}

				public CondSelStepOkFilter(ChartDialog.ChartCondSelStep step)
				{
					this.step = step;
				}
			}
		}

		/// <summary>
		/// Equality used by chartM. Both arguments are cast to ChartInputs, so any other type
		/// throws an invalid cast, and a null first argument fails on the eq call.
		/// </summary>
		public class ChartInputsComparator : ocean.common.EqualsComparator
		{
			private ChartDialog dialog;

			public virtual bool compare(object o1, object o2)
			{
				return ((genrap.ui.appLogic.mgrs.types.ChartInputs)o1).eq((genrap.ui.appLogic.mgrs.types.ChartInputs)o2);
			}

			public ChartInputsComparator(ChartDialog dialog)
			{
				this.dialog = dialog;
			}
		}

		/// <summary>
		/// Adapter that lets sub dialogs report new inputs through an ArgProc. The parameter must
		/// be a ChartInputs, and each call goes through setChart so chartSM and stateSM stay in
		/// step.
		/// </summary>
		public class ChartSetter : ocean.common.ArgProc
		{
			private ChartDialog dialog;

			public virtual void run(object param)
			{
				this.dialog.setChart((genrap.ui.appLogic.mgrs.types.ChartInputs)param);
			}

			public ChartSetter(ChartDialog dialog)
			{
				this.dialog = dialog;
			}
		}
	}
}
