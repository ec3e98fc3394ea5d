/*
 * Applies paragraph, border and background styles to a selection and reads the style currently in
 * effect there. Each apply method validates the report against the breaks and selection and
 * delegates to StyleImpl, BorderStyleManipImpl or BackgroundStyleManipImpl. It then converts the
 * result with the same breaks and carets and validates the converted result. getSelectionStyle
 * only validates the report and selection before asking StyleImpl.
 */
namespace genrap.manip.impl {
	using com.ms.vjsharp.cor;
	using genrap.manip.impl.shape;
	using genrap.manip.impl.simple;
	using genrap.manip.impl.validator;
	using ComposedResult = genrap.manip.impl.types.NewManipResult;
	using genrap.manip.intf;
	using genrap.manip.intf.types;
	using genrap.reportschema;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;

	[JavaInterfaces("1;genrap/manip/intf/StyleManip;")]
	public class StyleManipImpl : StyleManip {
		public virtual ManipResult applyStyle(ManipParStyle modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets) {
			Validator.validate(report, breaks, sel);
			ComposedResult result = StyleImpl.apply(report, sel, modifier);
			return Validator.validate(ResultConverter.convert(result, breaks, carets));
		}

		/// <summary>
		/// styleOrNull is forwarded to StyleImpl unchanged; no breaks or carets are involved
		/// because nothing is modified.
		/// </summary>
		public virtual ManipStyle getSelectionStyle(ReportSchema report, RSSel sel, ManipFontStyle styleOrNull) {
			Validator.validate(report, sel);
			ManipStyle ret;
			ret = StyleImpl.getSelectionStyle(report, sel, styleOrNull);
			return ret;
		}

		public virtual ManipResult applyBorderStyle(ModifierForBorder modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets) {
			Validator.validate(report, breaks, sel);
            ComposedResult result;
            result = BorderStyleManipImpl.applyBorderStyle(modifier, report, sel);
            return Validator.validate(ResultConverter.convert(result, breaks, carets));
		}

		public virtual ManipResult applyBackgroundStyle(BackgroundStyleModifier modifier, ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets) {
			Validator.validate(report, breaks, sel);
            ComposedResult result;
            result = BackgroundStyleManipImpl.applyBackgroundStyle(modifier, report, sel);
            return Validator.validate(ResultConverter.convert(result, breaks, carets));
		}
	}
}
