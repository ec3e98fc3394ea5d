/*
 * Builds the list of page formats for the page-setup dialog and picks the entry that matches a
 * given page size and orientation. createPageFormats returns eight fixed paper sizes followed by
 * one custom entry. figurePageFormat scans such a list for a fixed format whose size matches
 * within a tolerance, and otherwise falls back to the custom entry. Sizes are compared in
 * LengthHelper.calcLogPx units. A format kind other than fixed or custom, or an orientation other
 * than portrait or landscape, raises Err.errM.
 */
using System;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.ui.appLogic.helpers.types;
using genrap.ui.appLogic.mgrs.types;
using ocean.common;
using LengthUnit = genrap.ui.appLogic.helpers.types.LengthUnit;
namespace genrap.ui.appLogic.mgrs.dialogs.pagesetup
{

	//----------
	// PUBLIC
	//----------

	
	public class PageSetupDialogHelper
	{
		public static readonly Length EPSILON = LengthHelper.createCm(0.00999999977648258); //< 0.1 mm
		public static readonly Length MAX_PAGE_LENGTH = LengthHelper.createCm(1000);
		public static readonly Length MIN_PAGE_LENGTH = LengthHelper.createCm(1);
		public static readonly LengthUnit PAGE_SIZE_UNIT = LengthUnit.createCentimiter();

		/// <summary>
		/// Text box widths of the page lengths: the whole centimetres of MAX_PAGE_LENGTH ("1000"),
		/// and that plus the decimal point and the two decimals LengthInterpreter prints.
		/// </summary>
		public const int PAGE_LENGTH_WITHOUT_DECIMALS_CHAR_COUNT = 4;
		public const int PAGE_LENGTH_WITH_DECIMALS_CHAR_COUNT = PAGE_LENGTH_WITHOUT_DECIMALS_CHAR_COUNT + 3;

		/// <summary>
		/// Tolerance for sizeMatch, which accepts only differences strictly below this value. The
		/// +1 therefore lets a difference exactly equal to EPSILON in logPx still count as a match.
		/// </summary>
		private static readonly long PAGE_FORMAT_ACCURACY_LOGPX = LengthHelper.calcLogPx(EPSILON) + 1 /* compensates rounding */;

		/// <summary>
		/// Label of the fallback custom format, used only when the list has no custom entry of its
		/// own.
		/// </summary>
		const string DUMMY_CUSTOM_FORMAT_NAME = "Custom";


		/// <summary>
		/// Returns the custom entry when there is no dimension or no fixed format matches.
		/// Otherwise it returns the first fixed format, in list order, whose size matches dim under
		/// orient.
		/// </summary>
		public static PageFormat figurePageFormat(DimOption dimOpt, PageFormatArray formats, RSPageOrient orient)
		{
			PageFormat customFmt = tryGetCustomFormat(formats);

			if(customFmt == null)
			{
				// This fallback is built here and is not an element of formats.
				customFmt = PageFormat.create(PageFormatKind.createCustom(), DUMMY_CUSTOM_FORMAT_NAME);
			}

			if(dimOpt.isNone())
			{
				return customFmt;

			}else if(dimOpt.isDim())
			{
				Dim dim = dimOpt.asDim();

				for(int i = 0; i < formats.size(); ++i)
				{
					PageFormat fmt = formats.get(i);
					PageFormatKind kind = fmt.getKind();

					if(kind.isFixed())
					{
						FixedPageFormat fmt2 = kind.asFixed();

						if(sizeMatch(fmt2.getSize(), dim, orient))
						{
							return fmt;
						}

					}else if(kind.isCustom())
					{
						// Custom entries never match by size, so they are only returned through
						// customFmt after the loop.
						continue;

					}else
					{
						throw Err.errM(kind);
					}
				}

				return customFmt;

			}else
			{
				throw Err.errM(dimOpt);
			}
		}


		//----------
		// internals
		//----------

		
		private static PageFormat tryGetCustomFormat(PageFormatArray formats)
		{
			for(int i = 0; i < formats.size(); ++i)
			{
				PageFormat format = formats.get(i);

				PageFormatKind kind = format.getKind();

				// Fixed entries are skipped on purpose; only the first custom entry is wanted.
				if(kind.isFixed())
				{

				}else if(kind.isCustom())
				{
					return format;

				}else
				{
					throw Err.errM(kind);
				}
			}

			// A null result makes figurePageFormat use DUMMY_CUSTOM_FORMAT_NAME instead.
			return null;
		}


		private static PageFormat createCustomFormat(String customLabel)
		{
			return PageFormat.create(PageFormatKind.createCustom(), customLabel);
		}


		/// <summary>
		/// add's result is reassigned at each step, so formats ends as the eight fixed sizes in
		/// this order, then the custom entry carrying the caller's label.
		/// </summary>
		public static PageFormatArray createPageFormats(String customLabel)
		{
			PageFormatArray formats = PageFormatArray.EMPTY;

			{
				// Sizes are given portrait-first (width below height); landscape matching swaps
				// axes rather than storing rotated sizes.
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createA3(), createDimFromCm(29.7f, 42));
				formats = formats.add(PageFormat.create(kind, "A3"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createA4(), createDimFromCm(21, 29.7f));
				formats = formats.add(PageFormat.create(kind, "A4"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createA5(), createDimFromCm(14.8f, 21));
				formats = formats.add(PageFormat.create(kind, "A5"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createB4_JIS(), createDimFromCm(25.7f, 36.4f));
				formats = formats.add(PageFormat.create(kind, "B4 (JIS)"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createB5_JIS(), createDimFromCm(18.2f, 25.7f));
				formats = formats.add(PageFormat.create(kind, "B5 (JIS)"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createB5_ISO(), createDimFromCm(17.59f, 24.99f));
				formats = formats.add(PageFormat.create(kind, "B5 (ISO)"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createLetter(), createDimFromCm(21.59f, 27.94f));
				formats = formats.add(PageFormat.create(kind, "Letter"));
			}
			{
				PageFormatKind kind = PageFormatKind.mkFixed(FixedPageFormatKind.createLegal(), createDimFromCm(21.59f, 35.56f));
				formats = formats.add(PageFormat.create(kind, "Legal"));
			}
			formats = formats.add(createCustomFormat(customLabel));

			return formats;
		}


		private static bool sizeMatch(Dim format, Dim dim, RSPageOrient orient)
		{
			if(orient.isPortrait())
			{
				return sizeMatch(format.getWidth(), dim.getWidth()) && sizeMatch(format.getHeight(), dim.getHeight());

			}else if(orient.isLandscape())
			{
				// Landscape crosses the axes, so a 42 × 29.7 cm dim in landscape matches A3's 29.7
				// × 42.
				return sizeMatch(format.getWidth(), dim.getHeight()) && sizeMatch(format.getHeight(), dim.getWidth());

			}else
			{
				throw Err.errM(orient);
			}
		}


		private static bool sizeMatch(Length l1, Length l2)
		{
			// The absolute difference is taken in logPx, so the result does not depend on argument
			// order.
			long diff = LengthHelper.calcLogPx(l1) - LengthHelper.calcLogPx(l2);

			if(diff < 0)
			{
				diff = -diff;
			}

			return diff < PAGE_FORMAT_ACCURACY_LOGPX;
		}


		/// <summary>
		/// Float literals such as 29.7f widen to double with an error far below EPSILON, so they
		/// still match exact centimetre values.
		/// </summary>
		private static Dim createDimFromCm(double w, double h)
		{
			return Dim.create(LengthHelper.createCm(w), LengthHelper.createCm(h));
		}
	}
}
