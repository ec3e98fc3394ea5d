using System;
using java.lang;
namespace genrap.ui.appLogic.mgrs.charts
{
	/// <para>Content of the chart formatting step: the chart's width, height and indent in
	/// centimetres. Each field must hold a parseable length, because the chart dialog parses all
	/// three with getLength once OK is accepted.</para>
	public class ChartFormattingDialog
	{
		private static readonly genrap.ui.framework.types.CharGraphicUnit EDIT_BOX_SIZE = genrap.ui.framework.types.CharGraphicUnit.create(12);
		private readonly genrap.ui.compLib.@base.CompsFactory cFactory;
		private readonly genrap.ui.lang.Dictionary dictionary;
		private readonly ocean.models.Model chartM;
		private readonly ocean.common.ArgProc chartSetter;
		private readonly ocean.models.Model enabled;
		private readonly char decimalPoint;
		private ocean.common.Proc initialFocusTransfer;
		public ChartFormattingDialog(genrap.ui.compLib.@base.CompsFactory cFactory, genrap.ui.lang.Dictionary dictionary, ocean.models.Model chartM, ocean.common.ArgProc chartSetter, ocean.common.Proc initialFocusTransfer)
		{
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.chartM = chartM;
			this.chartSetter = chartSetter;
			this.enabled = new ocean.models.ConstModel(java.lang.Boolean.TRUE);
			// The same decimal point ChartDialog.getLength parses with.
			this.decimalPoint = ((string)dictionary.get(genrap.lang.helpers.OtherDictLabelKeys.getDecimalPoint()).get())[0];
			this.initialFocusTransfer = initialFocusTransfer;
		}
		public virtual genrap.ui.appLogic.dialog.DialogContent getResult()
		{
			genrap.ui.framework.Panel mainPanel = genrap.ui.framework.FrameworkCreator.createPanel((genrap.ui.framework.Layout)new genrap.ui.appLogic.layouts.UniLayout(1, 0, 0, 10));
			// The input fields register with the content, so it exists before the panel is filled.
			genrap.ui.appLogic.dialog.DialogContent content = new genrap.ui.appLogic.dialog.DialogContent(dictionary.get(genrap.lang.helpers.HeaderDictLabelKeys.getChartFormatting()), mainPanel.getHandle());
			fillPanel(mainPanel, content);
			// Runs after fillPanel, so the content gets the transfer into the edit boxes.
			content.setInitialFocusTransfer(initialFocusTransfer);
			return content;
		}
		/// <para>After getResult() this is the transfer to the first edit box.</para>
		public virtual ocean.common.Proc getInitialFocusTransfer()
		{
			return initialFocusTransfer;
		}
		private void fillPanel(genrap.ui.framework.Panel mainPanel, genrap.ui.appLogic.dialog.DialogContent content)
		{
			genrap.ui.appLogic.dialog.InputField.Array fields = genrap.ui.appLogic.dialog.InputField.Array.EMPTY;
			fields = fields.add(createField(new ChartFormattingDialog.LengthFilter(0), new ChartFormattingDialog.LengthSetter(this, 0), genrap.lang.helpers.LabelDictLabelKeys.getChartWidth(), content));
			fields = fields.add(createField(new ChartFormattingDialog.LengthFilter(1), new ChartFormattingDialog.LengthSetter(this, 1), genrap.lang.helpers.LabelDictLabelKeys.getChartHeight(), content));
			fields = fields.add(createField(new ChartFormattingDialog.LengthFilter(2), new ChartFormattingDialog.LengthSetter(this, 2), genrap.lang.helpers.LabelDictLabelKeys.getChartIndent(), content));
			genrap.ui.framework.CompHandle group = genrap.ui.appLogic.comps.EditBox.createGroup(cFactory, fields);
			initialFocusTransfer = group.getFocusTransfer();
			genrap.ui.appLogic.helpers.CompsHelper.addToPanel(mainPanel, group);
		}
		private genrap.ui.appLogic.dialog.InputField createField(ocean.models.Filter filter, ocean.common.ArgProc setter, genrap.lang.DictLabelKey labelKey, genrap.ui.appLogic.dialog.DialogContent content)
		{
			ocean.models.Model label = dictionary.get(labelKey);
			genrap.ui.appLogic.dialog.StringValidator validator = genrap.ui.appLogic.dialog.ValidatorHelper.getStringValidator(new ChartFormattingDialog.LengthValidator(decimalPoint, (string)genrap.ui.appLogic.dialog.DialogHelper.getInvalid(label, genrap.ui.appLogic.dialog.types.Gender.createFemininum(), dictionary).get()), label, dictionary);
			return genrap.ui.appLogic.dialog.InputField.createStr(new ocean.models.FilterModel(chartM, filter), setter, label, validator, EDIT_BOX_SIZE, enabled, genrap.ui.appLogic.dialog.ToStringFilterHelper.getFromAny(), content);
		}
		/// <summary>
		/// Accepts a length in centimetres that LengthInterpreter can parse; anything else is a
		/// syntax error.
		/// </summary>
		public class LengthValidator : genrap.ui.appLogic.dialog.StringValidator
		{
			private readonly char decimalPoint;
			private readonly string errorMessage;
			public virtual genrap.ui.appLogic.dialog.ValidationResult validateStr(string s)
			{
				genrap.ui.appLogic.dialog.ValidationResult result;
				if (genrap.ui.appLogic.helpers.LengthInterpreter.tryParse(s, genrap.ui.appLogic.helpers.types.LengthUnit.createCentimiter(), decimalPoint) != null)
				{
					result = genrap.ui.appLogic.dialog.ValidationResult.createValid(s);
				}
				else
				{
					result = genrap.ui.appLogic.dialog.ValidationResult.createSynInvalid(genrap.ui.appLogic.dialog.types.Invalid.create(errorMessage, s));
				}
				return result;
			}
			public virtual genrap.ui.appLogic.dialog.ValidationResult validate(object o)
			{
				return validateStr((string)o);
			}
			public LengthValidator(char decimalPoint, string errorMessage)
			{
				this.decimalPoint = decimalPoint;
				this.errorMessage = errorMessage;
			}
		}
		/// <summary>
		/// Maps ChartInputs to its width (0), height (1) or indent (2).
		/// </summary>
		public class LengthFilter : ocean.models.Filter
		{
			private readonly int field;
			public virtual object filter(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)o;
				object input;
				if (field == 0)
				{
					input = inputs.getWidth();
				}
				else if (field == 1)
				{
					input = inputs.getHeight();
				}
				else
				{
					input = inputs.getIndent();
				}
				return input;
			}
			public LengthFilter(int field)
			{
				this.field = field;
			}
		}
		/// <summary>
		/// Writes the typed width (0), height (1) or indent (2) into the current chart settings;
		/// all other fields are left as they were.
		/// </summary>
		public class LengthSetter : ocean.common.ArgProc
		{
			private ChartFormattingDialog owner;
			private readonly int field;
			public virtual void run(object o)
			{
				genrap.ui.appLogic.mgrs.types.ChartInputs inputs = (genrap.ui.appLogic.mgrs.types.ChartInputs)owner.chartM.get();
				genrap.ui.appLogic.dialog.types.StringInput input = (genrap.ui.appLogic.dialog.types.StringInput)o;
				if (field == 0)
				{
					inputs = inputs.setWidth(input);
				}
				else if (field == 1)
				{
					inputs = inputs.setHeight(input);
				}
				else
				{
					inputs = inputs.setIndent(input);
				}
				owner.chartSetter.run(inputs);
			}
			public LengthSetter(ChartFormattingDialog owner, int field)
			{
				this.owner = owner;
				this.field = field;
			}
		}
	}
}
