/*
 * Converts report lengths and percentages to RTF integer units, and writes control words, text and
 * images into an RtfGroupAccumulator. Parameter values go through addControlWordParam, which
 * clamps them to RtfConfig.MAX_VAL. The paragraph helpers write the paragraph reset and table
 * nesting words, and parEqWithoutContent decides whether a paragraph's formatting matches the
 * previous paragraph style.
 */
using genrap.geom.converter.evdom.types;
using genrap.geom.converter.rtf;
using genrap.geom.converter.rtf.types;
using genrap.renderschema;
using genrap.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using System;
namespace genrap.geom.converter.rtf.utils
{
	
	public class RtfHelper
	{
		private const int TWIPS_PER_INCH = 1440;
		private const int PERCENTAGE_MULTIPLIER = 50;
		private const double CM_PER_INCH = 2.54;

		public static int lengthToTwips(Length l)
		{
			// Converts centimetres to inches, multiplies by 1440 and rounds half up: 2.54 cm gives
			// 1440, and 1 cm gives 567 (566.93 plus 0.5, floored).
			int a = (int)Math.Floor(LengthHelper.calcCm(l) / CM_PER_INCH * TWIPS_PER_INCH + 0.5);
			return a;
		}

		public static Length twipsToLength(long l)
		{
			// The inverse, without rounding: 1440 twips gives 2.54 cm.
			return LengthHelper.createCm(l * CM_PER_INCH / TWIPS_PER_INCH);
		}

		public static int makeScale(Length act, int orig)
		{
			// The share of orig covered by act in pixels, as a rounded percentage: act 150 px with
			// orig 300 gives 50.
			int a = (int)Math.Floor((float)(100L * LengthHelper.calcPx(act) / orig) + 0.5f);
			return a;
		}

		public static int percentageToRtfPercentage(double l)
		{
			// Gives fiftieths of a percent: 100 gives 5000 and 12.5 gives 625.
			int a = (int)Math.Floor(l * PERCENTAGE_MULTIPLIER + 0.5);
			return a;
		}

		public static void addControlWord(RtfGroupAccumulator group, string word)
		{
			group.add(RtfGroupElem.createControl(RtfControlWord.create(word)));
		}

		public static void addControlWordParam(RtfGroupAccumulator group, string word, int val, bool needSemicolon)
		{
			// Only large values are capped, so 40000 becomes 31680; negative values pass
			// unchanged.
			if (val >= RtfConfig.MAX_VAL)
			{
				val = RtfConfig.MAX_VAL;
			}
			group.add(RtfGroupElem.createControlWithParam(RtfControlWordParam.create(word, val, needSemicolon)));
		}

		public static void addText(RtfGroupAccumulator destGroupAcc, string text)
		{
			// Empty strings are skipped, so no empty text element is added.
			if (text.Length > 0)
			{
				destGroupAcc.add(RtfGroupElem.createText(text));
			}
		}

		public static void addPngImageData(RtfGroupAccumulator destGroupAcc, SchemaBinary data)
		{
			destGroupAcc.add(RtfGroupElem.createPngImage(data));
		}

		public static void addWmfImageData(RtfGroupAccumulator destGroupAcc, SchemaBinary data)
		{
			destGroupAcc.add(RtfGroupElem.createWmfImage(data));
		}

		public static void addPngVectorImage(RtfGroupAccumulator destGroupAcc, ImageDesc imageDesc)
		{
			destGroupAcc.add(RtfGroupElem.createPngVectorImage(imageDesc));
		}

		public static void addWmfVectorImage(RtfGroupAccumulator destGroupAcc, ImageDesc imageDesc)
		{
			destGroupAcc.add(RtfGroupElem.createWmfVectorImage(imageDesc));
		}

		public static void addSettingParam(RtfGroupAccumulator groupAcc, string paramName, Length param)
		{
			// Lengths that round to zero or less write nothing.
			if (RtfHelper.lengthToTwips(param) > 0)
			{
				addControlWordParam(groupAcc, paramName, RtfHelper.lengthToTwips(param), false);
			}
		}

		public static void addSettingParamWithScale(RtfGroupAccumulator groupAcc, string paramName, Length param, double scale)
		{
			// With any scale other than 1, param is ignored and the value is MAX_VAL times scale,
			// so 0.5 gives 15840; scales above 1 are then clamped back to MAX_VAL.
			if (scale == 1)
			{
				addControlWordParam(groupAcc, paramName, RtfHelper.lengthToTwips(param), false);
			}
			else
			{
				addControlWordParam(groupAcc, paramName, com.ms.vjsharp.util.Utilities.doubleToInt(RtfConfig.MAX_VAL * scale), false);
			}
		}

		public static void setBorderColor(RtfGroupAccumulator paragraphAcc, RtfUniqueElemArray colorArray, Color borderColor)
		{
			// A transparent color writes no border color; a color missing from colorArray gets
			// index 0.
			if (borderColor.isTransparent())
			{
			}
			else if (borderColor.isColor())
			{
				int a = colorArray.getIndexOfElem(borderColor.asColor());
				addControlWordParam(paragraphAcc, RtfControlWords.BORDER_COLOR, a, false);
			}
			else
			{
				throw Err.errM(borderColor);
			}
		}

		public static void startParagraph(RtfGroupAccumulator groupAcc, int nesting)
		{
			// "\pard" and "\plain" reset paragraph and character formatting before the nesting
			// words are written.
			RtfHelper.addControlWord(groupAcc, RtfControlWords.PARAGRAPH_START);
			RtfHelper.addControlWord(groupAcc, RtfControlWords.PLAIN_TEXT);
			RtfHelper.setNestingLevel(groupAcc, nesting);
		}

		public static void setNestingLevel(RtfGroupAccumulator groupAcc, int nesting)
		{
			// Nesting of 0 or less writes nothing; nesting 2 gives "\intbl \itap2 ".
			if (nesting > 0)
			{
				RtfHelper.addControlWord(groupAcc, RtfTableControlWords.IN_TABLE);
				RtfHelper.addControlWordParam(groupAcc, RtfTableControlWords.NESTING_LEVEL, nesting, false);
			}
		}

		public static bool parEqWithoutContent(EVPar evPar, int nesting, RtfParagraphStyle prevStyleOrNull)
		{
			bool a;
			// The result is true only when a previous style exists, its nesting is at most 1 and
			// equals nesting, and every listed paragraph property equals the previous one. A
			// previous style at nesting 2 or deeper therefore never matches.
			if (prevStyleOrNull == null || prevStyleOrNull.getNesting() > 1 || nesting != prevStyleOrNull.getNesting()
				|| evPar.getAddBorderThickness() != (prevStyleOrNull.getParagraph().getAddBorderThickness()) || !evPar.getAlign().eq(prevStyleOrNull.getParagraph().getAlign())
				|| !evPar.getBorder().eq(prevStyleOrNull.getParagraph().getBorder()) || !evPar.getDirection().eq(prevStyleOrNull.getParagraph().getDirection()) || !evPar.getFont().eq(prevStyleOrNull.getParagraph().getFont())
				|| !evPar.getHTabPos().eq(prevStyleOrNull.getParagraph().getHTabPos()) || !evPar.getIndent().eq(prevStyleOrNull.getParagraph().getIndent()) || !evPar.getLineSpacing().eq(prevStyleOrNull.getParagraph().getLineSpacing()) || !evPar.getMargin().eq(prevStyleOrNull.getParagraph().getMargin())
				|| !evPar.getBackgroundStyle().eq(prevStyleOrNull.getParagraph().getBackgroundStyle())) {
				a = false;
			} else {
				a = true;
			}
			return a;
		}
	}
}
