/*
 * Resolves a ReportElemPtr to the RSContent it names. That is either the main content or the
 * header or footer of one of the first-page, normal or last-page header sets. An unrecognized kind
 * at any level throws.
 */
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.common {
	public class ContentHelper {
		public static RSContent getContent(
				ReportSchema rs,
				ReportElemPtr kind
				) {
			RSContent ret;
			if(kind.isMainContent()) {
				ret = rs.getContent();
			}
			else if(kind.isFooter()) {
				// A footer pointer and a header pointer both read from rs.getHeaders(); only the
				// HeaderOrFooter argument differs.
				ret = getHF(
						rs.getHeaders(),
						kind.asFooter(),
						HeaderOrFooter.createFooter()
					);
			}
			else if(kind.isHeader()) {
				ret = getHF(
						rs.getHeaders(),
						kind.asHeader(),
						HeaderOrFooter.createHeader()
					);
			}
			else
				throw Err.err();
			return ret;
		}
		
		private static RSContent getHF(
			RSReportHeaders headers,
			HeadersPtr hk,
			HeaderOrFooter	kind
				) {
			RSContent ret;
			if(hk.isFirstPage()) {
				// The first-page set is fetched with tryGetFirst and passed to Err.errN before
				// use, as the last-page set is below. The normal set is read directly.
				var  r = headers.tryGetFirst();
				Err.errN(r);
				ret = getHF(r, kind);
			}
			else if(hk.isNormal()) {
				ret = getHF(
					headers.getNormal()
				    , kind
				);
			}
			else if(hk.isLastPage()) {
				var  r = headers.tryGetLast();
				Err.errN(r);
				ret = getHF(
					r , kind
				);
			}
			else
			 	throw Err.errM(hk);
			return ret;
		}
		
		/// <summary>
		/// Chooses the header or the footer content of one HeaderFooter set according to kind.
		/// </summary>
		private static RSContent getHF(
			HeaderFooter hf, HeaderOrFooter kind) {
			RSContent ret;
			
			if(kind.isHeader())
				ret = hf.getHeader();
			else if(kind.isFooter())
				ret = hf.getFooter();
			else
				throw GeomErr.err();
			return ret;
		}



		


	}
}		
