/*
 * Shows a modal dialog where the user resizes an image, either by entering width and height in
 * centimetres or by entering horizontal and vertical scale in percent, with an option that keeps
 * both scales equal. The static show method builds an instance. Its constructor derives the
 * starting inputs from the image's pixel size and current scale, keeps them in one SimpleModel,
 * and builds the panel. Each field reads its part of that model through a filter and writes back
 * through a change proc, which may call an updateFrom method to recompute the other fields from
 * the original size. When OK is pressed, doShow checks width and height against the bounds, shows
 * an error box if either is out of range, and otherwise returns the new scale.
 */
using System;
using com.ms.vjsharp.lang;

using genrap.lang.helpers;

using genrap.logic.intf.types;

using genrap.reportschema.@base;

using genrap.ui.appLogic.comps;

using genrap.ui.appLogic.dialog;

using genrap.ui.appLogic.dialog.types;

using genrap.ui.appLogic.dialogs;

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
namespace genrap.ui.appLogic.mgrs
{
	/// <summary>
	/// Instances live only for one call to show. All state is read through the shared imageSizeSM
	/// model, and the nested filter and change-proc classes receive this instance as their owner.
	/// </summary>
	public class ImageSizeDialog : Object
	{
		/// <summary>
		/// Dialog width in character units, passed to DialogContent.
		/// </summary>
		private static readonly CharGraphicUnit DIALOG_WIDTH = CharGraphicUnit.create(40);
		private const Int32 MIN_SCALE = 0;
		/// <summary>
		/// Constant true model handed to every input field and to the check box action.
		/// </summary>
		private static readonly Model TRUE_M = new ConstModel(java.lang.Boolean.TRUE);
		private readonly ParentComp parentComp;
		private readonly CompsFactory cFactory;
		private readonly ImageSize imageSize;
		private readonly Dictionary dictionary;
		/// <summary>
		/// The single shared state of the dialog: an ImageSizeInputs holding width text, height
		/// text, both integer scales and the preserve-ratio flag. The filters read it and the
		/// change procs replace it as a whole.
		/// </summary>
		private readonly SimpleModel imageSizeSM;
		private readonly DialogContent content;
		/// <summary>
		/// The four bounds are used twice: in the field validators while typing, and again in
		/// validHSize and validVSize when OK is pressed.
		/// </summary>
		private readonly Length minWidth;
		private readonly Length minHeight;
		private readonly Length maxWidth;
		private readonly Length maxHeight;
		/// <summary>
		/// The image's pixel size as a Length. Every ratio and scaled size is measured against
		/// these two values, never against the current scale, so repeated edits do not drift.
		/// </summary>
		private readonly Length originalWidth;
		private readonly Length originalHeight;
		/// <summary>
		/// First character of the dictionary's decimal point label. Every parse and print in the
		/// dialog uses it.
		/// </summary>
		private readonly Char decimalPoint;
		/// <summary>
		/// Starts as the empty proc. fillMainPanel replaces it with the edit group's focus
		/// transfer.
		/// </summary>
		private Proc initialFocusTransfer = CompsHelper.EMPTY_PROC;
		//----------------------------------------------------------------
		private ImageSizeDialog(ParentComp parentComp, CompsFactory cFactory, ImageSize imageSize, Dictionary dictionary, Length minWidth, Length minHeight, Length maxWidth, Length maxHeight)
			: 
			base()
		{
			this.parentComp = parentComp;
			this.cFactory = cFactory;
			this.dictionary = dictionary;
			this.imageSize = imageSize;
			this.minWidth = minWidth;
			this.minHeight = minHeight;
			this.maxWidth = maxWidth;
			this.maxHeight = maxHeight;
			// Read before any length is printed, because every print call below needs it.
			this.decimalPoint = ((String)(dictionary.get(OtherDictLabelKeys.getDecimalPoint()).get()))[0];
			// The pixel width and height are converted to Length once. All later centimetre
			// conversions go through LengthHelper.calcCm.
			this.originalWidth = LengthHelper.createPx(imageSize.getWidth());
			this.originalHeight = LengthHelper.createPx(imageSize.getHeight());
			Length hSize = imageSize.getScale().getHorizontalSize();
			Length vSize = imageSize.getScale().getVerticalSize();
			// Starting scale in percent is the current size divided by the original size. Example:
			// if the current width is 5 cm and the original width is 10 cm, hRatio is 50.0 and it
			// rounds to 50.
			Double hRatio = ((LengthHelper.calcCm(hSize) / LengthHelper.calcCm(this.originalWidth)) * 100.0);
			Double vRatio = ((LengthHelper.calcCm(vSize) / LengthHelper.calcCm(this.originalHeight)) * 100.0);
			Int32 hRatioInt = ((Int32)(java.lang.Math.round(hRatio)));
			Int32 vRatioInt = ((Int32)(java.lang.Math.round(vRatio)));
			String hSizeStr = LengthInterpreter.print(hSize, LengthUnit.createCentimiter(), this.decimalPoint);
			String vSizeStr = LengthInterpreter.print(vSize, LengthUnit.createCentimiter(), this.decimalPoint);
			// The fields start as valid inputs. The preserve-ratio box starts checked only when
			// the two rounded scales are equal, so 50 and 50 checks it, while 50 and 51 leaves it
			// unchecked.
			this.imageSizeSM = (new SimpleModel(ImageSizeInputs.create(StringInput.createValid(hSizeStr), StringInput.createValid(vSizeStr), InputHelper.createValid(hRatioInt), InputHelper.createValid(vRatioInt), (hRatioInt == vRatioInt))));
			Panel panel = FrameworkCreator.createPanel(((Layout)(new NewGridLayout())));
			this.content = (new DialogContent(dictionary.get(HeaderDictLabelKeys.getImageSize()), panel.getHandle(), DIALOG_WIDTH));
			// Must run before the next line, because fillMainPanel is what assigns
			// initialFocusTransfer. Without this order, the content would receive the empty proc.
			this.fillMainPanel(panel);
			this.content.setInitialFocusTransfer(this.initialFocusTransfer);
		}
		//----------------------------------------------------------------
		private void fillMainPanel(Panel panel) {
			Model isiM = this.imageSizeSM.getModel();
			// All five field models derive from this one wrapper. It is given a comparator that
			// compares ImageSizeInputs values with eq.
			Model cachedIsiM = (new CachedModelBeta(isiM, new ImageSizeDialog.ImageSizeInputsComparator(this)));
			// Each filter model projects one component of the shared inputs, so every field shows
			// its part of the same value.
			Model widthM = (new FilterModel(cachedIsiM, new ImageSizeDialog.WidthFilter(this)));
			Model heightM = (new FilterModel(cachedIsiM, new ImageSizeDialog.HeightFilter(this)));
			Model hScaleM = (new FilterModel(cachedIsiM, new ImageSizeDialog.HorizontalScaleFilter(this)));
			Model vScaleM = (new FilterModel(cachedIsiM, new ImageSizeDialog.VerticalScaleFilter(this)));
			Model preserveRatioM = (new FilterModel(cachedIsiM, new ImageSizeDialog.PreserveRatioFilter(this)));
			// Edits flow back through these procs. Each one replaces the whole ImageSizeInputs in
			// imageSizeSM.
			ArgProc widthAp = new ImageSizeDialog.WidthChangeProc(this);
			ArgProc heightAp = new ImageSizeDialog.HeightChangeProc(this);
			ArgProc hScaleAp = new ImageSizeDialog.HorizontalScaleChangeProc(this);
			ArgProc vScaleAp = new ImageSizeDialog.VerticalScaleChangeProc(this);
			ArgProc preserveRatioAp = new ImageSizeDialog.PreserveRatioChangeProc(this);
			CharGraphicUnit editBoxSize = CharGraphicUnit.create(12);

			// The width validator is built from minWidth, maxWidth and the centimetre unit. The
			// height validator below is built the same way from the height bounds.
			StringValidator wV = ValidatorHelper.getStrLengthRangeValidator(dictionary.get(OtherlabelDictLabelKeys.getImageSizeWidthSubject()), dictionary.get(OtherlabelDictLabelKeys.getImageSizeWidthObject()), Gender.createFemininum(), this.minWidth, this.maxWidth, LengthUnit.createCentimiter(), dictionary);
			InputField widthIF = InputField.createStr(widthM, widthAp, dictionary.get(LabelDictLabelKeys.getImageSizeWidth()), wV, editBoxSize, ImageSizeDialog.TRUE_M, ToStringFilterHelper.getFromAny(), this.content);
			StringValidator hV = ValidatorHelper.getStrLengthRangeValidator(dictionary.get(OtherlabelDictLabelKeys.getImageSizeHeightSubject()), dictionary.get(OtherlabelDictLabelKeys.getImageSizeHeightObject()), Gender.createFemininum(), this.minHeight, this.maxHeight, LengthUnit.createCentimiter(), dictionary);
			InputField heightIF = InputField.createStr(heightM, heightAp, dictionary.get(LabelDictLabelKeys.getImageSizeHeight()), hV, editBoxSize, ImageSizeDialog.TRUE_M, ToStringFilterHelper.getFromAny(), this.content);
			// The percent unit label is shared by both scale field labels.
			Model percentM = dictionary.get(OtherDictLabelKeys.getImagePercentUnit(), (new ConstModel("%")));
			// Both scale validators are built with a minimum of 0.
			StringValidator hsV = ValidatorHelper.getMinValidator(0, dictionary.get(OtherlabelDictLabelKeys.getImageHorizontalScaleSubject()), dictionary.get(OtherlabelDictLabelKeys.getImageHorizontalScaleObject()), Gender.createFemininum(), dictionary);
			InputField hsIF = InputField.createInt(hScaleM, hScaleAp, dictionary.get(LabelDictLabelKeys.getImageHorizontalScale(), percentM), hsV, editBoxSize, ImageSizeDialog.TRUE_M, ToStringFilterHelper.getFromAny(), this.content);
			StringValidator vsV = ValidatorHelper.getMinValidator(0, dictionary.get(OtherlabelDictLabelKeys.getImageVerticalScaleSubject()), dictionary.get(OtherlabelDictLabelKeys.getImageVerticalScaleObject()), Gender.createFemininum(), dictionary);
			InputField vsIF = InputField.createInt(vScaleM, vScaleAp, dictionary.get(LabelDictLabelKeys.getImageVerticalScale(), percentM), vsV, editBoxSize, ImageSizeDialog.TRUE_M, ToStringFilterHelper.getFromAny(), this.content);
			CheckBoxGroup.CheckBox cb = (new CheckBoxGroup.CheckBox(CheckBoxHelper.getCheckBoxAction(preserveRatioM, preserveRatioAp, dictionary.get(OtherlabelDictLabelKeys.getImagePreserveRatio()), ImageSizeDialog.TRUE_M), null));
			// The four fields are collected into one array and built as a single edit group. That
			// group's focus transfer becomes the dialog's initial focus.
			InputField.Array ifa = InputField.Array.EMPTY;
			ifa = ifa.add(widthIF);
			ifa = ifa.add(heightIF);
			ifa = ifa.add(hsIF);
			ifa = ifa.add(vsIF);
			CompHandle eb = EditBox.createGroup(cFactory, ifa);
			this.initialFocusTransfer = eb.getFocusTransfer();
			// The warning text, the edit group and the preserve-ratio check box are placed in
			// consecutive grid rows.
			panel.add(cFactory.createTextLabel(dictionary.get(MessageDictLabelKeys.getImageSizePreferredWarning())), NewGridLayout.createConstrain(0, 1, 0, 1, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
			panel.add(eb, NewGridLayout.createConstrain(0, 1, 1, 2, LayoutConstsFunc.VERT_NORMAL_HORIZ_ZERO_INSETS));
			panel.add(CheckBoxGroup.create(cFactory, null, cb), NewGridLayout.createConstrain(0, 1, 2, 3));
		}
		//----------------------------------------------------------------
		private ImageSizeInputs updateFromWidth(ImageSizeInputs isi) {
			// Called after the width text has changed. Example: original width 10 cm and new width
			// 7.5 cm give ratio 0.75, so the horizontal scale becomes 75. If preserve ratio is
			// set, the vertical scale also becomes 75 and the height becomes the original height
			// times 0.75.
			StringInput widthI = isi.getWidth();
			ImageSizeInputs result;
			if (true == widthI.isValid())
			{
				Double ratio = this.getWidthRatio(this.getLength(widthI));
				// The scale is rounded, but the height below uses the unrounded ratio. With 7.33
				// cm out of 10 cm, the scale shows 73 while the height is scaled by 0.733.
				Int32 hRatioInt = ((Int32)(java.lang.Math.round(ratio * 100.0)));
				isi = this.setHorizontalScale(isi, hRatioInt);
				if (true == isi.getPreserveRatio()) {
					isi = this.setVerticalScale(isi, hRatioInt);
					isi = this.setHeight(isi, this.getScaledHeight(ratio));
				}
				result = isi;
			}
			else if (true == widthI.isSemInvalid())
			{
				result = isi;
			}
			else if (true == widthI.isSynInvalid()) {
				result = isi;
			}
			else {
				// Any input state other than valid, semantically invalid or syntactically invalid
				// is treated as an internal error.
				throw Err.errM(widthI);
			}
			return result;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs updateFromHeight(ImageSizeInputs isi) {
			// Mirror of updateFromWidth: the new height sets the vertical scale. When preserve
			// ratio is set, it also sets the horizontal scale and the width.
			StringInput heightI = isi.getHeight();
			ImageSizeInputs result;
			if (true == heightI.isValid())
			{
				Double ratio = this.getHeightRatio(this.getLength(heightI));
				Int32 vRatioInt = ((Int32)(java.lang.Math.round(ratio * 100.0)));
				isi = this.setVerticalScale(isi, vRatioInt);
				if (true == isi.getPreserveRatio()) {
					isi = this.setHorizontalScale(isi, vRatioInt);
					isi = this.setWidth(isi, this.getScaledWidth(ratio));
				}
				result = isi;
			}
			else if (true == heightI.isSemInvalid())
			{
				result = isi;
			}
			else if (true == heightI.isSynInvalid()) {
				result = isi;
			}
			else {
				throw Err.errM(heightI);
			}
			return result;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs updateFromHorizontalScale(ImageSizeInputs isi) {
			// Called after the horizontal scale has changed. Example: original width 10 cm and
			// scale 150 give a width of 15 cm. With preserve ratio set, the vertical scale also
			// becomes 150 and the height becomes 1.5 times the original.
			IntInput hScaleI = isi.getHorizontalScale();
			ImageSizeInputs result;
			if (true == hScaleI.isValid())
			{
				Int32 hScale = hScaleI.asValid().getValue();
				// The cast to Double comes before the division. Integer division would turn 150 /
				// 100 into 1.
				Double width = this.getScaledWidth(((Double)(hScale)) / 100.0);
				isi = this.setWidth(isi, width);
				if (true == isi.getPreserveRatio()) {
					isi = this.setVerticalScale(isi, hScale);
					isi = this.setHeight(isi, this.getScaledHeight(((Double)(hScale)) / 100.0));
				}
				result = isi;
			}
			else if (true == hScaleI.isSemInvalid())
			{
				result = isi;
			}
			else if (true == hScaleI.isSynInvalid()) {
				result = isi;
			}
			else {
				throw Err.errM(hScaleI);
			}
			return result;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs updateFromVerticalScale(ImageSizeInputs isi) {
			// Mirror of updateFromHorizontalScale: the vertical scale sets the height. When
			// preserve ratio is set, it also copies the scale to the horizontal side and rescales
			// the width.
			IntInput vScaleI = isi.getVerticalScale();
			ImageSizeInputs result;
			if (true == vScaleI.isValid())
			{
				Int32 vScale = vScaleI.asValid().getValue();
				Double height = this.getScaledHeight(((Double)(vScale)) / 100.0);
				isi = this.setHeight(isi, height);
				if (true == isi.getPreserveRatio()) {
					isi = this.setHorizontalScale(isi, vScale);
					isi = this.setWidth(isi, this.getScaledWidth(((Double)(vScale)) / 100.0));
				}
				result = isi;
			}
			else if (true == vScaleI.isSemInvalid())
			{
				result = isi;
			}
			else if (true == vScaleI.isSynInvalid()) {
				result = isi;
			}
			else {
				throw Err.errM(vScaleI);
			}
			return result;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs updateFromPreserveRatio(ImageSizeInputs isi) {
			// Runs when preserve ratio is switched on. The horizontal scale wins if it is valid,
			// and the vertical scale is rewritten to match it. If the horizontal scale is invalid,
			// a valid vertical scale is used instead. If both are invalid, the inputs are returned
			// unchanged.
			IntInput hScaleI = isi.getHorizontalScale();
			ImageSizeInputs result;
			if (true == hScaleI.isValid())
			{
				// isi already carries the new flag, so updateFromHorizontalScale takes its
				// preserve-ratio branch.
				result = this.updateFromHorizontalScale(isi);
			}
			else if (true == hScaleI.isSemInvalid() || true == hScaleI.isSynInvalid())
			{
				IntInput vScaleI = isi.getVerticalScale();
				if (true == vScaleI.isValid())
				{
					result = this.updateFromVerticalScale(isi);
				}
				else if (true == vScaleI.isSemInvalid())
				{
					result = isi;
				}
				else if (true == vScaleI.isSynInvalid()) {
					result = isi;
				}
				else {
					throw Err.errM(vScaleI);
				}
			}
			else {
				throw Err.errM(hScaleI);
			}
			return result;
		}
		//----------------------------------------------------------------
		private Double getScaledWidth(Double ratio) {
			// A ratio of 1.0 means 100 percent, so it returns the original width in centimetres.
			return LengthHelper.calcCm(this.originalWidth) * ratio;
		}
		//----------------------------------------------------------------
		private Double getHeightRatio(Length newHeight) {
			// Inverse of getScaledHeight. A new height of 3 cm against an original of 6 cm gives
			// 0.5.
			return LengthHelper.calcCm(newHeight) / LengthHelper.calcCm(this.originalHeight);
		}
		//----------------------------------------------------------------
		private Double getScaledHeight(Double ratio) {
			return LengthHelper.calcCm(this.originalHeight) * ratio;
		}
		//----------------------------------------------------------------
		private Double getWidthRatio(Length newWidth) {
			return LengthHelper.calcCm(newWidth) / LengthHelper.calcCm(this.originalWidth);
		}
		//----------------------------------------------------------------
		private ImageSizeInputs setWidth(ImageSizeInputs isi, Double width) {
			// The computed width is stored as a valid input printed in centimetres with the
			// dialog's decimal point, so the field shows the recomputed text.
			isi = isi.setWidth(StringInput.createValid(LengthInterpreter.print(LengthHelper.createCm(width), LengthUnit.createCentimiter(), this.decimalPoint)));
			return isi;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs setHeight(ImageSizeInputs isi, Double height) {
			// Same as setWidth, applied to the height field.
			isi = isi.setHeight(StringInput.createValid(LengthInterpreter.print(LengthHelper.createCm(height), LengthUnit.createCentimiter(), this.decimalPoint)));
			return isi;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs setHorizontalScale(ImageSizeInputs isi, Int32 vScale) {
			// Wraps a plain integer as a valid input for the horizontal scale field.
			isi = isi.setHorizontalScale(InputHelper.createValid(vScale));
			return isi;
		}
		//----------------------------------------------------------------
		private ImageSizeInputs setVerticalScale(ImageSizeInputs isi, Int32 vScale) {
			// Wraps a plain integer as a valid input for the vertical scale field.
			isi = isi.setVerticalScale(InputHelper.createValid(vScale));
			return isi;
		}
		//----------------------------------------------------------------
		private Length getLength(StringInput input) {
			// Parses the field text as centimetres. Callers pass only inputs that report
			// themselves valid. A null parse result is raised through Err.errN.
			String str = InputHelper.getString(input);
			Length length = LengthInterpreter.tryParse(str, LengthUnit.createCentimiter(), this.decimalPoint);
			Err.errN(length);
			return length;
		}
		//----------------------------------------------------------------
		private Boolean shouldUpdate(StringInput newValue, StringInput oldValue) {
			// Decides whether an edit should trigger recomputation. The answer is true when the
			// new value is valid and either the old value was invalid or the parsed lengths
			// differ. Text that differs only in formatting parses to equal lengths and triggers
			// nothing.
			Boolean result;
			if (true == newValue.isValid())
			{
				Length newLength = this.getLength(newValue);
				Length oldStr;
				if (true == oldValue.isValid())
				{
					oldStr = this.getLength(oldValue);
				}
				else if (true == oldValue.isSemInvalid())
				{
					result = true;
					return result;
				}
				else if (true == oldValue.isSynInvalid()) {

					result = true;
					return result;
				}
				else {
					throw Err.errM(oldValue);
				}
				if (LengthHelper.cmp(oldStr, newLength) != 0) {
					result = true;
				}
				else {
					result = false;
				}
			}
			else if (true == newValue.isSemInvalid())
			{
				result = false;
			}
			else if (true == newValue.isSynInvalid()) {

				result = false;
			}
			else {
				throw Err.errM(newValue);
			}
			return result;
		}
		//----------------------------------------------------------------
		private Boolean shouldUpdate(IntInput newValue, IntInput oldValue) {
			// Integer counterpart of the string overload. Scales are compared as plain ints, so 50
			// followed by 50 does not recompute.
			Boolean result;
			if (true == newValue.isValid())
			{
				Int32 newInt = newValue.asValid().getValue();
				Int32 oldInt;
				if (true == oldValue.isValid())
				{
					oldInt = oldValue.asValid().getValue();
				}
				else if (true == oldValue.isSemInvalid())
				{
					result = true;
					return result;
				}
				else if (true == oldValue.isSynInvalid()) {

					result = true;
					return result;
				}
				else {
					throw Err.errM(oldValue);
				}
				if (oldInt != newInt) {
					result = true;
				}
				else {
					result = false;
				}
			}
			else if (true == newValue.isSemInvalid())
			{
				result = false;
			}
			else if (true == newValue.isSynInvalid()) {

				result = false;
			}
			else {
				throw Err.errM(newValue);
			}
			return result;
		}
		//----------------------------------------------------------------
		private ImageSizeResult getResult() {
			// Reads the final inputs when OK is pressed. Height is checked only after width
			// passes, so at most one error box is shown.
			ImageSizeInputs isi = (ImageSizeInputs)(this.imageSizeSM.get());
			StringInput widthSI = isi.getWidth();
			StringInput heightSI = isi.getHeight();
			String widthStr = InputHelper.getString(widthSI);
			String heightStr = InputHelper.getString(heightSI);
			ImageSizeResult result;
			if (false == this.validHSize(widthStr)) {
				result = ImageSizeResult.createERROR();
			}
			else
			{
				if (false == this.validVSize(heightStr)) {
					result = ImageSizeResult.createERROR();
				}
				else
				{
					// Both values are parsed again as positive lengths and packed into the
					// ImageScale returned to the caller.
					Length width = LengthInterpreter.tryParsePositive(widthStr, this.decimalPoint);
					Length height = LengthInterpreter.tryParsePositive(heightStr, this.decimalPoint);
					Err.errN(width);
					Err.errN(height);
					result = ImageSizeResult.createOK(genrap.logic.intf.types.ImageScale.create(width, height));
				}
			}
			return result;
		}
		//----------------------------------------------------------------
		private Boolean validHSize(String hSizeStr) {
			// The bounds are inclusive: a width equal to minWidth or maxWidth passes, and only
			// strictly smaller or strictly larger values fail.
			Length hSize = LengthInterpreter.tryParse(hSizeStr, this.decimalPoint);
			Err.errN(hSize);
			Boolean result;
			if (LengthHelper.cmp(hSize, this.minWidth) < 0 || LengthHelper.cmp(hSize, this.maxWidth) > 0)
			{
				// The error details are built from three models: the entered width, the minimum
				// and the maximum, each printed with the dialog's decimal point.
				Model hSizeMod = (new ConstModel(LengthInterpreter.print(hSize, this.decimalPoint)));
				Model hMinMod = (new ConstModel(LengthInterpreter.print(this.minWidth, this.decimalPoint)));
				Model hMaxMod = (new ConstModel(LengthInterpreter.print(this.maxWidth, this.decimalPoint)));
				// The error box is shown here, so getResult only has to return ERROR.
				this.showError(this.dictionary.get(MessageDictLabelKeys.getImageSizeWrongWidth(), new Model[]{hSizeMod, hMinMod, hMaxMod}));
				result = false;

			}
			else
			{
				result = true;
			}
			return result;
		}
		//----------------------------------------------------------------
		private Boolean validVSize(String vSizeStr) {
			// Same inclusive range check as validHSize, applied to the height and its bounds.
			Length vSize = LengthInterpreter.tryParse(vSizeStr, this.decimalPoint);
			Err.errN(vSize);
			Boolean result;
			if (LengthHelper.cmp(vSize, this.minHeight) < 0 || LengthHelper.cmp(vSize, this.maxHeight) > 0)
			{
				Model vSizeMod = (new ConstModel(LengthInterpreter.print(vSize, this.decimalPoint)));
				Model vMinMod = (new ConstModel(LengthInterpreter.print(this.minHeight, this.decimalPoint)));
				Model vMaxMod = (new ConstModel(LengthInterpreter.print(this.maxHeight, this.decimalPoint)));
				this.showError(this.dictionary.get(MessageDictLabelKeys.getImageSizeWrongHeight(), new Model[]{vSizeMod, vMinMod, vMaxMod}));
				result = false;

			}
			else
			{
				result = true;
			}
			return result;
		}
		//----------------------------------------------------------------
		private void showError(Model detailsOrNull) {
			// Without details, a plain message box with an error icon and an OK button is shown.
			// With details, a detailed box is shown. Both callers in this class pass a details
			// model.
			Model title = this.dictionary.get(MessageDictLabelKeys.getImageSizeWrongTitle());
			Model msg = this.dictionary.get(MessageDictLabelKeys.getImageSizeWrong());

			if (detailsOrNull == null) {
				MsgBox.show(this.parentComp, this.cFactory, MsgBoxIcon.createERROR(), title, msg, ButtonsConsts.OK, MsgBoxButton.createOK(), this.dictionary);
			}
			else
			{
				DetailedMsgBox.show(this.parentComp, this.cFactory, title, msg, detailsOrNull, this.dictionary);
			}
		}
		//----------------------------------------------------------------
		private ImageSizeResult doShow() {
			// The dialog runs modally. getResult runs only after OK, so an ERROR result comes back
			// after the dialog has closed.
			Model title = this.dictionary.get(TitleDictLabelKeys.getImageSizeDialog());
			DialogResult res = OkCancelDialog.show(this.parentComp, this.cFactory, title, this.content, this.dictionary);
			ImageSizeResult result;
			if (true == res.isOK())
			{
				result = this.getResult();
			}
			else if (true == res.isCANCEL())
			{
				result = ImageSizeResult.createCANCEL();
			}
			else {
				// Any dialog result other than OK or Cancel is treated as an internal error.
				throw Err.errM(res);
			}
			return result;
		}
		//----------------------------------------------------------------
		public static ImageSizeResult show(ParentComp parentComp, CompsFactory cFactory, ImageSize imageSize, Dictionary dictionary, Length minWidth, Length minHeight, Length maxWidth, Length maxHeight) {
			// Public entry point. Each call builds a fresh instance, so no state carries over
			// between calls.
			ImageSizeDialog isd = (new ImageSizeDialog(parentComp, cFactory, imageSize, dictionary, minWidth, minHeight, maxWidth, maxHeight));
			return isd.doShow();
		}

		/// <summary>
		/// EqualsComparator jako inner class
		/// </summary>
		public class ImageSizeInputsComparator : EqualsComparator
		{
			/// <summary>
			/// Compares two ImageSizeInputs values with eq. Both arguments are cast, so any other
			/// type throws InvalidCastException.
			/// </summary>
			public virtual bool compare(Object o1, Object o2)
			{
				return ((ImageSizeInputs)o1).eq(((ImageSizeInputs)o2));
			}
			
			public ImageSizeInputsComparator(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class WidthFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Projects the width input. This is the value the width field displays.
				return ((ImageSizeInputs)o).getWidth();
			}
			
			public WidthFilter(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class HeightFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Projects the height input for the height field.
				return ((ImageSizeInputs)o).getHeight();
			}
			
			public HeightFilter(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class HorizontalScaleFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Projects the horizontal scale input for its integer field.
				return ((ImageSizeInputs)o).getHorizontalScale();
			}
			
			public HorizontalScaleFilter(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class VerticalScaleFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Projects the vertical scale input for its integer field.
				return ((ImageSizeInputs)o).getVerticalScale();
			}
			
			public VerticalScaleFilter(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class PreserveRatioFilter : Filter
		{
			public virtual Object filter(Object o)
			{
				// Boxes the flag as java.lang.Boolean for the check box. PreserveRatioChangeProc
				// unboxes the same type.
				return (new java.lang.Boolean(((ImageSizeInputs)o).getPreserveRatio()));
			}
			
			public PreserveRatioFilter(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		/// <summary>
		/// ArgProc jako inner class
		/// </summary>
		public class WidthChangeProc : ArgProc
		{
			public virtual void run(Object o)
			{
				// Reads the current inputs fresh from the shared model on each edit, so the edit
				// applies to the latest state.
				ImageSizeInputs isi = (ImageSizeInputs)(this.owner.imageSizeSM.get());
				StringInput newWidth = ((StringInput)o);
				// The old width must be captured before it is replaced, because shouldUpdate
				// compares the two.
				StringInput oldWidth = isi.getWidth();
				// The typed text is stored even when it is invalid, so the field keeps what the
				// user entered.
				isi = isi.setWidth(newWidth);
				if (true == this.owner.shouldUpdate(newWidth, oldWidth))
				{
					isi = this.owner.updateFromWidth(isi);
				}
				// A single set publishes the new width and every recomputed field together.
				this.owner.imageSizeSM.set(isi);
			}
			
			public WidthChangeProc(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class HeightChangeProc : ArgProc
		{
			public virtual void run(Object o)
			{
				// Same flow as WidthChangeProc for the height field: capture the old value, store
				// the new one, recompute only on a real change, then publish once.
				ImageSizeInputs isi = (ImageSizeInputs)(this.owner.imageSizeSM.get());
				StringInput newHeight = ((StringInput)o);
				StringInput oldHeight = isi.getHeight();
				isi = isi.setHeight(newHeight);
				if (true == this.owner.shouldUpdate(newHeight, oldHeight))
				{
					isi = this.owner.updateFromHeight(isi);
				}
				this.owner.imageSizeSM.set(isi);
			}
			
			public HeightChangeProc(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class HorizontalScaleChangeProc : ArgProc
		{
			public virtual void run(Object o)
			{
				// Same flow for the horizontal scale, using the integer overload of shouldUpdate.
				ImageSizeInputs isi = (ImageSizeInputs)(this.owner.imageSizeSM.get());
				IntInput newHScale = ((IntInput)o);
				IntInput oldHScale = isi.getHorizontalScale();
				isi = isi.setHorizontalScale(newHScale);
				if (true == this.owner.shouldUpdate(newHScale, oldHScale))
				{
					isi = this.owner.updateFromHorizontalScale(isi);
				}
				this.owner.imageSizeSM.set(isi);
			}
			
			public HorizontalScaleChangeProc(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class VerticalScaleChangeProc : ArgProc
		{
			public virtual void run(Object o)
			{
				// Same flow for the vertical scale, using the integer overload of shouldUpdate.
				ImageSizeInputs isi = (ImageSizeInputs)(this.owner.imageSizeSM.get());
				IntInput newVScale = ((IntInput)o);
				IntInput oldVScale = isi.getVerticalScale();
				isi = isi.setVerticalScale(newVScale);
				if (true == this.owner.shouldUpdate(newVScale, oldVScale))
				{
					isi = this.owner.updateFromVerticalScale(isi);
				}
				this.owner.imageSizeSM.set(isi);
			}
			
			public VerticalScaleChangeProc(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
		//----------------------------------------------------------------
		public class PreserveRatioChangeProc : ArgProc
		{
			public virtual void run(Object o)
			{
				// Unticking the box only stores the flag. Recomputation happens only on the change
				// from false to true, when the two scales must be brought into line.
				ImageSizeInputs isi = (ImageSizeInputs)(this.owner.imageSizeSM.get());
				Boolean newPreserveRatio = ((java.lang.Boolean)o).booleanValue();
				Boolean oldPreserveRatio = isi.getPreserveRatio();
				isi = isi.setPreserveRatio(newPreserveRatio);
				if (oldPreserveRatio == false)
				{
					if (newPreserveRatio == true)
					{
						isi = this.owner.updateFromPreserveRatio(isi);
					}
				}
				// The new flag is stored in every case, including when it did not change.
				this.owner.imageSizeSM.set(isi);
			}
			
			public PreserveRatioChangeProc(ImageSizeDialog owner)
				: base()
			{
				this.owner = owner;
			}
			
			private ImageSizeDialog owner;
		}
	}
}
