/*
 * Manages content links in a report schema: it adds, modifies and removes links, reads the links
 * at a selection, and resolves a link back to a selection or to data remappers. Each editing
 * method first validates the report against the caller's line breaks and the selection it touches.
 * It then hands the edit to ContentLinks and passes the NewManipResult through asManipResult,
 * which converts it with the same breaks and carets. The read methods validate the report and
 * selection before querying. getMappings does not use ContentLinks; it builds remappers through
 * the data context utility.
 */
namespace genrap.manip.impl {
    using com.ms.vjsharp.cor;
    using genrap.manip.impl.complex;
    using genrap.manip.impl.types;
    using genrap.manip.impl.validator;
    using genrap.manip.intf;
    using genrap.manip.intf.types;
    using genrap.odl.intf.types.erschema;
    using genrap.reportschema;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;
    using genrap.ufn.intf.types;

    [JavaInterfaces("1;genrap/manip/intf/RptLinksManip;")]
    public class RptLinksManipImpl : RptLinksManip {
        public virtual ManipResult add(ReportSchema report, string title, RSSel sel, RptLinkDest linkDest, ERSchema erSchema, UFNames ufn, RSLinePtrs breaks, RSDualCaretArray carets) {
            // Validation runs before ContentLinks.add, so the checks see the report, breaks and
            // selection exactly as the caller passed them.
            Validator.validate(report, breaks, sel);
            NewManipResult res;
            res = ContentLinks.add(report, title, sel, linkDest, erSchema, ufn);
            return asManipResult(res, breaks, carets);
        }

        public virtual ManipResult modify(ReportSchema report, ManipLinkModifier modifier, ERSchema erSchema, UFNames ufn, RSLinePtrs breaks, RSDualCaretArray carets) {
            // modify takes no separate selection, so the selection checked is the one held by the
            // modifier's pointer.
            Validator.validate(report, breaks, modifier.getPtr().getSel());
            NewManipResult res;
            res = ContentLinks.modify(report, modifier, erSchema, ufn);
            return asManipResult(res, breaks, carets);
        }

        public virtual ManipResult remove(ReportSchema report, ContentSelPtr csPtr, RSLinePtrs breaks, RSDualCaretArray carets) {
            // The selection to check comes from the content selection pointer that names the link
            // being removed.
            Validator.validate(report, breaks, csPtr.getSel());
            NewManipResult res;
            res = ContentLinks.remove(report, csPtr);
            return asManipResult(res, breaks, carets);
        }

        public virtual RSContentLinksPath getCurrentLinks(ReportSchema report, RSSel sel) {
            Validator.validate(report, sel);
            RSContentLinksPath path;
            path = ContentLinks.getSelections(report, sel);
            return path;
        }

        /// <summary>
        /// Common tail of add, modify and remove: the result is converted against breaks and
        /// carets, and the converted ManipResult is validated again before it is returned.
        /// </summary>
        private static ManipResult asManipResult(NewManipResult res, RSLinePtrs breaks, RSDualCaretArray carets) {
            return validator.Validator.validate(shape.ResultConverter.convert(res, breaks, carets));
        }

        /// <summary>
        /// Resolves csPtr in two steps: getContentIndex picks an entry from the content array found
        /// for the pointer's selection, and getSelIndex then picks a link from that content's
        /// links. For example, content index 1 and sel index 0 give the first link of the second
        /// content. The link's stored selection is then turned into a plain RSSel relative to that
        /// content's report pointer.
        /// </summary>
        public virtual RSSel getLinkSelection(ReportSchema report, ContentSelPtr csPtr) {
            RSSel retVal;
            RSSel sel;
            sel = csPtr.getSel();
            Validator.validate(report, sel);
            RSContentStrArray contents;
            contents = ContentSel.getContentArray(report, sel);
            RSContentStr cs;
            cs = contents.get(csPtr.getContentIndex());
            genrap.reportschema.document.RSContent cont = cs.getContent();
            RSReportContPtr contPtr = cs.getPtr();
            RSContentLink link;
            link = cont.getLinks().get(csPtr.getSelIndex());
            retVal = helpers.SelHelper.convertCondSelToSel(contPtr, link.getSelection());
            return retVal;
        }

        /// <summary>
        /// Starts from DataRemapperArray.EMPTY and reassigns the return value of add once for each
        /// parameter, in getAllValues order. The result therefore holds one remapper per parameter,
        /// and no parameters give EMPTY.
        /// </summary>
        public virtual DataRemapperArray getMappings(UserdefERSchema ufErSchema, RSSel curSel, ReportSchema report, RSEntityParams paramsToMap, UFNames ufn) {
            DataRemapperArray mappers;
            mappers = DataRemapperArray.EMPTY;
            foreach (RSEntityParam param in paramsToMap.getAllValues()) {
                if (param == null) {
                    // A null entry in the parameter set is treated as an internal error, not
                    // skipped.
                    throw err.ManipErrors.internalError();
                }
                DataRemapper remap;
                remap = data.DataContextUtil.getRemapper(ufErSchema, curSel, report, param, ufn);
                mappers = mappers.add(remap);
            }
            return mappers;
        }

        public virtual ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report) {
            Validator.validate(report, caret);
            ContentLinkWithPtr retVal;
            retVal = ContentLinks.tryFindContentLink(caret, report);
            return retVal;
        }
    }
}
