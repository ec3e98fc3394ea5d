/*
 * Builds the dialog section for a chart's value range: a label above a grid of three checkbox and
 * number-field pairs, for minimum, maximum and step (called unit in the code). The SimpleModel
 * rangeSM holds an InputChartRange. A CachedModelBeta wraps its model, and filter classes derive
 * from it each checkbox state, each field's shown value and each field's enabled flag. Checkbox
 * procs toggle one part's kind between auto and value. Field procs store a typed number only while
 * that part is custom, each by reading the range, replacing one part and setting the result back.
 * Validators check a typed number against the other parts as stored in rangeSM: min below max, and
 * a step that is positive and no larger than max minus min.
 */
using System.Collections.Generic;
using com.ms.vjsharp.lang;
using genrap.lang.helpers;
using genrap.ui.appLogic.comps;
using genrap.ui.appLogic.dialog;
using genrap.ui.appLogic.dialog.types;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.layouts;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.types;
using genrap.ui.framework;
using genrap.ui.framework.types;
using genrap.ui.lang;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.charts
{
	/// <summary>
	/// This dialog section lets the user edit minimum, maximum and step, each of which is either
	/// auto or a custom number. All edits go through rangeSM as whole-range replacements.
	/// </summary>
	public class ChartRangeDialog
	{
		/// <summary>
		/// Creates the text label and the checkboxes, and is passed to each EditBox.
		/// </summary>
		private readonly CompsFactory cFactory;
		/// <summary>
		/// Supplies every label and the subject and object words of each validator and its invalid
		/// message. The validator classes reach it through the dialog instance.
		/// </summary>
		private readonly Dictionary dictionary;
		/// <summary>
		/// Holds the current InputChartRange. Procs read it and set back the result of setMin,
		/// setMax or setUnit. Validators read it to get the other parts' stored kinds and values.
		/// </summary>
		private readonly SimpleModel rangeSM;
		/// <summary>
		/// Every FilterModel in this class reads from this one cached view, so checkbox states,
		/// field values and enabled flags all follow the same range.
		/// </summary>
		private readonly Model rangeM;
		/// <summary>
		/// Used as the enabled model of all three checkbox actions.
		/// </summary>
		private readonly Model enabled;
		/// <summary>
		/// Passed unchanged to each InputField.
		/// </summary>
		private readonly DialogContent content;
		/// <summary>
		/// Private, so in the shown code instances come only from createChartRangePanel.
		/// </summary>
		private ChartRangeDialog(CompsFactory cFactory, Dictionary dictionary, SimpleModel rangeSM, DialogContent content)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			// The checkboxes are always enabled. Only the number fields follow the custom state.
			enabled = new ConstModel(java.lang.Boolean.TRUE);
			this.rangeSM = rangeSM;
			// Changes are compared with InputChartRange.eq, not by reference, so two ranges with
			// the same content count as equal.
			rangeM = new CachedModelBeta(rangeSM.getModel(), new RangeComparator(this));
			this.content = content;
		}

		/// <summary>
		/// This is the only entry point. It builds the dialog state and returns its panel.
		/// </summary>
		public static Panel createChartRangePanel(CompsFactory cFactory, Dictionary dictionary, SimpleModel rangeSM, DialogContent content)
		{
			// The constructor must run first, because createMainPanel builds filter models on
			// rangeM and validators that read rangeSM.
			ChartRangeDialog dialog = new ChartRangeDialog(cFactory, dictionary, rangeSM, content);
			return dialog.createMainPanel();
		}

		private Panel createMainPanel()
		{
			// Two children are added: the custom-mode label first, then the grid of checkboxes and
			// fields.
			Panel panel = FrameworkCreator.createPanel(new UniLayout(1, 2));
			CompsHelper.addToPanel(panel, cFactory.createTextLabel(dictionary.get(LabelDictLabelKeys.getChartValueRangeCustomMode())));
			CompsHelper.addToPanel(panel, createCheckboxFields());
			return panel;
		}

		/// <summary>
		/// The controls are added in pairs of a checkbox followed by its number field, in the order
		/// min, max, step, all with a width of 10 characters.
		/// </summary>
		private CompHandle createCheckboxFields()
		{
			CharGraphicUnit fieldWidth = CharGraphicUnit.create(10);
			Panel panel = FrameworkCreator.createPanel(new UniLayout(2, 3, 0, 5));
			CompsHelper.addToPanel(panel, cFactory.createCheckBox(getMinAutoAction(), CompsHelper.EMPTY_PROC));
			CompsHelper.addToPanel(panel, createMinValueField(fieldWidth));
			CompsHelper.addToPanel(panel, cFactory.createCheckBox(getMaxAutoAction(), CompsHelper.EMPTY_PROC));
			CompsHelper.addToPanel(panel, createMaxValueField(fieldWidth));
			CompsHelper.addToPanel(panel, cFactory.createCheckBox(getUnitAutoAction(), CompsHelper.EMPTY_PROC));
			CompsHelper.addToPanel(panel, createUnitValueField(fieldWidth));
			return panel.getHandle();
		}

		/// <summary>
		/// Combines the toggle proc, the localized min label, the always-true enabled model and a
		/// model whose option follows whether the minimum is custom. No image or shortcut is
		/// attached.
		/// </summary>
		private Action getMinAutoAction()
		{
			return new Action(minAutoProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getChartValueRangeMin()), enabled, getMinAutoModel());
		}

		/// <summary>
		/// Same shape as getMinAutoAction, using MaxAutoProc, the max label and MaxAutoFilter.
		/// </summary>
		private Action getMaxAutoAction()
		{
			return new Action(maxAutoProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getChartValueRangeMax()), enabled, getMaxAutoModel());
		}

		/// <summary>
		/// Same shape again for the step, using UnitAutoProc and UnitAutoFilter.
		/// </summary>
		private Action getUnitAutoAction()
		{
			return new Action(unitAutoProc(), ImageOption.createNone(), Shortcut.createNone(), dictionary.get(LabelDictLabelKeys.getChartValueRangeUnit()), enabled, getUnitAutoModel());
		}

		/// <summary>
		/// Each call makes a new proc that holds this dialog, so it can reach rangeSM and
		/// changeKind when run.
		/// </summary>
		private Proc minAutoProc()
		{
			return new MinAutoProc(this);
		}

		private Proc maxAutoProc()
		{
			return new MaxAutoProc(this);
		}

		private Proc unitAutoProc()
		{
			return new UnitAutoProc(this);
		}

		/// <summary>
		/// The field shows the stored minimum through MinValueFilter, writes typed input through
		/// SetMinValueProc, checks text with the min validator and follows MinEnabledFilter for its
		/// enabled state. ToStringFilterHelper.getFromAny() is passed as the to-string filter.
		/// </summary>
		private CompHandle createMinValueField(CharGraphicUnit fieldWidth)
		{
			ChartRangeDialog chartRangeDialog = this;
			Model model = new FilterModel(rangeM, new MinValueFilter(this));
			ArgProc proc = new SetMinValueProc(this);
			InputField field = InputField.createDouble(model, proc, dictionary.get(OtherlabelDictLabelKeys.getChartMinValueObject()), chartRangeDialog.getMinValidator(), fieldWidth, chartRangeDialog.getMinEnabled(), ToStringFilterHelper.getFromAny(), content);
			return EditBox.createWithoutLabel(cFactory, field);
		}

		/// <summary>
		/// Mirrors createMinValueField with the max filter, proc, validator and enabled model.
		/// </summary>
		private CompHandle createMaxValueField(CharGraphicUnit fieldWidth)
		{
			ChartRangeDialog chartRangeDialog = this;
			Model model = new FilterModel(rangeM, new MaxValueFilter(this));
			ArgProc proc = new SetMaxValueProc(this);
			InputField field = InputField.createDouble(model, proc, dictionary.get(OtherlabelDictLabelKeys.getChartMaxValueObject()), chartRangeDialog.getMaxValidator(), fieldWidth, chartRangeDialog.getMaxEnabled(), ToStringFilterHelper.getFromAny(), content);
			return EditBox.createWithoutLabel(cFactory, field);
		}

		/// <summary>
		/// Mirrors createMinValueField for the step.
		/// </summary>
		private CompHandle createUnitValueField(CharGraphicUnit fieldWidth)
		{
			ChartRangeDialog chartRangeDialog = this;
			Model model = new FilterModel(rangeM, new UnitValueFilter(this));
			ArgProc proc = new SetUnitValueProc(this);
			InputField field = InputField.createDouble(model, proc, dictionary.get(OtherlabelDictLabelKeys.getChartUnitValueObject()), chartRangeDialog.getUnitValidator(), fieldWidth, chartRangeDialog.getUnitEnabled(), ToStringFilterHelper.getFromAny(), content);
			return EditBox.createWithoutLabel(cFactory, field);
		}

		/// <summary>
		/// Maps a part's kind to a flag: auto gives false and value gives true. Any other kind
		/// throws what Err.errM returns, so a new ValueKind variant must also be handled here, in
		/// changeKind and in setValueRange.
		/// </summary>
		private bool isCustom(InputChartValueRange range)
		{
			ValueKind kind = range.getKind();
			bool custom;
			if (kind.isAuto())
			{
				custom = false;
			}
			else
			{
				if (!kind.isValue())
				{
					throw Err.errM(kind);
				}
				custom = true;
			}
			return custom;
		}

		/// <summary>
		/// Feeds the min checkbox. Its option is computed from isCustom on the stored minimum each
		/// time rangeM is filtered.
		/// </summary>
		private Model getMinAutoModel()
		{
			return new FilterModel(rangeM, new MinAutoFilter(this));
		}

		/// <summary>
		/// Each of the three enabled models returns a Boolean that is true only while its part is
		/// custom.
		/// </summary>
		private Model getMinEnabled()
		{
			return new FilterModel(rangeM, new MinEnabledFilter(this));
		}

		private Model getMaxEnabled()
		{
			return new FilterModel(rangeM, new MaxEnabledFilter(this));
		}

		private Model getUnitEnabled()
		{
			return new FilterModel(rangeM, new UnitEnabledFilter(this));
		}

		private Model getMaxAutoModel()
		{
			return new FilterModel(rangeM, new MaxAutoFilter(this));
		}

		private Model getUnitAutoModel()
		{
			return new FilterModel(rangeM, new UnitAutoFilter(this));
		}

		/// <summary>
		/// Toggles one part's kind. Auto becomes value and value becomes auto; other kinds throw.
		/// Only the kind is passed to setKind, and no number is supplied here. For example, an auto
		/// maximum becomes value, which makes MaxEnabledFilter report true and enables its field.
		/// </summary>
		private InputChartValueRange changeKind(InputChartValueRange range)
		{
			ValueKind kind = range.getKind();
			if (kind.isAuto())
			{
				range = range.setKind(ValueKind.createValue());
			}
			else
			{
				if (!kind.isValue())
				{
					throw Err.errM(kind);
				}
				range = range.setKind(ValueKind.createAuto());
			}
			return range;
		}

		/// <summary>
		/// Applies a typed number to one part. If the part is auto, the input is dropped and the
		/// same range is returned, so input for a disabled field changes nothing. Kinds other than
		/// auto and value throw.
		/// </summary>
		private InputChartValueRange setValueRange(InputChartValueRange range, DoubleInput o)
		{
			ValueKind kind = range.getKind();
			InputChartValueRange newValueRange;
			if (kind.isAuto())
			{
				newValueRange = range;
			}
			else
			{
				if (!kind.isValue())
				{
					throw Err.errM(kind);
				}
				// A new range is built from the input, with the kind kept as value.
				newValueRange = InputChartValueRange.create(o, kind);
			}
			return newValueRange;
		}

		/// <summary>
		/// Wraps UnitValueValidator in a double validator, with the step's subject and object
		/// labels and a feminine gender. The same two false flags are passed for all three
		/// validators.
		/// </summary>
		private StringValidator getUnitValidator()
		{
			UnitValueValidator validator = new UnitValueValidator(this);
			return ValidatorHelper.getDoubleValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getChartUnitValueSubject()), dictionary.get(OtherlabelDictLabelKeys.getChartUnitValueObject()), Gender.createFemininum(), false, false, dictionary);
		}

		/// <summary>
		/// Turns an input's state into a flag. A valid body gives true, a semantically or
		/// syntactically invalid body gives false, and any other state throws. The valid overloads
		/// below use false to skip a comparison, not to fail it.
		/// </summary>
		private bool isValid(DoubleInput input)
		{
			DoubleInputBody inputBody = input.getBody();
			bool isValid;
			if (inputBody.isValid())
			{
				isValid = true;
			}
			else
			{
				if (!inputBody.isSemInvalid() && !inputBody.isSynInvalid())
				{
					throw Err.errM(inputBody);
				}
				isValid = false;
			}
			return isValid;
		}

		/// <summary>
		/// Checks a step against the stored min and max inputs. If either bound does not hold a
		/// valid number, the step is accepted, since no width can be computed. Otherwise the step
		/// must not exceed max minus min: min 2 and max 10 give width 8, so step 8 passes and step
		/// 9 fails.
		/// </summary>
		private bool valid(DoubleInput min, DoubleInput max, double unit)
		{
			ChartRangeDialog chartRangeDialog = this;
			bool minValid = chartRangeDialog.isValid(min);
			bool maxValid = chartRangeDialog.isValid(max);
			bool valid;
			if (!minValid || !maxValid)
			{
				valid = true;
			}
			else if (unit <= InputHelper.getDouble(max) - InputHelper.getDouble(min))
			{
				valid = true;
			}
			else
			{
				valid = false;
			}
			return valid;
		}

		/// <summary>
		/// Same wrapping as getUnitValidator, with the maximum's labels.
		/// </summary>
		private StringValidator getMaxValidator()
		{
			MaxValueValidator validator = new MaxValueValidator(this);
			return ValidatorHelper.getDoubleValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getChartMaxValueSubject()), dictionary.get(OtherlabelDictLabelKeys.getChartMaxValueObject()), Gender.createFemininum(), false, false, dictionary);
		}

		/// <summary>
		/// Same wrapping as getUnitValidator, with the minimum's labels.
		/// </summary>
		private StringValidator getMinValidator()
		{
			MinValueValidator validator = new MinValueValidator(this);
			return ValidatorHelper.getDoubleValidator(validator, dictionary.get(OtherlabelDictLabelKeys.getChartMinValueSubject()), dictionary.get(OtherlabelDictLabelKeys.getChartMinValueObject()), Gender.createFemininum(), false, false, dictionary);
		}

		/// <summary>
		/// Used when the typed value is the minimum. A stored max that is not a valid number
		/// accepts anything. Otherwise min must be strictly below max, and a valid stored step must
		/// fit in the width: min 0, max 10 and step 12 fail because 12 is more than 10.
		/// </summary>
		private bool valid(double min, DoubleInput max, DoubleInput unit)
		{
			ChartRangeDialog chartRangeDialog = this;
			bool isMaxValid = chartRangeDialog.isValid(max);
			bool valid;
			double maxValue;
			if (!isMaxValid)
			{
				valid = true;
			}
			else
			{
				maxValue = InputHelper.getDouble(max);
				// Equal bounds fail, so a zero-width range is never accepted.
				if (min >= maxValue)
				{
					valid = false;
				}
				else
				{
					bool isUnitValid = chartRangeDialog.isValid(unit);
					if (!isUnitValid)
					{
						valid = true;
					}
					else if (InputHelper.getDouble(unit) <= maxValue - min)
					{
						valid = true;
					}
					else
					{
						valid = false;
					}
				}
			}
			return valid;
		}

		/// <summary>
		/// Min-versus-max check for a typed minimum. It passes when the stored max is not a valid
		/// number and otherwise needs min below max, so min 5 with max 5 fails.
		/// </summary>
		private bool valid(double min, DoubleInput max)
		{
			ChartRangeDialog chartRangeDialog = this;
			bool isValid = chartRangeDialog.isValid(max);
			bool valid;
			if (isValid)
			{
				if (min < InputHelper.getDouble(max))
				{
					valid = true;
				}
				else
				{
					valid = false;
				}
			}
			else
			{
				valid = true;
			}
			return valid;
		}

		/// <summary>
		/// The same check for a typed maximum against the stored minimum: max 3 with min 4 fails,
		/// and max 5 with min 4 passes.
		/// </summary>
		private bool valid(DoubleInput min, double max)
		{
			ChartRangeDialog chartRangeDialog = this;
			bool isMinValid = chartRangeDialog.isValid(min);
			bool valid;
			if (isMinValid)
			{
				if (InputHelper.getDouble(min) < max)
				{
					valid = true;
				}
				else
				{
					valid = false;
				}
			}
			else
			{
				valid = true;
			}
			return valid;
		}

		/// <summary>
		/// Used when the typed value is the maximum, mirroring the overload for a typed minimum.
		/// With a valid stored minimum it rejects max at or below min, then accepts a step that is
		/// not a valid number, and otherwise needs step at most max minus min: min 1, max 4 and
		/// step 3 pass.
		/// </summary>
		private bool valid(DoubleInput min, double max, DoubleInput unit)
		{
			ChartRangeDialog chartRangeDialog = this;
			bool isMinValid = chartRangeDialog.isValid(min);
			bool valid;
			double minValue;
			bool isUnitValid;
			double unitValue;
			if (isMinValid)
			{
				minValue = InputHelper.getDouble(min);
				if (minValue >= max)
				{
					valid = false;
				}
				else
				{
					isUnitValid = chartRangeDialog.isValid(unit);
					if (!isUnitValid)
					{
						valid = true;
					}
					else
					{
						unitValue = InputHelper.getDouble(unit);
						if (unitValue <= max - minValue)
						{
							valid = true;
						}
						else
						{
							valid = false;
						}
					}
				}
			}
			else
			{
				valid = true;
			}
			return valid;
		}

		/// <summary>
		/// Both arguments are cast to InputChartRange, so the cached model must only carry values
		/// of that type.
		/// </summary>
		private class RangeComparator : EqualsComparator
		{
			private readonly ChartRangeDialog dialog;

			public RangeComparator(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual bool compare(object o1, object o2)
			{
				return ((InputChartRange)o1).eq((InputChartRange)o2);
			}
		}

		/// <summary>
		/// Runs when the min checkbox is activated through getMinAutoAction. The checkbox state
		/// then follows from MinAutoFilter reading the updated range.
		/// </summary>
		private class MinAutoProc : Proc
		{
			private readonly ChartRangeDialog dialog;

			public MinAutoProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The range is read, the minimum's kind is toggled, and the whole range is written
			/// back. The maximum and step stay untouched.
			/// </summary>
			public virtual void run()
			{
				// The range is read from rangeSM at run time, not captured earlier, so the toggle
				// applies on top of whatever the other controls last stored.
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				range = range.setMin(dialog.changeKind(range.getMin()));
				dialog.rangeSM.set(range);
			}
		}

		private class MaxAutoProc : Proc
		{
			private readonly ChartRangeDialog dialog;

			public MaxAutoProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The range is read, the maximum's kind is toggled, and the whole range is written
			/// back.
			/// </summary>
			public virtual void run()
			{
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				range = range.setMax(dialog.changeKind(range.getMax()));
				dialog.rangeSM.set(range);
			}
		}

		private class UnitAutoProc : Proc
		{
			private readonly ChartRangeDialog dialog;

			public UnitAutoProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The range is read, the step's kind is toggled, and the whole range is written back.
			/// </summary>
			public virtual void run()
			{
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				range = range.setUnit(dialog.changeKind(range.getUnit()));
				dialog.rangeSM.set(range);
			}
		}

		/// <summary>
		/// Supplies the value shown in the min field. A disabled field for an auto minimum still
		/// shows the stored number.
		/// </summary>
		private class MinValueFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MinValueFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// This exposes the stored minimum value to the field, whatever the current kind is.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return range.getMin().getValue();
			}
		}

		private class SetMinValueProc : ArgProc
		{
			private readonly ChartRangeDialog dialog;

			public SetMinValueProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The typed minimum is stored only if the minimum is custom. See setValueRange.
			/// </summary>
			public virtual void run(object o)
			{
				// The argument must be a DoubleInput, or the cast throws.
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange valueRange = dialog.setValueRange(range.getMin(), (DoubleInput)o);
				range = range.setMin(valueRange);
				dialog.rangeSM.set(range);
			}
		}

		/// <summary>
		/// Like MinValueFilter, shows the stored maximum value whatever its kind.
		/// </summary>
		private class MaxValueFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MaxValueFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return range.getMax().getValue();
			}
		}

		private class SetMaxValueProc : ArgProc
		{
			private readonly ChartRangeDialog dialog;

			public SetMaxValueProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The typed maximum is stored only if the maximum is custom.
			/// </summary>
			public virtual void run(object o)
			{
				// Reads the range fresh, so an earlier edit to the minimum or step is kept when
				// the maximum is written back.
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange valueRange = dialog.setValueRange(range.getMax(), (DoubleInput)o);
				range = range.setMax(valueRange);
				dialog.rangeSM.set(range);
			}
		}

		/// <summary>
		/// Shows the stored step value whatever its kind.
		/// </summary>
		private class UnitValueFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public UnitValueFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return range.getUnit().getValue();
			}
		}

		private class SetUnitValueProc : ArgProc
		{
			private readonly ChartRangeDialog dialog;

			public SetUnitValueProc(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The typed step is stored only if the step is custom.
			/// </summary>
			public virtual void run(object o)
			{
				// As in the other setters, only the step part is replaced before the range is set
				// back.
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange valueRange = dialog.setValueRange(range.getUnit(), (DoubleInput)o);
				range = range.setUnit(valueRange);
				dialog.rangeSM.set(range);
			}
		}

		/// <summary>
		/// Same pattern as MaxAutoFilter and UnitAutoFilter, differing only in which part is read.
		/// </summary>
		private class MinAutoFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MinAutoFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The checkbox option is derived from isCustom, so a checked box corresponds to a
			/// custom minimum.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return BoolOptionHelper.getOption(dialog.isCustom(range.getMin()));
			}
		}

		private class MinEnabledFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MinEnabledFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The minimum field is editable only while the minimum is custom.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				// Returns a new java.lang.Boolean, while the checkbox filters return an option
				// from BoolOptionHelper.
				return new java.lang.Boolean(dialog.isCustom(range.getMin()));
			}
		}

		private class MaxEnabledFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MaxEnabledFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The maximum field is editable only while the maximum is custom.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return new java.lang.Boolean(dialog.isCustom(range.getMax()));
			}
		}

		private class UnitEnabledFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public UnitEnabledFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// The step field is editable only while the step is custom.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return new java.lang.Boolean(dialog.isCustom(range.getUnit()));
			}
		}

		private class MaxAutoFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public MaxAutoFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// A checked box corresponds to a custom maximum.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return BoolOptionHelper.getOption(dialog.isCustom(range.getMax()));
			}
		}

		private class UnitAutoFilter : Filter
		{
			private readonly ChartRangeDialog dialog;

			public UnitAutoFilter(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			/// <summary>
			/// A checked box corresponds to a custom step.
			/// </summary>
			public virtual object filter(object o)
			{
				InputChartRange range = (InputChartRange)o;
				return BoolOptionHelper.getOption(dialog.isCustom(range.getUnit()));
			}
		}

		/// <summary>
		/// Validates a typed step. The checks run in order: a value that is not positive fails, an
		/// auto min or max then passes, and otherwise the width check decides.
		/// </summary>
		private class UnitValueValidator : Validator
		{
			private readonly ChartRangeDialog dialog;

			public UnitValueValidator(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual ValidationResult validate(object o)
			{
				// The value arrives as a java.lang.Double. Any other type makes the cast throw.
				java.lang.Double unit = (java.lang.Double)o;
				string message = (string)DialogHelper.getInvalid(dialog.dictionary.get(OtherlabelDictLabelKeys.getChartUnitValueSubject()), Gender.createFemininum(), dialog.dictionary).get();
				ValidationResult validResult = ValidationResult.createValid(o);
				// Every failure is reported as a syntactic invalid with the field's localized
				// "invalid" message.
				ValidationResult invalidResult = ValidationResult.createSynInvalid(Invalid.create(message, ""));
				// The other fields are read from rangeSM, which holds the stored range, not from
				// the text being typed in their boxes. The value being validated comes in only as
				// o.
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange min = range.getMin();
				InputChartValueRange max = range.getMax();
				bool minAuto = !dialog.isCustom(min);
				bool maxAuto = !dialog.isCustom(max);
				ValidationResult result;
				// The step is checked for a positive value even when the minimum or maximum is
				// automatic. For example, 0 and -1 are always rejected.
				if (unit.doubleValue() <= 0d)
				{
					result = invalidResult;
				}
				else if (minAuto || maxAuto)
				{
					// Without both bounds custom there is no stored width to compare with, so any
					// positive step passes.
					result = validResult;
				}
				else if (dialog.valid(min.getValue(), max.getValue(), unit.doubleValue()))
				{
					result = validResult;
				}
				else
				{
					result = invalidResult;
				}
				return result;
			}
		}

		/// <summary>
		/// Validates a typed maximum. An auto minimum accepts any maximum, even when the step is
		/// custom. This validator has no positive check of its own.
		/// </summary>
		private class MaxValueValidator : Validator
		{
			private readonly ChartRangeDialog dialog;

			public MaxValueValidator(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual ValidationResult validate(object o)
			{
				java.lang.Double max = (java.lang.Double)o;
				// The message is rebuilt from the dictionary on each call.
				string message = (string)DialogHelper.getInvalid(dialog.dictionary.get(OtherlabelDictLabelKeys.getChartMaxValueSubject()), Gender.createFemininum(), dialog.dictionary).get();
				ValidationResult validResult = ValidationResult.createValid(o);
				ValidationResult invalidResult = ValidationResult.createSynInvalid(Invalid.create(message, ""));
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange min = range.getMin();
				InputChartValueRange unit = range.getUnit();
				bool minAuto = !dialog.isCustom(min);
				bool unitAuto = !dialog.isCustom(unit);
				ValidationResult result;
				if (minAuto)
				{
					result = validResult;
				}
				else if (!dialog.valid(min.getValue(), max.doubleValue()))
				{
					result = invalidResult;
				}
				else if (unitAuto)
				{
					result = validResult;
				}
				else if (dialog.valid(min.getValue(), max.doubleValue(), unit.getValue()))
				{
					result = validResult;
				}
				else
				{
					result = invalidResult;
				}
				return result;
			}
		}

		/// <summary>
		/// Validates a typed minimum against the stored maximum and step, in the same order as
		/// MaxValueValidator with the roles swapped.
		/// </summary>
		private class MinValueValidator : Validator
		{
			private readonly ChartRangeDialog dialog;

			public MinValueValidator(ChartRangeDialog dialog)
			{
				this.dialog = dialog;
			}

			public virtual ValidationResult validate(object o)
			{
				java.lang.Double min = (java.lang.Double)o;
				string message = (string)DialogHelper.getInvalid(dialog.dictionary.get(OtherlabelDictLabelKeys.getChartMinValueSubject()), Gender.createFemininum(), dialog.dictionary).get();
				ValidationResult validResult = ValidationResult.createValid(o);
				ValidationResult invalidResult = ValidationResult.createSynInvalid(Invalid.create(message, ""));
				InputChartRange range = (InputChartRange)dialog.rangeSM.get();
				InputChartValueRange max = range.getMax();
				InputChartValueRange unit = range.getUnit();
				bool maxAuto = !dialog.isCustom(max);
				bool unitAuto = !dialog.isCustom(unit);
				ValidationResult result;
				// Only the maximum's kind decides whether the min-versus-max check runs. The step
				// check needs both a custom maximum and a custom step.
				if (maxAuto)
				{
					result = validResult;
				}
				else if (!dialog.valid(min.doubleValue(), max.getValue()))
				{
					result = invalidResult;
				}
				else if (unitAuto)
				{
					result = validResult;
				}
				else if (dialog.valid(min.doubleValue(), max.getValue(), unit.getValue()))
				{
					result = validResult;
				}
				else
				{
					result = invalidResult;
				}
				return result;
			}
		}
	}
}
