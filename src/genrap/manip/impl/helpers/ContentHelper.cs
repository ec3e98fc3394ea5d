/*
 * Builds content blocks and reads or replaces the block that a ReportElemPtr designates in a
 * ReportSchema: the main content, or the header or footer of the normal, first-page or last-page
 * HeaderFooter. Setters and getters share a two-level dispatch, first by page kind and then by
 * header versus footer. The setters build their result from the values that the set* calls return.
 * They then pass the updated HeaderFooter to setNormal, setFirst or setLast, and those headers to
 * setHeaders. Any other pointer kind raises Err.errM. A missing first-page or last-page
 * HeaderFooter raises an internal error.
 */
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class ContentHelper {

        //-----------------------------------------------------   

        static public RSContent createEmpty() {
            // All three parts start EMPTY: no modifiers, no links and no elements.
            RSContent content = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY,
                    RSContentElems.EMPTY);
            return content;
        }

        static public RSContent createWith(RSContentElem elem) {
            // The single element is added to RSContentElems.EMPTY, and the list that add returns
            // goes to the list overload.
            return createWith(RSContentElems.EMPTY.add(elem));
        }

        static public RSContent createWith(RSContentElems elems) {
            return RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, elems);
        }

        // ---------------------------------------------------------

        static public ReportSchema setContent(ReportSchema rs, RSContent content, ReportElemPtr kind) {
            // Callers must use the returned schema. The header and footer branches pass a
            // HeaderOrFooter flag so that the shared setHF knows which half of the HeaderFooter to
            // replace.
            ReportSchema newRs;

            if (kind.isMainContent()) {
                newRs = rs.setContent(content);
            } else if (kind.isFooter()) {
                newRs = setHF(rs, content, kind.asFooter(), HeaderOrFooter.createFooter());
            } else if (kind.isHeader()) {
                newRs = setHF(rs, content, kind.asHeader(), HeaderOrFooter.createHeader());
            } else {
                throw Err.errM(kind);
            }
            return newRs;
        }

        /// <summary>
        /// First-page and last-page HeaderFooters are optional, since tryGet can give null. Setting
        /// content into a missing one is therefore an internal error and does not create it. The
        /// normal HeaderFooter is read without a null check.
        /// </summary>
        private static ReportSchema setHF(ReportSchema rs, RSContent content, HeadersPtr hk, HeaderOrFooter kind) {
            RSReportHeaders newHeaders = rs.getHeaders();
            if (hk.isNormal()) {
                newHeaders = newHeaders.setNormal(setHF(newHeaders.getNormal(), kind, content));
            } else if (hk.isFirstPage()) {
                HeaderFooter oldHF = newHeaders.tryGetFirst();
                if (oldHF == null) {
                    throw ManipErrors.internalError();
                }
                newHeaders = newHeaders.setFirst(setHF(oldHF, kind, content));
            } else if (hk.isLastPage()) {
                HeaderFooter oldHF = newHeaders.tryGetLast();
                if (oldHF == null) {
                    throw ManipErrors.internalError();
                }
                newHeaders = newHeaders.setLast(setHF(oldHF, kind, content));
            } else {
                throw Err.errM(hk);
            }
            return rs.setHeaders(newHeaders);
        }

        /// <summary>
        /// Only the half chosen by kind is replaced; the other half of oldHF is passed through as
        /// setHeader or setFooter leave it.
        /// </summary>
        private static HeaderFooter setHF(HeaderFooter oldHF, HeaderOrFooter kind, RSContent newContent) {
            HeaderFooter result;
            if (kind.isHeader()) {
                result = oldHF.setHeader(newContent);
            } else if (kind.isFooter()) {
                result = oldHF.setFooter(newContent);
            } else {
                throw Err.errM(kind);
            }
            return result;
        }

        //---------------------

        static public RSContent getContent(ReportSchema rs, ReportElemPtr kind) {
            // Mirrors setContent with the same kind dispatch, but reads the block instead of
            // writing it.
            RSContent content;

            if (kind.isMainContent()) {
                content = rs.getContent();
            } else if (kind.isFooter()) {
                content = getHF(rs.getHeaders(), kind.asFooter(), HeaderOrFooter.createFooter());
            } else if (kind.isHeader()) {
                content = getHF(rs.getHeaders(), kind.asHeader(), HeaderOrFooter.createHeader());
            } else {
                throw Err.errM(kind);
            }
            return content;
        }

        /// <summary>
        /// As in the setter, a first-page or last-page pointer whose HeaderFooter is absent is an
        /// internal error rather than null content.
        /// </summary>
        private static RSContent getHF(RSReportHeaders headers, HeadersPtr hk, HeaderOrFooter kind) {
            RSContent result;
            if (hk.isFirstPage()) {
                HeaderFooter hf = headers.tryGetFirst();
                if (hf == null) {
                    throw ManipErrors.internalError();
                }
                result = getHF(hf, kind);
            } else if (hk.isNormal()) {
                result = getHF(headers.getNormal(), kind);
            } else if (hk.isLastPage()) {
                HeaderFooter hf = headers.tryGetLast();
                if (hf == null) {
                    throw ManipErrors.internalError();
                }
                result = getHF(hf, kind);
            } else {
                throw Err.errM(hk);
            }
            return result;
        }

        private static RSContent getHF(HeaderFooter hf, HeaderOrFooter kind) {
            RSContent result;
            if (kind.isHeader()) {
                result = hf.getHeader();
            } else if (kind.isFooter()) {
                result = hf.getFooter();
            } else {
                throw Err.errM(kind);
            }
            return result;
        }

    }
}
