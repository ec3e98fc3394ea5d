/*
 * Entry points for RTF import: an RtfDocument is first converted to an EV report and then to a
 * ReportSchema, which is returned whole or repacked as clipboard content.
 */
using System;


namespace genrap.geom.converter.rtfimport
{
    using genrap.geom.converter.rtfimport.impl;
    using genrap.reportschema.clipboard;
    using genrap.reportschema.document;
    using genrap.convertschema.rtf;

public class RtfImport
{
    public static ReportSchema importRtfToRS(RtfDocument rtfData)
    {
        ReportSchema evrs = EVToRSConverter.convertEVToRSReportSchema(RtfDocumentToEVReportConverter.convert(rtfData));

        return evrs;
    }

    public static RSClipboard importRtfToClipboard(RtfDocument rtfData)
    {
        ReportSchema evrs = EVToRSConverter.convertEVToRSReportSchema(RtfDocumentToEVReportConverter.convert(rtfData));
        RSContent rsc = evrs.getContent();
        genrap.reportschema.@base.Length dhts = evrs.getDefHTabSize();
        RSReportHeaders rsh = evrs.getHeaders();
        RSMargin rsm = evrs.getMargin();
        PageDim rspd = evrs.getPageSize();
        ReportProperties rpts = ReportProperties.create(rspd, rsm, rsh, dhts);
        // The clipboard keeps the content plus page size, margin, headers and default tab size as
        // report properties, with empty entity and value tails.
        RSClipboard rscl = RSClipboard.mkContent(ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY), rsc, rpts, false, (String)null);

        return rscl;
    }
}
}
