/*
 * Changes the spacing and the presence of page headers and footers in a report schema.
 * setSpecialHeaders adds or removes the first-page and last-page header/footer entries, records
 * the change as a shape action and validates the converted result. insertPageNumber first makes
 * needed entries exist through setSpecialHeaders, then hands the report and carets to
 * TextManipImpl to insert the page number paragraph.
 */
using com.ms.vjsharp.cor;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape;
using genrap.manip.impl.types;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl
{
	/// <summary>
	/// Manipulation impl for page headers/footers changing.
	/// </summary>
	public class PageHeadresManipImpl : PageHeadresManip
	{

		/// <summary>
		/// Copies only the top and bottom spacing from the style into the report headers and keeps
		/// all other header data.
		/// </summary>
		public virtual ReportSchema changeHeaderFooterStyle(ManipHeaderFooterStyle style, ReportSchema report)
		{
			RSReportHeaders headers = report.getHeaders();
			headers = headers.setTopSpace(style.getTopSpace());
			headers = headers.setBottomSpace(style.getBottomSpace());
			report = report.setHeaders(headers);
			return report;
		}

		/// <summary>
		/// The shape action carries the changed report and the page count under the given context.
		/// The result is converted with the page breaks and carets, then passed through
		/// Validator.validate.
		/// </summary>
		public virtual ManipResult setSpecialHeaders(ManipSpecialHeadersPresence headersPresence, int pagesCount, RSReportContPtr context, ReportSchema report, RSLinePtrs pageBreaks, RSDualCaretArray carets)
		{
			ReportSchema rsSet = setHeadersPresence(report, headersPresence);
			
			NewManipResult result = ResultHelper.createEmpty(rsSet);
			
			ManipShape shape = result.getShape().add(ManipAction.create(context, ActionKind.mkChangeHeadersPresence(rsSet, pagesCount)));

			result = result.setShape(shape);
			
			return Validator.validate(ResultConverter.convert(result, pageBreaks, carets));
		}

		private ReportSchema setHeadersPresence(ReportSchema rs, ManipSpecialHeadersPresence headersPresence)
		{
			RSReportHeaders headers = rs.getHeaders();
			headers = setHeadersPresence(headers, headersPresence);
			return rs.setHeaders(headers);
		}

		/// <summary>
		/// An entry changes only when its current presence differs from the requested one: a
		/// present entry becomes null, and a missing one gets an empty header/footer. An entry
		/// whose presence already matches keeps its content.
		/// </summary>
		private RSReportHeaders setHeadersPresence(RSReportHeaders headers, ManipSpecialHeadersPresence headersPresence)
		{
			HeaderFooter firstHF = headers.tryGetFirst();
			HeaderFooter lastHF = headers.tryGetLast();

			bool fFirstPresence;
			if (firstHF == null)
			{
				fFirstPresence = false;
			}
			else
			{
				fFirstPresence = true;
			}

			bool fLastPresence;
			if (lastHF == null)
			{
				fLastPresence = false;
			}
			else
			{
				fLastPresence = true;
			}

			if (fFirstPresence != headersPresence.getFirstPageHFPresent())
			{
				if (fFirstPresence)
				{
					firstHF = null;
				}
				else
				{
					firstHF = createEmptyHF();
				}
			}

			if (fLastPresence != headersPresence.getLastPageHFPresent())
			{
				if (fLastPresence)
				{
					lastHF = null;
				}
				else
				{
					lastHF = createEmptyHF();
				}
			}

			return headers.setFirst(firstHF).setLast(lastHF);
		}

		/// <summary>
		/// Passes the same empty content object as both arguments of HeaderFooter.create.
		/// </summary>
		private HeaderFooter createEmptyHF()
		{
			RSContent header = ContentHelper.createEmpty();
			return HeaderFooter.create(header, header);
		}

		public virtual ManipResult insertPageNumber(PageNumberPlace headerOrFooterPlace, FirstLastInsertPgNr nr, int pageCount, RSReportContPtr context, ReportSchema report, RSDualCaretArray caretsArray, RSLinePtrs pageBreaks, ERSchema schema, NewElemStyle style)
		{
			// Presence starts from the report's current first and last entries; an entry is then
			// forced present when nr's flag for it is false.
			ManipSpecialHeadersPresence hfPresence = ManipSpecialHeadersPresence.create(true,true);

			
			if (report.getHeaders().tryGetFirst() == null)
			{
				hfPresence = hfPresence.setFirstPageHFPresent(false);
			}
			
			if (report.getHeaders().tryGetLast() == null)
			{
				hfPresence = hfPresence.setLastPageHFPresent(false);
			}

			
			if (nr.getFirst() == false)
			{
				hfPresence = hfPresence.setFirstPageHFPresent(true);
			}

			if (nr.getLast() == false)
			{
				hfPresence = hfPresence.setLastPageHFPresent(true);
			}

			// Example: with no first-page entry and nr.getFirst() false, first is forced present,
			// so an empty entry is added and the report and carets come from that result. With
			// nr.getFirst() true the missing entry stays missing, and the page breaks passed on
			// are still the original ones.
			if (nr.getFirst() == false && report.getHeaders().tryGetFirst() == null
			    || nr.getLast() == false && report.getHeaders().tryGetLast() == null)
			{
				ManipResult presenceOfHfsChanged = setSpecialHeaders(hfPresence, pageCount, context, report, pageBreaks, caretsArray);
				report = presenceOfHfsChanged.getReport();
				caretsArray = presenceOfHfsChanged.getCaretArray();
			}
			
			TextManip tman = new TextManipImpl();

			return tman.insertPageNumberParagraph(schema, headerOrFooterPlace, nr, style, report, pageBreaks, caretsArray);
		}
	}
}
