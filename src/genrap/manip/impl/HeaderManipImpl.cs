/*
 * Exposes the grid header and footer operations to the client layer by passing each call through
 * the same steps. The report, line breaks and selection are validated first, then HeaderImpl makes
 * the structural change. ResultConverter maps the raw result using the breaks and carets, and the
 * converted ManipResult is validated again before it is returned. The class keeps no fields, so
 * the operations need no particular call order.
 */
#pragma warning disable 108
#pragma warning disable 114

namespace genrap.manip.impl
{

using System;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

/**
 * Implementacja HeaderManip client oriented layer.
 */
[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/manip/intf/HeaderManip;")]
public class HeaderManipImpl
    : genrap.manip.intf.HeaderManip
{
    public virtual genrap.manip.intf.types.ManipResult showGridHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSIterEdge row, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
    {
        // The input is checked before any change is attempted, so HeaderImpl only works on a
        // report, breaks and selection that passed Validator.
        genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
        // Read from the inside out: HeaderImpl changes the report, ResultConverter maps that
        // result through breaks and carets, and whatever Validator returns for it goes back to the
        // caller.
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showGridHeader(report, sel, row), breaks, carets));
    }

    public virtual genrap.manip.intf.types.ManipResult removeGridHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.selAndPtrs.RSIterEdge row, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
    {
        genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.removeGridHeader(report, sel, row), breaks, carets));
    }

    public virtual genrap.manip.intf.types.ManipResult showHideGridFirstPageHeader(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
    {
        genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
        // The first-page and last-page toggles take no row edge; HeaderImpl works from the report
        // and selection alone.
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showHideGridFirstPageHeader(report, sel), breaks, carets));
    }

    public virtual genrap.manip.intf.types.ManipResult showHideGridLastPageFooter(genrap.reportschema.document.ReportSchema report, genrap.reportschema.selAndPtrs.RSSel sel, genrap.reportschema.RSLinePtrs breaks, genrap.manip.intf.types.RSDualCaretArray carets)
    {
        genrap.manip.impl.validator.Validator.validate(report, breaks, sel);
        return genrap.manip.impl.validator.Validator.validate(genrap.manip.impl.shape.ResultConverter.convert(genrap.manip.impl.complex.HeaderImpl.showHideGridLastPageFooter(report, sel), breaks, carets));
    }

    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227077)]
    public virtual Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }

    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override String ToString()
    {
        return ObjectImpl.jloToString(this);
    }

}

}
